/*
 * Implements the step-list dialog: a grid of sequence steps that the user edits, clamps, adds and
 * deletes, plus controls to run a measurement, run the ticked steps as a test, switch the output
 * off and clear alarms. OnLoad takes the current test's step array into _steps, shows the grid
 * columns that fit the output mode and phase, and checks the instrument connection. Each edit
 * passes through CellEndEdit, which clamps the value with the range-check methods and records bad
 * cells in _bIsEditError so that OK and close stay locked. Add and delete rebuild the step array
 * and rebind the grid, and while _isSeqView is set every change is pushed to the sequence preview
 * on the shared wave form. FormClosing blocks any close other than Cancel while a jump target lies
 * past the last step or the first step ramps.
 */
using SD012_PCR_LE.BindingModel;
using System;
using System.Linq;
using System.Windows.Forms;
using FileIO;
using System.Drawing;
using SD012_PCR_LE.Controls;
using Common;

namespace  SD012_PCR_LE
{
    public partial class StepList : CloseDisablableForm
    {
        /// <summary>
        /// Column bound of _bIsEditError. Every column index that CellEndEdit can flag must stay
        /// below it; the designer defines 25 columns, indexes 0 to 24.
        /// </summary>
        const int EDIT_NUM = 30;      // 編集項目数を記録
        /// <summary>
        /// Row bound for _bIsEditError and m_TestRunStep, and the step-count cap that btnAdd
        /// enforces. The constructor reads it from LIST_ROW_MAX.
        /// </summary>
        int EDIT_ROW;         // 編集行数を記録
        /// <summary>
        /// One flag per [row, column] cell. CellEndEdit sets it for a blank or non-numeric entry
        /// and clears it when the cell gets a parsed number; while any flag is set, OK and close
        /// stay locked.
        /// </summary>
        bool[,] _bIsEditError; // 編集エラー
        ApplicationWindowSize swp;
        /// <summary>
        /// Created at the end of OnLoad. Both start buttons call ChkUsbDongle on it and refuse to
        /// run on any nonzero result.
        /// </summary>
        Wkusb wusb;
        /// <summary>
        /// Maps run order to grid row: entry k holds the row of the k-th ticked step.
        /// button_Test_Start_Click fills it and SetTestCell reads it.
        /// </summary>
        int[] m_TestRunStep;//テスト中ステップ番号
        /// <summary>
        /// Row of the last ticked step; SetTestCell moves the cursor here when it is given -1.
        /// </summary>
        int m_EndStep;//テスト中止ステップ番号

        /// <summary>
        /// The same array as _bindings.CurrentTest.StepData. btnAdd and btnDel replace both
        /// together, so tooltips, the wave dialog and the preview read the steps the grid shows.
        /// </summary>
        FileIO.StepDataType[] _steps;//ステップデータ
        /// <summary>
        /// Equal to the length of _steps. After each add or delete it is reloaded from
        /// CurrentTest.StepDataCount.
        /// </summary>
        int _stepcount;
        /// <summary>
        /// True while the sequence preview on the shared wave form is open. It gates every
        /// UpdateSeqView and MoveStep call, and any SeqViewStat event clears it.
        /// </summary>
        bool _isSeqView;
        /// <summary>
        /// Upper bound for TimeRangeCheck, loaded from settings in the constructor.
        /// </summary>
        double _timeMax;
        /// <summary>
        /// The cell that CellEndEdit last clamped. When _bChange is set, the next SelectionChanged
        /// moves the current cell back here once.
        /// </summary>
        int _editColumn;
        int _editRow;
        /// <summary>
        /// Set when CellEndEdit writes a clamped value; SelectionChanged clears it, so the
        /// snap-back happens at most once per edit.
        /// </summary>
        bool _bChange;

        public StepList()
        {
            // InitializeComponent must run first, because it creates the grid, the binding sources
            // and the buttons that the rest of the constructor and OnLoad use.
            InitializeComponent();
            // The row and time limits come back from the settings that StepList_FormClosing writes.
            EDIT_ROW = Properties.Settings.Default.LIST_ROW_MAX;
            _timeMax = Properties.Settings.Default.LIST_TIME_MAX;
            // Both arrays are sized by the row limit read just above, giving one slot per allowed
            // step.
            _bIsEditError = new bool[EDIT_ROW, EDIT_NUM];
            m_TestRunStep = new int[EDIT_ROW];
        }

        /// <summary>
        /// The path used when a binding model exists. The parameterless constructor on its own
        /// leaves _bindings unset.
        /// </summary>
        public StepList(BindingModel.StepListFormBindingModel bindings)
            : this()
        {
            // The designer's form-level binding source still holds only a type at this point.
            // Controls bound to IsThreePhase, the test names and CloseEnabled take their values
            // from this model only when OnLoad assigns it.
            this._bindings = bindings;
            // Mono follows no DataMember chain: the grid takes the step list itself, before its
            // handle is created and its columns are bound to the list's properties.
            this.currentStepsBindingSource.DataSource = bindings.CurrentSteps;
            // Mono's grid reads no IDataErrorInfo: an edited cell shows its step's error for its column.
            this.dataGrid_StepListEdit.CellEndEdit += (sender, e) => this.dataGrid_StepListEdit[e.ColumnIndex, e.RowIndex].ErrorText =
                ((System.ComponentModel.IDataErrorInfo)this.dataGrid_StepListEdit.Rows[e.RowIndex].DataBoundItem)[this.dataGrid_StepListEdit.Columns[e.ColumnIndex].DataPropertyName];
            // Gives the binding model a reference to this form. The Disposed handler below then
            // releases both the model and the wave-form subscription.
            this._bindings.SetStepList(this);
            // MainForm._waveFrm is a static, shared form that outlives this dialog. The handler is
            // removed on Disposed; otherwise the wave form would keep calling, and keep alive, a
            // disposed StepList.
            MainForm._waveFrm.SeqViewStat += _waveFrm_SeqViewStat;
            this.Disposed += (sender, e) =>
            {
                this._bindings.Dispose();
                MainForm._waveFrm.SeqViewStat -= _waveFrm_SeqViewStat;
            };
        }

        /// <summary>
        /// Prepares the dialog for the loaded test before it shows: error flags, the visible column
        /// set, the instrument state and the button states.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event before the setup below runs.
            base.OnLoad(e);

            // Starts with no cell flagged. Only CellEndEdit sets flags after this point.
            for (int i = 0; i < EDIT_ROW; i++)
            {
                for (int j = 0; j < EDIT_NUM; j++)
                {
                    this._bIsEditError[i, j] = false;
                }
            }

