/*
 * Runs the form's output and program controls for a power source reached over a VISA session, and
 * takes measured values and progress pushed back into the form. Turning output on checks the USB
 * key, the selected interface and an optional confirmation. It then reads wiring, voltage range
 * and mode from the instrument, brings range and mode in line with the current test settings, and
 * writes voltages and frequency from the text boxes. Finally it switches output on, checks the
 * error queue and reads the output state back to drive the button display. Start either toggles
 * pause on a running program or resets the run flags and hands off to the transfer routine. Abort
 * and the measure-failure handlers stop the program and restore the idle controls and window
 * sizing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Common;
using FileIO;
using PCR;
using SD012_PCR_LE.BindingModel;
using SD012_PCR_LE.BindingModel.LogAndReports;
using SD012_PCR_LE.Controls;
using SD012_PCR_LE.Properties;
using Settings = SD012_PCR_LE.Properties.Settings;

namespace SD012_PCR_LE {
    public partial class MainForm : CloseDisablableForm {

        /// <summary>
        /// Output-on handler. The instrument's own replies decide each step, and every early
        /// failure after the session opens closes it and marks the interface disconnected.
        /// </summary>
        private void button_On_Click(object sender, EventArgs e) {
            // In simulation no instrument or USB key is involved. Only the optional confirmation
            // is shown, then the buttons are set to the on state (1).
            if (chb_sim.Checked) {
                if (Settings.Default.bOutputOn) {
                    DialogResult res =
                        MessageBox.Show(Properties.Resources.OutputOnMsg, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OKCancel,
                                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    if (res != DialogResult.OK) {
                        return;
                    }
                }
                OutputbottonControl(1);
                return;
            }
            try {
                // A nonzero result from the key check means the key is missing. An exception
                // thrown by the check itself gets its own message instead.
                if (wusb.ChkUsbDongle() != 0) {
                    MessageBox.Show(this, Properties.Resources.UsbKeyFail, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            } catch {
                MessageBox.Show(this, Properties.Resources.UsbKeyFail2, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // An interface must be selected and its resource name must be non-blank before
            // anything is sent.
            if (m_Interface == null || string.IsNullOrWhiteSpace(m_Interface.CurrentResourceName)) {
                MessageBox.Show(this, Properties.Resources.RequestToSelectInterface, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The confirmation uses Button2 (Cancel) as its default, so pressing Enter does not
            // switch output on.
            if (Settings.Default.bOutputOn) {
                DialogResult res = MessageBox.Show(Properties.Resources.OutputOnMsg, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OKCancel,
                                                   MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (res != DialogResult.OK) {
                    return;
                }
            }
            try {
                // The session is opened only if it is not already connected. If VisaOpen throws,
                // the handler returns without any message.
                if (!m_Interface.IsConnect()) {
                    try {
                        m_Interface.VisaOpen();
                    } catch {
                        return;
                    }
                }
                try {
                    // ClearInterface runs before the queries so their replies start from a cleared
                    // interface.
                    m_PcrControl.ClearInterface();
                    // GetWirMethod returns -1 when the read fails, and 2 is rejected. A value of 1
                    // selects the three-phase branch below and any other value the single-phase
                    // branch. _isOutWire is stored before the 2 check, so a rejected wiring is
                    // still recorded.
                    int outWire = m_Interface.GetWirMethod();
                    if (outWire == -1) {
                        MessageBox.Show(this, Properties.Resources.FailedToOpenResource, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        // Early exits inside this block close and disconnect here. The finally
                        // block below still runs its own guarded VisaClose.
                        m_Interface.VisaClose();
                        m_Interface.ConnectFalse();
                        return;
                    }
                    _isOutWire = outWire;
                    if (outWire == 2) {
                        MessageBox.Show(this, Properties.Resources.InvalidWiringMethod, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_Interface.VisaClose();
                        m_Interface.ConnectFalse();
                        return;
                    }
                    string ssValue = null;
                    // IsVoltageRange fills ssValue through ref, and null means the query failed.
                    // The reply is parsed with the invariant culture, so it must use '.' as the
                    // decimal point whatever the UI locale.
                    m_PcrControl.IsVoltageRange(ref ssValue);
                    if (ssValue == null) {
                        MessageBox.Show(this, Properties.Resources.FailedToOpenResource, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        m_Interface.VisaClose();
                        m_Interface.ConnectFalse();
                        return;
                    }
                    double volt = double.Parse(ssValue, CultureInfo.InvariantCulture);
                    // ssValue is reused for the mode reply. It is trimmed and its quotes removed,
                    // so a reply of "ACDC" in quotes with a trailing newline becomes ACDC before
                    // any comparison.
                    m_PcrControl.IsMode(ref ssValue);
                    if (ssValue == null) {
                        MessageBox.Show(this, Properties.Resources.FailedToOpenResource, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        m_Interface.VisaClose();
                        m_Interface.ConnectFalse();
                        return;
                    }
                    ssValue = ssValue.Trim().Replace("\"", "");
                    _isOutMode = ssValue;
                    var ccSettings = _bindings.CurrentTest;
                    // With three-phase wiring a DC test is refused unless the instrument already
                    // reports DC. The mode is not switched to DC on that wiring.
                    if (outWire == 1 && ccSettings.OutputMode == "DC" && ssValue != "DC") {
                        MessageBox.Show(this, Properties.Resources.InvalidModeMethod, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_Interface.VisaClose();
                        m_Interface.ConnectFalse();
                        return;
                    }
                    // Comparison strips '+' from the test mode, so the test's "AC+DC" matches the
                    // instrument's "ACDC". Cancel closes the session and disconnects without
                    // changing anything on the instrument.
                    if (Settings.Default.bOutputMode && ssValue != ccSettings.OutputMode.Replace("+", "")) {
                        string message = Properties.Resources.IsOutputforMode2;
                        message += "\n" + Properties.Resources.Msg1 + ccSettings.OutputMode + Properties.Resources.Msg2;
                        DialogResult res = MessageBox.Show(message, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        if (res != DialogResult.OK) {
                            m_Interface.VisaClose();
                            m_Interface.ConnectFalse();
                            return;
                        }
                    }
                    // The range reply is compared with VOLT_RENGE_L. OutputRange 0 calls
                    // SetVoltageRangeMin when the reply is above the constant, and OutputRange 1
                    // calls SetVoltageRangeMax when it is at or below it. Any other combination
                    // sends no range command. Each switch is followed by a 700 ms wait before the
                    // next command.
                    if (volt > CONST.VOLT_RENGE_L) {
                        if (ccSettings.OutputRange == 0) {
                            m_PcrControl.SetVoltageRangeMin();
                            Thread.Sleep(700);
                        }
                    } else if (ccSettings.OutputRange == 1) {
                        m_PcrControl.SetVoltageRangeMax();
                        Thread.Sleep(700);
                    }
                    // At most one of these three blocks fires, because OutputMode equals only one
                    // of the strings. Each updates ssValue and _isOutMode to the new mode, so the
                    // voltage section below takes the branch for the mode just set. A test mode
                    // that is none of the three leaves the instrument's mode as read.
                    if (ccSettings.OutputMode == "AC" && ssValue != "AC") {
                        m_PcrControl.SetModeAc();
                        ssValue = "AC";
                        _isOutMode = ssValue;
                        Thread.Sleep(300);
                    }
                    if (ccSettings.OutputMode == "AC+DC" && ssValue != "ACDC") {
                        m_PcrControl.SetModeAcDc();
                        ssValue = "ACDC";
                        _isOutMode = ssValue;
                        Thread.Sleep(300);
                    }
                    if (ccSettings.OutputMode == "DC" && ssValue != "DC") {
                        m_PcrControl.SetModeDc();
                        ssValue = "DC";
                        _isOutMode = ssValue;
                        Thread.Sleep(300);
                    }
                    // Volt set
                    if (outWire == 1) {
                        // Three-phase branch. Each value is sent only when TryParseToDouble
                        // accepts its text. It is then parsed as a current-culture decimal that
                        // allows exponents and passed through GetTransVoltage with phase index 0,
                        // 1 or 2 for U, V and W. An empty or unparsable box sends nothing, so that
                        // setting on the instrument is left as it was.
                        toolStripStatusPhase2.Text = Properties.Resources.ThreePhase;
                        m_PcrControl.SetBankClr();
                        if (TryParseToDouble(textBox_OutUVolt.Text)) {
                            decimal vuValue = decimal.Parse(textBox_OutUVolt.Text, NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.CurrentCulture);
                            m_PcrControl.SetVoltU(GetTransVoltage(vuValue, 0));
                        }
                        if (TryParseToDouble(textBox_OutVVolt.Text)) {
                            decimal vvValue = decimal.Parse(textBox_OutVVolt.Text, NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.CurrentCulture);
                            m_PcrControl.SetVoltV(GetTransVoltage(vvValue, 1));
                        }
                        if (TryParseToDouble(textBox_OutWVolt.Text)) {
                            decimal vwValue = decimal.Parse(textBox_OutWVolt.Text, NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.CurrentCulture);
                            m_PcrControl.SetVoltW(GetTransVoltage(vwValue, 2));
                        }
                        if (TryParseToDouble(textBox_OutFreq.Text)) {
                            decimal fValue = decimal.Parse(textBox_OutFreq.Text, NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.CurrentCulture);
                            m_PcrControl.SetFrequency(fValue);
                        }
                        // In ACDC mode the per-phase DC values are sent as typed, without
                        // GetTransVoltage. Every other mode reply is displayed as AC.
                        if (ssValue == "ACDC") {
                            toolStripStatusMode.Text = "AC+DC";
                            lblOutputMode.Text = "AC+DC";
                            if (TryParseToDouble(textBox_OutDCVolt.Text)) {
                                decimal vuValue = decimal.Parse(textBox_OutDCVolt.Text, NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.CurrentCulture);
                                m_PcrControl.SetVoltDCU(vuValue);
                            }
                            if (TryParseToDouble(textBox_OutDCVoltV.Text)) {
                                decimal vvValue = decimal.Parse(textBox_OutDCVoltV.Text, NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.CurrentCulture);
                                m_PcrControl.SetVoltDCV(vvValue);
                            }
                            if (TryParseToDouble(textBox_OutDCVoltW.Text)) {
                                decimal vwValue = decimal.Parse(textBox_OutDCVoltW.Text, NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.CurrentCulture);
                                m_PcrControl.SetVoltDCW(vwValue);
                            }
                        } else {
                            toolStripStatusMode.Text = "AC";
                            lblOutputMode.Text = "AC";
                        }
                    } else {
                        // Single-phase branch. AC sends one voltage and the frequency. DC sends
                        // only the offset, with no SetBankClr. ACDC sends the AC voltage and the
                        // offset but no frequency. Any other mode reply sends nothing and leaves
                        // the mode labels unchanged.
                        toolStripStatusPhase2.Text = Properties.Resources.SinglePhase;
                        if (ssValue == "AC") {
                            toolStripStatusMode.Text = "AC";
                            lblOutputMode.Text = "AC";
                            m_PcrControl.SetBankClr();
                            if (TryParseToDouble(textBox_OutUVolt.Text)) {
                                decimal vuValue = decimal.Parse(textBox_OutUVolt.Text, NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.CurrentCulture);
                                m_PcrControl.SetVolt(GetTransVoltage(vuValue, 0));
                            }
                            if (TryParseToDouble(textBox_OutFreq.Text)) {
                                decimal fValue = decimal.Parse(textBox_OutFreq.Text, NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.CurrentCulture);
                                m_PcrControl.SetFrequency(fValue);
                            }
                        } else if (ssValue == "DC") {
                            toolStripStatusMode.Text = "DC";
                            lblOutputMode.Text = "DC";
                            if (TryParseToDouble(textBox_OutDCVolt.Text)) {
                                decimal vuValue = decimal.Parse(textBox_OutDCVolt.Text, NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.CurrentCulture);
                                m_PcrControl.SetVoltOffs(vuValue);
                            }
                        } else if (ssValue == "ACDC") {
                            toolStripStatusMode.Text = "AC+DC";
                            lblOutputMode.Text = "AC+DC";
                            m_PcrControl.SetBankClr();
                            if (TryParseToDouble(textBox_OutUVolt.Text)) {
                                decimal vuValue = decimal.Parse(textBox_OutUVolt.Text, NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.CurrentCulture);
                                m_PcrControl.SetVolt(GetTransVoltage(vuValue, 0));
                            }
                            if (TryParseToDouble(textBox_OutDCVolt.Text)) {
                                decimal vuValue = decimal.Parse(textBox_OutDCVolt.Text, NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.CurrentCulture);
                                m_PcrControl.SetVoltOffs(vuValue);
                            }
                        }
                    }

                    // OutputOn returns -1 on a communication failure, which is handled like the
                    // earlier read failures.
                    int resultValue = m_PcrControl.OutputOn();
                    if (resultValue == -1) {
                        MessageBox.Show(this, Properties.Resources.FailedToOpenResource, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        m_Interface.VisaClose();
                        m_Interface.ConnectFalse();
                        return;
                    }
                    string resultStr = m_PcrControl.GetSystemError();
                    // The instrument error queue must report "+0," (no error) before the output
                    // state is trusted. On failure the output state is read back, as after any
                    // other failure below, and the session is left open here and closed only by
                    // the finally block, without ConnectFalse.
                    if ((resultStr == null) || (!resultStr.StartsWith("+0,"))) {
                        MessageBox.Show(this, resultStr, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (m_PcrControl.IsOutPut(out resultStr) != -1) {
                            OutputbottonControl(int.Parse(resultStr));
                        }
                        return;
                    }
                    // The read-back state decides both the button display and IsOutPutOff: "1"
                    // means on, so IsOutPutOff is false, and any other number sets it true. A
                    // non-numeric reply makes int.Parse throw, and the catch below handles it.
                    string strValue = null;
                    resultValue = m_PcrControl.IsOutPut(out strValue);
                    if (resultValue == -1) {
                        MessageBox.Show(this, Properties.Resources.FailedToOpenResource, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        m_Interface.VisaClose();
                        m_Interface.ConnectFalse();
                        return;
                    }
                    OutputbottonControl(int.Parse(strValue));
                    if (int.Parse(strValue) == 1) {
                        _bindings.IsOutPutOff = false;
                    } else {
                        _bindings.IsOutPutOff = true;
                    }
                } catch (Exception ex) {
                    // Any exception from the sequence above, such as a failed decimal.Parse or
                    // int.Parse, shows its message. The handler then tries to read the output
                    // state back so the buttons and IsOutPutOff match the instrument.
                    MessageBox.Show(this, ex.Message, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    string strValue;
                    int resultValue = m_PcrControl.IsOutPut(out strValue);
                    if (resultValue != -1) {
                        OutputbottonControl(int.Parse(strValue));
                        if (int.Parse(strValue) == 1) {
                            _bindings.IsOutPutOff = false;
                        } else {
                            _bindings.IsOutPutOff = true;
                        }
                    }
                } finally {
                    // The session is closed after every pass through the inner block, including
                    // its early returns. Errors from closing are swallowed.
                    try {
                        m_Interface.VisaClose();
                    } catch { }
                }
            } catch (COMException) {
                // This handler sees only COMExceptions from IsConnect or from inside the inner
                // catch block, because that block catches every exception type from the main
                // sequence.
                MessageBox.Show(this, Properties.Resources.FailedToOpenResource, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_Interface.VisaClose();
                m_Interface.ConnectFalse();
            }
        }

        /// <summary>
        /// Output-off handler. Unlike output-on, it does no USB key check, no interface selection
        /// check and no confirmation.
        /// </summary>
        private void button_Off_Click(object sender, EventArgs e) {
            // In simulation only the buttons change, to the off state (0).
            if (chb_sim.Checked) {
                OutputbottonControl(0);
                return;
            }
            try {
                if (!m_Interface.IsConnect()) {
                    try {
                        m_Interface.VisaOpen();
                    } catch {
                        return;
                    }
                }
                try {
                    // Off sequence: clear, OutputOff, then read the state back. A -1 from either
                    // call closes the session and marks it disconnected.
                    m_PcrControl.ClearInterface();
                    int resultValue = m_PcrControl.OutputOff();
                    if (resultValue == -1) {
                        MessageBox.Show(this, Properties.Resources.FailedToOpenResource, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        m_Interface.VisaClose();
                        m_Interface.ConnectFalse();
                        return;
                    }
                    string strValue = null;
                    resultValue = m_PcrControl.IsOutPut(out strValue);
                    if (resultValue == -1) {
                        MessageBox.Show(this, Properties.Resources.FailedToOpenResource, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        m_Interface.VisaClose();
                        m_Interface.ConnectFalse();
                        return;
                    }
                    OutputbottonControl(int.Parse(strValue));
                } catch {
                    MessageBox.Show(this, Properties.Resources.ErrMsg, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                } finally {
                    try {
                        m_Interface.VisaClose();
                    } catch { }
                }
            } catch (COMException) {
                MessageBox.Show(this, Properties.Resources.FailedToOpenResource, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_Interface.VisaClose();
                m_Interface.ConnectFalse();
            }
        }


        /// <summary>
        /// Same USB key check as output-on, with a separate message when the check itself throws.
        /// There is no simulation bypass here.
        /// </summary>
        private void button_Start_Click(object sender, EventArgs e) {
            try {
                if (wusb.ChkUsbDongle() != 0) {
                    MessageBox.Show(this, Properties.Resources.UsbKeyFail, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            } catch {
                MessageBox.Show(this, Properties.Resources.UsbKeyFail2, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            StartOrPause();
        }

        /// <summary>
        /// Start's work once the USB key is found: pause or resume a run, otherwise transfer and run.
        /// </summary>
        private void StartOrPause() {
            /// Phase 1 ///////////////
            if (_bindings.IsRunning) {
                // While running, Start toggles the program. If _isPause is set it sends continue
                // and clears _bindings._isPause. Otherwise it only sends the pause command, and
                // this method sets no pause flag on that path.
                if (_isPause) {
                    m_PcrControl.StepProgContinue();
                    _bindings._isPause = false;
                } else {
                    m_PcrControl.StepProgPause();
                }
                return;
            }
            #region : Transfer
            if (_bindings.IsRunning)
                return;
            // _isRestart is set below once a transfer starts. It blocks a second start until Abort
            // or one of the measure-failure handlers clears it.
            if (_isRestart)
                return;
            // When logging is on, the log directory must already exist. The check comes before any
            // run flag is changed, so a missing folder leaves the form as it was.
            bool isLog = SaveDataType.Current.ResourceSettings.IsLog;
            if (isLog) {
                string logpath = SaveDataType.Current.ResourceSettings.LogName;
                if (!Directory.Exists(logpath)) {
                    string message = Properties.Resources.NotFoundDirectory;
                    message += "\n" + logpath;
                    MessageBox.Show(this, message, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return;
                }
            }
            // The run flags are reset before the transfer. The report list is replaced with an
            // empty one, the trigger and skip flags are cleared, and transfer progress goes back
            // to zero.
            _isRestart = true;
            _bindings._isHandStop = false;
            _isHand = false;
            _isPause = false;  // ver3.4
            _isOneRun = true;  // V3-03
            _bindings._isAutoRun = true;
            _bindings._oldStepNumber = -1;
            SaveDataType.Current.ResourceSettings.IsOutputOff = checkBox_isoff.Checked;   // ver3.5-19
            _bindings.ReportInfoList = new List<ReportInfo>();
            _bindings._transferTrigOut = false;
            _bindings._skipReportInfo = false;
            transferProgress.Value = 0;
            // The repeat count is capped at 9999, so 12000 becomes 9999. The labels then show that
            // total and a current repeat of 1.
            if (NumUpDown.Value > 9999) NumUpDown.Value = 9999;
            lbl_TotalRepeatNum.Text = NumUpDown.Value.ToString();
            lbl_RepeatNum.Text = "1";
            button_Transfer_Click();
            #endregion
            /// Phase 1 終了 ////////

        }

        /// <summary>
        /// Sets the transfer bar's upper bound. Values later passed to ProgresTransfer must stay
        /// within it.
        /// </summary>
        public void ProgresTransferMax(int maxvalue) {
            transferProgress.Maximum = maxvalue;  // ver3.5-21

        }

        /// <summary>
        /// Sets the bar directly. A ProgressBar throws ArgumentOutOfRangeException for a value
        /// outside Minimum to Maximum.
        /// </summary>
        public void ProgresTransfer(int currvalue) {
            transferProgress.Value = currvalue;
        }

        public void ProgresRunMax(int maxvalue) {
            progressBar_Stat.Maximum = maxvalue;  // ver3.5-21
        }

        /// <summary>
        /// With real hardware the value is set unchecked. In simulation a value above Maximum is
        /// ignored, so with Maximum 100 a call with 105 leaves the bar where it was.
        /// </summary>
        public void ProgresRun(int currvalue) {
            if (!chb_sim.Checked) {
                progressBar_Stat.Value = currvalue;
                
            } else {
                if (currvalue <= progressBar_Stat.Maximum) {
                    progressBar_Stat.Value = currvalue;
                }
            }
        }

        /// <summary>
        /// These setters copy already formatted text into the measured-value boxes and do no
        /// conversion.
        /// </summary>
        public void SetVoltageU(string value) {
            textBox_UVolt.Text = value;
        }

        public void SetVoltageV(string value) {
            textBox_VVolt.Text = value;
        }

        public void SetVoltageW(string value) {
            textBox_WVolt.Text = value;
        }

        public void SetCurrU(string value) {
            textBox_UCurr.Text = value;
        }

        public void SetCurrV(string value) {
            textBox_VCurr.Text = value;
        }

        public void SetCurrW(string value) {
            textBox_WCurr.Text = value;
        }

        public void SetPowerU(string value) {
            textBox_UPower.Text = value;
        }

        public void SetPowerV(string value) {
            textBox_VPower.Text = value;
        }

        public void SetPowerW(string value) {
            textBox_WPower.Text = value;
        }

        public void SetFreq(string value) {
            textBox_Freq.Text = value;
        }

        public void SetTotalPower(string value) {
            textBox_toalPw.Text = value;
        }

        public void SetStepRow(int value) {
            // Position comes from _bindings.CurrentStepNumber, not from value, and is clamped to
            // the last row. With 5 rows and step 7 the position becomes 4.
            stepDataBindingSource.Position = Math.Min(stepDataBindingSource.Count - 1, _bindings.CurrentStepNumber);
        }

        public void ElapsedTime(string value) {
            label_Time.Text = value;
        }

        /// <summary>
        /// Abort handler. During a transfer or an aging phase it sets only that phase's stop flag
        /// plus the hand-stop flag and returns, leaving the program running. Only a running program
        /// is aborted here.
        /// </summary>
        private void button_Abort_Click(object sender, EventArgs e) {

            /// Phase 1 ///////////////

            if (_bindings.Transfering) {
                _bindings._isTransStop = true; _bindings._isHandStop = true;
                return;
            }
            if (_bindings.IsAging) {
                _bindings._isAgingStop = true; _bindings._isHandStop = true;
                return;
            }

            if (!_bindings.IsRunning) {
                return;
            }
            _bindings._isHandStop = true;
            _isHand = true;
            // AbortProgram gets an empty report callback. Clearing _isRestart afterwards lets
            // Start begin a new transfer.
            _bindings.AbortProgram(report => { });
            _isRestart = false;
            /// Phase 1 終了 ////////

        }

        /// <summary>
        /// Aborts the program, then returns the form to its idle state. Start is enabled, Abort
        /// disabled, closing and resizing allowed again, MaximumSize Size.Empty removes the upper
        /// size limit, the minimum size goes back to _FromMinSize, and the timer checkbox is
        /// ticked.
        /// </summary>
        internal void MeasureProtect(string text) {
            _bindings._isHandStop = true;
            _bindings._isAutoRun = false;
            _bindings.AbortProgram(report => { });
            _bindings._isHandStop = true;
            button_Start.BackColor = Color.Transparent;
            button_Start.Enabled = true;
            button_Abort.Enabled = false;
            RunPauseStop(false);
            CloseEnabled = true;
            MaximizeBox = true;
            MinimizeBox = true;
            MaximumSize = Size.Empty;
            MinimumSize = _FromMinSize;
            _isRestart = false;
            SetTimerChecked(true);
        }

        /// <summary>
        /// Same abort and idle restore as MeasureProtect, plus the error status text. The
        /// connection-error message box comes last, after the form is already usable.
        /// </summary>
        internal void MeasureError(string text) {
            _bindings._isHandStop = true;
            _bindings._isAutoRun = false;
            _bindings.AbortProgram(report => { });
            _bindings._isHandStop = true;
            button_Start.BackColor = Color.Transparent;
            button_Start.Enabled = true;
            button_Abort.Enabled = false;
            RunPauseStop(false);
            CloseEnabled = true;
            MaximizeBox = true;
            MinimizeBox = true;
            MaximumSize = Size.Empty;
            MinimumSize = _FromMinSize;
            textBox_Status.Text = Properties.Resources.ErrStatus;
            _isRestart = false;
            SetTimerChecked(true);
            MessageBox.Show(this, Properties.Resources.FailedConnectError, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Restores the same idle controls and error status as MeasureError but calls no
        /// AbortProgram and shows no message box.
        /// </summary>
        internal void MeasureError2(string text) {
            _bindings._isHandStop = true;
            _bindings._isAutoRun = false;
            button_Start.BackColor = Color.Transparent;
            button_Start.Enabled = true;
            button_Abort.Enabled = false;
            RunPauseStop(false);
            CloseEnabled = true;
            MaximizeBox = true;
            MinimizeBox = true;
            MaximumSize = Size.Empty;
            MinimumSize = _FromMinSize;
            textBox_Status.Text = Properties.Resources.ErrStatus;
            _isRestart = false;
            SetTimerChecked(true);
        }

    }
}
