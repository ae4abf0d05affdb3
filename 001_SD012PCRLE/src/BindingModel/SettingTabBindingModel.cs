/*
 * Keeps the settings tab's user-entered text for frequency, DC voltages, AC voltages and phase
 * angles, and turns it into values in the shared settings model held by the parent. Each text
 * setter stores the raw string and calls the parent's Validate; ValidateImpl then parses,
 * range-checks and rounds each applicable field, writes the model and rewrites the text in its
 * display format. The radio-style flags for output mode and voltage range write the model directly
 * and decide which fields apply. Send pushes the model to the PCR on a background task under the
 * monitor tab's lock and reports the result on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using FileIO;
using PCR;
using Common;
using FormsEx = System.Windows.Forms.Application;
using System.Globalization;
using SD012_PCR_LE.Resources;
using SD012_PCR_LE.Properties;

namespace SD012_PCR_LE.BindingModel
{
	/// <summary>
	/// Text properties hold whatever was typed, and the model receives a value only after that
	/// field passes validation, so text and model can differ while a field is in error.
	/// </summary>
	public class SettingTabBindingModel : ValidatableBindingModelBase
	{
		/// <summary>
		/// Supplies the model, the Validate entry point, the monitor tab and its lock, and the
		/// IsConnecting flag.
		/// </summary>
		private SettingBindingModel _parent;
		private PcrControl _controller;

		#region コンストラクタ
		/// <summary>
		/// ResetValueFromModel runs before the handlers are attached and writes backing fields
		/// directly, so building the object raises no change notification and runs no validation.
		/// </summary>
		public SettingTabBindingModel(SettingBindingModel parent, PcrControl controller)
		{
			_parent = parent;
			ResetValueFromModel();

			_controller = controller;

			_parent.PropertyChanged += CanSendChanged;
			PropertyChanged += CanSendChanged;
		}
		/// <summary>
		/// Bypasses the setters, so no validation or notification happens. DC values are formatted
		/// with "f1" and the rest with their default ToString, both in the current culture, which
		/// is also the culture later used by TryParse.
		/// </summary>
		internal void ResetValueFromModel()
		{
			_frequency = Model.Settings.Frequency.ToString();
			_dcVoltage = Model.Settings.DcVoltage.ToString("f1");
			_dcVoltageV = Model.Settings.DcVoltageV.ToString("f1");
			_dcVoltageW = Model.Settings.DcVoltageW.ToString("f1");
			_acVoltageU = Model.Settings.AcVoltages.ValueU.ToString();
			_acVoltageV = Model.Settings.AcVoltages.ValueV.ToString();
			_acVoltageW = Model.Settings.AcVoltages.ValueW.ToString();
			_uvPhase = Model.Settings.Phases.UV.ToString();
			_uwPhase = Model.Settings.Phases.UW.ToString();
		}
		/// <summary>
		/// Read through the parent on every access, so a model replaced on the parent is picked up
		/// without resetting this object.
		/// </summary>
		private ApplicationSettingsType Model { get { return _parent.Model; } }
		private void CanSendChanged(object sender, PropertyChangedEventArgs e)
		{
		}
		#endregion
		#region 単相／三相区分
		public bool IsThreePhase
		{
			get { return Model.PhaseMode == PhaseModeType.ThreePhase; }
		}
		public bool IsNotThreePhase { get { return !IsThreePhase; } }
		#endregion

		#region 出力モード区分
		public bool IsOutputModeAc
		{
			get { return Model.Settings.OutputMode == OutputModeType.Ac; }
			set { if (value) SetOutputMode(OutputModeType.Ac); }
		}
		public bool IsOutputModeDc
		{
			// Also requires single phase, so with OutputMode Dc in three-phase none of the three
			// mode flags is true, IsDcOrAcAndDc is false and all DC fields skip validation.
			get { return Model.Settings.OutputMode == OutputModeType.Dc && IsNotThreePhase; }
			set { if (value) SetOutputMode(OutputModeType.Dc); }
		}
		public bool IsOutputModeAcAndDc
		{
			get { return Model.Settings.OutputMode == OutputModeType.AcAndDc; }
			set { if (value) SetOutputMode(OutputModeType.AcAndDc); }
		}
		/// <summary>
		/// Used by radio-button style setters that ignore false, so unchecking a button never
		/// changes the mode. Validation runs before notification so column errors already match the
		/// new mode, and the derived IsAcOrAcAndDc and IsDcOrAcAndDc are notified too because they
		/// depend on it.
		/// </summary>
		private void SetOutputMode(OutputModeType outputMode)
		{
			if (Model.Settings.OutputMode == outputMode) { return; }
			Model.Settings.OutputMode = outputMode;
			_parent.Validate();
			RaisePropertyChanged("IsOutputModeAc", "IsOutputModeDc", "IsOutputModeAcAndDc", "IsAcOrAcAndDc", "IsDcOrAcAndDc");
		}

		#endregion

		#region 共通(AC/DC共用)
		public bool IsAcOrAcAndDc { get { return IsOutputModeAc || IsOutputModeAcAndDc; } }
		public bool IsDcOrAcAndDc { get { return IsOutputModeDc || IsOutputModeAcAndDc; } }
		#endregion
		#region 電圧レンジ区分
		public bool IsVoltageRangeLow
		{
			get { return Model.Settings.VoltageRange == VoltageType.Low; }
			set { if (value) SetVoltageRange(VoltageType.Low); }
		}
		public bool IsVoltageRangeHigh
		{
			get { return Model.Settings.VoltageRange == VoltageType.High; }
			set { if (value) SetVoltageRange(VoltageType.High); }
		}
		/// <summary>
		/// Same radio pattern as SetOutputMode; the range change matters to validation because it
		/// selects the fixed limits and the isrowrange argument of the AC/DC limit calculations.
		/// </summary>
		private void SetVoltageRange(VoltageType voltageRange)
		{
			if (Model.Settings.VoltageRange == voltageRange) { return; }
			Model.Settings.VoltageRange = voltageRange;
			_parent.Validate();
			RaisePropertyChanged("IsVoltageRangeLow", "IsVoltageRangeHigh");
		}
		#endregion
		/// <summary>
		/// Display text only; any phase mode other than single or three gives an empty string.
		/// </summary>
		public string PhaseMode
		{
			get
			{
				switch (Model.PhaseMode)
				{
				case PhaseModeType.SinglePhase: return Properties.Resources.SinglePhase;
				case PhaseModeType.ThreePhase: return Properties.Resources.ThreePhase;
				default: return "";
				}
			}
		}
		#region 周波数
		public string Frequency
		{
			get { return _frequency; }
			set
			{
				// ValidateFrequency writes the reformatted text back through this setter, which
				// calls Validate again; the second pass produces the same string, so this equality
				// check is what stops the recursion. Every text setter below relies on the same
				// guard.
				if (_frequency == value) { return; }
				_frequency = value;
				_parent.Validate();
				RaisePropertyChanged("Frequency");
			}
		}
		private string _frequency;
		#endregion
		#region DC出力DCV設定値
		public string DcVoltage
		{
			get { return _dcVoltage; }
			set
			{
				if (_dcVoltage == value) { return; }
				_dcVoltage = value;
				_parent.Validate();
				RaisePropertyChanged("DcVoltage");
			}
		}
		private string _dcVoltage;
		public string DcVoltageV
		{
			get { return _dcVoltageV; }
			set
			{
				if (_dcVoltageV == value) { return; }
				_dcVoltageV = value;
				_parent.Validate();
				RaisePropertyChanged("DcVoltageV");
			}
		}
		private string _dcVoltageV;

		public string DcVoltageW
		{
			get { return _dcVoltageW; }
			set
			{
				if (_dcVoltageW == value) { return; }
				_dcVoltageW = value;
				_parent.Validate();
				RaisePropertyChanged("DcVoltageW");
			}
		}
		private string _dcVoltageW;
		#endregion
		#region AC出力ACV設定値
		public string AcVoltageU
		{
			get { return _acVoltageU; }
			set
			{
				if (_acVoltageU == value) { return; }
				_acVoltageU = value;
				_parent.Validate();
				RaisePropertyChanged("AcVoltageU");
			}
		}
		private string _acVoltageU;
		public string AcVoltageV
		{
			get { return _acVoltageV; }
			set
			{
				if (_acVoltageV == value) { return; }
				_acVoltageV = value;
				_parent.Validate();
				RaisePropertyChanged("AcVoltageV");
			}
		}
		private string _acVoltageV;
		public string AcVoltageW
		{
			get { return _acVoltageW; }
			set
			{
				if (_acVoltageW == value) { return; }
				_acVoltageW = value;
				_parent.Validate();
				RaisePropertyChanged("AcVoltageW");
			}
		}
		private string _acVoltageW;
		#endregion
		#region 位相差
		public string UvPhase
		{
			get { return _uvPhase; }
			set
			{
				if (_uvPhase == value) { return; }
				_uvPhase = value;
				_parent.Validate();
				RaisePropertyChanged("UvPhase");
			}
		}
		private string _uvPhase;
		public string UwPhase
		{
			get { return _uwPhase; }
			set
			{
				if (_uwPhase == value) { return; }
				_uwPhase = value;
				_parent.Validate();
				RaisePropertyChanged("UwPhase");
			}
		}
		private string _uwPhase;
		#endregion

		#region パーシャル検証

		/// <summary>
		/// Uses &amp;= rather than &amp;&amp; so every validator runs even after a failure, and
		/// each column gets its error set or cleared. DC fields are checked before AC fields, so DC
		/// limits in AC+DC mode use the AC values stored by an earlier pass, while AC limits use DC
		/// values stored in this pass. The U column's error title is empty in single phase.
		/// </summary>
		protected override bool ValidateImpl()
		{
			bool isValid = true;
			isValid &= ValidateFrequency();
			isValid &= ValidateDcVoltage();
			isValid &= ValidateDcVoltageV();
			isValid &= ValidateDcVoltageW();
			isValid &= ValidateAndSetAcVoltage(_acVoltageU, "AcVoltageU", IsThreePhase ? " (U)" : "", value => Model.Settings.AcVoltages.ValueU = value, val => AcVoltageU = val, () => IsAcOrAcAndDc);
			isValid &= ValidateAndSetAcVoltage(_acVoltageV, "AcVoltageV", " (V)", value => Model.Settings.AcVoltages.ValueV = value, val => AcVoltageV = val, () => (IsOutputModeAc || IsOutputModeAcAndDc) && IsThreePhase);
			isValid &= ValidateAndSetAcVoltage(_acVoltageW, "AcVoltageW", " (W)", value => Model.Settings.AcVoltages.ValueW = value, val => AcVoltageW = val, () => (IsOutputModeAc || IsOutputModeAcAndDc) && IsThreePhase);
			isValid &= ValidateAndSetPhase(_uvPhase, "UvPhase", "U-V", value => Model.Settings.Phases.UV = value, val => UvPhase = val);
			isValid &= ValidateAndSetPhase(_uwPhase, "UwPhase", "U-W", value => Model.Settings.Phases.UW = value, val => UwPhase = val);
			return isValid;
		}
		/// <summary>
		/// Skipped (and its error cleared) when output is DC only. Accepts 1.00 to 999.9 inclusive.
		/// </summary>
		private bool ValidateFrequency()
		{
			if (!IsAcOrAcAndDc)
			{
				ResetColumnError("Frequency");
				return true;
			}
			decimal frequency;
			if (!decimal.TryParse(_frequency, out frequency))
			{
				SetColumnError("Frequency", Resources.SettingTabResouces.FrequencyValueCannotConvert);
				return false;
			}
			if (frequency < 1.00M || 999.9M < frequency)
			{
				SetColumnError("Frequency", Resources.SettingTabResouces.FrequnecyOutOfRange);
				return false;
			}
			ResetColumnError("Frequency");
			// 周波数に指定できる分解能は動作状態によって変わるため、丸めておきます
			if (frequency < 100.00M) { frequency = Math.Round(frequency, 2, MidpointRounding.AwayFromZero); }
			if (100.00M <= frequency) { frequency = Math.Round(frequency, 1, MidpointRounding.AwayFromZero); }
			Model.Settings.Frequency = frequency;
			Frequency = frequency.ToString("f2");   // 小数点以下2桁まで表示
			return true;
		}
		/// <summary>
		/// Validates the single-phase or U-phase DC value. The fixed limits are ±215.5 for the low
		/// range and ±431.0 for the high range; in AC+DC mode they are replaced by limits derived
		/// from the U-phase AC value already in the model, and an exception there leaves the fixed
		/// limits in place.
		/// </summary>
		private bool ValidateDcVoltage()
		{
			if (!IsDcOrAcAndDc)
			{
				ResetColumnError("DcVoltage");
				return true;
			}
			decimal dcVoltage;
			if (!decimal.TryParse(_dcVoltage, out dcVoltage))
			{
				SetColumnError("DcVoltage", Resources.SettingTabResouces.DcVoltageValueCannotConvert);
				return false;
			}
			decimal max;
			decimal min;
			// AC重畳中の上限値・下限値計算処理
			if (IsVoltageRangeLow)
			{
				max = 215.5M;
				min = -215.5M;
				if (this.IsOutputModeAcAndDc == true)
				{
					try
					{
						// With ValueU 100 in the low range, max is 215.5 - 100·√2 ≈ 74.08 and min
						// ≈ -74.08, each before MainForm.ToRoundDown(…, 1).
						max = AcDcRangeCheckMax(false, 0, true);
						min = AcDcRangeCheckMin(false, 0, true);
					}
					catch
					{

					}
				}
			}
			else
			{
				max = 431.0M;
				min = -431.0M;
				if (this.IsOutputModeAcAndDc == true)
				{
					try
					{
						max = AcDcRangeCheckMax(false, 0, false);
						min = AcDcRangeCheckMin(false, 0, false);
					}
					catch
					{

					}
				}
			}
			if (dcVoltage < min || max < dcVoltage)
			{
				// The message receives the limits actually applied, so in AC+DC mode it shows the
				// derived bounds rather than the fixed ones.
				SetColumnError("DcVoltage", String.Format(Resources.SettingTabResouces.DcVoltageOutOfRange, min, max));
				return false;
			}
			ResetColumnError("DcVoltage");
			// PCRの設定では、DC電圧設定値の桁数が最大1桁のため、丸めておきます
			dcVoltage = Math.Round(dcVoltage, 1, MidpointRounding.AwayFromZero);
			Model.Settings.DcVoltage = dcVoltage;
			DcVoltage = dcVoltage.ToString("f1");   // 小数点以下1桁まで表示
			return true;
		}
		/// <summary>
		/// Same rules as ValidateDcVoltage for the V phase (Phase 1), and additionally skipped in
		/// single phase, where only DcVoltage is sent.
		/// </summary>
		private bool ValidateDcVoltageV()
		{
			if (!IsDcOrAcAndDc)
			{
				ResetColumnError("DcVoltageV");
				return true;
			}
			if (IsNotThreePhase)
			{
				ResetColumnError("DcVoltageV");
				return true;
			}
			decimal dcVoltage;
			if (!decimal.TryParse(_dcVoltageV, out dcVoltage))
			{
				SetColumnError("DcVoltageV", Resources.SettingTabResouces.DcVoltageValueCannotConvert);
				return false;
			}
			decimal max;
			decimal min;
			// AC重畳中の上限値・下限値計算処理
			if (IsVoltageRangeLow)
			{
				max = 215.5M;
				min = -215.5M;
				if (this.IsOutputModeAcAndDc == true)
				{
					try
					{
						max = AcDcRangeCheckMax(false, 1, true);
						min = AcDcRangeCheckMin(false, 1, true);
					}
					catch
					{

					}
				}
			}
			else
			{
				max = 431.0M;
				min = -431.0M;
				if (this.IsOutputModeAcAndDc == true)
				{
					try
					{
						max = AcDcRangeCheckMax(false, 1, false);
						min = AcDcRangeCheckMin(false, 1, false);
					}
					catch
					{

					}
				}
			}
			if (dcVoltage < min || max < dcVoltage)
			{
				SetColumnError("DcVoltageV", String.Format(Resources.SettingTabResouces.DcVoltageOutOfRange, min, max));
				return false;
			}
			ResetColumnError("DcVoltageV");
			// PCRの設定では、DC電圧設定値の桁数が最大1桁のため、丸めておきます
			dcVoltage = Math.Round(dcVoltage, 1, MidpointRounding.AwayFromZero);
			Model.Settings.DcVoltageV = dcVoltage;
			DcVoltageV = dcVoltage.ToString("f1");   // 小数点以下1桁まで表示
			return true;
		}
		/// <summary>
		/// Same rules for the W phase (Phase 2), also skipped in single phase.
		/// </summary>
		private bool ValidateDcVoltageW()
		{
			if (!IsDcOrAcAndDc)
			{
				ResetColumnError("DcVoltageW");
				return true;
			}
			if (IsNotThreePhase)
			{
				ResetColumnError("DcVoltageW");
				return true;
			}
			decimal dcVoltage;
			if (!decimal.TryParse(_dcVoltageW, out dcVoltage))
			{
				SetColumnError("DcVoltageW", Resources.SettingTabResouces.DcVoltageValueCannotConvert);
				return false;
			}
			decimal max;
			decimal min;
			// AC重畳中の上限値・下限値計算処理
			if (IsVoltageRangeLow)
			{
				max = 215.5M;
				min = -215.5M;
				if (this.IsOutputModeAcAndDc == true)
				{
					try
					{
						max = AcDcRangeCheckMax(false, 2, true);
						min = AcDcRangeCheckMin(false, 2, true);
					}
					catch
					{

					}
				}
			}
			else
			{
				max = 431.0M;
				min = -431.0M;
				if (this.IsOutputModeAcAndDc == true)
				{
					try
					{
						max = AcDcRangeCheckMax(false, 2, false);
						min = AcDcRangeCheckMin(false, 2, false);
					}
					catch
					{

					}
				}
			}
			if (dcVoltage < min || max < dcVoltage)
			{
				SetColumnError("DcVoltageW", String.Format(Resources.SettingTabResouces.DcVoltageOutOfRange, min, max));
				return false;
			}
			ResetColumnError("DcVoltageW");
			// PCRの設定では、DC電圧設定値の桁数が最大1桁のため、丸めておきます
			dcVoltage = Math.Round(dcVoltage, 1, MidpointRounding.AwayFromZero);
			Model.Settings.DcVoltageW = dcVoltage;
			DcVoltageW = dcVoltage.ToString("f1");   // 小数点以下1桁まで表示
			return true;
		}

		/// <summary>
		/// Phase 0 pairs DcVoltage with ValueU, 1 pairs DcVoltageV with ValueV, and any other
		/// number pairs DcVoltageW with ValueW, all read from the model as double. VoltFlg true
		/// gives the largest AC value allowed with that DC: (peak - |DC|)/√2, or 152.3 / 304.7 when
		/// DC is zero. VoltFlg false gives the largest DC allowed with that AC: peak - AC·√2, or 0
		/// when AC equals 152.3 / 304.7 exactly.
		/// </summary>
		public decimal AcDcRangeCheckMax(bool VoltFlg, int Phase, bool isrowrange)
		{
			double DCV = 0;
			double ACV = 0;
			double dDCV = 0;
			if (Phase == 0)
			{
				DCV = (double)this.Model.Settings.DcVoltage;
				ACV = (double)this.Model.Settings.AcVoltages.ValueU;
			}
			else if (Phase == 1)
			{
				DCV = (double)this.Model.Settings.DcVoltageV;
				ACV = (double)this.Model.Settings.AcVoltages.ValueV;
			}
			else
			{
				DCV = (double)this.Model.Settings.DcVoltageW;
				ACV = (double)this.Model.Settings.AcVoltages.ValueW;
			}
			if (VoltFlg == true)
			{
				if (isrowrange == true)
				{
					if (DCV == 0)
					{
						dDCV = 152.3;
					}
					else
					{
						if (DCV < 0)
						{
							DCV = -DCV;
						}
						// Example: DC -50 in the low range becomes 50, giving (215.5 - 50)/√2 ≈
						// 117.02 before rounding.
						dDCV = (215.5 - DCV) / Math.Sqrt(2.0);
					}
				}
				else
				{
					if (DCV == 0)
					{
						dDCV = 304.7;
					}
					else
					{
						if (DCV < 0)
						{
							DCV = -DCV;
						}
						dDCV = (431.0 - DCV) / Math.Sqrt(2.0);
					}
				}
			}
			else
			{
				if (isrowrange == true)
				{
					if (ACV == 152.3)
					{
						dDCV = 0;
					}
					else
					{
						dDCV = 215.5 - (ACV * Math.Sqrt(2.0));
					}
				}
				else
				{
					if (ACV == 304.7)
					{
						dDCV = 0;
					}
					else
					{
						// Example: AC 100 in the high range gives 431.0 - 141.42 ≈ 289.58 before
						// rounding.
						dDCV = 431.0 - (ACV * Math.Sqrt(2.0));
					}
				}
			}
			// The double result goes through ToRoundDown, is formatted with one decimal and parsed
			// back, both in the current culture, to produce the decimal limit.
			dDCV = MainForm.ToRoundDown(dDCV, 1);
			string strmax = dDCV.ToString("f1");
			return decimal.Parse(strmax);
		}
		/// <summary>
		/// Ignores VoltFlg and the DC value: it always returns the negated DC limit for the phase's
		/// AC value, so DC bounds are symmetric. Example: AC 100 in the low range gives -(215.5 -
		/// 141.42) ≈ -74.08 before rounding.
		/// </summary>
		public decimal AcDcRangeCheckMin(bool VoltFlg, int Phase, bool isrowrange)
		{
			double DCV = 0;
			double ACV = 0;
			double dDCV = 0;
			if (Phase == 0)
			{
				DCV = (double)this.Model.Settings.DcVoltage;
				ACV = (double)this.Model.Settings.AcVoltages.ValueU;
			}
			else if (Phase == 1)
			{
				DCV = (double)this.Model.Settings.DcVoltageV;
				ACV = (double)this.Model.Settings.AcVoltages.ValueV;
			}
			else
			{
				DCV = (double)this.Model.Settings.DcVoltageW;
				ACV = (double)this.Model.Settings.AcVoltages.ValueW;
			}
			if (isrowrange == true)
			{
				if (ACV == 152.3)
				{
					dDCV = 0;
				}
				else
				{
					dDCV = -(215.5 - (ACV * Math.Sqrt(2.0)));
				}
			}
			else
			{
				if (ACV == 304.7)
				{
					dDCV = 0;
				}
				else
				{
					dDCV = -(431.0 - (ACV * Math.Sqrt(2.0)));
				}
			}
			dDCV = MainForm.ToRoundDown(dDCV, 1);
			string strmin = dDCV.ToString("f1");
			return decimal.Parse(strmin);
		}

		/// <summary>
		/// condition decides whether the column applies; if not, its error is cleared and it counts
		/// as valid. The lower bound is CONST.MIN_ACVOLT, and the upper bound is 152.5 (low) or
		/// CONST.MAX_ACVOLT (high), replaced in AC+DC mode by the AC limit derived from that
		/// phase's stored DC value.
		/// </summary>
		private bool ValidateAndSetAcVoltage(string value, string columnName, string errorTitle, Action<decimal> setValue, Action<string> setProperty, Func<bool> condition)
		{
			if (!condition()) { ResetColumnError(columnName); return true; }
			decimal acVoltage;
			if (!decimal.TryParse(value, out acVoltage))
			{
				SetColumnError(columnName, String.Format(Resources.SettingTabResouces.AcVoltageValueCannotConvert, errorTitle));
				return false;
			}
			decimal max;
			if (IsVoltageRangeLow)
			{
				max = 152.5M;
				if (this.IsOutputModeAcAndDc == true)
				{
					try
					{
						// The phase is chosen from the column name, so any name other than
						// AcVoltageU or AcVoltageV maps to the W phase.
						if (columnName == "AcVoltageU")
						{
							max = AcDcRangeCheckMax(true, 0, true);
						}
						else if (columnName == "AcVoltageV")
						{
							max = AcDcRangeCheckMax(true, 1, true);
						}
						else
						{
							max = AcDcRangeCheckMax(true, 2, true);
						}
					}
					catch
					{

					}
				}
			}
			else
			{
				max = CONST.MAX_ACVOLT;
				if (this.IsOutputModeAcAndDc == true)
				{
					try
					{
						if (columnName == "AcVoltageU")
						{
							max = AcDcRangeCheckMax(true, 0, false);
						}
						else if (columnName == "AcVoltageV")
						{
							max = AcDcRangeCheckMax(true, 1, false);
						}
						else
						{
							max = AcDcRangeCheckMax(true, 2, false);
						}
					}
					catch
					{

					}
				}
			}
			if (acVoltage < CONST.MIN_ACVOLT || max < acVoltage)
			{
				// The message shows the error title and the upper limit actually applied.
				SetColumnError(columnName, String.Format(Resources.SettingTabResouces.AcVoltageOutOfRange, errorTitle, max));
				return false;
			}
			ResetColumnError(columnName);
			// PCRの設定では、AC電圧設定値の桁数が最大1桁のため、丸めておきます（※PCRでは、有効数字4桁までのようですが、桁あふれ等の考慮のため…）
			acVoltage = Math.Round(acVoltage, 1, MidpointRounding.AwayFromZero);
			// setValue stores the model value, and setProperty goes through the public setter,
			// which revalidates once more and then stops at the equality guard.
			setValue(acVoltage);
			setProperty(acVoltage.ToString("f1"));   // 小数点以下1桁まで表示
			return true;
		}
		/// <summary>
		/// Applies only in three phase. Values must parse as integers from 0 to 359, so "360", "-1"
		/// and "12.5" are all rejected; the int is widened to decimal for the model.
		/// </summary>
		private bool ValidateAndSetPhase(string value, string columnName, string errorTitle, Action<decimal> setValue, Action<string> setProperty)
		{
			if (!IsThreePhase)
			{
				ResetColumnError(columnName);
				return true;
			}
			int phase;
			if (!int.TryParse(value, out phase))
			{
				SetColumnError(columnName, String.Format(Resources.SettingTabResouces.PhaseValueCannotConvert, errorTitle));
				return false;
			}
			if (phase < 0 || 360 <= phase)
			{
				SetColumnError(columnName, String.Format(Resources.SettingTabResouces.PhaseOutOfRange, errorTitle));
				return false;
			}
			ResetColumnError(columnName);
			setValue(phase);
			setProperty(phase.ToString("f0"));   // 小数点以下0桁まで表示
			return true;
		}
		#endregion // パーシャル検証

		#region 送信機能
		/// <summary>
		/// Mirrors the base validation state; no change notification is raised here for CanSend.
		/// </summary>
		public bool CanSend { get { return IsValid; } }

		/// <summary>
		/// IsConnecting is set only when the monitor is not running, matching the check in
		/// SendFinish. SendImpl runs on the thread pool with the callback carried as task state.
		/// FromCurrentSynchronizationContext captures the caller's context, so Send must be called
		/// on a thread that has one, such as the UI thread.
		/// </summary>
		public void Send(Action<string> exceptionCallback)
		{
			if (!_parent.MonitorTab.IsMonitoring)
			{
				_parent.IsConnecting = true;
			}
			Task.Factory.StartNew(SendImpl, exceptionCallback).ContinueWith(SendFinish, TaskScheduler.FromCurrentSynchronizationContext());
		}
		/// <summary>
		/// Returns "" on success or a resource message describing the refusal; exceptions propagate
		/// into the task. The lock serialises this with monitor traffic. While monitoring, the
		/// connection, mode and range steps are skipped and only the values are sent.
		/// </summary>
		private string SendImpl(object state)
		{
			lock (_parent.MonitorTab._locker)
			{
				bool opened = false;
				if (!_parent.MonitorTab.IsMonitoring)
				{
					if (_controller.BaseInterface == null || String.IsNullOrWhiteSpace(_controller.BaseInterface.CurrentResourceName)) { return Properties.Resources.RequestToSelectInterface; }
					// opened is true only when this call opened the resource, so only this call
					// closes it; any exception from the open becomes FailedToOpenResource.
					try { if (!_controller.IsConnect()) { _controller.BaseInterface.VisaOpen(); opened = true; } }
					catch { return Properties.Resources.FailedToOpenResource; }

					if (!_controller.IsIDN()) { return Properties.Resources.FailedToOpenResource; }

					// 1P3W wiring (GetWirMethod 2) is refused, as everywhere else, and the resource opened here is closed before returning.
					int wirMethod = _controller.BaseInterface.GetWirMethod();
					if (wirMethod == 2)
					{
						if (opened) _controller.BaseInterface.VisaClose();
						return Properties.Resources.InvalidWiringMethod; //アナログ配線の場合はエラーとする
					}

					_controller.ClearInterface();

					string mode = null;
					_controller.IsMode(ref mode);
					// Surrounding whitespace and quotes are removed so the reply can be compared
					// with "AC", "ACDC" and "DC".
					mode = mode.Trim().Replace("\"", "");

					// A mode change is refused while output is on, and every refusal closes a
					// resource this call opened before returning.
					if (this.IsOutputModeAc && mode != "AC")
					{
						if (_controller.IsOutputOn)
						{// 出力ONの処理中のため、機能しない
							if (opened) _controller.BaseInterface.VisaClose();
							return Properties.Resources.RequestToOutputOff;
						}
						_controller.SetModeAc();
					}
					else if (this.IsOutputModeAcAndDc && mode != "ACDC")
					{
						if (_controller.IsOutputOn)
						{// 出力ONの処理中のため、機能しない
							if (opened) _controller.BaseInterface.VisaClose();
							return Properties.Resources.RequestToOutputOff;
						}
						_controller.SetModeAcDc();
					}
					else if (this.IsOutputModeDc && mode != "DC")
					{
						if (_controller.IsOutputOn)
						{// 出力ONの処理中のため、機能しない
							if (opened) _controller.BaseInterface.VisaClose();
							return Properties.Resources.RequestToOutputOff;
						}
						_controller.SetModeDc();
					}

					_controller.RaiseSystemErrorIfExists("OUTP:COUP?");

					//電圧レンジ
					_controller.IsVoltageRange(ref mode);
					// The range reply is parsed with the invariant culture; a value above
					// CONST.VOLT_RENGE_L is treated as the high range.
					double dvalue = double.Parse(mode, CultureInfo.InvariantCulture);
					if (dvalue > CONST.VOLT_RENGE_L)
					{// High
						if (!this.IsVoltageRangeHigh)
						{
							if (_controller.IsOutputOn)
							{// 出力ONの処理中のため、機能しない
								if (opened) _controller.BaseInterface.VisaClose();
								return Properties.Resources.RequestToOutputOff;
							}
							// Reached when the device reports high but the user chose low; the
							// matching branch below calls SetVoltageRangeMax when the device
							// reports low and the user chose high.
							_controller.SetVoltageRangeMin();
						}
					}
					else
					{// Low
						if (this.IsVoltageRangeHigh)
						{
							if (_controller.IsOutputOn)
							{// 出力ONの処理中のため、機能しない
								if (opened) _controller.BaseInterface.VisaClose();
								return Properties.Resources.RequestToOutputOff;
							}
							_controller.SetVoltageRangeMax();
						}
					}
					_controller.RaiseSystemErrorIfExists("VOLT:RANG");
				} // !_parent.MonitorTab.IsMonitoring

				// 測定モニタとして動作中に、相違が識別できないパネル操作で"PCRが受け付ける範囲の値"を送信すると、PCRでエラーが発生するが、無視してよい
				if (this.IsAcOrAcAndDc)
				{
					// Values are sent in a fixed order: frequency, phase angles, DC voltages, then
					// AC voltages, each only when the current mode makes it apply.
					_controller.SetFrequency(_parent.Model.Settings.Frequency);
				}
				if (this.IsThreePhase)
				{
					_controller.SetConfPhasUv(_parent.Model.Settings.Phases.UV);
					_controller.SetConfPhasUw(_parent.Model.Settings.Phases.UW);
				}
				// Single phase sends one DC value through SetVoltOffs, while three phase sends
				// DcVoltage as the U value plus the separate V and W values.
				if (this.IsDcOrAcAndDc && !this.IsThreePhase)
				{
					_controller.SetVoltOffs(_parent.Model.Settings.DcVoltage);
				}
				if (this.IsDcOrAcAndDc && this.IsThreePhase)
				{
					_controller.SetVoltDCU(_parent.Model.Settings.DcVoltage);
					_controller.SetVoltDCV(_parent.Model.Settings.DcVoltageV);
					_controller.SetVoltDCW(_parent.Model.Settings.DcVoltageW);
				}

				if (this.IsAcOrAcAndDc)
				{
					if (this.IsThreePhase)
					{
						_controller.SetVolt(_parent.Model.Settings.AcVoltages.ValueU, _parent.Model.Settings.AcVoltages.ValueV, _parent.Model.Settings.AcVoltages.ValueW);
					}
					else
					{
						_controller.SetVolt(_parent.Model.Settings.AcVoltages.ValueU);
					}
				}
				// The resource is closed only if this method opened it and the monitor is not
				// running.
				if (opened && !_parent.MonitorTab.IsMonitoring)
				{
					_controller.BaseInterface.VisaClose();
				}
				return ""; //正常時
			} // lock(_parent.MonitorTab._locker)
		}
		/// <summary>
		/// Runs on the captured UI context. Exception is checked before Result because reading
		/// Result on a faulted task would throw. An empty result means success and reports nothing.
		/// Without a callback the message is dropped, but IsConnecting is still cleared when the
		/// monitor is not running.
		/// </summary>
		private void SendFinish(Task<string> previous)
		{
			var exceptionCallback = (Action<string>)previous.AsyncState;
			if (exceptionCallback != null)
			{
				if (previous.Exception != null) { exceptionCallback(Common.ExceptionEx.GetErrorString(previous.Exception));}
				else if (previous.Result == null) { exceptionCallback(Properties.Resources.FailedByUnknownError); }	//ここには来ない
                else if (previous.Result != "") { exceptionCallback(previous.Result); }
			}
			if (!_parent.MonitorTab.IsMonitoring)
			{
				_parent.IsConnecting = false;
			}
		}
		#endregion // 送信機能
	}
}
