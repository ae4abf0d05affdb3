/*
 * Handles the output-settings fields on the main window: the three DC voltage boxes, the frequency
 * box and the start timer. Each value is clamped to a range and written back to its box, then
 * stored as text in SaveDataType.Current.ResourceSettings. The DC limits depend on the OutputMode
 * and OutputRange of _bindings.CurrentTest. Also holds the close confirmation, the help menu
 * items, the select-all checkbox for the test list, and the conversion of a voltage through a
 * per-phase transformer scale. The waveform menu items share _strFolder, _isSeqView and _waveFrm,
 * and MoveStep is reached only while _isSeqView is true. Small helpers show message boxes on top
 * of other windows.
 */
using System;
using System.Windows.Forms;
using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using SD012_PCR_LE.Controls;
using FileIO;
using WavyExLeLib;


namespace SD012_PCR_LE
{
    public partial class MainForm : CloseDisablableForm 
    {
        //--------------------------------------------------------------------
        #region UI向けイベントハンドラ。Setterは他の場所でも使われている
        private void DCVoltage_Leave(object sender, EventArgs e)
        {
            // Shared Leave handler for the three DC voltage boxes, which become phase index 0, 1
            // or 2. That index selects which box is read, which limits AcDcRangeCheckMax/Min
            // return, and which box and setting get the clamped value back.
            int iRetID = 0;
            decimal dTmpMax = 0m;
            decimal dTmpMin = 0m;
            decimal dDTmp2 = 0m;

            TextBox txtTmp = (TextBox)sender;
            // The phase is picked by control Name, and any name other than the first two falls
            // through to phase 2 (the W box).
            if (txtTmp.Name == "textBox_OutDCVolt")
            {
                iRetID = 0;
                dDTmp2 = decimal.Parse(textBox_OutDCVolt.Text);
            }
            else if (txtTmp.Name == "textBox_OutDCVoltV") 
            {
                iRetID = 1;
                dDTmp2 = decimal.Parse(textBox_OutDCVoltV.Text);
            }
            else
            {
                iRetID = 2;
                dDTmp2 = decimal.Parse(textBox_OutDCVoltW.Text);
            }

            // Only OutputMode and OutputRange of the current test take part in the clamping below.
            TestType currentTest = _bindings.CurrentTest;

            //出力レンジ
            if (currentTest.OutputMode == SD012_PCR_LE.Properties.Resources.OUTPUTACDC)
            {
                //交流（AC）の時は DC=0 固定
                dDTmp2 = 0m;
            }
            // Range 0 limits DC to ±21.55 V and any other range to ±43.10 V. In AC mode the
            // value was already forced to 0 and matches neither mode branch below, so it stays 0.
            if (currentTest.OutputRange == 0)
            {
                if (currentTest.OutputMode == SD012_PCR_LE.Properties.Resources.OUTPUTDC)
                {
                    // 直流時
                    if (-21.55m > dDTmp2)
                    {
                        dDTmp2 = -21.55m;
                    }
                    if (dDTmp2 > 21.55m)
                    {
                        dDTmp2 = 21.55m;
                    }
                }
                else if (currentTest.OutputMode == SD012_PCR_LE.Properties.Resources.OUTPUTACDCASY)
                {
                    // The mixed-mode bounds come from AcDcRangeCheckMax/Min for this phase, with
                    // true as the third argument for range 0 and false in the other branch.
                    dTmpMax = AcDcRangeCheckMax(false, iRetID, true);
                    dTmpMin = AcDcRangeCheckMin(false, iRetID, true);
                    // 交流混合時
                    //交直混合時、直流電圧の制限は (14.1 – AC実効値) × √2 として算出する
                    if (dTmpMax < dDTmp2)
                    {
                        // Over the maximum the value is set 0.05 below it: a maximum of 10.00 and
                        // input 12 give 9.95 before formatting.
                        dDTmp2 = dTmpMax;
                        dDTmp2 = decimal.Subtract(dDTmp2, 0.05m);
                    }
                    if (dTmpMin > dDTmp2)
                    {
                        // Under the minimum the value takes the minimum itself, with no offset.
                        dDTmp2 = dTmpMin;
                    }
                }
            }
            else
            {
                if (currentTest.OutputMode == SD012_PCR_LE.Properties.Resources.OUTPUTDC)
                {
                    if (-43.10m > dDTmp2)
                    {
                        dDTmp2 = -43.10m;
                    }
                    if (dDTmp2 > 43.10m)
                    {
                        dDTmp2 = 43.10m;
                    }
                }
                else if (currentTest.OutputMode == SD012_PCR_LE.Properties.Resources.OUTPUTACDCASY)
                {
                    dTmpMax = AcDcRangeCheckMax(false, iRetID, false);
                    dTmpMin = AcDcRangeCheckMin(false, iRetID, false);
                    //交直混合時、直流電圧の制限は (14.1 – AC実効値) × √2 として算出する
                    if (dTmpMax < dDTmp2)
                    {
                        dDTmp2 = dTmpMax;
                        dDTmp2 = decimal.Subtract(dDTmp2, 0.05m);
                    }
                    if (dTmpMin > dDTmp2)
                    {
                        dDTmp2 = dTmpMin;
                    }
                }
            }

            // The box is rewritten with one decimal, so 12.34 becomes "12.3". The setting stores
            // that formatted text, not the decimal.
            if (iRetID == 0)
            {
                textBox_OutDCVolt.Text = dDTmp2.ToString("f1");
                SaveDataType.Current.ResourceSettings.IsOutputDcVolt = textBox_OutDCVolt.Text;
            }
            else if (iRetID == 1) 
            {
                textBox_OutDCVoltV.Text = dDTmp2.ToString("f1");
                SaveDataType.Current.ResourceSettings.IsOutputDcVoltV = textBox_OutDCVoltV.Text;
            }
            else
            {
                textBox_OutDCVoltW.Text = dDTmp2.ToString("f1");
                SaveDataType.Current.ResourceSettings.IsOutputDcVoltW = textBox_OutDCVoltW.Text;
            }
        }

