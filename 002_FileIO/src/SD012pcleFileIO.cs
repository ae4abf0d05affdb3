namespace FileIO {
    using System;
    using System.Xml.Serialization;
    using System.IO;
    using System.IO.IsolatedStorage;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("SaveData", Namespace="http://schemas.dorvatix.co.jp/sd012pcrlesavedata", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.dorvatix.co.jp/sd012pcrlesavedata")]
    public class SaveDataType
    {
        [XmlIgnoreAttribute]
        public bool IsLoaded = true;

        private MainSettingsType mainSettingsField;

        private ResourceSettingsType resourceSettingsField;

        private static readonly XmlSerializer _serializer = new XmlSerializer(typeof(SaveDataType));

        private const String _savedStateFileName = "SavedState.xml";

        private static System.Lazy<SaveDataType> _current = new System.Lazy<SaveDataType>(() => {
            using (var store = IsolatedStorageFile.GetUserStoreForDomain())
            if (store.FileExists(_savedStateFileName))
            {
                Stream stream = null;
                SaveDataType saveData = null;
                try
                {
                    stream = store.OpenFile(_savedStateFileName, FileMode.Open);
                    saveData = (SaveDataType)_serializer.Deserialize(stream);
                }
                catch{} 
                finally
                {
                    if(stream != null)   
                        stream.Close();
                }
                if (saveData != null)
                {
                    try
                    {
                        store.DeleteFile(_savedStateFileName);
                    }
                    catch{}

                    return saveData;
                }
            }
        
            return new SaveDataType()
                {
                    MainSettings = new MainSettingsType()
                    {
                        Standard = new IdAndNameType()
                        {
                            Id = -1,
                            Name = ""
                        },
                        Revision = new IdAndNameType()
                        {
                            Id = -1,
                            Name = ""
                        },
                        Category1 = new IdAndNameType()
                        {
                            Id = -1,
                            Name = ""
                        },
                        Category2 = new IdAndNameType()
                        {
                            Id = -1,
                            Name = ""
                        },

                        Phase = PhaseType.SinglePhase

                    },
                    ResourceSettings = new ResourceSettingsType()
                    {
                        Name = "",
                        IsThreePhase = false,
                        LogName = "",
                        IsLog = false,
                        IsReports = false,
                        IsOutputOff = false,
                        IsOutputUVolt = "",
                        IsOutputVVolt = "",
                        IsOutputWVolt = "",
                        IsOutputDcVolt = "",
                        IsOutputDcVoltV = "",
                        IsOutputDcVoltW = "",
                        IsOutputFreq = "",
                        IsLoopCnt = 1,
                        IsTriggerOutAuto = false,
                        IsStartTimerOn = false,
                        StartTimerExpiration = 5,
                        Company = "",
                        TestEngineer = "",
                        EUT = "",
                        Memo = "",
                        IsTransUse = false,
                        OutPutTransVoltage = "",
                        TransScale = "",
                        TransScaleU = "",
                        TransScaleV = "",
                        TransScaleW = ""
                    },
                    IsLoaded = false
                };
        });

        public static SaveDataType Current
        {
            get
            {
                return _current.Value;
            }
        }

        public static void Save()
        {
            var saveData = SaveDataType.Current;
            using (var store = IsolatedStorageFile.GetUserStoreForDomain())
            using (var outfile = store.CreateFile(_savedStateFileName))
                _serializer.Serialize(outfile, saveData);
        }

        public SaveDataType Clone()
        {
            return new SaveDataType() 
            { 
                MainSettings = this.MainSettings.Clone(),
                ResourceSettings = this.ResourceSettings.Clone(),
                IsLoaded = this.IsLoaded,
            };
        }

        /// <remarks/>
        public MainSettingsType MainSettings {
            get {
                return this.mainSettingsField;
            }
            set {
                this.mainSettingsField = value;
            }
        }
        
        /// <remarks/>
        public ResourceSettingsType ResourceSettings {
            get {
                return this.resourceSettingsField;
            }
            set {
                this.resourceSettingsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.dorvatix.co.jp/sd012pcrlesavedata")]
    [System.Xml.Serialization.XmlRootAttribute("MainSettings", Namespace="http://schemas.dorvatix.co.jp/sd012pcrlesavedata", IsNullable=false)]
    public class MainSettingsType {
        
        private IdAndNameType standardField;
        
        private IdAndNameType revisionField;
        
        private IdAndNameType category1Field;
        
        private IdAndNameType category2Field;
        
        private PhaseType phaseField;

        public MainSettingsType Clone()
        {
            return new MainSettingsType() 
            {
                Standard = this.Standard.Clone(),
                Revision = this.Revision.Clone(),
                Category1 = this.Category1.Clone(),
                Category2 = this.Category2.Clone(),
                Phase = this.Phase
            };
        }
        /// <remarks/>
        public IdAndNameType Standard {
            get {
                return this.standardField;
            }
            set {
                this.standardField = value;
            }
        }
        
        /// <remarks/>
        public IdAndNameType Revision {
            get {
                return this.revisionField;
            }
            set {
                this.revisionField = value;
            }
        }
        
        /// <remarks/>
        public IdAndNameType Category1 {
            get {
                return this.category1Field;
            }
            set {
                this.category1Field = value;
            }
        }
        
        /// <remarks/>
        public IdAndNameType Category2 {
            get {
                return this.category2Field;
            }
            set {
                this.category2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PhaseType Phase {
            get {
                return this.phaseField;
            }
            set {
                this.phaseField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.dorvatix.co.jp/sd012pcrlesavedata")]
    [System.Xml.Serialization.XmlRootAttribute("ResourceSettings", Namespace="http://schemas.dorvatix.co.jp/sd012pcrlesavedata", IsNullable=false)]
    public class ResourceSettingsType {
        
        private string nameField;
        
        private bool isThreePhaseField;

        private bool isTriggerOutAuto;

        private string nameLogField;

        private bool isLogField;

        private bool isReports;

        private string companyField;
            
        private string testEngineerField;
            
        private string EUTField;
            
        private string memoField;

        private bool isOutputOff;

        private string isOutputUvolt;

        private string isOutputVvolt;

        private string isOutputWvolt;

        private string isOutputDcvolt;

        private string isOutputDcvoltV;

        private string isOutputDcvoltW;

        private string isOutputFreq;

        private int isLoopCnt;

        private bool isStartTimerOn;

        private int startTimerExpiration;

        private bool isbTransUse;

        private string strOutPutTransVoltage;

        private string strTransScale;

        private string strTransScaleU;

        private string strTransScaleV;

        private string strTransScaleW;

        public ResourceSettingsType Clone()
        {
            return new ResourceSettingsType() 
            { 
                Name = this.Name,
                IsThreePhase = this.IsThreePhase,
                LogName = this.LogName,
                IsLog = this.IsLog,
                IsReports = this.IsReports,
                IsOutputOff = this.IsOutputOff,
                IsOutputUVolt = this.IsOutputUVolt,
                IsOutputVVolt = this.IsOutputVVolt,
                IsOutputWVolt = this.IsOutputWVolt,
                IsOutputDcVolt = this.IsOutputDcVolt,
                IsOutputDcVoltV = this.IsOutputDcVoltV,
                IsOutputDcVoltW = this.IsOutputDcVoltW,
                IsOutputFreq = this.IsOutputFreq,
                IsLoopCnt = this.IsLoopCnt,
                IsTriggerOutAuto = this.IsTriggerOutAuto,
                IsStartTimerOn = this.IsStartTimerOn,
                StartTimerExpiration = this.StartTimerExpiration,
                Company = this.Company,
                TestEngineer = this.TestEngineer,
                EUT = this.EUT,
                Memo = this.Memo,
                IsTransUse = this.IsTransUse,
                OutPutTransVoltage = this.OutPutTransVoltage,
                TransScale = this.TransScale,
                TransScaleU = this.TransScaleU,
                TransScaleV = this.TransScaleV,
                TransScaleW = this.TransScaleW
            };
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsThreePhase {
            get {
                return this.isThreePhaseField;
            }
            set {
                this.isThreePhaseField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LogName {
            get {
                return this.nameLogField;
            }
            set {
                this.nameLogField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsLog {
            get {
                return this.isLogField;
            }
            set {
                this.isLogField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsReports {
            get {
                return this.isReports;
            }
            set {
                this.isReports = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsOutputOff {
            get {
                return this.isOutputOff;
            }
            set {
                this.isOutputOff = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsTriggerOutAuto {
            get {
                return this.isTriggerOutAuto;
            }
            set {
                this.isTriggerOutAuto = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TestEngineer {
            get {
                return this.testEngineerField;
            }
            set {
                this.testEngineerField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EUT {
            get {
                return this.EUTField;
            }
            set {
                this.EUTField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IsOutputUVolt {
            get {
                return this.isOutputUvolt;
            }
            set {
                this.isOutputUvolt = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IsOutputVVolt {
            get {
                return this.isOutputVvolt;
            }
            set {
                this.isOutputVvolt = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IsOutputWVolt {
            get {
                return this.isOutputWvolt;
            }
            set {
                this.isOutputWvolt = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IsOutputDcVolt {
            get {
                return this.isOutputDcvolt;
            }
            set {
                this.isOutputDcvolt = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IsOutputDcVoltV {
            get {
                return this.isOutputDcvoltV;
            }
            set {
                this.isOutputDcvoltV = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IsOutputDcVoltW {
            get {
                return this.isOutputDcvoltW;
            }
            set {
                this.isOutputDcvoltW = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IsOutputFreq {
            get {
                return this.isOutputFreq;
            }
            set {
                this.isOutputFreq = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int IsLoopCnt {
            get {
                return this.isLoopCnt;
            }
            set {
                this.isLoopCnt = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsStartTimerOn {
            get {
                return this.isStartTimerOn;
            }
            set {
                this.isStartTimerOn = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int StartTimerExpiration {
            get {
                return this.startTimerExpiration;
            }
            set {
                this.startTimerExpiration = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsTransUse
        {
            get
            {
                return this.isbTransUse;
            }
            set
            {
                this.isbTransUse = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OutPutTransVoltage
        {
            get
            {
                return this.strOutPutTransVoltage;
            }
            set
            {
                this.strOutPutTransVoltage = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TransScale
        {
            get
            {
                return this.strTransScale;
            }
            set
            {
                this.strTransScale = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TransScaleU
        {
            get
            {
                return this.strTransScaleU;
            }
            set
            {
                this.strTransScaleU = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TransScaleV
        {
            get
            {
                return this.strTransScaleV;
            }
            set
            {
                this.strTransScaleV = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TransScaleW
        {
            get
            {
                return this.strTransScaleW;
            }
            set
            {
                this.strTransScaleW = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.dorvatix.co.jp/sd012pcrlesavedata")]
    [System.Xml.Serialization.XmlRootAttribute("Standard", Namespace="http://schemas.dorvatix.co.jp/sd012pcrlesavedata", IsNullable=false)]
    public class IdAndNameType {
        
        private int idField;
        
        private string nameField;

        public IdAndNameType Clone()
        {
            return new IdAndNameType() { Id = this.Id, Name = this.Name };
        }


        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    public class ApplicationWindowSize
    {
        private System.Windows.Forms.Form form;
        private Microsoft.Win32.RegistryKey userReg;

        public ApplicationWindowSize(System.Windows.Forms.Form form)
        {
            this.form = form;
            this.userReg = System.Windows.Forms.Application.UserAppDataRegistry;
        }

        /// <summary>
        /// ウィンドウサイズの保存
        /// </summary>
        public void SaveWinPos()
        {
            userReg.SetValue("WindowState", (int)this.form.WindowState);

            // 状態がNormalのときだけ保存する
            // （最小化、最大化されたままだと次回起動時にそのサイズで起動する）
            if (this.form.WindowState == System.Windows.Forms.FormWindowState.Normal)
            {
                userReg.SetValue("X", this.form.Location.X);
                userReg.SetValue("Y", this.form.Location.Y);
                userReg.SetValue("Height", this.form.Height);
                userReg.SetValue("Width", this.form.Width);
            }
        }

        public void SaveWinPosStepList()
        {
            userReg.SetValue("WindowStateStepList", (int)this.form.WindowState);

            // 状態がNormalのときだけ保存する
            // （最小化、最大化されたままだと次回起動時にそのサイズで起動する）
            if (this.form.WindowState == System.Windows.Forms.FormWindowState.Normal)
            {
                userReg.SetValue("XStepList", this.form.Location.X);
                userReg.SetValue("YStepList", this.form.Location.Y);
                userReg.SetValue("HeightStepList", this.form.Height);
                userReg.SetValue("WidthStepList", this.form.Width);
            }
        }

        /// <summary>
        /// ウィンドウサイズの復元
        /// </summary>
        public void LoadWinPos()
        {
            try
            {
                // 前回起動時に終了したときのposを復元する
                int x = (int)userReg.GetValue("X");
                int y = (int)userReg.GetValue("Y");
                this.form.Location = new System.Drawing.Point(x, y);
                int h = (int)userReg.GetValue("Height");
                int w = (int)userReg.GetValue("Width");
                this.form.Size = new System.Drawing.Size(w, h);
                // 前回起動時に終了したときのWindowStateを復元する
                if ((System.Windows.Forms.FormWindowState)userReg.GetValue("WindowState") != System.Windows.Forms.FormWindowState.Minimized)
                {
                    this.form.WindowState = (System.Windows.Forms.FormWindowState)userReg.GetValue("WindowState");
                }
            }
            catch
            {
            }
        }
        
        public void LoadWinPosStepList()
        {
            try
            {
                // 前回起動時に終了したときのposを復元する
                int x = (int)userReg.GetValue("XStepList");
                int y = (int)userReg.GetValue("YStepList");
                this.form.Location = new System.Drawing.Point(x, y);
                int h = (int)userReg.GetValue("HeightStepList");
                int w = (int)userReg.GetValue("WidthStepList");
                this.form.Size = new System.Drawing.Size(w, h);
                // 前回起動時に終了したときのWindowStateを復元する
                if ((System.Windows.Forms.FormWindowState)userReg.GetValue("WindowStateStepList") != System.Windows.Forms.FormWindowState.Minimized)
                {
                    this.form.WindowState = (System.Windows.Forms.FormWindowState)userReg.GetValue("WindowStateStepList");
                }
            }
            catch
            {
            }
        }
    }
}
