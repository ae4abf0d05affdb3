namespace FileIO
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor.example/sd012pcrlesettings")]
    [System.Xml.Serialization.XmlRootAttribute("Protections", Namespace="http://schemas.vendor.example/sd012pcrlesettings", IsNullable=false)]
    public partial class ProtectionsType {
        
        private decimal oVPField;
        
        private decimal ocpTimeField;
        
        private decimal uVPField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal OVP {
            get {
                return this.oVPField;
            }
            set {
                this.oVPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal OcpTime {
            get {
                return this.ocpTimeField;
            }
            set {
                this.ocpTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal UVP {
            get {
                return this.uVPField;
            }
            set {
                this.uVPField = value;
            }
        }
    }
}