        /// <summary>
        /// Text that does not parse becomes 0, which the lower bound then lifts to 1. The result is
        /// kept within 1 to 999.9 and shown with two decimals: "abc" becomes "1.00" and 1500
        /// becomes "999.90".
        /// </summary>
        private void Freq_Leave(object sender, EventArgs e)
            {
                double dDTmp2;
                try
                {
                    dDTmp2 = double.Parse(textBox_OutFreq.Text);
                }
                catch
                {
                    dDTmp2 = 0;
                }

                if (1 > dDTmp2)
                {
                    dDTmp2 = 1;
                }
                if (dDTmp2 > 999.9)
                {
                    dDTmp2 = 999.9;
                }

                textBox_OutFreq.Text = dDTmp2.ToString("f2");
                SaveDataType.Current.ResourceSettings.IsOutputFreq = textBox_OutFreq.Text;
            }

        /// <summary>
        /// 切り捨て処理
        /// </summary>
        /// <param name="dValue">対象値</param>
        /// <param name="iDigits">切り捨て後の有効小数点以下桁数</param>
        /// <returns>切り捨て結果値</returns>
        public static double ToRoundDown(double dValue, int iDigits)
        {
            // Truncates toward zero at iDigits decimals. Positive values use Floor and zero or
            // negative values use Ceiling. For example, 2.567 with 2 digits gives 256.7, then 256,
            // then 2.56, and -2.567 gives -2.56.
            double coef = System.Math.Pow(10, iDigits);
            if(dValue > 0)
                return System.Math.Floor(dValue * coef) / coef;    // 小數點以下切り捨て
            else
                return System.Math.Ceiling(dValue * coef) / coef;    // 小數點以下切り捨て
        }

