namespace SYSATRO.ServizioSYSATRO {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.cdpd.aci.it/data")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class atto : object, System.ComponentModel.INotifyPropertyChanged {
        private string dataAttoField;
        
        private string formaAttoField;
        
        private string prezzoValoreVeicoloField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dataAtto {
            get {
                return this.dataAttoField;
            }
            set {
                this.dataAttoField = value;
                this.RaisePropertyChanged("dataAtto");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string formaAtto {
            get {
                return this.formaAttoField;
            }
            set {
                this.formaAttoField = value;
                this.RaisePropertyChanged("formaAtto");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string prezzoValoreVeicolo {
            get {
                return this.prezzoValoreVeicoloField;
            }
            set {
                this.prezzoValoreVeicoloField = value;
                this.RaisePropertyChanged("prezzoValoreVeicolo");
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
