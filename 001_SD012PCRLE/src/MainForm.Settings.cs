/*
 * Connects the main form's menu commands and input events to a VISA-addressed instrument, and
 * keeps the output entry controls in step with what the instrument reports. Choosing an interface
 * opens a VisaResource dialog. GetMachineWireMode then opens the session, checks the
 * identification reply, reads the output state and mode, and closes the session, leaving its
 * results in _isOutMode, _isOutWire and SaveDataType.Current.ResourceSettings.
 * OutPutOnWireCmnCntrl enables the AC, DC and frequency fields according to an output flag, a
 * wiring number and a mode string. The Leave handlers on the U, V and W voltage boxes clamp typed
 * values, using AcDcRangeCheckMax in AC+DC mode, and write the formatted text back to the shared
 * settings. Handlers that talk to the device open the VISA session only when IsConnect reports it
 * closed.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Threading;
using System.Windows.Forms;
using Common;
using FileIO;
using PCR;
using SD012_PCR_LE.BindingModel;
using SD012_PCR_LE.Controls;
using SD012_PCR_LE.Properties;
using System.Resources;

namespace SD012_PCR_LE
{
    /// <summary>
    /// SD012_PCR_LE_メインフォーム
    /// </summary>
    public partial class MainForm : CloseDisablableForm
    {
        #region Event handler

        /// <summary>
        /// Interface Settings...クリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void interfaceSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Holds GetMachineWireMode's result, which decides whether the resource's own
            // three-phase flag or false is saved below.
            var bInstrument = false; 
            // The dialog receives the current simulate checkbox state and hands back both the
            // chosen resource and a possibly changed simulate flag.
            using (var selector = new VisaResource(m_Interface, this.chb_sim.Checked, this))
            {
                selector.ShowDialog();
                // Copied whatever way the dialog was closed; the branches below treat a null
                // resource as no selection.
                m_Interface.CurrentResource = selector.SelectedResource;
                this.chb_sim.Checked = selector.bSim;

                //シミュレート中時、背景色変更
                if (this.chb_sim.Checked)
                {
                    // Simulation state lives in three places (the label, the bindings and the
                    // interface), and each is set together here just as Chk_Sim does.
                    this.lbl_sim.Visible = true;
                    _bindings.IsSimulated = true;
                    m_Interface.IsSimulated = true;
                }
                else
                {
                    this.lbl_sim.Visible = false;
                    _bindings.IsSimulated = false;
                    m_Interface.IsSimulated = false;
                }
            }
            // Runs after chb_sim has been updated, because GetMachineWireMode reads that checkbox
            // to decide whether to suppress its error boxes.
            bInstrument = GetMachineWireMode();
            // Three outcomes: the instrument answered, so the name and its three-phase flag are
            // saved; a resource was chosen but the query failed, so the name is saved and
            // single-phase is forced; no resource was chosen, so the name and status text are
            // cleared.
            if (m_Interface.CurrentResource != null && bInstrument != false)
            {
                toolStripStatusConnect2.Text = m_Interface.CurrentResource.ConnectionType;
                SaveDataType.Current.ResourceSettings.Name =
                m_Interface.CurrentResource.ResourceName;
                SaveDataType.Current.ResourceSettings.IsThreePhase = m_Interface.CurrentResource.IsThreePhase;

            }
            else if (m_Interface.CurrentResource != null && bInstrument == false)
            {
                toolStripStatusConnect2.Text = m_Interface.CurrentResource.ConnectionType;
                SaveDataType.Current.ResourceSettings.Name =
                    m_Interface.CurrentResource.ResourceName;
                // Forcing false here keeps a three-phase flag from an earlier resource from being
                // saved when the query did not confirm the instrument.
                SaveDataType.Current.ResourceSettings.IsThreePhase = false;
            }
            else
            {
                SaveDataType.Current.ResourceSettings.Name = "";
                SaveDataType.Current.ResourceSettings.IsThreePhase = false;
                // Only this branch resets the phase label directly to single-phase.
                toolStripStatusPhase2.Text = Properties.Resources.SinglePhase;
                toolStripStatusConnect2.Text = "";
            }
        }


        /// <summary>
        /// Returns true only when the instrument answered both the output query and the mode query.
        /// It returns false when no resource name is set, when opening fails, when the identity
        /// check fails or when the mode reply is null. As side effects it sets _isOutMode and
        /// _isOutWire, marks the resource as queried and calls OutputbottonControl. Any session
        /// opened inside the try block is closed in the finally block.
        /// </summary>
        public bool GetMachineWireMode()
        {
            bool bInstrument = false;
            // A blank resource name skips all device access and returns false without opening
            // anything.
            if (!string.IsNullOrWhiteSpace(m_Interface.CurrentResourceName))
            {
                if (!m_Interface.IsConnect())
                {
                    try
                    {
                        // If opening throws, false is returned at once; the finally block further
                        // down does not run, because it only wraps the later queries.
                        m_Interface.VisaOpen();
                    }
                    catch
                    {
                        return bInstrument;
                    }
                }

                int i;
                string sIdn;
                string sMode;
                try
                {
                    // Stays null unless IsOutPut fills it. A null value after the checks below
                    // means the instrument was not confirmed, so bInstrument stays false.
                    string outputValue = null;
                    if (m_PcrControl.IsIDN2(out sIdn))
                    {
                        // Both substrings must appear in the identity reply; a reply that contains
                        // "PCR" but not "LE" is rejected. The error box is shown only when not
                        // simulating.
                        if (sIdn.IndexOf("PCR") == -1 || sIdn.IndexOf("LE") == -1)
                        {
                            if (!chb_sim.Checked)
                            {
                                MessageBox.Show(
                                this,
                                Properties.Resources.NotFoundPCR,
                                Properties.Resources.MessageBoxTitle,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // A return of -1 means the output query failed; the buttons are then
                            // set for output 0.
                            i = m_PcrControl.IsOutPut(out outputValue);
                            if (i == -1)
                            {
                                OutputbottonControl(0);
                                if (!chb_sim.Checked)
                                {
                                    MessageBox.Show(
                                    this,
                                    Properties.Resources.FailedToOpenResource,
                                    Properties.Resources.MessageBoxTitle,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Unlike the two messages above, this one is shown even while simulating.
                        MessageBox.Show(
                            this,
                            Properties.Resources.FailedToOpenResource,
                            Properties.Resources.MessageBoxTitle,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                    // A non-null output reply is the only thing that makes the method return true,
                    // unless the mode query then fails.
                    if (outputValue != null)
                    {
                        bInstrument = true;
                        sMode = null;
                        // IsMode fills sMode by reference; a value still null afterwards means no
                        // reply was received.
                        m_PcrControl.IsMode(ref sMode);
                        if (sMode == null)
                        {
                            MessageBox.Show(
                                this,
                                Properties.Resources.FailedToOpenResource,
                                Properties.Resources.MessageBoxTitle,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

                            // The session is closed and marked disconnected before returning
                            // false. The finally block then calls VisaClose again inside its own
                            // try block.
                            m_Interface.VisaClose();
                            m_Interface.ConnectFalse();

                            return false;
                        }
                        // Whitespace and quote characters are stripped, so a reply such as "ACDC"
                        // with quotes and a trailing newline becomes ACDC, which matches the
                        // literals compared in OutPutOnWireCmnCntrl.
                        sMode = sMode.Trim().Replace("\"", "");
                        _isOutMode = sMode;
                        _isOutWire = m_Interface.GetWirMethod();
                        // int.Parse throws if the output reply is not an integer; the exception
                        // leaves the method after the finally block has closed the session.
                        OutputbottonControl(int.Parse(outputValue));


                        m_Interface.CurrentResource.IsWireMethodQueried = true;
                        
                    }
                }
                finally
                {
                    try
                    {
                        // Close errors are swallowed so they cannot replace the result or an
                        // exception already on its way out.
                        m_Interface.VisaClose();
                    }
                    catch
                    {
                    }
                }
            }

            return bInstrument;
        }

        /// <summary>
        /// When output is 0, the entry fields are enabled according to the wiring number and mode;
        /// for any other value, every text box is disabled and only the labels and mode text
        /// change. isMethod 1 selects the three-phase layout, 2 the single-phase three-wire label,
        /// and any other value single-phase. outputmode is compared with the exact strings "AC",
        /// "ACDC" and "DC", and with null.
        /// </summary>
        public void OutPutOnWireCmnCntrl(int output, int isMethod, string outputmode)
        {
            // While a test is running, every entry field and label is disabled and the status
            // texts are left as they are.
            if (this._bindings != null && this._bindings.IsRunning == true)
            {
                this.Ac_Label.Enabled = false;
                this.textBox_OutUVolt.Enabled = false;
                this.textBox_OutVVolt.Enabled = false;
                this.textBox_OutWVolt.Enabled = false;
                this.Dc_Label.Enabled = false;
                this.textBox_OutDCVolt.Enabled = false;
                this.textBox_OutDCVoltV.Enabled = false;
                this.textBox_OutDCVoltW.Enabled = false;
                this.Freq_Label.Enabled = false;
                this.textBox_OutFreq.Enabled = false;
                this.labelO_U.Enabled = false;
                this.labelO_V.Enabled = false;
                this.labelO_W.Enabled = false;

                return;
            }	

            if (output == 0)
            {

                // In the three-phase layout, all U, V and W boxes are enabled. The mode text shows
                // "AC+DC" for "ACDC" and "AC" for any other value, including "DC" or null, and
                // both branches enable the DC boxes.
                if (isMethod == 1)
                {
                    if (outputmode == "ACDC")
                    {
                        toolStripStatusMode.Text = "AC+DC";
                        lblOutputMode.Text = "AC+DC";
                        this.Dc_Label.Enabled = true;
                        this.textBox_OutDCVolt.Enabled = true;
                        this.textBox_OutDCVoltV.Enabled = true;
                        this.textBox_OutDCVoltW.Enabled = true;
                    }
                    else
                    {
                        toolStripStatusMode.Text = "AC";
                        lblOutputMode.Text = "AC";
                        this.Dc_Label.Enabled = true;
                        this.textBox_OutDCVolt.Enabled = true;
                        this.textBox_OutDCVoltV.Enabled = true;
                        this.textBox_OutDCVoltW.Enabled = true;
                    }
                    toolStripStatusPhase2.Text = Properties.Resources.ThreePhase;
                    this.Ac_Label.Enabled = true;
                    this.textBox_OutUVolt.Enabled = true;
                    this.textBox_OutVVolt.Enabled = true;
                    this.textBox_OutWVolt.Enabled = true;
                    this.Freq_Label.Enabled = true;
                    this.textBox_OutFreq.Enabled = true;
                    this.labelO_U.Enabled = true;
                    this.labelO_V.Enabled = true;
                    this.labelO_W.Enabled = true;
                    return;
                }
                else if (isMethod == 2)
                {
                    toolStripStatusPhase2.Text = Properties.Resources.SinglePhase3W;
                }
                else
                {
                    toolStripStatusPhase2.Text = Properties.Resources.SinglePhase;
                }
                // Outside three-phase, only the U-phase AC and DC boxes are used; the V and W
                // boxes are disabled in each mode branch below.
                this.labelO_U.Enabled = false;
                this.labelO_V.Enabled = false;
                this.labelO_W.Enabled = false;

                // A null mode shows "--" but enables the same fields as AC.
                if (outputmode == null || outputmode == "AC")
                {
                    toolStripStatusMode.Text = "AC";
                    if (outputmode == null)
                    {
                        toolStripStatusMode.Text = "--";
                    }
                    lblOutputMode.Text = toolStripStatusMode.Text;
                    this.Ac_Label.Enabled = true;
                    this.textBox_OutUVolt.Enabled = true;
                    this.textBox_OutVVolt.Enabled = false;
                    this.textBox_OutWVolt.Enabled = false;
                    this.Dc_Label.Enabled = true;
                    this.textBox_OutDCVolt.Enabled = true;
                    this.textBox_OutDCVoltV.Enabled = false;
                    this.textBox_OutDCVoltW.Enabled = false;
                    this.Freq_Label.Enabled = true;
                    this.textBox_OutFreq.Enabled = true;
                }
                else if (outputmode == "ACDC")
                {
                    toolStripStatusMode.Text = "AC+DC";
                    lblOutputMode.Text = "AC+DC";
                    this.Ac_Label.Enabled = true;
                    this.textBox_OutUVolt.Enabled = true;
                    this.textBox_OutVVolt.Enabled = false;
                    this.textBox_OutWVolt.Enabled = false;
                    this.Dc_Label.Enabled = true;
                    this.textBox_OutDCVolt.Enabled = true;
                    this.textBox_OutDCVoltV.Enabled = false;
                    this.textBox_OutDCVoltW.Enabled = false;
                    this.Freq_Label.Enabled = true;
                    this.textBox_OutFreq.Enabled = true;
                }
                else
                {
                    // Any other string, including "DC", is shown as DC, with the same field states
                    // as the AC branch.
                    toolStripStatusMode.Text = "DC";
                    lblOutputMode.Text = "DC";
                    this.Ac_Label.Enabled = true;
                    this.textBox_OutUVolt.Enabled = true;
                    this.textBox_OutVVolt.Enabled = false;
                    this.textBox_OutWVolt.Enabled = false;
                    this.textBox_OutDCVolt.Enabled = true;
                    this.textBox_OutDCVoltV.Enabled = false;
                    this.textBox_OutDCVoltW.Enabled = false;
                    this.Dc_Label.Enabled = true;
                    this.Freq_Label.Enabled = true;
                    this.textBox_OutFreq.Enabled = true;
                }


            }
            else
            {
                if (isMethod == 1)
                {
                    toolStripStatusPhase2.Text = Properties.Resources.ThreePhase;
                }
                else if (isMethod == 2)
                {
                    toolStripStatusPhase2.Text = Properties.Resources.SinglePhase3W;
                }
                else
                {
                    toolStripStatusPhase2.Text = Properties.Resources.SinglePhase;
                }
                // With output not 0, every text box is disabled whatever the mode; the branches
                // below only set the labels.
                this.textBox_OutUVolt.Enabled = false;
                this.textBox_OutVVolt.Enabled = false;
                this.textBox_OutWVolt.Enabled = false;
                this.textBox_OutDCVolt.Enabled = false;
                this.textBox_OutFreq.Enabled = false;
                this.textBox_OutDCVoltV.Enabled = false;
                this.textBox_OutDCVoltW.Enabled = false;

                // A mode matching none of the three strings leaves the labels and mode text in
                // their previous state.
                if (outputmode == "AC")
                {
                    toolStripStatusMode.Text = "AC";
                    lblOutputMode.Text = "AC";
                    this.Ac_Label.Enabled = true;
                    this.Dc_Label.Enabled = false;
                    this.Freq_Label.Enabled = true;
                }
                else if (outputmode == "ACDC")
                {
                    toolStripStatusMode.Text = "AC+DC";
                    lblOutputMode.Text = "AC+DC";
                    this.Ac_Label.Enabled = true;
                    this.Dc_Label.Enabled = true;
                    this.Freq_Label.Enabled = true;
                }
                else if (outputmode == "DC")
                {
                    toolStripStatusMode.Text = "DC";
                    lblOutputMode.Text = "DC";
                    this.Ac_Label.Enabled = false;
                    this.Dc_Label.Enabled = true;
                    this.Freq_Label.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Test Settings...クリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void settingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reset on each call. It is set true when no interface is selected, which still lets
            // the dialog open but skips the device query afterwards.
            bErrAvoid = false;
            

            if (m_Interface == null || string.IsNullOrWhiteSpace(m_Interface.CurrentResourceName))
            {
                MessageBox.Show(
                    this,
                    Properties.Resources.RequestToSelectInterface,
                    Properties.Resources.MessageBoxTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                bErrAvoid = true;
            }
            // The dialog is seeded from the saved settings, and its values are copied back only
            // when it closes with OK.
            using (var settings = new Option(this, 
                SaveDataType.Current.ResourceSettings.IsTriggerOutAuto, 
                SaveDataType.Current.ResourceSettings.IsLog, SaveDataType.Current.ResourceSettings.LogName, 
                SaveDataType.Current.ResourceSettings.IsReports, SaveDataType.Current.ResourceSettings.Company,
                SaveDataType.Current.ResourceSettings.TestEngineer, SaveDataType.Current.ResourceSettings.EUT, 
                SaveDataType.Current.ResourceSettings.Memo, SaveDataType.Current.ResourceSettings.IsTransUse,
                SaveDataType.Current.ResourceSettings.OutPutTransVoltage, SaveDataType.Current.ResourceSettings.TransScale,
                SaveDataType.Current.ResourceSettings.TransScaleU, SaveDataType.Current.ResourceSettings.TransScaleV , SaveDataType.Current.ResourceSettings.TransScaleW ))
            {
                var result = settings.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    SaveDataType.Current.ResourceSettings.IsTriggerOutAuto = settings.isTriggerOutAuto;
                    SaveDataType.Current.ResourceSettings.IsLog = settings.isLog;
                    SaveDataType.Current.ResourceSettings.LogName = settings.Logname;
                    SaveDataType.Current.ResourceSettings.IsReports = settings.isReports;
                    SaveDataType.Current.ResourceSettings.Company = settings.Company;
                    SaveDataType.Current.ResourceSettings.TestEngineer = settings.TestEngineer;
                    SaveDataType.Current.ResourceSettings.EUT = settings.EUT;
                    SaveDataType.Current.ResourceSettings.Memo = settings.Memo;
                    SaveDataType.Current.ResourceSettings.IsTransUse = settings.IsOptTransUse;
                    SaveDataType.Current.ResourceSettings.OutPutTransVoltage = settings.OptOutPutTransVoltage;
                    SaveDataType.Current.ResourceSettings.TransScale = settings.OptTransScale;
                    SaveDataType.Current.ResourceSettings.TransScaleU = settings.OptTransScaleU;
                    SaveDataType.Current.ResourceSettings.TransScaleV = settings.OptTransScaleV;
                    SaveDataType.Current.ResourceSettings.TransScaleW = settings.OptTransScaleW;

                }
                // Runs after OK or Cancel alike: the output state is read again and the output
                // buttons are refreshed.
                if (bErrAvoid == false)
                {
                    if (!m_Interface.IsConnect())
                    {
                        try
                        {
                            // An open failure is ignored here; IsOutPut is still tried, and a -1
                            // or null result leads to OutputbottonControl(0).
                            m_Interface.VisaOpen();
                        }
                        catch
                        {               
                        }
                    }
                    string outputValue = null;
                    int i = m_PcrControl.IsOutPut(out outputValue);
                    // Both conditions can hold together: if i is -1 but outputValue is "1",
                    // OutputbottonControl(0) runs first and OutputbottonControl(1) runs next, so 1
                    // is the final state.
                    if (i == -1 || outputValue == null)
                    {
                        OutputbottonControl(0);
                    }
                    if (outputValue != null)
                    {
                        OutputbottonControl(int.Parse(outputValue));
                    }
                    m_Interface.VisaClose();
                }
            }
        }

        /// <summary>
        /// 判定状態のboxの色を設定
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void textChangePropaty(object sender, EventArgs e)
        {
            // Maps the status text to a background colour by exact comparison with resource
            // strings. Any text not listed, such as StopStatus, falls through to Tomato.
            if (textBox_Status.Text == Properties.Resources.EndStatus)
            {
                this.textBox_Status.BackColor = System.Drawing.Color.PapayaWhip;
            }
            else if (textBox_Status.Text == Properties.Resources.RunStatus)
            {
                this.textBox_Status.BackColor = System.Drawing.Color.Lime;
            }
            else if (textBox_Status.Text == Properties.Resources.ErrStatus)
            {
                this.textBox_Status.BackColor = System.Drawing.Color.Red;
            }
            else if (textBox_Status.Text == Properties.Resources.Transferring)
            {
                this.textBox_Status.BackColor = System.Drawing.Color.PapayaWhip;
            }
            else if (textBox_Status.Text == Properties.Resources.Transferred)
            {
                this.textBox_Status.BackColor = System.Drawing.Color.PapayaWhip;
            }
            else if (textBox_Status.Text == Properties.Resources.PauseStatus)
            {
                this.textBox_Status.BackColor = System.Drawing.Color.Cyan;
            }
            else if (textBox_Status.Text == Properties.Resources.InAging)
            {
                textBox_Status.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                this.textBox_Status.BackColor = System.Drawing.Color.Tomato;
            }
        }




        /// <summary>
        /// Version...クリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the version dialog modally, passing it TestsType.Current.Version.
            using (var dialog = new Version(TestsType.Current.Version))
            {
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// Output Offチェック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void Checked_OffPut(object sender, EventArgs e)
        {
            // The checkbox state goes straight into the saved settings on every change.
            SaveDataType.Current.ResourceSettings.IsOutputOff = this.checkBox_isoff.Checked;
        }

        /// <summary>
        /// TestList背景色変更
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void TestListCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks in column 0 on a data row toggle a test; header clicks (RowIndex -1) and
            // other columns only refresh the execution group.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                // The toggled item is _bindings.CurrentTest; it is not looked up from e.RowIndex.
                var CurTest = _bindings.CurrentTest;
                
                if (CurTest == null)
                {
                    return;
                }
                if (CurTest.Enabled == true)
                {
                    CurTest.Enabled = false;
                }
                else
                {
                    CurTest.Enabled = true;
                }
            }
            // Runs on every cell click, so the execution group always follows the current set of
            // enabled tests.
            this.TransBottonControl();
        }

        /// <summary>
        /// Enables grp_Excution when at least one test is enabled. An empty list disables it, and a
        /// null list leaves it unchanged.
        /// </summary>
        private void TransBottonControl()
        {
            bool iFlag = false;
            if (_bindings.CurrentTests == null)
            {
                return;
            }
            // Stops at the first enabled test, since one is enough to enable the group.
            foreach (var CurTest in _bindings.CurrentTests)
            {
                if (CurTest.Enabled == true)
                {
                    iFlag = true;
                    break;
                }
            }


            grp_Excution.Enabled = iFlag;
            
        }




        /// <summary>
        /// シミュレートチェックボックス
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void Chk_Sim(object sender, EventArgs e)
        {
            // Makes the same three assignments as the interface dialog handler, keeping the label,
            // bindings and interface in agreement.
            if (this.chb_sim.Checked)
            {
                this.lbl_sim.Visible = true;
                _bindings.IsSimulated = true;
                m_Interface.IsSimulated = true;
            }
            else
            {
                this.lbl_sim.Visible = false;
                _bindings.IsSimulated = false;
                m_Interface.IsSimulated = false;
            }
        }

        /// <summary>
        /// Protection...クリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void protectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no resource selected, the wiring check is skipped and the Protection dialog
            // still opens.
            if (m_Interface != null && !string.IsNullOrWhiteSpace(m_Interface.CurrentResourceName))
            {
                if (!m_Interface.IsConnect())
                {
                    try
                    {
                        m_Interface.VisaOpen();
                    }
                    catch
                    {
                        // If opening fails, the Protection dialog is not shown.
                        return;
                    }
                }
                int wiringMethod = m_Interface.GetWirMethod();
                // Wiring method 2 is refused with a warning. Any other value is stored in
                // _isOutWire, and the session opened here is left open.
                if (wiringMethod == 2)
                {
                    MessageBox.Show(
                        this,
                        Properties.Resources.InvalidModeMethod2,
                        Properties.Resources.MessageBoxTitle,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                }
                else
                {
                    _isOutWire = wiringMethod;
                }
            }

            // The dialog receives the PCR control and the current monitor flag, and the updated
            // flag is read back after the dialog closes.
            using (var dialog = new Protection(m_PcrControl, _monitoronoff, this))
            {
                dialog.ShowDialog(this);
                _monitoronoff = dialog._monitor_onoff;
            }
        }
  

        /// <summary>
        /// Alarm Clearボタン
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void button_AlarmCls_Click(object sender, EventArgs e)
        {
            // Does nothing while simulating.
            if (!chb_sim.Checked)
            {
                if (m_Interface == null || string.IsNullOrWhiteSpace(m_Interface.CurrentResourceName))
                {
                    MessageBox.Show(
                    this,
                    Properties.Resources.RequestToSelectInterface,
                    Properties.Resources.MessageBoxTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                
                    return;
                }
                try
                {
                    if (!m_Interface.IsConnect())
                    {
                        try
                        {
                            m_Interface.VisaOpen();
                        }
                        catch
                        {
                            return;
                        }
                    }
                    try
                    {
                        // A return of -1 is reported, but the status text below is still updated.
                        int i = m_PcrControl.ClearAlarm();
                        if (i == -1)
                        {
                            MessageBox.Show(
                            this,
                            Properties.Resources.FailedToOpenResource,
                            Properties.Resources.MessageBoxTitle,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        }
                        // The status becomes StopStatus only when it is not error, run, pause or
                        // end; a "Transferred" status, for example, is replaced by Stop.
                        if (textBox_Status.Text != Properties.Resources.ErrStatus &&
                            textBox_Status.Text != Properties.Resources.RunStatus &&
                            textBox_Status.Text != Properties.Resources.PauseStatus &&
                            textBox_Status.Text != Properties.Resources.EndStatus)
                        {
                            textBox_Status.Text = Properties.Resources.StopStatus;
                        }
                    }
                    finally
                    {
                        try
                        {
                            // The session is left open during a transfer or a run and closed
                            // otherwise.
                            if (!_bindings.Transfering && !_bindings.IsRunning)
                            {
                                m_Interface.VisaClose();
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    // A COMException raised while clearing the alarm lands here; the session is
                    // closed and marked disconnected.
                    MessageBox.Show(
                        this,
                        Properties.Resources.FailedToOpenResource,
                        Properties.Resources.MessageBoxTitle,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    m_Interface.VisaClose();
                    m_Interface.ConnectFalse();
                }
            }
        }

        /// <summary>
        /// OutPut U Volt TextChanged
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void OutPUvoltTextChanged(object sender, EventArgs e)
        {
            // Stores the raw text on each change; UVoltage_Leave later replaces it with the
            // clamped, formatted value.
            SaveDataType.Current.ResourceSettings.IsOutputUVolt = this.textBox_OutUVolt.Text;
        }

        /// <summary>
        /// OutPut V Volt TextChanged
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void OutPVvoltTextChanged(object sender, EventArgs e)
        {
            // Stores the raw V-phase text; VVoltage_Leave later overwrites it with the clamped
            // value.
            SaveDataType.Current.ResourceSettings.IsOutputVVolt = this.textBox_OutVVolt.Text;
        }

        /// <summary>
        /// OutPut W Volt TextChanged
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void OutPWvoltTextChanged(object sender, EventArgs e)
        {
            // Stores the raw W-phase text; WVoltage_Leave later overwrites it with the clamped
            // value.
            SaveDataType.Current.ResourceSettings.IsOutputWVolt = this.textBox_OutWVolt.Text;
        }

        /// <summary>
        /// OutPut DC Volt TextChanged
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void OutPDcvoltTextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// OutPut Frequency TextChanged
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void OutPFreqTextChanged(object sender, EventArgs e)
        {
            // Stores the frequency text as typed, with no range check in this file.
            SaveDataType.Current.ResourceSettings.IsOutputFreq = this.textBox_OutFreq.Text;
        }

        #endregion
        /// <summary>
        /// Returns whether double.Parse accepts the string under the current culture. The three
        /// critical exceptions are rethrown; any other, including the one thrown for null, gives
        /// false.
        /// </summary>
        public static bool TryParseToDouble(string s)
        {
            try
            {
                double.Parse(s);
                return true;
            }
            catch (StackOverflowException) { throw; }
            catch (OutOfMemoryException) { throw; }
            catch (ThreadAbortException) { throw; }
            catch { return false; }
        }

        /// <summary>
        /// Phase 0 reads the U boxes, 1 the V boxes, and any other value the W boxes. The DC and AC
        /// text must parse as doubles or a FormatException is thrown. With VoltFlg true, the AC
        /// limit is derived from the DC value; with false, the DC limit is derived from the AC
        /// value. isrowrange selects the 215.5 or 431 base.
        /// </summary>
        public decimal AcDcRangeCheckMax(bool VoltFlg,int Phase,bool isrowrange)
        {
            double max = 0;
            decimal mmax = 0;
            double originvalue = 0;
            double aryvalue = 0;
            if (Phase == 0)
            {
                originvalue = double.Parse(textBox_OutDCVolt.Text);
                aryvalue = double.Parse(textBox_OutUVolt.Text);
            }
            else if (Phase == 1)
            {
                originvalue = double.Parse(textBox_OutDCVoltV.Text);
                aryvalue = double.Parse(textBox_OutVVolt.Text);
            }
            else
            {
                originvalue = double.Parse(textBox_OutDCVoltW.Text);
                aryvalue = double.Parse(textBox_OutWVolt.Text);
            }

            if (VoltFlg)
            {//電圧
                if (isrowrange)
                {//AC+DC 150x3

                    // A DC value of 0 gives the fixed 152.3. A negative DC value is made positive,
                    // so -10 and 10 give the same limit.
                    if (originvalue == 0)
                    {
                        max = 152.3;
                    }
                    else
                    {
                        if (originvalue < 0)
                        {
                            originvalue = originvalue * (-1);
                        }
                        // Example: DC 10 gives (215.5 - 10) / 1.41421, which is 145.31.
                        max = (215.5 - originvalue) / Math.Sqrt(2);
                    }
                }
                else
                {//300x3
                    if (originvalue == 0)
                    {
                        max = 304.7;
                    }
                    else
                    {
                        if (originvalue < 0)
                        {
                            originvalue = originvalue * (-1);
                        }
                        // Example: DC 20 gives (431 - 20) / 1.41421, which is 290.62.
                        max = (431 - originvalue) / Math.Sqrt(2);
                    }
                }
            }
            else
            {//周波数
                if (isrowrange)
                {//AC+DC 150x3
                    // Only an AC value exactly equal to 152.3 gives 0. Otherwise, AC 100 gives
                    // 215.5 - 141.42, which is 74.08.
                    if (aryvalue == 152.3)
                    {
                        max = 0;
                    }
                    else
                    {
                        max = 215.5 - (aryvalue * Math.Sqrt(2));
        
                    }
                }
                else
                {//300x3
                    if (aryvalue == 304.7)
                    {
                        max = 0;
                    }
                    else
                    {
                        // Example: AC 200 gives 431 - 282.84, which is 148.16.
                        max = 431 - (aryvalue * Math.Sqrt(2));
        
                    }
                }
            }
            // Rounded to two places by formatting with "f2" and parsing back; both steps use the
            // current culture.
            string mstr = max.ToString("f2");

            mmax = decimal.Parse(mstr);
            return mmax;
        }

        /// <summary>
        /// Returns the negated DC limit derived from the AC value of the chosen phase. For example,
        /// in the high range, AC 200 gives -(431 - 282.84), which is -148.16. An AC value exactly
        /// at 152.3 or 304.7 gives 0.
        /// </summary>
        public decimal AcDcRangeCheckMin(bool VoltFlg, int Phase, bool isrowrange)
        {
            double min = 0;
            decimal mmin = 0;
            double originvalue = 0;
            double aryvalue = 0;
            if (Phase == 0)
            {
                originvalue = double.Parse(textBox_OutDCVolt.Text);
                aryvalue = double.Parse(textBox_OutUVolt.Text);
            }
            else if (Phase == 1)
            {
                originvalue = double.Parse(textBox_OutDCVoltV.Text);
                aryvalue = double.Parse(textBox_OutVVolt.Text);
            }
            else
            {
                originvalue = double.Parse(textBox_OutDCVoltW.Text);
                aryvalue = double.Parse(textBox_OutWVolt.Text);
            }

            if (isrowrange)
            {//AC+DC 150x3
                if (aryvalue == 152.3)
                {
                    min = 0;
                }
                else
                {
                    min = -1 * (215.5 - (aryvalue * Math.Sqrt(2)));
        
                }
            }
            else
            {//300x3
                if (aryvalue == 304.7)
                {
                    min = 0;
                }
                else
                {
                    min = -1 * (431 - (aryvalue * Math.Sqrt(2)));
        
                }
            }

            string mstr = min.ToString("f2");

            mmin = decimal.Parse(mstr);
            return mmin;
        }

        /// <summary>
        /// Text that does not parse becomes 0. In range 0, negatives become 0, AC is capped at
        /// VOLT_RENGE_L and AC+DC is capped just under AcDcRangeCheckMax. In other ranges, AC is
        /// held between MIN_ACVOLT and MAX_ACVOLT and AC+DC is capped the same way. Other modes are
        /// not clamped beyond the range-0 floor. The result is written back with one decimal and
        /// saved.
        /// </summary>
        private void UVoltage_Leave(object sender, EventArgs e)
        {
            decimal max;
            decimal Voltvalue = new decimal(0);
            try
            {
                Voltvalue = decimal.Parse(this.textBox_OutUVolt.Text);
            }
            catch
            {
                Voltvalue = (decimal)0.0;
            }

            var ctest = _bindings.CurrentTest;

            if (ctest.OutputRange == 0)
            {
                if (new decimal(0) > Voltvalue)
                {
                    Voltvalue = (decimal)0.0;
                }

                if (ctest.OutputMode == "AC")
                {
                    if (Voltvalue > new decimal(CONST.VOLT_RENGE_L))
                    {
                        Voltvalue = new decimal(CONST.VOLT_RENGE_L);
                    }
                }
                else if (ctest.OutputMode == "AC+DC")
                {
                    max = AcDcRangeCheckMax(true, 0, true);
                    if (max < Voltvalue)
                    {
                        Voltvalue = max;
                        // Subtracting 0.05 before "f1" rounding keeps the shown value at or under
                        // the limit: a max of 145.35 becomes 145.30, shown as "145.3", whereas
                        // rounding 145.35 directly would give "145.4".
                        Voltvalue = Voltvalue - (decimal)0.05;
                    }
                }
            }
            else
            {
                if (ctest.OutputMode == "AC")
                {
                    if (CONST.MIN_ACVOLT > Voltvalue)
                    {
                        Voltvalue = CONST.MIN_ACVOLT;
                    }
                    if (Voltvalue > CONST.MAX_ACVOLT)
                    {
                        Voltvalue = CONST.MAX_ACVOLT;
                    }
                }
                else if (ctest.OutputMode == "AC+DC")
                {
                    max = AcDcRangeCheckMax(true, 0, false);
                    if (max < Voltvalue)
                    {
                        Voltvalue = max;
                        Voltvalue = Voltvalue - (decimal)0.05;
                    }
                }
            }
            // Writing the text back makes the box show the clamped one-decimal value; the same
            // string is then saved as the U output voltage.
            textBox_OutUVolt.Text = Voltvalue.ToString("f1");
            SaveDataType.Current.ResourceSettings.IsOutputUVolt = this.textBox_OutUVolt.Text;
        }

        /// <summary>
        /// Same clamping as UVoltage_Leave, applied to the V-phase box with AcDcRangeCheckMax phase
        /// 1.
        /// </summary>
        private void VVoltage_Leave(object sender, EventArgs e)
        {
            decimal max;
            decimal Voltvalue = new decimal(0);
            try
            {
                Voltvalue = decimal.Parse(this.textBox_OutVVolt.Text);
            }
            catch
            {
                Voltvalue = (decimal)0.0;
            }

            var ctest = _bindings.CurrentTest;

            if (ctest.OutputRange == 0)
            {
                if (new decimal(0) > Voltvalue)
                {
                    Voltvalue = (decimal)0.0;
                }

                if (ctest.OutputMode == "AC")
                {
                    if (Voltvalue > new decimal(CONST.VOLT_RENGE_L))
                    {
                        Voltvalue = new decimal(CONST.VOLT_RENGE_L);
                    }
                }
                else if (ctest.OutputMode == "AC+DC")
                {
                    max = AcDcRangeCheckMax(true, 1, true);
                    if (max < Voltvalue)
                    {
                        Voltvalue = max;
                        // The 0.05 margin keeps the one-decimal rounding below at or under the
                        // AC+DC limit.
                        Voltvalue = Voltvalue - (decimal)0.05;
                    }
                }
            }
            else
            {
                if (ctest.OutputMode == "AC")
                {
                    if (CONST.MIN_ACVOLT > Voltvalue)
                    {
                        Voltvalue = CONST.MIN_ACVOLT;
                    }
                    if (Voltvalue > CONST.MAX_ACVOLT)
                    {
                        Voltvalue = CONST.MAX_ACVOLT;
                    }
                }
                else if (ctest.OutputMode == "AC+DC")
                {
                    max = AcDcRangeCheckMax(true, 1, false);
                    if (max < Voltvalue)
                    {
                        Voltvalue = max;
                        Voltvalue = Voltvalue - (decimal)0.05;
                    }
                }
            }
            // The clamped value replaces the typed text and is saved as the V output voltage.
            textBox_OutVVolt.Text = Voltvalue.ToString("f1");
            SaveDataType.Current.ResourceSettings.IsOutputVVolt = this.textBox_OutVVolt.Text;
        }

        /// <summary>
        /// Same clamping as UVoltage_Leave, applied to the W-phase box with AcDcRangeCheckMax phase
        /// 2.
        /// </summary>
        private void WVoltage_Leave(object sender, EventArgs e)
        {
            decimal max;
            decimal Voltvalue = new decimal(0);
            try
            {
                Voltvalue = decimal.Parse(this.textBox_OutWVolt.Text);
            }
            catch
            {
                Voltvalue = (decimal)0.0;
            }

            var ctest = _bindings.CurrentTest;

            if (ctest.OutputRange == 0)
            {
                if (new decimal(0) > Voltvalue)
                {
                    Voltvalue = (decimal)0.0;
                }

                if (ctest.OutputMode == "AC")
                {
                    if (Voltvalue > new decimal(CONST.VOLT_RENGE_L))
                    {
                        Voltvalue = new decimal(CONST.VOLT_RENGE_L);
                    }
                }
                else if (ctest.OutputMode == "AC+DC")
                {
                    max = AcDcRangeCheckMax(true, 2, true);
                    if (max < Voltvalue)
                    {
                        Voltvalue = max;
                        // The 0.05 margin keeps the one-decimal rounding below at or under the
                        // AC+DC limit.
                        Voltvalue = Voltvalue - (decimal)0.05;
                    }
                }
            }
            else
            {
                if (ctest.OutputMode == "AC")
                {
                    if (CONST.MIN_ACVOLT > Voltvalue)
                    {
                        Voltvalue = CONST.MIN_ACVOLT;
                    }
                    if (Voltvalue > CONST.MAX_ACVOLT)
                    {
                        Voltvalue = CONST.MAX_ACVOLT;
                    }
                }
                else if (ctest.OutputMode == "AC+DC")
                {
                    max = AcDcRangeCheckMax(true, 2, false);
                    if (max < Voltvalue)
                    {
                        Voltvalue = max;
                        Voltvalue = Voltvalue - (decimal)0.05;
                    }
                }
            }
            // The clamped value replaces the typed text and is saved as the W output voltage.
            textBox_OutWVolt.Text = Voltvalue.ToString("f1");
            SaveDataType.Current.ResourceSettings.IsOutputWVolt = this.textBox_OutWVolt.Text;
        }
    }
}
