/*
 * Lets a grid edit one StepDataType through text properties and writes each valid edit back into
 * that same object. Each text setter keeps whatever the user typed. If the text parses, the setter
 * stores the value in the underlying step, clears that column's error and marks the model dirty.
 * If it does not parse, the setter records a column error and leaves the step's old value alone.
 * The bool properties read and write the step directly. The constructor fills the text fields
 * through the same setters and then clears the dirty flag, so only later edits count.
 */
using System;
using Common;
using FileIO;
using System.Globalization;
using SD012_PCR_LE.Resources;

namespace SD012_PCR_LE.BindingModel
{
    public class StepDataBindingModel : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Mutated in place by the setters, so the caller that passed this object sees every
        /// accepted edit without any copy-back step.
        /// </summary>
        readonly StepDataType _baseData;

        /// <summary>
        /// These hold the displayed text, which can differ from the step's value while a column has
        /// an error.
        /// </summary>
        string _acVoltageU;
        string _acVoltageV;
        string _acVoltageW;
        string _dcVoltage;
        string _dcVoltageV;
        string _dcVoltageW;
        string _frequency;
        string _time;
        string _waveTypeNumber;
        string _jump;
        string _loop;
        string _uvphase;
        string _uwphase;
        /// <summary>
        /// Set by any accepted edit, including clearing an optional field; a rejected parse leaves
        /// it unchanged.
        /// </summary>
        bool _isDirty;

        /// <summary>
        /// Assigning through the properties runs the parse path, because each cached text starts as
        /// null and so always differs from the new string. This can rewrite the step itself. A Jump
        /// or Loop that is not marked specified is reset to 0. A phase of -1 gets its Specified
        /// flag set to false, and any other phase gets its flag set to true.
        /// </summary>
        public StepDataBindingModel(StepDataType baseData)
        {
            _baseData = baseData;

            // The numbers are converted with the current culture, matching the parse in the
            // setters, so the text round-trips. For example, 50.5 shows as "50,5" under a
            // comma-decimal culture and parses back to 50.5.
            WaveTypeNumber = _baseData.WaveTypeNumber.ToString();
            AcVoltageU = _baseData.AcVoltageU.ToString();
            AcVoltageV = _baseData.AcVoltageV.ToString();
            AcVoltageW = _baseData.AcVoltageW.ToString();
            DcVoltage = _baseData.DcVoltage.ToString();
            DcVoltageV = _baseData.DcVoltageV.ToString();
            DcVoltageW = _baseData.DcVoltageW.ToString();
            Frequency = _baseData.Frequency.ToString();
            Time = _baseData.Time.ToString();
            // An unspecified Jump or Loop shows as an empty cell rather than its stored number.
            Jump = _baseData.JumpSpecified ? _baseData.Jump.ToString() : "";
            Loop = _baseData.LoopSpecified ? _baseData.Loop.ToString() : "";
            // Only the value -1 marks a phase as unset here, not the UVphaseSpecified flag; the
            // setters write -1 when the cell is cleared, so both sides use the same marker.
            UvPhase = _baseData.UVphase!=-1?_baseData.UVphase.ToString():"";
            UwPhase = _baseData.UWphase!=-1?_baseData.UWphase.ToString():"";

            // Needed because every setter call above set the flag; without this, a freshly loaded
            // step would look edited.
            _isDirty = false;
            
        }

        /// <summary>
        /// True only when the base class reports no column errors, so one bad cell in any column
        /// makes the whole step invalid.
        /// </summary>
        public bool IsValid
        {
            get {
                return !HasError;
            }
        }

        /// <summary>
        /// Read-only and taken straight from the step, so it never gets an error or a change
        /// notice.
        /// </summary>
        public Int32 Number
        {
            get {
                return _baseData.Number;
            }
        }