        private void Checked_SetStartTimer(object sender, EventArgs e)
        {
            // The check state is stored first, and the expiration box is enabled only while the
            // box is checked.
            SaveDataType.Current.ResourceSettings.IsStartTimerOn = checkBox_SetStartTimer.Checked;
            if (checkBox_SetStartTimer.Checked == true)
            {
                textBox_TimerExpiration.Enabled = true;
            }
            else
            {
                textBox_TimerExpiration.Enabled = false;
            }
        }

        /// <summary>
        /// With the timer checked, the expiration box follows bIsNotRun. Unchecked, the box stays
        /// disabled whatever bIsNotRun is.
        /// </summary>
        private void SetTimerChecked(bool bIsNotRun)
        {
            if (checkBox_SetStartTimer.Checked == true)
            {
                textBox_TimerExpiration.Enabled = bIsNotRun;
            }
            else
            {
                textBox_TimerExpiration.Enabled = false;
            }
        }
        
        private void ValidateStartTimerExpiration()
        {
            // Clamps the stored expiration to 1 through 9999; 0 becomes 1 and 12000 becomes 9999.
            // A value already in range returns early and is not written again.
            int newTimerExpiration = SaveDataType.Current.ResourceSettings.StartTimerExpiration;
            if (newTimerExpiration < 1) {
                newTimerExpiration = 1;
            }
            else if (newTimerExpiration > 9999) {
                newTimerExpiration = 9999;
            }
            else {
                return;
            }

            SaveDataType.Current.ResourceSettings.StartTimerExpiration = newTimerExpiration;
        }

        private void Changed_StartTimerExpiration(object sender, EventArgs e)
        {
        }

        private void Leav_TimerExpiration(object sender, EventArgs e)
        {
            // Text that is no number, empty for one, keeps the previously stored value instead of
            // setting zero.
            int expiration;
            if (int.TryParse(textBox_TimerExpiration.Text, out expiration))
            {
                SaveDataType.Current.ResourceSettings.StartTimerExpiration = expiration;
            }

            // Runs after the parse so that a stored out-of-range value is corrected before it is
            // shown.
            ValidateStartTimerExpiration();

            // The box is always refilled from the stored value, so typing "0" shows "1" and typing
            // letters shows the earlier value.
            textBox_TimerExpiration.Text = Convert.ToString(SaveDataType.Current.ResourceSettings.StartTimerExpiration);
        }
        #endregion

