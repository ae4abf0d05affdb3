/*
 * Shows the test settings as a modal dialog. The constructor copies its arguments into the
 * controls. Each public property reads its control live, so it returns what is on screen at the
 * moment it is read. The five transformer boxes are read-only, and only SetTrans writes them: once
 * from the constructor and again after each BoostSetting session. SetTrans also decides whether
 * the transformer may be switched on. OK and Cancel close the form through the DialogResult values
 * set in the designer.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace SD012_PCR_LE
{
    /// <summary>
    /// Test settings: trigger out, log folder, reports and their header fields, and the step-up transformer. The
    /// caller reads the values back after OK.
    /// </summary>
    public partial class Option : Form
    {
        /// <summary>
        /// Used only to pass on to BoostSetting.
        /// </summary>
        private MainForm m_main;

        public Option(MainForm main, bool IsTriggerOutAuto, bool IsLog, string LogName, bool IsReports, string Company,
            string TestEngineer, string EUT, string Memo, bool IsTransUse, string OutPutTransVoltage, string TransScale,
            string TransScaleU, string TransScaleV, string TransScaleW)
        {
            InitializeComponent();
            m_main = main;
            checkBox_TriggerOutAuto.Checked = IsTriggerOutAuto;
            checkBox_Log.Checked = IsLog;
            textBox_LogFolder.Text = LogName;
            checkBox_Reports.Checked = IsReports;
            textBox_Company.Text = Company;
            textBox_TestEngineer.Text = TestEngineer;
            textBox_EUT.Text = EUT;
            textBox_Memo.Text = Memo;
            checkBox_TransUse.Checked = IsTransUse;
            SetTrans(OutPutTransVoltage, TransScale, TransScaleU, TransScaleV, TransScaleW);
        }

        /// <summary>
        /// These properties are not snapshots, so read them before the form is disposed. After
        /// Cancel they still return the user's edits.
        /// </summary>
        public bool isTriggerOutAuto { get { return checkBox_TriggerOutAuto.Checked; } }
        public bool isLog { get { return checkBox_Log.Checked; } }
        public string Logname { get { return textBox_LogFolder.Text; } }
        public bool isReports { get { return checkBox_Reports.Checked; } }
        public string Company { get { return textBox_Company.Text; } }
        public string TestEngineer { get { return textBox_TestEngineer.Text; } }
        public string EUT { get { return textBox_EUT.Text; } }
        public string Memo { get { return textBox_Memo.Text; } }
        public bool IsOptTransUse { get { return checkBox_TransUse.Checked; } }
        public string OptOutPutTransVoltage { get { return textBox_TransVoltage.Text; } }
        public string OptTransScale { get { return textBox_TransScale.Text; } }
        public string OptTransScaleU { get { return textBox_TransScaleU.Text; } }
        public string OptTransScaleV { get { return textBox_TransScaleV.Text; } }
        public string OptTransScaleW { get { return textBox_TransScaleW.Text; } }

        /// <summary>
        /// The voltage box is shown but plays no part in enabling the transformer checkbox.
        /// </summary>
        private void SetTrans(string voltage, string scale, string scaleU, string scaleV, string scaleW)
        {
            textBox_TransVoltage.Text = voltage;
            textBox_TransScale.Text = scale;
            textBox_TransScaleU.Text = scaleU;
            textBox_TransScaleV.Text = scaleV;
            textBox_TransScaleW.Text = scaleW;
            // The output voltages are divided by scale + correction (MainForm.GetTransVoltage), so the transformer can
            // be used only once the Transformer… dialog has given them.
            checkBox_TransUse.Enabled = new[] { textBox_TransScale, textBox_TransScaleU, textBox_TransScaleV, textBox_TransScaleW }.All(t => t.Text != "");
            // This clears the check but never sets it. Enabled true keeps the user's choice, and
            // Enabled false forces it off.
            checkBox_TransUse.Checked &= checkBox_TransUse.Enabled;
        }

        private void button_Browse_Click(object sender, EventArgs e)
        {
            // The browser opens at the typed folder. Cancelling leaves the text unchanged.
            folderBrowserDialog1.SelectedPath = textBox_LogFolder.Text;
            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                textBox_LogFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void button_Trans_Click(object sender, EventArgs e)
        {
            // BoostSetting drives the output itself; its values are taken back however it is closed.
            using (var boost = new BoostSetting(m_main, OptTransScale, OptOutPutTransVoltage, OptTransScaleU, OptTransScaleV, OptTransScaleW))
            {
                boost.ShowDialog(this);
                SetTrans(boost.OptOutPutVolt, boost.OptScale, boost.OptScaleU, boost.OptScaleV, boost.OptScaleW);
            }
        }
    }
}
