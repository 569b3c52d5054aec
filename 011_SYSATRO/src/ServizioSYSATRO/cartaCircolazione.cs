namespace SYSATRO.ServizioSYSATRO {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.cdpd.aci.it/data")]
    public partial class cartaCircolazione : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string dataAggiornamentoField;
        
        private string dataNuovoRilascioField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string dataAggiornamento {
            get {
                return this.dataAggiornamentoField;
            }
            set {
                this.dataAggiornamentoField = value;
                this.RaisePropertyChanged("dataAggiornamento");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string dataNuovoRilascio {
            get {
                return this.dataNuovoRilascioField;
            }
            set {
                this.dataNuovoRilascioField = value;
                this.RaisePropertyChanged("dataNuovoRilascio");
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
