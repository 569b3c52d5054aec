namespace SYSATRO.ServizioSYSATRO {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.cdpd.aci.it/data")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class dichiarazioneVendita : object, System.ComponentModel.INotifyPropertyChanged {
        private string dichiarazioneField;
        
        private string valoreVeicoloField;
        
        private bool soggettoAdIvaField;
        
        private bool soggettoAdIvaFieldSpecified;
        
        private string dataAttoField;
        
        private autenticaFirma autenticaFirmaField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dichiarazione {
            get {
                return this.dichiarazioneField;
            }
            set {
                this.dichiarazioneField = value;
                this.RaisePropertyChanged("dichiarazione");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string valoreVeicolo {
            get {
                return this.valoreVeicoloField;
            }
            set {
                this.valoreVeicoloField = value;
                this.RaisePropertyChanged("valoreVeicolo");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool soggettoAdIva {
            get {
                return this.soggettoAdIvaField;
            }
            set {
                this.soggettoAdIvaField = value;
                this.RaisePropertyChanged("soggettoAdIva");
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool soggettoAdIvaSpecified {
            get {
                return this.soggettoAdIvaFieldSpecified;
            }
            set {
                this.soggettoAdIvaFieldSpecified = value;
                this.RaisePropertyChanged("soggettoAdIvaSpecified");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string dataAtto {
            get {
                return this.dataAttoField;
            }
            set {
                this.dataAttoField = value;
                this.RaisePropertyChanged("dataAtto");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public autenticaFirma autenticaFirma {
            get {
                return this.autenticaFirmaField;
            }
            set {
                this.autenticaFirmaField = value;
                this.RaisePropertyChanged("autenticaFirma");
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