            if (this._bindings != null)
            {
                // From here, the test-name boxes, the V and W monitor boxes enabled by
                // IsThreePhase, and CloseEnabled bound to IsNotRunning take their values from the
                // model.
                this.stepListFormBindingModelBindingSource.DataSource = this._bindings;

                _steps = _bindings.CurrentTest.StepData;
                // Here _stepcount is the array length. btnAdd and btnDel later take it from
                // StepDataCount.
                _stepcount = _steps.Count();
                // Column visibility follows the output mode and phase. Three-phase shows the U, V
                // and W voltage and phase columns in place of the single AC voltage column. A mode
                // string other than these three leaves the designer's visibility unchanged.
                switch (_bindings.CurrentTest.OutputMode)//ACorDCmode設定
                {
                    case "AC":
                        // Both the single AC column and the U column bind AcVoltageU, so for
                        // either phase setting exactly one of them is visible.
                        acVoltageDataGridViewTextBoxColumn.Visible = !_bindings.IsThreePhase;
                        acVoltageUDataGridViewTextBoxColumn.Visible = _bindings.IsThreePhase;
                        acVoltageVDataGridViewTextBoxColumn.Visible = _bindings.IsThreePhase;
                        acVoltageWDataGridViewTextBoxColumn.Visible = _bindings.IsThreePhase;
                        UvphaseDataGridViewTextBoxColumn.Visible = _bindings.IsThreePhase;
                        UwphaseDataGridViewTextBoxColumn.Visible = _bindings.IsThreePhase;
                        dcVoltageDataGridViewTextBoxColumn.Visible = false;
                        dcVoltageVDataGridViewTextBoxColumn.Visible = false;
                        dcVoltageWDataGridViewTextBoxColumn.Visible = false;
                        timeDataGridViewTextBoxColumn.Visible = true;
                        acVoltageRampDataGridViewCheckBoxColumn.Visible = true;
                        dcVoltageRampDataGridViewCheckBoxColumn.Visible = false;
                        frequencyDataGridViewTextBoxColumn.Visible = true;
                        frequencyRampDataGridViewCheckBoxColumn.Visible = true;
                        outputDataGridViewCheckBoxColumn.Visible = true;
                        waveTypeNumberDataGridViewTextBoxColumn.Visible = true;
                        break;
                    // DC keeps only the single DC voltage, time, DC ramp and output columns.
                    // Frequency, wave number and the phase columns are hidden.
                    case "DC":
                        acVoltageDataGridViewTextBoxColumn.Visible = false;
                        acVoltageUDataGridViewTextBoxColumn.Visible = false;
                        acVoltageVDataGridViewTextBoxColumn.Visible = false;
                        acVoltageWDataGridViewTextBoxColumn.Visible = false;
                        dcVoltageDataGridViewTextBoxColumn.Visible = true;
                        dcVoltageDataGridViewTextBoxColumn.HeaderText = Properties.Resources.DcVolt;
                        dcVoltageVDataGridViewTextBoxColumn.Visible = false;
                        dcVoltageWDataGridViewTextBoxColumn.Visible = false;
                        timeDataGridViewTextBoxColumn.Visible = true;
                        acVoltageRampDataGridViewCheckBoxColumn.Visible = false;
                        dcVoltageRampDataGridViewCheckBoxColumn.Visible = true;
                        frequencyDataGridViewTextBoxColumn.Visible = false;
                        frequencyRampDataGridViewCheckBoxColumn.Visible = false;
                        outputDataGridViewCheckBoxColumn.Visible = true;
                        waveTypeNumberDataGridViewTextBoxColumn.Visible = false;
                        UvphaseDataGridViewTextBoxColumn.Visible = false;
                        UwphaseDataGridViewTextBoxColumn.Visible = false;
                        break;
                    case "AC+DC":
                        acVoltageDataGridViewTextBoxColumn.Visible = !_bindings.IsThreePhase;
                        acVoltageUDataGridViewTextBoxColumn.Visible = _bindings.IsThreePhase;
                        acVoltageVDataGridViewTextBoxColumn.Visible = _bindings.IsThreePhase;
                        acVoltageWDataGridViewTextBoxColumn.Visible = _bindings.IsThreePhase;
                        dcVoltageDataGridViewTextBoxColumn.Visible = true;
                        // The DC column header names the U phase only when the V and W DC columns
                        // are shown beside it.
                        dcVoltageDataGridViewTextBoxColumn.HeaderText = _bindings.IsThreePhase ? Properties.Resources.DcUVolt : Properties.Resources.DcVolt;
                        dcVoltageVDataGridViewTextBoxColumn.Visible = _bindings.IsThreePhase;
                        dcVoltageWDataGridViewTextBoxColumn.Visible = _bindings.IsThreePhase;
                        timeDataGridViewTextBoxColumn.Visible = true;
                        acVoltageRampDataGridViewCheckBoxColumn.Visible = true;
                        dcVoltageRampDataGridViewCheckBoxColumn.Visible = true;
                        frequencyDataGridViewTextBoxColumn.Visible = true;
                        frequencyRampDataGridViewCheckBoxColumn.Visible = true;
                        outputDataGridViewCheckBoxColumn.Visible = true;
                        waveTypeNumberDataGridViewTextBoxColumn.Visible = true;
                        UvphaseDataGridViewTextBoxColumn.Visible = _bindings.IsThreePhase;
                        UwphaseDataGridViewTextBoxColumn.Visible = _bindings.IsThreePhase;
                        break;
                }

                // Instrument checks run only outside simulation: first whether an interface is
                // selected, then the identity query. Alarms are cleared and the output label is
                // read from the device only when both pass. A failure only shows a message; the
                // dialog still opens.
                if (!_bindings._isSimulated)
                {
                    if (!_bindings.CheckConnect())
                    {
                        MessageBox.Show(this, Properties.Resources.RequestToSelectInterface, Properties.Resources.MessageBoxTitle,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (!_bindings.NonConnectIdn())
                    {
                        MessageBox.Show(this, Properties.Resources.FailedToOpenResource, Properties.Resources.MessageBoxTitle,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        //アラームクリア
                        _bindings._controller.ClearAlarm();
                        //出力状態
                        ChangeOutputStatus(_bindings._controller.IsOutputOn);
                    }
                }
            }


            // With no measurement and no test running, this enables OK, Cancel, close and
            // measurement start, and disables measurement stop.
            MesureGmnControl(false);
            // Test start stays disabled until a step is ticked. CellContentClick, CheckIsTest and
            // Check_Change_all turn it on.
            button_Test_Start.Enabled = false;
            lblOutputMode.Text = _bindings.OutputMode;
            wusb = new Wkusb();
        }


        /// <summary>
        /// The status value is ignored. Any SeqViewStat raised by the wave form marks the preview
        /// as closed, so later edits stop pushing data to it.
        /// </summary>
        void _waveFrm_SeqViewStat(short stat)
        {
            _isSeqView = false;
        }
        /// <summary>
        /// Column 0 is the unbound test-selection checkbox column. Clicks on other columns and on
        /// the header row (index -1) are ignored.
        /// </summary>
        private void dataGrid_StepListEdit_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 0)
                return;

            if (e.RowIndex == -1)
                return;

            // A checkbox cell that was never clicked holds null, which counts as unticked, so the
            // first click sets it to true. Later clicks toggle it.
            if (dataGrid_StepListEdit[0, e.RowIndex].Value == null)
            {
                dataGrid_StepListEdit[0, e.RowIndex].Value = true;
                this.button_Test_Start.Enabled = true;
            }
            else if ((bool)dataGrid_StepListEdit[0, e.RowIndex].Value)
            {
                dataGrid_StepListEdit[0, e.RowIndex].Value = false;
            }
            else
            {
                dataGrid_StepListEdit[0, e.RowIndex].Value = true;
            }

            // The start button is recomputed from every row, because a click that unticks the last
            // ticked row must disable it.
            CheckIsTest();
        }

        private void dataGrid_StepListEdit_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // In the designer's column order, indexes 10, 11, 13 and 14 are the AC ramp, DC ramp,
            // frequency ramp and output checkbox columns. Committing on the dirty event makes a
            // click take effect at once, not when the cell is left.
            if ((dataGrid_StepListEdit.CurrentCellAddress.X == 14) ||
                (dataGrid_StepListEdit.CurrentCellAddress.X == 13) ||
                (dataGrid_StepListEdit.CurrentCellAddress.X == 11) ||
                (dataGrid_StepListEdit.CurrentCellAddress.X == 10))
            {
                if (dataGrid_StepListEdit.IsCurrentCellDirty)
                {
                    int column = this.dataGrid_StepListEdit.CurrentCell.ColumnIndex;
                    int row = this.dataGrid_StepListEdit.CurrentCell.RowIndex;
                    // The first step may not ramp. Ticking any ramp box on row 0 is replaced with
                    // "false" before the commit. The output box on row 0 is left as clicked.
                    if (row == 0)
                    {
                        if ((column == 10) || (column == 11) || (column == 13))
                        {
                            this.dataGrid_StepListEdit.CurrentCell.Value = "false";
                        }
                    }
                    // Commits at once, so the preview refresh below sees the new checkbox value.
                    dataGrid_StepListEdit.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    if (_isSeqView)
                    {
                        UpdateSeqView();
                    }
                }
            }
        }

        private void CheckIsTest()
        {
            // One ticked row is enough to enable the start button. An empty grid leaves bTest
            // false and the button disabled.
            bool bTest = false;
            if (dataGrid_StepListEdit.RowCount < 0)
            {
                return;
            }

            for (int i = 0; i < dataGrid_StepListEdit.RowCount; i++)
            {
                if (dataGrid_StepListEdit[0, i].Value != null)
                {
                    if ((bool)dataGrid_StepListEdit[0, i].Value)
                    {
                        bTest = true;
                    }
                }
            }

            if (bTest)
                this.button_Test_Start.Enabled = true;
            else
                this.button_Test_Start.Enabled = false;
        }

        private void button_Test_Stop_Click(object sender, EventArgs e)
        {
            // Clearing the active control takes focus off any text box or grid editor first, so a
            // pending edit is applied before the test stops.
            this.ActiveControl = null;
            _bindings.StopTest();
        }

        private void currentStepsBindingSource_CurrentChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Locks the dialog while a test runs. When the test ends, OK, Cancel and close come back
        /// only if no measurement is running, because MesureGmnControl keeps them locked during a
        /// measurement.
        /// </summary>
        public void TestRunGmnControl(bool istest)
        {
            if (!istest && !_bindings.IsMeasuring)
            {
                this.CloseEnabled = !istest;
                OKButton.Enabled = !istest;
                this.Cancel_Button.Enabled = !istest;
            }
            else if (istest)
            {
                this.CloseEnabled = !istest;
                OKButton.Enabled = !istest;
                this.Cancel_Button.Enabled = !istest;
            }

            // The grid and select-all are disabled whenever istest is true, so steps cannot be
            // edited or ticked during a test.
            dataGrid_StepListEdit.Enabled = !istest;

            // The start and stop buttons are reset here only when the test ends. While a test runs
            // they keep the state set by other calls such as TestStopGmnControl.
            if (!istest)
            {
                button_Test_Stop.Enabled = istest;
                button_Test_Start.Enabled = !istest;
            }
            checkBox_all.Enabled = !istest;

        }