        // 2019.11 終了時の電圧・周波数の退避処理が無い為追加
        private void App_FormClosing(System.Object sender, FormClosingEventArgs e)
        {
            // With button_On disabled, a Yes/No box asks first, and No cancels the close.
            // Otherwise the OK/Cancel exit box appears only when the bExit setting is true, and
            // anything but OK cancels. Only a close that is not cancelled reaches the copy of the
            // DC texts at the end.
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            DialogResult result;
            // 出力状態一応ここで調査
            if (button_On.Enabled == false)
            {
                // 処理を中止する場合
                result = MessageBox.Show(this, SD012_PCR_LE.Properties.Resources.OutPutOnOk, SD012_PCR_LE.Properties.Resources.MessageBoxTitle, buttons,
                                 MessageBoxIcon.Exclamation);
                if (DialogResult.No == result)
                {
                    e.Cancel = true;
                    return;
                }
            }
            else {
                //2019.11 Exit開始確認の表示指示有なら
                if(SD012_PCR_LE.Properties.Settings.Default.bExit ==true)
                {
                    //2019.11 前面化が効かない為、親フォームをオーナーフォームに与え前面化
                    using (Form taskDialog = new Form())
                    {
                        // The temporary owner form is topmost and centered so the box shows above
                        // other windows. The using block disposes it once the box returns.
                        taskDialog.TopMost = true;
                        taskDialog.StartPosition = FormStartPosition.CenterScreen;
                        result = MessageBox.Show(taskDialog, SD012_PCR_LE.Properties.Resources.ExitMsg, SD012_PCR_LE.Properties.Resources.MessageBoxTitle, MessageBoxButtons.OKCancel,
                                 MessageBoxIcon.Exclamation);
                        if (DialogResult.OK != result)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
            // 終了時の退避処理 2019.11
            SaveDataType.Current.ResourceSettings.IsOutputDcVolt = textBox_OutDCVolt.Text;
            // The box texts are stored as they stand, without the clamping the Leave handler
            // applies.
            SaveDataType.Current.ResourceSettings.IsOutputDcVoltV = textBox_OutDCVoltV.Text;
            SaveDataType.Current.ResourceSettings.IsOutputDcVoltW = textBox_OutDCVoltW.Text;
        }

        #region "Help demo"
        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The file name is relative, so File.Exists resolves it against the current working
            // directory. Throwing here sends a missing file and any ShowHelp exception to the same
            // message.
            try
            {
                // ヘルプファイルはChmファイルも参照している為行儀良く別フォルダに格納されていると動作しない
                // Mono: Help.ShowHelp shows its own message for a missing file instead of throwing
                if (!System.IO.File.Exists("AvionicsTestSoftWare_J.chm")) throw new System.IO.FileNotFoundException();
                Help.ShowHelp(this, "AvionicsTestSoftWare_J.chm");
            }
            catch
            {
                MessageBox.Show(this, "Help file is not found", SD012_PCR_LE.Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand); 
            }
        }

        /// <summary>
        /// Same steps as the Japanese help item, using the _E help file.
        /// </summary>
        private void helpEnglishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // ヘルプファイルはChmファイルも参照している為行儀良く別フォルダに格納されていると動作しない
                // Mono: Help.ShowHelp shows its own message for a missing file instead of throwing
                if (!System.IO.File.Exists("AvionicsTestSoftWare_E.chm")) throw new System.IO.FileNotFoundException();
                Help.ShowHelp(this, "AvionicsTestSoftWare_E.chm");
            }
            catch
            {
                MessageBox.Show(this, "Help file is not found", SD012_PCR_LE.Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        #endregion

        #region "ALL CHECK処理" // 2019.11
        private void Check_Change_all(System.Object sender, EventArgs e)
        {
            // Every row's column 0 is set to the state of checkbox_all. With zero rows the loop
            // does nothing, and the current test is still updated.
            int iRow;

            if (dataGrid_TestList.RowCount < 0)
            {
                //	テストリストが空白の場合は、処理しない
                return;
            }

            for (iRow = 0; iRow < dataGrid_TestList.RowCount; iRow++)
            {
                if(checkBox_all.Checked == true) dataGrid_TestList[0, iRow].Value = true;
                else dataGrid_TestList[0, iRow].Value = false;
            }
            // Besides the grid cells, only the current test object gets Enabled set. A null
            // current test returns before TransBottonControl runs.
            FileIO.TestType currentTest = _bindings.CurrentTest;

            if (currentTest == null)
            {
                return;
            }

            if (checkBox_all.Checked == true) currentTest.Enabled = true;
            else currentTest.Enabled = false;

            TransBottonControl(); // どうしてもチェックボックスのデータが反映されないためにここに記載 2019.11
        }

        public decimal GetTransVoltage(decimal inVolt, int Phase)
        {
            // With IsTransUse set, inVolt is divided by the phase's scale plus the common
            // TransScale. For example, TransScaleU "9.5" and TransScale "0.5" give 10, so 100
            // becomes 10. A phase other than 0 to 2 returns 0. Text that does not parse makes
            // decimal.Parse throw, and a sum of zero makes the decimal division throw.
            decimal outVolt = 0.0m;
            decimal transRevision = 0.0m;
            if (SaveDataType.Current.ResourceSettings.IsTransUse)
            {
                if (Phase == 0)
                {
                    transRevision = decimal.Parse(SaveDataType.Current.ResourceSettings.TransScaleU) + decimal.Parse(SaveDataType.Current.ResourceSettings.TransScale);
                    outVolt = inVolt / transRevision;
                }
                else if (Phase == 1)
                {
                    transRevision = decimal.Parse(SaveDataType.Current.ResourceSettings.TransScaleV) + decimal.Parse(SaveDataType.Current.ResourceSettings.TransScale);
                    outVolt = inVolt / transRevision;
                }
                else if (Phase == 2)
                {
                    transRevision = decimal.Parse(SaveDataType.Current.ResourceSettings.TransScaleW) + decimal.Parse(SaveDataType.Current.ResourceSettings.TransScale);
                    outVolt = inVolt / transRevision;
                }
            }
            else
            {
                outVolt = inVolt;
            }

            return outVolt;
        }
        #endregion

        #region "Waveform Manager"
        //波形データのあるフォルダ指定
        private void waveformSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The folder is read back from the dialog after it closes, whatever button closed it.
            // It is then saved to the settings and passed to _waveFrm.
            using (Env tFrmForm = new Env())
            {
                tFrmForm.WaveFolder = _strFolder;
                tFrmForm.ShowDialog(this);
                _strFolder = tFrmForm.WaveFolder;
                SD012_PCR_LE.Properties.Settings.Default.strFolder = _strFolder;
                SD012_PCR_LE.Properties.Settings.Default.Save();

                _waveFrm.WaveFileFolder(_strFolder);
            }
        }

        //　波形図表示のチェックボックスを変更
        private void waveformPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the preview flag and the menu check mark together. UpdateSeqView runs right
            // after CreateSeqView so the new view gets the current steps.
            _isSeqView = !_isSeqView;
            waveformPreviewToolStripMenuItem.Checked = _isSeqView;
            //ｼｰｹﾝｽ図向けオブジェクトの作成と終了処理
            if (_isSeqView)
            {
                _waveFrm.CreateSeqView();
                UpdateSeqView();
            }
            else
            {
                _waveFrm.CloseSeqView();
            }
        }

        //　ステップﾘｽﾄｶﾚﾝﾄ行にて波形図のパートのスクロール動作
        private void dataGrid_StepList_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Scrolls only when the grid itself has focus and the preview is open. Row changes
            // made while another control has focus leave the view alone.
            if (dataGrid_StepList.Focused == true)
            {
                if (_isSeqView == true)
                    _waveFrm.MoveStep((short)e.RowIndex);//		→ステップ列向けｽｸﾛｰﾙ動作処理
            }
        }
#endregion


