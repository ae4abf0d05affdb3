/*
 * Edits a device's limit and protection settings as text, checks each entry against fixed ranges,
 * and sends the accepted values to the instrument. The constructor copies the shared settings
 * model into string fields through ResetValueFromModel. Each setter stores the new text and asks
 * the parent to validate. ValidateImpl parses every field that applies to the current mode, sets
 * or clears that field's error, and on success writes the rounded value into the model and
 * rewrites the text. CanSend combines IsValid with the parent's IsConnecting flag and is raised
 * again when either changes. Send marks the parent as connecting, runs SendImpl on a worker task
 * to program the instrument, and SendFinish reports any message on the calling context and clears
 * the flag.
 */
using Common;
using FileIO;
using PCR;
using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace SD012_PCR_LE.BindingModel
{
    /// <summary>
    /// 制限・保護のバインディングモデル
    /// </summary>
    public class LimitAndProtectionBindingModel : ValidatableBindingModelBase
    {
        #region フィールド

        /// <summary>
        /// 親
        /// </summary>
        private SettingBindingModel _parent;

        /// <summary>
        /// PCR
        /// </summary>
        private PcrControl _controller;

        /// <summary>
        /// 電流リミット (U)
        /// </summary>
        private string _currentLimitU;

        /// <summary>
        /// 電流リミット (V)
        /// </summary>
        private string _currentLimitV;

        /// <summary>
        /// 電流リミット (W)
        /// </summary>
        private string _currentLimitW;

        /// <summary>
        /// 電流＋ピーク (U)
        /// </summary>
        private string _currentPositivePeakU;

        /// <summary>
        /// 電流＋ピーク (V)
        /// </summary>
        private string _currentPositivePeakV;

        /// <summary>
        /// 電流＋ピーク (W)
        /// </summary>
        private string _currentPositivePeakW;

        /// <summary>
        /// 電流−ピーク (U)
        /// </summary>
        private string _currentNegativePeakU;

        /// <summary>
        /// 電流−ピーク (V)
        /// </summary>
        private string _currentNegativePeakV;

        /// <summary>
        /// 電流−ピーク (W)
        /// </summary>
        private string _currentNegativePeakW;

        /// <summary>
        /// トリップ遅延
        /// </summary>
        private string _tripTime;

        /// <summary>
        /// 周波数リミット下限
        /// </summary>
        private string _frequencyLimitLower;

        /// <summary>
        /// 周波数リミット上限
        /// </summary>
        private string _frequencyLimitUpper;

        /// <summary>
        /// AC電圧リミット下限
        /// </summary>
        private string _acVoltageLimitLower;

        /// <summary>
        /// AC電圧リミット上限
        /// </summary>
        private string _acVoltageLimitUpper;

        /// <summary>
        /// DC電圧リミット下限
        /// </summary>
        private string _dcVoltageLimitLower;

        /// <summary>
        /// DC電圧リミット上限
        /// </summary>
        private string _dcVoltageLimitUpper;

        /// <summary>
        /// 過電圧保護
        /// </summary>
        private string _overVoltageProtection;

        /// <summary>
        /// 不足電圧保護
        /// </summary>
        private string _underVoltageProtection;

        /// <summary>
        /// 過電流保護遅延
        /// </summary>
        private string _ocpTime;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="parent">親</param>
        /// <param name="controller">PcrControl</param>
        public LimitAndProtectionBindingModel(SettingBindingModel parent, PcrControl controller)
        {
            // _parent must be assigned before ResetValueFromModel runs, because the Model property
            // reads through it; a null parent fails here with a NullReferenceException.
            _parent = parent;
            // Filling the backing fields directly skips the setters, so construction neither calls
            // the parent's Validate nor raises PropertyChanged.
            ResetValueFromModel();
            // The controller is stored after the reset because ResetValueFromModel does not touch
            // it; it is only used later by SendImpl.
            _controller = controller;

            // Both subscriptions go to the same handler, which filters by sender and property name
            // so CanSend is re-raised only for IsConnecting on the parent or IsValid on this
            // object. The parent's event keeps a reference to this instance for as long as the
            // handler stays attached.
            _parent.PropertyChanged += CanSendChanged;
            this.PropertyChanged += CanSendChanged;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// プロパティを設定からリセットします。
        /// </summary>
        internal void ResetValueFromModel()
        {
            // Values are written straight into the backing fields, so no validation runs and no
            // change events fire; the view must be refreshed by other means after a reset.
            // Currents are formatted with two decimals in the current culture, e.g. a stored 5
            // becomes "5.00", and decimal.TryParse in validation reads them back with the same
            // culture.
            _currentLimitU = Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitU.Limit.ToString("f2");
            _currentLimitV = Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitV.Limit.ToString("f2");
            _currentLimitW = Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitW.Limit.ToString("f2");
            _currentPositivePeakU = Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitU.PositivePeak.ToString("f2");
            _currentPositivePeakV = Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitV.PositivePeak.ToString("f2");
            _currentPositivePeakW = Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitW.PositivePeak.ToString("f2");
            _currentNegativePeakU = Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitU.NegativePeak.ToString("f2");
            _currentNegativePeakV = Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitV.NegativePeak.ToString("f2");
            _currentNegativePeakW = Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitW.NegativePeak.ToString("f2");
            // The trip delay is formatted with no decimal places, while the frequency limits below
            // keep two.
            _tripTime = Model.LimitAndProtectionSettings.CurrentLimits.TripTime.ToString("f0");
            _frequencyLimitLower = Model.LimitAndProtectionSettings.FrequencyLimit.Lower.ToString("f2");
            _frequencyLimitUpper = Model.LimitAndProtectionSettings.FrequencyLimit.Upper.ToString("f2");

            // A loaded model may lack the AC voltage limit object; creating one here stops the
            // formatting below from dereferencing null, and it changes the shared model as a side
            // effect. The new object's Lower and Upper are whatever its constructor gives.
            if (Model.LimitAndProtectionSettings.AcVoltageLimit == null)
            {
                Model.LimitAndProtectionSettings.AcVoltageLimit = new VoltageLimitType();
            }

            // Voltage limits are shown with one decimal, e.g. 230 becomes "230.0".
            _acVoltageLimitLower = Model.LimitAndProtectionSettings.AcVoltageLimit.Lower.ToString("f1");
            _acVoltageLimitUpper = Model.LimitAndProtectionSettings.AcVoltageLimit.Upper.ToString("f1");

            // Same guard as for the AC limit: a missing DC limit object is created in the shared
            // model before it is read.
            if (Model.LimitAndProtectionSettings.DcVoltageLimit == null)
            {
                Model.LimitAndProtectionSettings.DcVoltageLimit = new VoltageLimitType();
            }

            _dcVoltageLimitLower = Model.LimitAndProtectionSettings.DcVoltageLimit.Lower.ToString("f1");
            _dcVoltageLimitUpper = Model.LimitAndProtectionSettings.DcVoltageLimit.Upper.ToString("f1");
            // CurrentLimits, FrequencyLimit and Protections get no null guard, so they must
            // already exist in the model when this runs. OVP and UVP use one decimal and OcpTime
            // uses none.
            _overVoltageProtection = Model.LimitAndProtectionSettings.Protections.OVP.ToString("f1");
            _underVoltageProtection = Model.LimitAndProtectionSettings.Protections.UVP.ToString("f1");
            _ocpTime = Model.LimitAndProtectionSettings.Protections.OcpTime.ToString("f0");
        }

        /// <summary>
        /// 設定値
        /// </summary>
        private ApplicationSettingsType Model
        {
            get
            {
                // The model is looked up through the parent on every access, so a model replaced
                // on the parent is seen at once. The string fields keep the old values until
                // ResetValueFromModel is called again.
                return _parent.Model;
            }
        }

        /// <summary>
        /// 送信可を変更します。
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void CanSendChanged(object sender, PropertyChangedEventArgs e)
        {
            // Parent events count only when they are for IsConnecting;
            // nameof(_parent.IsConnecting) yields just "IsConnecting".
            if (sender == _parent)
            {
                if (e.PropertyName != nameof(_parent.IsConnecting))
                {
                    return;
                }
            }
            else if (sender != this || e.PropertyName != nameof(ValidatableBindingModelBase.IsValid))
            {
                return;
            }

            // CanSend has no backing field, so raising its name is enough for the view to read the
            // new combination of IsValid and IsConnecting.
            RaisePropertyChanged(nameof(CanSend));
        }

        #endregion

        #region プロパティ

        #region 出力条件

        #region 電流リミット

        /// <summary>
        /// 電流リミット (U)
        /// </summary>
        public string CurrentLimitU
        {
            get
            {
                return _currentLimitU;
            }
            set
            {
                // The comparison is on the raw text, so "1.0" and "1.00" count as a change and
                // trigger validation even though they hold the same number.
                if (_currentLimitU == value)
                {
                    return;
                }

                _currentLimitU = value;
                // Validation runs before the change event. If the parent's Validate reaches
                // ValidateImpl, the backing field may already hold the reformatted text (e.g. "5"
                // rewritten to "5.00") by the time the view is notified. Those rewrites go through
                // setProperty lambdas that bypass this setter, so they do not start validation
                // again.
                _parent.Validate();

                // The event is raised only for this property, even though validation may also have
                // rewritten other fields' text.
                RaisePropertyChanged(nameof(CurrentLimitU));
            }
        }

        /// <summary>
        /// 電流リミット (V)
        /// </summary>
        public string CurrentLimitV
        {
            get
            {
                return _currentLimitV;
            }
            set
            {
                // Same pattern as the U phase. The V value is checked only in three-phase mode,
                // but a change still asks the parent to validate.
                if (_currentLimitV == value)
                {
                    return;
                }

                _currentLimitV = value;
                // Validation is requested on every real change so the error shown next to V is
                // updated or cleared straight away.
                _parent.Validate();

                RaisePropertyChanged(nameof(CurrentLimitV));
            }
        }

        /// <summary>
        /// 電流リミット (W)
        /// </summary>
        public string CurrentLimitW
        {
            get
            {
                return _currentLimitW;
            }
            set
            {
                // The W setter mirrors V: an unchanged string returns early, otherwise the parent
                // validates and the event follows.
                if (_currentLimitW == value)
                {
                    return;
                }

                _currentLimitW = value;
                _parent.Validate();

                RaisePropertyChanged(nameof(CurrentLimitW));
            }
        }

        /// <summary>
        /// 電流＋ピーク (U)
        /// </summary>
        public string CurrentPositivePeakU
        {
            get
            {
                return _currentPositivePeakU;
            }
            set
            {
                // Positive peak text is stored unparsed; range checks and rounding happen only in
                // ValidateAndSetCurrentPeak.
                if (_currentPositivePeakU == value)
                {
                    return;
                }

                _currentPositivePeakU = value;
                // Asking the parent to validate here lets a rejected peak set an error and make
                // IsValid false, which in turn can re-raise CanSend.
                _parent.Validate();

                RaisePropertyChanged(nameof(CurrentPositivePeakU));
            }
        }

        /// <summary>
        /// 電流＋ピーク (V)
        /// </summary>
        public string CurrentPositivePeakV
        {
            get
            {
                return _currentPositivePeakV;
            }
            set
            {
                // Same flow as the U positive peak; in single-phase mode the V peak is ignored by
                // validation and by SendImpl.
                if (_currentPositivePeakV == value)
                {
                    return;
                }

                _currentPositivePeakV = value;
                _parent.Validate();

                RaisePropertyChanged(nameof(CurrentPositivePeakV));
            }
        }

        /// <summary>
        /// 電流＋ピーク (W)
        /// </summary>
        public string CurrentPositivePeakW
        {
            get
            {
                return _currentPositivePeakW;
            }
            set
            {
                // Same flow as the other positive peaks. Only three-phase mode checks the value
                // and sends it.
                if (_currentPositivePeakW == value)
                {
                    return;
                }

                _currentPositivePeakW = value;
                _parent.Validate();

                RaisePropertyChanged(nameof(CurrentPositivePeakW));
            }
        }

        /// <summary>
        /// 電流−ピーク (U)
        /// </summary>
        public string CurrentNegativePeakU
        {
            get
            {
                return _currentNegativePeakU;
            }
            set
            {
                // Negative peak text is expected to parse to a value between -396.0 and -0.50, so
                // a positive entry such as "5" is rejected by validation.
                if (_currentNegativePeakU == value)
                {
                    return;
                }

                _currentNegativePeakU = value;
                // Validation after the store is what sets or clears the negative-peak error for
                // this column.
                _parent.Validate();

                RaisePropertyChanged(nameof(CurrentNegativePeakU));
            }
        }

        /// <summary>
        /// 電流−ピーク (V)
        /// </summary>
        public string CurrentNegativePeakV
        {
            get
            {
                return _currentNegativePeakV;
            }
            set
            {
                // Same flow as the U negative peak; the value is used only when three-phase is
                // selected.
                if (_currentNegativePeakV == value)
                {
                    return;
                }

                _currentNegativePeakV = value;
                _parent.Validate();

                RaisePropertyChanged(nameof(CurrentNegativePeakV));
            }
        }

        /// <summary>
        /// 電流−ピーク (W)
        /// </summary>
        public string CurrentNegativePeakW
        {
            get
            {
                return _currentNegativePeakW;
            }
            set
            {
                // Same flow as the other negative peaks, for the W phase.
                if (_currentNegativePeakW == value)
                {
                    return;
                }

                _currentNegativePeakW = value;
                _parent.Validate();

                RaisePropertyChanged(nameof(CurrentNegativePeakW));
            }
        }

        /// <summary>
        /// リミットモード
        /// </summary>
        public bool IsLimitModeLimit
        {
            get
            {
                // The mode is not cached in a field; both radio properties read the model's
                // LimitMode directly, so they always stay opposite to each other.
                return Model.LimitAndProtectionSettings.CurrentLimits.LimitMode == LimitModeType.Limit;
            }
            set
            {
                // Only true selects the mode: both radio buttons write back, and the one that is
                // unchecked writes false.
                if (value) SetLimitMode(LimitModeType.Limit);
            }
        }

        /// <summary>
        /// トリップモード
        /// </summary>
        public bool IsLimitModeTrip
        {
            get
            {
                return Model.LimitAndProtectionSettings.CurrentLimits.LimitMode == LimitModeType.Trip;
            }
            set
            {
                // As with IsLimitModeLimit, a false write from the radio button being unchecked is
                // ignored.
                if (value) SetLimitMode(LimitModeType.Trip);
            }
        }

        /// <summary>
        /// リミットモードを設定します。
        /// </summary>
        /// <param name="limitMode">リミットモード</param>
        public void SetLimitMode(LimitModeType limitMode)
        {
            // Setting the current mode again does nothing, so clicking the selected radio button
            // neither validates nor raises events.
            if (Model.LimitAndProtectionSettings.CurrentLimits.LimitMode == limitMode)
            {
                return;
            }

            Model.LimitAndProtectionSettings.CurrentLimits.LimitMode = limitMode;
            // Validation must follow the mode change, because TripTime is checked only in trip
            // mode; switching to Limit clears any trip-time error.
            _parent.Validate();

            // Both radio properties are raised together because a single mode change flips both of
            // them.
            RaisePropertyChanged(nameof(IsLimitModeLimit), nameof(IsLimitModeTrip));
        }

        /// <summary>
        /// トリップ遅延
        /// </summary>
        public string TripTime
        {
            get
            {
                return _tripTime;
            }
            set
            {
                // The trip delay text is stored as typed. It is checked only while trip mode is
                // selected, and it must then lie in 0 to 10.
                if (_tripTime == value)
                {
                    return;
                }

                _tripTime = value;
                // The parent validates on every real change, which can rewrite _tripTime with no
                // decimal places before the event below.
                _parent.Validate();

                RaisePropertyChanged(nameof(TripTime));
            }
        }

        #endregion

        #region 周波数リミット

        /// <summary>
        /// 周波数リミット下限
        /// </summary>
        public string FrequencyLimitLower
        {
            get
            {
                return _frequencyLimitLower;
            }
            set
            {
                // Frequency text is stored unparsed; ValidateAndSetFrequencyLimit checks the lower
                // and upper values together, so changing one can set or clear an error on the
                // other.
                if (_frequencyLimitLower == value)
                {
                    return;
                }

                _frequencyLimitLower = value;
                // Validation is requested after each change so an ordering error between lower and
                // upper is re-evaluated at once.
                _parent.Validate();

                RaisePropertyChanged(nameof(FrequencyLimitLower));
            }
        }

        /// <summary>
        /// 周波数リミット上限
        /// </summary>
        public string FrequencyLimitUpper
        {
            get
            {
                return _frequencyLimitUpper;
            }
            set
            {
                // Same flow as the lower frequency limit; an upper value below the lower one marks
                // both columns.
                if (_frequencyLimitUpper == value)
                {
                    return;
                }

                _frequencyLimitUpper = value;
                _parent.Validate();

                RaisePropertyChanged(nameof(FrequencyLimitUpper));
            }
        }

        #endregion

        #region 電圧リミット

        /// <summary>
        /// AC電圧リミット下限
        /// </summary>
        public string AcVoltageLimitLower
        {
            get
            {
                return _acVoltageLimitLower;
            }
            set
            {
                // AC voltage text is checked only in AC or AC+DC mode, and against the
                // CONST.MIN_ACVOLT to CONST.MAX_ACVOLT range.
                if (_acVoltageLimitLower == value)
                {
                    return;
                }

                _acVoltageLimitLower = value;
                // The lower and upper AC limits are validated as a pair, so this call can also
                // clear the error shown on the upper field.
                _parent.Validate();

                RaisePropertyChanged(nameof(AcVoltageLimitLower));
            }
        }

        /// <summary>
        /// AC電圧リミット上限
        /// </summary>
        public string AcVoltageLimitUpper
        {
            get
            {
                return _acVoltageLimitUpper;
            }
            set
            {
                // Same flow as the lower AC limit.
                if (_acVoltageLimitUpper == value)
                {
                    return;
                }

                _acVoltageLimitUpper = value;
                _parent.Validate();

                RaisePropertyChanged(nameof(AcVoltageLimitUpper));
            }
        }

        /// <summary>
        /// DC電圧リミット下限
        /// </summary>
        public string DcVoltageLimitLower
        {
            get
            {
                return _dcVoltageLimitLower;
            }
            set
            {
                // DC voltage text is checked only when DC is part of the output mode, against
                // -431.0 to 431.0.
                if (_dcVoltageLimitLower == value)
                {
                    return;
                }

                _dcVoltageLimitLower = value;
                // Validation after the change re-checks the pair, so fixing one end can clear an
                // ordering error on the other.
                _parent.Validate();

                RaisePropertyChanged(nameof(DcVoltageLimitLower));
            }
        }

        /// <summary>
        /// DC電圧リミット上限
        /// </summary>
        public string DcVoltageLimitUpper
        {
            get
            {
                return _dcVoltageLimitUpper;
            }
            set
            {
                // Same flow as the lower DC limit.
                if (_dcVoltageLimitUpper == value)
                {
                    return;
                }

                _dcVoltageLimitUpper = value;
                _parent.Validate();

                RaisePropertyChanged(nameof(DcVoltageLimitUpper));
            }
        }

        #endregion

        #region 電圧プロテクション

        /// <summary>
        /// 過電圧保護
        /// </summary>
        public string OverVoltageProtection
        {
            get
            {
                return _overVoltageProtection;
            }
            set
            {
                // OVP text is checked in every mode; its allowed range depends on whether DC is
                // part of the output mode.
                if (_overVoltageProtection == value)
                {
                    return;
                }

                _overVoltageProtection = value;
                // Changing the output mode elsewhere does not pass through here, so the range used
                // is the one in effect when validation runs.
                _parent.Validate();

                RaisePropertyChanged(nameof(OverVoltageProtection));
            }
        }

        /// <summary>
        /// 不足電圧保護
        /// </summary>
        public string UnderVoltageProtection
        {
            get
            {
                return _underVoltageProtection;
            }
            set
            {
                // UVP shares the OVP range and rounding rules through
                // ValidateAndSetVoltageProtection.
                if (_underVoltageProtection == value)
                {
                    return;
                }

                _underVoltageProtection = value;
                _parent.Validate();

                RaisePropertyChanged(nameof(UnderVoltageProtection));
            }
        }

        #endregion

        #region 電流プロテクション

        /// <summary>
        /// 過電流保護遅延
        /// </summary>
        public string OcpTime
        {
            get
            {
                return _ocpTime;
            }
            set
            {
                // The OCP delay is always validated and must lie in 1 to 3.
                if (_ocpTime == value)
                {
                    return;
                }

                _ocpTime = value;
                // Validation can rewrite _ocpTime with no decimal places before the event fires.
                _parent.Validate();

                RaisePropertyChanged(nameof(OcpTime));
            }
        }

        #endregion

        #endregion

        #region ビューにのみ使われる

        /// <summary>
        /// 送信可
        /// </summary>
        public bool CanSend
        {
            get
            {
                // Sending is allowed only when every applicable field passed validation and no
                // send is already in progress. Send sets IsConnecting, which blocks a second send
                // until SendFinish clears it.
                return IsValid && !_parent.IsConnecting;
            }
        }

        #endregion

        #endregion

        #region バリデーション

        /// <summary>
        /// Runs every check in one pass. `result &amp;= call` always evaluates the call, so a
        /// failure in one field does not skip the others, and each column gets its error set or
        /// cleared. The method returns true only if every check succeeded.
        /// </summary>
        protected override bool ValidateImpl()
        {
            bool result = true;

            // The U phase is always validated. The suffix " (U)" appears in messages only in
            // three-phase mode, so a single-phase error names the field without a phase.
            result &= ValidateAndSetCurrentLimit(
                _currentLimitU,
                nameof(CurrentLimitU),
                _parent.SettingTab.IsThreePhase ? " (U)" : "",
                val =>
                {
                    Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitU.Limit = val;
                },
                val =>
                {
                    _currentLimitU = val;
                },
                () =>
                {
                    return true;
                });

            // V and W are checked only in three-phase mode. Otherwise the helper clears their
            // errors and reports success without touching their model values.
            result &= ValidateAndSetCurrentLimit(
                _currentLimitV,
                nameof(CurrentLimitV),
                " (V)",
                val =>
                {
                    Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitV.Limit = val;
                },
                val =>
                {
                    _currentLimitV = val;
                },
                () =>
                {
                    return _parent.SettingTab.IsThreePhase;
                });

            result &= ValidateAndSetCurrentLimit(
                _currentLimitW,
                nameof(CurrentLimitW),
                " (W)",
                val =>
                {
                    Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitW.Limit = val;
                },
                val =>
                {
                    _currentLimitW = val;
                },
                () =>
                {
                    return _parent.SettingTab.IsThreePhase;
                });

            // Peaks are validated in the same phase pattern; false selects the positive range 0.5
            // to 396.0 and the positive-peak messages.
            result &= ValidateAndSetCurrentPeak(
                _currentPositivePeakU,
                nameof(CurrentPositivePeakU),
                _parent.SettingTab.IsThreePhase ? "Current +Peak (U)" : "Current +Peak",
                val =>
                {
                    Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitU.PositivePeak = val;
                },
                val =>
                {
                    _currentPositivePeakU = val;
                },
                () =>
                {
                    return true;
                },
                false);

            // In single-phase mode the V and W positive peaks are skipped and their errors
            // cleared.
            result &= ValidateAndSetCurrentPeak(
                _currentPositivePeakV,
                nameof(CurrentPositivePeakV),
                "Current +Peak (V)",
                val =>
                {
                    Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitV.PositivePeak = val;
                },
                val =>
                {
                    _currentPositivePeakV = val;
                },
                () =>
                {
                    return _parent.SettingTab.IsThreePhase;
                },
                false);

            result &= ValidateAndSetCurrentPeak(
                _currentPositivePeakW,
                nameof(CurrentPositivePeakW),
                "Current +Peak (W)",
                val =>
                {
                    Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitW.PositivePeak = val;
                },
                val =>
                {
                    _currentPositivePeakW = val;
                },
                () =>
                {
                    return _parent.SettingTab.IsThreePhase;
                },
                false);

            // true selects the negative range -396.0 to -0.50 and the negative-peak error
            // messages.
            result &= ValidateAndSetCurrentPeak(
                _currentNegativePeakU,
                nameof(CurrentNegativePeakU),
                _parent.SettingTab.IsThreePhase ? "Current -Peak (U)" : "Current -Peak",
                val =>
                {
                    Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitU.NegativePeak = val;
                },
                val =>
                {
                    _currentNegativePeakU = val;
                },
                () =>
                {
                    return true;
                },
                true);

            result &= ValidateAndSetCurrentPeak(
                _currentNegativePeakV,
                nameof(CurrentNegativePeakV),
                "Current -Peak (V)",
                val =>
                {
                    Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitV.NegativePeak = val;
                },
                val =>
                {
                    _currentNegativePeakV = val;
                },
                () =>
                {
                    return _parent.SettingTab.IsThreePhase;
                },
                true);

            result &= ValidateAndSetCurrentPeak(
                _currentNegativePeakW,
                nameof(CurrentNegativePeakW),
                "Current -Peak (W)",
                val =>
                {
                    Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitW.NegativePeak = val;
                },
                val =>
                {
                    _currentNegativePeakW = val;
                },
                () =>
                {
                    return _parent.SettingTab.IsThreePhase;
                },
                true);

            // Each of these checks decides for itself whether it applies: trip time by the limit
            // mode, frequency and AC voltage by an AC part in the output mode, DC voltage by a DC
            // part.
            result &= ValidateAndSetTripTime();
            result &= ValidateAndSetFrequencyLimit();
            result &= ValidateAndSetAcVoltageLimit();
            result &= ValidateAndSetDcVoltageLimit();

            // Both protection levels are checked in every output mode; only their allowed range
            // changes with the mode.
            result &= ValidateAndSetVoltageProtection(
                _overVoltageProtection,
                nameof(OverVoltageProtection),
                Resources.LimitTabResources.OVP,
                val =>
                {
                    Model.LimitAndProtectionSettings.Protections.OVP = val;
                },
                val =>
                {
                    _overVoltageProtection = val;
                });

            result &= ValidateAndSetVoltageProtection(
                _underVoltageProtection,
                nameof(UnderVoltageProtection),
                Resources.LimitTabResources.UVP,
                val =>
                {
                    Model.LimitAndProtectionSettings.Protections.UVP = val;
                },
                val =>
                {
                    _underVoltageProtection = val;
                });

            // The OCP delay has no mode condition, so an invalid value blocks sending in every
            // mode.
            result &= ValidateAndSetOcpTime();

            return result;
        }

        /// <summary>
        /// 電流リミットのバリデーションと設定
        /// </summary>
        /// <param name="value">プロパティ値</param>
        /// <param name="columnName">カラム</param>
        /// <param name="errorTitle">エラーに表示するタイトル</param>
        /// <param name="setValue">設定値に代入するデリゲート</param>
        /// <param name="setProperty">プロパティに代入するデリゲート</param>
        /// <param name="condition">バリデーションをする条件</param>
        /// <returns>成功可否</returns>
        private bool ValidateAndSetCurrentLimit(string value, string columnName, string errorTitle, Action<decimal> setValue, Action<string> setProperty, Func<bool> condition)
        {
            // A field that does not apply counts as valid, and its stale error is removed so a
            // hidden field cannot keep IsValid false.
            if (!condition())
            {
                ResetColumnError(columnName);
                return true;
            }

            decimal result;
            // TryParse uses the current culture. Null, empty or non-numeric text fails here with
            // the conversion message, which names the field through errorTitle.
            if (!decimal.TryParse(value, out result))
            {
                SetColumnError(columnName, string.Format(SD012_PCR_LE.Resources.LimitTabResources.CurrentLimitValueCannotConvert, errorTitle));
                return false;
            }

            decimal min;
            decimal max;

            // In AC mode the limit is 0.5 to 99.00; in every other mode it is 0.35 to 69.30. For
            // example, "70" passes in AC mode but fails in DC mode.
            if (_parent.SettingTab.IsOutputModeAc)
            {
                min = 0.5m;
                max = 99.00m;
            }
            else
            {
                min = 0.35m;
                max = 69.30m;
            }

            // Both bounds are inclusive, so exactly 0.5 or 99.00 is accepted in AC mode.
            if (result < min || max < result)
            {
                SetColumnError(columnName, string.Format(SD012_PCR_LE.Resources.LimitTabResources.CurrentLimitOutOfRange, errorTitle, min, max));
                return false;
            }

            ResetColumnError(columnName);
            // Rounding to two places with midpoints away from zero turns 1.225 into 1.23 and 1.234
            // into 1.23.
            result = Math.Round(result, 2, MidpointRounding.AwayFromZero);
            setValue(result);
            // The text is rewritten through the delegate, not the property setter, so the field
            // shows "1.23" without raising a change event or calling Validate again.
            setProperty(result.ToString("f2"));
            return true;
        }

        /// <summary>
        /// 電流ピークのバリデーションと設定
        /// </summary>
        /// <param name="value">プロパティ値</param>
        /// <param name="columnName">カラム名</param>
        /// <param name="errorTitle">エラーに表示するタイトル</param>
        /// <param name="setValue">設定値に代入するデリゲート</param>
        /// <param name="setProperty">プロパティに代入するデリゲート</param>
        /// <param name="condition">バリデーションをする条件</param>
        /// <param name="isNegative">負数極性か</param>
        /// <returns>成功可否</returns>
        private bool ValidateAndSetCurrentPeak(string value, string columnName, string errorTitle, Action<decimal> setValue, Action<string> setProperty, Func<bool> condition, bool isNegative)
        {
            // Skipped peaks count as valid and have their errors cleared, in the same way as
            // skipped current limits.
            if (!condition())
            {
                ResetColumnError(columnName);
                return true;
            }

            decimal minResult;
            decimal maxResult;

            // The negative range mirrors the positive one: -396.0 to -0.50 against 0.5 to 396.0.
            // Zero and values between -0.5 and 0.5 are outside both.
            if (isNegative)
            {
                minResult = -396.0m;
                maxResult = -0.50m;
            }
            else
            {
                minResult = 0.5m;
                maxResult = 396.0m;
            }

            decimal result;
            // Parse failures report a message chosen by polarity, with errorTitle giving the full
            // field name, e.g. "Current +Peak (U)".
            if (!decimal.TryParse(value, out result))
            {
                if (isNegative)
                {
                    SetColumnError(columnName, string.Format(SD012_PCR_LE.Resources.LimitTabResources.CurrentNegativePeakValueCannotConvert, errorTitle));
                }
                else
                {
                    SetColumnError(columnName, string.Format(SD012_PCR_LE.Resources.LimitTabResources.CurrentPositivePeakValueCannotConvert, errorTitle));
                }

                return false;
            }

            // The range check is inclusive at both ends, so -0.50 and 396.0 are accepted.
            if (result < minResult || maxResult < result)
            {
                if (isNegative)
                {
                    SetColumnError(columnName, string.Format(SD012_PCR_LE.Resources.LimitTabResources.CurrentNegativePeakOutOfRange, errorTitle, minResult, maxResult));
                }
                else
                {
                    SetColumnError(columnName, string.Format(SD012_PCR_LE.Resources.LimitTabResources.CurrentPositivePeakOutOfRange, errorTitle, minResult, maxResult));
                }

                return false;
            }

            ResetColumnError(columnName);

            // Values under 100 in magnitude keep two decimals and larger ones keep one; 123.45
            // becomes 123.5. The two ifs are not exclusive: 99.995 first rounds to 100.00, then
            // the second test applies and leaves 100.0.
            if (Math.Abs(result) < 100.0m)
            {
                result = Math.Round(result, 2, MidpointRounding.AwayFromZero);
            }

            if (Math.Abs(result) >= 100.0m)
            {
                result = Math.Round(result, 1, MidpointRounding.AwayFromZero);
            }

            setValue(result);
            // The text always uses two decimals, so a value rounded to one place is shown as e.g.
            // "123.50".
            setProperty(result.ToString("f2"));
            return true;
        }

        /// <summary>
        /// トリップ遅延のバリデーションと設定
        /// </summary>
        /// <returns>成功可否</returns>
        private bool ValidateAndSetTripTime()
        {
            // Outside trip mode the delay is not checked and its error is cleared, so a bad delay
            // left from trip mode does not block sending in limit mode.
            if (!IsLimitModeTrip)
            {
                ResetColumnError(nameof(TripTime));
                return true;
            }

            decimal result;
            if (!decimal.TryParse(_tripTime, out result))
            {
                SetColumnError(nameof(TripTime), SD012_PCR_LE.Resources.LimitTabResources.TripTimeValueCannotConvert);
                return false;
            }

            // Both bounds are inclusive: 0 and 10 are accepted.
            if (result < 0m || 10m < result)
            {
                SetColumnError(nameof(TripTime), SD012_PCR_LE.Resources.LimitTabResources.TripTimeOutOfRange);
                return false;
            }

            ResetColumnError(nameof(TripTime));
            // The model keeps up to two decimals, e.g. 2.25. The text on the next line is
            // formatted with no decimal places.
            result = Math.Round(result, 2, MidpointRounding.AwayFromZero);
            Model.LimitAndProtectionSettings.CurrentLimits.TripTime = result;
            _tripTime = result.ToString("f0");
            return true;
        }

        /// <summary>
        /// 周波数リミットのバリデーションと設定
        /// </summary>
        /// <returns>成功可否</returns>
        private bool ValidateAndSetFrequencyLimit()
        {
            // Frequency limits apply only when the output has an AC part. In DC-only mode this
            // returns success without changing the model or the errors.
            if (!_parent.SettingTab.IsAcOrAcAndDc)
            {
                return true;
            }

            // Both ends are parsed and range-checked before returning, so the user sees errors on
            // the lower and upper fields in the same pass.
            bool hasError = false;
            decimal lowerValue;

            // Each end must lie in 1.00 to 999.9, inclusive.
            if (!decimal.TryParse(_frequencyLimitLower, out lowerValue))
            {
                SetColumnError(nameof(FrequencyLimitLower), SD012_PCR_LE.Resources.LimitTabResources.FrequnecyLowerValueCannotConvert);
                hasError = true;
            }
            else if (lowerValue < 1.00m || 999.9m < lowerValue)
            {
                SetColumnError(nameof(FrequencyLimitLower), SD012_PCR_LE.Resources.LimitTabResources.FrequencyLowerOutOfRange);
                hasError = true;
            }

            decimal upperValue;
            if (!decimal.TryParse(_frequencyLimitUpper, out upperValue))
            {
                SetColumnError(nameof(FrequencyLimitUpper), SD012_PCR_LE.Resources.LimitTabResources.FrequnecyUpperValueCannotConvert);
                hasError = true;
            }
            else if (upperValue < 1.00m || 999.9m < upperValue)
            {
                SetColumnError(nameof(FrequencyLimitUpper), SD012_PCR_LE.Resources.LimitTabResources.FrequencyUpperOutOfRange);
                hasError = true;
            }

            // The ordering test below needs two valid numbers, so any parse or range error ends
            // the check here.
            if (hasError)
            {
                return false;
            }

            // Equal limits are accepted; only upper below lower is an error, and it is set on both
            // columns with their own messages.
            if (upperValue < lowerValue)
            {
                SetColumnError(nameof(FrequencyLimitLower), SD012_PCR_LE.Resources.LimitTabResources.FrequencyLowerGtUpper);
                SetColumnError(nameof(FrequencyLimitUpper), SD012_PCR_LE.Resources.LimitTabResources.FrequencyUpperLtLower);
                return false;
            }

            // Errors are cleared only once both ends are valid and in order, which removes any
            // earlier ordering error from both fields.
            ResetColumnError(nameof(FrequencyLimitLower));
            ResetColumnError(nameof(FrequencyLimitUpper));

            // The same two-step rounding as for peaks: 59.994 becomes 59.99 and 123.45 becomes
            // 123.5.
            if (lowerValue < 100.0m)
            {
                lowerValue = Math.Round(lowerValue, 2, MidpointRounding.AwayFromZero);
            }

            if (lowerValue >= 100.0m)
            {
                lowerValue = Math.Round(lowerValue, 1, MidpointRounding.AwayFromZero);
            }

            if (upperValue < 100.0m)
            {
                upperValue = Math.Round(upperValue, 2, MidpointRounding.AwayFromZero);
            }

            if (upperValue >= 100.0m)
            {
                upperValue = Math.Round(upperValue, 1, MidpointRounding.AwayFromZero);
            }

            // The model is updated only after the whole pair has passed, so it never holds a
            // crossed or half-updated frequency range.
            Model.LimitAndProtectionSettings.FrequencyLimit.Lower = lowerValue;
            Model.LimitAndProtectionSettings.FrequencyLimit.Upper = upperValue;

            // Both texts use two decimals, so 123.5 is shown as "123.50".
            _frequencyLimitLower = lowerValue.ToString("f2");
            _frequencyLimitUpper = upperValue.ToString("f2");

            return true;
        }

        /// <summary>
        /// AC電圧リミットのバリデーションと設定
        /// </summary>
        /// <returns>成功可否</returns>
        private bool ValidateAndSetAcVoltageLimit()
        {
            // AC voltage limits are checked only when the output has an AC part; otherwise success
            // is returned and nothing changes.
            if (!_parent.SettingTab.IsAcOrAcAndDc)
            {
                return true;
            }

            bool hasError = false;
            decimal lowerValue;

            // The range comes from CONST and appears in the out-of-range messages as the two
            // format arguments.
            decimal min = CONST.MIN_ACVOLT;
            decimal max = CONST.MAX_ACVOLT;

            // As with frequency, both ends are checked before giving up, so each field shows its
            // own error.
            if (!decimal.TryParse(_acVoltageLimitLower, out lowerValue))
            {
                SetColumnError(nameof(AcVoltageLimitLower), SD012_PCR_LE.Resources.LimitTabResources.AcVoltageLowerValueCannotConvert);
                hasError = true;
            }
            else if (lowerValue < min || max < lowerValue)
            {
                SetColumnError(nameof(AcVoltageLimitLower), string.Format(SD012_PCR_LE.Resources.LimitTabResources.AcVoltageLowerOutOfRange, min, max));
                hasError = true;
            }

            decimal upperValue;
            if (!decimal.TryParse(_acVoltageLimitUpper, out upperValue))
            {
                SetColumnError(nameof(AcVoltageLimitUpper), SD012_PCR_LE.Resources.LimitTabResources.AcVoltageUpperValueCannotConvert);
                hasError = true;
            }
            else if (upperValue < min || max < upperValue)
            {
                SetColumnError(nameof(AcVoltageLimitUpper), string.Format(SD012_PCR_LE.Resources.LimitTabResources.AcVoltageUpperOutOfRange, min, max));
                hasError = true;
            }

            if (hasError)
            {
                return false;
            }

            // Equal lower and upper are allowed; a crossed pair marks both columns.
            if (upperValue < lowerValue)
            {
                SetColumnError(nameof(AcVoltageLimitLower), SD012_PCR_LE.Resources.LimitTabResources.AcVoltageLowerGtUpper);
                SetColumnError(nameof(AcVoltageLimitUpper), SD012_PCR_LE.Resources.LimitTabResources.AcVoltageUpperLtLower);
                return false;
            }

            // Both errors are cleared only after the pair is valid and in order.
            ResetColumnError(nameof(AcVoltageLimitLower));
            ResetColumnError(nameof(AcVoltageLimitUpper));

            // Values under 100 in magnitude are rounded to two places and larger ones to one, e.g.
            // 12.345 becomes 12.35 and 230.25 becomes 230.3.
            if (Math.Abs(lowerValue) < 100.0m)
            {
                lowerValue = Math.Round(lowerValue, 2, MidpointRounding.AwayFromZero);
            }

            if (Math.Abs(lowerValue) >= 100.0m)
            {
                lowerValue = Math.Round(lowerValue, 1, MidpointRounding.AwayFromZero);
            }

            if (Math.Abs(upperValue) < 100.0m)
            {
                upperValue = Math.Round(upperValue, 2, MidpointRounding.AwayFromZero);
            }

            if (Math.Abs(upperValue) >= 100.0m)
            {
                upperValue = Math.Round(upperValue, 1, MidpointRounding.AwayFromZero);
            }

            // The model gets both ends together, only after every check has passed.
            Model.LimitAndProtectionSettings.AcVoltageLimit.Lower = lowerValue;
            Model.LimitAndProtectionSettings.AcVoltageLimit.Upper = upperValue;

            // The text uses one decimal, so 12.35 is shown as "12.4" (midpoint away from zero)
            // while the model holds 12.35.
            _acVoltageLimitLower = lowerValue.ToString("f1");
            _acVoltageLimitUpper = upperValue.ToString("f1");

            return true;
        }

        /// <summary>
        /// DC電圧リミットのバリデーションと設定
        /// </summary>
        /// <returns>成功可否</returns>
        private bool ValidateAndSetDcVoltageLimit()
        {
            // DC voltage limits are checked only when the output has a DC part; otherwise this
            // returns success with no changes.
            if (!_parent.SettingTab.IsDcOrAcAndDc)
            {
                return true;
            }

            bool hasError = false;
            decimal lowerValue;

            // The range is symmetric, -431.0 to 431.0, so negative limits are valid here.
            decimal min = -431.0m;
            decimal max = 431.0m;

            if (!decimal.TryParse(_dcVoltageLimitLower, out lowerValue))
            {
                SetColumnError(nameof(DcVoltageLimitLower), SD012_PCR_LE.Resources.LimitTabResources.DcVoltageLowerValueCannotConvert);
                hasError = true;
            }
            else if (lowerValue < min || max < lowerValue)
            {
                SetColumnError(nameof(DcVoltageLimitLower), string.Format(SD012_PCR_LE.Resources.LimitTabResources.DcVoltageLowerOutOfRange, min, max));
                hasError = true;
            }
            else
            {
                // Each end clears its own error as soon as it alone is valid, so one valid field
                // is cleared even when the other has an error.
                ResetColumnError(nameof(DcVoltageLimitLower));
            }

            decimal upperValue;
            if (!decimal.TryParse(_dcVoltageLimitUpper, out upperValue))
            {
                SetColumnError(nameof(DcVoltageLimitUpper), SD012_PCR_LE.Resources.LimitTabResources.DcVoltageUpperValueCannotConvert);
                hasError = true;
            }
            else if (upperValue < min || max < upperValue)
            {
                SetColumnError(nameof(DcVoltageLimitUpper), string.Format(SD012_PCR_LE.Resources.LimitTabResources.DcVoltageUpperOutOfRange, min, max));
                hasError = true;
            }
            else
            {
                ResetColumnError(nameof(DcVoltageLimitUpper));
            }

            if (hasError)
            {
                return false;
            }

            // A crossed pair still marks both columns after they were cleared one by one above;
            // equal values pass.
            if (upperValue < lowerValue)
            {
                SetColumnError(nameof(DcVoltageLimitLower), SD012_PCR_LE.Resources.LimitTabResources.DcVoltageLowerGtUpper);
                SetColumnError(nameof(DcVoltageLimitUpper), SD012_PCR_LE.Resources.LimitTabResources.DcVoltageUpperLtLower);
                return false;
            }

            ResetColumnError(nameof(DcVoltageLimitLower));
            ResetColumnError(nameof(DcVoltageLimitUpper));

            // Math.Abs matters here because values can be negative: -150.25 is rounded to one
            // place, giving -150.3 (away from zero).
            if (Math.Abs(lowerValue) < 100.0m)
            {
                lowerValue = Math.Round(lowerValue, 2, MidpointRounding.AwayFromZero);
            }

            if (Math.Abs(lowerValue) >= 100.0m)
            {
                lowerValue = Math.Round(lowerValue, 1, MidpointRounding.AwayFromZero);
            }

            if (Math.Abs(upperValue) < 100.0m)
            {
                upperValue = Math.Round(upperValue, 2, MidpointRounding.AwayFromZero);
            }

            if (Math.Abs(upperValue) >= 100.0m)
            {
                upperValue = Math.Round(upperValue, 1, MidpointRounding.AwayFromZero);
            }

            // Both ends reach the model only after the whole pair passes.
            Model.LimitAndProtectionSettings.DcVoltageLimit.Lower = lowerValue;
            Model.LimitAndProtectionSettings.DcVoltageLimit.Upper = upperValue;

            // The text is rewritten with one decimal, e.g. -150.3 becomes "-150.3" and 5 becomes
            // "5.0".
            _dcVoltageLimitLower = lowerValue.ToString("f1");
            _dcVoltageLimitUpper = upperValue.ToString("f1");

            return true;
        }

        /// <summary>
        /// 電圧プロテクションのバリデーションと設定
        /// </summary>
        /// <param name="value">プロパティ値</param>
        /// <param name="columnName">カラム</param>
        /// <param name="errorTitle">エラーに表示するタイトル</param>
        /// <param name="setValue">設定値に代入するデリゲート</param>
        /// <param name="setProperty">プロパティに代入するデリゲート</param>
        /// <returns>成功可否</returns>
        private bool ValidateAndSetVoltageProtection(string value, string columnName, string errorTitle, Action<decimal> setValue, Action<string> setProperty)
        {
            decimal min;
            decimal max;

            // When DC is part of the output mode, the level may be negative down to -474.1; in
            // AC-only mode it must lie in 0 to 474.1. For example, "-10" passes in DC mode but
            // fails in AC mode.
            if (_parent.SettingTab.IsDcOrAcAndDc)
            {
                min = -474.1m;
                max = 474.1m;
            }
            else
            {
                min = 0m;
                max = 474.1m;
            }

            decimal result;
            // errorTitle, OVP or UVP from the resources, is put into the shared message so one
            // format string serves both fields.
            if (!decimal.TryParse(value, out result))
            {
                SetColumnError(columnName, string.Format(SD012_PCR_LE.Resources.LimitTabResources.OvpOrUvpValueCannotConvert, errorTitle));
                return false;
            }

            // Both bounds are inclusive, so 474.1 is accepted.
            if (result < min || max < result)
            {
                SetColumnError(columnName, string.Format(SD012_PCR_LE.Resources.LimitTabResources.OvpOrUvpOutOfRange, errorTitle, min, max));
                return false;
            }

            ResetColumnError(columnName);

            // The same magnitude-based rounding as the DC limits: 99.995 becomes 100.00 and then
            // 100.0; 250.25 becomes 250.3.
            if (Math.Abs(result) < 100.0m)
            {
                result = Math.Round(result, 2, MidpointRounding.AwayFromZero);
            }

            if (Math.Abs(result) >= 100.0m)
            {
                result = Math.Round(result, 1, MidpointRounding.AwayFromZero);
            }

            setValue(result);
            // The text is rewritten with one decimal through the delegate, which bypasses the
            // setter.
            setProperty(result.ToString("f1"));
            return true;
        }

        /// <summary>
        /// 過電流保護遅延のバリデーションと設定
        /// </summary>
        /// <returns>成功可否</returns>
        private bool ValidateAndSetOcpTime()
        {
            decimal result;
            // The OCP delay is always checked. Unparsable text fails with its own message, and no
            // mode makes it optional.
            if (!decimal.TryParse(_ocpTime, out result))
            {
                SetColumnError(nameof(OcpTime), SD012_PCR_LE.Resources.LimitTabResources.OcpValueCannotConvert);
                return false;
            }

            // The delay must lie in 1 to 3 inclusive, so "0.5" and "4" are rejected.
            if (result < 1m || 3m < result)
            {
                SetColumnError(nameof(OcpTime), SD012_PCR_LE.Resources.LimitTabResources.OcpOutOfRange);
                return false;
            }

            ResetColumnError(nameof(OcpTime));
            // Like the trip delay, the model keeps up to two decimals while the text on the
            // following line has none.
            result = Math.Round(result, 2, MidpointRounding.AwayFromZero);
            Model.LimitAndProtectionSettings.Protections.OcpTime = result;
            _ocpTime = result.ToString("f0");
            return true;
        }

        #endregion

        #region Interactions

        /// <summary>
        /// 送信します。
        /// </summary>
        /// <param name="exceptionCallback">例外を通知するコールバック</param>
        public void Send(Action<string> exceptionCallback)
        {
            // The flag is set on the calling thread before the task starts, so CanSend turns false
            // at once (through CanSendChanged, when the parent reports the change) and a second
            // send is blocked.
            _parent.IsConnecting = true;

            // The callback is passed as the task's state so SendFinish can get it back from
            // AsyncState. The continuation runs whether SendImpl returns or throws, and it is
            // scheduled on the caller's synchronization context, which
            // FromCurrentSynchronizationContext requires to exist.
            Task.Factory.StartNew(SendImpl, exceptionCallback)
                .ContinueWith(SendFinish, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// 送信します。
        /// </summary>
        /// <param name="state">状態</param>
        /// <returns>成功可否</returns>
        private string SendImpl(object state)
        {
            // The result is a message for the user; an empty string means success. With no
            // interface or resource name selected, nothing is opened and the request-to-select
            // message is returned.
            if (_controller.BaseInterface == null || string.IsNullOrWhiteSpace(_controller.BaseInterface.CurrentResourceName))
            {
                return Properties.Resources.RequestToSelectInterface;
            }

            // A failed open is turned into a message. Only the open call is guarded, and the
            // IsConnect check sits inside the same try. Only a session opened here is closed again.
            bool opened = false;
            try
            {
                if (!_controller.IsConnect())
                {
                    _controller.BaseInterface.VisaOpen();
                    opened = true;
                }
            }
            catch
            {
                return Properties.Resources.FailedToOpenResource;
            }

            // A failed identity check closes only a session opened by this call; a session that
            // was already open is left as it was.
            if (!_controller.IsIDN())
            {
                if (opened) _controller.BaseInterface.VisaClose();
                return Properties.Resources.FailedToOpenResource;
            }

            // A wiring method value of 2 is rejected with the invalid-wiring message before any
            // setting is sent.
            var wirMethod = _controller.BaseInterface.GetWirMethod();
            if (wirMethod == 2)
            {
                if (opened) _controller.BaseInterface.VisaClose();
                return Properties.Resources.InvalidWiringMethod;
            }

            // From here on, the finally block closes a session opened here on every path, including the
            // early return when the output is on. Errors from the close itself are swallowed so
            // they do not hide the result or the original exception.
            try
            {
                // With the output on, nothing is sent and the request-to-turn-output-off message
                // is returned; the finally block still runs.
                if (_controller.IsOutputOn)
                {
                    return Properties.Resources.RequestToOutputOff;
                }

                // If this call or any later controller call throws, the finally block still closes
                // a session opened here, and the exception reaches SendFinish through the task's
                // Exception.
                _controller.ClearInterface();

                // The output mode is sent before any limit, so the later commands are chosen and
                // applied for that mode: AC, AC+DC, or DC for anything else.
                if (_parent.SettingTab.IsOutputModeAc)
                {
                    _controller.SetModeAc();
                }
                else if (_parent.SettingTab.IsOutputModeAcAndDc)
                {
                    _controller.SetModeAcDc();
                }
                else
                {
                    _controller.SetModeDc();
                }

                // The coupling query is passed to the controller right after the mode change,
                // before any limit is sent.
                _controller.RaiseSystemErrorIfExists("OUTP:COUP?");

                // AC voltage and frequency limits are sent only when the output has an AC part,
                // with the upper value of each pair sent before the lower one.
                if (_parent.SettingTab.IsAcOrAcAndDc)
                {
                    _controller.SetVoltLimUpp(Model.LimitAndProtectionSettings.AcVoltageLimit.Upper);
                    _controller.SetVoltLimLow(Model.LimitAndProtectionSettings.AcVoltageLimit.Lower);
                    _controller.SetFreqLimUpp(Model.LimitAndProtectionSettings.FrequencyLimit.Upper);
                    _controller.SetFreqLimLow(Model.LimitAndProtectionSettings.FrequencyLimit.Lower);
                }

                // DC offset voltage limits are sent only when the output has a DC part, upper
                // before lower.
                if (_parent.SettingTab.IsDcOrAcAndDc)
                {
                    _controller.SetVoltOffsLimUpp(Model.LimitAndProtectionSettings.DcVoltageLimit.Upper);
                    _controller.SetVoltOffsLimLow(Model.LimitAndProtectionSettings.DcVoltageLimit.Lower);
                }

                // The plain current limit is sent only when IsOutputModeAc holds. Three-phase
                // sends U, V and W in one call; single-phase sends only U.
                if (_parent.SettingTab.IsOutputModeAc)
                {
                    if (_parent.SettingTab.IsThreePhase)
                    {
                        _controller.SetCurr(
                            Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitU.Limit,
                            Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitV.Limit,
                            Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitW.Limit);
                    }
                    else
                    {
                        _controller.SetCurr(Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitU.Limit);
                    }
                }

                // When DC is part of the mode, the limits go out as offset currents. Three-phase
                // uses one call per phase; single-phase uses the U value only.
                if (_parent.SettingTab.IsDcOrAcAndDc)
                {
                    if (_parent.SettingTab.IsThreePhase)
                    {
                        _controller.SetCurrUOffs(Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitU.Limit);
                        _controller.SetCurrVOffs(Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitV.Limit);
                        _controller.SetCurrWOffs(Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitW.Limit);
                    }
                    else
                    {
                        _controller.SetCurrOffs(Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitU.Limit);
                    }
                }

                // Peaks are sent in every mode: U, V and W together in three-phase, U only in
                // single-phase. Positive peaks are the upper limit and negative peaks the lower
                // one.
                if (_parent.SettingTab.IsThreePhase)
                {
                    _controller.SetCurrPeakUpp(
                        Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitU.PositivePeak,
                        Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitV.PositivePeak,
                        Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitW.PositivePeak);

                    _controller.SetCurrPeakLow(
                        Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitU.NegativePeak,
                        Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitV.NegativePeak,
                        Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitW.NegativePeak);
                }
                else
                {
                    _controller.SetCurrPeakUpp(
                        Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitU.PositivePeak);

                    _controller.SetCurrPeakLow(
                        Model.LimitAndProtectionSettings.CurrentLimits.CurrentLimitU.NegativePeak);
                }

                // The protection state follows the radio choice: on in trip mode, off in limit
                // mode.
                _controller.SetCurrProtStat(IsLimitModeTrip);

                // The trip delay is sent only in trip mode, which matches validation checking it
                // only then.
                if (IsLimitModeTrip)
                {
                    _controller.SetCurrProtTripTime(Model.LimitAndProtectionSettings.CurrentLimits.TripTime);
                }

                // In modes with an AC part, OVP and UVP are set as voltage protection levels; in
                // DC-only mode they are set as offset protection levels.
                if (_parent.SettingTab.IsOutputModeAc || _parent.SettingTab.IsOutputModeAcAndDc)
                {
                    _controller.SetVoltProtLevUpp(Model.LimitAndProtectionSettings.Protections.OVP);
                    _controller.SetVoltProtLevLow(Model.LimitAndProtectionSettings.Protections.UVP);
                }
                else
                {
                    _controller.SetVoltOffsProtLevUpp(Model.LimitAndProtectionSettings.Protections.OVP);
                    _controller.SetVoltOffsProtLevLow(Model.LimitAndProtectionSettings.Protections.UVP);
                }

                // The OCP delay is sent in every mode, as the last command.
                _controller.SetCurrProtOcp2Time(Model.LimitAndProtectionSettings.Protections.OcpTime);

                // The empty string tells SendFinish that everything was sent and there is nothing
                // to report.
                return "";
            }
            finally
            {
                // The close has its own try so a failing close cannot replace the return value or
                // the exception from the try block.
                try
                {
                    if (opened) _controller.BaseInterface.VisaClose();
                }
                catch
                {
                    // 何もしない
                }
            }
        }

        /// <summary>
        /// 送信が終わりました。
        /// </summary>
        /// <param name="previous">過去に実行したタスク</param>
        private void SendFinish(Task<string> previous)
        {
            // The state is the callback given to Send. A null callback means nothing is reported,
            // but the connecting flag below is still cleared.
            var exceptionCallback = (Action<string>)previous.AsyncState;
            if (exceptionCallback != null)
            {
                // A faulted task is reported through GetErrorString on its AggregateException;
                // Result is not read in that case, since reading it would throw again.
                if (previous.Exception != null)
                {
                    exceptionCallback(previous.Exception.GetErrorString());
                }
                else if (previous.Result == null)
                {
                    exceptionCallback(Properties.Resources.RequestToOutputOff);
                }
                else if (previous.Result != "")
                {
                    exceptionCallback(previous.Result);
                }
            }

            // The flag is cleared on every path, on the caller's synchronization context, which
            // lets CanSend become true again once the fields are valid.
            _parent.IsConnecting = false;
        }

        #endregion
    }
}