        public void TestStopGmnControl(bool istest)
        {
            // Start and stop are always opposite: stop is enabled while istest is true and start
            // otherwise.
            button_Test_Stop.Enabled = istest;
            button_Test_Start.Enabled = !istest;
        }

        /// <summary>
        /// The measurement counterpart of TestRunGmnControl. Ending a measurement unlocks OK,
        /// Cancel and close only if no test is executing.
        /// </summary>
        public void MesureGmnControl(bool ismesure)
        {
            if (!ismesure && !_bindings._executing)
            {
                this.CloseEnabled = !ismesure;
                OKButton.Enabled = !ismesure;
                this.Cancel_Button.Enabled = !ismesure;
            }
            else if (ismesure)
            {
                this.CloseEnabled = !ismesure;
                OKButton.Enabled = !ismesure;
                this.Cancel_Button.Enabled = !ismesure;
            }

            // While measuring, start is disabled and red, and stop is enabled with a transparent
            // background. When idle, start is enabled and transparent, and stop is disabled and
            // lime.
            button_ST_MesSt.Enabled = !ismesure;
            if (ismesure)
            {
                button_ST_MesSp.BackColor = System.Drawing.Color.Transparent;
                button_ST_MesSt.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                button_ST_MesSp.BackColor = System.Drawing.Color.Lime;
                button_ST_MesSt.BackColor = System.Drawing.Color.Transparent;
            }
            button_ST_MesSp.Enabled = ismesure;
        }

        /// <summary>
        /// Both branches set CloseEnabled and OK to the opposite of hasError. Cancel is never
        /// touched, so the user can always leave with Cancel while an edit error remains.
        /// </summary>
        public void EditGmnControl(bool hasError)
        {
            if (!hasError)
            {
                this.CloseEnabled = !hasError;
                OKButton.Enabled = !hasError;
            }
            else if (hasError)
            {
                this.CloseEnabled = !hasError;
                OKButton.Enabled = !hasError;
            }
        }

        /// <summary>
        /// Copies the eleven readings into the monitor boxes in one call and always returns 0. The
        /// ref parameters are read but never written.
        /// </summary>
        public int MesureValue(ref string voltU, ref string voltV, ref string voltW, ref string currU, ref string currV, ref string currW, ref string powerU, ref string powerV, ref string powerW, ref string freq, ref string totalpower)
        {
            textBox_SL_U.Text = voltU;
            textBox_SL_V.Text = voltV;
            textBox_SL_W.Text = voltW;

            textBox_SC_U.Text = currU;
            textBox_SC_V.Text = currV;
            textBox_SC_W.Text = currW;
            textBox_SP_U.Text = powerU;
            textBox_SP_V.Text = powerV;
            textBox_SP_W.Text = powerW;
            textBox_SL_Freq.Text = freq;
            textBox_SL_TolPw.Text = totalpower;

            return 0;
        }

        /// <summary>
        /// This and the setters below are per-value forms of MesureValue; each sets one label or
        /// monitor box to the given text.
        /// </summary>
        internal void SetOutputMode(string text)
        {
            this.lblOutputMode.Text = text;
        }

        internal void SetVoltU(string text)
        {
            this.textBox_SL_U.Text = text;
        }

        internal void SetVoltV(string text)
        {
            this.textBox_SL_V.Text = text;
        }

        internal void SetVoltW(string text)
        {
            this.textBox_SL_W.Text = text;
        }

        internal void SetCurrU(string text)
        {
            this.textBox_SC_U.Text = text;
        }

        internal void SetCurrV(string text)
        {
            this.textBox_SC_V.Text = text;
        }

        internal void SetCurrW(string text)
        {
            this.textBox_SC_W.Text = text;
        }

        internal void SetPowerU(string text)
        {
            this.textBox_SP_U.Text = text;
        }

        internal void SetPowerV(string text)
        {
            this.textBox_SP_V.Text = text;
        }

        internal void SetPowerW(string text)
        {
            this.textBox_SP_W.Text = text;
        }

        internal void SetFreq(string text)
        {
            this.textBox_SL_Freq.Text = text;
        }

        internal void SetTolPw(string text)
        {
            this.textBox_SL_TolPw.Text = text;
        }

