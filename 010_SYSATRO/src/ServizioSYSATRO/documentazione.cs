namespace SYSATRO.ServizioSYSATRO {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.cdpd.aci.it/data")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class documentazione : object, System.ComponentModel.INotifyPropertyChanged {
        private atto attoField;
        
        private cessazioneCircolazione cessazioneCircolazioneField;
        
        private cartaCircolazione cartaCircolazioneField;
        
        private furtoVincoli furtoVincoliField;
        
        private bool attoSoggettoAdIvaField;
        
        private bool attoSoggettoAdIvaFieldSpecified;
        
        private bool ravvedimentoOperosoField;
        
        private bool ravvedimentoOperosoFieldSpecified;
        
        private string altriDatiField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public atto atto {
            get {
                return this.attoField;
            }
            set {
                this.attoField = value;
                this.RaisePropertyChanged("atto");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public cessazioneCircolazione cessazioneCircolazione {
            get {
                return this.cessazioneCircolazioneField;
            }
            set {
                this.cessazioneCircolazioneField = value;
                this.RaisePropertyChanged("cessazioneCircolazione");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public cartaCircolazione cartaCircolazione {
            get {
                return this.cartaCircolazioneField;
            }
            set {
                this.cartaCircolazioneField = value;
                this.RaisePropertyChanged("cartaCircolazione");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public furtoVincoli furtoVincoli {
            get {
                return this.furtoVincoliField;
            }
            set {
                this.furtoVincoliField = value;
                this.RaisePropertyChanged("furtoVincoli");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool attoSoggettoAdIva {
            get {
                return this.attoSoggettoAdIvaField;
            }
            set {
                this.attoSoggettoAdIvaField = value;
                this.RaisePropertyChanged("attoSoggettoAdIva");
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool attoSoggettoAdIvaSpecified {
            get {
                return this.attoSoggettoAdIvaFieldSpecified;
            }
            set {
                this.attoSoggettoAdIvaFieldSpecified = value;
                this.RaisePropertyChanged("attoSoggettoAdIvaSpecified");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool ravvedimentoOperoso {
            get {
                return this.ravvedimentoOperosoField;
            }
            set {
                this.ravvedimentoOperosoField = value;
                this.RaisePropertyChanged("ravvedimentoOperoso");
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ravvedimentoOperosoSpecified {
            get {
                return this.ravvedimentoOperosoFieldSpecified;
            }
            set {
                this.ravvedimentoOperosoFieldSpecified = value;
                this.RaisePropertyChanged("ravvedimentoOperosoSpecified");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string altriDati {
            get {
                return this.altriDatiField;
            }
            set {
                this.altriDatiField = value;
                this.RaisePropertyChanged("altriDati");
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
