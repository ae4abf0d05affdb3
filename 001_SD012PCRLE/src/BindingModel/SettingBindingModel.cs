/*
 * Builds the settings screen's data from three tab models (settings, limit and protection,
 * monitor) and a private copy of the application settings. When the instrument interface is not
 * simulated, it also reads the machine's current configuration during construction. That read
 * follows one fixed sequence: open a VISA session if none is open, check the identity reply, read
 * the wiring method to fix the phase mode, read the output mode, then query each value for that
 * mode and parse it into the tab models. Validation merges the three tabs' results and updates
 * IsConnecting. SaveTo and LoadFrom move the working model to and from a stream, and then copy it
 * into the shared current settings and persist them.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using FileIO;

using SD012_PCR_LE.Resources;
using SD012_PCR_LE.Properties;

namespace SD012_PCR_LE.BindingModel
{
    /// <summary>
    /// Acts as the parent of the three tab binding models. Each tab is created with a reference to
    /// this object and to the same controller. The validation override collects their results into
    /// one outcome.
    /// </summary>
    public class SettingBindingModel : ValidatableBindingModelBase
	{
		#region "private 欄位"

		/// <summary>
		/// Holds the settings tab model, which receives output mode, AC/DC voltages, phase angles,
		/// frequency and voltage range from the constructor's read. It is exposed both as this
		/// public field and through the SettingTab property.
		/// </summary>
		public readonly SettingTabBindingModel _setting;
		/// <summary>
		/// Holds the limit and protection tab model, which receives current limits, voltage and
		/// frequency limits, protection levels, peak currents, trip mode and trip times from the
		/// constructor's read.
		/// </summary>
		private readonly LimitAndProtectionBindingModel _limitAndProtection;
		private readonly MonitorBindingModel _monitor;
		/// <summary>
		/// Working copy of ApplicationSettingsType.Current, taken with Clone in the constructor.
		/// Changes to it do not reach the shared current settings until SaveTo or LoadFrom assigns
		/// a fresh clone back to Current.
		/// </summary>
		private ApplicationSettingsType _model;

		private PCR.PcrControl _controller;
		private MainForm _mainform;
		/// <summary>
		/// Optional form reference that defaults to null. Within this class it is only stored.
		/// </summary>
		public Setting _settingForm;

		/// <summary>
		/// 驗證事件
		/// </summary>
		public event EventHandler Validated;

		/// <summary>
		/// 是否連線中
		/// </summary>
		public bool _isConnecting;

		#endregion


		#region 建構函式
		/// <summary>
		/// The controller must be non-null: it is dereferenced right away, and so is its
		/// m_Interface for the simulation check. The main form is used only as the owner of the
		/// message boxes shown when the startup read fails.
		/// </summary>
		public SettingBindingModel(PCR.PcrControl controller, MainForm mainform, Setting settingForm = null)
		{
			_controller = controller;
			_mainform = mainform;
			_settingForm = settingForm;
			// Cloning means the phase mode written below and every later edit change only this
			// object's model, not the shared current settings.
			_model = ApplicationSettingsType.Current.Clone();

			// 判斷是否是三相模式
			if (_controller.BaseInterface != null && _controller.BaseInterface.CurrentResource != null && _controller.BaseInterface.CurrentResource.IsThreePhase)
			{
				// Sets the first guess at the phase from the resource flag. In non-simulated mode
				// the wiring-method reply from the machine can overwrite it further down.
				_model.PhaseMode = PhaseModeType.ThreePhase;
			}
			else
			{
				// This branch is also taken when BaseInterface or CurrentResource is null, so a
				// missing resource defaults to single-phase.
				_model.PhaseMode = PhaseModeType.SinglePhase;
			}

			// The three tabs are built before Validate runs, because the validation override
			// dereferences each of them; calling Validate earlier would hit null fields.
			_setting = new SettingTabBindingModel(this, _controller);
			_limitAndProtection = new LimitAndProtectionBindingModel(this, _controller);
			_monitor = new MonitorBindingModel(this, _controller);

			// Validation runs once on the initial values before any machine read. Values assigned
			// by the read below therefore rely on the tab models' own handling; this constructor
			// does not validate again.
			Validate();

            // 非模擬模式下，主程式啟動時，自動讀取機台目前的設定值
            if (!_controller.m_Interface.IsSimulated)
            {
                // Records whether this constructor opened the VISA session. Every exit after the
                // open checks this flag, so a session that was already open stays open.
                bool opened = false;
                try
                {
                    // When BaseInterface or CurrentResource is null the whole read is skipped with
                    // no message, and the tabs keep the values they were constructed with.
                    if (_controller.BaseInterface != null && _controller.BaseInterface.CurrentResource != null)
                    {
                        // Holds the result code of VisaOpen.
                        int errCode;
                        // The session is opened here only if the controller is not already
                        // connected; each path that gives up after this point closes it again
                        // only if it was opened here.
                        if (!_controller.IsConnect())
                        {
                            // Among open results, only -1 is treated as failure; any other return
                            // code counts as a successful open.
                            errCode = _controller.BaseInterface.VisaOpen();

                            if (errCode == -1)
                            {
                                MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // Returning from the constructor still yields a fully constructed
                                // object. Its tabs keep their initial values and MachineMode stays
                                // empty. No session was opened on this path, so there is nothing
                                // to close.
                                return;
                            }
                            opened = true;
                        }

                        // A null identity reply is taken to mean the instrument did not answer.
                        // The reply text itself is not checked any further.
                        string checkIDN = _controller.BaseInterface.VisaWriteSync("*IDN?");//check IDN
                        if (checkIDN == null)
                        {
                            MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (opened) _controller.BaseInterface.VisaClose();
                            return;
                        }
                        _controller.ClearInterface();

                        string tempString = null;
                        // The wiring-method reply decides the case. -1 is reported as no
                        // connection. 2 is rejected with a warning and the read stops. 1 means
                        // three-phase. Every other value, for example 0, means single-phase. The
                        // result is written back into CurrentResource.IsThreePhase, which each
                        // later branch reads to decide whether a reply holds one field or three.
                        int wiringMethodValue = _controller.m_Interface.GetWirMethod();
                        if (wiringMethodValue == -1)
                        {
                            MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (opened) _controller.BaseInterface.VisaClose();
                            return;
                        }
                        if (wiringMethodValue == 2)
                        {
                            MessageBox.Show(_mainform, Properties.Resources.InvalidWiringMethod, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            if (opened) _controller.BaseInterface.VisaClose();
                            return;
                        }
                        if (wiringMethodValue == 1)
                        {
                            // Updates the resource flag and the working model together, so the
                            // phase mode that LoadFrom compares against matches what the machine
                            // reported.
                            _controller.BaseInterface.CurrentResource.IsThreePhase = true;
                            _model.PhaseMode = PhaseModeType.ThreePhase;
                        }
                        else
                        {
                            _controller.BaseInterface.CurrentResource.IsThreePhase = false;
                            _model.PhaseMode = PhaseModeType.SinglePhase;
                        }

                        // The same tempString buffer is reused as the reply of every query below.
                        // Each query result is checked for null before it is parsed.
                        _controller.IsMode(ref tempString);
                        if (tempString == null)
                        {
                            MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (opened) _controller.BaseInterface.VisaClose();
                            return;
                        }
                        // Strips surrounding whitespace and all double quotes. For example, a
                        // reply of "ACDC" with its quotes and a trailing newline becomes ACDC.
                        tempString = tempString.Trim().Replace("\"", "");
                        // The mode is copied into MachineMode because tempString is overwritten by
                        // the next query. The later AC/ACDC/DC blocks test this copy.
                        MachineMode = tempString;

                        // 設定Machine Parameters
                        string[] tempArray;
                        // Only the exact strings ACDC and AC get their own branches. Any other
                        // mode text, including something unexpected, falls to the final else and
                        // is handled as DC.
                        if (tempString == "ACDC")
                        {
                            // SetBankClr is called in the ACDC and AC branches only; the DC branch
                            // does not call it.
                            _controller.SetBankClr();

                            // 輸出模式
                            _setting.IsOutputModeAcAndDc = true;

                            // 輸出電壓
                            _controller.IsAcVoltDir(ref tempString);
                            if (tempString == null)
                            {
                                MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (opened) _controller.BaseInterface.VisaClose();
                                return;
                            }
                            // Each reply is split on commas. In three-phase mode, fields 0, 1 and
                            // 2 are read as U, V and W. A reply with fewer than three fields
                            // throws an index exception, which the catch at the end reports.
                            tempArray = tempString.Split(',');
                            if (_controller.BaseInterface.CurrentResource.IsThreePhase)
                            {
                                // Parsing uses the invariant culture and accepts exponents, so
                                // "1.0E+2" parses to 100 and is stored as the text "100.000". The
                                // f3 format keeps three decimals.
                                _setting.AcVoltageU = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f3");
                                _setting.AcVoltageV = decimal.Parse(tempArray[1], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f3");
                                _setting.AcVoltageW = decimal.Parse(tempArray[2], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f3");

                                // Phase angles are read only in three-phase mode. U–V is read
                                // first, then U–W, and only the first field of each reply is used.
                                _controller.IsUvPhaseDir(ref tempString);
                                if (tempString == null)
                                {
                                    MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    if (opened) _controller.BaseInterface.VisaClose();
                                    return;
                                }
                                tempArray = tempString.Split(',');
                                // The f0 format stores the angle with no decimals. For example,
                                // "1.2E+2" becomes "120".
                                _setting.UvPhase = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f0");
                                _controller.IsUwPhaseDir(ref tempString);
                                if (tempString == null)
                                {
                                    MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    if (opened) _controller.BaseInterface.VisaClose();
                                    return;
                                }
                                tempArray = tempString.Split(',');
                                _setting.UwPhase = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f0");
                            }
                            else
                            {
                                // In single-phase mode only the first field is used, even if the
                                // reply holds more.
                                _setting.AcVoltageU = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f3");
                            }

                            // In the ACDC branch the DC voltage is read after the AC voltage and
                            // phases. Its U-phase value goes into DcVoltage, and its V and W
                            // values go into DcVoltageV and DcVoltageW.
                            _controller.IsDcVoltDir(ref tempString);
                            if (tempString == null)
                            {
                                MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (opened) _controller.BaseInterface.VisaClose();
                                return;
                            }
                            tempArray = tempString.Split(',');
                            if (_controller.BaseInterface.CurrentResource.IsThreePhase)
                            {
                                _setting.DcVoltage = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f3");
                                _setting.DcVoltageV = decimal.Parse(tempArray[1], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f3");
                                _setting.DcVoltageW = decimal.Parse(tempArray[2], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f3");
                            }
                            else
                            {
                                _setting.DcVoltage = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f3");
                            }

                            // 輸出電流限制值
                            _controller.IsDcLimCurrDir(ref tempString);
                            if (tempString == null)
                            {
                                MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (opened) _controller.BaseInterface.VisaClose();
                                return;
                            }
                            tempArray = tempString.Split(',');
                            if (_controller.BaseInterface.CurrentResource.IsThreePhase)
                            {
                                // Current limits are stored with two decimals. For example, "5"
                                // becomes "5.00".
                                _limitAndProtection.CurrentLimitU = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                                _limitAndProtection.CurrentLimitV = decimal.Parse(tempArray[1], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                                _limitAndProtection.CurrentLimitW = decimal.Parse(tempArray[2], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                            }
                            else
                            {
                                _limitAndProtection.CurrentLimitU = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                            }
                        }
                        else if (tempString == "AC")
                        {
                            // Apart from the current-limit query, the AC branch reads the same
                            // voltage and phase values as ACDC. It also reads the AC protection
                            // levels here, while the ACDC branch reads them in the shared block
                            // further down.
                            _controller.SetBankClr();

                            // 輸出模式
                            _setting.IsOutputModeAc = true;

                            // 輸出電壓
                            _controller.IsAcVoltDir(ref tempString);
                            if (tempString == null)
                            {
                                MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (opened) _controller.BaseInterface.VisaClose();
                                return;
                            }
                            tempArray = tempString.Split(',');
                            if (_controller.BaseInterface.CurrentResource.IsThreePhase)
                            {
                                _setting.AcVoltageU = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f3");
                                _setting.AcVoltageV = decimal.Parse(tempArray[1], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f3");
                                _setting.AcVoltageW = decimal.Parse(tempArray[2], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f3");

                                _controller.IsUvPhaseDir(ref tempString);
                                if (tempString == null)
                                {
                                    MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    if (opened) _controller.BaseInterface.VisaClose();
                                    return;
                                }
                                tempArray = tempString.Split(',');
                                _setting.UvPhase = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f0");
                                _controller.IsUwPhaseDir(ref tempString);
                                if (tempString == null)
                                {
                                    MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    if (opened) _controller.BaseInterface.VisaClose();
                                    return;
                                }
                                tempArray = tempString.Split(',');
                                _setting.UwPhase = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f0");
                            }
                            else
                            {
                                _setting.AcVoltageU = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f3");
                            }

                            // 輸出電流限制值
                            _controller.IsAcLimCurrDir(ref tempString);
                            if (tempString == null)
                            {
                                MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (opened) _controller.BaseInterface.VisaClose();
                                return;
                            }
                            tempArray = tempString.Split(',');
                            if (_controller.BaseInterface.CurrentResource.IsThreePhase)
                            {
                                _limitAndProtection.CurrentLimitU = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                                _limitAndProtection.CurrentLimitV = decimal.Parse(tempArray[1], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                                _limitAndProtection.CurrentLimitW = decimal.Parse(tempArray[2], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                            }
                            else
                            {
                                _limitAndProtection.CurrentLimitU = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                            }

                            // 電壓保護模式
                            _controller.IsVoltOvpAc(ref tempString);
                            if (tempString == null)
                            {
                                MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (opened) _controller.BaseInterface.VisaClose();
                                return;
                            }
                            tempArray = tempString.Split(',');
                            _limitAndProtection.OverVoltageProtection = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f1");
                            // Under-voltage protection is read the same way and stored with one
                            // decimal.
                            _controller.IsVoltUvpAc(ref tempString);
                            if (tempString == null)
                            {
                                MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (opened) _controller.BaseInterface.VisaClose();
                                return;
                            }
                            tempArray = tempString.Split(',');
                            _limitAndProtection.UnderVoltageProtection = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f1");
                        }
                        else
                        {
                            // 輸出模式
                            _setting.IsOutputModeDc = true;

                            // 輸出電壓
                            _controller.IsDcVoltDir(ref tempString);
                            if (tempString == null)
                            {
                                MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (opened) _controller.BaseInterface.VisaClose();
                                return;
                            }
                            tempArray = tempString.Split(',');
                            _setting.DcVoltage = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f3");

                            // 輸出電流限制值
                            _controller.IsDcLimCurrDir(ref tempString);
                            if (tempString == null)
                            {
                                MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (opened) _controller.BaseInterface.VisaClose();
                                return;
                            }
                            tempArray = tempString.Split(',');
                            _limitAndProtection.CurrentLimitU = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                            // DC voltage limits are read here for DC mode only. ACDC mode reads
                            // the same two queries in the block guarded by MachineMode == "ACDC"
                            // further down.
                            _controller.IsVoltLimDcUppDir(ref tempString);
                            if (tempString == null)
                            {
                                MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (opened) _controller.BaseInterface.VisaClose();
                                return;
                            }
                            tempArray = tempString.Split(',');
                            // Both DC voltage limits are stored with two decimals. Upper is read
                            // before lower.
                            _limitAndProtection.DcVoltageLimitUpper = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                            _controller.IsVoltLimDcLowDir(ref tempString);
                            if (tempString == null)
                            {
                                MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (opened) _controller.BaseInterface.VisaClose();
                                return;
                            }
                            tempArray = tempString.Split(',');
                            _limitAndProtection.DcVoltageLimitLower = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                        }

                        // This block adds frequency, frequency limits and AC voltage limits for
                        // both AC-capable modes. Because the test uses MachineMode, it does not
                        // run for the catch-all DC case.
                        if (MachineMode == "AC" || MachineMode == "ACDC")
                        {
                            // 輸出頻率
                            _controller.IsFreqDir(ref tempString);
                            if (tempString == null)
                            {
                                MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (opened) _controller.BaseInterface.VisaClose();
                                return;
                            }
                            tempArray = tempString.Split(',');
                            // Frequency and its limits are stored with two decimals. For example,
                            // "50" becomes "50.00".
                            _setting.Frequency = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                            _controller.IsFreqLimUppDir(ref tempString);
                            if (tempString == null)
                            {
                                MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (opened) _controller.BaseInterface.VisaClose();
                                return;
                            }
                            tempArray = tempString.Split(',');
                            _limitAndProtection.FrequencyLimitUpper = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                            _controller.IsFreqLimLowDir(ref tempString);
                            if (tempString == null)
                            {
                                MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (opened) _controller.BaseInterface.VisaClose();
                                return;
                            }
                            tempArray = tempString.Split(',');
                            _limitAndProtection.FrequencyLimitLower = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                            _controller.IsVoltLimAcUppDir(ref tempString);
                            if (tempString == null)
                            {
                                MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (opened) _controller.BaseInterface.VisaClose();
                                return;
                            }
                            tempArray = tempString.Split(',');
                            // AC voltage limits follow the same pattern, upper first, then lower,
                            // each taken from the first reply field.
                            _limitAndProtection.AcVoltageLimitUpper = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                            _controller.IsVoltLimAcLowDir(ref tempString);
                            if (tempString == null)
                            {
                                MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                if (opened) _controller.BaseInterface.VisaClose();
                                return;
                            }
                            tempArray = tempString.Split(',');
                            _limitAndProtection.AcVoltageLimitLower = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");

                            // ACDC also needs the DC voltage limits, which the DC branch reads for
                            // DC mode. AC mode skips them.
                            if (MachineMode == "ACDC")
                            {
                                // 直流電壓限制值
                                _controller.IsVoltLimDcUppDir(ref tempString);
                                if (tempString == null)
                                {
                                    MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    if (opened) _controller.BaseInterface.VisaClose();
                                    return;
                                }
                                tempArray = tempString.Split(',');
                                _limitAndProtection.DcVoltageLimitUpper = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                                _controller.IsVoltLimDcLowDir(ref tempString);
                                if (tempString == null)
                                {
                                    MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    if (opened) _controller.BaseInterface.VisaClose();
                                    return;
                                }
                                tempArray = tempString.Split(',');
                                _limitAndProtection.DcVoltageLimitLower = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                            }
                        }

                        // Protection levels for DC and ACDC are read here. AC already read its own
                        // in the AC branch. A mode that fell into the catch-all DC branch but is
                        // not literally "DC" matches neither test, so it reads no protection
                        // levels.
                        if (MachineMode == "DC" || MachineMode == "ACDC")
                        {
                            // 電壓保護
                            if (MachineMode == "DC")
                            {
                                // DC mode uses the DC-specific over- and under-voltage queries.
                                _controller.IsVoltOvpDc(ref tempString);
                                if (tempString == null)
                                {
                                    MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    if (opened) _controller.BaseInterface.VisaClose();
                                    return;
                                }
                                tempArray = tempString.Split(',');
                                _limitAndProtection.OverVoltageProtection = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f1");
                                _controller.IsVoltUvpDc(ref tempString);
                                if (tempString == null)
                                {
                                    MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    if (opened) _controller.BaseInterface.VisaClose();
                                    return;
                                }
                                tempArray = tempString.Split(',');
                                _limitAndProtection.UnderVoltageProtection = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f1");
                            }
                            else
                            {
                                // ACDC uses the AC protection queries, the same ones the AC branch
                                // uses.
                                _controller.IsVoltOvpAc(ref tempString);
                                if (tempString == null)
                                {
                                    MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    if (opened) _controller.BaseInterface.VisaClose();
                                    return;
                                }
                                tempArray = tempString.Split(',');
                                _limitAndProtection.OverVoltageProtection = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f1");
                                _controller.IsVoltUvpAc(ref tempString);
                                if (tempString == null)
                                {
                                    MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    if (opened) _controller.BaseInterface.VisaClose();
                                    return;
                                }
                                tempArray = tempString.Split(',');
                                _limitAndProtection.UnderVoltageProtection = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f1");
                            }
                        }

                        // 峰值電流限制值
                        _controller.IsCurrPeakUppDir(ref tempString);
                        if (tempString == null)
                        {
                            MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (opened) _controller.BaseInterface.VisaClose();
                            return;
                        }
                        // The peak-current reply supplies three values only when the mode is
                        // three-phase and AC-capable. Three-phase DC and all single-phase cases
                        // store only the first field, in the U property.
                        tempArray = tempString.Split(',');
                        if (_controller.BaseInterface.CurrentResource.IsThreePhase)
                        {
                            if (MachineMode == "AC" || MachineMode == "ACDC")
                            {
                                _limitAndProtection.CurrentPositivePeakU = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                                _limitAndProtection.CurrentPositivePeakV = decimal.Parse(tempArray[1], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                                _limitAndProtection.CurrentPositivePeakW = decimal.Parse(tempArray[2], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                            }
                            else
                            {
                                _limitAndProtection.CurrentPositivePeakU = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                            }
                        }
                        else
                        {
                            _limitAndProtection.CurrentPositivePeakU = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                        }
                        // The negative peak follows the same field-count rule as the positive peak
                        // read just above.
                        _controller.IsCurrPeakLowDir(ref tempString);
                        if (tempString == null)
                        {
                            MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (opened) _controller.BaseInterface.VisaClose();
                            return;
                        }
                        tempArray = tempString.Split(',');
                        if (_controller.BaseInterface.CurrentResource.IsThreePhase)
                        {
                            if (MachineMode == "AC" || MachineMode == "ACDC")
                            {
                                _limitAndProtection.CurrentNegativePeakU = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                                _limitAndProtection.CurrentNegativePeakV = decimal.Parse(tempArray[1], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                                _limitAndProtection.CurrentNegativePeakW = decimal.Parse(tempArray[2], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                            }
                            else
                            {
                                _limitAndProtection.CurrentNegativePeakU = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                            }
                        }
                        else
                        {
                            _limitAndProtection.CurrentNegativePeakU = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f2");
                        }

                        // 過電流動作用電流
                        _controller.IsCurrTripDir(ref tempString);
                        if (tempString == null)
                        {
                            MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (opened) _controller.BaseInterface.VisaClose();
                            return;
                        }
                        // The trip reply is parsed as a whole integer with the current culture and
                        // no splitting. 1 selects Trip; any other integer selects Limit; a
                        // non-integer reply throws and ends in the catch below.
                        int tripMode = int.Parse(tempString);
                        if (tripMode == 1)
                        {
                            _limitAndProtection.SetLimitMode(LimitModeType.Trip);
                        }
                        else
                        {
                            _limitAndProtection.SetLimitMode(LimitModeType.Limit);
                        }

                        // ocp trip ocp delay time
                        _controller.IsCurrTripTimeDir(ref tempString);
                        if (tempString == null)
                        {
                            MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (opened) _controller.BaseInterface.VisaClose();
                            return;
                        }
                        tempArray = tempString.Split(',');
                        // The trip time is stored with no decimals. For example, "2.0" becomes
                        // "2".
                        _limitAndProtection.TripTime = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f0");
                        // The second over-current delay is read and formatted the same way, and
                        // stored as OcpTime.
                        _controller.IsCurrOcp2Time(ref tempString);
                        if (tempString == null)
                        {
                            MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (opened) _controller.BaseInterface.VisaClose();
                            return;
                        }
                        tempArray = tempString.Split(',');
                        _limitAndProtection.OcpTime = decimal.Parse(tempArray[0], NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture).ToString("f0");

                        // 電壓範圍值
                        _controller.IsVoltageRange(ref tempString);
                        if (tempString == null)
                        {
                            MessageBox.Show(_mainform, SettingFormResources.NoConnect, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            if (opened) _controller.BaseInterface.VisaClose();
                            return;
                        }
                        // The range reply is parsed as a double with the invariant culture. A
                        // value strictly above VOLT_RENGE_L selects the high range, and a value
                        // equal to or below it selects the low range.
                        double tempValue = double.Parse(tempString, CultureInfo.InvariantCulture);
                        if (tempValue > Common.CONST.VOLT_RENGE_L)
                        {
                            _setting.IsVoltageRangeHigh = true;
                        }
                        else
                        {
                            _setting.IsVoltageRangeLow = true;
                        }

                        // A session opened here is closed after a full successful read, and by
                        // the catch below after an exception from a parse or query.
                        if (opened) _controller.BaseInterface.VisaClose();
                    }

                }
                catch (Exception exp)
                {
                    // Any exception from a query, an index into a short reply, or a parse ends the
                    // read. Values already assigned to the tabs before the failure stay in place,
                    // and the message text is shown as the error.
                    MessageBox.Show(_mainform, exp.Message, "SD012-PCR-LE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Closes the session only when this constructor opened it. This matches the
                    // rule followed on every early return above.
                    if (opened) _controller.BaseInterface.VisaClose();
                }
            }
		}
		#endregion

        /// <summary>
        /// 驗證function
        /// </summary>
        /// <returns></returns>
        protected override bool ValidateImpl()
		{
			// Each tab is validated before its IsValid is read, so the combined result reflects
			// the tabs' current values.
			_setting.Validate();
			_limitAndProtection.Validate();
			_monitor.Validate();

			// The screen counts as valid only when all three tabs are valid. One invalid tab makes
			// the whole result false.
			bool validatedResult = _setting.IsValid && _limitAndProtection.IsValid && _monitor.IsValid;

			// Validated is raised every time, whether the result is true or false, and before
			// IsConnecting is updated. Handlers therefore see the previous IsConnecting value.
			if (Validated != null)
				Validated(this, EventArgs.Empty);

			// An invalid settings tab forces IsConnecting to true. A valid settings tab while
			// monitoring is off sets it to false. A valid settings tab while monitoring is on
			// leaves it as it was.
			if (!_setting.IsValid)
				IsConnecting = true;
			else if (!_monitor.IsMonitoring)
				IsConnecting = false;

			return validatedResult;
		}


		#region 外部存取用屬性
		/// <summary>
		/// Returns the working copy, not ApplicationSettingsType.Current. LoadFrom replaces this
		/// reference, so callers holding an older reference keep the previous object.
		/// </summary>
		public ApplicationSettingsType Model
		{
			get { return _model; }
		}

		public SettingTabBindingModel SettingTab
		{
			get { return _setting; }
		}

		public LimitAndProtectionBindingModel LimitAndProtectionTab
		{
			get { return _limitAndProtection; }
		}

		public MonitorBindingModel MonitorTab
		{
			get
			{
				return _monitor;
			}
		}

		/// <summary>
		/// Exposes the same controller that was passed to the constructor and shared with all three
		/// tabs.
		/// </summary>
		public PCR.PcrControl Controller
		{
			get
			{
				return _controller;
			}
		}

		/// <summary>
		/// The setter does nothing when the value is unchanged, so repeated validations raise no
		/// redundant notifications. A change raises notifications for both names, because
		/// IsNotConnecting is derived from this value.
		/// </summary>
		public bool IsConnecting
		{
			get
			{
				return _isConnecting;
			}
			set
			{
				if (_isConnecting == value)
					return;

				_isConnecting = value;
				RaisePropertyChanged("IsConnecting", "IsNotConnecting");
			}
		}

		/// <summary>
		/// Has no storage of its own. It relies on the IsConnecting setter to announce its changes.
		/// </summary>
		public bool IsNotConnecting
		{
			get { return !IsConnecting; }
		}

		#endregion

        /// <summary>
        /// Remains empty when the interface is simulated, when the resource is missing, or when the
        /// read stops before the mode query. Otherwise it holds the trimmed, unquoted mode reply.
        /// </summary>
        private string MachineMode = "";
		#region 資料存取用運算

		/// <summary>
		/// 將資料存至流
		/// </summary>
		/// <param name="stream"></param>
		internal void SaveTo(System.IO.Stream stream)
		{
			// The working model is written to the stream first. If serialization throws, the
			// exception propagates before Current is replaced or persisted.
			_model.SerializeTo(stream);
			// Current receives a clone, so later edits to _model do not change Current until the
			// next save or load.
			ApplicationSettingsType.Current = _model.Clone();
			ApplicationSettingsType.SaveCurrent();
		}

		/// <summary>
		/// 將資料自流讀入
		/// </summary>
		/// <param name="stream"></param>
		/// <returns></returns>
		internal bool LoadFrom(System.IO.Stream stream)
		{
			// Deserializes into a new object and compares its phase mode before touching any
			// state.
			ApplicationSettingsType loadedModel = ApplicationSettingsType.DeserializeFrom(stream);

			// A file whose phase mode differs from the machine's, for example one saved as
			// single-phase loaded while three-phase is active, is rejected with false. The model,
			// the tabs and Current are all left unchanged.
			if (loadedModel.PhaseMode != _model.PhaseMode)
				return false;

			// The working model is swapped before the three tab resets are called, which is the
			// step that carries the loaded values into the tabs.
			_model = loadedModel;

			_setting.ResetValueFromModel();
			_limitAndProtection.ResetValueFromModel();
			_monitor.ResetValueFromModel();

			// 讀入的設定值 -> 當前設定值
			ApplicationSettingsType.Current = loadedModel.Clone();
			// Current has just been set to a clone of the loaded model, so _model and Current
			// remain separate objects. The new current settings are then persisted.
			ApplicationSettingsType.SaveCurrent();

			// True means the loaded model has been applied to the tabs and saved as the current
			// settings.
			return true;
		}

		#endregion
	}
}
