namespace SYSATRO.ServizioSYSATRO {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.cdpd.aci.it/data")]
    public partial class furtoVincoli : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string dataEventoField;
        
        private string importoAConcorrenzaField;
        
        private bool leasingField;
        
        private bool leasingSpecifiedField;
        
        private bool prdField;
        
        private bool prdSpecifiedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dataEvento {
            get {
                return this.dataEventoField;
            }
            set {
                this.dataEventoField = value;
                this.RaisePropertyChanged("dataEvento");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string importoAConcorrenza {
            get {
                return this.importoAConcorrenzaField;
            }
            set {
                this.importoAConcorrenzaField = value;
                this.RaisePropertyChanged("importoAConcorrenza");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool leasing {
            get {
                return this.leasingField;
            }
            set {
                this.leasingField = value;
                this.RaisePropertyChanged("leasing");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool leasingSpecified {
            get {
                return this.leasingSpecifiedField;
            }
            set {
                this.leasingSpecifiedField = value;
                this.RaisePropertyChanged("leasingSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool prd {
            get {
                return this.prdField;
            }
            set {
                this.prdField = value;
                this.RaisePropertyChanged("prd");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prdSpecified {
            get {
                return this.prdSpecifiedField;
            }
            set {
                this.prdSpecifiedField = value;
                this.RaisePropertyChanged("prdSpecified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
