namespace SYSATRO.ServizioSYSATRO {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.cdpd.aci.it/data")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Risposta : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Esito[] esitiField;
        
        private int tipoEsitoField;
        
        private bool tipoEsitoFieldSpecified;

        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Xml.Serialization.XmlElementAttribute("esiti", IsNullable=true, Order=0)]
        public Esito[] esiti {
            get {
                return this.esitiField;
            }
            set {
                this.esitiField = value;
                this.RaisePropertyChanged("esiti");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int tipoEsito {
            get {
                return this.tipoEsitoField;
            }
            set {
                this.tipoEsitoField = value;
                this.RaisePropertyChanged("tipoEsito");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tipoEsitoSpecified {
            get {
                return this.tipoEsitoFieldSpecified;
            }
            set {
                this.tipoEsitoFieldSpecified = value;
                this.RaisePropertyChanged("tipoEsitoSpecified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler updated = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, updated, previous);
                }
                while ((object.ReferenceEquals(current, previous) == false));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler updated = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, updated, previous);
                }
                while ((object.ReferenceEquals(current, previous) == false));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedHandler;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://virtuale.ws.cdpd.aci.it/data")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RispostaCDPDWSRicercaBean : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Risposta resultField;
        
        private byte[] filePdfField;
        
        private string identificativoCDPDField;
        
        private long tipoDocumentoField;
        
        private bool tipoDocumentoFieldSpecified;
        
        private byte[] filePdfDelegaField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Risposta Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
                this.RaisePropertyChanged("Result");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=1)]
        public byte[] FilePdf {
            get {
                return this.filePdfField;
            }
            set {
                this.filePdfField = value;
                this.RaisePropertyChanged("FilePdf");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string identificativoCDPD {
            get {
                return this.identificativoCDPDField;
            }
            set {
                this.identificativoCDPDField = value;
                this.RaisePropertyChanged("identificativoCDPD");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long tipoDocumento {
            get {
                return this.tipoDocumentoField;
            }
            set {
                this.tipoDocumentoField = value;
                this.RaisePropertyChanged("tipoDocumento");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tipoDocumentoSpecified {
            get {
                return this.tipoDocumentoFieldSpecified;
            }
            set {
                this.tipoDocumentoFieldSpecified = value;
                this.RaisePropertyChanged("tipoDocumentoSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=4)]
        public byte[] FilePdfDelega {
            get {
                return this.filePdfDelegaField;
            }
            set {
                this.filePdfDelegaField = value;
                this.RaisePropertyChanged("FilePdfDelega");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler updated = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, updated, previous);
                }
                while ((object.ReferenceEquals(current, previous) == false));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler updated = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, updated, previous);
                }
                while ((object.ReferenceEquals(current, previous) == false));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedHandler;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://virtuale.ws.cdpd.aci.it/data")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RichiestaCDPDWSProduciRetro : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string identificativoCDPDField;
        
        private long tipoDocumentoField;
        
        private bool tipoDocumentoFieldSpecified;
        
        private long codiceFormalitaField;
        
        private bool codiceFormalitaFieldSpecified;
        
        private long tipoAttoField;
        
        private bool tipoAttoFieldSpecified;
        
        private anagraficaGlobale[] anagraficaGlobaleField;
        
        private dichiarazioneVendita dichiarazioneVenditaField;
        
        private documentazione documentazioneField;
        
        private importi importiField;
        
        private int numSogAFavoreField;
        
        private bool numSogAFavoreFieldSpecified;
        
        private string targaField;
        
        private enTipoVeicolo tipoVeicoloField;
        
        private bool tipoVeicoloFieldSpecified;
        
        private string notaRichiestaField;
        
        private string ufficioProvincialeField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string identificativoCDPD {
            get {
                return this.identificativoCDPDField;
            }
            set {
                this.identificativoCDPDField = value;
                this.RaisePropertyChanged("identificativoCDPD");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long tipoDocumento {
            get {
                return this.tipoDocumentoField;
            }
            set {
                this.tipoDocumentoField = value;
                this.RaisePropertyChanged("tipoDocumento");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tipoDocumentoSpecified {
            get {
                return this.tipoDocumentoFieldSpecified;
            }
            set {
                this.tipoDocumentoFieldSpecified = value;
                this.RaisePropertyChanged("tipoDocumentoSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long codiceFormalita {
            get {
                return this.codiceFormalitaField;
            }
            set {
                this.codiceFormalitaField = value;
                this.RaisePropertyChanged("codiceFormalita");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codiceFormalitaSpecified {
            get {
                return this.codiceFormalitaFieldSpecified;
            }
            set {
                this.codiceFormalitaFieldSpecified = value;
                this.RaisePropertyChanged("codiceFormalitaSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long tipoAtto {
            get {
                return this.tipoAttoField;
            }
            set {
                this.tipoAttoField = value;
                this.RaisePropertyChanged("tipoAtto");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tipoAttoSpecified {
            get {
                return this.tipoAttoFieldSpecified;
            }
            set {
                this.tipoAttoFieldSpecified = value;
                this.RaisePropertyChanged("tipoAttoSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("anagraficaGlobale", IsNullable=true, Order=4)]
        public anagraficaGlobale[] anagraficaGlobale {
            get {
                return this.anagraficaGlobaleField;
            }
            set {
                this.anagraficaGlobaleField = value;
                this.RaisePropertyChanged("anagraficaGlobale");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public dichiarazioneVendita dichiarazioneVendita {
            get {
                return this.dichiarazioneVenditaField;
            }
            set {
                this.dichiarazioneVenditaField = value;
                this.RaisePropertyChanged("dichiarazioneVendita");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public documentazione documentazione {
            get {
                return this.documentazioneField;
            }
            set {
                this.documentazioneField = value;
                this.RaisePropertyChanged("documentazione");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public importi importi {
            get {
                return this.importiField;
            }
            set {
                this.importiField = value;
                this.RaisePropertyChanged("importi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int numSogAFavore {
            get {
                return this.numSogAFavoreField;
            }
            set {
                this.numSogAFavoreField = value;
                this.RaisePropertyChanged("numSogAFavore");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numSogAFavoreSpecified {
            get {
                return this.numSogAFavoreFieldSpecified;
            }
            set {
                this.numSogAFavoreFieldSpecified = value;
                this.RaisePropertyChanged("numSogAFavoreSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string targa {
            get {
                return this.targaField;
            }
            set {
                this.targaField = value;
                this.RaisePropertyChanged("targa");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public enTipoVeicolo tipoVeicolo {
            get {
                return this.tipoVeicoloField;
            }
            set {
                this.tipoVeicoloField = value;
                this.RaisePropertyChanged("tipoVeicolo");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tipoVeicoloSpecified {
            get {
                return this.tipoVeicoloFieldSpecified;
            }
            set {
                this.tipoVeicoloFieldSpecified = value;
                this.RaisePropertyChanged("tipoVeicoloSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string notaRichiesta {
            get {
                return this.notaRichiestaField;
            }
            set {
                this.notaRichiestaField = value;
                this.RaisePropertyChanged("notaRichiesta");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string ufficioProvinciale {
            get {
                return this.ufficioProvincialeField;
            }
            set {
                this.ufficioProvincialeField = value;
                this.RaisePropertyChanged("ufficioProvinciale");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler updated = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, updated, previous);
                }
                while ((object.ReferenceEquals(current, previous) == false));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler updated = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, updated, previous);
                }
                while ((object.ReferenceEquals(current, previous) == false));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedHandler;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://virtuale.ws.cdpd.aci.it/data")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RispostaCDPDWSBeanProduciRetro : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Risposta resultField;
        
        private byte[] filePdfField;
        
        private string identificativoCDPDField;
        
        private long tipoDocumentoField;
        
        private bool tipoDocumentoFieldSpecified;
        
        private byte[] filePdfDelegaField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Risposta Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
                this.RaisePropertyChanged("Result");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=1)]
        public byte[] FilePdf {
            get {
                return this.filePdfField;
            }
            set {
                this.filePdfField = value;
                this.RaisePropertyChanged("FilePdf");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string identificativoCDPD {
            get {
                return this.identificativoCDPDField;
            }
            set {
                this.identificativoCDPDField = value;
                this.RaisePropertyChanged("identificativoCDPD");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public long tipoDocumento {
            get {
                return this.tipoDocumentoField;
            }
            set {
                this.tipoDocumentoField = value;
                this.RaisePropertyChanged("tipoDocumento");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tipoDocumentoSpecified {
            get {
                return this.tipoDocumentoFieldSpecified;
            }
            set {
                this.tipoDocumentoFieldSpecified = value;
                this.RaisePropertyChanged("tipoDocumentoSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=4)]
        public byte[] FilePdfDelega {
            get {
                return this.filePdfDelegaField;
            }
            set {
                this.filePdfDelegaField = value;
                this.RaisePropertyChanged("FilePdfDelega");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler updated = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, updated, previous);
                }
                while ((object.ReferenceEquals(current, previous) == false));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler updated = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, updated, previous);
                }
                while ((object.ReferenceEquals(current, previous) == false));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedHandler;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://virtuale.ws.cdpd.aci.it/data")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RichiestaCDPDWSAnnullaRetroBean : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string identificativoCDPDField;
        
        private string causaleAnnullamentoField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string identificativoCDPD {
            get {
                return this.identificativoCDPDField;
            }
            set {
                this.identificativoCDPDField = value;
                this.RaisePropertyChanged("identificativoCDPD");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string causaleAnnullamento {
            get {
                return this.causaleAnnullamentoField;
            }
            set {
                this.causaleAnnullamentoField = value;
                this.RaisePropertyChanged("causaleAnnullamento");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler updated = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, updated, previous);
                }
                while ((object.ReferenceEquals(current, previous) == false));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler updated = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, updated, previous);
                }
                while ((object.ReferenceEquals(current, previous) == false));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedHandler;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://virtuale.ws.cdpd.aci.it/data")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RispostaCDPDWSAnnullaRetroBean : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Risposta resultField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Risposta Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
                this.RaisePropertyChanged("Result");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler updated = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, updated, previous);
                }
                while ((object.ReferenceEquals(current, previous) == false));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler updated = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, updated, previous);
                }
                while ((object.ReferenceEquals(current, previous) == false));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedHandler;
            if ((handler != null)) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
