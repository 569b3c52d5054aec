namespace SYSATRO.ServizioSYSATRO {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.cdpd.aci.it/data")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class anagraficaGlobale : object, System.ComponentModel.INotifyPropertyChanged {
        private string codiceFiscaleField;
        
        private string comuneDiNascitaField;
        
        private string provinciaDiNascitaField;
        
        private string statoDiNascitaField;
        
        private string dataDiNascitaField;
        
        private string toponimoField;
        
        private string indirizzoField;
        
        private string numeroCivicoField;
        
        private string capField;
        
        private string comuneDiResidenzaField;
        
        private string frazioneDiResidenzaField;
        
        private string provinciaDiResidenzaField;
        
        private string statoDiResidenzaField;
        
        private string nomeField;
        
        private string cognomeDenominazioneField;
        
        private string tipoDocumentoIdentitaField;
        
        private string numeroDocumentoIdentitaField;
        
        private string rilasciatoDaField;
        
        private string rilasciatoIlField;
        
        private string sessoRagioneSocialeField;
        
        private int ruoloField;
        
        private bool ruoloFieldSpecified;
        
        private int progressivoField;
        
        private bool progressivoFieldSpecified;
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string codiceFiscale {
            get {
                return this.codiceFiscaleField;
            }
            set {
                this.codiceFiscaleField = value;
                this.RaisePropertyChanged("codiceFiscale");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string comuneDiNascita {
            get {
                return this.comuneDiNascitaField;
            }
            set {
                this.comuneDiNascitaField = value;
                this.RaisePropertyChanged("comuneDiNascita");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string provinciaDiNascita {
            get {
                return this.provinciaDiNascitaField;
            }
            set {
                this.provinciaDiNascitaField = value;
                this.RaisePropertyChanged("provinciaDiNascita");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string statoDiNascita {
            get {
                return this.statoDiNascitaField;
            }
            set {
                this.statoDiNascitaField = value;
                this.RaisePropertyChanged("statoDiNascita");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string dataDiNascita {
            get {
                return this.dataDiNascitaField;
            }
            set {
                this.dataDiNascitaField = value;
                this.RaisePropertyChanged("dataDiNascita");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string toponimo {
            get {
                return this.toponimoField;
            }
            set {
                this.toponimoField = value;
                this.RaisePropertyChanged("toponimo");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string indirizzo {
            get {
                return this.indirizzoField;
            }
            set {
                this.indirizzoField = value;
                this.RaisePropertyChanged("indirizzo");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string numeroCivico {
            get {
                return this.numeroCivicoField;
            }
            set {
                this.numeroCivicoField = value;
                this.RaisePropertyChanged("numeroCivico");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string cap {
            get {
                return this.capField;
            }
            set {
                this.capField = value;
                this.RaisePropertyChanged("cap");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string comuneDiResidenza {
            get {
                return this.comuneDiResidenzaField;
            }
            set {
                this.comuneDiResidenzaField = value;
                this.RaisePropertyChanged("comuneDiResidenza");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string frazioneDiResidenza {
            get {
                return this.frazioneDiResidenzaField;
            }
            set {
                this.frazioneDiResidenzaField = value;
                this.RaisePropertyChanged("frazioneDiResidenza");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string provinciaDiResidenza {
            get {
                return this.provinciaDiResidenzaField;
            }
            set {
                this.provinciaDiResidenzaField = value;
                this.RaisePropertyChanged("provinciaDiResidenza");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string statoDiResidenza {
            get {
                return this.statoDiResidenzaField;
            }
            set {
                this.statoDiResidenzaField = value;
                this.RaisePropertyChanged("statoDiResidenza");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
                this.RaisePropertyChanged("nome");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string cognomeDenominazione {
            get {
                return this.cognomeDenominazioneField;
            }
            set {
                this.cognomeDenominazioneField = value;
                this.RaisePropertyChanged("cognomeDenominazione");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string tipoDocumentoIdentita {
            get {
                return this.tipoDocumentoIdentitaField;
            }
            set {
                this.tipoDocumentoIdentitaField = value;
                this.RaisePropertyChanged("tipoDocumentoIdentita");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string numeroDocumentoIdentita {
            get {
                return this.numeroDocumentoIdentitaField;
            }
            set {
                this.numeroDocumentoIdentitaField = value;
                this.RaisePropertyChanged("numeroDocumentoIdentita");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string rilasciatoDa {
            get {
                return this.rilasciatoDaField;
            }
            set {
                this.rilasciatoDaField = value;
                this.RaisePropertyChanged("rilasciatoDa");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string rilasciatoIl {
            get {
                return this.rilasciatoIlField;
            }
            set {
                this.rilasciatoIlField = value;
                this.RaisePropertyChanged("rilasciatoIl");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string sessoRagioneSociale {
            get {
                return this.sessoRagioneSocialeField;
            }
            set {
                this.sessoRagioneSocialeField = value;
                this.RaisePropertyChanged("sessoRagioneSociale");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public int ruolo {
            get {
                return this.ruoloField;
            }
            set {
                this.ruoloField = value;
                this.RaisePropertyChanged("ruolo");
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ruoloSpecified {
            get {
                return this.ruoloFieldSpecified;
            }
            set {
                this.ruoloFieldSpecified = value;
                this.RaisePropertyChanged("ruoloSpecified");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public int progressivo {
            get {
                return this.progressivoField;
            }
            set {
                this.progressivoField = value;
                this.RaisePropertyChanged("progressivo");
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool progressivoSpecified {
            get {
                return this.progressivoFieldSpecified;
            }
            set {
                this.progressivoFieldSpecified = value;
                this.RaisePropertyChanged("progressivoSpecified");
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
