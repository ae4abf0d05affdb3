namespace SD012_PCR_LE
{
    partial class ReportForm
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
            this.dataGrid_Entries = new System.Windows.Forms.DataGridView();
            this.panel_Header = new System.Windows.Forms.Panel();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.button_Close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Entries)).BeginInit();
            this.panel_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGrid_Entries
            // 
            this.dataGrid_Entries.AllowUserToAddRows = false;
            this.dataGrid_Entries.AllowUserToDeleteRows = false;
            this.dataGrid_Entries.AutoGenerateColumns = false;
            this.dataGrid_Entries.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGrid_Entries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_Entries.Name = "dataGrid_Entries";
            this.dataGrid_Entries.ReadOnly = true;
            this.dataGrid_Entries.RowHeadersVisible = false;
            this.dataGrid_Entries.TabIndex = 0;
            // 
            // panel_Header
            // 
            this.panel_Header.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Header.Name = "panel_Header";
            this.panel_Header.Size = new System.Drawing.Size(900, 216);
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.button_Close);
            this.panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new System.Drawing.Size(900, 44);
            // 
            // button_Close
            // 
            this.button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Close.Location = new System.Drawing.Point(813, 9);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(75, 26);
            this.button_Close.TabIndex = 1;
            this.button_Close.Text = "Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // ReportForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(900, 520);
            this.Controls.Add(this.dataGrid_Entries);
            this.Controls.Add(this.panel_Header);
            this.Controls.Add(this.panel_Bottom);
            this.Name = "ReportForm";
            this.ShowIcon = false;
            this.Text = "Report";
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Entries)).EndInit();
            this.panel_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGrid_Entries;
        private System.Windows.Forms.Panel panel_Header;
        private System.Windows.Forms.Panel panel_Bottom;
        private System.Windows.Forms.Button button_Close;
    }
}
