namespace SD012_PCR_LE
{
    partial class Setting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Setting));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_ST_OutPOn = new System.Windows.Forms.Button();
            this.button_ST_OutPOff = new System.Windows.Forms.Button();
            this.button_ST_Close = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.settingTabBindingModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox_ST_PhaseMode = new System.Windows.Forms.GroupBox();
            this.label_ST_ThreePhase = new System.Windows.Forms.Label();
            this.label_ST_SinglePhase = new System.Windows.Forms.Label();
            this.button_ST_Send = new System.Windows.Forms.Button();
            this.groupBox_ST_Phase = new System.Windows.Forms.GroupBox();
            this.label_ST_PhVW = new System.Windows.Forms.Label();
            this.label_ST_PhUV = new System.Windows.Forms.Label();
            this.textBox_ST_VWPh = new System.Windows.Forms.TextBox();
            this.textBox_ST_UVPh = new System.Windows.Forms.TextBox();
            this.button_ST_Recall = new System.Windows.Forms.Button();
            this.settingBindingModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.button_ST_Save = new System.Windows.Forms.Button();
            this.groupBox_ST_Freq = new System.Windows.Forms.GroupBox();
            this.textBox_ST_Freq = new System.Windows.Forms.TextBox();
            this.groupBox_ST_ACVolt = new System.Windows.Forms.GroupBox();
            this.label_ST_WPh = new System.Windows.Forms.Label();
            this.textBox_ST_W = new System.Windows.Forms.TextBox();
            this.textBox_ST_V = new System.Windows.Forms.TextBox();
            this.textBox_ST_U = new System.Windows.Forms.TextBox();
            this.label_ST_VPh = new System.Windows.Forms.Label();
            this.label_ST_UPh = new System.Windows.Forms.Label();
            this.groupBox_ST_DCVolt = new System.Windows.Forms.GroupBox();
            this.textBox_ST_VoltW = new System.Windows.Forms.TextBox();
            this.textBox_ST_VoltV = new System.Windows.Forms.TextBox();
            this.textBox_ST_Volt = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_ST_VoltRange = new System.Windows.Forms.GroupBox();
            this.radioButton_ST_High = new System.Windows.Forms.RadioButton();
            this.radioButton_ST_Low = new System.Windows.Forms.RadioButton();
            this.groupBox_ST_Setting = new System.Windows.Forms.GroupBox();
            this.radioButton_ST_ACDC = new System.Windows.Forms.RadioButton();
            this.radioButton_ST_DC = new System.Windows.Forms.RadioButton();
            this.radioButton_ST_AC = new System.Windows.Forms.RadioButton();
            this.groupBox_ST_Measure = new System.Windows.Forms.GroupBox();
            this.label_Interval = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.monitorBindingModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textBox_ST_MoVoltW = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox_ST_MoVoltV = new System.Windows.Forms.TextBox();
            this.textBox_ST_MoVoltU = new System.Windows.Forms.TextBox();
            this.label_Freq = new System.Windows.Forms.Label();
            this.textBox_ST_MoCurrW = new System.Windows.Forms.TextBox();
            this.textBox_ST_MoCurrV = new System.Windows.Forms.TextBox();
            this.textBox_ST_MoPowerW = new System.Windows.Forms.TextBox();
            this.textBox_ST_MoPowerV = new System.Windows.Forms.TextBox();
            this.button_ST_MoStop = new SD012_PCR_LE.Controls.TwoColorCheckBox();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.button_ST_MoMeas = new SD012_PCR_LE.Controls.TwoColorCheckBox();
            this.textBox_ST_MoCrestW = new System.Windows.Forms.TextBox();
            this.textBox_ST_MoCrestV = new System.Windows.Forms.TextBox();
            this.textBox_ST_MoCrestU = new System.Windows.Forms.TextBox();
            this.textBox_ST_MoFactorW = new System.Windows.Forms.TextBox();
            this.textBox_ST_MoFactorV = new System.Windows.Forms.TextBox();
            this.textBox_ST_MoFactorU = new System.Windows.Forms.TextBox();
            this.textBox_ST_MoReacW = new System.Windows.Forms.TextBox();
            this.textBox_ST_MoReacV = new System.Windows.Forms.TextBox();
            this.textBox_ST_MoReacU = new System.Windows.Forms.TextBox();
            this.textBox_ST_MoAppW = new System.Windows.Forms.TextBox();
            this.textBox_ST_MoAppV = new System.Windows.Forms.TextBox();
            this.textBox_ST_MoAppU = new System.Windows.Forms.TextBox();
            this.textBox_ST_MoPowerU = new System.Windows.Forms.TextBox();
            this.textBox_ST_MoCurrU = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label_Crest = new System.Windows.Forms.Label();
            this.label_Factor = new System.Windows.Forms.Label();
            this.label_App = new System.Windows.Forms.Label();
            this.label_Power = new System.Windows.Forms.Label();
            this.label_Reac = new System.Windows.Forms.Label();
            this.label_Current = new System.Windows.Forms.Label();
            this.label_ST_MonV = new System.Windows.Forms.Label();
            this.label_ST_MonW = new System.Windows.Forms.Label();
            this.label_Volt = new System.Windows.Forms.Label();
            this.label_ST_MonU = new System.Windows.Forms.Label();
            this.button_ST_ArmCls = new System.Windows.Forms.Button();
            this.groupOutputSetting = new System.Windows.Forms.GroupBox();
            this.errorProvider2 = new System.Windows.Forms.ErrorProvider(this.components);
            this.limitAndProtectionBindingModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.errorProvider3 = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingTabBindingModelBindingSource)).BeginInit();
            this.groupBox_ST_PhaseMode.SuspendLayout();
            this.groupBox_ST_Phase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settingBindingModelBindingSource)).BeginInit();
            this.groupBox_ST_Freq.SuspendLayout();
            this.groupBox_ST_ACVolt.SuspendLayout();
            this.groupBox_ST_DCVolt.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox_ST_VoltRange.SuspendLayout();
            this.groupBox_ST_Setting.SuspendLayout();
            this.groupBox_ST_Measure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.monitorBindingModelBindingSource)).BeginInit();
            this.groupOutputSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitAndProtectionBindingModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider3)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_ST_OutPOn);
            this.groupBox1.Controls.Add(this.button_ST_OutPOff);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // button_ST_OutPOn
            // 
            this.errorProvider3.SetIconAlignment(this.button_ST_OutPOn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_OutPOn.IconAlignment"))));
            this.errorProvider2.SetIconAlignment(this.button_ST_OutPOn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_OutPOn.IconAlignment1"))));
            this.errorProvider1.SetIconAlignment(this.button_ST_OutPOn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_OutPOn.IconAlignment2"))));
            resources.ApplyResources(this.button_ST_OutPOn, "button_ST_OutPOn");
            this.button_ST_OutPOn.Name = "button_ST_OutPOn";
            this.button_ST_OutPOn.UseVisualStyleBackColor = true;
            this.button_ST_OutPOn.Click += new System.EventHandler(this.button_ST_OutPOn_Click);
            // 
            // button_ST_OutPOff
            // 
            this.errorProvider3.SetIconAlignment(this.button_ST_OutPOff, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_OutPOff.IconAlignment"))));
            this.errorProvider2.SetIconAlignment(this.button_ST_OutPOff, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_OutPOff.IconAlignment1"))));
            this.errorProvider1.SetIconAlignment(this.button_ST_OutPOff, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_OutPOff.IconAlignment2"))));
            resources.ApplyResources(this.button_ST_OutPOff, "button_ST_OutPOff");
            this.button_ST_OutPOff.Name = "button_ST_OutPOff";
            this.button_ST_OutPOff.UseVisualStyleBackColor = true;
            this.button_ST_OutPOff.Click += new System.EventHandler(this.button_ST_OutPOff_Click);
            // 
            // button_ST_Close
            // 
            this.button_ST_Close.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingBindingModelBindingSource, "IsNotConnecting", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider3.SetIconAlignment(this.button_ST_Close, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_Close.IconAlignment"))));
            this.errorProvider2.SetIconAlignment(this.button_ST_Close, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_Close.IconAlignment1"))));
            this.errorProvider1.SetIconAlignment(this.button_ST_Close, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_Close.IconAlignment2"))));
            resources.ApplyResources(this.button_ST_Close, "button_ST_Close");
            this.button_ST_Close.Name = "button_ST_Close";
            this.button_ST_Close.UseVisualStyleBackColor = true;
            this.button_ST_Close.Click += new System.EventHandler(this.button_ST_Close_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.DataSource = this.settingTabBindingModelBindingSource;
            // 
            // settingTabBindingModelBindingSource
            // 
            this.settingTabBindingModelBindingSource.DataSource = typeof(SD012_PCR_LE.BindingModel.SettingTabBindingModel);
            // 
            // groupBox_ST_PhaseMode
            // 
            this.groupBox_ST_PhaseMode.Controls.Add(this.label_ST_ThreePhase);
            this.groupBox_ST_PhaseMode.Controls.Add(this.label_ST_SinglePhase);
            this.errorProvider1.SetIconAlignment(this.groupBox_ST_PhaseMode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_PhaseMode.IconAlignment"))));
            this.errorProvider2.SetIconAlignment(this.groupBox_ST_PhaseMode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_PhaseMode.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.groupBox_ST_PhaseMode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_PhaseMode.IconAlignment2"))));
            resources.ApplyResources(this.groupBox_ST_PhaseMode, "groupBox_ST_PhaseMode");
            this.groupBox_ST_PhaseMode.Name = "groupBox_ST_PhaseMode";
            this.groupBox_ST_PhaseMode.TabStop = false;
            // 
            // label_ST_ThreePhase
            // 
            this.label_ST_ThreePhase.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.settingTabBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            resources.ApplyResources(this.label_ST_ThreePhase, "label_ST_ThreePhase");
            this.errorProvider2.SetIconAlignment(this.label_ST_ThreePhase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_ThreePhase.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.label_ST_ThreePhase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_ThreePhase.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.label_ST_ThreePhase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_ThreePhase.IconAlignment2"))));
            this.label_ST_ThreePhase.Name = "label_ST_ThreePhase";
            // 
            // label_ST_SinglePhase
            // 
            this.label_ST_SinglePhase.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.settingTabBindingModelBindingSource, "IsNotThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            resources.ApplyResources(this.label_ST_SinglePhase, "label_ST_SinglePhase");
            this.errorProvider2.SetIconAlignment(this.label_ST_SinglePhase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_SinglePhase.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.label_ST_SinglePhase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_SinglePhase.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.label_ST_SinglePhase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_SinglePhase.IconAlignment2"))));
            this.label_ST_SinglePhase.Name = "label_ST_SinglePhase";
            // 
            // button_ST_Send
            // 
            this.button_ST_Send.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "CanSend", true));
            this.errorProvider3.SetIconAlignment(this.button_ST_Send, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_Send.IconAlignment"))));
            this.errorProvider2.SetIconAlignment(this.button_ST_Send, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_Send.IconAlignment1"))));
            this.errorProvider1.SetIconAlignment(this.button_ST_Send, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_Send.IconAlignment2"))));
            resources.ApplyResources(this.button_ST_Send, "button_ST_Send");
            this.button_ST_Send.Name = "button_ST_Send";
            this.button_ST_Send.UseVisualStyleBackColor = true;
            this.button_ST_Send.Click += new System.EventHandler(this.button_ST_Send_Click);
            // 
            // groupBox_ST_Phase
            // 
            this.groupBox_ST_Phase.Controls.Add(this.label_ST_PhVW);
            this.groupBox_ST_Phase.Controls.Add(this.label_ST_PhUV);
            this.groupBox_ST_Phase.Controls.Add(this.textBox_ST_VWPh);
            this.groupBox_ST_Phase.Controls.Add(this.textBox_ST_UVPh);
            this.groupBox_ST_Phase.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.groupBox_ST_Phase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_Phase.IconAlignment"))));
            this.errorProvider2.SetIconAlignment(this.groupBox_ST_Phase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_Phase.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.groupBox_ST_Phase, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_Phase.IconAlignment2"))));
            resources.ApplyResources(this.groupBox_ST_Phase, "groupBox_ST_Phase");
            this.groupBox_ST_Phase.Name = "groupBox_ST_Phase";
            this.groupBox_ST_Phase.TabStop = false;
            // 
            // label_ST_PhVW
            // 
            resources.ApplyResources(this.label_ST_PhVW, "label_ST_PhVW");
            this.errorProvider2.SetIconAlignment(this.label_ST_PhVW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_PhVW.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.label_ST_PhVW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_PhVW.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.label_ST_PhVW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_PhVW.IconAlignment2"))));
            this.label_ST_PhVW.Name = "label_ST_PhVW";
            // 
            // label_ST_PhUV
            // 
            resources.ApplyResources(this.label_ST_PhUV, "label_ST_PhUV");
            this.errorProvider2.SetIconAlignment(this.label_ST_PhUV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_PhUV.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.label_ST_PhUV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_PhUV.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.label_ST_PhUV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_PhUV.IconAlignment2"))));
            this.label_ST_PhUV.Name = "label_ST_PhUV";
            // 
            // textBox_ST_VWPh
            // 
            this.textBox_ST_VWPh.BackColor = System.Drawing.Color.White;
            this.textBox_ST_VWPh.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.settingTabBindingModelBindingSource, "UwPhase", true));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_VWPh, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_VWPh.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_VWPh, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_VWPh.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_VWPh, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_VWPh.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_VWPh, "textBox_ST_VWPh");
            this.textBox_ST_VWPh.Name = "textBox_ST_VWPh";
            // 
            // textBox_ST_UVPh
            // 
            this.textBox_ST_UVPh.BackColor = System.Drawing.Color.White;
            this.textBox_ST_UVPh.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.settingTabBindingModelBindingSource, "UvPhase", true));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_UVPh, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_UVPh.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_UVPh, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_UVPh.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_UVPh, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_UVPh.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_UVPh, "textBox_ST_UVPh");
            this.textBox_ST_UVPh.Name = "textBox_ST_UVPh";
            // 
            // button_ST_Recall
            // 
            this.button_ST_Recall.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingBindingModelBindingSource, "IsNotConnecting", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider3.SetIconAlignment(this.button_ST_Recall, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_Recall.IconAlignment"))));
            this.errorProvider2.SetIconAlignment(this.button_ST_Recall, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_Recall.IconAlignment1"))));
            this.errorProvider1.SetIconAlignment(this.button_ST_Recall, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_Recall.IconAlignment2"))));
            resources.ApplyResources(this.button_ST_Recall, "button_ST_Recall");
            this.button_ST_Recall.Name = "button_ST_Recall";
            this.button_ST_Recall.UseVisualStyleBackColor = true;
            this.button_ST_Recall.Click += new System.EventHandler(this.button_ST_Recall_Click);
            // 
            // settingBindingModelBindingSource
            // 
            this.settingBindingModelBindingSource.DataSource = typeof(SD012_PCR_LE.BindingModel.SettingBindingModel);
            // 
            // button_ST_Save
            // 
            this.button_ST_Save.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingBindingModelBindingSource, "IsValid", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider3.SetIconAlignment(this.button_ST_Save, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_Save.IconAlignment"))));
            this.errorProvider2.SetIconAlignment(this.button_ST_Save, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_Save.IconAlignment1"))));
            this.errorProvider1.SetIconAlignment(this.button_ST_Save, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_Save.IconAlignment2"))));
            resources.ApplyResources(this.button_ST_Save, "button_ST_Save");
            this.button_ST_Save.Name = "button_ST_Save";
            this.button_ST_Save.UseVisualStyleBackColor = true;
            this.button_ST_Save.Click += new System.EventHandler(this.button_ST_Save_Click);
            // 
            // groupBox_ST_Freq
            // 
            this.groupBox_ST_Freq.Controls.Add(this.textBox_ST_Freq);
            this.groupBox_ST_Freq.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsAcOrAcAndDc", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.groupBox_ST_Freq, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_Freq.IconAlignment"))));
            this.errorProvider2.SetIconAlignment(this.groupBox_ST_Freq, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_Freq.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.groupBox_ST_Freq, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_Freq.IconAlignment2"))));
            resources.ApplyResources(this.groupBox_ST_Freq, "groupBox_ST_Freq");
            this.groupBox_ST_Freq.Name = "groupBox_ST_Freq";
            this.groupBox_ST_Freq.TabStop = false;
            // 
            // textBox_ST_Freq
            // 
            this.textBox_ST_Freq.BackColor = System.Drawing.Color.White;
            this.textBox_ST_Freq.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.settingTabBindingModelBindingSource, "Frequency", true));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_Freq, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_Freq.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_Freq, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_Freq.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_Freq, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_Freq.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_Freq, "textBox_ST_Freq");
            this.textBox_ST_Freq.Name = "textBox_ST_Freq";
            // 
            // groupBox_ST_ACVolt
            // 
            this.groupBox_ST_ACVolt.Controls.Add(this.label_ST_WPh);
            this.groupBox_ST_ACVolt.Controls.Add(this.textBox_ST_W);
            this.groupBox_ST_ACVolt.Controls.Add(this.textBox_ST_V);
            this.groupBox_ST_ACVolt.Controls.Add(this.textBox_ST_U);
            this.groupBox_ST_ACVolt.Controls.Add(this.label_ST_VPh);
            this.groupBox_ST_ACVolt.Controls.Add(this.label_ST_UPh);
            this.groupBox_ST_ACVolt.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsAcOrAcAndDc", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.groupBox_ST_ACVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_ACVolt.IconAlignment"))));
            this.errorProvider2.SetIconAlignment(this.groupBox_ST_ACVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_ACVolt.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.groupBox_ST_ACVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_ACVolt.IconAlignment2"))));
            resources.ApplyResources(this.groupBox_ST_ACVolt, "groupBox_ST_ACVolt");
            this.groupBox_ST_ACVolt.Name = "groupBox_ST_ACVolt";
            this.groupBox_ST_ACVolt.TabStop = false;
            // 
            // label_ST_WPh
            // 
            this.label_ST_WPh.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            resources.ApplyResources(this.label_ST_WPh, "label_ST_WPh");
            this.errorProvider2.SetIconAlignment(this.label_ST_WPh, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_WPh.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.label_ST_WPh, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_WPh.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.label_ST_WPh, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_WPh.IconAlignment2"))));
            this.label_ST_WPh.Name = "label_ST_WPh";
            // 
            // textBox_ST_W
            // 
            this.textBox_ST_W.BackColor = System.Drawing.Color.White;
            this.textBox_ST_W.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.settingTabBindingModelBindingSource, "AcVoltageW", true));
            this.textBox_ST_W.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_W, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_W.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_W, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_W.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_W, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_W.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_W, "textBox_ST_W");
            this.textBox_ST_W.Name = "textBox_ST_W";
            // 
            // textBox_ST_V
            // 
            this.textBox_ST_V.BackColor = System.Drawing.Color.White;
            this.textBox_ST_V.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.settingTabBindingModelBindingSource, "AcVoltageV", true));
            this.textBox_ST_V.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_V, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_V.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_V, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_V.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_V, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_V.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_V, "textBox_ST_V");
            this.textBox_ST_V.Name = "textBox_ST_V";
            // 
            // textBox_ST_U
            // 
            this.textBox_ST_U.BackColor = System.Drawing.Color.White;
            this.textBox_ST_U.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.settingTabBindingModelBindingSource, "AcVoltageU", true));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_U, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_U.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_U, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_U.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_U, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_U.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_U, "textBox_ST_U");
            this.textBox_ST_U.Name = "textBox_ST_U";
            // 
            // label_ST_VPh
            // 
            this.label_ST_VPh.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            resources.ApplyResources(this.label_ST_VPh, "label_ST_VPh");
            this.errorProvider2.SetIconAlignment(this.label_ST_VPh, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_VPh.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.label_ST_VPh, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_VPh.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.label_ST_VPh, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_VPh.IconAlignment2"))));
            this.label_ST_VPh.Name = "label_ST_VPh";
            // 
            // label_ST_UPh
            // 
            this.label_ST_UPh.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            resources.ApplyResources(this.label_ST_UPh, "label_ST_UPh");
            this.errorProvider2.SetIconAlignment(this.label_ST_UPh, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_UPh.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.label_ST_UPh, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_UPh.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.label_ST_UPh, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_UPh.IconAlignment2"))));
            this.label_ST_UPh.Name = "label_ST_UPh";
            // 
            // groupBox_ST_DCVolt
            // 
            this.groupBox_ST_DCVolt.Controls.Add(this.textBox_ST_VoltW);
            this.groupBox_ST_DCVolt.Controls.Add(this.textBox_ST_VoltV);
            this.groupBox_ST_DCVolt.Controls.Add(this.textBox_ST_Volt);
            this.groupBox_ST_DCVolt.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsDcOrAcAndDc", true));
            this.errorProvider1.SetIconAlignment(this.groupBox_ST_DCVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_DCVolt.IconAlignment"))));
            this.errorProvider2.SetIconAlignment(this.groupBox_ST_DCVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_DCVolt.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.groupBox_ST_DCVolt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_DCVolt.IconAlignment2"))));
            resources.ApplyResources(this.groupBox_ST_DCVolt, "groupBox_ST_DCVolt");
            this.groupBox_ST_DCVolt.Name = "groupBox_ST_DCVolt";
            this.groupBox_ST_DCVolt.TabStop = false;
            // 
            // textBox_ST_VoltW
            // 
            this.textBox_ST_VoltW.BackColor = System.Drawing.Color.White;
            this.textBox_ST_VoltW.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.settingTabBindingModelBindingSource, "DcVoltageW", true));
            this.textBox_ST_VoltW.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_VoltW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_VoltW.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_VoltW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_VoltW.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_VoltW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_VoltW.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_VoltW, "textBox_ST_VoltW");
            this.textBox_ST_VoltW.Name = "textBox_ST_VoltW";
            // 
            // textBox_ST_VoltV
            // 
            this.textBox_ST_VoltV.BackColor = System.Drawing.Color.White;
            this.textBox_ST_VoltV.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.settingTabBindingModelBindingSource, "DcVoltageV", true));
            this.textBox_ST_VoltV.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_VoltV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_VoltV.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_VoltV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_VoltV.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_VoltV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_VoltV.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_VoltV, "textBox_ST_VoltV");
            this.textBox_ST_VoltV.Name = "textBox_ST_VoltV";
            // 
            // textBox_ST_Volt
            // 
            this.textBox_ST_Volt.BackColor = System.Drawing.Color.White;
            this.textBox_ST_Volt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.settingTabBindingModelBindingSource, "DcVoltage", true));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_Volt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_Volt.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_Volt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_Volt.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_Volt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_Volt.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_Volt, "textBox_ST_Volt");
            this.textBox_ST_Volt.Name = "textBox_ST_Volt";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox_ST_VoltRange);
            this.panel1.Controls.Add(this.groupBox_ST_Setting);
            this.panel1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingBindingModelBindingSource, "IsNotConnecting", true));
            this.errorProvider2.SetIconAlignment(this.panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel1.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel1.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel1.IconAlignment2"))));
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // groupBox_ST_VoltRange
            // 
            this.groupBox_ST_VoltRange.Controls.Add(this.radioButton_ST_High);
            this.groupBox_ST_VoltRange.Controls.Add(this.radioButton_ST_Low);
            this.errorProvider1.SetIconAlignment(this.groupBox_ST_VoltRange, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_VoltRange.IconAlignment"))));
            this.errorProvider2.SetIconAlignment(this.groupBox_ST_VoltRange, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_VoltRange.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.groupBox_ST_VoltRange, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_VoltRange.IconAlignment2"))));
            resources.ApplyResources(this.groupBox_ST_VoltRange, "groupBox_ST_VoltRange");
            this.groupBox_ST_VoltRange.Name = "groupBox_ST_VoltRange";
            this.groupBox_ST_VoltRange.TabStop = false;
            // 
            // radioButton_ST_High
            // 
            resources.ApplyResources(this.radioButton_ST_High, "radioButton_ST_High");
            this.radioButton_ST_High.Checked = true;
            this.radioButton_ST_High.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.settingTabBindingModelBindingSource, "IsVoltageRangeHigh", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.errorProvider3.SetIconAlignment(this.radioButton_ST_High, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButton_ST_High.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.radioButton_ST_High, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButton_ST_High.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.radioButton_ST_High, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButton_ST_High.IconAlignment2"))));
            this.radioButton_ST_High.Name = "radioButton_ST_High";
            this.radioButton_ST_High.TabStop = true;
            this.radioButton_ST_High.UseVisualStyleBackColor = true;
            // 
            // radioButton_ST_Low
            // 
            resources.ApplyResources(this.radioButton_ST_Low, "radioButton_ST_Low");
            this.radioButton_ST_Low.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.settingTabBindingModelBindingSource, "IsVoltageRangeLow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.errorProvider3.SetIconAlignment(this.radioButton_ST_Low, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButton_ST_Low.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.radioButton_ST_Low, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButton_ST_Low.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.radioButton_ST_Low, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButton_ST_Low.IconAlignment2"))));
            this.radioButton_ST_Low.Name = "radioButton_ST_Low";
            this.radioButton_ST_Low.UseVisualStyleBackColor = true;
            // 
            // groupBox_ST_Setting
            // 
            this.groupBox_ST_Setting.Controls.Add(this.radioButton_ST_ACDC);
            this.groupBox_ST_Setting.Controls.Add(this.radioButton_ST_DC);
            this.groupBox_ST_Setting.Controls.Add(this.radioButton_ST_AC);
            this.errorProvider1.SetIconAlignment(this.groupBox_ST_Setting, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_Setting.IconAlignment"))));
            this.errorProvider2.SetIconAlignment(this.groupBox_ST_Setting, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_Setting.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.groupBox_ST_Setting, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_Setting.IconAlignment2"))));
            resources.ApplyResources(this.groupBox_ST_Setting, "groupBox_ST_Setting");
            this.groupBox_ST_Setting.Name = "groupBox_ST_Setting";
            this.groupBox_ST_Setting.TabStop = false;
            // 
            // radioButton_ST_ACDC
            // 
            resources.ApplyResources(this.radioButton_ST_ACDC, "radioButton_ST_ACDC");
            this.radioButton_ST_ACDC.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.settingTabBindingModelBindingSource, "IsOutputModeAcAndDc", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.errorProvider3.SetIconAlignment(this.radioButton_ST_ACDC, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButton_ST_ACDC.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.radioButton_ST_ACDC, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButton_ST_ACDC.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.radioButton_ST_ACDC, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButton_ST_ACDC.IconAlignment2"))));
            this.radioButton_ST_ACDC.Name = "radioButton_ST_ACDC";
            this.radioButton_ST_ACDC.UseVisualStyleBackColor = true;
            this.radioButton_ST_ACDC.CheckedChanged += new System.EventHandler(this.radioButton_ST_ACDC_CheckedChanged);
            // 
            // radioButton_ST_DC
            // 
            resources.ApplyResources(this.radioButton_ST_DC, "radioButton_ST_DC");
            this.radioButton_ST_DC.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.settingTabBindingModelBindingSource, "IsOutputModeDc", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.radioButton_ST_DC.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsNotThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider3.SetIconAlignment(this.radioButton_ST_DC, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButton_ST_DC.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.radioButton_ST_DC, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButton_ST_DC.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.radioButton_ST_DC, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButton_ST_DC.IconAlignment2"))));
            this.radioButton_ST_DC.Name = "radioButton_ST_DC";
            this.radioButton_ST_DC.UseVisualStyleBackColor = true;
            // 
            // radioButton_ST_AC
            // 
            resources.ApplyResources(this.radioButton_ST_AC, "radioButton_ST_AC");
            this.radioButton_ST_AC.Checked = true;
            this.radioButton_ST_AC.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.settingTabBindingModelBindingSource, "IsOutputModeAc", true));
            this.errorProvider3.SetIconAlignment(this.radioButton_ST_AC, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButton_ST_AC.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.radioButton_ST_AC, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButton_ST_AC.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.radioButton_ST_AC, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButton_ST_AC.IconAlignment2"))));
            this.radioButton_ST_AC.Name = "radioButton_ST_AC";
            this.radioButton_ST_AC.TabStop = true;
            this.radioButton_ST_AC.UseVisualStyleBackColor = true;
            this.radioButton_ST_AC.CheckedChanged += new System.EventHandler(this.radioButton_ST_AC_CheckedChanged);
            // 
            // groupBox_ST_Measure
            // 
            this.groupBox_ST_Measure.Controls.Add(this.label_Interval);
            this.groupBox_ST_Measure.Controls.Add(this.textBox2);
            this.groupBox_ST_Measure.Controls.Add(this.textBox_ST_MoVoltW);
            this.groupBox_ST_Measure.Controls.Add(this.textBox1);
            this.groupBox_ST_Measure.Controls.Add(this.textBox_ST_MoVoltV);
            this.groupBox_ST_Measure.Controls.Add(this.textBox_ST_MoVoltU);
            this.groupBox_ST_Measure.Controls.Add(this.label_Freq);
            this.groupBox_ST_Measure.Controls.Add(this.textBox_ST_MoCurrW);
            this.groupBox_ST_Measure.Controls.Add(this.textBox_ST_MoCurrV);
            this.groupBox_ST_Measure.Controls.Add(this.textBox_ST_MoPowerW);
            this.groupBox_ST_Measure.Controls.Add(this.textBox_ST_MoPowerV);
            this.groupBox_ST_Measure.Controls.Add(this.button_ST_MoStop);
            this.groupBox_ST_Measure.Controls.Add(this.textBox6);
            this.groupBox_ST_Measure.Controls.Add(this.button_ST_MoMeas);
            this.groupBox_ST_Measure.Controls.Add(this.textBox_ST_MoCrestW);
            this.groupBox_ST_Measure.Controls.Add(this.textBox_ST_MoCrestV);
            this.groupBox_ST_Measure.Controls.Add(this.textBox_ST_MoCrestU);
            this.groupBox_ST_Measure.Controls.Add(this.textBox_ST_MoFactorW);
            this.groupBox_ST_Measure.Controls.Add(this.textBox_ST_MoFactorV);
            this.groupBox_ST_Measure.Controls.Add(this.textBox_ST_MoFactorU);
            this.groupBox_ST_Measure.Controls.Add(this.textBox_ST_MoReacW);
            this.groupBox_ST_Measure.Controls.Add(this.textBox_ST_MoReacV);
            this.groupBox_ST_Measure.Controls.Add(this.textBox_ST_MoReacU);
            this.groupBox_ST_Measure.Controls.Add(this.textBox_ST_MoAppW);
            this.groupBox_ST_Measure.Controls.Add(this.textBox_ST_MoAppV);
            this.groupBox_ST_Measure.Controls.Add(this.textBox_ST_MoAppU);
            this.groupBox_ST_Measure.Controls.Add(this.textBox_ST_MoPowerU);
            this.groupBox_ST_Measure.Controls.Add(this.textBox_ST_MoCurrU);
            this.groupBox_ST_Measure.Controls.Add(this.label2);
            this.groupBox_ST_Measure.Controls.Add(this.label_Crest);
            this.groupBox_ST_Measure.Controls.Add(this.label_Factor);
            this.groupBox_ST_Measure.Controls.Add(this.label_App);
            this.groupBox_ST_Measure.Controls.Add(this.label_Power);
            this.groupBox_ST_Measure.Controls.Add(this.label_Reac);
            this.groupBox_ST_Measure.Controls.Add(this.label_Current);
            this.groupBox_ST_Measure.Controls.Add(this.label_ST_MonV);
            this.groupBox_ST_Measure.Controls.Add(this.label_ST_MonW);
            this.groupBox_ST_Measure.Controls.Add(this.label_Volt);
            this.groupBox_ST_Measure.Controls.Add(this.label_ST_MonU);
            this.errorProvider1.SetIconAlignment(this.groupBox_ST_Measure, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_Measure.IconAlignment"))));
            this.errorProvider2.SetIconAlignment(this.groupBox_ST_Measure, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_Measure.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.groupBox_ST_Measure, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_Measure.IconAlignment2"))));
            resources.ApplyResources(this.groupBox_ST_Measure, "groupBox_ST_Measure");
            this.groupBox_ST_Measure.Name = "groupBox_ST_Measure";
            this.groupBox_ST_Measure.TabStop = false;
            // 
            // label_Interval
            // 
            this.errorProvider2.SetIconAlignment(this.label_Interval, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Interval.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.label_Interval, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Interval.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.label_Interval, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Interval.IconAlignment2"))));
            resources.ApplyResources(this.label_Interval, "label_Interval");
            this.label_Interval.Name = "label_Interval";
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.SystemColors.Window;
            this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.monitorBindingModelBindingSource, "TotalPower", true));
            this.errorProvider1.SetIconAlignment(this.textBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox2.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox2.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox2.IconAlignment2"))));
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            // 
            // monitorBindingModelBindingSource
            // 
            this.monitorBindingModelBindingSource.DataSource = typeof(SD012_PCR_LE.BindingModel.MonitorBindingModel);
            // 
            // textBox_ST_MoVoltW
            // 
            this.textBox_ST_MoVoltW.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ST_MoVoltW.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.monitorBindingModelBindingSource, "VoltageW", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.textBox_ST_MoVoltW.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_MoVoltW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoVoltW.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_MoVoltW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoVoltW.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_MoVoltW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoVoltW.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_MoVoltW, "textBox_ST_MoVoltW");
            this.textBox_ST_MoVoltW.Name = "textBox_ST_MoVoltW";
            this.textBox_ST_MoVoltW.ReadOnly = true;
            // 
            // textBox1
            // 
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.monitorBindingModelBindingSource, "Interval", true));
            this.errorProvider1.SetIconAlignment(this.textBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox1.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox1.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox1.IconAlignment2"))));
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // textBox_ST_MoVoltV
            // 
            this.textBox_ST_MoVoltV.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ST_MoVoltV.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.monitorBindingModelBindingSource, "VoltageV", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.textBox_ST_MoVoltV.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_MoVoltV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoVoltV.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_MoVoltV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoVoltV.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_MoVoltV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoVoltV.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_MoVoltV, "textBox_ST_MoVoltV");
            this.textBox_ST_MoVoltV.Name = "textBox_ST_MoVoltV";
            this.textBox_ST_MoVoltV.ReadOnly = true;
            // 
            // textBox_ST_MoVoltU
            // 
            this.textBox_ST_MoVoltU.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ST_MoVoltU.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.monitorBindingModelBindingSource, "VoltageU", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_MoVoltU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoVoltU.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_MoVoltU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoVoltU.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_MoVoltU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoVoltU.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_MoVoltU, "textBox_ST_MoVoltU");
            this.textBox_ST_MoVoltU.Name = "textBox_ST_MoVoltU";
            this.textBox_ST_MoVoltU.ReadOnly = true;
            // 
            // label_Freq
            // 
            this.errorProvider2.SetIconAlignment(this.label_Freq, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Freq.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.label_Freq, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Freq.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.label_Freq, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Freq.IconAlignment2"))));
            resources.ApplyResources(this.label_Freq, "label_Freq");
            this.label_Freq.Name = "label_Freq";
            // 
            // textBox_ST_MoCurrW
            // 
            this.textBox_ST_MoCurrW.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ST_MoCurrW.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.monitorBindingModelBindingSource, "CurrentW", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.textBox_ST_MoCurrW.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_MoCurrW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoCurrW.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_MoCurrW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoCurrW.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_MoCurrW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoCurrW.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_MoCurrW, "textBox_ST_MoCurrW");
            this.textBox_ST_MoCurrW.Name = "textBox_ST_MoCurrW";
            this.textBox_ST_MoCurrW.ReadOnly = true;
            // 
            // textBox_ST_MoCurrV
            // 
            this.textBox_ST_MoCurrV.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ST_MoCurrV.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.monitorBindingModelBindingSource, "CurrentV", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.textBox_ST_MoCurrV.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_MoCurrV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoCurrV.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_MoCurrV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoCurrV.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_MoCurrV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoCurrV.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_MoCurrV, "textBox_ST_MoCurrV");
            this.textBox_ST_MoCurrV.Name = "textBox_ST_MoCurrV";
            this.textBox_ST_MoCurrV.ReadOnly = true;
            // 
            // textBox_ST_MoPowerW
            // 
            this.textBox_ST_MoPowerW.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ST_MoPowerW.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.monitorBindingModelBindingSource, "PowerW", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.textBox_ST_MoPowerW.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_MoPowerW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoPowerW.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_MoPowerW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoPowerW.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_MoPowerW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoPowerW.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_MoPowerW, "textBox_ST_MoPowerW");
            this.textBox_ST_MoPowerW.Name = "textBox_ST_MoPowerW";
            this.textBox_ST_MoPowerW.ReadOnly = true;
            // 
            // textBox_ST_MoPowerV
            // 
            this.textBox_ST_MoPowerV.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ST_MoPowerV.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.monitorBindingModelBindingSource, "PowerV", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.textBox_ST_MoPowerV.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_MoPowerV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoPowerV.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_MoPowerV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoPowerV.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_MoPowerV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoPowerV.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_MoPowerV, "textBox_ST_MoPowerV");
            this.textBox_ST_MoPowerV.Name = "textBox_ST_MoPowerV";
            this.textBox_ST_MoPowerV.ReadOnly = true;
            // 
            // button_ST_MoStop
            // 
            this.button_ST_MoStop.BackColor = System.Drawing.Color.Lime;
            this.button_ST_MoStop.Checked = true;
            this.button_ST_MoStop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.errorProvider1.SetIconAlignment(this.button_ST_MoStop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_MoStop.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.button_ST_MoStop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_MoStop.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.button_ST_MoStop, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_MoStop.IconAlignment2"))));
            resources.ApplyResources(this.button_ST_MoStop, "button_ST_MoStop");
            this.button_ST_MoStop.Name = "button_ST_MoStop";
            this.button_ST_MoStop.PushedColor = System.Drawing.Color.Lime;
            this.button_ST_MoStop.UseVisualStyleBackColor = false;
            this.button_ST_MoStop.CheckedChanged += new System.EventHandler(this.button_ST_MoStop_CheckedChanged);
            // 
            // textBox6
            // 
            this.textBox6.BackColor = System.Drawing.SystemColors.Window;
            this.textBox6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.monitorBindingModelBindingSource, "Frequency", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.textBox6.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.monitorBindingModelBindingSource, "IsModeAcOrAcDc", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.textBox6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox6.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox6.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox6.IconAlignment2"))));
            resources.ApplyResources(this.textBox6, "textBox6");
            this.textBox6.Name = "textBox6";
            this.textBox6.ReadOnly = true;
            // 
            // button_ST_MoMeas
            // 
            this.button_ST_MoMeas.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.monitorBindingModelBindingSource, "IsMonitoring", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button_ST_MoMeas.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingBindingModelBindingSource, "IsNotConnecting", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.button_ST_MoMeas, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_MoMeas.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.button_ST_MoMeas, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_MoMeas.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.button_ST_MoMeas, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_MoMeas.IconAlignment2"))));
            resources.ApplyResources(this.button_ST_MoMeas, "button_ST_MoMeas");
            this.button_ST_MoMeas.Name = "button_ST_MoMeas";
            this.button_ST_MoMeas.PushedColor = System.Drawing.Color.Red;
            this.button_ST_MoMeas.UseVisualStyleBackColor = true;
            this.button_ST_MoMeas.CheckedChanged += new System.EventHandler(this.button_ST_MoMeas_CheckedChanged);
            // 
            // textBox_ST_MoCrestW
            // 
            this.textBox_ST_MoCrestW.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ST_MoCrestW.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.monitorBindingModelBindingSource, "CrestFactorW", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.textBox_ST_MoCrestW.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_MoCrestW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoCrestW.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_MoCrestW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoCrestW.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_MoCrestW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoCrestW.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_MoCrestW, "textBox_ST_MoCrestW");
            this.textBox_ST_MoCrestW.Name = "textBox_ST_MoCrestW";
            this.textBox_ST_MoCrestW.ReadOnly = true;
            // 
            // textBox_ST_MoCrestV
            // 
            this.textBox_ST_MoCrestV.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ST_MoCrestV.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.monitorBindingModelBindingSource, "CrestFactorV", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.textBox_ST_MoCrestV.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_MoCrestV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoCrestV.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_MoCrestV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoCrestV.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_MoCrestV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoCrestV.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_MoCrestV, "textBox_ST_MoCrestV");
            this.textBox_ST_MoCrestV.Name = "textBox_ST_MoCrestV";
            this.textBox_ST_MoCrestV.ReadOnly = true;
            // 
            // textBox_ST_MoCrestU
            // 
            this.textBox_ST_MoCrestU.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ST_MoCrestU.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.monitorBindingModelBindingSource, "CrestFactorU", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.textBox_ST_MoCrestU.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.monitorBindingModelBindingSource, "IsModeAc", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_MoCrestU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoCrestU.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_MoCrestU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoCrestU.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_MoCrestU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoCrestU.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_MoCrestU, "textBox_ST_MoCrestU");
            this.textBox_ST_MoCrestU.Name = "textBox_ST_MoCrestU";
            this.textBox_ST_MoCrestU.ReadOnly = true;
            // 
            // textBox_ST_MoFactorW
            // 
            this.textBox_ST_MoFactorW.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ST_MoFactorW.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.monitorBindingModelBindingSource, "PowerFactorW", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.textBox_ST_MoFactorW.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_MoFactorW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoFactorW.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_MoFactorW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoFactorW.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_MoFactorW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoFactorW.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_MoFactorW, "textBox_ST_MoFactorW");
            this.textBox_ST_MoFactorW.Name = "textBox_ST_MoFactorW";
            this.textBox_ST_MoFactorW.ReadOnly = true;
            // 
            // textBox_ST_MoFactorV
            // 
            this.textBox_ST_MoFactorV.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ST_MoFactorV.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.monitorBindingModelBindingSource, "PowerFactorV", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.textBox_ST_MoFactorV.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_MoFactorV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoFactorV.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_MoFactorV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoFactorV.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_MoFactorV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoFactorV.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_MoFactorV, "textBox_ST_MoFactorV");
            this.textBox_ST_MoFactorV.Name = "textBox_ST_MoFactorV";
            this.textBox_ST_MoFactorV.ReadOnly = true;
            // 
            // textBox_ST_MoFactorU
            // 
            this.textBox_ST_MoFactorU.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ST_MoFactorU.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.monitorBindingModelBindingSource, "PowerFactorU", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.textBox_ST_MoFactorU.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.monitorBindingModelBindingSource, "IsModeAcOrAcDc", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_MoFactorU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoFactorU.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_MoFactorU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoFactorU.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_MoFactorU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoFactorU.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_MoFactorU, "textBox_ST_MoFactorU");
            this.textBox_ST_MoFactorU.Name = "textBox_ST_MoFactorU";
            this.textBox_ST_MoFactorU.ReadOnly = true;
            // 
            // textBox_ST_MoReacW
            // 
            this.textBox_ST_MoReacW.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ST_MoReacW.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.monitorBindingModelBindingSource, "ReactivePowerW", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.textBox_ST_MoReacW.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_MoReacW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoReacW.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_MoReacW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoReacW.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_MoReacW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoReacW.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_MoReacW, "textBox_ST_MoReacW");
            this.textBox_ST_MoReacW.Name = "textBox_ST_MoReacW";
            this.textBox_ST_MoReacW.ReadOnly = true;
            // 
            // textBox_ST_MoReacV
            // 
            this.textBox_ST_MoReacV.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ST_MoReacV.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.monitorBindingModelBindingSource, "ReactivePowerV", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.textBox_ST_MoReacV.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_MoReacV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoReacV.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_MoReacV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoReacV.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_MoReacV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoReacV.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_MoReacV, "textBox_ST_MoReacV");
            this.textBox_ST_MoReacV.Name = "textBox_ST_MoReacV";
            this.textBox_ST_MoReacV.ReadOnly = true;
            // 
            // textBox_ST_MoReacU
            // 
            this.textBox_ST_MoReacU.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ST_MoReacU.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.monitorBindingModelBindingSource, "ReactivePowerU", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.textBox_ST_MoReacU.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.monitorBindingModelBindingSource, "IsModeAcOrAcDc", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_MoReacU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoReacU.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_MoReacU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoReacU.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_MoReacU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoReacU.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_MoReacU, "textBox_ST_MoReacU");
            this.textBox_ST_MoReacU.Name = "textBox_ST_MoReacU";
            this.textBox_ST_MoReacU.ReadOnly = true;
            // 
            // textBox_ST_MoAppW
            // 
            this.textBox_ST_MoAppW.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ST_MoAppW.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.monitorBindingModelBindingSource, "ApparentPowerW", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.textBox_ST_MoAppW.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_MoAppW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoAppW.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_MoAppW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoAppW.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_MoAppW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoAppW.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_MoAppW, "textBox_ST_MoAppW");
            this.textBox_ST_MoAppW.Name = "textBox_ST_MoAppW";
            this.textBox_ST_MoAppW.ReadOnly = true;
            // 
            // textBox_ST_MoAppV
            // 
            this.textBox_ST_MoAppV.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ST_MoAppV.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.monitorBindingModelBindingSource, "ApparentPowerV", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.textBox_ST_MoAppV.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_MoAppV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoAppV.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_MoAppV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoAppV.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_MoAppV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoAppV.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_MoAppV, "textBox_ST_MoAppV");
            this.textBox_ST_MoAppV.Name = "textBox_ST_MoAppV";
            this.textBox_ST_MoAppV.ReadOnly = true;
            // 
            // textBox_ST_MoAppU
            // 
            this.textBox_ST_MoAppU.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ST_MoAppU.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.monitorBindingModelBindingSource, "ApparentPowerU", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.textBox_ST_MoAppU.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.monitorBindingModelBindingSource, "IsModeAcOrAcDc", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_MoAppU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoAppU.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_MoAppU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoAppU.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_MoAppU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoAppU.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_MoAppU, "textBox_ST_MoAppU");
            this.textBox_ST_MoAppU.Name = "textBox_ST_MoAppU";
            this.textBox_ST_MoAppU.ReadOnly = true;
            // 
            // textBox_ST_MoPowerU
            // 
            this.textBox_ST_MoPowerU.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ST_MoPowerU.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.monitorBindingModelBindingSource, "PowerU", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_MoPowerU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoPowerU.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_MoPowerU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoPowerU.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_MoPowerU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoPowerU.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_MoPowerU, "textBox_ST_MoPowerU");
            this.textBox_ST_MoPowerU.Name = "textBox_ST_MoPowerU";
            this.textBox_ST_MoPowerU.ReadOnly = true;
            // 
            // textBox_ST_MoCurrU
            // 
            this.textBox_ST_MoCurrU.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_ST_MoCurrU.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.monitorBindingModelBindingSource, "CurrentU", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider1.SetIconAlignment(this.textBox_ST_MoCurrU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoCurrU.IconAlignment"))));
            this.errorProvider3.SetIconAlignment(this.textBox_ST_MoCurrU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoCurrU.IconAlignment1"))));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_MoCurrU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MoCurrU.IconAlignment2"))));
            resources.ApplyResources(this.textBox_ST_MoCurrU, "textBox_ST_MoCurrU");
            this.textBox_ST_MoCurrU.Name = "textBox_ST_MoCurrU";
            this.textBox_ST_MoCurrU.ReadOnly = true;
            // 
            // label2
            // 
            this.errorProvider2.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment2"))));
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label_Crest
            // 
            this.errorProvider2.SetIconAlignment(this.label_Crest, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Crest.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.label_Crest, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Crest.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.label_Crest, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Crest.IconAlignment2"))));
            resources.ApplyResources(this.label_Crest, "label_Crest");
            this.label_Crest.Name = "label_Crest";
            // 
            // label_Factor
            // 
            this.errorProvider2.SetIconAlignment(this.label_Factor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Factor.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.label_Factor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Factor.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.label_Factor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Factor.IconAlignment2"))));
            resources.ApplyResources(this.label_Factor, "label_Factor");
            this.label_Factor.Name = "label_Factor";
            // 
            // label_App
            // 
            this.errorProvider2.SetIconAlignment(this.label_App, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_App.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.label_App, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_App.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.label_App, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_App.IconAlignment2"))));
            resources.ApplyResources(this.label_App, "label_App");
            this.label_App.Name = "label_App";
            // 
            // label_Power
            // 
            this.errorProvider2.SetIconAlignment(this.label_Power, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Power.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.label_Power, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Power.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.label_Power, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Power.IconAlignment2"))));
            resources.ApplyResources(this.label_Power, "label_Power");
            this.label_Power.Name = "label_Power";
            // 
            // label_Reac
            // 
            this.errorProvider2.SetIconAlignment(this.label_Reac, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Reac.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.label_Reac, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Reac.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.label_Reac, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Reac.IconAlignment2"))));
            resources.ApplyResources(this.label_Reac, "label_Reac");
            this.label_Reac.Name = "label_Reac";
            // 
            // label_Current
            // 
            this.errorProvider2.SetIconAlignment(this.label_Current, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Current.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.label_Current, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Current.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.label_Current, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Current.IconAlignment2"))));
            resources.ApplyResources(this.label_Current, "label_Current");
            this.label_Current.Name = "label_Current";
            // 
            // label_ST_MonV
            // 
            this.label_ST_MonV.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider2.SetIconAlignment(this.label_ST_MonV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_MonV.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.label_ST_MonV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_MonV.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.label_ST_MonV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_MonV.IconAlignment2"))));
            resources.ApplyResources(this.label_ST_MonV, "label_ST_MonV");
            this.label_ST_MonV.Name = "label_ST_MonV";
            // 
            // label_ST_MonW
            // 
            this.label_ST_MonW.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider2.SetIconAlignment(this.label_ST_MonW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_MonW.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.label_ST_MonW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_MonW.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.label_ST_MonW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_MonW.IconAlignment2"))));
            resources.ApplyResources(this.label_ST_MonW, "label_ST_MonW");
            this.label_ST_MonW.Name = "label_ST_MonW";
            // 
            // label_Volt
            // 
            this.errorProvider2.SetIconAlignment(this.label_Volt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Volt.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.label_Volt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Volt.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.label_Volt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Volt.IconAlignment2"))));
            resources.ApplyResources(this.label_Volt, "label_Volt");
            this.label_Volt.Name = "label_Volt";
            // 
            // label_ST_MonU
            // 
            this.label_ST_MonU.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.errorProvider2.SetIconAlignment(this.label_ST_MonU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_MonU.IconAlignment"))));
            this.errorProvider1.SetIconAlignment(this.label_ST_MonU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_MonU.IconAlignment1"))));
            this.errorProvider3.SetIconAlignment(this.label_ST_MonU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_ST_MonU.IconAlignment2"))));
            resources.ApplyResources(this.label_ST_MonU, "label_ST_MonU");
            this.label_ST_MonU.Name = "label_ST_MonU";
            // 
            // button_ST_ArmCls
            // 
            this.errorProvider3.SetIconAlignment(this.button_ST_ArmCls, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_ArmCls.IconAlignment"))));
            this.errorProvider2.SetIconAlignment(this.button_ST_ArmCls, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_ArmCls.IconAlignment1"))));
            this.errorProvider1.SetIconAlignment(this.button_ST_ArmCls, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_ArmCls.IconAlignment2"))));
            resources.ApplyResources(this.button_ST_ArmCls, "button_ST_ArmCls");
            this.button_ST_ArmCls.Name = "button_ST_ArmCls";
            this.button_ST_ArmCls.UseVisualStyleBackColor = true;
            this.button_ST_ArmCls.Click += new System.EventHandler(this.button_ST_ArmCls_Click);
            // 
            // groupOutputSetting
            // 
            this.groupOutputSetting.Controls.Add(this.button_ST_Send);
            this.groupOutputSetting.Controls.Add(this.groupBox_ST_Phase);
            this.groupOutputSetting.Controls.Add(this.groupBox_ST_DCVolt);
            this.groupOutputSetting.Controls.Add(this.groupBox_ST_ACVolt);
            this.groupOutputSetting.Controls.Add(this.panel1);
            this.groupOutputSetting.Controls.Add(this.groupBox_ST_Freq);
            resources.ApplyResources(this.groupOutputSetting, "groupOutputSetting");
            this.groupOutputSetting.Name = "groupOutputSetting";
            this.groupOutputSetting.TabStop = false;
            // 
            // errorProvider2
            // 
            this.errorProvider2.ContainerControl = this;
            this.errorProvider2.DataSource = this.limitAndProtectionBindingModelBindingSource;
            // 
            // limitAndProtectionBindingModelBindingSource
            // 
            this.limitAndProtectionBindingModelBindingSource.DataSource = typeof(SD012_PCR_LE.BindingModel.LimitAndProtectionBindingModel);
            // 
            // errorProvider3
            // 
            this.errorProvider3.ContainerControl = this;
            this.errorProvider3.DataSource = this.monitorBindingModelBindingSource;
            // 
            // Setting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupOutputSetting);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox_ST_PhaseMode);
            this.Controls.Add(this.button_ST_Recall);
            this.Controls.Add(this.button_ST_Save);
            this.Controls.Add(this.button_ST_Close);
            this.Controls.Add(this.groupBox_ST_Measure);
            this.Controls.Add(this.button_ST_ArmCls);
            this.DataBindings.Add(new System.Windows.Forms.Binding("CloseEnabled", this.settingBindingModelBindingSource, "IsNotConnecting", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Setting";
            this.Activated += new System.EventHandler(this.FormActivated);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingTabBindingModelBindingSource)).EndInit();
            this.groupBox_ST_PhaseMode.ResumeLayout(false);
            this.groupBox_ST_PhaseMode.PerformLayout();
            this.groupBox_ST_Phase.ResumeLayout(false);
            this.groupBox_ST_Phase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settingBindingModelBindingSource)).EndInit();
            this.groupBox_ST_Freq.ResumeLayout(false);
            this.groupBox_ST_Freq.PerformLayout();
            this.groupBox_ST_ACVolt.ResumeLayout(false);
            this.groupBox_ST_ACVolt.PerformLayout();
            this.groupBox_ST_DCVolt.ResumeLayout(false);
            this.groupBox_ST_DCVolt.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox_ST_VoltRange.ResumeLayout(false);
            this.groupBox_ST_VoltRange.PerformLayout();
            this.groupBox_ST_Setting.ResumeLayout(false);
            this.groupBox_ST_Setting.PerformLayout();
            this.groupBox_ST_Measure.ResumeLayout(false);
            this.groupBox_ST_Measure.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.monitorBindingModelBindingSource)).EndInit();
            this.groupOutputSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitAndProtectionBindingModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Controls.TwoColorCheckBox button_ST_MoStop;
        private Controls.TwoColorCheckBox button_ST_MoMeas;
        private System.Windows.Forms.GroupBox groupOutputSetting;
        private System.Windows.Forms.Button button_ST_OutPOff;
        private System.Windows.Forms.Button button_ST_OutPOn;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Button button_ST_ArmCls;
        private System.Windows.Forms.Button button_ST_Close;
        private System.Windows.Forms.BindingSource settingTabBindingModelBindingSource;
        private System.Windows.Forms.BindingSource limitAndProtectionBindingModelBindingSource;
        private System.Windows.Forms.ErrorProvider errorProvider2;
        private System.Windows.Forms.BindingSource monitorBindingModelBindingSource;
        private System.Windows.Forms.ErrorProvider errorProvider3;
        private System.Windows.Forms.BindingSource settingBindingModelBindingSource;
        private System.Windows.Forms.Label label_Interval;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.GroupBox groupBox_ST_Measure;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_Freq;
        private System.Windows.Forms.Label label_Crest;
        private System.Windows.Forms.Label label_Factor;
        private System.Windows.Forms.Label label_App;
        private System.Windows.Forms.Label label_Power;
        private System.Windows.Forms.Label label_Reac;
        private System.Windows.Forms.Label label_Current;
        private System.Windows.Forms.Label label_ST_MonV;
        private System.Windows.Forms.Label label_ST_MonW;
        private System.Windows.Forms.Label label_ST_MonU;
        private System.Windows.Forms.TextBox textBox_ST_MoVoltW;
        private System.Windows.Forms.TextBox textBox_ST_MoVoltV;
        private System.Windows.Forms.TextBox textBox_ST_MoCurrW;
        private System.Windows.Forms.TextBox textBox_ST_MoCurrV;
        private System.Windows.Forms.TextBox textBox_ST_MoPowerW;
        private System.Windows.Forms.TextBox textBox_ST_MoPowerV;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.TextBox textBox_ST_MoCrestW;
        private System.Windows.Forms.TextBox textBox_ST_MoCrestV;
        private System.Windows.Forms.TextBox textBox_ST_MoCrestU;
        private System.Windows.Forms.TextBox textBox_ST_MoFactorW;
        private System.Windows.Forms.TextBox textBox_ST_MoFactorV;
        private System.Windows.Forms.TextBox textBox_ST_MoFactorU;
        private System.Windows.Forms.TextBox textBox_ST_MoReacW;
        private System.Windows.Forms.TextBox textBox_ST_MoReacV;
        private System.Windows.Forms.TextBox textBox_ST_MoReacU;
        private System.Windows.Forms.TextBox textBox_ST_MoAppW;
        private System.Windows.Forms.TextBox textBox_ST_MoAppV;
        private System.Windows.Forms.TextBox textBox_ST_MoAppU;
        private System.Windows.Forms.TextBox textBox_ST_MoPowerU;
        private System.Windows.Forms.TextBox textBox_ST_MoCurrU;
        private System.Windows.Forms.TextBox textBox_ST_MoVoltU;
        private System.Windows.Forms.Label label_Volt;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button_ST_Send;
        private System.Windows.Forms.GroupBox groupBox_ST_Phase;
        private System.Windows.Forms.Label label_ST_PhVW;
        private System.Windows.Forms.Label label_ST_PhUV;
        private System.Windows.Forms.TextBox textBox_ST_VWPh;
        private System.Windows.Forms.TextBox textBox_ST_UVPh;
        private System.Windows.Forms.GroupBox groupBox_ST_DCVolt;
        private System.Windows.Forms.TextBox textBox_ST_Volt;
        private System.Windows.Forms.GroupBox groupBox_ST_ACVolt;
        private System.Windows.Forms.Label label_ST_WPh;
        private System.Windows.Forms.TextBox textBox_ST_W;
        private System.Windows.Forms.TextBox textBox_ST_V;
        private System.Windows.Forms.TextBox textBox_ST_U;
        private System.Windows.Forms.Label label_ST_VPh;
        private System.Windows.Forms.Label label_ST_UPh;
        private System.Windows.Forms.GroupBox groupBox_ST_PhaseMode;
        private System.Windows.Forms.Label label_ST_ThreePhase;
        private System.Windows.Forms.Label label_ST_SinglePhase;
        private System.Windows.Forms.GroupBox groupBox_ST_Freq;
        private System.Windows.Forms.TextBox textBox_ST_Freq;
        private System.Windows.Forms.GroupBox groupBox_ST_VoltRange;
        private System.Windows.Forms.RadioButton radioButton_ST_High;
        private System.Windows.Forms.RadioButton radioButton_ST_Low;
        private System.Windows.Forms.GroupBox groupBox_ST_Setting;
        private System.Windows.Forms.RadioButton radioButton_ST_ACDC;
        private System.Windows.Forms.RadioButton radioButton_ST_DC;
        private System.Windows.Forms.RadioButton radioButton_ST_AC;
        private System.Windows.Forms.Button button_ST_Recall;
        private System.Windows.Forms.Button button_ST_Save;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox_ST_VoltW;
        private System.Windows.Forms.TextBox textBox_ST_VoltV;
    }
}
