namespace SYSATRO.ServizioSYSATRO {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.cdpd.aci.it/data")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class autenticaFirma : object, System.ComponentModel.INotifyPropertyChanged {
        private string testoAutenticaFirmaField;
        
        private string luogoAutenticaField;
        
        private string dataAutenticaField;
        
        private string ruoloAutenticanteField;
        
        private string soggettoAutenticanteField;
        
        private string repertorioField;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string testoAutenticaFirma {
            get {
                return this.testoAutenticaFirmaField;
            }
            set {
                this.testoAutenticaFirmaField = value;
                this.RaisePropertyChanged("testoAutenticaFirma");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string luogoAutentica {
            get {
                return this.luogoAutenticaField;
            }
            set {
                this.luogoAutenticaField = value;
                this.RaisePropertyChanged("luogoAutentica");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string dataAutentica {
            get {
                return this.dataAutenticaField;
            }
            set {
                this.dataAutenticaField = value;
                this.RaisePropertyChanged("dataAutentica");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ruoloAutenticante {
            get {
                return this.ruoloAutenticanteField;
            }
            set {
                this.ruoloAutenticanteField = value;
                this.RaisePropertyChanged("ruoloAutenticante");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string soggettoAutenticante {
            get {
                return this.soggettoAutenticanteField;
            }
            set {
                this.soggettoAutenticanteField = value;
                this.RaisePropertyChanged("soggettoAutenticante");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string repertorio {
            get {
                return this.repertorioField;
            }
            set {
                this.repertorioField = value;
                this.RaisePropertyChanged("repertorio");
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
