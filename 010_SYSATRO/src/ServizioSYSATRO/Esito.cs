namespace SYSATRO.ServizioSYSATRO {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.cdpd.aci.it/data")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Esito : object, System.ComponentModel.INotifyPropertyChanged {
        private int codiceField;
        
        private bool codiceFieldSpecified;
        
        private string descrizioneField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int codice {
            get {
                return this.codiceField;
            }
            set {
                this.codiceField = value;
                this.RaisePropertyChanged("codice");
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codiceSpecified {
            get {
                return this.codiceFieldSpecified;
            }
            set {
                this.codiceFieldSpecified = value;
                this.RaisePropertyChanged("codiceSpecified");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string descrizione {
            get {
                return this.descrizioneField;
            }
            set {
                this.descrizioneField = value;
                this.RaisePropertyChanged("descrizione");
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
