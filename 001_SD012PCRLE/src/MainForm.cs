/*
 * Holds the state and child-control fields of the main form, one part of the partial MainForm
 * class derived from CloseDisablableForm. Two user32 imports and their constants let the form find
 * a top-level window by class name or title and change its Z order. Plain fields track run state,
 * such as restart, manual restore, pause and reset-after-run, along with the last selected rows
 * and Category2 items. Several fields are public or static, so code outside this part can read and
 * change them. The only method here clears the static sequence-view flag and then copies it onto
 * the waveform preview menu item's check mark.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using FileIO;
using System.Windows.Forms;
using PCR;
using PCR.Interface;
using SD012_PCR_LE.BindingModel;
using SD012_PCR_LE.BindingModel.LogAndReports;
using SD012_PCR_LE.Controls;
using SD012_PCR_LE.Properties;
using Microsoft.Win32;


namespace SD012_PCR_LE
{
    /// <summary>
    /// PCR試験パターン作成ソフトメインフォーム.
    /// </summary>
    public partial class MainForm : CloseDisablableForm
    {
        #region Custom Variable Assignments

        /// <summary>
        /// The Win32 FindWindow returns the handle of a top-level window whose class name and title
        /// both match, and a null argument matches any value. It returns IntPtr.Zero when no window
        /// matches. SetLastError lets Marshal.GetLastWin32Error read the failure code, and
        /// CharSet.Auto picks the Unicode entry point on current Windows.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// This Win32 SetWindowPos flag keeps the current size and ignores cx and cy. OR-ing it
        /// with SWP_NOMOVE gives 0x0003, which changes only the Z order.
        /// </summary>
        const int SWP_NOSIZE = 0x0001;
        /// <summary>
        /// This Win32 SetWindowPos flag keeps the current position and ignores x and y.
        /// </summary>
        const int SWP_NOMOVE = 0x0002;
        /// <summary>
        /// Passed as hWndInsertAfter, -2 moves the window above all non-topmost windows but below
        /// any topmost ones. It also drops the topmost state.
        /// </summary>
        const int HWND_NOTOPMOST = -2;
        /// <summary>
        /// Passed as hWndInsertAfter, -1 makes the window topmost, so it stays above non-topmost
        /// windows even when it is not active.
        /// </summary>
        const int HWND_TOPMOST = -1;
        /// <summary>
        /// Passed as hWndInsertAfter, 0 puts the window at the top of its Z-order group without
        /// changing whether it is topmost.
        /// </summary>
        const int HWND_TOP = 0;

        /// <summary>
        /// hWndInsertAfter is declared as int, not IntPtr, so the HWND_* constants above can be
        /// passed directly. For example, SetWindowPos(h, HWND_TOPMOST, 0, 0, 0, 0, SWP_NOMOVE |
        /// SWP_NOSIZE) pins the window on top without moving or resizing it.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr SetWindowPos(IntPtr hWnd, int hWndInsertAfter,
                                                  int x, int Y, int cx, int cy, int wFlags);
        /// <summary>
        /// PCR試験パターン作成ソフトバインディングモデル
        /// </summary>
        private MainFormBindingModel _bindings;

        /// <summary>本ソフトケーションウインドウサイズ.</summary>
        private ApplicationWindowSize swp;

        /// <summary>インターフェースインスタンス</summary>
        private Interface m_Interface;

        /// <summary>PCR制御クラス</summary>
        public PcrControl m_PcrControl;

        /// <summary>モニタ開始</summary>
        private bool _monitoronoff = false;

        /// <summary>
        /// Because this flag is static, it is shared by every MainForm instance, and other classes
        /// can read or write it without a form reference.
        /// </summary>
        public static bool _isSeqView = false;

        /// <summary>SeqViewを行っているかどうか判定する.</summary>
        private void _waveFrm_SeqViewStat(short stat)
        {
            // The flag is cleared before the menu is updated, so the check mark always shows the
            // value just stored.
            _isSeqView = false;
            // Assigning Checked sets the menu item's check mark directly, so the menu shows the
            // sequence view as off.
            this.waveformPreviewToolStripMenuItem.Checked = _isSeqView;
        }

        
        /// <summary>リストア中かどうかを判定する判定する</summary>
        private bool _isRestart;

        /// <summary>パターン選択によるリストアかどうかを判定する.</summary>
        private bool _isHand;
        /// <summary>一時停止かどうかを判定する.</summary>
        private bool _isPause;

        /// <summary>フォーム最小サイズ.</summary>
        private System.Drawing.Size _FromMinSize;

        /// <summary>実行完了時にResetを行うかどうかを示す値.</summary>
        bool _isOneRun = false;

        /// <summary>オプションで出力を外部化しているかどうか.</summary>
        public int _isOutWire = 0xff;
        /// <summary>オプションで出力を外部化時の出力モード．</summary>
        public string _isOutMode = "";

        /// <summary>IDN有効設定情報.</summary>
        public string _idnData = "";

        // Check Standards data row number
        private int _finalTestNo = -1;

        /// <summary>
        /// A field initializer runs before the constructor body, so this instance exists as soon as
        /// the form is created and lives as long as the form.
        /// </summary>
        private Wkusb wusb = new Wkusb();
        
        // リピート回数.
        public string _sRepeatCount = "";

        // フォルダ(パス) Check:Std.txt用.
        public string _strFolder = "";

        // 接続エラー判定.
        public bool _isConnectError = false;

        #endregion

        #region csv To DataGridView
        /// <summary>
        /// This is a jagged array, where each inner array is its own set of columns. It has no
        /// initializer, so it stays null until some code assigns it, and indexing it earlier throws
        /// NullReferenceException.
        /// </summary>
        private DataGridViewColumn[][] _enableDataGridViewColumns;
        #endregion

        /// <summary>選択時の以前の行.</summary>
        public int rowIndexOld = 0;

        /// <summary>選択時の行.</summary>
        public int rowIndexNow = 0;

        /// <summary>最後に選択されたカテゴリー2の項目.</summary>
        private FileIO.Category2Type _lastCategory2Item = null;

        /// <summary>最後にユーザー選択されたカテゴリー2の項目.</summary>
        private FileIO.Category2Type _lastCategory2ItemUser = null;

        /// <summary>最後に自動選択のエラが発生したかどうかを判定する</summary>
        private bool bErrAvoid = false;

        #region Controls

        /// <summary>
        /// This container can own non-visual components such as the BindingSource and ErrorProvider
        /// fields below, so that they are disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip M_MenuScript;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        /// <summary>
        /// These group boxes act as containers: controls placed inside them move, hide and enable
        /// with the box.
        /// </summary>
        private System.Windows.Forms.GroupBox grp_Monitor;
        private System.Windows.Forms.GroupBox grp_Excution;
        private System.Windows.Forms.GroupBox grp_TestStatus;
        private System.Windows.Forms.StatusStrip statusPcrle;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSpace;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusPcrle;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusPhase;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusConnect;
        /// <summary>
        /// Text boxes for the frequency and the U, V and W phase voltages. Their contents are
        /// strings, so any numeric use needs parsing.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_Freq;
        private System.Windows.Forms.TextBox textBox_WVolt;
        private System.Windows.Forms.TextBox textBox_VVolt;
        private System.Windows.Forms.TextBox textBox_UVolt;
        private System.Windows.Forms.Label label_Freq;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_U;
        private System.Windows.Forms.Label label_Voltage;
        private System.Windows.Forms.ToolStripMenuItem settingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem interfaceSettingsToolStripMenuItem;
        /// <summary>
        /// Abort and Start are separate buttons, so any code that switches run state has to set the
        /// Enabled of each one.
        /// </summary>
        private System.Windows.Forms.Button button_Abort;
        private System.Windows.Forms.Button button_Start;
        private System.Windows.Forms.ProgressBar progressBar_Stat;
        private System.Windows.Forms.TextBox textBox_Status;
        private System.Windows.Forms.Label label_Kigou;
        private System.Windows.Forms.Label label_TotalTime;
        private System.Windows.Forms.Label label_Time;
        private System.Windows.Forms.Label label_ElapsedTime;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem remoteControlPanelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        /// <summary>
        /// Each BindingSource sits between a data source and the controls bound to it and tracks a
        /// current item. Changing Position or DataSource on one updates every control bound through
        /// it.
        /// </summary>
        private System.Windows.Forms.BindingSource mainFormBindingModelBindingSource;
        private System.Windows.Forms.BindingSource currentCategories2BindingSource;
        private System.Windows.Forms.BindingSource currentCategories1BindingSource;
        private System.Windows.Forms.BindingSource currentStandardsBindingSource;
        private System.Windows.Forms.BindingSource currentRevisionsBindingSource;
        private System.Windows.Forms.BindingSource currentTestsBindingSource;
        private System.Windows.Forms.BindingSource stepDataBindingSource;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grp_PhaseConnect;
        /// <summary>
        /// Both radio buttons sit in the same group box, so WinForms lets only one of them be
        /// checked at a time and unchecks the other automatically.
        /// </summary>
        private System.Windows.Forms.RadioButton radio_ThreePhase;
        private System.Windows.Forms.RadioButton radio_Single;
        private System.Windows.Forms.GroupBox grp_OutPut;
        private System.Windows.Forms.GroupBox grp_VoltRange;
        private System.Windows.Forms.TextBox textBox_Voltage_range;
        private System.Windows.Forms.GroupBox grp_OutMode;
        private System.Windows.Forms.TextBox textBox_OutputMode;
        private System.Windows.Forms.GroupBox grp_TestSetting;
        /// <summary>
        /// These four selectors use the project's own combo box type instead of the standard
        /// ComboBox.
        /// </summary>
        private ComboBoxWithSelectedItemChangedEvent combo_Category2;
        private ComboBoxWithSelectedItemChangedEvent combo_Category1;
        private ComboBoxWithSelectedItemChangedEvent combo_Standard;
        private ComboBoxWithSelectedItemChangedEvent combo_Revision;
        private System.Windows.Forms.Label testSettinglabel4;
        private System.Windows.Forms.Label testSettinglabel3;
        private System.Windows.Forms.Label testSettinglabel2;
        private System.Windows.Forms.Label testSettinglabel1;
        /// <summary>
        /// This second ProgressBar is separate from progressBar_Stat, so progress here does not
        /// affect the run progress bar.
        /// </summary>
        private System.Windows.Forms.ProgressBar transferProgress;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem openLastReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Label label_Power;
        private System.Windows.Forms.Label label_Current;
        private System.Windows.Forms.TextBox textBox_UCurr;
        private System.Windows.Forms.TextBox textBox_VCurr;
        private System.Windows.Forms.TextBox textBox_WCurr;
        private System.Windows.Forms.TextBox textBox_UPower;
        private System.Windows.Forms.TextBox textBox_WPower;
        private System.Windows.Forms.TextBox textBox_VPower;
        private System.Windows.Forms.TextBox textBox_toalPw;
        private System.Windows.Forms.Label label_Total;
        /// <summary>
        /// Its Checked value is a bool, and ThreeState is needed before it can report an
        /// indeterminate state.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_isoff;
        private System.Windows.Forms.Label lbl_sim;
        private System.Windows.Forms.CheckBox chb_sim;
        private System.Windows.Forms.ToolStripMenuItem protectionToolStripMenuItem;
        private System.Windows.Forms.Button button_AlarmCls;
        private System.Windows.Forms.Label Freq_Label;
        private System.Windows.Forms.Label Ac_Label;
        /// <summary>
        /// There are two ErrorProvider fields, errorProvider1 and errorPrvr, and an error set on
        /// one is not shown by the other.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Label labelO_W;
        private System.Windows.Forms.Label labelO_V;
        private System.Windows.Forms.Label labelO_U;
        /// <summary>
        /// NumericUpDown clamps its Value to its Minimum and Maximum, and it throws if Value is set
        /// in code outside that range.
        /// </summary>
        private System.Windows.Forms.NumericUpDown NumUpDown;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbl_TotalRepeatNum;
        private System.Windows.Forms.Label lbl_RepeatNum;
        /// <summary>
        /// These text boxes use the project's MyTextBox type, and textBox_TimerExpiration further
        /// down uses NumberTextBox. Code that expects a plain TextBox works with them only through
        /// their base type.
        /// </summary>
        private MyTextBox textBox_OutWVolt;
        private MyTextBox textBox_OutVVolt;
        private MyTextBox textBox_OutUVolt;
        private MyTextBox textBox_OutFreq;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label Dc_Label;
        private MyTextBox textBox_OutDCVolt;
        /// <summary>
        /// These extra status-bar labels add a second phase and connection readout, plus a mode
        /// readout, next to the first set.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusPhase2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusConnect2;
        private System.Windows.Forms.ErrorProvider errorPrvr;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusMode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBox_SetStartTimer;
        private NumberTextBox textBox_TimerExpiration;
        private MyTextBox textBox_OutDCVoltW;
        private MyTextBox textBox_OutDCVoltV;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem helpEnglishToolStripMenuItem;
        /// <summary>
        /// The On and Off buttons, and lblOutputMode further down, are public, so any class holding
        /// a MainForm reference can change them directly.
        /// </summary>
        public System.Windows.Forms.Button button_Off;
        public System.Windows.Forms.Button button_On;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label lblOutputMode;
        /// <summary>
        /// A SplitContainer divides its area into two panels with a movable splitter. The test list
        /// and step list group boxes that follow are laid out in it.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox grp_TestList;
        private System.Windows.Forms.CheckBox checkBox_all;
        private System.Windows.Forms.DataGridView dataGrid_TestList;
        /// <summary>
        /// The test list has two sets of columns: three TestList_Clm columns and six columns named
        /// after test properties. Which set is shown depends on the code that fills the grid.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn TestList_Clm1;
        private System.Windows.Forms.DataGridViewTextBoxColumn TestList_Clm2;
        private System.Windows.Forms.DataGridViewTextBoxColumn TestList_Clm3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn enabledDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn testNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn testNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn outputModeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn outputRangeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn stepDataCountDataGridViewTextBoxColumn;
        private System.Windows.Forms.GroupBox grp_StepList;
        private System.Windows.Forms.Button button_Edit;
        private System.Windows.Forms.DataGridView dataGrid_StepList;
        /// <summary>
        /// These step-list columns cover the AC voltages for all phases and for U, V and W each,
        /// plus the DC voltage, time and frequency. Each of the three ramp flags is a checkbox
        /// column, so its cell value is a bool.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn numberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn acVoltageDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn acVoltageUDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn acVoltageVDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn acVoltageWDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn acVoltageRampDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcVoltageDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcVoltageRampDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn frequencyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn frequencyRampDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn jumpDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn loopDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn waveTypeNumberDataGridViewTextBoxColumn;
        /// <summary>
        /// These three columns hold a file name for each of the U, V and W phases.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn UphaseFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn VphaseFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn WphaseFileName;
        private System.Windows.Forms.ToolStripMenuItem waveformSettingsToolStripMenuItem;
        /// <summary>
        /// The SeqViewStat handler above clears this item's check mark through _isSeqView.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem waveformPreviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

        #endregion
    }
}