        /// <summary>
        /// This ends the measurement, reports a connection failure and shows output OFF; text is
        /// not used. ConnectionErrorSilent does the same without a dialog, and ExecError shows the
        /// given text instead.
        /// </summary>
        internal void ConnectionError(string text)
        {
            _bindings.EndMeasure();
            MessageBox.Show(this, Properties.Resources.FailedConnectError,
                Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.ChangeOutputStatus(false);
        }

        internal void ConnectionErrorSilent(string text)
        {
            _bindings.EndMeasure();
            this.ChangeOutputStatus(false);
        }

        internal void ExecError(string text)
        {
            _bindings.EndMeasure();
            MessageBox.Show(this, text, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.ChangeOutputStatus(false);
        }

        /// <summary>
        /// The text is ignored. The call only switches the buttons and the close state to
        /// measuring.
        /// </summary>
        internal void StartMesure(string text)
        {
            MesureGmnControl(true);
        }

        /// <summary>
        /// Only the measurement start button is affected; stop and the other controls keep their
        /// state.
        /// </summary>
        internal void TestControl(bool cntrl)
        {
            this.button_ST_MesSt.Enabled = cntrl;
        }

        /// <summary>
        /// cntrl is ignored. The click goes through button_ST_MesSt_Click, so the dongle and
        /// connection checks run just as for a user click.
        /// </summary>
        public void MesureStart(bool cntrl)
        {
            this.button_ST_MesSt.PerformClick();
        }

        //テスト中の十字カーソル移動
        public void SetTestCell(int step)
        {
            // step is a run-order index. With rows 1, 3 and 4 ticked, m_TestRunStep begins {1, 3,
            // 4} and m_EndStep is 4. Step 1 puts the cursor on row 3, and -1 puts it on row 4.
            if (step != -1)
            {
                //テスト中ステップのCellにフォーカスをセットする
                dataGrid_StepListEdit.CurrentCell = dataGrid_StepListEdit[0, m_TestRunStep[step]];
            }
            else
            {
                dataGrid_StepListEdit.CurrentCell = dataGrid_StepListEdit[0, m_EndStep];
            }
        }
        #region "測定"
        private void button_ST_MesSt_Click(object sender, EventArgs e)
        {
            // The dongle check comes before anything touches the instrument. Any nonzero result
            // stops the measurement from starting.
            if (wusb.ChkUsbDongle() != 0)
            {
                MessageBox.Show(this, Properties.Resources.UsbKeyFail, Properties.Resources.MessageBoxTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //focusがtextboxにあるときは値変更を適応
            this.ActiveControl = null;

            // In simulation every instrument check is skipped and StartMeasure is called directly.
            if (!_bindings._isSimulated)
            {
                if (!_bindings.CheckConnect())
                {
                    MessageBox.Show(this, Properties.Resources.RequestToSelectInterface, Properties.Resources.MessageBoxTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The identity query is skipped while a test is executing, so a measurement can
                // start during a test without querying the device again.
                if (!_bindings._executing)
                {
                    if (!_bindings.NonConnectIdn())
                    {
                        MessageBox.Show(this, Properties.Resources.FailedToOpenResource, Properties.Resources.MessageBoxTitle,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            //アラームクリア
                _bindings._controller.ClearAlarm();
                // If reading the output state throws, the start is abandoned with the same
                // open-resource message as a failed identity query.
                try
                {
                    //出力状態
                    ChangeOutputStatus(_bindings._controller.IsOutputOn);
                }
                catch
                {
                    MessageBox.Show(this, Properties.Resources.FailedToOpenResource, Properties.Resources.MessageBoxTitle,
                             MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // StartMeasure's -1 is reported as an invalid wiring method. Any other result shows
            // nothing here.
            int result = _bindings.StartMeasure();
            if (result == -1)
            {
                MessageBox.Show(this, Properties.Resources.InvalidWiringMethod, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }




        private void button_ST_MesSp_Click(object sender, EventArgs e)
        {
            //focusがtextboxにあるときは値変更を適応
            this.ActiveControl = null;

            _bindings.EndMeasure();
            
        }

        private void button_AlarmCls_Click(object sender, EventArgs e)
        {
            // In simulation this button does nothing. With hardware, the interface selection and
            // the identity query must both pass before ClearAlarm is sent.
            if (!_bindings._isSimulated)
            {
                if (!_bindings.CheckConnect())
                {
                    MessageBox.Show(this, Properties.Resources.RequestToSelectInterface, Properties.Resources.MessageBoxTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (!_bindings.NonConnectIdn())
                {
                    MessageBox.Show(this, Properties.Resources.FailedToOpenResource, Properties.Resources.MessageBoxTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //アラームクリア
                _bindings._controller.ClearAlarm();
            }
        }
        #endregion
        private void FormActivated(object sender, EventArgs e)
        {
            //focusがtextboxにあるときは値変更を適応
            this.ActiveControl = null;
        }

        /// <summary>
        /// Keeps the current cell in view as it moves right. Walking left from the current column
        /// over columns that are visible and on screen, it subtracts their widths from the grid's
        /// client width. Once the width runs out, it scrolls so that the last column that still
        /// fitted becomes the first one shown.
        /// </summary>
        private void dataGrid_StepListEdit_CurrentCellChanged(object sender, EventArgs e)
        {
            int headerWidth = 0;
            int gridWidth;
            int i, j;
            if (dataGrid_StepListEdit.Rows[0].HeaderCell.Visible)
            {
                headerWidth = dataGrid_StepListEdit.Rows[0].HeaderCell.Size.Width;
            }

            gridWidth = dataGrid_StepListEdit.ClientSize.Width - headerWidth;

            if (dataGrid_StepListEdit.CurrentCell != null)
            {
                i = dataGrid_StepListEdit.CurrentCell.ColumnIndex;
                j = i;

                // Example: client width 500, current column 12, and columns 12, 11 and 10 on
                // screen with widths 200, 200 and 150. The width drops to 300 (j=12), then 100
                // (j=11), then -50 at column 10, so column 11 becomes the first displayed. If the
                // width never runs out, nothing scrolls.
                while (i >= 0)
                {
                    if (dataGrid_StepListEdit.Columns[i].Visible && dataGrid_StepListEdit.Columns[i].Displayed)
                    {
                        gridWidth -= dataGrid_StepListEdit.Columns[i].Width;

                        if (gridWidth <= 0)
                        {
                            dataGrid_StepListEdit.FirstDisplayedScrollingColumnIndex = j;
                            break;
                        }
                        j = i;
                    }
                    --i;
                }
            }
            // Any change of the current cell refreshes the whole preview from _steps.
            if (_isSeqView)
            {
                UpdateSeqView();
            }
        }

        /// <summary>
        /// Two handlers listen to CellEndEdit: this one and the ErrorText lambda added in the
        /// constructor. This one is subscribed in InitializeComponent, so it runs first.
        /// </summary>
        private void dataGrid_StepListEdit_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            double value = 0;
            double result = 0;

            // Row and column come from CurrentCell. The range checks below, and VoltRangeCheck's
            // lookup of the row's other voltage, also read CurrentCell.
            int col = dataGrid_StepListEdit.CurrentCell.ColumnIndex;
            int row = dataGrid_StepListEdit.CurrentCell.RowIndex;

            if (col == 0)//checkBox
            {
                return;
            }
            object cellValue = dataGrid_StepListEdit.CurrentCell.Value;

            // Parsing uses the current culture. A null value throws on ToString and also lands in
            // the catch: null is not bool, it casts to a null string and counts as blank, so the
            // cell is flagged unless it is Jump or Loop.
            try
            {
                value = double.Parse(cellValue.ToString());//float
            }
            catch
            {
                // Checkbox cells hold a bool, which fails to parse as a double here. They return
                // without clamping and without touching the error flags.
                if (!(cellValue is bool))//除くCheckBox
                {
                    string val = (string)cellValue;
                    if (string.IsNullOrWhiteSpace(val))//nullか空白
                    {
                        // Jump and Loop may be left blank without an edit
                        // error. Any other blank or non-numeric entry flags the cell and locks OK
                        // and close.
                        if ((col != JUMP) && (col != LOOP))
                        {
                            _bIsEditError[row, col] = true;
                            EditGmnControl(true);
                        }
                        else
                        {
                            _bIsEditError[row, col] = false;
                            EditGmnControl(false);
                        }
                    }
                    else//数値以外の文字列
                    {
                        this._bIsEditError[row, col] = true;
                        EditGmnControl(true);
                    }

                    return;
                }
            }

            #region setValue

            // A parsed number always clears this cell's flag. OK and close are unlocked only when
            // no measurement is running, and the scan below locks them again if any other cell is
            // still flagged.
            this._bIsEditError[row, col] = false;

            if (!_bindings.IsMeasuring)
                EditGmnControl(false);

            // If the selection changes after the clamped value is written, SelectionChanged uses
            // these to put the current cell back on the edited cell once.
            _editColumn = col;
            _editRow = row;
            _bChange = false;

            // The break leaves only the inner loop, so EditGmnControl(true) may run once per
            // flagged row. The end result is the same lock.
            for (int i = 0; i < EDIT_ROW; i++)
            {
                for (int j = 0; j < EDIT_NUM; j++)
                {
                    if (this._bIsEditError[i, j])
                    {
                        EditGmnControl(true);
                        break;
                    }
                }
            }

            // Three-phase tests edit the U, V and W voltage columns 3 to 5 and the phase columns;
            // single-phase tests edit column 2. Each value is clamped, written back with fixed
            // decimals (one for volts, four for time, two for frequency, none for counts and
            // phases), and sets _bChange. Example: a frequency of 1500 becomes "999.90", and a
            // time of 0 becomes "0.0001".
            if (_bindings.IsThreePhase)
            {
                switch (_bindings.CurrentTest.OutputMode)
                {
                    case "AC":
                        switch (col)
                        {
                            case U_VOLT:
                                result = VoltRangeCheck(value, false);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f1");
                                _bChange = true;
                                break;
                            case V_VOLT:
                                result = VoltRangeCheck(value, false);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f1");
                                _bChange = true;
                                break;
                            case W_VOLT:
                                result = VoltRangeCheck(value, false);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f1");
                                _bChange = true;
                                break;
                            case TIME:
                                result = TimeRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f4");
                                _bChange = true;
                                break;
                            case FREQ:
                                result = FreqRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f2");
                                _bChange = true;
                                break;
                            // A wave-number edit does not set _bChange here; only single-phase AC
                            // does. The designer makes this column read-only, and btnWave writes
                            // it.
                            case WAVENO:
                                result = WaveNoRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f0");
                                break;
                            case JUMP:
                                result = JumpNoRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f0");
                                _bChange = true;
                                break;
                            case LOOP:
                                result = LoopRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f0");
                                _bChange = true;
                                break;
                            case UVPHASE:
                                result = PhaseRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f0");
                                _bChange = true;
                                break;
                            case UWPHASE:
                                result = PhaseRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f0");
                                _bChange = true;
                                break;
                        }
                        break;
                    case "AC+DC":
                        switch (col)
                        {
                            case U_VOLT:
                                result = VoltRangeCheck(value, false);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f1");
                                _bChange = true;
                                break;
                            case V_VOLT:
                                result = VoltRangeCheck(value, false);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f1");
                                _bChange = true;
                                break;
                            case W_VOLT:
                                result = VoltRangeCheck(value, false);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f1");
                                _bChange = true;
                                break;
                            // DC columns pass isDc true, so VoltRangeCheck limits the DC value
                            // against the AC voltage in the same row.
                            case DC_VOLT:
                                result = VoltRangeCheck(value, true);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f1");
                                _bChange = true;
                                break;
                            case DC_VOLTV:
                                result = VoltRangeCheck(value, true);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f1");
                                _bChange = true;
                                break;
                            case DC_VOLTW:
                                result = VoltRangeCheck(value, true);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f1");
                                _bChange = true;
                                break;
                            case TIME:
                                result = TimeRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f4");
                                _bChange = true;
                                break;
                            case FREQ:
                                result = FreqRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f2");
                                _bChange = true;
                                break;
                            case WAVENO:
                                result = WaveNoRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f0");
                                break;
                            case JUMP:
                                result = JumpNoRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f0");
                                _bChange = true;
                                break;
                            case LOOP:
                                result = LoopRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f0");
                                _bChange = true;
                                break;
                            case UVPHASE:
                                result = PhaseRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f0");
                                _bChange = true;
                                break;
                            case UWPHASE:
                                result = PhaseRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f0");
                                _bChange = true;
                                break;
                        }
                        break;
                }
            }
            else
            {
                switch (_bindings.CurrentTest.OutputMode)
                {
                    case "AC":
                        switch (col)
                        {
                            case AC_VOLT:
                                result = VoltRangeCheck(value, false);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f1");
                                _bChange = true;
                                break;
                            case TIME:
                                result = TimeRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f4");
                                _bChange = true;
                                break;
                            case FREQ:
                                result = FreqRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f2");
                                _bChange = true;
                                break;
                            case WAVENO:
                                result = WaveNoRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f0");
                                _bChange = true;
                                break;
                            case JUMP:
                                result = JumpNoRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f0");
                                _bChange = true;
                                break;
                            case LOOP:
                                result = LoopRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f0");
                                _bChange = true;
                                break;
                            // In single-phase AC the phase columns are hidden, and edits to them
                            // are neither clamped nor reformatted.
                            case UVPHASE:
                            case UWPHASE:
                            default:
                                break;
                        }
                        break;
                    case "DC":
                        switch (col)
                        {
                            case DC_VOLT:
                                result = VoltRangeCheck(value, true);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f1");
                                _bChange = true;
                                break;
                            case TIME:
                                result = TimeRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f4");
                                _bChange = true;
                                break;
                            case WAVENO:
                                result = WaveNoRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f0");
                                break;
                            case JUMP:
                                result = JumpNoRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f0");
                                _bChange = true;
                                break;
                            case LOOP:
                                result = LoopRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f0");
                                _bChange = true;
                                break;
                            default:
                                break;
                        }
                        break;

                    case "AC+DC":
                        switch (col)
                        {
                            case AC_VOLT:
                                result = VoltRangeCheck(value, false);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f1");
                                _bChange = true;
                                break;
                            case DC_VOLT:
                                result = VoltRangeCheck(value, true);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f1");
                                _bChange = true;
                                break;
                            case TIME:
                                result = TimeRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f4");
                                _bChange = true;
                                break;
                            case FREQ:
                                result = FreqRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f2");
                                _bChange = true;
                                break;
                            case WAVENO:
                                result = WaveNoRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f0");
                                break;
                            case JUMP:
                                result = JumpNoRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f0");
                                _bChange = true;
                                break;
                            case LOOP:
                                result = LoopRangeCheck(value);
                                dataGrid_StepListEdit.CurrentCell.Value = result.ToString("f0");
                                _bChange = true;
                                break;
                            default:
                                break;
                        }
                        break;
                }
            }
            #endregion
            // After a clamp the preview is refreshed from _steps.
            if (_isSeqView)
            {
                UpdateSeqView();
            }

        }

        /// <summary>
        /// Clamps a voltage for the current mode and output range. The Normal range uses the lower
        /// limits; any other range uses the wider ones (±431.0 for DC and the CONST maximum for
        /// AC). In AC+DC it reads the row's other voltage from the grid, so that the AC peak (AC ×
        /// √2) plus DC stays within the DC upper limit.
        /// </summary>
        public double VoltRangeCheck(double volt, bool isDc)
        {
            double limit;
            double Under_limit;
            double Cutback;

            double Outlimit;
            double OutUnder_limit;

            double DcLimit;
            double DcUnder_limit;
            double DcOutlimit;
            double DcOutUnder_limit;

            limit = CONST.VOLT_RENGE_L;              //AC/U/V/W Voltage
            Under_limit = CONST.MIN_ACVOLT_DBL;

            Outlimit = CONST.MAX_ACVOLT_DBL;
            OutUnder_limit = CONST.MIN_ACVOLT_DBL;

            DcLimit = 215.5;            //DC Voltage
            DcUnder_limit = -215.5;

            DcOutlimit = 431.0;
            DcOutUnder_limit = -431.0;

            // AC mode: a value below the CONST minimum becomes 0.0, not the minimum. A value above
            // the range's maximum becomes the maximum.
            if (_bindings.CurrentTest.OutputMode == "AC")
            {
                if (_bindings.CurrentTest.OutputRange == FileIO.OutputRange.Normal)
                {
                    if (volt < Under_limit)
                    {
                        volt = 0.0;
                    }
                    if (limit < volt)
                    {
                        volt = limit;
                    }
                }
                else
                {
                    if (volt < OutUnder_limit)
                    {
                        volt = 0.0;
                    }
                    if (Outlimit < volt)
                    {
                        volt = Outlimit;
                    }
                }
            }
            else if (_bindings.CurrentTest.OutputMode == "AC+DC")
            {
                var nIndex = dataGrid_StepListEdit.CurrentCell.RowIndex;
                // isDc says which side is being edited. The other side comes from the same row:
                // the AC value from column 2 (AcVoltageU) and the DC value from column 6.
                if (isDc)
                {
                    object val_obj = dataGrid_StepListEdit.Rows[nIndex].Cells[AC_VOLT].Value;

                    double ACVol;

                    try
                    {
                        ACVol = double.Parse(val_obj.ToString());//float
                    }
                    catch
                    {
                        // If the row's AC cell cannot be parsed, only the DC value's own range
                        // applies and the sum check is skipped.
                        if (_bindings.CurrentTest.OutputRange == FileIO.OutputRange.Normal)
                        {
                            if (DcUnder_limit > volt)
                            {
                                volt = DcUnder_limit;
                            }

                            if (volt > DcLimit)
                            {
                                volt = DcLimit;
                            }
                        }
                        else
                        {
                            if (DcOutUnder_limit > volt)
                            {
                                volt = DcOutUnder_limit;
                            }

                            if (volt > DcOutlimit)
                            {
                                volt = DcOutlimit;
                            }
                        }
                        return volt;
                    }

                    if (_bindings.CurrentTest.OutputRange == FileIO.OutputRange.Normal)
                    {
                        if (DcUnder_limit > volt)
                        {
                            volt = DcUnder_limit;
                        }

                        if (volt > DcLimit)
                        {
                            volt = DcLimit;
                        }
                        // Example, Normal range: AC 100 and DC 100 give 100 × 1.41421 + 100 =
                        // 241.42, above 215.5. DC therefore becomes 215.5 − 141.42 = 74.08 before
                        // MainForm.ToRoundDown is applied with one digit. Only the upper side is
                        // checked; a negative DC is not weighed against the AC peak.
                        Cutback = ACVol * Math.Sqrt(2) + volt;
                        if (Cutback > DcLimit)
                        {
                            Cutback = DcLimit;
                            volt = Cutback - ACVol * Math.Sqrt(2);
                            volt = MainForm.ToRoundDown(volt, 1);
                        }
                    }
                    else
                    {
                        if (DcOutUnder_limit > volt)
                        {
                            volt = DcOutUnder_limit;
                        }

                        if (volt > DcOutlimit)
                        {
                            volt = DcOutlimit;
                        }
                        // The same sum rule as the Normal range, with 431.0 as the ceiling.
                        // Example: AC 200 and DC 300 give 582.84, so DC becomes 431.0 − 282.84 =
                        // 148.16 before ToRoundDown.
                        Cutback = ACVol * Math.Sqrt(2) + volt;
                        if (Cutback > DcOutlimit)
                        {
                            Cutback = DcOutlimit;
                            volt = Cutback - ACVol * Math.Sqrt(2);
                            volt = MainForm.ToRoundDown(volt, 1);
                        }
                    }
                }
                else
                {
                    object val_obj = dataGrid_StepListEdit.Rows[nIndex].Cells[DC_VOLT].Value;

                    double DCVol;

                    try
                    {
                        DCVol = double.Parse(val_obj.ToString());//float
                    }
                    catch
                    {
                        // If the row's DC cell cannot be parsed, the AC value is kept between 0
                        // and its range maximum and no sum check is made.
                        if (_bindings.CurrentTest.OutputRange == FileIO.OutputRange.Normal)
                        {
                            if (0 > volt)
                            {
                                volt = 0;
                            }

                            if (volt > limit)
                            {
                                volt = limit;
                            }
                        }
                        else
                        {
                            if (0 > volt)
                            {
                                volt = 0;
                            }

                            if (volt > Outlimit)
                            {
                                volt = Outlimit;
                            }
                        }
                        return volt;
                    }

                    if (_bindings.CurrentTest.OutputRange == FileIO.OutputRange.Normal)
                    {
                        // In AC+DC, an AC value below 0 becomes 0; the CONST minimum used in pure
                        // AC mode is not applied here.
                        if (0 > volt)
                        {
                            volt = 0;
                        }

                        if (volt > limit)
                        {
                            volt = limit;
                        }
                        // Example, Normal range: DC 100 and AC 100 give 241.42, above 215.5, so AC
                        // becomes (215.5 − 100) / 1.41421 = 81.67 before ToRoundDown is applied
                        // with one digit.
                        Cutback = volt * Math.Sqrt(2) + DCVol;
                        if (Cutback > DcLimit)
                        {
                            Cutback = DcLimit;
                            volt = (Cutback - DCVol) / Math.Sqrt(2);
                            volt = MainForm.ToRoundDown(volt, 1);
                        }
                    }
                    else
                    {
                        if (0 > volt)
                        {
                            volt = 0;
                        }

                        if (volt > Outlimit)
                        {
                            volt = Outlimit;
                        }
                        Cutback = volt * Math.Sqrt(2) + DCVol;
                        if (Cutback > DcOutlimit)
                        {
                            Cutback = DcOutlimit;
                            volt = (Cutback - DCVol) / Math.Sqrt(2);
                            volt = MainForm.ToRoundDown(volt, 1);
                        }
                    }
                }
            }
            else
            {
                // DC mode, and any mode string other than AC or AC+DC: a value below the negative
                // limit becomes 0.0, not the limit. In the Normal range −300 gives 0.0, while −200
                // is kept.
                if (_bindings.CurrentTest.OutputRange == FileIO.OutputRange.Normal)
                {
                    if (volt < DcUnder_limit)
                    {
                        volt = 0.0;
                    }
                    if (DcLimit < volt)
                    {
                        volt = DcLimit;
                    }
                }
                else
                {
                    if (volt < DcOutUnder_limit)
                    {
                        volt = 0.0;
                    }
                    if (DcOutlimit < volt)
                    {
                        volt = DcOutlimit;
                    }
                }
            }


            return volt;
        }

        /// <summary>
        /// Clamps to [0.0001, _timeMax]. The minimum is applied last, so a saved maximum below
        /// 0.0001 still yields 0.0001. With _timeMax 999, an input of 1200 gives 999 and 0 gives
        /// 0.0001.
        /// </summary>
        public double TimeRangeCheck(double time)
        {
            var timeMax = _timeMax;
            double timeMin = 0.0001;

            if (time > timeMax)
            {
                time = timeMax;
            }
            if (time < timeMin)
            {
                time = timeMin;
            }

            return time;
        }

        /// <summary>
        /// Clamps to 1.0 to 999.9. CellEndEdit calls it only in AC and AC+DC, because DC rows have
        /// no frequency case.
        /// </summary>
        public double FreqRangeCheck(double Freq)
        {
            double FreqMax = 999.9;
            double FreqMin = 1.0;

            if (Freq > FreqMax)
            {
                Freq = FreqMax;
            }
            if (Freq < FreqMin)
            {
                Freq = FreqMin;
            }

            return Freq;
        }

        /// <summary>
        /// Clamps to whole-range 0 to 63; CellEndEdit then formats the result with no decimals.
        /// </summary>
        public double WaveNoRangeCheck(double WaveNo)
        {
            double WaveNoMax = 63;
            double WaveNoMin = 0;

            if (WaveNo > WaveNoMax)
            {
                WaveNo = WaveNoMax;
            }
            if (WaveNo < WaveNoMin)
            {
                WaveNo = WaveNoMin;
            }

            return WaveNo;
        }

        /// <summary>
        /// Jump targets must be existing step indexes: with 5 rows the range is 0 to 4, and an
        /// empty grid gives 0. The range is taken at edit time, so a later delete can leave a jump
        /// past the end; btnDel and FormClosing check for that.
        /// </summary>
        public double JumpNoRangeCheck(double JumpNo)
        {
            double JumpNoMax = dataGrid_StepListEdit.RowCount - 1;
            if (JumpNoMax < 0)
                JumpNoMax = 0;
            double JumpNoMin = 0;

            if (JumpNo > JumpNoMax)
            {
                JumpNo = JumpNoMax;
            }
            if (JumpNo < JumpNoMin)
            {
                JumpNo = JumpNoMin;
            }

            return JumpNo;
        }

        /// <summary>
        /// Clamps to 0 to 99999; a blank loop cell never reaches here, because CellEndEdit accepts
        /// it without a flag.
        /// </summary>
        public double LoopRangeCheck(double Loop)
        {
            double LoopMax = 99999;
            double LoopMin = 0;

            if (Loop > LoopMax)
            {
                Loop = LoopMax;
            }
            if (Loop < LoopMin)
            {
                Loop = LoopMin;
            }

            return Loop;
        }

        /// <summary>
        /// Phases are clamped, not wrapped: 360 becomes 359 and −10 becomes 0.
        /// </summary>
        public double PhaseRangeCheck(double Phase)
        {
            double PhaseMax = 359;
            double PhaseMin = 0;

            if (Phase > PhaseMax)
            {
                Phase = PhaseMax;
            }
            if (Phase < PhaseMin)
            {
                Phase = PhaseMin;
            }

            return Phase;
        }

        /// <summary>
        /// Fires on CheckedChanged, including when btnAdd or btnDel uncheck the box. Every row's
        /// test checkbox follows it, and the start button is enabled exactly when the box is
        /// checked.
        /// </summary>
        private void Check_Change_all(object sender, EventArgs e)
        {
            if (dataGrid_StepListEdit.RowCount < 0)
            {
                return;
            }

            for (int i = 0; i < dataGrid_StepListEdit.RowCount; i++)
            {
                dataGrid_StepListEdit[0, i].Value = checkBox_all.Checked;
            }
            if (checkBox_all.Checked)
                this.button_Test_Start.Enabled = true;
            else
                this.button_Test_Start.Enabled = false;
        }

        /// <summary>
        /// Builds the per-row selection and the run-order map, applies any pending edit, and then
        /// hands the selection to the binding model.
        /// </summary>
        private void button_Test_Start_Click(object sender, EventArgs e)
        {
            int testCnt = 0;

            if (wusb.ChkUsbDongle() != 0)
            {
                MessageBox.Show(this, Properties.Resources.UsbKeyFail,
                    Properties.Resources.MessageBoxTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // checkTest has one entry per grid row; unticked rows and never-clicked (null) rows
            // are false. Example: rows 0 to 4 with rows 1 and 3 ticked give {false, true, false,
            // true, false}, m_TestRunStep {1, 3} and m_EndStep 3.
            bool[] checkTest = new bool[dataGrid_StepListEdit.RowCount];
            for (int i = 0; i < dataGrid_StepListEdit.RowCount; i++)
            {
                if (dataGrid_StepListEdit[0, i].Value != null)
                {
                    if ((bool)dataGrid_StepListEdit[0, i].Value)
                    {
                        checkTest[i] = true;
                        m_TestRunStep[testCnt] = i;
                        m_EndStep = i;
                        testCnt++;
                    }
                    else
                    {
                        checkTest[i] = false;
                    }
                }
                else
                {
                    checkTest[i] = false;
                }
            }

            //focusがtextboxにあるときは値変更を適応
            this.ActiveControl = null;
            // The callback lets the model report a failure in a message box owned by this dialog.
            _bindings.Test(checkTest, (s) =>
            {
                MessageBox.Show(this, s, Properties.Resources.MessageBoxTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            });
        }


        #region 編集
        /// <summary>
        /// Inserts a copy of the current row just after it, up to EDIT_ROW steps. Example: steps 0
        /// to 3 with row 1 current give 0, 1, copy, 2, 3, renumbered 0 to 4. Jump values in other
        /// steps are not shifted.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (_stepcount >= EDIT_ROW)
            {
                return;
            }
            int index = dataGrid_StepListEdit.CurrentRow.Index;
            var result = MessageBox.Show(string.Format(Properties.Resources.IsStepAdd,
                index.ToString()), Properties.Resources.MessageBoxTitle,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (result != DialogResult.OK)
            {
                return;
            }
            var steps = new System.Collections.Generic.List<StepDataType>();
            for (int i = 0; i < _stepcount; i++)
            {
                steps.Add(_steps[i]);
                if (index == i)
                {
                    steps.Add(_steps[i].Clone());
                }
            }

            // The grid is rebound to new wrappers over the new list. Then the test gets the new
            // array and count, and IsEdit marks the test as changed.
            currentStepsBindingSource.DataSource = steps.Select(data => new StepDataBindingModel(data)).ToArray();
            _bindings.CurrentTest.StepData = steps.ToArray();
            _bindings.CurrentTest.StepDataCount = steps.Count;
            _bindings.IsEdit = true;
            _steps = _bindings.CurrentTest.StepData;
            _stepcount = _bindings.CurrentTest.StepDataCount;
            int stepnumber = 0;
            // The renumbering runs over _steps, which is the array just stored in the test, so the
            // stored steps are numbered 0 to count−1.
            for (int i = 0; i < _stepcount; i++)
            {
                _steps[i].Number = stepnumber++;
            }
            // Rebinding gives new rows whose test checkboxes are empty, so select-all and the
            // start button are reset to match.
            checkBox_all.Checked = false;
            this.button_Test_Start.Enabled = false;
            if (_isSeqView)
            {
                UpdateSeqView();
            }
        }
        /// <summary>
        /// Deletes the current row after the user confirms.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            // At least one step always remains.
            if (_stepcount <= 1)
            {
                return;
            }
            int cIndex = dataGrid_StepListEdit.CurrentRow.Index;
            var result = MessageBox.Show(string.Format(Properties.Resources.IsStepDel,
                cIndex.ToString()), Properties.Resources.MessageBoxTitle,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (result != DialogResult.OK)
            {
                return;
            }
            var steps = new System.Collections.Generic.List<StepDataType>();
            int stepnumber = 0;
            // Skips the current row and renumbers the rest in order. Example: deleting row 1 of
            // steps 0 to 3 leaves old steps 0, 2 and 3, numbered 0, 1 and 2.
            for (int i = 0; i < _stepcount; i++)
            {
                if (cIndex != i)
                {
                    _steps[i].Number = stepnumber++;
                    steps.Add(_steps[i]);
                }
            }
            if (_stepcount > 1)
            {
                currentStepsBindingSource.DataSource = steps.Select(data => new StepDataBindingModel(data)).ToArray();
                _bindings.CurrentTest.StepData = steps.ToArray();
                _bindings.CurrentTest.StepDataCount = steps.Count;
                _bindings.IsEdit = true;
                _steps = _bindings.CurrentTest.StepData;
                _stepcount = _bindings.CurrentTest.StepDataCount;
            }
            checkBox_all.Checked = false;
            this.button_Test_Start.Enabled = false;
            if (_isSeqView)
            {
                UpdateSeqView();
            }
            //Jump値チェック
            for (int i = 0; i < _stepcount; i++)
            {
                if (_steps[i].Jump >= _stepcount)
                {
                    MessageBox.Show(Properties.Resources.NotJumpMsg, Properties.Resources.MessageBoxTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                }
            }
        }
        /// <summary>
        /// Opens the shared wave form's arbitrary-wave dialog for the current step. Wave numbers
        /// used by other steps, except 0, are passed with their U, V and W file names; the first
        /// step that uses a number supplies its names.
        /// </summary>
        private void btnWave_Click(object sender, EventArgs e)
        {
            int index = dataGrid_StepListEdit.CurrentRow.Index;
            int i = 0;
            var wnos = new System.Collections.Generic.List<string>();
            var unames = new System.Collections.Generic.List<string>();
            var vnames = new System.Collections.Generic.List<string>();
            var wnames = new System.Collections.Generic.List<string>();
            foreach (var step in _steps)
            {
                if ((i != index) && (step.WaveTypeNumber != 0))
                {
                    if (!wnos.Contains(step.WaveTypeNumber.ToString()))
                    {
                        wnos.Add(step.WaveTypeNumber.ToString());
                        unames.Add(step.UphaseFileName);
                        vnames.Add(step.VphaseFileName);
                        wnames.Add(step.WphaseFileName);
                    }
                }
                i++;
            }


            short wiring = 0;


            // Mode values 0, 1 and 2 are sent for AC, DC and AC+DC. Wiring is 2 for three-phase AC
            // or AC+DC and 0 otherwise.
            switch (_bindings.CurrentTest.OutputMode)
            {
                case "AC":
                    MainForm._waveFrm.Mode(0);
                    if (_bindings.IsThreePhase)
                    {
                        wiring = 2;
                    }
                    break;
                case "DC":
                    MainForm._waveFrm.Mode(1);
                    break;
                case "AC+DC":
                    MainForm._waveFrm.Mode(2);
                    if (_bindings.IsThreePhase)
                    {
                        wiring = 2;
                    }
                    break;
            }
            MainForm._waveFrm.Wiring(wiring);

            MainForm._waveFrm.CheckWave(wnos.ToArray(), unames.ToArray(), vnames.ToArray(), wnames.ToArray());

            var no = _steps[index].WaveTypeNumber.ToString();
            var fname = _steps[index].UphaseFileName;
            var vfname = _steps[index].VphaseFileName;
            var wfname = _steps[index].WphaseFileName;
            MainForm._waveFrm.SetWaveU(no, fname);
            MainForm._waveFrm.SetWaveV(no, vfname);
            MainForm._waveFrm.SetWaveW(no, wfname);

            // The dialog is preloaded with this step's wave number, its file names and its U-phase
            // AC voltage.
            MainForm._waveFrm.SetVoltage((double)_steps[index].AcVoltageU);
            MainForm._waveFrm.ShowArbDlg();
            String rno, rfname;
            String vno, vfname_v;
            String wno, wfname_w;
            MainForm._waveFrm.GetWaveU(out rno, out rfname);
            MainForm._waveFrm.GetWaveV(out vno, out vfname_v);
            MainForm._waveFrm.GetWaveW(out wno, out wfname_w);
            // The step changes only if the wave number or any of the three file names came back
            // different; the returned V and W numbers are not compared. The wave-number cell is
            // read-only to the user, so it is set here directly.
            if ((no != rno) || (fname != rfname) || (vfname != vfname_v) || (wfname != wfname_w))
            {
                _steps[index].WaveTypeNumber = int.Parse(rno);
                _steps[index].UphaseFileName = rfname;
                _steps[index].VphaseFileName = vfname_v;
                _steps[index].WphaseFileName = wfname_w;
                _bindings.IsEdit = true;

                dataGrid_StepListEdit[WAVENO, index].Value = rno;
            }
            if (_isSeqView)
            {
                UpdateSeqView();
            }
        }

        /// <summary>
        /// Toggles the preview. Opening it sends the full step data at once.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            _isSeqView = !_isSeqView;
            if (_isSeqView)
            {
                MainForm._waveFrm.CreateSeqView();

                UpdateSeqView();
            }
            else
            {
                MainForm._waveFrm.CloseSeqView();
            }
        }

        /// <summary>
        /// Rebuilds the preview from _steps. It sets the wave form's mode and wiring, then sends
        /// each field as a string array with one slot per step in step order. Slots past the step
        /// count stay null, and phases that are not specified are sent as "-1".
        /// </summary>
        private void UpdateSeqView()
        {
            if (_isSeqView)
            {
                short wiring = 0;
                switch (_bindings.CurrentTest.OutputMode)
                {
                    case "AC":
                        MainForm._waveFrm.Mode(0);
                        if (_bindings.IsThreePhase)
                        {
                            wiring = 2;
                            MainForm._waveFrm.Wiring(2);
                        }
                        else
                            MainForm._waveFrm.Wiring(0);
                        break;
                    case "DC":
                        MainForm._waveFrm.Mode(1);
                        MainForm._waveFrm.Wiring(wiring);
                        break;
                    case "AC+DC":
                        MainForm._waveFrm.Mode(2);
                        if (_bindings.IsThreePhase)
                        {
                            wiring = 2;
                            MainForm._waveFrm.Wiring(2);
                        }
                        else
                            MainForm._waveFrm.Wiring(0);
                        break;
                    default:
                        break;
                }
                // The step count comes from the test's StepDataCount, which btnAdd and btnDel keep
                // equal to the length of _steps.
                short count = (short)_bindings.CurrentTest.StepDataCount;
                MainForm._waveFrm.StepCount(count);
                var time = new string[600];
                var dcU = new string[600];
                var acU = new string[600];
                var acV = new string[600];
                var acW = new string[600];
                var dcV = new string[600];
                var dcW = new string[600];
                var freqRamp = new string[600];
                var acRamp = new string[600];
                var freq = new string[600];
                var dcRamp = new string[600];
                var output = new string[600];
                var wno = new string[600];
                var wname = new string[600];
                var phU = new string[600];
                var phW = new string[600];
                var wnoV = new string[600];
                var wnameV = new string[600];
                var wnoW = new string[600];
                var wnameW = new string[600];
                int i = 0;

                foreach (var data in _steps)
                {
                    time[i] = data.Time.ToString();
                    if (_bindings.CurrentTest.OutputMode == "DC")
                    {
                        // In DC mode, dcU carries DcVoltage and acU carries AcVoltageU. dcRamp
                        // carries the DC ramp and acRamp the AC ramp. Below they go to
                        // StepVoltU, StepDcU, StepVoltRamp and StepDcRamp.
                        dcU[i] = data.DcVoltage.ToString();
                        acU[i] = data.AcVoltageU.ToString();
                        dcRamp[i] = data.DcVoltageRamp.ToString();
                        // A DC ramp on the first step is sent as "false", the same rule the grid
                        // applies to row 0.
                        if ((i == 0) && (data.DcVoltageRamp))
                        {
                            dcRamp[i] = "false";
                        }
                        acRamp[i] = data.AcVoltageRamp.ToString();
                    }
                    else
                    {
                        acU[i] = data.AcVoltageU.ToString();
                        acRamp[i] = data.AcVoltageRamp.ToString();
                        wno[i] = data.WaveTypeNumber.ToString();
                        wname[i] = data.UphaseFileName;
                        if (_bindings.IsThreePhase)
                        {
                            acV[i] = data.AcVoltageV.ToString();
                            acW[i] = data.AcVoltageW.ToString();

                            if (data.UVphaseSpecified)
                                phU[i] = data.UVphase.ToString();
                            else
                                phU[i] = "-1";

                            if (data.UWphaseSpecified)
                                phW[i] = data.UWphase.ToString();
                            else
                                phW[i] = "-1";

                            wnoV[i] = data.WaveTypeNumber.ToString();
                            wnameV[i] = data.VphaseFileName;
                            wnoW[i] = data.WaveTypeNumber.ToString();
                            wnameW[i] = data.WphaseFileName;
                        }
                        if (_bindings.CurrentTest.OutputMode == "AC+DC")
                        {
                            dcU[i] = data.DcVoltage.ToString();
                            dcRamp[i] = data.DcVoltageRamp.ToString();

                            if (_bindings.IsThreePhase)
                            {
                                dcV[i] = data.DcVoltageV.ToString();
                                dcW[i] = data.DcVoltageW.ToString();
                            }
                        }
                        freq[i] = data.Frequency.ToString();
                        freqRamp[i] = data.FrequencyRamp.ToString();
                    }
                    // The output flag is sent in every mode.
                    output[i] = data.Output.ToString();
                    i++;
                }
                MainForm._waveFrm.StepTime(time);
                if (_bindings.CurrentTest.OutputMode == "DC")
                {
                    MainForm._waveFrm.StepVoltU(dcU);
                    MainForm._waveFrm.StepDcU(acU);
                    MainForm._waveFrm.StepVoltRamp(dcRamp);
                    MainForm._waveFrm.StepDcRamp(acRamp);
                }
                else
                {
                    MainForm._waveFrm.StepVoltU(acU);
                    MainForm._waveFrm.StepVoltRamp(acRamp);
                    MainForm._waveFrm.StepWaveNoU(wno);
                    MainForm._waveFrm.StepWaveNameU(wname);
                    if (_bindings.IsThreePhase)
                    {
                        MainForm._waveFrm.StepVoltV(acV);
                        MainForm._waveFrm.StepVoltW(acW);
                        MainForm._waveFrm.StepPhaseUV(phU);
                        MainForm._waveFrm.StepPhaseUW(phW);
                        MainForm._waveFrm.StepWaveNoV(wnoV);
                        MainForm._waveFrm.StepWaveNameV(wnameV);
                        MainForm._waveFrm.StepWaveNoW(wnoW);
                        MainForm._waveFrm.StepWaveNameW(wnameW);
                    }
                    if (_bindings.CurrentTest.OutputMode == "AC+DC")
                    {
                        MainForm._waveFrm.StepDcU(dcU);
                        MainForm._waveFrm.StepDcRamp(dcRamp);
                        if (_bindings.IsThreePhase)
                        {
                            MainForm._waveFrm.StepDcV(dcV);
                            MainForm._waveFrm.StepDcW(dcW);
                        }
                    }
                    MainForm._waveFrm.StepFreq(freq);
                    MainForm._waveFrm.StepFreqRamp(freqRamp);
                }
                MainForm._waveFrm.StepOutOnOff(output);
                MainForm._waveFrm.UpdateSeqView();
            }
        }

        /// <summary>
        /// ON is shown in red and OFF in lime. The designer starts the label lime.
        /// </summary>
        public void ChangeOutputStatus(bool bOn)
        {
            if (bOn)
            {
                lblOutput.Text = Properties.Resources.OutputON;
                lblOutput.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                lblOutput.Text = Properties.Resources.OutputOFF;
                lblOutput.ForeColor = System.Drawing.Color.Lime;
            }
        }
        /// <summary>
        /// Sends OutputOff and then reads IsOutputOn back, so the label shows the state the device
        /// reports rather than an assumed OFF. In simulation nothing happens.
        /// </summary>
        private void button_ST_OutPOff_Click(object sender, EventArgs e)
        {
            if (!_bindings._isSimulated) {
                if (!_bindings.CheckConnect()) {
                    MessageBox.Show(this, Properties.Resources.RequestToSelectInterface, Properties.Resources.MessageBoxTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (!_bindings.NonConnectIdn()) {
                    MessageBox.Show(this, Properties.Resources.FailedToOpenResource, Properties.Resources.MessageBoxTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                this._bindings._controller.OutputOff();
                ChangeOutputStatus(this._bindings._controller.IsOutputOn);
            }
        }

        #endregion
        /// <summary>
        /// Any close other than Cancel validates the steps first. A jump at or past the step count,
        /// or a ramp on the first step, shows a warning and cancels the close. The row and time
        /// limits are saved only when the close goes ahead.
        /// </summary>
        private void StepList_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.Cancel)
            {
                for (var i = 0; i < _stepcount; i++)
                {
                    if (_steps[i].Jump >= _stepcount)
                    {
                        MessageBox.Show(Properties.Resources.NotJumpMsg, Properties.Resources.MessageBoxTitle,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Cancel = true;
                        return;
                    }
                    try
                    {
                        // The first-step ramp test sits inside the loop, so it repeats once per
                        // step until a warning ends the close; its result does not depend on i.
                        if (_steps[0].AcVoltageRamp || _steps[0].DcVoltageRamp || _steps[0].FrequencyRamp)
                        {
                            MessageBox.Show(Properties.Resources.StepMsg, Properties.Resources.MessageBoxTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                            return;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // Writes back the values read in the constructor. Nothing in this class changes them,
            // so the saved limits stay as loaded.
            Properties.Settings.Default.LIST_TIME_MAX = this._timeMax;
            Properties.Settings.Default.LIST_ROW_MAX = EDIT_ROW;
            Properties.Settings.Default.Save();
        }
        /// <summary>
        /// Each message-box helper uses a new top-most form, centred on screen, as the owner and
        /// disposes it after the answer. This one returns true only for Yes.
        /// </summary>
        public bool MsgBoxYesNo(string msg, MessageBoxIcon icon)
        {
            bool ret = false;

            using (var frm = new Form())
            {
                frm.TopMost = true;
                frm.StartPosition = FormStartPosition.CenterScreen;

                var result = MessageBox.Show(frm, msg, Properties.Resources.MessageBoxTitle,
                    MessageBoxButtons.YesNo, icon);

                if (result == DialogResult.Yes)
                {
                    ret = true;
                }
            }
            return ret;
        }
        /// <summary>
        /// Returns true only for OK. Closing the box any other way gives false.
        /// </summary>
        public bool MsgBoxOKCancel(string msg, MessageBoxIcon icon)
        {
            bool ret = false;

            using (var frm = new Form())
            {
                frm.TopMost = true;
                frm.StartPosition = FormStartPosition.CenterScreen;
                var result = MessageBox.Show(frm, msg, Properties.Resources.MessageBoxTitle,
                    MessageBoxButtons.OKCancel, icon);
                if (result == DialogResult.OK)
                    ret = true;
            }
            return ret;
        }
        /// <summary>
        /// Always returns true, whatever the user does with the box.
        /// </summary>
        public bool MsgBoxOK(string msg, MessageBoxIcon icon)
        {
            using (var frm = new Form())
            {
                frm.TopMost = true;
                frm.StartPosition = FormStartPosition.CenterScreen;
                MessageBox.Show(frm, msg, Properties.Resources.MessageBoxTitle,
                    MessageBoxButtons.OK, icon);
            }
            return true;
        }

        /// <summary>
        /// Only row changes made while the grid has focus move the preview. SetTestCell moves the
        /// cursor during a test while the grid is disabled, so those moves are not forwarded.
        /// </summary>
        private void dataGrid_StepListEdit_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGrid_StepListEdit.Focused)
            {
                if (_isSeqView)
                {
                    MainForm._waveFrm.MoveStep((short)e.RowIndex);
                }
            }
        }

        /// <summary>
        /// Wave-number cells with a nonzero number show the step's file names, one line per phase
        /// in three-phase. The catch drops rows with no step behind them. On row 0, the ramp
        /// columns 10, 11 and 13 show the StepMsg warning that FormClosing also uses.
        /// </summary>
        private void dataGrid_StepListEdit_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.ColumnIndex == WAVENO)
            {
                try
                {
                    if (_steps[e.RowIndex].WaveTypeNumber != 0)
                    {
                        if (_bindings.IsThreePhase)
                        {
                            e.ToolTipText = "U: " + _steps[e.RowIndex].UphaseFileName;
                            e.ToolTipText += "\nV: " + _steps[e.RowIndex].VphaseFileName;
                            e.ToolTipText += "\nW: " + _steps[e.RowIndex].WphaseFileName;
                        }
                        else
                        {
                            e.ToolTipText = _steps[e.RowIndex].UphaseFileName;
                        }
                    }
                }
                catch { }
            }
            else if (e.RowIndex == 0)
            {
                if ((e.ColumnIndex == 10) || (e.ColumnIndex == 11) || (e.ColumnIndex == 13))
                {
                    e.ToolTipText = Properties.Resources.StepMsg;
                }
            }
        }

        /// <summary>
        /// Uses up the snap-back flag set by CellEndEdit. The flag is cleared before the move
        /// because setting CurrentCell raises SelectionChanged again.
        /// </summary>
        private void dataGrid_StepListEdit_SelectionChanged(object sender, EventArgs e)
        {
            if (_bChange)
            {
                _bChange = false;
                dataGrid_StepListEdit.CurrentCell = dataGrid_StepListEdit[_editColumn, _editRow];
            }
        }

        private void dataGrid_StepListEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is marked handled while the grid has the keyboard, so it does not move the
            // cursor to the next row.
            if (e.KeyData == Keys.Enter)
            {
                e.Handled = true;
            }
        }

        private void StepList_Disposed(object sender, EventArgs e) {
            this._bindings.Dispose();
        }
    }
}
