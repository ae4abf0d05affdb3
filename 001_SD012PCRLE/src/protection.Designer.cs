namespace SD012_PCR_LE
{
    partial class Protection
    {
        /// <summary>
        /// 必需的設計工具變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Protection));
            this.groupBox_ST_Limit = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_ST_DcVoltLimitUp = new System.Windows.Forms.TextBox();
            this.limitAndProtectionBindingModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.settingTabBindingModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textBox_ST_DcVoltLimitLo = new System.Windows.Forms.TextBox();
            this.label_MPeak = new System.Windows.Forms.Label();
            this.label_Peak = new System.Windows.Forms.Label();
            this.label_W = new System.Windows.Forms.Label();
            this.label_V = new System.Windows.Forms.Label();
            this.label_Upper = new System.Windows.Forms.Label();
            this.label_VoltLimit = new System.Windows.Forms.Label();
            this.label_FreqLimt = new System.Windows.Forms.Label();
            this.label_Lower = new System.Windows.Forms.Label();
            this.label_TripTime = new System.Windows.Forms.Label();
            this.label_U = new System.Windows.Forms.Label();
            this.label_Limit = new System.Windows.Forms.Label();
            this.textBox_ST_FreqLimitUp = new System.Windows.Forms.TextBox();
            this.textBox_ST_AcVoltLimitUp = new System.Windows.Forms.TextBox();
            this.textBox_ST_AcVoltLimitLo = new System.Windows.Forms.TextBox();
            this.textBox_ST_FreqLimitLo = new System.Windows.Forms.TextBox();
            this.textBox_ST_TripTime = new System.Windows.Forms.TextBox();
            this.textBox_ST_MPeakW = new System.Windows.Forms.TextBox();
            this.textBox_ST_MPeakV = new System.Windows.Forms.TextBox();
            this.textBox_ST_MPeakU = new System.Windows.Forms.TextBox();
            this.textBox_ST_PeakW = new System.Windows.Forms.TextBox();
            this.textBox_ST_PeakV = new System.Windows.Forms.TextBox();
            this.textBox_ST_PeakU = new System.Windows.Forms.TextBox();
            this.textBox_ST_LimtW = new System.Windows.Forms.TextBox();
            this.textBox_ST_LimtV = new System.Windows.Forms.TextBox();
            this.textBox_ST_LimtU = new System.Windows.Forms.TextBox();
            this.groupBox_ST_LimtMode = new System.Windows.Forms.GroupBox();
            this.radioButton_ST_Limit = new System.Windows.Forms.RadioButton();
            this.radioButton_ST_Trip = new System.Windows.Forms.RadioButton();
            this.groupBox_ST_Protect = new System.Windows.Forms.GroupBox();
            this.textBox_ST_PrtOCP = new System.Windows.Forms.TextBox();
            this.textBox_ST_PrtUVP = new System.Windows.Forms.TextBox();
            this.textBox_ST_PrtOVP = new System.Windows.Forms.TextBox();
            this.label_UVP = new System.Windows.Forms.Label();
            this.label_OCP = new System.Windows.Forms.Label();
            this.label_OVP = new System.Windows.Forms.Label();
            this.button_ST_LimSend = new System.Windows.Forms.Button();
            this.button_ST_Recall = new System.Windows.Forms.Button();
            this.button_ST_Save = new System.Windows.Forms.Button();
            this.button_ST_Close = new System.Windows.Forms.Button();
            this.errorProvider2 = new System.Windows.Forms.ErrorProvider(this.components);
            this.settingBindingModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox_ST_Limit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.limitAndProtectionBindingModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingTabBindingModelBindingSource)).BeginInit();
            this.groupBox_ST_LimtMode.SuspendLayout();
            this.groupBox_ST_Protect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingBindingModelBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_ST_Limit
            // 
            resources.ApplyResources(this.groupBox_ST_Limit, "groupBox_ST_Limit");
            this.groupBox_ST_Limit.Controls.Add(this.label1);
            this.groupBox_ST_Limit.Controls.Add(this.textBox_ST_DcVoltLimitUp);
            this.groupBox_ST_Limit.Controls.Add(this.textBox_ST_DcVoltLimitLo);
            this.groupBox_ST_Limit.Controls.Add(this.label_MPeak);
            this.groupBox_ST_Limit.Controls.Add(this.label_Peak);
            this.groupBox_ST_Limit.Controls.Add(this.label_W);
            this.groupBox_ST_Limit.Controls.Add(this.label_V);
            this.groupBox_ST_Limit.Controls.Add(this.label_Upper);
            this.groupBox_ST_Limit.Controls.Add(this.label_VoltLimit);
            this.groupBox_ST_Limit.Controls.Add(this.label_FreqLimt);
            this.groupBox_ST_Limit.Controls.Add(this.label_Lower);
            this.groupBox_ST_Limit.Controls.Add(this.label_TripTime);
            this.groupBox_ST_Limit.Controls.Add(this.label_U);
            this.groupBox_ST_Limit.Controls.Add(this.label_Limit);
            this.groupBox_ST_Limit.Controls.Add(this.textBox_ST_FreqLimitUp);
            this.groupBox_ST_Limit.Controls.Add(this.textBox_ST_AcVoltLimitUp);
            this.groupBox_ST_Limit.Controls.Add(this.textBox_ST_AcVoltLimitLo);
            this.groupBox_ST_Limit.Controls.Add(this.textBox_ST_FreqLimitLo);
            this.groupBox_ST_Limit.Controls.Add(this.textBox_ST_TripTime);
            this.groupBox_ST_Limit.Controls.Add(this.textBox_ST_MPeakW);
            this.groupBox_ST_Limit.Controls.Add(this.textBox_ST_MPeakV);
            this.groupBox_ST_Limit.Controls.Add(this.textBox_ST_MPeakU);
            this.groupBox_ST_Limit.Controls.Add(this.textBox_ST_PeakW);
            this.groupBox_ST_Limit.Controls.Add(this.textBox_ST_PeakV);
            this.groupBox_ST_Limit.Controls.Add(this.textBox_ST_PeakU);
            this.groupBox_ST_Limit.Controls.Add(this.textBox_ST_LimtW);
            this.groupBox_ST_Limit.Controls.Add(this.textBox_ST_LimtV);
            this.groupBox_ST_Limit.Controls.Add(this.textBox_ST_LimtU);
            this.groupBox_ST_Limit.Controls.Add(this.groupBox_ST_LimtMode);
            this.errorProvider2.SetError(this.groupBox_ST_Limit, resources.GetString("groupBox_ST_Limit.Error"));
            this.errorProvider2.SetIconAlignment(this.groupBox_ST_Limit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_Limit.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.groupBox_ST_Limit, ((int)(resources.GetObject("groupBox_ST_Limit.IconPadding"))));
            this.groupBox_ST_Limit.Name = "groupBox_ST_Limit";
            this.groupBox_ST_Limit.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.errorProvider2.SetError(this.label1, resources.GetString("label1.Error"));
            this.errorProvider2.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            // 
            // textBox_ST_DcVoltLimitUp
            // 
            resources.ApplyResources(this.textBox_ST_DcVoltLimitUp, "textBox_ST_DcVoltLimitUp");
            this.textBox_ST_DcVoltLimitUp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.limitAndProtectionBindingModelBindingSource, "DcVoltageLimitUpper", true));
            this.textBox_ST_DcVoltLimitUp.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsDcOrAcAndDc", true));
            this.errorProvider2.SetError(this.textBox_ST_DcVoltLimitUp, resources.GetString("textBox_ST_DcVoltLimitUp.Error"));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_DcVoltLimitUp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_DcVoltLimitUp.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.textBox_ST_DcVoltLimitUp, ((int)(resources.GetObject("textBox_ST_DcVoltLimitUp.IconPadding"))));
            this.textBox_ST_DcVoltLimitUp.Name = "textBox_ST_DcVoltLimitUp";
            this.textBox_ST_DcVoltLimitUp.Validated += new System.EventHandler(this.DcVoltLimUpValidated);
            // 
            // limitAndProtectionBindingModelBindingSource
            // 
            this.limitAndProtectionBindingModelBindingSource.DataSource = typeof(SD012_PCR_LE.BindingModel.LimitAndProtectionBindingModel);
            // 
            // settingTabBindingModelBindingSource
            // 
            this.settingTabBindingModelBindingSource.DataSource = typeof(SD012_PCR_LE.BindingModel.SettingTabBindingModel);
            // 
            // textBox_ST_DcVoltLimitLo
            // 
            resources.ApplyResources(this.textBox_ST_DcVoltLimitLo, "textBox_ST_DcVoltLimitLo");
            this.textBox_ST_DcVoltLimitLo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.limitAndProtectionBindingModelBindingSource, "DcVoltageLimitLower", true));
            this.textBox_ST_DcVoltLimitLo.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsDcOrAcAndDc", true));
            this.errorProvider2.SetError(this.textBox_ST_DcVoltLimitLo, resources.GetString("textBox_ST_DcVoltLimitLo.Error"));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_DcVoltLimitLo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_DcVoltLimitLo.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.textBox_ST_DcVoltLimitLo, ((int)(resources.GetObject("textBox_ST_DcVoltLimitLo.IconPadding"))));
            this.textBox_ST_DcVoltLimitLo.Name = "textBox_ST_DcVoltLimitLo";
            this.textBox_ST_DcVoltLimitLo.Validated += new System.EventHandler(this.DcVoltLimLoValidated);
            // 
            // label_MPeak
            // 
            resources.ApplyResources(this.label_MPeak, "label_MPeak");
            this.errorProvider2.SetError(this.label_MPeak, resources.GetString("label_MPeak.Error"));
            this.errorProvider2.SetIconAlignment(this.label_MPeak, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_MPeak.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.label_MPeak, ((int)(resources.GetObject("label_MPeak.IconPadding"))));
            this.label_MPeak.Name = "label_MPeak";
            // 
            // label_Peak
            // 
            resources.ApplyResources(this.label_Peak, "label_Peak");
            this.errorProvider2.SetError(this.label_Peak, resources.GetString("label_Peak.Error"));
            this.errorProvider2.SetIconAlignment(this.label_Peak, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Peak.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.label_Peak, ((int)(resources.GetObject("label_Peak.IconPadding"))));
            this.label_Peak.Name = "label_Peak";
            // 
            // label_W
            // 
            resources.ApplyResources(this.label_W, "label_W");
            this.label_W.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true));
            this.errorProvider2.SetError(this.label_W, resources.GetString("label_W.Error"));
            this.errorProvider2.SetIconAlignment(this.label_W, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_W.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.label_W, ((int)(resources.GetObject("label_W.IconPadding"))));
            this.label_W.Name = "label_W";
            // 
            // label_V
            // 
            resources.ApplyResources(this.label_V, "label_V");
            this.label_V.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true));
            this.errorProvider2.SetError(this.label_V, resources.GetString("label_V.Error"));
            this.errorProvider2.SetIconAlignment(this.label_V, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_V.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.label_V, ((int)(resources.GetObject("label_V.IconPadding"))));
            this.label_V.Name = "label_V";
            // 
            // label_Upper
            // 
            resources.ApplyResources(this.label_Upper, "label_Upper");
            this.errorProvider2.SetError(this.label_Upper, resources.GetString("label_Upper.Error"));
            this.errorProvider2.SetIconAlignment(this.label_Upper, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Upper.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.label_Upper, ((int)(resources.GetObject("label_Upper.IconPadding"))));
            this.label_Upper.Name = "label_Upper";
            // 
            // label_VoltLimit
            // 
            resources.ApplyResources(this.label_VoltLimit, "label_VoltLimit");
            this.errorProvider2.SetError(this.label_VoltLimit, resources.GetString("label_VoltLimit.Error"));
            this.errorProvider2.SetIconAlignment(this.label_VoltLimit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_VoltLimit.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.label_VoltLimit, ((int)(resources.GetObject("label_VoltLimit.IconPadding"))));
            this.label_VoltLimit.Name = "label_VoltLimit";
            // 
            // label_FreqLimt
            // 
            resources.ApplyResources(this.label_FreqLimt, "label_FreqLimt");
            this.errorProvider2.SetError(this.label_FreqLimt, resources.GetString("label_FreqLimt.Error"));
            this.errorProvider2.SetIconAlignment(this.label_FreqLimt, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_FreqLimt.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.label_FreqLimt, ((int)(resources.GetObject("label_FreqLimt.IconPadding"))));
            this.label_FreqLimt.Name = "label_FreqLimt";
            // 
            // label_Lower
            // 
            resources.ApplyResources(this.label_Lower, "label_Lower");
            this.errorProvider2.SetError(this.label_Lower, resources.GetString("label_Lower.Error"));
            this.errorProvider2.SetIconAlignment(this.label_Lower, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Lower.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.label_Lower, ((int)(resources.GetObject("label_Lower.IconPadding"))));
            this.label_Lower.Name = "label_Lower";
            // 
            // label_TripTime
            // 
            resources.ApplyResources(this.label_TripTime, "label_TripTime");
            this.errorProvider2.SetError(this.label_TripTime, resources.GetString("label_TripTime.Error"));
            this.errorProvider2.SetIconAlignment(this.label_TripTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_TripTime.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.label_TripTime, ((int)(resources.GetObject("label_TripTime.IconPadding"))));
            this.label_TripTime.Name = "label_TripTime";
            // 
            // label_U
            // 
            resources.ApplyResources(this.label_U, "label_U");
            this.label_U.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true));
            this.errorProvider2.SetError(this.label_U, resources.GetString("label_U.Error"));
            this.errorProvider2.SetIconAlignment(this.label_U, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_U.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.label_U, ((int)(resources.GetObject("label_U.IconPadding"))));
            this.label_U.Name = "label_U";
            // 
            // label_Limit
            // 
            resources.ApplyResources(this.label_Limit, "label_Limit");
            this.errorProvider2.SetError(this.label_Limit, resources.GetString("label_Limit.Error"));
            this.errorProvider2.SetIconAlignment(this.label_Limit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_Limit.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.label_Limit, ((int)(resources.GetObject("label_Limit.IconPadding"))));
            this.label_Limit.Name = "label_Limit";
            // 
            // textBox_ST_FreqLimitUp
            // 
            resources.ApplyResources(this.textBox_ST_FreqLimitUp, "textBox_ST_FreqLimitUp");
            this.textBox_ST_FreqLimitUp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.limitAndProtectionBindingModelBindingSource, "FrequencyLimitUpper", true));
            this.textBox_ST_FreqLimitUp.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsAcOrAcAndDc", true));
            this.errorProvider2.SetError(this.textBox_ST_FreqLimitUp, resources.GetString("textBox_ST_FreqLimitUp.Error"));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_FreqLimitUp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_FreqLimitUp.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.textBox_ST_FreqLimitUp, ((int)(resources.GetObject("textBox_ST_FreqLimitUp.IconPadding"))));
            this.textBox_ST_FreqLimitUp.Name = "textBox_ST_FreqLimitUp";
            this.textBox_ST_FreqLimitUp.Validated += new System.EventHandler(this.FreqLimUpValidated);
            // 
            // textBox_ST_AcVoltLimitUp
            // 
            resources.ApplyResources(this.textBox_ST_AcVoltLimitUp, "textBox_ST_AcVoltLimitUp");
            this.textBox_ST_AcVoltLimitUp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.limitAndProtectionBindingModelBindingSource, "AcVoltageLimitUpper", true));
            this.textBox_ST_AcVoltLimitUp.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsAcOrAcAndDc", true));
            this.errorProvider2.SetError(this.textBox_ST_AcVoltLimitUp, resources.GetString("textBox_ST_AcVoltLimitUp.Error"));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_AcVoltLimitUp, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_AcVoltLimitUp.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.textBox_ST_AcVoltLimitUp, ((int)(resources.GetObject("textBox_ST_AcVoltLimitUp.IconPadding"))));
            this.textBox_ST_AcVoltLimitUp.Name = "textBox_ST_AcVoltLimitUp";
            this.textBox_ST_AcVoltLimitUp.Validated += new System.EventHandler(this.AcVoltLimUpValidated);
            // 
            // textBox_ST_AcVoltLimitLo
            // 
            resources.ApplyResources(this.textBox_ST_AcVoltLimitLo, "textBox_ST_AcVoltLimitLo");
            this.textBox_ST_AcVoltLimitLo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.limitAndProtectionBindingModelBindingSource, "AcVoltageLimitLower", true));
            this.textBox_ST_AcVoltLimitLo.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsAcOrAcAndDc", true));
            this.errorProvider2.SetError(this.textBox_ST_AcVoltLimitLo, resources.GetString("textBox_ST_AcVoltLimitLo.Error"));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_AcVoltLimitLo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_AcVoltLimitLo.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.textBox_ST_AcVoltLimitLo, ((int)(resources.GetObject("textBox_ST_AcVoltLimitLo.IconPadding"))));
            this.textBox_ST_AcVoltLimitLo.Name = "textBox_ST_AcVoltLimitLo";
            this.textBox_ST_AcVoltLimitLo.Validated += new System.EventHandler(this.AcVoltLimLoValidated);
            // 
            // textBox_ST_FreqLimitLo
            // 
            resources.ApplyResources(this.textBox_ST_FreqLimitLo, "textBox_ST_FreqLimitLo");
            this.textBox_ST_FreqLimitLo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.limitAndProtectionBindingModelBindingSource, "FrequencyLimitLower", true));
            this.textBox_ST_FreqLimitLo.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsAcOrAcAndDc", true));
            this.errorProvider2.SetError(this.textBox_ST_FreqLimitLo, resources.GetString("textBox_ST_FreqLimitLo.Error"));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_FreqLimitLo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_FreqLimitLo.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.textBox_ST_FreqLimitLo, ((int)(resources.GetObject("textBox_ST_FreqLimitLo.IconPadding"))));
            this.textBox_ST_FreqLimitLo.Name = "textBox_ST_FreqLimitLo";
            this.textBox_ST_FreqLimitLo.Validated += new System.EventHandler(this.FreqLimLowValidated);
            // 
            // textBox_ST_TripTime
            // 
            resources.ApplyResources(this.textBox_ST_TripTime, "textBox_ST_TripTime");
            this.textBox_ST_TripTime.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.limitAndProtectionBindingModelBindingSource, "TripTime", true));
            this.textBox_ST_TripTime.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.limitAndProtectionBindingModelBindingSource, "IsLimitModeTrip", true));
            this.errorProvider2.SetError(this.textBox_ST_TripTime, resources.GetString("textBox_ST_TripTime.Error"));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_TripTime, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_TripTime.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.textBox_ST_TripTime, ((int)(resources.GetObject("textBox_ST_TripTime.IconPadding"))));
            this.textBox_ST_TripTime.Name = "textBox_ST_TripTime";
            this.textBox_ST_TripTime.Validated += new System.EventHandler(this.TripTimeValidated);
            // 
            // textBox_ST_MPeakW
            // 
            resources.ApplyResources(this.textBox_ST_MPeakW, "textBox_ST_MPeakW");
            this.textBox_ST_MPeakW.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.limitAndProtectionBindingModelBindingSource, "CurrentNegativePeakW", true));
            this.textBox_ST_MPeakW.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true));
            this.errorProvider2.SetError(this.textBox_ST_MPeakW, resources.GetString("textBox_ST_MPeakW.Error"));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_MPeakW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MPeakW.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.textBox_ST_MPeakW, ((int)(resources.GetObject("textBox_ST_MPeakW.IconPadding"))));
            this.textBox_ST_MPeakW.Name = "textBox_ST_MPeakW";
            this.textBox_ST_MPeakW.Validated += new System.EventHandler(this.CurMPeakWValidated);
            // 
            // textBox_ST_MPeakV
            // 
            resources.ApplyResources(this.textBox_ST_MPeakV, "textBox_ST_MPeakV");
            this.textBox_ST_MPeakV.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.limitAndProtectionBindingModelBindingSource, "CurrentNegativePeakV", true));
            this.textBox_ST_MPeakV.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true));
            this.errorProvider2.SetError(this.textBox_ST_MPeakV, resources.GetString("textBox_ST_MPeakV.Error"));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_MPeakV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MPeakV.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.textBox_ST_MPeakV, ((int)(resources.GetObject("textBox_ST_MPeakV.IconPadding"))));
            this.textBox_ST_MPeakV.Name = "textBox_ST_MPeakV";
            this.textBox_ST_MPeakV.Validated += new System.EventHandler(this.CurMPeakVValidated);
            // 
            // textBox_ST_MPeakU
            // 
            resources.ApplyResources(this.textBox_ST_MPeakU, "textBox_ST_MPeakU");
            this.textBox_ST_MPeakU.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.limitAndProtectionBindingModelBindingSource, "CurrentNegativePeakU", true));
            this.errorProvider2.SetError(this.textBox_ST_MPeakU, resources.GetString("textBox_ST_MPeakU.Error"));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_MPeakU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_MPeakU.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.textBox_ST_MPeakU, ((int)(resources.GetObject("textBox_ST_MPeakU.IconPadding"))));
            this.textBox_ST_MPeakU.Name = "textBox_ST_MPeakU";
            this.textBox_ST_MPeakU.Validated += new System.EventHandler(this.CurMPeakUValidated);
            // 
            // textBox_ST_PeakW
            // 
            resources.ApplyResources(this.textBox_ST_PeakW, "textBox_ST_PeakW");
            this.textBox_ST_PeakW.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.limitAndProtectionBindingModelBindingSource, "CurrentPositivePeakW", true));
            this.textBox_ST_PeakW.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true));
            this.errorProvider2.SetError(this.textBox_ST_PeakW, resources.GetString("textBox_ST_PeakW.Error"));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_PeakW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_PeakW.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.textBox_ST_PeakW, ((int)(resources.GetObject("textBox_ST_PeakW.IconPadding"))));
            this.textBox_ST_PeakW.Name = "textBox_ST_PeakW";
            this.textBox_ST_PeakW.Validated += new System.EventHandler(this.CurPeakWValidated);
            // 
            // textBox_ST_PeakV
            // 
            resources.ApplyResources(this.textBox_ST_PeakV, "textBox_ST_PeakV");
            this.textBox_ST_PeakV.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.limitAndProtectionBindingModelBindingSource, "CurrentPositivePeakV", true));
            this.textBox_ST_PeakV.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true));
            this.errorProvider2.SetError(this.textBox_ST_PeakV, resources.GetString("textBox_ST_PeakV.Error"));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_PeakV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_PeakV.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.textBox_ST_PeakV, ((int)(resources.GetObject("textBox_ST_PeakV.IconPadding"))));
            this.textBox_ST_PeakV.Name = "textBox_ST_PeakV";
            this.textBox_ST_PeakV.Validated += new System.EventHandler(this.CurPeakVValidated);
            // 
            // textBox_ST_PeakU
            // 
            resources.ApplyResources(this.textBox_ST_PeakU, "textBox_ST_PeakU");
            this.textBox_ST_PeakU.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.limitAndProtectionBindingModelBindingSource, "CurrentPositivePeakU", true));
            this.errorProvider2.SetError(this.textBox_ST_PeakU, resources.GetString("textBox_ST_PeakU.Error"));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_PeakU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_PeakU.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.textBox_ST_PeakU, ((int)(resources.GetObject("textBox_ST_PeakU.IconPadding"))));
            this.textBox_ST_PeakU.Name = "textBox_ST_PeakU";
            this.textBox_ST_PeakU.Validated += new System.EventHandler(this.CurPeakUValidated);
            // 
            // textBox_ST_LimtW
            // 
            resources.ApplyResources(this.textBox_ST_LimtW, "textBox_ST_LimtW");
            this.textBox_ST_LimtW.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.limitAndProtectionBindingModelBindingSource, "CurrentLimitW", true));
            this.textBox_ST_LimtW.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true));
            this.errorProvider2.SetError(this.textBox_ST_LimtW, resources.GetString("textBox_ST_LimtW.Error"));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_LimtW, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_LimtW.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.textBox_ST_LimtW, ((int)(resources.GetObject("textBox_ST_LimtW.IconPadding"))));
            this.textBox_ST_LimtW.Name = "textBox_ST_LimtW";
            this.textBox_ST_LimtW.Validated += new System.EventHandler(this.CurLimWValidated);
            // 
            // textBox_ST_LimtV
            // 
            resources.ApplyResources(this.textBox_ST_LimtV, "textBox_ST_LimtV");
            this.textBox_ST_LimtV.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.settingTabBindingModelBindingSource, "IsThreePhase", true));
            this.textBox_ST_LimtV.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.limitAndProtectionBindingModelBindingSource, "CurrentLimitV", true));
            this.errorProvider2.SetError(this.textBox_ST_LimtV, resources.GetString("textBox_ST_LimtV.Error"));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_LimtV, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_LimtV.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.textBox_ST_LimtV, ((int)(resources.GetObject("textBox_ST_LimtV.IconPadding"))));
            this.textBox_ST_LimtV.Name = "textBox_ST_LimtV";
            this.textBox_ST_LimtV.Validated += new System.EventHandler(this.CurLimVValidated);
            // 
            // textBox_ST_LimtU
            // 
            resources.ApplyResources(this.textBox_ST_LimtU, "textBox_ST_LimtU");
            this.textBox_ST_LimtU.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.limitAndProtectionBindingModelBindingSource, "CurrentLimitU", true));
            this.errorProvider2.SetError(this.textBox_ST_LimtU, resources.GetString("textBox_ST_LimtU.Error"));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_LimtU, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_LimtU.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.textBox_ST_LimtU, ((int)(resources.GetObject("textBox_ST_LimtU.IconPadding"))));
            this.textBox_ST_LimtU.Name = "textBox_ST_LimtU";
            this.textBox_ST_LimtU.Validated += new System.EventHandler(this.CurLimUValidated);
            // 
            // groupBox_ST_LimtMode
            // 
            resources.ApplyResources(this.groupBox_ST_LimtMode, "groupBox_ST_LimtMode");
            this.groupBox_ST_LimtMode.Controls.Add(this.radioButton_ST_Limit);
            this.groupBox_ST_LimtMode.Controls.Add(this.radioButton_ST_Trip);
            this.errorProvider2.SetError(this.groupBox_ST_LimtMode, resources.GetString("groupBox_ST_LimtMode.Error"));
            this.errorProvider2.SetIconAlignment(this.groupBox_ST_LimtMode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_LimtMode.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.groupBox_ST_LimtMode, ((int)(resources.GetObject("groupBox_ST_LimtMode.IconPadding"))));
            this.groupBox_ST_LimtMode.Name = "groupBox_ST_LimtMode";
            this.groupBox_ST_LimtMode.TabStop = false;
            // 
            // radioButton_ST_Limit
            // 
            resources.ApplyResources(this.radioButton_ST_Limit, "radioButton_ST_Limit");
            this.radioButton_ST_Limit.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.limitAndProtectionBindingModelBindingSource, "IsLimitModeLimit", true));
            this.errorProvider2.SetError(this.radioButton_ST_Limit, resources.GetString("radioButton_ST_Limit.Error"));
            this.errorProvider2.SetIconAlignment(this.radioButton_ST_Limit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButton_ST_Limit.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.radioButton_ST_Limit, ((int)(resources.GetObject("radioButton_ST_Limit.IconPadding"))));
            this.radioButton_ST_Limit.Name = "radioButton_ST_Limit";
            this.radioButton_ST_Limit.UseVisualStyleBackColor = true;
            this.radioButton_ST_Limit.CheckedChanged += new System.EventHandler(this.LimitClickChanged);
            // 
            // radioButton_ST_Trip
            // 
            resources.ApplyResources(this.radioButton_ST_Trip, "radioButton_ST_Trip");
            this.radioButton_ST_Trip.Checked = true;
            this.radioButton_ST_Trip.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.limitAndProtectionBindingModelBindingSource, "IsLimitModeTrip", true));
            this.errorProvider2.SetError(this.radioButton_ST_Trip, resources.GetString("radioButton_ST_Trip.Error"));
            this.errorProvider2.SetIconAlignment(this.radioButton_ST_Trip, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("radioButton_ST_Trip.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.radioButton_ST_Trip, ((int)(resources.GetObject("radioButton_ST_Trip.IconPadding"))));
            this.radioButton_ST_Trip.Name = "radioButton_ST_Trip";
            this.radioButton_ST_Trip.TabStop = true;
            this.radioButton_ST_Trip.UseVisualStyleBackColor = true;
            this.radioButton_ST_Trip.CheckedChanged += new System.EventHandler(this.TripClickChanged);
            // 
            // groupBox_ST_Protect
            // 
            resources.ApplyResources(this.groupBox_ST_Protect, "groupBox_ST_Protect");
            this.groupBox_ST_Protect.Controls.Add(this.textBox_ST_PrtOCP);
            this.groupBox_ST_Protect.Controls.Add(this.textBox_ST_PrtUVP);
            this.groupBox_ST_Protect.Controls.Add(this.textBox_ST_PrtOVP);
            this.groupBox_ST_Protect.Controls.Add(this.label_UVP);
            this.groupBox_ST_Protect.Controls.Add(this.label_OCP);
            this.groupBox_ST_Protect.Controls.Add(this.label_OVP);
            this.errorProvider2.SetError(this.groupBox_ST_Protect, resources.GetString("groupBox_ST_Protect.Error"));
            this.errorProvider2.SetIconAlignment(this.groupBox_ST_Protect, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox_ST_Protect.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.groupBox_ST_Protect, ((int)(resources.GetObject("groupBox_ST_Protect.IconPadding"))));
            this.groupBox_ST_Protect.Name = "groupBox_ST_Protect";
            this.groupBox_ST_Protect.TabStop = false;
            // 
            // textBox_ST_PrtOCP
            // 
            resources.ApplyResources(this.textBox_ST_PrtOCP, "textBox_ST_PrtOCP");
            this.textBox_ST_PrtOCP.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.limitAndProtectionBindingModelBindingSource, "OcpTime", true));
            this.errorProvider2.SetError(this.textBox_ST_PrtOCP, resources.GetString("textBox_ST_PrtOCP.Error"));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_PrtOCP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_PrtOCP.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.textBox_ST_PrtOCP, ((int)(resources.GetObject("textBox_ST_PrtOCP.IconPadding"))));
            this.textBox_ST_PrtOCP.Name = "textBox_ST_PrtOCP";
            this.textBox_ST_PrtOCP.Validated += new System.EventHandler(this.OcpValidated);
            // 
            // textBox_ST_PrtUVP
            // 
            resources.ApplyResources(this.textBox_ST_PrtUVP, "textBox_ST_PrtUVP");
            this.textBox_ST_PrtUVP.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.limitAndProtectionBindingModelBindingSource, "UnderVoltageProtection", true));
            this.errorProvider2.SetError(this.textBox_ST_PrtUVP, resources.GetString("textBox_ST_PrtUVP.Error"));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_PrtUVP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_PrtUVP.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.textBox_ST_PrtUVP, ((int)(resources.GetObject("textBox_ST_PrtUVP.IconPadding"))));
            this.textBox_ST_PrtUVP.Name = "textBox_ST_PrtUVP";
            this.textBox_ST_PrtUVP.Validated += new System.EventHandler(this.UvpValidated);
            // 
            // textBox_ST_PrtOVP
            // 
            resources.ApplyResources(this.textBox_ST_PrtOVP, "textBox_ST_PrtOVP");
            this.textBox_ST_PrtOVP.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.limitAndProtectionBindingModelBindingSource, "OverVoltageProtection", true));
            this.errorProvider2.SetError(this.textBox_ST_PrtOVP, resources.GetString("textBox_ST_PrtOVP.Error"));
            this.errorProvider2.SetIconAlignment(this.textBox_ST_PrtOVP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("textBox_ST_PrtOVP.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.textBox_ST_PrtOVP, ((int)(resources.GetObject("textBox_ST_PrtOVP.IconPadding"))));
            this.textBox_ST_PrtOVP.Name = "textBox_ST_PrtOVP";
            this.textBox_ST_PrtOVP.Validated += new System.EventHandler(this.OvpValidated);
            // 
            // label_UVP
            // 
            resources.ApplyResources(this.label_UVP, "label_UVP");
            this.errorProvider2.SetError(this.label_UVP, resources.GetString("label_UVP.Error"));
            this.errorProvider2.SetIconAlignment(this.label_UVP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_UVP.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.label_UVP, ((int)(resources.GetObject("label_UVP.IconPadding"))));
            this.label_UVP.Name = "label_UVP";
            // 
            // label_OCP
            // 
            resources.ApplyResources(this.label_OCP, "label_OCP");
            this.errorProvider2.SetError(this.label_OCP, resources.GetString("label_OCP.Error"));
            this.errorProvider2.SetIconAlignment(this.label_OCP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_OCP.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.label_OCP, ((int)(resources.GetObject("label_OCP.IconPadding"))));
            this.label_OCP.Name = "label_OCP";
            // 
            // label_OVP
            // 
            resources.ApplyResources(this.label_OVP, "label_OVP");
            this.errorProvider2.SetError(this.label_OVP, resources.GetString("label_OVP.Error"));
            this.errorProvider2.SetIconAlignment(this.label_OVP, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label_OVP.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.label_OVP, ((int)(resources.GetObject("label_OVP.IconPadding"))));
            this.label_OVP.Name = "label_OVP";
            // 
            // button_ST_LimSend
            // 
            resources.ApplyResources(this.button_ST_LimSend, "button_ST_LimSend");
            this.button_ST_LimSend.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.limitAndProtectionBindingModelBindingSource, "CanSend", true));
            this.errorProvider2.SetError(this.button_ST_LimSend, resources.GetString("button_ST_LimSend.Error"));
            this.errorProvider2.SetIconAlignment(this.button_ST_LimSend, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_LimSend.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.button_ST_LimSend, ((int)(resources.GetObject("button_ST_LimSend.IconPadding"))));
            this.button_ST_LimSend.Name = "button_ST_LimSend";
            this.button_ST_LimSend.UseVisualStyleBackColor = true;
            this.button_ST_LimSend.Click += new System.EventHandler(this.button_ST_LimSend_Click);
            // 
            // button_ST_Recall
            // 
            resources.ApplyResources(this.button_ST_Recall, "button_ST_Recall");
            this.button_ST_Recall.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.limitAndProtectionBindingModelBindingSource, "IsValid", true));
            this.errorProvider2.SetError(this.button_ST_Recall, resources.GetString("button_ST_Recall.Error"));
            this.errorProvider2.SetIconAlignment(this.button_ST_Recall, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_Recall.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.button_ST_Recall, ((int)(resources.GetObject("button_ST_Recall.IconPadding"))));
            this.button_ST_Recall.Name = "button_ST_Recall";
            this.button_ST_Recall.UseVisualStyleBackColor = true;
            this.button_ST_Recall.Click += new System.EventHandler(this.button_ST_Recall_Click);
            // 
            // button_ST_Save
            // 
            resources.ApplyResources(this.button_ST_Save, "button_ST_Save");
            this.button_ST_Save.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.limitAndProtectionBindingModelBindingSource, "IsValid", true));
            this.errorProvider2.SetError(this.button_ST_Save, resources.GetString("button_ST_Save.Error"));
            this.errorProvider2.SetIconAlignment(this.button_ST_Save, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_Save.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.button_ST_Save, ((int)(resources.GetObject("button_ST_Save.IconPadding"))));
            this.button_ST_Save.Name = "button_ST_Save";
            this.button_ST_Save.UseVisualStyleBackColor = true;
            this.button_ST_Save.Click += new System.EventHandler(this.button_ST_Save_Click);
            // 
            // button_ST_Close
            // 
            resources.ApplyResources(this.button_ST_Close, "button_ST_Close");
            this.button_ST_Close.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.limitAndProtectionBindingModelBindingSource, "CanSend", true));
            this.errorProvider2.SetError(this.button_ST_Close, resources.GetString("button_ST_Close.Error"));
            this.errorProvider2.SetIconAlignment(this.button_ST_Close, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_Close.IconAlignment"))));
            this.errorProvider2.SetIconPadding(this.button_ST_Close, ((int)(resources.GetObject("button_ST_Close.IconPadding"))));
            this.button_ST_Close.Name = "button_ST_Close";
            this.button_ST_Close.UseVisualStyleBackColor = true;
            this.button_ST_Close.Click += new System.EventHandler(this.button_ST_Close_Click);
            // 
            // errorProvider2
            // 
            this.errorProvider2.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider2.ContainerControl = this;
            this.errorProvider2.DataSource = this.limitAndProtectionBindingModelBindingSource;
            resources.ApplyResources(this.errorProvider2, "errorProvider2");
            // 
            // settingBindingModelBindingSource
            // 
            this.settingBindingModelBindingSource.DataSource = typeof(SD012_PCR_LE.BindingModel.SettingBindingModel);
            // 
            // Protection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_ST_Recall);
            this.Controls.Add(this.button_ST_Save);
            this.Controls.Add(this.button_ST_Close);
            this.Controls.Add(this.button_ST_LimSend);
            this.Controls.Add(this.groupBox_ST_Protect);
            this.Controls.Add(this.groupBox_ST_Limit);
            this.DataBindings.Add(new System.Windows.Forms.Binding("CloseEnabled", this.limitAndProtectionBindingModelBindingSource, "CanSend", true));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Protection";
            this.Activated += new System.EventHandler(this.FormActivated);
            this.groupBox_ST_Limit.ResumeLayout(false);
            this.groupBox_ST_Limit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.limitAndProtectionBindingModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingTabBindingModelBindingSource)).EndInit();
            this.groupBox_ST_LimtMode.ResumeLayout(false);
            this.groupBox_ST_LimtMode.PerformLayout();
            this.groupBox_ST_Protect.ResumeLayout(false);
            this.groupBox_ST_Protect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingBindingModelBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_ST_Limit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_ST_DcVoltLimitUp;
        private System.Windows.Forms.TextBox textBox_ST_DcVoltLimitLo;
        private System.Windows.Forms.Label label_MPeak;
        private System.Windows.Forms.Label label_Peak;
        private System.Windows.Forms.Label label_W;
        private System.Windows.Forms.Label label_V;
        private System.Windows.Forms.Label label_Upper;
        private System.Windows.Forms.Label label_VoltLimit;
        private System.Windows.Forms.Label label_FreqLimt;
        private System.Windows.Forms.Label label_Lower;
        private System.Windows.Forms.Label label_TripTime;
        private System.Windows.Forms.Label label_U;
        private System.Windows.Forms.Label label_Limit;
        private System.Windows.Forms.TextBox textBox_ST_FreqLimitUp;
        private System.Windows.Forms.TextBox textBox_ST_AcVoltLimitUp;
        private System.Windows.Forms.TextBox textBox_ST_AcVoltLimitLo;
        private System.Windows.Forms.TextBox textBox_ST_FreqLimitLo;
        private System.Windows.Forms.TextBox textBox_ST_TripTime;
        private System.Windows.Forms.TextBox textBox_ST_MPeakW;
        private System.Windows.Forms.TextBox textBox_ST_MPeakV;
        private System.Windows.Forms.TextBox textBox_ST_MPeakU;
        private System.Windows.Forms.TextBox textBox_ST_PeakW;
        private System.Windows.Forms.TextBox textBox_ST_PeakV;
        private System.Windows.Forms.TextBox textBox_ST_PeakU;
        private System.Windows.Forms.TextBox textBox_ST_LimtW;
        private System.Windows.Forms.TextBox textBox_ST_LimtV;
        private System.Windows.Forms.TextBox textBox_ST_LimtU;
        private System.Windows.Forms.GroupBox groupBox_ST_LimtMode;
        private System.Windows.Forms.RadioButton radioButton_ST_Limit;
        private System.Windows.Forms.RadioButton radioButton_ST_Trip;
        private System.Windows.Forms.GroupBox groupBox_ST_Protect;
        private System.Windows.Forms.TextBox textBox_ST_PrtOCP;
        private System.Windows.Forms.TextBox textBox_ST_PrtUVP;
        private System.Windows.Forms.TextBox textBox_ST_PrtOVP;
        private System.Windows.Forms.Label label_UVP;
        private System.Windows.Forms.Label label_OCP;
        private System.Windows.Forms.Label label_OVP;
        private System.Windows.Forms.Button button_ST_LimSend;
        private System.Windows.Forms.Button button_ST_Recall;
        private System.Windows.Forms.Button button_ST_Save;
        private System.Windows.Forms.Button button_ST_Close;
        private System.Windows.Forms.BindingSource limitAndProtectionBindingModelBindingSource;
        private System.Windows.Forms.BindingSource settingBindingModelBindingSource;
        private System.Windows.Forms.ErrorProvider errorProvider2;
        private System.Windows.Forms.BindingSource settingTabBindingModelBindingSource;
    }
}
