/*
 * Drives the main form through each stage of a test run and handles its menus and selection
 * events. A transfer is checked against the instrument first, then handed to _bindings.Transfer.
 * TransEnd starts the program when auto-run is on. Programfinish then either transfers the next
 * enabled test, starts the next repeat, or ends the run and restores the idle form. Shared state
 * lives in _bindings flags such as _isAutoRun, _isHandStop, _transTestNo and _transferTrigOut, and
 * in form fields such as _finalTestNo, _isOneRun and _isRestart. UpdateSeqView copies the current
 * test's steps into per-field string arrays for the sequence view, and the file and category
 * handlers ask before dirty user data is dropped.
 */
namespace SD012_PCR_LE
{
    #region Headers
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using FileIO;
    using SD012_PCR_LE.BindingModel.LogAndReports;
    using SD012_PCR_LE.Controls;
    using SD012_PCR_LE.Properties;
    using System.Threading;
    #endregion

    /// <summary>         
    ///    SD012 PCR 初期設定＆運転画面
    /// </summary>
    public partial class MainForm : CloseDisablableForm
    {
        /// <summary>
        /// Ends a run after a measurement error. The stop flags are set before AbortProgram, so
        /// they are already in place while it runs. The form then returns to its idle layout, the
        /// status box shows the error text, and the modal error box comes last, after all the state
        /// changes.
        /// </summary>
        internal void MeasureErrorWithText(string text)
        {
            this._bindings._isHandStop = true;               //手動中断処理フラグ
            this._bindings._isAutoRun = false;                  //自動実行フラグ
            // The callback body is empty, so any report AbortProgram passes to it is dropped here.
            this._bindings.AbortProgram((report) =>
            {
            });
            this._bindings._isHandStop = true;
            this.button_Start.BackColor = Color.Transparent;     //START押下表示(背景色)
            this.button_Start.Enabled = true;                  //START押下表示(ボタン活性状態)
            this.button_Abort.Enabled = false;
            //ABORT押下表示(ボタン非活性状態)
            this.RunPauseStop(false);
            this.CloseEnabled = true;                            //画面クローズ可否状態
            this.MaximizeBox = true;                             //画面拡大ボタン活性状態
            this.MinimizeBox = true;                             //画面縮小ボタン活性状態
            // Size.Empty removes the maximum size limit that ProgramStartGmn set to the window's
            // size during the run.
            this.MaximumSize = Size.Empty;                       //画面最大サイズ
            // Restores the minimum size kept in _FromMinSize; the abort, finish and transfer-stop
            // paths do the same.
            this.MinimumSize = this._FromMinSize;                //画面最小サイズ
            this.textBox_Status.Text = Properties.Resources.ErrStatus;      //現在状態に"ステータス(異常)" を表示する
            this._isRestart = false;
            // Each path that ends a run calls SetTimerChecked(true), matching the
            // SetTimerChecked(false) call in ProgramStartGmn.
            SetTimerChecked(true);
            MessageBox.Show(this, text, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);	// エラーダイアログ表示
        }

        /// <summary>
        /// プログラムの終了時に通知を受けます
        /// </summary>
        /// <param name="text">通知</param>
        internal void ProgramEnd(string text)
        {

            // The text argument is not used. Unlike ProgramAbort and MeasureErrorWithText, this
            // path leaves the buttons, window limits and flags untouched.
            this._bindings.AbortProgram((report) =>
            {
            });
        }


        /// <summary>
        /// プログラムの開始時に通知を受けます
        /// </summary>
        /// <param name="text">通知</param>
        internal void ProgramStartGmn(string text)
        {
            //STARTボタンを点灯状態、ボタンを無効にする
            this.button_Start.BackColor = Color.LightCoral;     //START押下表示(背景色)
            // Start stays disabled for the whole run. Only RunPauseStatus(true) or an end path
            // (abort, error, finish, stopped transfer) enables it again.
            this.button_Start.Enabled = false;                  //START押下表示(ボタン非活性状態)

            //ABORTボタンを有効状態にする
            this.button_Abort.Enabled = true;                   //ABORT押下表示(ボタン活性状態)

            //閉じるボタンをグレーにして、押下不可状態にする
            this.CloseEnabled = false;                          //画面クローズ可否状態

            //最小化、最大化、画面サイズ変更不可状態にする
            this.MaximizeBox = false;                           //画面拡大ボタン非活性状態
            this.MinimizeBox = false;                           //画面縮小ボタン非活性状態
            // Setting both the maximum and the minimum to the current size fixes the window at its
            // present size while a run is active. Every end path undoes this with Size.Empty and
            // _FromMinSize.
            this.MaximumSize = this.Size;                      //画面最大サイズ
            this.MinimumSize = this.Size;                      //画面最小サイズ

            // Paired with SetTimerChecked(true) in every end path, so these calls must stay
            // balanced if a new end path is added.
            SetTimerChecked(false);
        }

        /// <summary>
        /// スレッドで時分秒更新処理動作変更
        /// </summary>
        public void RunPauseStatus(bool ispause)
        {
            // The field is set opposite to the argument. For example, RunPauseStatus(true) shows
            // the PauseOn caption, enables Start and sets _isPause to false, while
            // RunPauseStatus(false) sets _isPause to true and leaves Start's Enabled state as it
            // was.
            if (ispause)
            {
                this.button_Start.Text = Properties.Resources.PauseOn;     //ボタンにPause→Resumeを表示
                this.button_Start.Enabled = true;               //ボタン活性状態(START ボタン活性状態)
                this._isPause = false;                          //Toolバーリストの無効化(Pause　false)
            }
            else
            {
                this.button_Start.Text = Properties.Resources.PauseOff;    //ボタンにResume→Pauseを表示
                this._isPause = true;                           //Toolバーリストの無効化(Pause　true)
            }
        }

        /// <summary>
        /// スレッドで時分秒ボタンW更新処理停止
        /// </summary>
        public void RunPauseStop(bool ispause)
        {
            // The ispause argument is ignored; whatever is passed, the caption goes back to Start.
            this.button_Start.Text = Properties.Resources.Start;              //ボタンにStart表示
        }