        public string WaveTypeNumber
        {
            get {
                return _waveTypeNumber;
            }
            set {
                // Identical text returns before parsing, so no change event fires and the dirty
                // flag is untouched, even when the same bad text is entered again.
                if (_waveTypeNumber == value) return;
                _waveTypeNumber = value;
                Int32 newValue;
                // NumberStyles.Number accepts group separators and a decimal point, so "1,000"
                // gives 1000 under a culture that uses a comma for thousands, and "12.0" gives 12,
                // while "12.5" fails because it has a fraction.
                if (Int32.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out newValue))
                {
                    _baseData.WaveTypeNumber = newValue;
                    ResetColumnError("WaveTypeNumber");
                    _isDirty = true;
                }
                else
                {
                    SetColumnError("WaveTypeNumber", StepListFormResouces.CannotConvertToDecimal);
                }
                // Raised whether the parse succeeded or failed, so the grid redraws the cell and
                // its error state in both cases.
                RaisePropertyChanged("WaveTypeNumber");
            }
        }

        /// <summary>
        /// Same pattern as the other decimal columns: "abc" keeps the text, sets the column error
        /// and leaves the step's previous voltage in place until a parsable value is typed.
        /// </summary>
        public string AcVoltageU
        {
            get
            {
                return _acVoltageU;
            }
            set
            {
                if (_acVoltageU == value) return;
                _acVoltageU = value;
                Decimal newValue;
                // The empty string fails Decimal.TryParse, so clearing a required number cell
                // gives an error rather than zero.
                if (Decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out newValue))
                {
                    _baseData.AcVoltageU = newValue;
                    ResetColumnError("AcVoltageU");
                    _isDirty = true;
                }
                else
                {
                    SetColumnError("AcVoltageU", StepListFormResouces.CannotConvertToDecimal);
                }
                RaisePropertyChanged("AcVoltageU");
            }
        }

        public string AcVoltageV
        {
            get
            {
                return _acVoltageV;
            }
            set
            {
                if (_acVoltageV == value) return;
                _acVoltageV = value;
                Decimal newValue;
                if (Decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out newValue))
                {
                    _baseData.AcVoltageV = newValue;
                    ResetColumnError("AcVoltageV");
                    _isDirty = true;
                }
                else
                {
                    SetColumnError("AcVoltageV", StepListFormResouces.CannotConvertToDecimal);
                }
                RaisePropertyChanged("AcVoltageV");
            }
        }

        public string AcVoltageW
        {
            get
            {
                return _acVoltageW;
            }
            set
            {
                if (_acVoltageW == value) return;
                _acVoltageW = value;
                Decimal newValue;
                if (Decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out newValue))
                {
                    _baseData.AcVoltageW = newValue;
                    ResetColumnError("AcVoltageW");
                    _isDirty = true;
                }
                else
                {
                    SetColumnError("AcVoltageW", StepListFormResouces.CannotConvertToDecimal);
                }
                RaisePropertyChanged("AcVoltageW");
            }
        }

        public string DcVoltage
        {
            get
            {
                return _dcVoltage;
            }
            set
            {
                if (_dcVoltage == value) return;
                _dcVoltage = value;
                Decimal newValue;
                if (Decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out newValue))
                {
                    _baseData.DcVoltage = newValue;
                    ResetColumnError("DcVoltage");
                    _isDirty = true;
                }
                else
                {
                    SetColumnError("DcVoltage", StepListFormResouces.CannotConvertToDecimal);
                }
                RaisePropertyChanged("DcVoltage");
            }
        }

        public string DcVoltageV
        {
            get
            {
                return _dcVoltageV;
            }
            set
            {
                if (_dcVoltageV == value) return;
                _dcVoltageV = value;
                Decimal newValue;
                if (Decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out newValue))
                {
                    _baseData.DcVoltageV = newValue;
                    ResetColumnError("DcVoltageV");
                    _isDirty = true;
                }
                else
                {
                    SetColumnError("DcVoltageV", StepListFormResouces.CannotConvertToDecimal);
                }
                RaisePropertyChanged("DcVoltageV");
            }
        }

        public string DcVoltageW
        {
            get
            {
                return _dcVoltageW;
            }
            set
            {
                if (_dcVoltageW == value) return;
                _dcVoltageW = value;
                Decimal newValue;
                if (Decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out newValue))
                {
                    _baseData.DcVoltageW = newValue;
                    ResetColumnError("DcVoltageW");
                    _isDirty = true;
                }
                else
                {
                    SetColumnError("DcVoltageW", StepListFormResouces.CannotConvertToDecimal);
                }
                RaisePropertyChanged("DcVoltageW");
            }
        }

        public string Frequency
        {
            get
            {
                return _frequency;
            }
            set
            {
                if (_frequency == value) return;
                _frequency = value;
                Decimal newValue;
                if (Decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out newValue))
                {
                    _baseData.Frequency = newValue;
                    ResetColumnError("Frequency");
                    _isDirty = true;
                }
                else
                {
                    SetColumnError("Frequency", StepListFormResouces.CannotConvertToDecimal);
                }
                RaisePropertyChanged("Frequency");
            }
        }

        public string Time
        {
            get
            {
                return _time;
            }
            set
            {
                if (_time == value) return;
                _time = value;
                Decimal newValue;
                if (Decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out newValue))
                {
                    _baseData.Time = newValue;
                    ResetColumnError("Time");
                    _isDirty = true;
                }
                else
                {
                    SetColumnError("Time", StepListFormResouces.CannotConvertToDecimal);
                }
                RaisePropertyChanged("Time");
            }
        }

        /// <summary>
        /// Optional field: blank or whitespace text clears it with no error, and anything else must
        /// parse as an integer.
        /// </summary>
        public string Jump
        {
            get
            {
                return _jump;
            }
            set
            {
                if (_jump == value) return;
                _jump = value;
                // Clearing writes 0 and marks Jump unspecified; this is treated as an accepted
                // edit, so the step becomes dirty.
                if (String.IsNullOrWhiteSpace(_jump))
                {
                    _baseData.Jump = 0;
                    _baseData.JumpSpecified = false;
                    ResetColumnError("Jump");
                    _isDirty = true;
                }
                else
                {
                    Int32 newValue;
                    // This overload uses the default integer style, so unlike WaveTypeNumber it
                    // rejects group separators; "1,000" here sets the Int32 error.
                    if (Int32.TryParse(value, out newValue))
                    {
                        _baseData.Jump = newValue;
                        _baseData.JumpSpecified = true;
                        ResetColumnError("Jump");
                        _isDirty = true;
                    }
                    else
                    {
                        SetColumnError("Jump", StepListFormResouces.CannotConvertToInt32);
                    }
                }
                RaisePropertyChanged("Jump");
            }
        }

        public string Loop
        {
            get
            {
                return _loop;
            }
            set
            {
                if (_loop == value) return;
                _loop = value;
                if (String.IsNullOrWhiteSpace(_loop))
                {
                    _baseData.Loop = 0;
                    _baseData.LoopSpecified = false;
                    ResetColumnError("Loop");
                    _isDirty = true;
                }
                else
                {
                    Int32 newValue;
                    if (Int32.TryParse(value, out newValue))
                    {
                        _baseData.Loop = newValue;
                        _baseData.LoopSpecified = true;
                        ResetColumnError("Loop");
                        _isDirty = true;
                    }
                    else
                    {
                        SetColumnError("Loop", StepListFormResouces.CannotConvertToInt32);
                    }
                }
                RaisePropertyChanged("Loop");
            }
        }

        /// <summary>
        /// The same optional pattern as Jump, except that clearing writes -1 instead of 0, which is
        /// the value the constructor reads as no phase.
        /// </summary>
        public string UvPhase
        {
            get
            {
                return _uvphase;
            }
            set
            {
                if (_uvphase == value) return;
                _uvphase = value;
                if (String.IsNullOrWhiteSpace(_uvphase))
                {
                    _baseData.UVphase = -1;
                    _baseData.UVphaseSpecified = false;
                    ResetColumnError("UvPhase");
                    _isDirty = true;
                }
                else
                {
                    Int32 newValue;
                    if (Int32.TryParse(value, out newValue))
                    {
                        _baseData.UVphase = newValue;
                        _baseData.UVphaseSpecified = true;
                        ResetColumnError("UvPhase");
                        _isDirty = true;
                    }
                    else
                    {
                        SetColumnError("UvPhase", StepListFormResouces.CannotConvertToInt32);
                    }
                }
                RaisePropertyChanged("UvPhase");
            }
        }

        /// <summary>
        /// Mirrors UvPhase for the U–W phase: whitespace clears it to -1, and any other text must
        /// parse as an integer.
        /// </summary>
        public string UwPhase
        {
            get
            {
                return _uwphase;
            }
            set
            {
                if (_uwphase == value) return;
                _uwphase = value;

                if (String.IsNullOrWhiteSpace(_uwphase))
                {
                    _baseData.UWphase = -1;
                    _baseData.UWphaseSpecified = false;
                    ResetColumnError("UwPhase");
                    _isDirty = true;
                }
                else
                {
                    Int32 newValue;
                    if (Int32.TryParse(value, out newValue))
                    {
                        _baseData.UWphase = newValue;
                        _baseData.UWphaseSpecified = true;
                        ResetColumnError("UwPhase");
                        _isDirty = true;
                    }
                    else
                    {
                        SetColumnError("UwPhase", StepListFormResouces.CannotConvertToInt32);
                    }
                }
                RaisePropertyChanged("UwPhase");
            }
        }


        /// <summary>
        /// No text cache or parse step: the getter reads the step directly, so a change made to the
        /// step elsewhere shows here but raises no change event.
        /// </summary>
        public bool AcVoltageRamp
        {
            get
            {
                return _baseData.AcVoltageRamp;
            }
            set
            {
                if (_baseData.AcVoltageRamp == value) return;
                _baseData.AcVoltageRamp = value;
                _isDirty = true;
                RaisePropertyChanged("AcVoltageRamp");
            }
        }

        public bool DcVoltageRamp
        {
            get
            {
                return _baseData.DcVoltageRamp;
            }
            set
            {
                if (_baseData.DcVoltageRamp == value) return;
                _baseData.DcVoltageRamp = value;
                _isDirty = true;
                RaisePropertyChanged("DcVoltageRamp");
            }
        }

        public bool FrequencyRamp
        {
            get
            {
                return _baseData.FrequencyRamp;
            }
            set
            {
                if (_baseData.FrequencyRamp == value) return;
                _baseData.FrequencyRamp = value;
                _isDirty = true;
                RaisePropertyChanged("FrequencyRamp");
            }
        }

        /// <summary>
        /// The flags follow the same rule as the ramp settings: a real change marks the step dirty,
        /// and setting the current value does nothing.
        /// </summary>
        public bool Output
        {
            get
            {
                return _baseData.Output;
            }
            set
            {
                if (_baseData.Output == value) return;
                _baseData.Output = value;
                _isDirty = true;
                RaisePropertyChanged("Output");
            }
        }

        public bool TriggerOut
        {
            get
            {
                return _baseData.TriggerOut;
            }
            set
            {
                if (_baseData.TriggerOut == value) return;
                _baseData.TriggerOut = value;
                _isDirty = true;
                RaisePropertyChanged("TriggerOut");
            }
        }

        public bool StatusOut
        {
            get
            {
                return _baseData.StatusOut;
            }
            set
            {
                if (_baseData.StatusOut == value) return;
                _baseData.StatusOut = value;
                _isDirty = true;
                RaisePropertyChanged("StatusOut");
            }
        }

        /// <summary>
        /// Only the constructor clears this flag, so once any edit is accepted it stays true for
        /// the life of the model, even if the user types the old value back.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
        }
    }
}