        //2019.11 確認ダイアログの作成
        public bool MsgBoxYesNo(string msg, MessageBoxIcon icon)
        {
            // Returns true only when Yes is clicked. Closing the box any other way gives false.
            bool ans = false;

            using (Form taskDialog = new Form())
            {
                taskDialog.TopMost = true;
                taskDialog.StartPosition = FormStartPosition.CenterScreen;
                DialogResult result = MessageBox.Show(taskDialog, msg, SD012_PCR_LE.Properties.Resources.MessageBoxTitle, MessageBoxButtons.YesNo, icon);
                if (result == DialogResult.Yes) ans = true;
            }
            return ans;
        }
        //2019.11 OK Cancelダイアログの作成
        public bool MsgBoxOKCancel(string msg, MessageBoxIcon icon)
        {
            // Returns true only for OK. Cancel or closing the box gives false.
            bool ans = false;

            using (Form taskDialog = new Form())
            {
                taskDialog.TopMost = true;
                taskDialog.StartPosition = FormStartPosition.CenterScreen;
                DialogResult result = MessageBox.Show(taskDialog, msg, SD012_PCR_LE.Properties.Resources.MessageBoxTitle, MessageBoxButtons.OKCancel, icon);
                if (result == DialogResult.OK) ans = true;
            }
            return ans;
        }
        //2019.11 OKのみの警告ダイアログの作成
        public bool MsgBoxOK(string msg, MessageBoxIcon icon)
        {
            // Always returns true, after the box is closed.
            bool ans = true;
            using (Form taskDialog = new Form())
            {
                taskDialog.TopMost = true;
                taskDialog.StartPosition = FormStartPosition.CenterScreen;
                MessageBox.Show(taskDialog, msg, SD012_PCR_LE.Properties.Resources.MessageBoxTitle, MessageBoxButtons.OK, icon);
            }           
            return ans;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only when called with disposing true, then always
            // hands off to the base class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
