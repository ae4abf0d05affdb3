/*
 * Prepares the main form when it loads and reads the instrument's current output settings into the
 * form. The steps run in this order: it stops a second running copy of the program, restores the
 * layout, and creates the device objects. It then fills the output text boxes from saved settings
 * with fallback values. If a resource name is set, it opens the connection, checks the identity,
 * and reads the output state, wiring and mode, replacing the box values with the instrument's
 * values before it closes the connection. Last, it builds the binding model, links grid positions
 * to the running step and test, and shows simulation mode if any connection check set
 * _isConnectError.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SD012_PCR_LE.Controls;
using PCR;
using PCR.Interface;
using System.Drawing;
using SD012_PCR_LE.BindingModel;
using System.Diagnostics;
using System.Globalization;


namespace SD012_PCR_LE
{
    public partial class MainForm : CloseDisablableForm
    {
        #region ライフサイクル
        /// <summary>
        /// The order of steps matters: the duplicate-process check runs before anything else,
        /// SD012_PCR_Initialise must run before any code that reads m_Interface or m_PcrControl,
        /// and the binding model must exist before SetStepList runs.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
                    
            // The array returned for the current process name includes this process, so a length
            // above one means another copy is already running; this copy then exits with code 0
            // before any window or device setup.
            if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                Environment.Exit(0);
                return;
            }
      
            // base.OnLoad raises the Load event for subscribers, so it is called only after the
            // duplicate check has let this instance continue.
            base.OnLoad(e);
            // ウインドウ位置読み込み (コンストラクタでは表示時の既定位置に上書きされる)
            swp.LoadWinPos();
            // Only text-box columns are adjusted; the width each one had in the designer becomes
            // both its floor and its fill share.
            foreach (var c in dataGrid_StepList.Columns
                .OfType<DataGridViewTextBoxColumn>())
            {
                //デザイナーの表示では小さく見えた
                //TextBoxColumnがキチンと表示されているので最小値に設定する
                c.MinimumWidth = c.Width;
                // With FillWeight equal to the width, fill columns keep their designer
                // proportions, e.g. columns 60 and 120 wide share extra space 1:2.
                c.FillWeight = c.Width;
            }
            // The transfer progress bar is placed exactly over the status progress bar and hidden,
            // so either bar can be shown by toggling visibility with no layout change.
            transferProgress.Location = progressBar_Stat.Location;
            transferProgress.Size = progressBar_Stat.Size;
            transferProgress.Visible = false;
            // Records the designer minimum size before later code can change it.
            _FromMinSize = this.MinimumSize;
            // If this fails, its exception is caught inside it, so m_Interface or m_PcrControl may
            // be left null; the checks below test for that before touching the device.
            SD012_PCR_Initialise();
            // The saved resource is restored only when a control object exists and the saved data
            // was actually loaded; its name and phase flag become the current resource.
            if (m_PcrControl != null && FileIO.SaveDataType.Current.IsLoaded)
            {
                m_PcrControl.BaseInterface.CurrentResource = new PCR.ResourceInformation(FileIO.SaveDataType.Current.ResourceSettings.Name)
                {
                    IsThreePhase = FileIO.SaveDataType.Current.ResourceSettings.IsThreePhase
                };
                if (m_PcrControl.BaseInterface.CurrentResource.IsThreePhase)
                {
                    toolStripStatusPhase2.Text = Properties.Resources.ThreePhase;
                }
                else
                { toolStripStatusPhase2.Text =  Properties.Resources.SinglePhase; }
                // The connection type shown here comes from m_Interface's current resource.
                toolStripStatusConnect2.Text = m_Interface.CurrentResource.ConnectionType;
                // Placeholder mode labels until the instrument is queried; the mode branches below
                // replace them after a successful query.
                toolStripStatusMode.Text = "AC";
                lblOutputMode.Text = "--";

                //以前の状態を再現
                checkBox_isoff.Checked = FileIO.SaveDataType.Current.ResourceSettings.IsOutputOff;
            }
            //保存済みの出力電圧の設定状態
            textBox_OutUVolt.Text = FileIO.SaveDataType.Current.ResourceSettings.IsOutputUVolt;
            // These saved strings are copied even when the saved data was not loaded; whatever
            // they contain is normalized by the parse checks that follow.
            textBox_OutVVolt.Text = FileIO.SaveDataType.Current.ResourceSettings.IsOutputVVolt;
            textBox_OutWVolt.Text = FileIO.SaveDataType.Current.ResourceSettings.IsOutputWVolt;
            textBox_OutDCVolt.Text = FileIO.SaveDataType.Current.ResourceSettings.IsOutputDcVolt;
            textBox_OutDCVoltV.Text = FileIO.SaveDataType.Current.ResourceSettings.IsOutputDcVoltV;
            textBox_OutDCVoltW.Text = FileIO.SaveDataType.Current.ResourceSettings.IsOutputDcVoltW;
            textBox_OutFreq.Text = FileIO.SaveDataType.Current.ResourceSettings.IsOutputFreq;


            //出力電圧周波数の初期化
            //入力チェック
            double dToCheckValue;
            // Each box is parsed with the current culture; a value that fails to parse (empty or
            // not a number) gets the fallback, and a parsed value is rewritten with one decimal,
            // e.g. "100" becomes "100.0" and "abc" becomes "115.0".
            if (!double.TryParse(textBox_OutUVolt.Text, out dToCheckValue))
            { textBox_OutUVolt.Text = (115.0).ToString("f1"); }
            else
            { textBox_OutUVolt.Text = dToCheckValue.ToString("f1"); }
            if (!double.TryParse(textBox_OutVVolt.Text, out dToCheckValue))
            { textBox_OutVVolt.Text = (115.0).ToString("f1"); }
            else
            { textBox_OutVVolt.Text = dToCheckValue.ToString("f1"); }
            if (!double.TryParse(textBox_OutWVolt.Text, out dToCheckValue))
            { textBox_OutWVolt.Text = (115.0).ToString("f1"); }
            else
            { textBox_OutWVolt.Text = dToCheckValue.ToString("f1"); }
            // The DC voltage boxes use 0.0 as their fallback instead of the AC fallback.
            if (!double.TryParse(textBox_OutDCVolt.Text, out dToCheckValue))
            { textBox_OutDCVolt.Text = (0.0).ToString("f1"); }
            else
            { textBox_OutDCVolt.Text = dToCheckValue.ToString("f1"); }
            if (!double.TryParse(textBox_OutDCVoltV.Text, out dToCheckValue))
            { textBox_OutDCVoltV.Text = (0.0).ToString("f1"); }
            else
            { textBox_OutDCVoltV.Text = dToCheckValue.ToString("f1"); }
            if (!double.TryParse(textBox_OutDCVoltW.Text, out dToCheckValue))
            { textBox_OutDCVoltW.Text = (0.0).ToString("f1"); }
            else
            { textBox_OutDCVoltW.Text = dToCheckValue.ToString("f1"); }
            // Frequency keeps two decimals, e.g. "50" becomes "50.00" and an unparsable value
            // becomes "400.00".
            if (!double.TryParse(textBox_OutFreq.Text, out dToCheckValue))
            { textBox_OutFreq.Text = (400.0).ToString("f2"); }
            else
            { textBox_OutFreq.Text = dToCheckValue.ToString("f2"); }

            // A saved loop count of zero is treated as unset and replaced with 1; setting Value
            // outside the control's Minimum/Maximum throws ArgumentOutOfRangeException.
            if (FileIO.SaveDataType.Current.ResourceSettings.IsLoopCnt != 0)
            {
                NumUpDown.Value = FileIO.SaveDataType.Current.ResourceSettings.IsLoopCnt;
            }
            else
            {
                NumUpDown.Value = 1;
            }

            // The total repeat label mirrors the loop count and the current repeat label restarts
            // at 1.
            lbl_TotalRepeatNum.Text = NumUpDown.Value.ToString();
            lbl_RepeatNum.Text = "1";

            checkBox_SetStartTimer.Checked = FileIO.SaveDataType.Current.ResourceSettings.IsStartTimerOn;
            // Converts the saved expiration value to text for the timer box.
            textBox_TimerExpiration.Text = Convert.ToString(FileIO.SaveDataType.Current.ResourceSettings.StartTimerExpiration);
            SetTimerChecked(true);

            // With no interface or a blank resource name the device is not queried: buttons go to
            // state 0 and no connection error is flagged, so simulation mode is not forced later.
            if (m_Interface == null || string.IsNullOrWhiteSpace(m_Interface.CurrentResourceName))
            {
                OutputbottonControl(0);
                _isConnectError = false;
            }
            else
            {

                // The message dialog stays open while the instrument is queried and is closed
                // after both the success path and the COMException path.
                _waveFrm.CreateMsgDlg();
                _isConnectError = false;
                try
                {

                    // The connection is opened only if not already connected; an open failure only
                    // sets the error flag, and the queries below still run.
                    if (!m_Interface.IsConnect())
                    {
                        try
                        {
                            m_Interface.VisaOpen();
                        }
                        catch
                        {
                            _isConnectError = true;
                        }
                    }

                    try
                    {
                        string sIdn = "";
                        // The identity reply must contain both "PCR" and "LE"; a reply missing
                        // either, or a failed query, sets the error flag without stopping the
                        // remaining queries.
                        if (m_PcrControl.IsIDN2(out sIdn))
                        {
                            if ((sIdn.IndexOf("PCR") == -1) || (sIdn.IndexOf("LE") == -1))
                            {
                              _isConnectError = true;
                            }
                        }
                        else
                        {
                            _isConnectError = true;
                        }

                        string sRet = null;
                        // A result of -1 or a null reply means the output state couldn't be read,
                        // so the buttons are reset to state 0 and the error flag is set.
                        int iChkConnect = m_PcrControl.IsOutPut(out sRet);
                        if (iChkConnect == -1 || sRet == null)
                        {
                            OutputbottonControl(0);
                            _isConnectError = true;
                        }

                        // Everything below needs an output-state reply. Wiring codes 0, 1 and 2
                        // set the single-phase, three-phase and single-phase three-wire labels;
                        // any other code leaves the label unchanged but is still stored in
                        // _isOutWire.
                        if (sRet != null)
                        {
                            int iState = m_Interface.GetWirMethod();
                            if (iState == 0)
                            {
                                toolStripStatusPhase2.Text = Properties.Resources.SinglePhase;
                            }
                            if (iState == 1)
                            {
                                toolStripStatusPhase2.Text = Properties.Resources.ThreePhase;
                            }
                            if (iState == 2)
                            {
                                toolStripStatusPhase2.Text = Properties.Resources.SinglePhase3W;
                            }
                            _isOutWire = iState;

                            string SRetMode = null;
                            m_PcrControl.IsMode(ref SRetMode);
                            // The mode reply is trimmed and its double quotes removed, e.g.
                            // "\"ACDC\"" followed by a newline becomes ACDC; the same text is kept
                            // in _isOutMode.
                            SRetMode = SRetMode.Trim().Replace("\"", "");
                            _isOutMode = SRetMode;

                            // The output-state reply is parsed as an integer to set the button
                            // state. The mode then chooses one of three branches: ACDC reads AC
                            // volts, DC volts and frequency; AC reads AC volts and frequency; any
                            // other mode is handled as DC.
                            OutputbottonControl(int.Parse(sRet));
                            if (SRetMode == "ACDC")
                            {
                                toolStripStatusMode.Text = "AC+DC";
                                lblOutputMode.Text = "AC+DC";

                                // SRetMode is reused as the reply buffer for each query; each
                                // reply is split on commas with one field per phase, U then V then
                                // W.
                                m_PcrControl.IsAcVoltDir(ref SRetMode);
                                string[] arVol = SRetMode.Split(',');
                                // For any wiring other than three-phase, only the first field is
                                // used and the U/V/W labels are disabled.
                                if (iState != 1)
                                {
                                    //単相
                                    labelO_U.Enabled = false;
                                    labelO_V.Enabled = false;
                                    labelO_W.Enabled = false;

                                    // Parsing uses the invariant culture and allows exponents, so
                                    // an instrument reply like "1.150E+02" becomes 115 and is
                                    // shown as "115.0".
                                    textBox_OutUVolt.Text = decimal.Parse(arVol[0], NumberStyles.AllowThousands
                                                                            | NumberStyles.AllowDecimalPoint
                                                                            | NumberStyles.AllowLeadingSign
                                                                            | NumberStyles.AllowTrailingSign
                                                                            | NumberStyles.AllowLeadingWhite
                                                                            | NumberStyles.AllowTrailingWhite
                                                                            | NumberStyles.AllowExponent
                                                                            , CultureInfo.InvariantCulture).ToString("f1");
                                }
                                else
                                {
                                    //３相
                                    labelO_U.Enabled = true;
                                    labelO_V.Enabled = true;
                                    labelO_W.Enabled = true;

                                    // In three-phase wiring the first three fields fill U, V and W
                                    // in that order, and the phase labels are enabled.
                                    textBox_OutUVolt.Text = decimal.Parse(arVol[0], NumberStyles.AllowThousands
                                                                            | NumberStyles.AllowDecimalPoint
                                                                            | NumberStyles.AllowLeadingSign
                                                                            | NumberStyles.AllowTrailingSign
                                                                            | NumberStyles.AllowLeadingWhite
                                                                            | NumberStyles.AllowTrailingWhite
                                                                            | NumberStyles.AllowExponent
                                                                            , CultureInfo.InvariantCulture).ToString("f1");
                                    textBox_OutVVolt.Text = decimal.Parse(arVol[1], NumberStyles.AllowThousands
                                                                            | NumberStyles.AllowDecimalPoint
                                                                            | NumberStyles.AllowLeadingSign
                                                                            | NumberStyles.AllowTrailingSign
                                                                            | NumberStyles.AllowLeadingWhite
                                                                            | NumberStyles.AllowTrailingWhite
                                                                            | NumberStyles.AllowExponent
                                                                            , CultureInfo.InvariantCulture).ToString("f1");
                                    textBox_OutWVolt.Text = decimal.Parse(arVol[2], NumberStyles.AllowThousands
                                                                            | NumberStyles.AllowDecimalPoint
                                                                            | NumberStyles.AllowLeadingSign
                                                                            | NumberStyles.AllowTrailingSign
                                                                            | NumberStyles.AllowLeadingWhite
                                                                            | NumberStyles.AllowTrailingWhite
                                                                            | NumberStyles.AllowExponent
                                                                            , CultureInfo.InvariantCulture).ToString("f1");
                                }

                                // The DC reply always fills the main DC box from its first field;
                                // the V and W DC boxes are filled only in three-phase wiring.
                                m_PcrControl.IsDcVoltDir(ref SRetMode);
                                arVol = SRetMode.Split(',');
                                textBox_OutDCVolt.Text = decimal.Parse(arVol[0], NumberStyles.AllowThousands
                                                                       | NumberStyles.AllowDecimalPoint
                                                                       | NumberStyles.AllowLeadingSign
                                                                       | NumberStyles.AllowTrailingSign
                                                                       | NumberStyles.AllowLeadingWhite
                                                                       | NumberStyles.AllowTrailingWhite
                                                                       | NumberStyles.AllowExponent
                                                                       , CultureInfo.InvariantCulture).ToString("f1");
                                if (iState == 1)
                                {
                                    textBox_OutDCVoltV.Text = decimal.Parse(arVol[1], NumberStyles.AllowThousands
                                                                            | NumberStyles.AllowDecimalPoint
                                                                            | NumberStyles.AllowLeadingSign
                                                                            | NumberStyles.AllowTrailingSign
                                                                            | NumberStyles.AllowLeadingWhite
                                                                            | NumberStyles.AllowTrailingWhite
                                                                            | NumberStyles.AllowExponent
                                                                            , CultureInfo.InvariantCulture).ToString("f1");
                                    textBox_OutDCVoltW.Text = decimal.Parse(arVol[2], NumberStyles.AllowThousands
                                                                            | NumberStyles.AllowDecimalPoint
                                                                            | NumberStyles.AllowLeadingSign
                                                                            | NumberStyles.AllowTrailingSign
                                                                            | NumberStyles.AllowLeadingWhite
                                                                            | NumberStyles.AllowTrailingWhite
                                                                            | NumberStyles.AllowExponent
                                                                            , CultureInfo.InvariantCulture).ToString("f1");
                                }


                                // Frequency comes from the first field with two decimals, e.g.
                                // "4.0000E+02" is shown as "400.00".
                                m_PcrControl.IsFreqDir(ref SRetMode);
                                arVol = SRetMode.Split(',');
                                textBox_OutFreq.Text = decimal.Parse(arVol[0], NumberStyles.AllowThousands
                                                                        | NumberStyles.AllowDecimalPoint
                                                                        | NumberStyles.AllowLeadingSign
                                                                        | NumberStyles.AllowTrailingSign
                                                                        | NumberStyles.AllowLeadingWhite
                                                                        | NumberStyles.AllowTrailingWhite
                                                                        | NumberStyles.AllowExponent
                                                                        , CultureInfo.InvariantCulture).ToString("f2");

                            }
                            else if (SRetMode == "AC")
                            {
                                // In AC mode the DC boxes are set to zero, whatever the saved
                                // settings held.
                                textBox_OutDCVolt.Text = (0.0).ToString("f1");
                                textBox_OutDCVoltV.Text = (0.0).ToString("f1");
                                textBox_OutDCVoltW.Text = (0.0).ToString("f1");

                                toolStripStatusMode.Text = "AC";
                                lblOutputMode.Text = "AC";

                                // As in the ACDC branch, three-phase fills U, V and W from the
                                // reply and enables the labels; other wirings use only the U
                                // field.
                                m_PcrControl.IsAcVoltDir(ref SRetMode);
                                string[] arVol = SRetMode.Split(',');
                                if (iState == 1)
                                {
                                    labelO_U.Enabled = true;
                                    labelO_V.Enabled = true;
                                    labelO_W.Enabled = true;

                                    textBox_OutUVolt.Text = decimal.Parse(arVol[0], NumberStyles.AllowThousands
                                                                            | NumberStyles.AllowDecimalPoint
                                                                            | NumberStyles.AllowLeadingSign
                                                                            | NumberStyles.AllowTrailingSign
                                                                            | NumberStyles.AllowLeadingWhite
                                                                            | NumberStyles.AllowTrailingWhite
                                                                            | NumberStyles.AllowExponent
                                                                            , CultureInfo.InvariantCulture).ToString("f1");
                                    textBox_OutVVolt.Text = decimal.Parse(arVol[1], NumberStyles.AllowThousands
                                                                            | NumberStyles.AllowDecimalPoint
                                                                            | NumberStyles.AllowLeadingSign
                                                                            | NumberStyles.AllowTrailingSign
                                                                            | NumberStyles.AllowLeadingWhite
                                                                            | NumberStyles.AllowTrailingWhite
                                                                            | NumberStyles.AllowExponent
                                                                            , CultureInfo.InvariantCulture).ToString("f1");
                                    textBox_OutWVolt.Text = decimal.Parse(arVol[2], NumberStyles.AllowThousands
                                                                            | NumberStyles.AllowDecimalPoint
                                                                            | NumberStyles.AllowLeadingSign
                                                                            | NumberStyles.AllowTrailingSign
                                                                            | NumberStyles.AllowLeadingWhite
                                                                            | NumberStyles.AllowTrailingWhite
                                                                            | NumberStyles.AllowExponent
                                                                            , CultureInfo.InvariantCulture).ToString("f1");
                                }
                                else
                                {
                                    labelO_U.Enabled = false;
                                    labelO_V.Enabled = false;
                                    labelO_W.Enabled = false;

                                    textBox_OutUVolt.Text = decimal.Parse(arVol[0], NumberStyles.AllowThousands
                                                                            | NumberStyles.AllowDecimalPoint
                                                                            | NumberStyles.AllowLeadingSign
                                                                            | NumberStyles.AllowTrailingSign
                                                                            | NumberStyles.AllowLeadingWhite
                                                                            | NumberStyles.AllowTrailingWhite
                                                                            | NumberStyles.AllowExponent
                                                                            , CultureInfo.InvariantCulture).ToString("f1");
                                    // For wiring other than three-phase in AC mode, the V, W and
                                    // main DC voltage boxes are disabled; the three-phase path
                                    // here does not set their Enabled state.
                                    textBox_OutVVolt.Enabled = false;
                                    textBox_OutWVolt.Enabled = false;
                                    textBox_OutDCVolt.Enabled = false;

                                }
                                m_PcrControl.IsFreqDir(ref SRetMode);
                                arVol = SRetMode.Split(',');
                                textBox_OutFreq.Text = decimal.Parse(arVol[0], NumberStyles.AllowThousands
                                                                        | NumberStyles.AllowDecimalPoint
                                                                        | NumberStyles.AllowLeadingSign
                                                                        | NumberStyles.AllowTrailingSign
                                                                        | NumberStyles.AllowLeadingWhite
                                                                        | NumberStyles.AllowTrailingWhite
                                                                        | NumberStyles.AllowExponent
                                                                        , CultureInfo.InvariantCulture).ToString("f2");

                            }
                            else
                            {

                                // Any mode other than ACDC or AC is treated as DC: the AC boxes
                                // and frequency are reset to their fallback values, the phase
                                // labels are disabled, and only the first DC field is read.
                                textBox_OutUVolt.Text = (115.0).ToString("f1");
                                textBox_OutVVolt.Text = (115.0).ToString("f1");
                                textBox_OutWVolt.Text = (115.0).ToString("f1");
                                textBox_OutFreq.Text = (400.0).ToString("f2");
                                toolStripStatusMode.Text = "DC";
                                lblOutputMode.Text = "DC";
                                labelO_U.Enabled = false;
                                labelO_V.Enabled = false;
                                labelO_W.Enabled = false;
                                m_PcrControl.IsDcVoltDir(ref SRetMode);
                                string[] arVol = SRetMode.Split(',');
                                textBox_OutDCVolt.Text = decimal.Parse(arVol[0], NumberStyles.AllowThousands
                                                                        | NumberStyles.AllowDecimalPoint
                                                                        | NumberStyles.AllowLeadingSign
                                                                        | NumberStyles.AllowTrailingSign
                                                                        | NumberStyles.AllowLeadingWhite
                                                                        | NumberStyles.AllowTrailingWhite
                                                                        | NumberStyles.AllowExponent
                                                                        , CultureInfo.InvariantCulture).ToString("f1");
                                // All three AC voltage boxes are disabled in DC mode.
                                textBox_OutUVolt.Enabled = false;
                                textBox_OutVVolt.Enabled = false;
                                textBox_OutWVolt.Enabled = false;
                            }
                        }
                    }
                    finally
                    {
                        try
                        {
                            // The finally block closes the connection after the queries, whether
                            // they finished or threw; an error while closing is ignored so it
                            // cannot replace an exception already being thrown.
                            m_Interface.VisaClose();
                        }
                        catch
                        { }
                    }

                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    // Only a COMException is handled here: an error message is shown, the
                    // connection is closed and marked as not connected, and the error flag is set.
                    MessageBox.Show(this, Properties.Resources.FailedToOpenResource, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_Interface.VisaClose();
                    m_Interface.ConnectFalse();
                    _isConnectError = true;
                }

                // Closes the query dialog on both the normal path and the COMException path.
                _waveFrm.CloseMsgDlg();

            }
            
                      
            // The binding model is built after the device queries and receives m_PcrControl, which
            // can be null if initialisation failed.
            _bindings = new MainFormBindingModel(m_PcrControl, this);
            // A missing standards file is reported, but loading continues.
            if (!_bindings.HasStandards)
            {
                MessageBox.Show(this, Resources.MainFormResources.DefaultXmlFileNotFound, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            mainFormBindingModelBindingSource.DataSource = _bindings;
            // APPEND TEST SECTION START //
            while(dataGrid_TestList.Columns.Count > 3){
                dataGrid_TestList.Columns.RemoveAt(3);
            }
            // SetStepList reads _bindings, so it must run after _bindings is assigned.
            SetStepList();
            //現在実行中のテスト・ステップに表示を合わせる
            _bindings.PropertyChanged += (sender, epc) =>
            {
                if (epc.PropertyName == "CurrentStepNumber")
                {
                    // The grid position is clamped to the last row, e.g. with 5 rows and step
                    // number 7 the position becomes 4.
                    stepDataBindingSource.Position = Math.Min(stepDataBindingSource.Count - 1, _bindings.CurrentStepNumber);
                }
                if (epc.PropertyName == "TransTestNumber")
                {
                    // The test-list position is clamped the same way when the running test number
                    // changes.
                    currentTestsBindingSource.Position = Math.Min(currentTestsBindingSource.Count - 1, _bindings.TransTestNumber);
                }
            };
            // APPEND TEST SECTION END //

            wusb = new Wkusb();
            // If any connection check failed, the second message dialog is created and the
            // simulation checkbox and label are switched on.
            if (_isConnectError)
            {
                _waveFrm.CreateMsgDlg2();
                chb_sim.Checked = true;
                lbl_sim.Visible = true;
            }

        }

        #endregion

        /// <summary>
        /// Creates the interface, initialises it, and wraps it in PcrControl, then enables Start,
        /// disables Abort and allows the form to close. Any exception shows a message and is
        /// swallowed. Fields already assigned keep their values: if KIVisa_Initialise throws,
        /// m_Interface is set but m_PcrControl is not replaced, and the button states are not
        /// changed.
        /// </summary>
        private void SD012_PCR_Initialise()
        {
            try
            {
                m_Interface = new Interface();
                m_Interface.KIVisa_Initialise();
                m_PcrControl = new PcrControl(m_Interface);
                button_Start.Enabled = true;
                button_Abort.Enabled = false;
                CloseEnabled = true;
            }
            catch
            {
                MessageBox.Show(this, Resources.MainFormResources.InitializationFailed, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region 20131211 add

        /// <summary>
        /// Returns 0 only when a resource name is set, the device is not yet connected, and opening
        /// succeeds; otherwise it returns -1, including when a connection is already open.
        /// </summary>
        public int OpenConnection()
        {
            int Result = 0;

            if (m_Interface == null || string.IsNullOrWhiteSpace(m_Interface.CurrentResourceName))
            {
                Result = -1;
            }
            else
            {
                if (!m_Interface.IsConnect())
                {
                    try
                    {
                        m_Interface.VisaOpen();
                    }
                    catch
                    {
                        Result = -1;
                    }

                }
                else
                {
                    Result = -1;
                }
            }

            return Result;
        }

        /// <summary>
        /// Returns 0 only when a resource name is set, the device is connected, and closing
        /// succeeds; otherwise -1, including when the device is already disconnected.
        /// </summary>
        public int CloseConnection()
        {
            int Result = 0;

            if (m_Interface == null || string.IsNullOrWhiteSpace(m_Interface.CurrentResourceName))
            {
                Result = -1;
            }
            //Disconnect from device
            else if (m_Interface.IsConnect())
            {
                //disconnect
                try
                {
                    m_Interface.VisaClose();
                }
                catch
                {
                    Result = -1;
                }

            }
            else
            {
                //This device is already disconnected.
                Result = -1;
            }
            return Result;
        }
        #endregion

        /// <summary>
        /// Chooses one array of step-grid columns from _enableDataGridViewColumns by mode, then
        /// shows exactly those columns: index 2 for AC single-phase, 0 for DC, 1 or 4 for AC+DC
        /// depending on the single radio button, and 3 for any other mode.
        /// </summary>
        private void SetStepList()
        {
            //表示が3相3線である場合は、UVolts、VVolts、WVoltsを表示する
            DataGridViewColumn[] columns;
            // A null binding model is treated like AC single-phase, so this method can run before
            // the model is built.
            if (_bindings == null || _bindings.IsAcSinglePhase)
            {
                columns = _enableDataGridViewColumns[2];
            }
            else if (_bindings.IsDc)
            {
                columns = _enableDataGridViewColumns[0];
            }
            else if (_bindings.IsAcDc)
            {
                //AC+DCで単和
                if (radio_Single.Checked)
                { columns = _enableDataGridViewColumns[1]; }
                else
                { columns = _enableDataGridViewColumns[4]; }
                
            }
            else
            { columns = _enableDataGridViewColumns[3]; }

            foreach (var column in dataGrid_StepList.Columns.Cast<DataGridViewColumn>())
            {
                // A column is visible only if it is one of the chosen array's entries; every other
                // step column is hidden, including columns visible from an earlier mode.
                column.Visible = Array.IndexOf(columns, column) >= 0;
            }
        }
    }
}
