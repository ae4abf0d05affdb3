namespace FileIO {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.dorvatix.co.jp/sd012pcrle")]
    [System.Xml.Serialization.XmlRootAttribute("Category1", Namespace="http://schemas.dorvatix.co.jp/sd012pcrle", IsNullable=false)]
    public partial class Category1Type {
            
        private Category2Type[] category2Field;
            
        private int idField;
            
        private string nameField;
            
        [System.Xml.Serialization.XmlElementAttribute("Category2")]
        public Category2Type[] Category2 {
            get {
                return this.category2Field;
            }
            set {
                this.category2Field = value;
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
    }
}
