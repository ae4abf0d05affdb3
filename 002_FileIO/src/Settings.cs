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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.dorvatix.co.jp/sd012pcrlesettings")]
    [System.Xml.Serialization.XmlRootAttribute("AcVoltageLimit", Namespace="http://schemas.dorvatix.co.jp/sd012pcrlesettings", IsNullable=false)]
    public class VoltageLimitType {
        
        private decimal lowerField;
        
        private decimal upperField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Lower {
            get {
                return this.lowerField;
            }
            set {
                this.lowerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Upper {
            get {
                return this.upperField;
            }
            set {
                this.upperField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.dorvatix.co.jp/sd012pcrlesettings")]
    [System.Xml.Serialization.XmlRootAttribute("AcVoltages", Namespace="http://schemas.dorvatix.co.jp/sd012pcrlesettings", IsNullable=false)]
    public class AcVoltagesType {
        
        private decimal valueUField;
        
        private decimal valueVField;
        
        private decimal valueWField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal ValueU {
            get {
                return this.valueUField;
            }
            set {
                this.valueUField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal ValueV {
            get {
                return this.valueVField;
            }
            set {
                this.valueVField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal ValueW {
            get {
                return this.valueWField;
            }
            set {
                this.valueWField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.dorvatix.co.jp/sd012pcrlesettings")]
    [System.Xml.Serialization.XmlRootAttribute("ApplicationSettings", Namespace="http://schemas.dorvatix.co.jp/sd012pcrlesettings", IsNullable=false)]
    public class ApplicationSettingsType
    {
        private static readonly XmlSerializer _serializer = new XmlSerializer(typeof(ApplicationSettingsType));

        private SettingsType settingsField;

        private LimitAndProtectionSettingsType limitAndProtectionSettingsField;

        private MonitorSettingsType monitorSettingsField;

        private PhaseModeType phaseModeField;

        public SettingsType Settings
        {
            get
            {
                return this.settingsField;
            }
            set
            {
                this.settingsField = value;
            }
        }

        public LimitAndProtectionSettingsType LimitAndProtectionSettings
        {
            get
            {
                return this.limitAndProtectionSettingsField;
            }
            set
            {
                this.limitAndProtectionSettingsField = value;
            }
        }

        public MonitorSettingsType MonitorSettings
        {
            get
            {
                return this.monitorSettingsField;
            }
            set
            {
                this.monitorSettingsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public PhaseModeType PhaseMode
        {
            get
            {
                return this.phaseModeField;
            }
            set
            {
                this.phaseModeField = value;
            }
        }

        public static ApplicationSettingsType Current
        {
            get
            {
                if (_current != null)
                    return _current;

                lock (_currentCreationLocker)
                {
                    if (_current != null)
                        return _current;

                    var store = IsolatedStorageFile.GetUserStoreForDomain();
                    if (store.FileExists(_currentSettingsFileName))
                    {
                        Stream stream = null;
                        try
                        {
                            stream = store.OpenFile(_currentSettingsFileName, FileMode.Open);
                            _current = DeserializeFrom(stream);
                            return _current;
                        }
                        catch { } // ファイル読み込みで問題が起きたらデフォルトで作成
                        finally
                        {
                            if (stream != null)
                                stream.Close();
                        }
                    }

                    var current = new ApplicationSettingsType();
                    current.SetDefault();
                    return _current = current;
                }
            }
            set
            {
                _current = value;
            }
        }

        public static void SaveCurrent()
        {
            var settings = ApplicationSettingsType.Current;
            
            using (var store = IsolatedStorageFile.GetUserStoreForDomain())
            using (var outfile = store.CreateFile(_currentSettingsFileName))
                settings.SerializeTo(outfile);
        }

        public static ApplicationSettingsType DeserializeFrom(Stream stream)
        {
            return (ApplicationSettingsType)_serializer.Deserialize(stream);
        }

        public static ApplicationSettingsType DeserializeFromFile(string filename)
        {
            using (var reader = System.IO.File.OpenRead(filename))
            {
                return DeserializeFrom(reader);
            }
        }

        public void SerializeTo(Stream stream)
        {
            _serializer.Serialize(stream, this);
        }

        public void SerializeToFile(string filename)
        {
            using (var writer = System.IO.File.Create(filename))
            {
                SerializeTo(writer);
            }
        }

        public void SetDefault()
        {
            this.Settings = new SettingsType();
            this.Settings.SetDefault();
            this.LimitAndProtectionSettings = new LimitAndProtectionSettingsType();
            this.LimitAndProtectionSettings.SetDefault();
            this.MonitorSettings = new MonitorSettingsType();
            this.MonitorSettings.SetDefault();
        }

        public ApplicationSettingsType Clone()
        {
            using (var m = new MemoryStream())
            {
                this.SerializeTo(m);
                m.Seek(0, System.IO.SeekOrigin.Begin);
                return ApplicationSettingsType.DeserializeFrom(m);
            }
        }

        private static ApplicationSettingsType _current = null;
        private static readonly object _currentCreationLocker = new object();
        private const string _currentSettingsFileName = "CurrentSettings.xml";
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.dorvatix.co.jp/sd012pcrlesettings")]
    [System.Xml.Serialization.XmlRootAttribute("Settings", Namespace="http://schemas.dorvatix.co.jp/sd012pcrlesettings", IsNullable=false)]
    public class SettingsType {
        
        private AcVoltagesType acVoltagesField;
        
        private PhasesType phasesField;
        
        private OutputModeType outputModeField;
        
        private VoltageType voltageRangeField;
        
        private decimal frequencyField;
        
        private decimal dcVoltageField;
        
        private decimal dcVoltageVField;
        
        private decimal dcVoltageWField;
        
        /// <remarks/>
        public AcVoltagesType AcVoltages {
            get {
                return this.acVoltagesField;
            }
            set {
                this.acVoltagesField = value;
            }
        }
        
        /// <remarks/>
        public PhasesType Phases {
            get {
                return this.phasesField;
            }
            set {
                this.phasesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OutputModeType OutputMode {
            get {
                return this.outputModeField;
            }
            set {
                this.outputModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public VoltageType VoltageRange {
            get {
                return this.voltageRangeField;
            }
            set {
                this.voltageRangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Frequency {
            get {
                return this.frequencyField;
            }
            set {
                this.frequencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DcVoltage {
            get {
                return this.dcVoltageField;
            }
            set {
                this.dcVoltageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DcVoltageV {
            get {
                return this.dcVoltageVField;
            }
            set {
                this.dcVoltageVField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DcVoltageW {
            get {
                return this.dcVoltageWField;
            }
            set {
                this.dcVoltageWField = value;
            }
        }

        internal void SetDefault()
        {
            this.OutputMode = OutputModeType.Ac;
            this.VoltageRange = VoltageType.High;
            this.Frequency = 440.0m;
            this.DcVoltage = 0.0m;
            this.AcVoltages = new AcVoltagesType();
            this.AcVoltages.ValueU = this.AcVoltages.ValueV = this.AcVoltages.ValueW = 0.0m;
            this.Phases = new PhasesType();
            this.Phases.UV = 120m;
            this.Phases.UW = 240m;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.dorvatix.co.jp/sd012pcrlesettings")]
    [System.Xml.Serialization.XmlRootAttribute("Phases", Namespace="http://schemas.dorvatix.co.jp/sd012pcrlesettings", IsNullable=false)]
    public class PhasesType {
        
        private decimal uvField;
        
        private decimal uwField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal UV {
            get {
                return this.uvField;
            }
            set {
                this.uvField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal UW {
            get {
                return this.uwField;
            }
            set {
                this.uwField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.dorvatix.co.jp/sd012pcrlesettings")]
    [System.Xml.Serialization.XmlRootAttribute("LimitAndProtectionSettings", Namespace="http://schemas.dorvatix.co.jp/sd012pcrlesettings", IsNullable=false)]
    public class LimitAndProtectionSettingsType {

        private CurrentLimitsType currentLimitsField;
        
        private FrequencyLimitType frequencyLimitField;
        
        private VoltageLimitType acVoltageLimitField;
        
        private VoltageLimitType dcVoltageLimitField;
        
        private ProtectionsType protectionsField;
        
        /// <remarks/>
        public CurrentLimitsType CurrentLimits {
            get {
                return this.currentLimitsField;
            }
            set {
                this.currentLimitsField = value;
            }
        }
        
        /// <remarks/>
        public FrequencyLimitType FrequencyLimit {
            get {
                return this.frequencyLimitField;
            }
            set {
                this.frequencyLimitField = value;
            }
        }
        
        /// <remarks/>
        public VoltageLimitType AcVoltageLimit {
            get {
                return this.acVoltageLimitField;
            }
            set {
                this.acVoltageLimitField = value;
            }
        }
        
        /// <remarks/>
        public VoltageLimitType DcVoltageLimit {
            get {
                return this.dcVoltageLimitField;
            }
            set {
                this.dcVoltageLimitField = value;
            }
        }
        
        /// <remarks/>
        public ProtectionsType Protections {
            get {
                return this.protectionsField;
            }
            set {
                this.protectionsField = value;
            }
        }

        internal void SetDefault()
        {
            this.CurrentLimits = new CurrentLimitsType();
            this.CurrentLimits.CurrentLimitU = new CurrentLimitType();
            this.CurrentLimits.CurrentLimitU.Limit = 99.00m;
            this.CurrentLimits.CurrentLimitU.PositivePeak = 396.0m;
            this.CurrentLimits.CurrentLimitU.NegativePeak = -396.0m;
            this.CurrentLimits.CurrentLimitV = new CurrentLimitType();
            this.CurrentLimits.CurrentLimitV.Limit = 99.00m;
            this.CurrentLimits.CurrentLimitV.PositivePeak = 396.0m;
            this.CurrentLimits.CurrentLimitV.NegativePeak = -396.0m;
            this.CurrentLimits.CurrentLimitW = new CurrentLimitType();
            this.CurrentLimits.CurrentLimitW.Limit = 99.00m;
            this.CurrentLimits.CurrentLimitW.PositivePeak = 396.0m;
            this.CurrentLimits.CurrentLimitW.NegativePeak = -396.0m;
            this.CurrentLimits.LimitMode = LimitModeType.Trip;
            this.CurrentLimits.TripTime = 10.0m;
            this.FrequencyLimit = new FrequencyLimitType();
            this.FrequencyLimit.Lower = 1.00m;
            this.FrequencyLimit.Upper = 999.9m;
            this.AcVoltageLimit = new VoltageLimitType();
            this.AcVoltageLimit.Lower = 0m;
            this.AcVoltageLimit.Upper = 305.0m;
            this.DcVoltageLimit = new VoltageLimitType();
            this.DcVoltageLimit.Lower = -431m;
            this.DcVoltageLimit.Upper = 431m;
            this.Protections = new ProtectionsType();
            this.Protections.OVP = 335.5m;
            this.Protections.OcpTime = 3.0m;
            this.Protections.UVP = 0m;
        }
    }
    
}
