namespace FileIO
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor.example/sd012pcrlesettings")]
    [System.Xml.Serialization.XmlRootAttribute("MonitorSettings", Namespace="http://schemas.vendor.example/sd012pcrlesettings", IsNullable=false)]
    public partial class MonitorSettingsType {
        
        private decimal intervalField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Interval {
            get {
                return this.intervalField;
            }
            set {
                this.intervalField = value;
            }
        }
        
        internal void SetDefault()
        {
            Interval = 1.0M;
        }
    }
}