        /// <summary>
        /// プログラムの中断時に通知を受けます
        /// </summary>
        /// <param name="text">エラー内容</param>
        internal void ProgramAbort(string text)
        {
            // The output state is read back only when no session is open. A session is opened just
            // for that read and closed again. When one is already connected, only the form state
            // below is reset.
            if (!this.m_Interface.IsConnect())
            {
                try
                {
                    this.m_Interface.VisaOpen();
                    string outputValue = null;
                    // A -1 result first shows the output as OFF. If outputValue was also filled,
                    // the parsed value then decides the final button state.
                    int i = this.m_PcrControl.IsOutPut(out outputValue);
                    if (i == -1)
                    {
                        this.OutputbottonControl(0);
                    }

                    if (outputValue != null)
                    {
                        // outputValue holds the output state as text. int.Parse throws on anything that
                        // is not a number, and 1 means ON.
                        this.OutputbottonControl(int.Parse(outputValue));
                    }
                }
                finally
                {
                    // Errors from VisaClose are swallowed, so they cannot hide an exception from
                    // VisaOpen or IsOutPut. Those exceptions are not caught here and still reach
                    // the caller after the close.
                    try
                    {
                        this.m_Interface.VisaClose();
                    }
                    catch { }
                }
            }
            // Unlike MeasureErrorWithText, this path does not touch _isHandStop or the status
            // text, and it shows no dialog.
            this.button_Start.BackColor = Color.Transparent;     //START押下表示(背景色)
            // 「自動テスト」OFF
            this._bindings._isAutoRun = false;                   //自動実行フラグ
            this.button_Start.Enabled = true;                    //START押下表示(ボタン活性状態)
            this.button_Abort.Enabled = false;                   //ABORT押下表示(ボタン非活性状態)
            this.RunPauseStop(false);                            //START→Pause ボタン OFF
            this.CloseEnabled = true;                            //画面クローズ可否状態
            this.MaximizeBox = true;                             //画面拡大ボタン活性状態
            this.MinimizeBox = true;                             //画面縮小ボタン活性状態
            this.MaximumSize = Size.Empty;                       //画面最大サイズ
            this.MinimumSize = this._FromMinSize;                //画面最小サイズ
            this._isRestart = false;
            SetTimerChecked(true);
        }

