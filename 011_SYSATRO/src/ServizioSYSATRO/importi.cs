namespace SYSATRO.ServizioSYSATRO {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.cdpd.aci.it/data")]
    public partial class importi : object, System.ComponentModel.INotifyPropertyChanged {
        
        private dettaglioImporti primaPresentazioneField;
        
        private dettaglioImporti secondaPresentazioneField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public dettaglioImporti primaPresentazione {
            get {
                return this.primaPresentazioneField;
            }
            set {
                this.primaPresentazioneField = value;
                this.RaisePropertyChanged("primaPresentazione");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public dettaglioImporti secondaPresentazione {
            get {
                return this.secondaPresentazioneField;
            }
            set {
                this.secondaPresentazioneField = value;
                this.RaisePropertyChanged("secondaPresentazione");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.cdpd.aci.it/data")]
    public partial class dettaglioImporti : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string iptField;
        
        private string sanzioniField;
        
        private string interessiField;
        
        private string emolumentiField;
        
        private string bolloField;
        
        private string totaleField;
        
        private string totaleLettereField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ipt {
            get {
                return this.iptField;
            }
            set {
                this.iptField = value;
                this.RaisePropertyChanged("ipt");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string sanzioni {
            get {
                return this.sanzioniField;
            }
            set {
                this.sanzioniField = value;
                this.RaisePropertyChanged("sanzioni");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string interessi {
            get {
                return this.interessiField;
            }
            set {
                this.interessiField = value;
                this.RaisePropertyChanged("interessi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string emolumenti {
            get {
                return this.emolumentiField;
            }
            set {
                this.emolumentiField = value;
                this.RaisePropertyChanged("emolumenti");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string bollo {
            get {
                return this.bolloField;
            }
            set {
                this.bolloField = value;
                this.RaisePropertyChanged("bollo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string totale {
            get {
                return this.totaleField;
            }
            set {
                this.totaleField = value;
                this.RaisePropertyChanged("totale");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string totaleLettere {
            get {
                return this.totaleLettereField;
            }
            set {
                this.totaleLettereField = value;
                this.RaisePropertyChanged("totaleLettere");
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
