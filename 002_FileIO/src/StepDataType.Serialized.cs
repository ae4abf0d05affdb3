namespace FileIO {
    using System.ComponentModel;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.dorvatix.co.jp/sd012pcrle")]
    [System.Xml.Serialization.XmlRootAttribute("StepData", Namespace="http://schemas.dorvatix.co.jp/sd012pcrle", IsNullable=false)]
    public partial class StepDataType {
            
        private decimal acVoltageUField;
            
        private decimal acVoltageVField;
            
        private decimal acVoltageWField;
            
        private bool acVoltageRampField;
            
        private decimal dcVoltageField;
            
        private decimal dcVoltageVField;
            
        private decimal dcVoltageWField;
            
        private bool dcVoltageRampField;
            
        private decimal frequencyField;
            
        private bool frequencyRampField;
            
        private decimal timeField;
            
        private int jumpField;
            
        private bool jumpFieldSpecified;
            
        private int loopField;
            
        private bool loopFieldSpecified;
            
        private int waveTypeNumberField;
            
        private string uphaseFileNameField;
            
        private string vphaseFileNameField;
            
        private string wphaseFileNameField;
            
        private int uvphaseField;
            
        private bool uvphaseFieldSpecified;
            
        private int uwphaseField;
            
        private bool uwphaseFieldSpecified;
            
        private bool outputField;
            
        private bool triggerOutField;
            
        private bool statusOutField;
        
        public StepDataType() {
            this.outputField = true;
            // A phase angle absent from the file is not specified: -1, as everywhere else.
            this.uvphaseField = -1;
            this.uwphaseField = -1;
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal AcVoltageU {
            get {
                return this.acVoltageUField;
            }
            set {
                this.acVoltageUField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal AcVoltageV {
            get {
                return this.acVoltageVField;
            }
            set {
                this.acVoltageVField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal AcVoltageW {
            get {
                return this.acVoltageWField;
            }
            set {
                this.acVoltageWField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AcVoltageRamp {
            get {
                return this.acVoltageRampField;
            }
            set {
                this.acVoltageRampField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DcVoltage {
            get {
                return this.dcVoltageField;
            }
            set {
                this.dcVoltageField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DcVoltageV {
            get {
                return this.dcVoltageVField;
            }
            set {
                this.dcVoltageVField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal DcVoltageW {
            get {
                return this.dcVoltageWField;
            }
            set {
                this.dcVoltageWField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DcVoltageRamp {
            get {
                return this.dcVoltageRampField;
            }
            set {
                this.dcVoltageRampField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Frequency {
            get {
                return this.frequencyField;
            }
            set {
                this.frequencyField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool FrequencyRamp {
            get {
                return this.frequencyRampField;
            }
            set {
                this.frequencyRampField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Jump {
            get {
                return this.jumpField;
            }
            set {
                this.jumpField = value;
            }
        }
            
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JumpSpecified {
            get {
                return this.jumpFieldSpecified;
            }
            set {
                this.jumpFieldSpecified = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Loop {
            get {
                return this.loopField;
            }
            set {
                this.loopField = value;
            }
        }
            
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LoopSpecified {
            get {
                return this.loopFieldSpecified;
            }
            set {
                this.loopFieldSpecified = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int WaveTypeNumber {
            get {
                return this.waveTypeNumberField;
            }
            set {
                this.waveTypeNumberField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UphaseFileName {
            get {
                return this.uphaseFileNameField;
            }
            set {
                this.uphaseFileNameField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string VphaseFileName {
            get {
                return this.vphaseFileNameField;
            }
            set {
                this.vphaseFileNameField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WphaseFileName {
            get {
                return this.wphaseFileNameField;
            }
            set {
                this.wphaseFileNameField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int UVphase {
            get {
                return this.uvphaseField;
            }
            set {
                this.uvphaseField = value;
            }
        }
            
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UVphaseSpecified {
            get {
                return this.uvphaseFieldSpecified;
            }
            set {
                this.uvphaseFieldSpecified = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int UWphase {
            get {
                return this.uwphaseField;
            }
            set {
                this.uwphaseField = value;
            }
        }
            
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UWphaseSpecified {
            get {
                return this.uwphaseFieldSpecified;
            }
            set {
                this.uwphaseFieldSpecified = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool Output {
            get {
                return this.outputField;
            }
            set {
                this.outputField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool TriggerOut {
            get {
                return this.triggerOutField;
            }
            set {
                this.triggerOutField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool StatusOut {
            get {
                return this.statusOutField;
            }
            set {
                this.statusOutField = value;
            }
        }
    }
}