        /// <summary>
        /// プログラムの終了時に通知を受けます
        /// </summary>
        /// <param name="text">エラー内容</param>
        internal void Programfinish(string text)
        {
            // n is the position in CurrentTests, disabled entries included, so it uses the same
            // indexing as _transTestNo and _finalTestNo.
            int n = 0;
            // Chaining to the next test or repeat happens only in automatic runs that were not
            // started by hand. Any other finish goes straight to the end-of-run code below.
            if (!this._isHand && this._bindings._isAutoRun)
            {
                // Both labels must hold integer text; int.Parse throws otherwise.
                int repeatnum = int.Parse(this.lbl_RepeatNum.Text);
                int totalrepeatnum = int.Parse(this.lbl_TotalRepeatNum.Text);
                
                // First pass: looks for the first enabled test after the one just transferred. For
                // tests [A on, B off, C on] with _transTestNo 0: A is skipped (0 is not > 0), B is
                // disabled, and C at n 2 is chosen. The next finish finds nothing after 2 and goes
                // on to the repeat logic.
                foreach (TestType c in this._bindings.CurrentTests)
                {
                    if (c.Enabled && n > this._bindings._transTestNo)
                    {
                        this._bindings._transTestNo = n;
                        // The session is opened and closed again straight away. The try/finally
                        // only makes sure the close runs even if the open throws.
                        if (!this.m_Interface.IsConnect())
                        {
                            try
                            {
                                this.m_Interface.VisaOpen();
                            }
                            finally
                            {
                                try
                                {
                                    this.m_Interface.VisaClose();
                                }
                                catch { }
                            }
                        }

                        // With automatic trigger out, the trigger is requested only for the last
                        // transfer of the whole run. That means the last repeat (repeatnum equals
                        // totalrepeatnum) and the last enabled test (_finalTestNo, set in
                        // button_Transfer_Click).
                        if (SaveDataType.Current.ResourceSettings.IsTriggerOutAuto)
                        {
                            if (repeatnum == totalrepeatnum)
                            { 
                                if (this._bindings._transTestNo == this._finalTestNo)
                                {
                                    this._bindings._transferTrigOut = true;									
                                }
                            }
                        }

                        // Returns after the transfer with the form still in its running layout.
                        // TransEnd is notified when the transfer ends and starts this test.
                        this._bindings.Transfer((string s) =>
                        {
                           MessageBox.Show(this, s, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        });
                        // Clearing _isOneRun sends the next repeat through Transfer, instead of
                        // restarting the loaded test directly in the branch at the _isOneRun check
                        // below.
                        this._isOneRun = false;
                        return;
                    }
                    n++;
                }
               
                // Reached only when no enabled test follows _transTestNo, so one pass over the
                // list is complete.
                this._bindings._skipReportInfo = true;

                n = 0;
                // Another pass runs while the repeat count is below the total. Example: label 2 of
                // 3 becomes 3 and the first enabled test is sent again. At 3 of 3 this branch is
                // skipped and the run ends.
                if (repeatnum < totalrepeatnum)
                {
                    this.lbl_RepeatNum.Text = (int.Parse(this.lbl_RepeatNum.Text) + 1).ToString();

                    // Second pass: takes the first enabled test and resets _transTestNo to its
                    // index.
                    foreach (TestType c in this._bindings.CurrentTests)
                    {
                        if (c.Enabled)
                        {
                            this._bindings._transTestNo = n;
                            // With _isOneRun set, the already-loaded test is restarted without a
                            // new transfer. The one exception is the last repeat when the first
                            // enabled test is also the final one: it falls through to Transfer so
                            // the trigger flag below goes with it.
                            if (this._isOneRun)
                            {
                                if (SaveDataType.Current.ResourceSettings.IsTriggerOutAuto)
                                {
                                    if (repeatnum + 1 < totalrepeatnum)
                                    {
                                        // The hand-stop flag is cleared before every StartProgram
                                        // call, as TransEnd also does.
                                        this._bindings._isHandStop = false;
                                        // A failed start shows its message through the callback
                                        // and clears _isRestart. The method still returns without
                                        // restoring the idle form.
                                        if (!this._bindings.StartProgram((string s) =>
                                        {
                                            MessageBox.Show(this, s, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }))
                                        {
                                            //失敗時ログ出力＆レポート出力
                                            this._isRestart = false;
                                        }
                                        return;
                                    }
                                    else
                                    {
                                        // Example: one enabled test at index 1, total 3, finishing
                                        // repeat 2. Here repeatnum+1 is 3, which is not less than
                                        // 3, and n equals _finalTestNo, so no direct start
                                        // happens. The code below sets _transferTrigOut and
                                        // transfers instead.
                                        if (n != this._finalTestNo)
                                        {
                                            this._bindings._isHandStop = false;
                                            if (!this._bindings.StartProgram((string s) =>
                                            {
                                                MessageBox.Show(this, s, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }))
                                            {
                                                //失敗時ログ出力＆レポート出力
                                                this._isRestart = false;
                                            }
                                            return;
                                        }
                                    }
                                }
                                else
                                {
                                    this._bindings._isHandStop = false;
                                    if (!this._bindings.StartProgram((string s) =>
                                    {
                                        MessageBox.Show(this, s, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }))
                                    {
                                        //失敗時ログ出力＆レポート出力
                                        this._isRestart = false;
                                    }
                                    return;
                                }
                            }

                            // Same trigger rule as the first pass, but repeatnum is the value read
                            // before the label was incremented, so repeatnum+1 is the repeat now
                            // starting.
                            if (SaveDataType.Current.ResourceSettings.IsTriggerOutAuto)
                            {
                                if (repeatnum + 1 == totalrepeatnum)
                                {
                                    if (n == this._finalTestNo)
                                    {
                                        this._bindings._transferTrigOut = true;
                                    }
                                }
                            }

                            this._bindings.Transfer((string s) =>
                            {
                                MessageBox.Show(this, s, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            });
                            // Only the first enabled test is handled; the return leaves the rest
                            // of the sequence to later finish notifications.
                            return;
                        }
                        n++;
                    }
                }
            }

            // LastStepListSet gets the current test's step count only when the run was not stopped
            // by hand.
            if (!this._bindings._isHandStop)
            {
                this._bindings.LastStepListSet(this._bindings.CurrentTest.StepDataCount);
            }

            // Reached for a hand-started run, a non-automatic run, or once the last repeat of the
            // last enabled test has finished.
            this._bindings.IsRunning = false;
           // May switch the output off and updates the ON/OFF buttons from the device before any
           // report opens.
           this.CheckOutputStatusGmn("");
           // Reports open only when the IsReports setting is on. With several reports they open
           // modeless and this method keeps running.
           if (FileIO.SaveDataType.Current.ResourceSettings.IsReports)
           {
               //正常運転終了時レポートを表示
               showLastReports();
           }
          
                
            // 「自動テスト」OFF
            this._bindings._isAutoRun = false;                  //自動実行フラグ
            // Clearing _isHand here means the next run is treated as automatic again unless it is
            // marked otherwise.
            this._isHand = false;
            this.button_Start.BackColor = Color.Transparent;	//START押下表示(背景色)
            this.button_Start.Enabled = true;                  //START押下表示(ボタン活性状態)
            this.button_Abort.Enabled = false;                 //ABORT押下表示(ボタン非活性状態)
            this.RunPauseStop(false);                          //START→Pause ボタン OFF
            this.CloseEnabled = true;                          //画面クローズ可否状態
            this.MaximizeBox = true;                           //画面拡大ボタン活性状態
            this.MinimizeBox = true;                           //画面縮小ボタン活性状態
            this.MaximumSize = Size.Empty;                     //画面最大サイズ
            this.MinimumSize = this._FromMinSize;              //画面最小サイズ
            this._isRestart = false;
            SetTimerChecked(true);
            // Closes the session that CheckOutputStatusGmn may have left open; that method never
            // closes it itself.
            this.m_Interface.VisaClose();
        }

        /// <summary>
        /// Syncs the output buttons with the device, or with a fixed value in simulation; the text
        /// argument is not used. With IsOutputOff on, a connected device is first sent OutputOff.
        /// Simulation then shows OFF, while without IsOutputOff simulation shows ON. The session
        /// opened here is left open for the caller.
        /// </summary>
        internal void CheckOutputStatusGmn(string text)
        {
            if (SaveDataType.Current.ResourceSettings.IsOutputOff)
            {
                if (!this.chb_sim.Checked)
                {
                    if (!this.m_Interface.IsConnect())
                    {
                        this.m_Interface.VisaOpen();
                    }
					
					// The output state is read back after OutputOff, so the buttons show what the
					// device reports rather than assuming the command worked.
					this.m_PcrControl.OutputOff();

	                string outputValue = null;
	                int resultValue = this.m_PcrControl.IsOutPut(out outputValue);		// 出力ON/OFF状態取得
	                if (resultValue == -1)                                        // リモート/ローカル異常
	                {
	                    this.OutputbottonControl(0);
	                }
					
	                if (outputValue != null)
	                {
	                    // outputValue must parse as an integer; OutputbottonControl treats 1 as ON
	                    // and any other number as OFF.
	                    this.OutputbottonControl(int.Parse(outputValue));
	                }
				}
				else
				{
					// Simulation has no device to query, so the form shows the state the
					// IsOutputOff setting implies.
					this.OutputbottonControl(0);
				}
			}
			else
			{
				 if (!this.chb_sim.Checked)
                {
                    if (!this.m_Interface.IsConnect())
                    {
                        this.m_Interface.VisaOpen();
                    }

	                string outputValue = null;
	                int resultValue = this.m_PcrControl.IsOutPut(out outputValue);		// 出力ON/OFF状態取得
	                if (resultValue == -1)                                        // リモート/ローカル異常
	                {
	                    this.OutputbottonControl(0);
	                }
					
	                if (outputValue != null)
	                {
	                    this.OutputbottonControl(int.Parse(outputValue));				
					}
				}
				else
				{
					// In simulation without IsOutputOff, the output is shown as ON.
					this.OutputbottonControl(1);
				}
			}
        }

        #region ダイアログからのイベントの受け取り＋遅延実行＝ダイアログ中に非活性＆ファイルリスト更新可
        /// <summary>
        /// 転送終了時に通知を受けます
        /// </summary>
        /// <param name="istrns">通知</param>
        internal void TransEnd(bool istrns)
        {
            // The alarm clear button is enabled on every transfer end, whatever the outcome; the
            // istrns argument is not used.
            this.button_AlarmCls.Enabled = true;
            // 「自動テスト」ON
            if (this._bindings._isAutoRun && !this._bindings._isTransStop && !this._bindings._isTestCancel)
            {
                // Blocks the calling thread for 500 ms before StartProgram is called.
                Thread.Sleep(500);                              // 500msウェイトする
                this._bindings._isHandStop = false;             // 手動中斷無し
                // A failed start shows its message through the callback and clears _isRestart. The
                // form stays in its running layout.
                if (!this._bindings.StartProgram((string s) =>
                {
                    MessageBox.Show(this, s, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }))
                {
                    //失敗時ログ出力＆レポート出力
                    this._isRestart = false;
                }
            }
            else
            {
                // A stopped or cancelled transfer restores the idle form. When auto-run is off and
                // the transfer neither stopped nor was cancelled, nothing beyond the alarm button
                // changes here.
                if (this._bindings._isTransStop || this._bindings._isTestCancel)
                {
                    this._bindings.IsRunning = false;
                    this._bindings._isAutoRun = false;                  //自動実行フラグ
                    this._isHand = false;
                    this.button_Start.BackColor = Color.Transparent;	//START押下表示(背景色)
                    this.button_Start.Enabled = true;                  //START押下表示(ボタン活性状態)
                    this.button_Abort.Enabled = false;                 //ABORT押下表示(ボタン非活性状態)
                    this.RunPauseStop(false);                          //START→Pause ボタン OFF
                    this.CloseEnabled = true;                          //画面クローズ可否状態
                    this.MaximizeBox = true;                           //画面拡大ボタン活性状態
                    this.MinimizeBox = true;                           //画面縮小ボタン活性状態
                    this.MaximumSize = Size.Empty;                     //画面最大サイズ
                    this.MinimumSize = this._FromMinSize;              //画面最小サイズ
                    this._isRestart = false;
                    SetTimerChecked(true);
                }
            }
        }
        #endregion
        #region 基本設定メニュー "Setting" (基本設定をクリックしたとき)
        /// <summary>
        /// When a resource is selected, the wiring method is read before the dialog opens. If the
        /// session cannot be opened, the handler returns silently. Value 2 refuses the dialog with
        /// a message; any other value is kept in _isOutWire, which OutputbottonControl passes on.
        /// With no resource, the dialog opens without this check.
        /// </summary>
        private void remoteControlPanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.m_Interface != null && !String.IsNullOrWhiteSpace(this.m_Interface.CurrentResourceName))
            {
                if (!this.m_Interface.IsConnect())
                {
                    try
                    {
                        this.m_Interface.VisaOpen();
                    }
                    catch
                    {
                        return;
                    }
                }
                int wiringMethod = this.m_Interface.GetWirMethod();		// 配線方式取得
                switch (wiringMethod)
                {
                case 2:
                    MessageBox.Show(this, Properties.Resources.InvalidModeMethod2, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                default:
                    this._isOutWire = wiringMethod;
                    break;
                }
            }
            // The dialog gets the controller, the current monitor on/off value and this form.
            using (Setting setting = new Setting(this.m_PcrControl, this._monitoronoff, this))
            {
				setting.ShowDialog(this);
				// The monitor on/off choice is copied back into the field after the dialog closes,
				// so it persists to the next time the dialog opens.
				this._monitoronoff = setting._monitor_onoff;
            }
            // The wiring mode is read again after the dialog closes, so changes made in it show on
            // the form.
            this.GetMachineWireMode();
        }
        #endregion
        #region テスト編集ボタン "Edit..." (編集をクリックしたとき)
        private void button_Edit_Click(object sender, EventArgs e)
        {
            // The selected test's steps are edited on a copy. Only OK hands the copy back, and
            // UpdateTest keeps it only when a step was changed.
            var binding = this._bindings.CreateTestEditBinding();
            using (var dialog = new StepList(binding))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this._bindings.UpdateTest(binding);
                }
            }
        }
        #endregion
        /// <summary>
        /// The output state is read from the button colour. Red is set only by
        /// OutputbottonControl(1) and RunOutputStatus(true), so this follows either of them.
        /// </summary>
        public bool IsOutputButtonOn()
        {
            return this.button_On.BackColor == System.Drawing.Color.Red;
        }
        
        /// <summary>
        /// Only 1 counts as ON; 0, -1 or any other value shows OFF. Each state enables only the
        /// opposite button, so the user can only toggle. _isOutWire and _isOutMode should be set
        /// before this is called, since both are passed to OutPutOnWireCmnCntrl.
        /// </summary>
        public void OutputbottonControl(int output)
        {
            if (output == 1)
            {
                this.button_On.BackColor = System.Drawing.Color.Red;                    //出力ON時ボタンボタン色
                this.button_Off.BackColor = System.Drawing.Color.Transparent;          //出力OFF時ボタン色
                this.button_On.Enabled = false;                                        //出力ON非活性
                this.button_Off.Enabled = true;                                         //出力OFF活性化
                // Guarded because _bindings may be null when this runs; the buttons and wiring
                // call still run in that case.
                if (this._bindings != null)
                {
                    this._bindings.IsOutPutOff = false;
                }
                this.OutPutOnWireCmnCntrl(1, _isOutWire, _isOutMode);                       //出力ON＆配線方式
            }
            else
            {
                this.button_On.BackColor = System.Drawing.Color.Transparent;             //出力ON時ボタンボタン色
                this.button_Off.BackColor = Color.Lime;                  //出力OFF時ボタン色
                this.button_On.Enabled = true;                                         //出力ON活性化
                this.button_Off.Enabled = false;                                        //出力OFF非活性
                if (this._bindings != null)
                {
                    this._bindings.IsOutPutOff = true;
                }
                this.OutPutOnWireCmnCntrl(0, _isOutWire, _isOutMode);                      //出力OFF＆配線方式
            }
        }

        #region 運転中スレッドで出力ON/OFFを切り替える場合のメソッド
        /// <summary>
        /// 出力ON/OFFボタンの状態を画面に反映させます
        /// </summary>
        public void RunOutputStatus(bool isout)
        {
            // Changes only the colours. Unlike OutputbottonControl it leaves Enabled, IsOutPutOff
            // and the wiring call untouched, so it can follow output changes made during a run.
            if (isout)
            {
                this.button_On.BackColor = System.Drawing.Color.Red;        //出力ON時ボタンボタン色
                this.button_Off.BackColor = System.Drawing.Color.Transparent; //出力OFF時ボタン色
            }
            else
            {
                this.button_On.BackColor = System.Drawing.Color.Transparent;    //出力ON時ボタンボタン色
                this.button_Off.BackColor = System.Drawing.Color.Lime;         //出力OFF時ボタン色
            }
            // Refresh repaints at once instead of waiting for the next paint message.
            this.Refresh();
        }
        #endregion

        /// <summary>
        /// ステータスバーの "1φ/3φ" 表示欄の値を単相または三相にします
        /// </summary>
        public void OutputStatusBar(bool isout)
        {
            // true selects the single-phase caption, and false the three-phase one.
            if (isout)
            {
                this.toolStripStatusPhase2.Text = Properties.Resources.SinglePhase;
            }
            else
            {
                this.toolStripStatusPhase2.Text = Properties.Resources.ThreePhase;
            }
        }

        public void OutputStatusBarMode(String mode)
        {
            this.toolStripStatusMode.Text = mode;
            this.lblOutputMode.Text = mode;

            // The labels keep the text as given, but the copy stored for OutPutOnWireCmnCntrl has
            // the plus sign removed. For example, "AC+DC" becomes "ACDC", and "AC" or "DC" pass
            // through unchanged.
            this._isOutMode = mode.Replace("AC+DC", "ACDC");
        }


        #region 閉じるボタンが押された時のイベントを受け取る
        /// <summary>
        /// ウィンドウが閉じられた後に発生します
        /// </summary>
        /// <param name="e">イベント</param>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The sequence view is closed first when open. Then m_bClosing is set, dirty user data
            // may be saved, the repeat count and settings are written, and the window position is
            // stored before the base class raises FormClosed.
            if (_isSeqView == true)
            {
                _waveFrm.CloseSeqView();
            }
            // "クローズ"(閉じるボタンを押した時)のフラグを上げる
            m_bClosing = true;
            // The form is already closed at this point, so the save question is non-cancelable and
            // cannot keep the form open.
            this.SaveBeforeClosing();

            //繰り返し回数保存
            SaveDataType.Current.ResourceSettings.IsLoopCnt = (int)this.NumUpDown.Value;
            // Save comes after IsLoopCnt is set, so the current repeat count is part of what is
            // written.
            SaveDataType.Save();

			//ウインドウ位置書き込み
			swp.SaveWinPos();

			// Calling the base last raises FormClosed to other handlers only after all settings
			// are saved.
			base.OnFormClosed(e);
		}
        #endregion
        #region AC/DC選択 ラジオボタンがチェックされた時のイベントを受け取る
        /// <summary>
        /// Both radio handlers fire when the choice changes; only the newly checked button updates
        /// the status bar.
        /// </summary>
        private void radio_Single_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radio_Single.Checked)
            {
                this.toolStripStatusPhase2.Text = Properties.Resources.SinglePhase;
            }
        }

