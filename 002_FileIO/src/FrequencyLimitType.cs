namespace FileIO
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor.example/sd012pcrlesettings")]
    [System.Xml.Serialization.XmlRootAttribute("FrequencyLimit", Namespace="http://schemas.vendor.example/sd012pcrlesettings", IsNullable=false)]
    public partial class FrequencyLimitType {
        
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
}
