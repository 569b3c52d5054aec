namespace SYSATRO.ServizioSYSATRO {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.cdpd.aci.it/data")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class cessazioneCircolazione : object, System.ComponentModel.INotifyPropertyChanged {
        private bool allegatoCDCField;
        
        private bool allegatoCDCFieldSpecified;
        
        private bool allegatoTargheField;
        
        private bool allegatoTargheFieldSpecified;
        
        private string causaleCessazioneField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool allegatoCDC {
            get {
                return this.allegatoCDCField;
            }
            set {
                this.allegatoCDCField = value;
                this.RaisePropertyChanged("allegatoCDC");
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allegatoCDCSpecified {
            get {
                return this.allegatoCDCFieldSpecified;
            }
            set {
                this.allegatoCDCFieldSpecified = value;
                this.RaisePropertyChanged("allegatoCDCSpecified");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool allegatoTarghe {
            get {
                return this.allegatoTargheField;
            }
            set {
                this.allegatoTargheField = value;
                this.RaisePropertyChanged("allegatoTarghe");
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allegatoTargheSpecified {
            get {
                return this.allegatoTargheFieldSpecified;
            }
            set {
                this.allegatoTargheFieldSpecified = value;
                this.RaisePropertyChanged("allegatoTargheSpecified");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string causaleCessazione {
            get {
                return this.causaleCessazioneField;
            }
            set {
                this.causaleCessazioneField = value;
                this.RaisePropertyChanged("causaleCessazione");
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