        private void radio_ThreePhase_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radio_ThreePhase.Checked)
            {
                this.toolStripStatusPhase2.Text = Properties.Resources.ThreePhase;
            }
        }
        #endregion
        /// <summary>
        /// The first displayed row is read before CurrentTest changes and put back afterwards, so
        /// changing the selection does not scroll the grid. The value is -1 when no row is shown,
        /// and then it is not restored.
        /// </summary>
        private void currentTestsBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            int firstRowNo = this.dataGrid_TestList.FirstDisplayedScrollingRowIndex;

            // The new current test drives the step list, the button states and the sequence view
            // below, so it must be set first.
            this._bindings.CurrentTest = (TestType)this.currentTestsBindingSource.Current;
            if (firstRowNo >= 0)
            {
                this.dataGrid_TestList.FirstDisplayedScrollingRowIndex = firstRowNo;
            }
            this.SetStepList();
            this.TransBottonControl();          // テスト項目の選択状態によってボタンを有効／無効にする
			this.rowIndexNow =this.currentTestsBindingSource.Position;
			// The sequence view is rebuilt only when the position really changed, since this event
			// can fire more than once for the same row.
			if (this.rowIndexNow != this.rowIndexOld)
			{
				this.rowIndexOld = this.rowIndexNow;
				this.UpdateSeqView();				
			}
        }
        
		/// <summary>
		/// Does nothing unless the sequence view is open. The mode is sent first: AC, then AC+DC,
		/// otherwise DC. Wiring is 0 for DC or single phase and 2 for three phase. Then the step
		/// count and one string array per step field are sent, and finally the view is told to
		/// redraw.
		/// </summary>
		public void UpdateSeqView()
		{
            // With no test selected (an empty test list) there are no steps to show.
            if (_isSeqView == true && this._bindings.CurrentTest != null)
            {
                if (this._bindings.IsAc)       // AC
                {
                    _waveFrm.Mode(0);
                }
                else if(this._bindings.IsAcDc)
                {
                    _waveFrm.Mode(2);
                }
                else
                {
                    _waveFrm.Mode(1);			// DC
                }

                if (this._bindings.IsDc)
                {
                    _waveFrm.Wiring( 0);
                }
                else if (this._bindings.IsSinglePhase)
                {
                    _waveFrm.Wiring( 0);        // Single
                }
                else
                {
                    _waveFrm.Wiring( 2);        // Three
                }
                
                // StepDataCount is cast to short before it is passed on.
                short Stepcnt = (short)this._bindings.CurrentTest.StepDataCount;
                _waveFrm.StepCount(Stepcnt);

                // ここでシーケンスパラメータを配列に変換し
                // _waveFrmのシーケンスパラメータ配列へブロック転送する。
                String[] steptime = new String[600];
                // Each array holds 600 entries. Entries for unused steps, and arrays for fields
                // the current mode does not use, stay null.
                String[] usteptime = new String[600];
                String[] vsteptime = new String[600];
                String[] wsteptime = new String[600];
                String[] dcusteptime = new String[600];
                String[] vdcusteptime = new String[600];        // AC+DC時に使用する
                String[] dcwsteptime = new String[600];         // AC+DC時に使用する
                String[] ufreqstep = new String[600];
                String[] uvsteptime = new String[600];
                String[] uwsteptime = new String[600];
                String[] outonoff = new String[600];
                String[] acudcramp = new String[600];
                String[] vdcramp = new String[600];
                String[] freqramp = new String[600];
                String[] uwaveno = new String[600];
                String[] uwavename = new String[600];
                String[] vwaveno = new String[600];
                String[] vwavename = new String[600];
                String[] wwaveno = new String[600];
                String[] wwavename = new String[600];

                // c indexes the 600-entry arrays, so a test must have at most 600 steps; step 601
                // would index past the end and throw IndexOutOfRangeException.
                ushort c = 0;   

                foreach (StepDataType stepdata in this._bindings.CurrentTest.StepData)
                {
                    steptime[c] = stepdata.Time.ToString();                 // ステップ時間

                    // In DC mode the sources are swapped. DcVoltage fills dcusteptime, which is
                    // sent as StepVoltU, while AcVoltageU fills usteptime, which is sent as
                    // StepDcU; the ramps are swapped the same way.
                    if (this._bindings.IsDc)
                    {
                        dcusteptime[c] = stepdata.DcVoltage.ToString();     // DC印加電圧U
                        usteptime[c] = stepdata.AcVoltageU.ToString();      // DC検出電圧U
                        vdcramp[c] = stepdata.DcVoltageRamp.ToString();     // DC印加電圧U Ramp
                        acudcramp[c] = stepdata.AcVoltageRamp.ToString();   // AC+DC検出電圧U Ramp
                    }
                    else
                    {
                        usteptime[c] = stepdata.AcVoltageU.ToString();      // AC印加電圧U
                        acudcramp[c] = stepdata.AcVoltageRamp.ToString();   // AC印加電圧u Ramp
                        uwaveno[c] = stepdata.WaveTypeNumber.ToString();
                        uwavename[c] = stepdata.UphaseFileName;
                        if (!this._bindings.IsSinglePhase)
                        {
                            vsteptime[c] = stepdata.AcVoltageV.ToString();      // AC印加電圧V
                            wsteptime[c] = stepdata.AcVoltageW.ToString();      // AC印加電圧W
                            if (stepdata.UVphaseSpecified)
                            {
                                uvsteptime[c] = stepdata.UVphase.ToString();    // UV相角
                            }
                            else
                            {
                                // "-1" stands in the array when no UV phase angle was specified;
                                // the UW angle uses the same rule.
                                uvsteptime[c] = "-1";
                            }
                            if (stepdata.UWphaseSpecified)
                            {
                                uwsteptime[c] = stepdata.UWphase.ToString();    // UW相角
                            }
                            else
                            {
                                uwsteptime[c] = "-1";
                            }
                            // The V and W phases get the same WaveTypeNumber as U; only the file
                            // names differ per phase.
                            vwaveno[c] = stepdata.WaveTypeNumber.ToString();
                            vwavename[c] = stepdata.VphaseFileName;
                            wwaveno[c] = stepdata.WaveTypeNumber.ToString();
                            wwavename[c] = stepdata.WphaseFileName;
                        }
                        ufreqstep[c] = stepdata.Frequency.ToString();       // 周波数
                        freqramp[c] = stepdata.FrequencyRamp.ToString();     // 周波数 Ramp

                        // AC+DC steps also carry DC values. V and W DC values are filled only for
                        // three phase.
                        if (this._bindings.IsAcDc)
                        {
                            dcusteptime[c] = stepdata.DcVoltage.ToString();     // DC印加電圧U
                            vdcramp[c] = stepdata.DcVoltageRamp.ToString();     // DC印加電圧U Ramp
                            if (!this._bindings.IsSinglePhase)
                            {
                                vdcusteptime[c] = stepdata.DcVoltageV.ToString();   // DC印加電圧V
                                dcwsteptime[c] = stepdata.DcVoltageW.ToString();    // DC印加電圧W
                            }
                        }
                    }

                    outonoff[c] = stepdata.Output.ToString();                // 出力

                    c++;        // ステップ数分最大600(step)まで＋＋
                }

                // Step times are sent in every mode; the other arrays are sent only where the mode
                // filled them.
                _waveFrm.StepTime(steptime);
                if (this._bindings.IsDc)
                {
                    _waveFrm.StepVoltU(dcusteptime);
                    _waveFrm.StepDcU(usteptime);
                    _waveFrm.StepVoltRamp(vdcramp);
                    _waveFrm.StepDcRamp(acudcramp);
                }
                else
                {
                    _waveFrm.StepVoltU(usteptime);
                    _waveFrm.StepVoltRamp(acudcramp);
                    _waveFrm.StepWaveNoU(uwaveno);
                    _waveFrm.StepWaveNameU(uwavename);
                    if (!this._bindings.IsSinglePhase)
                    {
                        _waveFrm.StepVoltV(vsteptime);
                        _waveFrm.StepVoltW(wsteptime);
                        _waveFrm.StepPhaseUV(uvsteptime);
                        _waveFrm.StepPhaseUW(uwsteptime);
                        _waveFrm.StepWaveNoV(vwaveno);
                        _waveFrm.StepWaveNameV(vwavename);
                        _waveFrm.StepWaveNoW(wwaveno);
                        _waveFrm.StepWaveNameW(wwavename);
                    }
                    _waveFrm.StepFreq(ufreqstep);
                    _waveFrm.StepFreqRamp(freqramp);

                    if (this._bindings.IsAcDc)
                    {
                        _waveFrm.StepDcU(dcusteptime);
                        _waveFrm.StepDcRamp(vdcramp);
                        if (!this._bindings.IsSinglePhase)
                        {
                            _waveFrm.StepDcV(vdcusteptime);
                            _waveFrm.StepDcW(dcwsteptime);
                        }
                    }
                }
                // The output ON/OFF column is sent in every mode, just before the redraw.
                _waveFrm.StepOutOnOff(outonoff);
                // The redraw comes after all arrays are sent, so the view draws with the full set
                // of values.
                _waveFrm.UpdateSeqView();
            }
		}

        #region 転送ボタン随伴処理　以下にはUIスレッドからのみ動作する処理を記述する
        /// <summary>
        /// 転送ボタンが押されたときに通知を受けます
        /// </summary>
        private void button_Transfer_Click()
        {
            // A real device must pass these checks before a transfer: a resource is selected, no
            // transfer is running, a session opens, the identification query answers, and the
            // wiring matches the phase setting. Every failure clears _isRestart and returns
            // without transferring.
            if (!this.chb_sim.Checked)
            {
                // VISAリソース確認
                if (this.m_Interface == null || String.IsNullOrWhiteSpace(this.m_Interface.CurrentResourceName))
                {
                    MessageBox.Show(this, Properties.Resources.RequestToSelectInterface, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this._isRestart = false;
                    return;
                }                
                if (this._bindings.Transfering)
                {
                    this._isRestart = false;
                    return; // ダイアログを出しても止まらないので、先に止める　2013/6/18
                }

                string sIdn = null;
                try
                {
                    if (!this.m_Interface.IsConnect())
                    {
                        try
                        {
                            this.m_Interface.VisaOpen();
                        }
                        catch
                        {
                            this._isRestart = false;
                            return;
                        }
                    }

                    // *IDN? is the standard SCPI identification query. A null reply is treated as
                    // a failure to open the resource.
                    sIdn = this.m_Interface.VisaWriteSync("*IDN?");     // IDN照合情報
                    if (sIdn == null)
                    {
                        MessageBox.Show(this, Properties.Resources.FailedToOpenResource, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.m_Interface.VisaClose();
                        this._isRestart = false;
                        return;
                    }

                    Int32 iWiringMethod = this.m_Interface.GetWirMethod();      // 配線方式取得
                    var bIsThreePhase = this._bindings.IsThreePhase;            // 相数 3 Or 1
                    // Three phase needs wiring method 1 and single phase needs 0. For example, a
                    // three-phase test with wiring 0 shows the warning and stops here.
                    if ((bIsThreePhase && iWiringMethod != 1) || (!bIsThreePhase && iWiringMethod != 0))
                    {
                        MessageBox.Show(this, Properties.Resources.InvalidWiringMethod, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.m_Interface.VisaClose();
                        this._isRestart = false;
                        return;
                    }

                    // The session is closed before Transfer; the identification string is kept in
                    // _idnData.
                    this.m_Interface.VisaClose();
                    this._idnData = sIdn;       // IDN照合データ用変数
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    // COM errors from the interface layer close the session and call ConnectFalse
                    // before returning.
                    MessageBox.Show(this, Properties.Resources.FailedToOpenResource, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.m_Interface.VisaClose();
                    this.m_Interface.ConnectFalse();
                    this._isRestart = false;
                    return;
                }
            }
            else
            {
                if (this._bindings.Transfering)
                {
                    this._isRestart = false;
                    return; // ダイアログを出しても止まらないので、先に止める　2013/6/18
                }
                // Simulation skips all device checks; only the running-transfer check applies.
                this._idnData = "Simulated";
            }

            // The repeat count is captured as text when the transfer starts.
            this._sRepeatCount = this.NumUpDown.Value.ToString();
            this._bindings._transTestNo = 0;
            this._finalTestNo = 0;
            Boolean enabledFound = false;

            // After the loop, _transTestNo is the index of the first enabled test, counting the
            // disabled ones before it, and _finalTestNo is the index of the last enabled test. For
            // [off, on, off, on] they become 1 and 3. With no enabled test, _transTestNo equals
            // the list length and _finalTestNo stays 0.
            for (int i = 0; i < this._bindings.CurrentTests.Length; i++)
            {
                if (this._bindings.CurrentTests[i].Enabled)
                {
                    enabledFound = true;
                    this._finalTestNo = i;
                }
                else
                {
                    if (!enabledFound)
                    {
                        this._bindings._transTestNo++;
                    }
                }
            }

            // The trigger goes with the first transfer only when it is also the last one: a single
            // enabled test and a total repeat count of 1.
            if (SaveDataType.Current.ResourceSettings.IsTriggerOutAuto)
            {
                if (this._bindings._transTestNo == this._finalTestNo)
                {
                    if (int.Parse(this.lbl_TotalRepeatNum.Text) == 1)
                    {
                        this._bindings._transferTrigOut = true;
                    }
                }
            }
            
            // Errors from Transfer are shown through the callback; TransEnd receives the end of
            // the transfer.
            this._bindings.Transfer((string s) =>
            {
                MessageBox.Show(this, s, Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            });
        }
        #endregion

        #region データグリッドの調整　以下にはUIスレッドからのみ動作する処理を記述する
        /// <summary>
        /// テスト項目リストで行が無効になったときに通知を受けます
        /// </summary>
        /// <param name="istrns">通知</param>
        internal void TransControl(bool istrns)
        {
            // The argument directly decides whether Start can be pressed.
            this.button_Start.Enabled = istrns;
        }

        /// <summary>
        /// プログラムの数値追従終了時に通知を受けます
        /// </summary>
        /// <param name="istrns">通知</param>
        internal void TransGmnClosed(bool istrns)
        {
            // The same flag sets the close, maximize and minimize controls together.
            this.CloseEnabled = istrns;
            this.MaximizeBox = istrns;
            this.MinimizeBox = istrns;
        }

        /// <summary>
        /// プログラムの運転終了時に通知を受けます
        /// </summary>
        /// <param name="istrns">通知</param>
        internal void TransGmnAlarm(bool istrns)
        {
            this.button_AlarmCls.Enabled = istrns;
        }
        #endregion
        #region ファイルメニューの"File" (ファイルをクリックしたとき)
        private void fileToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            // Menu states are worked out each time the menu opens. Save needs a user category that
            // is dirty and has a file name; Save As needs only a user category; the last-report
            // item needs at least one report.
            openToolStripMenuItem.Enabled = this._bindings != null;
            saveToolStripMenuItem.Enabled = this._bindings != null && this._bindings.CurrentCategory2 != null &&
                                            this._bindings.CurrentCategory2.IsUser &&
                                            this._bindings.CurrentCategory2.IsDirty &&
                                            !String.IsNullOrWhiteSpace(this._bindings.CurrentCategory2.FileName);
            saveAsToolStripMenuItem.Enabled = this._bindings != null &&
                                              this._bindings.CurrentCategory2 != null &&
                                              this._bindings.CurrentCategory2.IsUser;
            openLastReportToolStripMenuItem.Enabled = this._bindings != null &&
                                                      this._bindings.ReportInfoList != null &&
                                                      this._bindings.ReportInfoList.Count > 0;
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A dirty user category is offered for saving with Cancel allowed. Cancel, or a Save
            // As dialog that was closed, stops the open.
            if (this._bindings.CurrentCategory2 != null && this._bindings.CurrentCategory2.IsUser &&
                this._bindings.CurrentCategory2.IsDirty && !this.ConfirmSave(this._bindings.CurrentCategory2, true))
            {
                return;
            }
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = Resources.MainFormResources.FileDialogFilter;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                
                try
                {
                    // A failure anywhere in loading or updating the grid lands in the catch below
                    // and shows LoadFailed with the path.
                    this._bindings.LoadUserData(dialog.FileName);
                    String buf = System.IO.Path.GetFileName(dialog.FileName);
                    Text = Properties.Resources.MainTitle + " - " + buf;

                    // Grid row i is taken to match CurrentTests[i]. Only selected tests get their
                    // check box set; rows of unselected tests are left as they are.
                    int iRow = 0;
                    foreach (var item in this._bindings.CurrentTests)
                    {
                        if (item.IsSelect)
                        {
                            this.dataGrid_TestList[0, iRow].Value = true;
                        }
                        iRow++;
                    }
                    // Called after the check boxes are set, so the buttons follow the loaded
                    // selection.
                    this.TransBottonControl();          // テスト項目の選択状態によってボタンを有効／無効にする
                }
                catch
                {
                    MessageBox.Show(this, String.Format(Resources.MainFormResources.LoadFailed, dialog.FileName), Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The grid check boxes are copied into IsSelect first, so the saved file holds the
            // current selection.
            this.SetCheckBoxStatus();
            this._bindings.CurrentCategory2.Save();
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RequestSaveAs(this._bindings.CurrentCategory2);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
           Close();
        }

        /// <summary>
        /// Returns false when the dialog is cancelled and true once the file is written. A null
        /// FileName starts the dialog with an empty name.
        /// </summary>
        private bool RequestSaveAs(Category2Type target)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.FileName = target.FileName ?? "";
                dialog.Filter = Resources.MainFormResources.FileDialogFilter;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                // Sets IsSelect from the grid before writing, as Save does.
                this.SetCheckBoxStatus();
                target.SaveAs(dialog.FileName);
                String buf = System.IO.Path.GetFileName(dialog.FileName);
                // The title shows only the file name, without its folder.
                Text = Properties.Resources.MainTitle + " - " + buf;
                return true;
            }
        }

        /// <summary>
        /// Returns true when the caller may go on. Yes saves, using Save As when there is no file
        /// name. No marks the category with IsSaveCancelled, so SaveBeforeClosing and the category
        /// change do not ask again. Cancel, or a cancelled Save As, returns false. Without
        /// cancelable, only Yes and No are offered.
        /// </summary>
        private bool ConfirmSave(Category2Type target, bool cancelable)
        {
            MessageBoxButtons buttons;
            if (cancelable)
            {
                buttons = MessageBoxButtons.YesNoCancel;
            }
            else
            {
                buttons = MessageBoxButtons.YesNo;
            }
            switch (MessageBox.Show(this, String.Format(Resources.MainFormResources.ConfirmToSaveChanges, target.Name), Properties.Resources.MessageBoxTitle, buttons))
            {
                case DialogResult.Yes:
                    if (String.IsNullOrWhiteSpace(target.FileName))
                    {
                        if (!this.RequestSaveAs(target))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        this.SetCheckBoxStatus();
                        target.Save();
                    }
                    return true;
                case DialogResult.No:
                    // Nothing is written; the flag only stops later prompts for this category.
                    target.IsSaveCancelled = true;
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Copies each grid check box into the matching test's IsSelect, by row position. Every
        /// row's first cell must hold a bool; the (bool) cast throws on null.
        /// </summary>
        private void SetCheckBoxStatus()
        {
            int iRow = 0;
            foreach (var item in this._bindings.CurrentTests)
            {
                if((bool)this.dataGrid_TestList[0, iRow].Value == true)
                {
                    item.IsSelect = true;                
                }
                else
                {
                    item.IsSelect = false;
                }
                iRow++;
            }
        }
        #endregion

        /// <summary>
        /// Each upper-level combo sets _isuserchange when a user category was selected. The
        /// category-change handler then passes false to DiscardUserData and clears the flag.
        /// </summary>
        private void combo_Standard_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._lastCategory2Item != null && this._lastCategory2Item.IsUser)
            {
                this._bindings._isuserchange = true;
            }
        }

        private void combo_Revision_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._lastCategory2Item != null && this._lastCategory2Item.IsUser)
            {
                this._bindings._isuserchange = true;
            }
        }

        private void combo_Category1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._lastCategory2Item != null && this._lastCategory2Item.IsUser)
            {
                this._bindings._isuserchange = true;
            }
        }

        private void combo_Category2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The item selected now is kept before the discard below, whose list changes come back
            // here: they then compare against it and discard nothing again.
            Category2Type lastItem = this._lastCategory2Item;
            this._lastCategory2Item = (Category2Type)this.combo_Category2.SelectedItem;
            // 掲載元の内容が変わっていたら保存を求める。
            if (this.combo_Category2.SelectedItem != lastItem && 
                lastItem != null && lastItem.IsUser)
            {
                // The title drops the file name once the user category is left.
                this.Text = Properties.Resources.MainTitle;

                // _lastCategory2ItemUser is updated only when neither flag is set, so it is what
                // DiscardUserData receives below.
                if (!this._bindings._isnocategory2change && !this._bindings._isuserchange)
                {
                    this._lastCategory2ItemUser = (Category2Type)this.combo_Category2.SelectedItem;
                }
                // Asks once per dirty category; after No, IsSaveCancelled keeps it from asking
                // again. The prompt cannot be cancelled, since the combo has already changed.
                if (lastItem.IsDirty && !lastItem.IsSaveCancelled)
                {
                    this.ConfirmSave(lastItem, false);
                }
                // The second argument of DiscardUserData is false after an upper-level combo
                // change and true for a direct category change.
                if (this._bindings._isuserchange)
                {
                    this._bindings.DiscardUserData(this._lastCategory2ItemUser, false);
                    this._bindings._isuserchange = false;
                }
                else
                {
                    this._bindings.DiscardUserData(this._lastCategory2ItemUser, true);
                }
            }
        }

        public void SaveBeforeClosing()
        {
            // Same test as the category change: only a dirty category not already declined with No
            // is offered for saving.
            if (this._lastCategory2Item != null && this._lastCategory2Item.IsDirty && !this._lastCategory2Item.IsSaveCancelled)
            {
                this.ConfirmSave(this._lastCategory2Item, false);
            }
        }

        private void DataGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling this event keeps DataGridView from showing its default error dialog for bad
            // cell values.
            e.Cancel = true;

        }
        #region 自動制御用のメソッド
        private void SelectStandard(string standardName)
        {
            // Returns without change when there is no current standard or list, or when the name
            // already matches.
            if (this._bindings.CurrentStandard == null ||
                this._bindings.CurrentStandards == null ||
                this._bindings.CurrentStandard.Name == standardName)
            {
                return;
            }
            // The name match is exact and case-sensitive. An unknown name leaves the current
            // standard as it is.
            StandardType target = this._bindings.CurrentStandards.FirstOrDefault(s => s.Name==standardName);
            if(target!=null)
            {
                this._bindings.CurrentStandard = target;
            }
        }
        #endregion
        #region 表示メニューの "Option" (表示 をクリックしたとき)
        private void openLastReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The File menu enables this item only when ReportInfoList has entries.
            showLastReports();
        }

        /// <summary>
        /// 最終生成レポートを生成数分表示します。(エラー時と正常時は交互に複数生成されます。どちらもログから起動可能です。)
        /// </summary>
        private void showLastReports()
        {
            ReportForm reportform;
            // The count checked inside the loop is the whole list's, so either every report opens
            // modal, for a single report, or every one opens modeless.
            foreach (var report in this._bindings.ReportInfoList)
            {
                reportform = new ReportForm(report);

                //レポート生成とログ起動で２つのViewが生成されないようにする。
                if (this._bindings.ReportInfoList.Count == 1)
                {
                    //レポートが１つ＝ログや終了の起動からのみなので
                    reportform.ShowDialog(this);
                    // Modal forms are not disposed on close, so it is disposed here; modeless
                    // forms are disposed when the user closes them.
                    reportform.Dispose();
                }
                else
                {
                    //レポートが複数＝試験終了直後なのでログも起動される。非Modalで起動させる。
                    reportform.Show();
                }

            }

        }
        #endregion
    }
}
