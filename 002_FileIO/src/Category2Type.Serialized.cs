namespace FileIO {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.dorvatix.co.jp/sd012pcrle")]
    [System.Xml.Serialization.XmlRootAttribute("Category2", Namespace="http://schemas.dorvatix.co.jp/sd012pcrle", IsNullable=false)]
    public partial class Category2Type {
            
        private TestType[] testField;
            
        private int idField;
            
        private string nameField;
            
        private string phaseModeField;
            
        [System.Xml.Serialization.XmlElementAttribute("Test")]
        public TestType[] Test {
            get {
                return this.testField;
            }
            set {
                this.testField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
            
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PhaseMode {
            get {
                return this.phaseModeField;
            }
            set {
                this.phaseModeField = value;
            }
        }
    }
}
