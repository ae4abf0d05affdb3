namespace SD012_PCR_LE
{
    partial class Option
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.checkBox_TriggerOutAuto = new System.Windows.Forms.CheckBox();
            this.groupBox_Log = new System.Windows.Forms.GroupBox();
            this.checkBox_Log = new System.Windows.Forms.CheckBox();
            this.textBox_LogFolder = new System.Windows.Forms.TextBox();
            this.button_Browse = new System.Windows.Forms.Button();
            this.checkBox_Reports = new System.Windows.Forms.CheckBox();
            this.groupBox_Report = new System.Windows.Forms.GroupBox();
            this.label_Company = new System.Windows.Forms.Label();
            this.textBox_Company = new System.Windows.Forms.TextBox();
            this.label_TestEngineer = new System.Windows.Forms.Label();
            this.textBox_TestEngineer = new System.Windows.Forms.TextBox();
            this.label_EUT = new System.Windows.Forms.Label();
            this.textBox_EUT = new System.Windows.Forms.TextBox();
            this.label_Memo = new System.Windows.Forms.Label();
            this.textBox_Memo = new System.Windows.Forms.TextBox();
            this.groupBox_Trans = new System.Windows.Forms.GroupBox();
            this.checkBox_TransUse = new System.Windows.Forms.CheckBox();
            this.button_Trans = new System.Windows.Forms.Button();
            this.label_TransVoltage = new System.Windows.Forms.Label();
            this.textBox_TransVoltage = new System.Windows.Forms.TextBox();
            this.label_TransScale = new System.Windows.Forms.Label();
            this.textBox_TransScale = new System.Windows.Forms.TextBox();
            this.label_TransScaleUVW = new System.Windows.Forms.Label();
            this.textBox_TransScaleU = new System.Windows.Forms.TextBox();
            this.textBox_TransScaleV = new System.Windows.Forms.TextBox();
            this.textBox_TransScaleW = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBox_Log.SuspendLayout();
            this.groupBox_Report.SuspendLayout();
            this.groupBox_Trans.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox_TriggerOutAuto
            // 
            this.checkBox_TriggerOutAuto.Location = new System.Drawing.Point(18, 12);
            this.checkBox_TriggerOutAuto.Name = "checkBox_TriggerOutAuto";
            this.checkBox_TriggerOutAuto.Size = new System.Drawing.Size(380, 22);
            this.checkBox_TriggerOutAuto.TabIndex = 0;
            this.checkBox_TriggerOutAuto.Text = "Trigger out automatically";
            // 
            // groupBox_Log
            // 
            this.groupBox_Log.Controls.Add(this.checkBox_Log);
            this.groupBox_Log.Controls.Add(this.textBox_LogFolder);
            this.groupBox_Log.Controls.Add(this.button_Browse);
            this.groupBox_Log.Location = new System.Drawing.Point(12, 40);
            this.groupBox_Log.Name = "groupBox_Log";
            this.groupBox_Log.Size = new System.Drawing.Size(396, 80);
            this.groupBox_Log.TabIndex = 1;
            this.groupBox_Log.TabStop = false;
            this.groupBox_Log.Text = "Log";
            // 
            // checkBox_Log
            // 
            this.checkBox_Log.Location = new System.Drawing.Point(10, 20);
            this.checkBox_Log.Name = "checkBox_Log";
            this.checkBox_Log.Size = new System.Drawing.Size(370, 22);
            this.checkBox_Log.TabIndex = 0;
            this.checkBox_Log.Text = "Write a log to this folder";
            // 
            // textBox_LogFolder
            // 
            this.textBox_LogFolder.Location = new System.Drawing.Point(10, 48);
            this.textBox_LogFolder.Name = "textBox_LogFolder";
            this.textBox_LogFolder.Size = new System.Drawing.Size(290, 20);
            this.textBox_LogFolder.TabIndex = 1;
            // 
            // button_Browse
            // 
            this.button_Browse.Location = new System.Drawing.Point(306, 46);
            this.button_Browse.Name = "button_Browse";
            this.button_Browse.Size = new System.Drawing.Size(80, 24);
            this.button_Browse.TabIndex = 2;
            this.button_Browse.Text = "Browse…";
            this.button_Browse.UseVisualStyleBackColor = true;
            this.button_Browse.Click += new System.EventHandler(this.button_Browse_Click);
            // 
            // checkBox_Reports
            // 
            this.checkBox_Reports.Location = new System.Drawing.Point(18, 128);
            this.checkBox_Reports.Name = "checkBox_Reports";
            this.checkBox_Reports.Size = new System.Drawing.Size(380, 22);
            this.checkBox_Reports.TabIndex = 2;
            this.checkBox_Reports.Text = "Show the reports after a test";
            // 
            // groupBox_Report
            // 
            this.groupBox_Report.Controls.Add(this.label_Company);
            this.groupBox_Report.Controls.Add(this.textBox_Company);
            this.groupBox_Report.Controls.Add(this.label_TestEngineer);
            this.groupBox_Report.Controls.Add(this.textBox_TestEngineer);
            this.groupBox_Report.Controls.Add(this.label_EUT);
            this.groupBox_Report.Controls.Add(this.textBox_EUT);
            this.groupBox_Report.Controls.Add(this.label_Memo);
            this.groupBox_Report.Controls.Add(this.textBox_Memo);
            this.groupBox_Report.Location = new System.Drawing.Point(12, 156);
            this.groupBox_Report.Name = "groupBox_Report";
            this.groupBox_Report.Size = new System.Drawing.Size(396, 140);
            this.groupBox_Report.TabIndex = 3;
            this.groupBox_Report.TabStop = false;
            this.groupBox_Report.Text = "Report";
            // 
            // label_Company
            // 
            this.label_Company.Location = new System.Drawing.Point(10, 25);
            this.label_Company.Name = "label_Company";
            this.label_Company.Size = new System.Drawing.Size(95, 20);
            this.label_Company.Text = "Company";
            // 
            // textBox_Company
            // 
            this.textBox_Company.Location = new System.Drawing.Point(110, 22);
            this.textBox_Company.Name = "textBox_Company";
            this.textBox_Company.Size = new System.Drawing.Size(276, 20);
            this.textBox_Company.TabIndex = 0;
            // 
            // label_TestEngineer
            // 
            this.label_TestEngineer.Location = new System.Drawing.Point(10, 53);
            this.label_TestEngineer.Name = "label_TestEngineer";
            this.label_TestEngineer.Size = new System.Drawing.Size(95, 20);
            this.label_TestEngineer.Text = "Test engineer";
            // 
            // textBox_TestEngineer
            // 
            this.textBox_TestEngineer.Location = new System.Drawing.Point(110, 50);
            this.textBox_TestEngineer.Name = "textBox_TestEngineer";
            this.textBox_TestEngineer.Size = new System.Drawing.Size(276, 20);
            this.textBox_TestEngineer.TabIndex = 1;
            // 
            // label_EUT
            // 
            this.label_EUT.Location = new System.Drawing.Point(10, 81);
            this.label_EUT.Name = "label_EUT";
            this.label_EUT.Size = new System.Drawing.Size(95, 20);
            this.label_EUT.Text = "EUT";
            // 
            // textBox_EUT
            // 
            this.textBox_EUT.Location = new System.Drawing.Point(110, 78);
            this.textBox_EUT.Name = "textBox_EUT";
            this.textBox_EUT.Size = new System.Drawing.Size(276, 20);
            this.textBox_EUT.TabIndex = 2;
            // 
            // label_Memo
            // 
            this.label_Memo.Location = new System.Drawing.Point(10, 109);
            this.label_Memo.Name = "label_Memo";
            this.label_Memo.Size = new System.Drawing.Size(95, 20);
            this.label_Memo.Text = "Memo";
            // 
            // textBox_Memo
            // 
            this.textBox_Memo.Location = new System.Drawing.Point(110, 106);
            this.textBox_Memo.Name = "textBox_Memo";
            this.textBox_Memo.Size = new System.Drawing.Size(276, 20);
            this.textBox_Memo.TabIndex = 3;
            // 
            // groupBox_Trans
            // 
            this.groupBox_Trans.Controls.Add(this.checkBox_TransUse);
            this.groupBox_Trans.Controls.Add(this.button_Trans);
            this.groupBox_Trans.Controls.Add(this.label_TransVoltage);
            this.groupBox_Trans.Controls.Add(this.textBox_TransVoltage);
            this.groupBox_Trans.Controls.Add(this.label_TransScale);
            this.groupBox_Trans.Controls.Add(this.textBox_TransScale);
            this.groupBox_Trans.Controls.Add(this.label_TransScaleUVW);
            this.groupBox_Trans.Controls.Add(this.textBox_TransScaleU);
            this.groupBox_Trans.Controls.Add(this.textBox_TransScaleV);
            this.groupBox_Trans.Controls.Add(this.textBox_TransScaleW);
            this.groupBox_Trans.Location = new System.Drawing.Point(12, 304);
            this.groupBox_Trans.Name = "groupBox_Trans";
            this.groupBox_Trans.Size = new System.Drawing.Size(396, 112);
            this.groupBox_Trans.TabIndex = 4;
            this.groupBox_Trans.TabStop = false;
            this.groupBox_Trans.Text = "Step-up transformer";
            // 
            // checkBox_TransUse
            // 
            this.checkBox_TransUse.Location = new System.Drawing.Point(10, 20);
            this.checkBox_TransUse.Name = "checkBox_TransUse";
            this.checkBox_TransUse.Size = new System.Drawing.Size(260, 22);
            this.checkBox_TransUse.TabIndex = 0;
            this.checkBox_TransUse.Text = "Use the transformer";
            // 
            // button_Trans
            // 
            this.button_Trans.Location = new System.Drawing.Point(286, 18);
            this.button_Trans.Name = "button_Trans";
            this.button_Trans.Size = new System.Drawing.Size(100, 24);
            this.button_Trans.TabIndex = 1;
            this.button_Trans.Text = "Transformer…";
            this.button_Trans.UseVisualStyleBackColor = true;
            this.button_Trans.Click += new System.EventHandler(this.button_Trans_Click);
            // 
            // label_TransVoltage
            // 
            this.label_TransVoltage.Location = new System.Drawing.Point(10, 53);
            this.label_TransVoltage.Name = "label_TransVoltage";
            this.label_TransVoltage.Size = new System.Drawing.Size(95, 20);
            this.label_TransVoltage.Text = "Output [V]";
            // 
            // textBox_TransVoltage
            // 
            this.textBox_TransVoltage.Location = new System.Drawing.Point(110, 50);
            this.textBox_TransVoltage.Name = "textBox_TransVoltage";
            this.textBox_TransVoltage.ReadOnly = true;
            this.textBox_TransVoltage.Size = new System.Drawing.Size(70, 20);
            this.textBox_TransVoltage.TabIndex = 2;
            // 
            // label_TransScale
            // 
            this.label_TransScale.Location = new System.Drawing.Point(196, 53);
            this.label_TransScale.Name = "label_TransScale";
            this.label_TransScale.Size = new System.Drawing.Size(80, 20);
            this.label_TransScale.Text = "Scale";
            // 
            // textBox_TransScale
            // 
            this.textBox_TransScale.Location = new System.Drawing.Point(286, 50);
            this.textBox_TransScale.Name = "textBox_TransScale";
            this.textBox_TransScale.ReadOnly = true;
            this.textBox_TransScale.Size = new System.Drawing.Size(70, 20);
            this.textBox_TransScale.TabIndex = 3;
            // 
            // label_TransScaleUVW
            // 
            this.label_TransScaleUVW.Location = new System.Drawing.Point(10, 81);
            this.label_TransScaleUVW.Name = "label_TransScaleUVW";
            this.label_TransScaleUVW.Size = new System.Drawing.Size(95, 20);
            this.label_TransScaleUVW.Text = "Correction U/V/W";
            // 
            // textBox_TransScaleU
            // 
            this.textBox_TransScaleU.Location = new System.Drawing.Point(110, 78);
            this.textBox_TransScaleU.Name = "textBox_TransScaleU";
            this.textBox_TransScaleU.ReadOnly = true;
            this.textBox_TransScaleU.Size = new System.Drawing.Size(70, 20);
            this.textBox_TransScaleU.TabIndex = 4;
            // 
            // textBox_TransScaleV
            // 
            this.textBox_TransScaleV.Location = new System.Drawing.Point(198, 78);
            this.textBox_TransScaleV.Name = "textBox_TransScaleV";
            this.textBox_TransScaleV.ReadOnly = true;
            this.textBox_TransScaleV.Size = new System.Drawing.Size(70, 20);
            this.textBox_TransScaleV.TabIndex = 5;
            // 
            // textBox_TransScaleW
            // 
            this.textBox_TransScaleW.Location = new System.Drawing.Point(286, 78);
            this.textBox_TransScaleW.Name = "textBox_TransScaleW";
            this.textBox_TransScaleW.ReadOnly = true;
            this.textBox_TransScaleW.Size = new System.Drawing.Size(70, 20);
            this.textBox_TransScaleW.TabIndex = 6;
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(252, 428);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 26);
            this.button_OK.TabIndex = 5;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(333, 428);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 26);
            this.button_Cancel.TabIndex = 6;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Option
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(420, 466);
            this.Controls.Add(this.checkBox_TriggerOutAuto);
            this.Controls.Add(this.groupBox_Log);
            this.Controls.Add(this.checkBox_Reports);
            this.Controls.Add(this.groupBox_Report);
            this.Controls.Add(this.groupBox_Trans);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Option";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Test Settings";
            this.groupBox_Log.ResumeLayout(false);
            this.groupBox_Log.PerformLayout();
            this.groupBox_Report.ResumeLayout(false);
            this.groupBox_Report.PerformLayout();
            this.groupBox_Trans.ResumeLayout(false);
            this.groupBox_Trans.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBox_TriggerOutAuto;
        private System.Windows.Forms.GroupBox groupBox_Log;
        private System.Windows.Forms.CheckBox checkBox_Log;
        private System.Windows.Forms.TextBox textBox_LogFolder;
        private System.Windows.Forms.Button button_Browse;
        private System.Windows.Forms.CheckBox checkBox_Reports;
        private System.Windows.Forms.GroupBox groupBox_Report;
        private System.Windows.Forms.Label label_Company;
        private System.Windows.Forms.TextBox textBox_Company;
        private System.Windows.Forms.Label label_TestEngineer;
        private System.Windows.Forms.TextBox textBox_TestEngineer;
        private System.Windows.Forms.Label label_EUT;
        private System.Windows.Forms.TextBox textBox_EUT;
        private System.Windows.Forms.Label label_Memo;
        private System.Windows.Forms.TextBox textBox_Memo;
        private System.Windows.Forms.GroupBox groupBox_Trans;
        private System.Windows.Forms.CheckBox checkBox_TransUse;
        private System.Windows.Forms.Button button_Trans;
        private System.Windows.Forms.Label label_TransVoltage;
        private System.Windows.Forms.TextBox textBox_TransVoltage;
        private System.Windows.Forms.Label label_TransScale;
        private System.Windows.Forms.TextBox textBox_TransScale;
        private System.Windows.Forms.Label label_TransScaleUVW;
        private System.Windows.Forms.TextBox textBox_TransScaleU;
        private System.Windows.Forms.TextBox textBox_TransScaleV;
        private System.Windows.Forms.TextBox textBox_TransScaleW;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
