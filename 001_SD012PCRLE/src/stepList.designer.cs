namespace SD012_PCR_LE
{
    partial class StepList
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public const int AC_VOLT = 2;
        public const int U_VOLT = 3;
        public const int V_VOLT = 4;
        public const int W_VOLT = 5;
        public const int DC_VOLT = 6;
        public const int DC_VOLTV = 7;
        public const int DC_VOLTW = 8;
        public const int TIME = 9;
        public const int FREQ = 12;
        public const int WAVENO = 15;
        public const int JUMP = 16;
        public const int LOOP = 17;
        public const int UVPHASE = 18;
        public const int UWPHASE = 19;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepList));
            this.currentStepsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.stepListFormBindingModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.jumpDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.loopDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uvPhaseDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uwPhaseDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outputDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.isDirtyDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.button_AlarmCls = new System.Windows.Forms.Button();
            this.dataGrid_StepListEdit = new System.Windows.Forms.DataGridView();
            this.testSpecifiedDataGridViewButtonColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.numberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.acVoltageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.acVoltageUDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.acVoltageVDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.acVoltageWDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcVoltageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcVoltageVDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcVoltageWDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.acVoltageRampDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dcVoltageRampDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.frequencyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.frequencyRampDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.outputDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.waveTypeNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jumpDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.loopDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UvphaseDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UwphaseDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isValidDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.hasErrorDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.errorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TriggerOut = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.StatusOut = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.OKButton = new System.Windows.Forms.Button();
            this.button_Test_Stop = new System.Windows.Forms.Button();
            this.Cancel_Button = new System.Windows.Forms.Button();
            this.groupBox_SL_Monitor = new System.Windows.Forms.GroupBox();
            this.lblOutputMode = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.button_ST_MesSt = new System.Windows.Forms.Button();
            this.button_ST_MesSp = new System.Windows.Forms.Button();
            this.textBox_SL_TolPw = new System.Windows.Forms.TextBox();
            this.textBox_SL_Freq = new System.Windows.Forms.TextBox();
            this.textBox_SP_W = new System.Windows.Forms.TextBox();
            this.textBox_SC_W = new System.Windows.Forms.TextBox();
            this.textBox_SL_W = new System.Windows.Forms.TextBox();
            this.textBox_SP_V = new System.Windows.Forms.TextBox();
            this.textBox_SC_V = new System.Windows.Forms.TextBox();
            this.textBox_SL_V = new System.Windows.Forms.TextBox();
            this.textBox_SP_U = new System.Windows.Forms.TextBox();
            this.textBox_SC_U = new System.Windows.Forms.TextBox();
            this.textBox_SL_U = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label_SL_Freq = new System.Windows.Forms.Label();
            this.label_SL_W = new System.Windows.Forms.Label();
            this.label_SL_V = new System.Windows.Forms.Label();
            this.label_SL_U = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_SL_Voltage = new System.Windows.Forms.Label();
            this.textBox_SL_TestName = new System.Windows.Forms.TextBox();
            this.textBox_SL_TestNo = new System.Windows.Forms.TextBox();
            this.textBox_SL_Category2 = new System.Windows.Forms.TextBox();
            this.textBox_SL_Category1 = new System.Windows.Forms.TextBox();
            this.textBox_SL_Revision = new System.Windows.Forms.TextBox();
            this.textBox_SL_Standard = new System.Windows.Forms.TextBox();
            this.label_StpLst_TestName = new System.Windows.Forms.Label();
            this.label_StpLst_TestNo = new System.Windows.Forms.Label();
            this.label_StpLst_Category2 = new System.Windows.Forms.Label();
            this.label_StpLst_Category1 = new System.Windows.Forms.Label();
            this.label_StpLst_Revision = new System.Windows.Forms.Label();
            this.label_StpLst_Standard = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.button_ST_OutPOff = new System.Windows.Forms.Button();
            this.button_Test_Start = new System.Windows.Forms.Button();
            this.checkBox_all = new System.Windows.Forms.CheckBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnWave = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.lblOutput = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.currentStepsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stepListFormBindingModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_StepListEdit)).BeginInit();
            this.groupBox_SL_Monitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // currentStepsBindingSource
            // 
            this.currentStepsBindingSource.AllowNew = true;
            this.currentStepsBindingSource.DataMember = "CurrentSteps";
            this.currentStepsBindingSource.DataSource = this.stepListFormBindingModelBindingSource;
            // 
            // stepListFormBindingModelBindingSource
            // 
            this.stepListFormBindingModelBindingSource.DataSource = typeof(BindingModel.StepListFormBindingModel);
            // 
            // jumpDataGridViewTextBoxColumn
            // 
            this.jumpDataGridViewTextBoxColumn.DataPropertyName = "Jump";
            resources.ApplyResources(this.jumpDataGridViewTextBoxColumn, "jumpDataGridViewTextBoxColumn");
            this.jumpDataGridViewTextBoxColumn.Name = "jumpDataGridViewTextBoxColumn";
            // 
            // loopDataGridViewTextBoxColumn
            // 
            this.loopDataGridViewTextBoxColumn.DataPropertyName = "Loop";
            resources.ApplyResources(this.loopDataGridViewTextBoxColumn, "loopDataGridViewTextBoxColumn");
            this.loopDataGridViewTextBoxColumn.Name = "loopDataGridViewTextBoxColumn";
            // 
            // uvPhaseDataGridViewTextBoxColumn1
            // 
            this.uvPhaseDataGridViewTextBoxColumn1.DataPropertyName = "UvPhase";
            resources.ApplyResources(this.uvPhaseDataGridViewTextBoxColumn1, "uvPhaseDataGridViewTextBoxColumn1");
            this.uvPhaseDataGridViewTextBoxColumn1.Name = "uvPhaseDataGridViewTextBoxColumn1";
            // 
            // uwPhaseDataGridViewTextBoxColumn1
            // 
            this.uwPhaseDataGridViewTextBoxColumn1.DataPropertyName = "UwPhase";
            resources.ApplyResources(this.uwPhaseDataGridViewTextBoxColumn1, "uwPhaseDataGridViewTextBoxColumn1");
            this.uwPhaseDataGridViewTextBoxColumn1.Name = "uwPhaseDataGridViewTextBoxColumn1";
            // 
            // outputDataGridViewCheckBoxColumn1
            // 
            this.outputDataGridViewCheckBoxColumn1.DataPropertyName = "Output";
            resources.ApplyResources(this.outputDataGridViewCheckBoxColumn1, "outputDataGridViewCheckBoxColumn1");
            this.outputDataGridViewCheckBoxColumn1.Name = "outputDataGridViewCheckBoxColumn1";
            // 
            // isDirtyDataGridViewCheckBoxColumn
            // 
            this.isDirtyDataGridViewCheckBoxColumn.DataPropertyName = "IsDirty";
            resources.ApplyResources(this.isDirtyDataGridViewCheckBoxColumn, "isDirtyDataGridViewCheckBoxColumn");
            this.isDirtyDataGridViewCheckBoxColumn.Name = "isDirtyDataGridViewCheckBoxColumn";
            this.isDirtyDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // button_AlarmCls
            // 
            resources.ApplyResources(this.button_AlarmCls, "button_AlarmCls");
            this.button_AlarmCls.Name = "button_AlarmCls";
            this.button_AlarmCls.UseVisualStyleBackColor = true;
            this.button_AlarmCls.Click += new System.EventHandler(this.button_AlarmCls_Click);
            // 
            // dataGrid_StepListEdit
            // 
            this.dataGrid_StepListEdit.AllowUserToAddRows = false;
            this.dataGrid_StepListEdit.AllowUserToDeleteRows = false;
            this.dataGrid_StepListEdit.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGrid_StepListEdit, "dataGrid_StepListEdit");
            this.dataGrid_StepListEdit.AutoGenerateColumns = false;
            this.dataGrid_StepListEdit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid_StepListEdit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.testSpecifiedDataGridViewButtonColumn,
            this.numberDataGridViewTextBoxColumn,
            this.acVoltageDataGridViewTextBoxColumn,
            this.acVoltageUDataGridViewTextBoxColumn,
            this.acVoltageVDataGridViewTextBoxColumn,
            this.acVoltageWDataGridViewTextBoxColumn,
            this.dcVoltageDataGridViewTextBoxColumn,
            this.dcVoltageVDataGridViewTextBoxColumn,
            this.dcVoltageWDataGridViewTextBoxColumn,
            this.timeDataGridViewTextBoxColumn,
            this.acVoltageRampDataGridViewCheckBoxColumn,
            this.dcVoltageRampDataGridViewCheckBoxColumn,
            this.frequencyDataGridViewTextBoxColumn,
            this.frequencyRampDataGridViewCheckBoxColumn,
            this.outputDataGridViewCheckBoxColumn,
            this.waveTypeNumberDataGridViewTextBoxColumn,
            this.jumpDataGridViewTextBoxColumn1,
            this.loopDataGridViewTextBoxColumn1,
            this.UvphaseDataGridViewTextBoxColumn,
            this.UwphaseDataGridViewTextBoxColumn,
            this.isValidDataGridViewCheckBoxColumn,
            this.hasErrorDataGridViewCheckBoxColumn,
            this.errorDataGridViewTextBoxColumn,
            this.TriggerOut,
            this.StatusOut});
            this.dataGrid_StepListEdit.DataSource = this.currentStepsBindingSource;
            this.dataGrid_StepListEdit.MultiSelect = false;
            this.dataGrid_StepListEdit.Name = "dataGrid_StepListEdit";
            this.dataGrid_StepListEdit.RowHeadersVisible = false;
            this.dataGrid_StepListEdit.RowTemplate.Height = 21;
            this.dataGrid_StepListEdit.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_StepListEdit_CellContentClick);
            this.dataGrid_StepListEdit.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_StepListEdit_CellEndEdit);
            this.dataGrid_StepListEdit.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.dataGrid_StepListEdit_CellToolTipTextNeeded);
            this.dataGrid_StepListEdit.CurrentCellChanged += new System.EventHandler(this.dataGrid_StepListEdit_CurrentCellChanged);
            this.dataGrid_StepListEdit.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGrid_StepListEdit_CurrentCellDirtyStateChanged);
            this.dataGrid_StepListEdit.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_StepListEdit_RowEnter);
            this.dataGrid_StepListEdit.SelectionChanged += new System.EventHandler(this.dataGrid_StepListEdit_SelectionChanged);
            this.dataGrid_StepListEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGrid_StepListEdit_KeyDown);
            // 
            // testSpecifiedDataGridViewButtonColumn
            // 
            resources.ApplyResources(this.testSpecifiedDataGridViewButtonColumn, "testSpecifiedDataGridViewButtonColumn");
            this.testSpecifiedDataGridViewButtonColumn.Name = "testSpecifiedDataGridViewButtonColumn";
            this.testSpecifiedDataGridViewButtonColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // numberDataGridViewTextBoxColumn
            // 
            this.numberDataGridViewTextBoxColumn.DataPropertyName = "Number";
            resources.ApplyResources(this.numberDataGridViewTextBoxColumn, "numberDataGridViewTextBoxColumn");
            this.numberDataGridViewTextBoxColumn.Name = "numberDataGridViewTextBoxColumn";
            this.numberDataGridViewTextBoxColumn.ReadOnly = true;
            this.numberDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // acVoltageDataGridViewTextBoxColumn
            // 
            this.acVoltageDataGridViewTextBoxColumn.DataPropertyName = "AcVoltageU";
            resources.ApplyResources(this.acVoltageDataGridViewTextBoxColumn, "acVoltageDataGridViewTextBoxColumn");
            this.acVoltageDataGridViewTextBoxColumn.Name = "acVoltageDataGridViewTextBoxColumn";
            this.acVoltageDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // acVoltageUDataGridViewTextBoxColumn
            // 
            this.acVoltageUDataGridViewTextBoxColumn.DataPropertyName = "AcVoltageU";
            resources.ApplyResources(this.acVoltageUDataGridViewTextBoxColumn, "acVoltageUDataGridViewTextBoxColumn");
            this.acVoltageUDataGridViewTextBoxColumn.Name = "acVoltageUDataGridViewTextBoxColumn";
            this.acVoltageUDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // acVoltageVDataGridViewTextBoxColumn
            // 
            this.acVoltageVDataGridViewTextBoxColumn.DataPropertyName = "AcVoltageV";
            resources.ApplyResources(this.acVoltageVDataGridViewTextBoxColumn, "acVoltageVDataGridViewTextBoxColumn");
            this.acVoltageVDataGridViewTextBoxColumn.Name = "acVoltageVDataGridViewTextBoxColumn";
            this.acVoltageVDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // acVoltageWDataGridViewTextBoxColumn
            // 
            this.acVoltageWDataGridViewTextBoxColumn.DataPropertyName = "AcVoltageW";
            resources.ApplyResources(this.acVoltageWDataGridViewTextBoxColumn, "acVoltageWDataGridViewTextBoxColumn");
            this.acVoltageWDataGridViewTextBoxColumn.Name = "acVoltageWDataGridViewTextBoxColumn";
            this.acVoltageWDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dcVoltageDataGridViewTextBoxColumn
            // 
            this.dcVoltageDataGridViewTextBoxColumn.DataPropertyName = "DcVoltage";
            resources.ApplyResources(this.dcVoltageDataGridViewTextBoxColumn, "dcVoltageDataGridViewTextBoxColumn");
            this.dcVoltageDataGridViewTextBoxColumn.Name = "dcVoltageDataGridViewTextBoxColumn";
            this.dcVoltageDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dcVoltageVDataGridViewTextBoxColumn
            // 
            this.dcVoltageVDataGridViewTextBoxColumn.DataPropertyName = "DcVoltageV";
            resources.ApplyResources(this.dcVoltageVDataGridViewTextBoxColumn, "dcVoltageVDataGridViewTextBoxColumn");
            this.dcVoltageVDataGridViewTextBoxColumn.Name = "dcVoltageVDataGridViewTextBoxColumn";
            this.dcVoltageVDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dcVoltageWDataGridViewTextBoxColumn
            // 
            this.dcVoltageWDataGridViewTextBoxColumn.DataPropertyName = "DcVoltageW";
            resources.ApplyResources(this.dcVoltageWDataGridViewTextBoxColumn, "dcVoltageWDataGridViewTextBoxColumn");
            this.dcVoltageWDataGridViewTextBoxColumn.Name = "dcVoltageWDataGridViewTextBoxColumn";
            this.dcVoltageWDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // timeDataGridViewTextBoxColumn
            // 
            this.timeDataGridViewTextBoxColumn.DataPropertyName = "Time";
            resources.ApplyResources(this.timeDataGridViewTextBoxColumn, "timeDataGridViewTextBoxColumn");
            this.timeDataGridViewTextBoxColumn.Name = "timeDataGridViewTextBoxColumn";
            this.timeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // acVoltageRampDataGridViewCheckBoxColumn
            // 
            this.acVoltageRampDataGridViewCheckBoxColumn.DataPropertyName = "AcVoltageRamp";
            resources.ApplyResources(this.acVoltageRampDataGridViewCheckBoxColumn, "acVoltageRampDataGridViewCheckBoxColumn");
            this.acVoltageRampDataGridViewCheckBoxColumn.Name = "acVoltageRampDataGridViewCheckBoxColumn";
            // 
            // dcVoltageRampDataGridViewCheckBoxColumn
            // 
            this.dcVoltageRampDataGridViewCheckBoxColumn.DataPropertyName = "DcVoltageRamp";
            resources.ApplyResources(this.dcVoltageRampDataGridViewCheckBoxColumn, "dcVoltageRampDataGridViewCheckBoxColumn");
            this.dcVoltageRampDataGridViewCheckBoxColumn.Name = "dcVoltageRampDataGridViewCheckBoxColumn";
            // 
            // frequencyDataGridViewTextBoxColumn
            // 
            this.frequencyDataGridViewTextBoxColumn.DataPropertyName = "Frequency";
            resources.ApplyResources(this.frequencyDataGridViewTextBoxColumn, "frequencyDataGridViewTextBoxColumn");
            this.frequencyDataGridViewTextBoxColumn.Name = "frequencyDataGridViewTextBoxColumn";
            this.frequencyDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // frequencyRampDataGridViewCheckBoxColumn
            // 
            this.frequencyRampDataGridViewCheckBoxColumn.DataPropertyName = "FrequencyRamp";
            resources.ApplyResources(this.frequencyRampDataGridViewCheckBoxColumn, "frequencyRampDataGridViewCheckBoxColumn");
            this.frequencyRampDataGridViewCheckBoxColumn.Name = "frequencyRampDataGridViewCheckBoxColumn";
            // 
            // outputDataGridViewCheckBoxColumn
            // 
            this.outputDataGridViewCheckBoxColumn.DataPropertyName = "Output";
            resources.ApplyResources(this.outputDataGridViewCheckBoxColumn, "outputDataGridViewCheckBoxColumn");
            this.outputDataGridViewCheckBoxColumn.Name = "outputDataGridViewCheckBoxColumn";
            // 
            // waveTypeNumberDataGridViewTextBoxColumn
            // 
            this.waveTypeNumberDataGridViewTextBoxColumn.DataPropertyName = "WaveTypeNumber";
            resources.ApplyResources(this.waveTypeNumberDataGridViewTextBoxColumn, "waveTypeNumberDataGridViewTextBoxColumn");
            this.waveTypeNumberDataGridViewTextBoxColumn.Name = "waveTypeNumberDataGridViewTextBoxColumn";
            this.waveTypeNumberDataGridViewTextBoxColumn.ReadOnly = true;
            this.waveTypeNumberDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // jumpDataGridViewTextBoxColumn1
            // 
            this.jumpDataGridViewTextBoxColumn1.DataPropertyName = "Jump";
            resources.ApplyResources(this.jumpDataGridViewTextBoxColumn1, "jumpDataGridViewTextBoxColumn1");
            this.jumpDataGridViewTextBoxColumn1.Name = "jumpDataGridViewTextBoxColumn1";
            this.jumpDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // loopDataGridViewTextBoxColumn1
            // 
            this.loopDataGridViewTextBoxColumn1.DataPropertyName = "Loop";
            resources.ApplyResources(this.loopDataGridViewTextBoxColumn1, "loopDataGridViewTextBoxColumn1");
            this.loopDataGridViewTextBoxColumn1.Name = "loopDataGridViewTextBoxColumn1";
            this.loopDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UvphaseDataGridViewTextBoxColumn
            // 
            this.UvphaseDataGridViewTextBoxColumn.DataPropertyName = "UvPhase";
            resources.ApplyResources(this.UvphaseDataGridViewTextBoxColumn, "UvphaseDataGridViewTextBoxColumn");
            this.UvphaseDataGridViewTextBoxColumn.Name = "UvphaseDataGridViewTextBoxColumn";
            this.UvphaseDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UwphaseDataGridViewTextBoxColumn
            // 
            this.UwphaseDataGridViewTextBoxColumn.DataPropertyName = "UwPhase";
            resources.ApplyResources(this.UwphaseDataGridViewTextBoxColumn, "UwphaseDataGridViewTextBoxColumn");
            this.UwphaseDataGridViewTextBoxColumn.Name = "UwphaseDataGridViewTextBoxColumn";
            this.UwphaseDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // isValidDataGridViewCheckBoxColumn
            // 
            this.isValidDataGridViewCheckBoxColumn.DataPropertyName = "IsValid";
            resources.ApplyResources(this.isValidDataGridViewCheckBoxColumn, "isValidDataGridViewCheckBoxColumn");
            this.isValidDataGridViewCheckBoxColumn.Name = "isValidDataGridViewCheckBoxColumn";
            this.isValidDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // hasErrorDataGridViewCheckBoxColumn
            // 
            this.hasErrorDataGridViewCheckBoxColumn.DataPropertyName = "HasError";
            resources.ApplyResources(this.hasErrorDataGridViewCheckBoxColumn, "hasErrorDataGridViewCheckBoxColumn");
            this.hasErrorDataGridViewCheckBoxColumn.Name = "hasErrorDataGridViewCheckBoxColumn";
            this.hasErrorDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // errorDataGridViewTextBoxColumn
            // 
            this.errorDataGridViewTextBoxColumn.DataPropertyName = "Error";
            resources.ApplyResources(this.errorDataGridViewTextBoxColumn, "errorDataGridViewTextBoxColumn");
            this.errorDataGridViewTextBoxColumn.Name = "errorDataGridViewTextBoxColumn";
            this.errorDataGridViewTextBoxColumn.ReadOnly = true;
            this.errorDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.errorDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TriggerOut
            // 
            this.TriggerOut.DataPropertyName = "TriggerOut";
            resources.ApplyResources(this.TriggerOut, "TriggerOut");
            this.TriggerOut.Name = "TriggerOut";
            // 
            // StatusOut
            // 
            this.StatusOut.DataPropertyName = "StatusOut";
            resources.ApplyResources(this.StatusOut, "StatusOut");
            this.StatusOut.Name = "StatusOut";
            // 
            // OKButton
            // 
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Name = "OKButton";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // button_Test_Stop
            // 
            resources.ApplyResources(this.button_Test_Stop, "button_Test_Stop");
            this.button_Test_Stop.Name = "button_Test_Stop";
            this.button_Test_Stop.UseVisualStyleBackColor = true;
            this.button_Test_Stop.Click += new System.EventHandler(this.button_Test_Stop_Click);
            // 
            // Cancel_Button
            // 
            resources.ApplyResources(this.Cancel_Button, "Cancel_Button");
            this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.UseVisualStyleBackColor = true;
            // 
            // groupBox_SL_Monitor
            // 
            resources.ApplyResources(this.groupBox_SL_Monitor, "groupBox_SL_Monitor");
            this.groupBox_SL_Monitor.Controls.Add(this.lblOutputMode);
            this.groupBox_SL_Monitor.Controls.Add(this.label5);
            this.groupBox_SL_Monitor.Controls.Add(this.button_ST_MesSt);
            this.groupBox_SL_Monitor.Controls.Add(this.button_ST_MesSp);
            this.groupBox_SL_Monitor.Controls.Add(this.textBox_SL_TolPw);
            this.groupBox_SL_Monitor.Controls.Add(this.textBox_SL_Freq);
            this.groupBox_SL_Monitor.Controls.Add(this.textBox_SP_W);
            this.groupBox_SL_Monitor.Controls.Add(this.textBox_SC_W);
            this.groupBox_SL_Monitor.Controls.Add(this.textBox_SL_W);
            this.groupBox_SL_Monitor.Controls.Add(this.textBox_SP_V);
            this.groupBox_SL_Monitor.Controls.Add(this.textBox_SC_V);
            this.groupBox_SL_Monitor.Controls.Add(this.textBox_SL_V);
            this.groupBox_SL_Monitor.Controls.Add(this.textBox_SP_U);
            this.groupBox_SL_Monitor.Controls.Add(this.textBox_SC_U);
            this.groupBox_SL_Monitor.Controls.Add(this.textBox_SL_U);
            this.groupBox_SL_Monitor.Controls.Add(this.label3);
            this.groupBox_SL_Monitor.Controls.Add(this.label_SL_Freq);
            this.groupBox_SL_Monitor.Controls.Add(this.label_SL_W);
            this.groupBox_SL_Monitor.Controls.Add(this.label_SL_V);
            this.groupBox_SL_Monitor.Controls.Add(this.label_SL_U);
            this.groupBox_SL_Monitor.Controls.Add(this.label2);
            this.groupBox_SL_Monitor.Controls.Add(this.label1);
            this.groupBox_SL_Monitor.Controls.Add(this.label_SL_Voltage);
            this.groupBox_SL_Monitor.Name = "groupBox_SL_Monitor";
            this.groupBox_SL_Monitor.TabStop = false;
            // 
            // lblOutputMode
            // 
            resources.ApplyResources(this.lblOutputMode, "lblOutputMode");
            this.lblOutputMode.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblOutputMode.Name = "lblOutputMode";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // button_ST_MesSt
            // 
            resources.ApplyResources(this.button_ST_MesSt, "button_ST_MesSt");
            this.button_ST_MesSt.Name = "button_ST_MesSt";
            this.button_ST_MesSt.UseVisualStyleBackColor = true;
            this.button_ST_MesSt.Click += new System.EventHandler(this.button_ST_MesSt_Click);
            // 
            // button_ST_MesSp
            // 
            this.button_ST_MesSp.BackColor = System.Drawing.Color.Lime;
            resources.ApplyResources(this.button_ST_MesSp, "button_ST_MesSp");
            this.button_ST_MesSp.Name = "button_ST_MesSp";
            this.button_ST_MesSp.UseVisualStyleBackColor = false;
            this.button_ST_MesSp.Click += new System.EventHandler(this.button_ST_MesSp_Click);
            // 
            // textBox_SL_TolPw
            // 
            this.textBox_SL_TolPw.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBox_SL_TolPw, "textBox_SL_TolPw");
            this.textBox_SL_TolPw.Name = "textBox_SL_TolPw";
            this.textBox_SL_TolPw.ReadOnly = true;
            // 
            // textBox_SL_Freq
            // 
            this.textBox_SL_Freq.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBox_SL_Freq, "textBox_SL_Freq");
            this.textBox_SL_Freq.Name = "textBox_SL_Freq";
            this.textBox_SL_Freq.ReadOnly = true;
            // 
            // textBox_SP_W
            // 
            this.textBox_SP_W.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_SP_W.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.stepListFormBindingModelBindingSource, "IsThreePhase", true));
            resources.ApplyResources(this.textBox_SP_W, "textBox_SP_W");
            this.textBox_SP_W.Name = "textBox_SP_W";
            this.textBox_SP_W.ReadOnly = true;
            // 
            // textBox_SC_W
            // 
            this.textBox_SC_W.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_SC_W.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.stepListFormBindingModelBindingSource, "IsThreePhase", true));
            resources.ApplyResources(this.textBox_SC_W, "textBox_SC_W");
            this.textBox_SC_W.Name = "textBox_SC_W";
            this.textBox_SC_W.ReadOnly = true;
            // 
            // textBox_SL_W
            // 
            this.textBox_SL_W.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_SL_W.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.stepListFormBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            resources.ApplyResources(this.textBox_SL_W, "textBox_SL_W");
            this.textBox_SL_W.Name = "textBox_SL_W";
            this.textBox_SL_W.ReadOnly = true;
            // 
            // textBox_SP_V
            // 
            this.textBox_SP_V.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_SP_V.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.stepListFormBindingModelBindingSource, "IsThreePhase", true));
            resources.ApplyResources(this.textBox_SP_V, "textBox_SP_V");
            this.textBox_SP_V.Name = "textBox_SP_V";
            this.textBox_SP_V.ReadOnly = true;
            // 
            // textBox_SC_V
            // 
            this.textBox_SC_V.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_SC_V.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.stepListFormBindingModelBindingSource, "IsThreePhase", true));
            resources.ApplyResources(this.textBox_SC_V, "textBox_SC_V");
            this.textBox_SC_V.Name = "textBox_SC_V";
            this.textBox_SC_V.ReadOnly = true;
            // 
            // textBox_SL_V
            // 
            this.textBox_SL_V.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_SL_V.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.stepListFormBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            resources.ApplyResources(this.textBox_SL_V, "textBox_SL_V");
            this.textBox_SL_V.Name = "textBox_SL_V";
            this.textBox_SL_V.ReadOnly = true;
            // 
            // textBox_SP_U
            // 
            this.textBox_SP_U.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBox_SP_U, "textBox_SP_U");
            this.textBox_SP_U.Name = "textBox_SP_U";
            this.textBox_SP_U.ReadOnly = true;
            // 
            // textBox_SC_U
            // 
            this.textBox_SC_U.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBox_SC_U, "textBox_SC_U");
            this.textBox_SC_U.Name = "textBox_SC_U";
            this.textBox_SC_U.ReadOnly = true;
            // 
            // textBox_SL_U
            // 
            this.textBox_SL_U.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textBox_SL_U, "textBox_SL_U");
            this.textBox_SL_U.Name = "textBox_SL_U";
            this.textBox_SL_U.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label_SL_Freq
            // 
            resources.ApplyResources(this.label_SL_Freq, "label_SL_Freq");
            this.label_SL_Freq.Name = "label_SL_Freq";
            // 
            // label_SL_W
            // 
            resources.ApplyResources(this.label_SL_W, "label_SL_W");
            this.label_SL_W.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.stepListFormBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.label_SL_W.Name = "label_SL_W";
            // 
            // label_SL_V
            // 
            resources.ApplyResources(this.label_SL_V, "label_SL_V");
            this.label_SL_V.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.stepListFormBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.label_SL_V.Name = "label_SL_V";
            // 
            // label_SL_U
            // 
            resources.ApplyResources(this.label_SL_U, "label_SL_U");
            this.label_SL_U.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.stepListFormBindingModelBindingSource, "IsThreePhase", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.label_SL_U.Name = "label_SL_U";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label_SL_Voltage
            // 
            resources.ApplyResources(this.label_SL_Voltage, "label_SL_Voltage");
            this.label_SL_Voltage.Name = "label_SL_Voltage";
            // 
            // textBox_SL_TestName
            // 
            this.textBox_SL_TestName.BackColor = System.Drawing.SystemColors.Info;
            this.textBox_SL_TestName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stepListFormBindingModelBindingSource, "CurrentTestName", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            resources.ApplyResources(this.textBox_SL_TestName, "textBox_SL_TestName");
            this.textBox_SL_TestName.Name = "textBox_SL_TestName";
            this.textBox_SL_TestName.ReadOnly = true;
            // 
            // textBox_SL_TestNo
            // 
            this.textBox_SL_TestNo.BackColor = System.Drawing.SystemColors.Info;
            this.textBox_SL_TestNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stepListFormBindingModelBindingSource, "CurrentTestNumber", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            resources.ApplyResources(this.textBox_SL_TestNo, "textBox_SL_TestNo");
            this.textBox_SL_TestNo.Name = "textBox_SL_TestNo";
            this.textBox_SL_TestNo.ReadOnly = true;
            // 
            // textBox_SL_Category2
            // 
            this.textBox_SL_Category2.BackColor = System.Drawing.SystemColors.Info;
            this.textBox_SL_Category2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stepListFormBindingModelBindingSource, "CurrentCategory2Name", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            resources.ApplyResources(this.textBox_SL_Category2, "textBox_SL_Category2");
            this.textBox_SL_Category2.Name = "textBox_SL_Category2";
            this.textBox_SL_Category2.ReadOnly = true;
            // 
            // textBox_SL_Category1
            // 
            this.textBox_SL_Category1.BackColor = System.Drawing.SystemColors.Info;
            this.textBox_SL_Category1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stepListFormBindingModelBindingSource, "CurrentCategory1Name", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            resources.ApplyResources(this.textBox_SL_Category1, "textBox_SL_Category1");
            this.textBox_SL_Category1.Name = "textBox_SL_Category1";
            this.textBox_SL_Category1.ReadOnly = true;
            // 
            // textBox_SL_Revision
            // 
            this.textBox_SL_Revision.BackColor = System.Drawing.SystemColors.Info;
            this.textBox_SL_Revision.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stepListFormBindingModelBindingSource, "CurrentRevisionName", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            resources.ApplyResources(this.textBox_SL_Revision, "textBox_SL_Revision");
            this.textBox_SL_Revision.Name = "textBox_SL_Revision";
            this.textBox_SL_Revision.ReadOnly = true;
            // 
            // textBox_SL_Standard
            // 
            this.textBox_SL_Standard.BackColor = System.Drawing.SystemColors.Info;
            this.textBox_SL_Standard.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.stepListFormBindingModelBindingSource, "CurrentStandardName", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            resources.ApplyResources(this.textBox_SL_Standard, "textBox_SL_Standard");
            this.textBox_SL_Standard.Name = "textBox_SL_Standard";
            this.textBox_SL_Standard.ReadOnly = true;
            // 
            // label_StpLst_TestName
            // 
            resources.ApplyResources(this.label_StpLst_TestName, "label_StpLst_TestName");
            this.label_StpLst_TestName.Name = "label_StpLst_TestName";
            // 
            // label_StpLst_TestNo
            // 
            resources.ApplyResources(this.label_StpLst_TestNo, "label_StpLst_TestNo");
            this.label_StpLst_TestNo.Name = "label_StpLst_TestNo";
            // 
            // label_StpLst_Category2
            // 
            resources.ApplyResources(this.label_StpLst_Category2, "label_StpLst_Category2");
            this.label_StpLst_Category2.Name = "label_StpLst_Category2";
            // 
            // label_StpLst_Category1
            // 
            resources.ApplyResources(this.label_StpLst_Category1, "label_StpLst_Category1");
            this.label_StpLst_Category1.Name = "label_StpLst_Category1";
            // 
            // label_StpLst_Revision
            // 
            resources.ApplyResources(this.label_StpLst_Revision, "label_StpLst_Revision");
            this.label_StpLst_Revision.Name = "label_StpLst_Revision";
            // 
            // label_StpLst_Standard
            // 
            resources.ApplyResources(this.label_StpLst_Standard, "label_StpLst_Standard");
            this.label_StpLst_Standard.Name = "label_StpLst_Standard";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // button_ST_OutPOff
            // 
            resources.ApplyResources(this.button_ST_OutPOff, "button_ST_OutPOff");
            this.errorProvider1.SetIconAlignment(this.button_ST_OutPOff, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button_ST_OutPOff.IconAlignment"))));
            this.button_ST_OutPOff.Name = "button_ST_OutPOff";
            this.button_ST_OutPOff.UseVisualStyleBackColor = true;
            this.button_ST_OutPOff.Click += new System.EventHandler(this.button_ST_OutPOff_Click);
            // 
            // button_Test_Start
            // 
            resources.ApplyResources(this.button_Test_Start, "button_Test_Start");
            this.button_Test_Start.Name = "button_Test_Start";
            this.button_Test_Start.UseVisualStyleBackColor = true;
            this.button_Test_Start.Click += new System.EventHandler(this.button_Test_Start_Click);
            // 
            // checkBox_all
            // 
            resources.ApplyResources(this.checkBox_all, "checkBox_all");
            this.checkBox_all.Name = "checkBox_all";
            this.checkBox_all.UseVisualStyleBackColor = true;
            this.checkBox_all.CheckedChanged += new System.EventHandler(this.Check_Change_all);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDel
            // 
            resources.ApplyResources(this.btnDel, "btnDel");
            this.btnDel.Name = "btnDel";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnWave
            // 
            resources.ApplyResources(this.btnWave, "btnWave");
            this.btnWave.Name = "btnWave";
            this.btnWave.UseVisualStyleBackColor = true;
            this.btnWave.Click += new System.EventHandler(this.btnWave_Click);
            // 
            // btnPreview
            // 
            resources.ApplyResources(this.btnPreview, "btnPreview");
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // lblOutput
            // 
            resources.ApplyResources(this.lblOutput, "lblOutput");
            this.lblOutput.ForeColor = System.Drawing.Color.Lime;
            this.lblOutput.Name = "lblOutput";
            // 
            // StepList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblOutput);
            this.Controls.Add(this.button_ST_OutPOff);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnWave);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.checkBox_all);
            this.Controls.Add(this.button_AlarmCls);
            this.Controls.Add(this.dataGrid_StepListEdit);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.button_Test_Start);
            this.Controls.Add(this.button_Test_Stop);
            this.Controls.Add(this.Cancel_Button);
            this.Controls.Add(this.groupBox_SL_Monitor);
            this.Controls.Add(this.textBox_SL_TestName);
            this.Controls.Add(this.textBox_SL_TestNo);
            this.Controls.Add(this.textBox_SL_Category2);
            this.Controls.Add(this.textBox_SL_Category1);
            this.Controls.Add(this.textBox_SL_Revision);
            this.Controls.Add(this.textBox_SL_Standard);
            this.Controls.Add(this.label_StpLst_TestName);
            this.Controls.Add(this.label_StpLst_TestNo);
            this.Controls.Add(this.label_StpLst_Category2);
            this.Controls.Add(this.label_StpLst_Category1);
            this.Controls.Add(this.label_StpLst_Revision);
            this.Controls.Add(this.label_StpLst_Standard);
            this.DataBindings.Add(new System.Windows.Forms.Binding("CloseEnabled", this.stepListFormBindingModelBindingSource, "IsNotRunning", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StepList";
            this.ShowIcon = false;
            this.Activated += new System.EventHandler(this.FormActivated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StepList_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.currentStepsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stepListFormBindingModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_StepListEdit)).EndInit();
            this.groupBox_SL_Monitor.ResumeLayout(false);
            this.groupBox_SL_Monitor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_StpLst_Standard;
        private System.Windows.Forms.Label label_StpLst_TestNo;
        private System.Windows.Forms.Label label_StpLst_Revision;
        private System.Windows.Forms.Label label_StpLst_TestName;
        private System.Windows.Forms.Label label_StpLst_Category1;
        private System.Windows.Forms.TextBox textBox_SL_Standard;
        private System.Windows.Forms.TextBox textBox_SL_Revision;
        private System.Windows.Forms.TextBox textBox_SL_Category1;
        private System.Windows.Forms.TextBox textBox_SL_TestNo;
        private System.Windows.Forms.TextBox textBox_SL_TestName;
        private System.Windows.Forms.GroupBox groupBox_SL_Monitor;
        private System.Windows.Forms.TextBox textBox_SL_Freq;
        private System.Windows.Forms.TextBox textBox_SL_W;
        private System.Windows.Forms.TextBox textBox_SL_V;
        private System.Windows.Forms.TextBox textBox_SL_U;
        private System.Windows.Forms.Label label_SL_Freq;
        private System.Windows.Forms.Label label_SL_W;
        private System.Windows.Forms.Label label_SL_V;
        private System.Windows.Forms.Label label_SL_U;
        private System.Windows.Forms.Label label_SL_Voltage;
        private System.Windows.Forms.Button Cancel_Button;
        private System.Windows.Forms.Label label_StpLst_Category2;
        private System.Windows.Forms.TextBox textBox_SL_Category2;
        private System.Windows.Forms.BindingSource stepListFormBindingModelBindingSource;
        private System.Windows.Forms.BindingSource currentStepsBindingSource;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.TextBox textBox_SC_U;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_SP_U;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button_Test_Stop;
        private System.Windows.Forms.TextBox textBox_SP_W;
        private System.Windows.Forms.TextBox textBox_SC_W;
        private System.Windows.Forms.TextBox textBox_SP_V;
        private System.Windows.Forms.TextBox textBox_SC_V;
        private System.Windows.Forms.DataGridView dataGrid_StepListEdit;
        private System.Windows.Forms.TextBox textBox_SL_TolPw;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button_ST_MesSp;
        private System.Windows.Forms.Button button_ST_MesSt;
        private System.Windows.Forms.Button button_AlarmCls;

        public BindingModel.StepListFormBindingModel _bindings;
        private System.Windows.Forms.DataGridViewTextBoxColumn jumpDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn loopDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uvPhaseDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn uwPhaseDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn outputDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isDirtyDataGridViewCheckBoxColumn;
        private System.Windows.Forms.CheckBox checkBox_all;
        private System.Windows.Forms.Button button_Test_Start;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblOutputMode;
        private System.Windows.Forms.Button btnWave;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblOutput;
        private System.Windows.Forms.Button button_ST_OutPOff;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.DataGridViewCheckBoxColumn testSpecifiedDataGridViewButtonColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn acVoltageDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn acVoltageUDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn acVoltageVDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn acVoltageWDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcVoltageDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcVoltageVDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dcVoltageWDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn acVoltageRampDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dcVoltageRampDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn frequencyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn frequencyRampDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn outputDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn waveTypeNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn jumpDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn loopDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn UvphaseDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn UwphaseDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isValidDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn hasErrorDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn errorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn TriggerOut;
        private System.Windows.Forms.DataGridViewCheckBoxColumn StatusOut;
    }
}
