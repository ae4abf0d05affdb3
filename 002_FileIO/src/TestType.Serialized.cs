namespace FileIO {
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.dorvatix.co.jp/sd012pcrle")]
    [System.Xml.Serialization.XmlRootAttribute("Test", Namespace="http://schemas.dorvatix.co.jp/sd012pcrle", IsNullable=false)]
    public partial class TestType {
            
        private StepDataType[] stepDataField;
            
        private int testNumberField;
            
        private string testNameField;
            
        private string outputModeField;
            
        private int outputRangeField;
            
        private int stepDataCountField;

        private bool isUserField;

        private bool isSelectField;

        public TestType() {
            this.isUserField = false;
            this.isSelectField = false;
        }
            
        [System.Xml.Serialization.XmlElementAttribute("StepData")]
        public StepDataType[] StepData {
            get {
                return this.stepDataField;
            }
            set {
                this.stepDataField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int TestNumber {
            get {
                return this.testNumberField;
            }
            set {
                this.testNumberField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TestName {
            get {
                return this.testNameField;
            }
            set {
                this.testNameField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OutputMode {
            get {
                return this.outputModeField;
            }
            set {
                this.outputModeField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int OutputRange {
            get {
                return this.outputRangeField;
            }
            set {
                this.outputRangeField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int StepDataCount {
            get {
                return this.stepDataCountField;
            }
            set {
                this.stepDataCountField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsUser {
            get {
                return this.isUserField;
            }
            set {
                this.isUserField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IsSelect {
            get {
                return this.isSelectField;
            }
            set {
                this.isSelectField = value;
            }
        }
    }
}
