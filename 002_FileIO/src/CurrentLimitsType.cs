namespace FileIO
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor.example/sd012pcrlesettings")]
    [System.Xml.Serialization.XmlRootAttribute("CurrentLimits", Namespace="http://schemas.vendor.example/sd012pcrlesettings", IsNullable=false)]
    public partial class CurrentLimitsType {
        
        private CurrentLimitType currentLimitUField;
        
        private CurrentLimitType currentLimitVField;
        
        private CurrentLimitType currentLimitWField;
        
        private LimitModeType limitModeField;
        
        private decimal tripTimeField;
        
        /// <remarks/>
        public CurrentLimitType CurrentLimitU {
            get {
                return this.currentLimitUField;
            }
            set {
                this.currentLimitUField = value;
            }
        }
        
        /// <remarks/>
        public CurrentLimitType CurrentLimitV {
            get {
                return this.currentLimitVField;
            }
            set {
                this.currentLimitVField = value;
            }
        }
        
        /// <remarks/>
        public CurrentLimitType CurrentLimitW {
            get {
                return this.currentLimitWField;
            }
            set {
                this.currentLimitWField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LimitModeType LimitMode {
            get {
                return this.limitModeField;
            }
            set {
                this.limitModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal TripTime {
            get {
                return this.tripTimeField;
            }
            set {
                this.tripTimeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.vendor.example/sd012pcrlesettings")]
    [System.Xml.Serialization.XmlRootAttribute("CurrentLimitU", Namespace="http://schemas.vendor.example/sd012pcrlesettings", IsNullable=false)]
    public partial class CurrentLimitType {
        
        private decimal limitField;
        
        private decimal positivePeakField;
        
        private decimal negativePeakField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal Limit {
            get {
                return this.limitField;
            }
            set {
                this.limitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal PositivePeak {
            get {
                return this.positivePeakField;
            }
            set {
                this.positivePeakField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal NegativePeak {
            get {
                return this.negativePeakField;
            }
            set {
                this.negativePeakField = value;
            }
        }
    }
}
