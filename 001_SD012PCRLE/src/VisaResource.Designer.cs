namespace SD012_PCR_LE
{
    partial class VisaResource
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisaResource));
            this.grp_Interface = new System.Windows.Forms.GroupBox();
            this.button_Connect = new System.Windows.Forms.Button();
            this.button_Scan = new System.Windows.Forms.Button();
            this.comboBox_Interface = new System.Windows.Forms.ComboBox();
            this.label_Visa = new System.Windows.Forms.Label();
            this.button_IfClose = new System.Windows.Forms.Button();
            this.chb_sim = new System.Windows.Forms.CheckBox();
            this.grp_Interface.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp_Interface
            // 
            resources.ApplyResources(this.grp_Interface, "grp_Interface");
            this.grp_Interface.Controls.Add(this.button_Connect);
            this.grp_Interface.Controls.Add(this.button_Scan);
            this.grp_Interface.Controls.Add(this.comboBox_Interface);
            this.grp_Interface.Controls.Add(this.label_Visa);
            this.grp_Interface.Name = "grp_Interface";
            this.grp_Interface.TabStop = false;
            // 
            // button_Connect
            // 
            resources.ApplyResources(this.button_Connect, "button_Connect");
            this.button_Connect.Name = "button_Connect";
            this.button_Connect.UseVisualStyleBackColor = true;
            this.button_Connect.Click += new System.EventHandler(this.button_Connect_Click);
            // 
            // button_Scan
            // 
            resources.ApplyResources(this.button_Scan, "button_Scan");
            this.button_Scan.Name = "button_Scan";
            this.button_Scan.UseVisualStyleBackColor = true;
            this.button_Scan.Click += new System.EventHandler(this.button_Scan_Click);
            // 
            // comboBox_Interface
            // 
            resources.ApplyResources(this.comboBox_Interface, "comboBox_Interface");
            this.comboBox_Interface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Interface.Name = "comboBox_Interface";
            this.comboBox_Interface.SelectedIndexChanged += new System.EventHandler(this.comboBox_Interface_SelectedIndexChanged);
            // 
            // label_Visa
            // 
            resources.ApplyResources(this.label_Visa, "label_Visa");
            this.label_Visa.Name = "label_Visa";
            // 
            // button_IfClose
            // 
            resources.ApplyResources(this.button_IfClose, "button_IfClose");
            this.button_IfClose.Name = "button_IfClose";
            this.button_IfClose.UseVisualStyleBackColor = true;
            this.button_IfClose.Click += new System.EventHandler(this.button_IfClose_Click);
            // 
            // chb_sim
            // 
            resources.ApplyResources(this.chb_sim, "chb_sim");
            this.chb_sim.Name = "chb_sim";
            this.chb_sim.UseVisualStyleBackColor = true;
            this.chb_sim.CheckedChanged += new System.EventHandler(this.chb_sim_CheckedChanged);
            // 
            // VisaResource
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chb_sim);
            this.Controls.Add(this.button_IfClose);
            this.Controls.Add(this.grp_Interface);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VisaResource";
            this.Load += new System.EventHandler(this.Ev_InterfaceLoad);
            this.grp_Interface.ResumeLayout(false);
            this.grp_Interface.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grp_Interface;
        private System.Windows.Forms.Button button_Connect;
        private System.Windows.Forms.Button button_Scan;
        private System.Windows.Forms.ComboBox comboBox_Interface;
        private System.Windows.Forms.Label label_Visa;
        private System.Windows.Forms.Button button_IfClose;
        private System.Windows.Forms.CheckBox chb_sim;
    }
}
