namespace DalviNia.it.gartavik.visuredtt {
    using System;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceVisureDTTSoap", Namespace="http://www.gartavik.it/")]
    public class WebServiceVisureDTT : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback DatiTecniciTargaOperationCompleted;
        
        private System.Threading.SendOrPostCallback DatiTecniciTargaAN8OperationCompleted;
        
        private System.Threading.SendOrPostCallback DatiTecniciTelaioOperationCompleted;
        
        private System.Threading.SendOrPostCallback DatiTecniciTelaioAN8OperationCompleted;
        
        private System.Threading.SendOrPostCallback DatiTecniciOmologazioneOperationCompleted;
        
        private System.Threading.SendOrPostCallback DatiTecniciOmologazioneAN8OperationCompleted;
        
        private System.Threading.SendOrPostCallback DatiTecniciCICOperationCompleted;
        
        private System.Threading.SendOrPostCallback DatiTecniciCICAN8OperationCompleted;
        
        private System.Threading.SendOrPostCallback ParcoVeicolareCodiceIscrizioneOperationCompleted;
        
        private System.Threading.SendOrPostCallback ParcoVeicolareCodiceIscrizioneAN8OperationCompleted;
        
        private System.Threading.SendOrPostCallback ParcoVeicolareCodiceMeccanograficoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ParcoVeicolareCodiceMeccanograficoAN8OperationCompleted;
        
        private System.Threading.SendOrPostCallback ParcoVeicolareTargaOperationCompleted;
        
        private System.Threading.SendOrPostCallback ParcoVeicolareTargaAN8OperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public WebServiceVisureDTT() {
            this.Url = global::DalviNia.Properties.Settings.Default.DalviNia_it_gartavik_visuredtt_WebServiceVisureDTT;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event DatiTecniciTargaCompletedEventHandler DatiTecniciTargaCompleted;
        
        /// <remarks/>
        public event DatiTecniciTargaAN8CompletedEventHandler DatiTecniciTargaAN8Completed;
        
        /// <remarks/>
        public event DatiTecniciTelaioCompletedEventHandler DatiTecniciTelaioCompleted;
        
        /// <remarks/>
        public event DatiTecniciTelaioAN8CompletedEventHandler DatiTecniciTelaioAN8Completed;
        
        /// <remarks/>
        public event DatiTecniciOmologazioneCompletedEventHandler DatiTecniciOmologazioneCompleted;
        
        /// <remarks/>
        public event DatiTecniciOmologazioneAN8CompletedEventHandler DatiTecniciOmologazioneAN8Completed;
        
        /// <remarks/>
        public event DatiTecniciCICCompletedEventHandler DatiTecniciCICCompleted;
        
        /// <remarks/>
        public event DatiTecniciCICAN8CompletedEventHandler DatiTecniciCICAN8Completed;
        
        /// <remarks/>
        public event ParcoVeicolareCodiceIscrizioneCompletedEventHandler ParcoVeicolareCodiceIscrizioneCompleted;
        
        /// <remarks/>
        public event ParcoVeicolareCodiceIscrizioneAN8CompletedEventHandler ParcoVeicolareCodiceIscrizioneAN8Completed;
        
        /// <remarks/>
        public event ParcoVeicolareCodiceMeccanograficoCompletedEventHandler ParcoVeicolareCodiceMeccanograficoCompleted;
        
        /// <remarks/>
        public event ParcoVeicolareCodiceMeccanograficoAN8CompletedEventHandler ParcoVeicolareCodiceMeccanograficoAN8Completed;
        
        /// <remarks/>
        public event ParcoVeicolareTargaCompletedEventHandler ParcoVeicolareTargaCompleted;
        
        /// <remarks/>
        public event ParcoVeicolareTargaAN8CompletedEventHandler ParcoVeicolareTargaAN8Completed;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gartavik.it/DatiTecniciTarga", RequestNamespace="http://www.gartavik.it/", ResponseNamespace="http://www.gartavik.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RispostaLeonardo DatiTecniciTarga(string CA, string Seriale, string DN, string AccountNT, string Targa, string TipoVeicolo, bool Check1, bool Check2) {
            object[] results = this.Invoke("DatiTecniciTarga", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AccountNT,
                        Targa,
                        TipoVeicolo,
                        Check1,
                        Check2});
            return ((RispostaLeonardo)(results[0]));
        }
        
        /// <remarks/>
        public void DatiTecniciTargaAsync(string CA, string Seriale, string DN, string AccountNT, string Targa, string TipoVeicolo, bool Check1, bool Check2) {
            this.DatiTecniciTargaAsync(CA, Seriale, DN, AccountNT, Targa, TipoVeicolo, Check1, Check2, null);
        }
        
        /// <remarks/>
        public void DatiTecniciTargaAsync(string CA, string Seriale, string DN, string AccountNT, string Targa, string TipoVeicolo, bool Check1, bool Check2, object userState) {
            if ((this.DatiTecniciTargaOperationCompleted == null)) {
                this.DatiTecniciTargaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDatiTecniciTargaOperationCompleted);
            }
            this.InvokeAsync("DatiTecniciTarga", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AccountNT,
                        Targa,
                        TipoVeicolo,
                        Check1,
                        Check2}, this.DatiTecniciTargaOperationCompleted, userState);
        }
        
        private void OnDatiTecniciTargaOperationCompleted(object arg) {
            if ((this.DatiTecniciTargaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DatiTecniciTargaCompleted(this, new DatiTecniciTargaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gartavik.it/DatiTecniciTargaAN8", RequestNamespace="http://www.gartavik.it/", ResponseNamespace="http://www.gartavik.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RispostaLeonardo DatiTecniciTargaAN8(string CA, string Seriale, string DN, ulong AN8, string Targa, string TipoVeicolo, bool Check1, bool Check2) {
            object[] results = this.Invoke("DatiTecniciTargaAN8", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AN8,
                        Targa,
                        TipoVeicolo,
                        Check1,
                        Check2});
            return ((RispostaLeonardo)(results[0]));
        }
        
        /// <remarks/>
        public void DatiTecniciTargaAN8Async(string CA, string Seriale, string DN, ulong AN8, string Targa, string TipoVeicolo, bool Check1, bool Check2) {
            this.DatiTecniciTargaAN8Async(CA, Seriale, DN, AN8, Targa, TipoVeicolo, Check1, Check2, null);
        }
        
        /// <remarks/>
        public void DatiTecniciTargaAN8Async(string CA, string Seriale, string DN, ulong AN8, string Targa, string TipoVeicolo, bool Check1, bool Check2, object userState) {
            if ((this.DatiTecniciTargaAN8OperationCompleted == null)) {
                this.DatiTecniciTargaAN8OperationCompleted = new System.Threading.SendOrPostCallback(this.OnDatiTecniciTargaAN8OperationCompleted);
            }
            this.InvokeAsync("DatiTecniciTargaAN8", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AN8,
                        Targa,
                        TipoVeicolo,
                        Check1,
                        Check2}, this.DatiTecniciTargaAN8OperationCompleted, userState);
        }
        
        private void OnDatiTecniciTargaAN8OperationCompleted(object arg) {
            if ((this.DatiTecniciTargaAN8Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DatiTecniciTargaAN8Completed(this, new DatiTecniciTargaAN8CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gartavik.it/DatiTecniciTelaio", RequestNamespace="http://www.gartavik.it/", ResponseNamespace="http://www.gartavik.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RispostaLeonardo DatiTecniciTelaio(string CA, string Seriale, string DN, string AccountNT, string Telaio, string TipoVeicolo, bool Check1, bool Check2) {
            object[] results = this.Invoke("DatiTecniciTelaio", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AccountNT,
                        Telaio,
                        TipoVeicolo,
                        Check1,
                        Check2});
            return ((RispostaLeonardo)(results[0]));
        }
        
        /// <remarks/>
        public void DatiTecniciTelaioAsync(string CA, string Seriale, string DN, string AccountNT, string Telaio, string TipoVeicolo, bool Check1, bool Check2) {
            this.DatiTecniciTelaioAsync(CA, Seriale, DN, AccountNT, Telaio, TipoVeicolo, Check1, Check2, null);
        }
        
        /// <remarks/>
        public void DatiTecniciTelaioAsync(string CA, string Seriale, string DN, string AccountNT, string Telaio, string TipoVeicolo, bool Check1, bool Check2, object userState) {
            if ((this.DatiTecniciTelaioOperationCompleted == null)) {
                this.DatiTecniciTelaioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDatiTecniciTelaioOperationCompleted);
            }
            this.InvokeAsync("DatiTecniciTelaio", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AccountNT,
                        Telaio,
                        TipoVeicolo,
                        Check1,
                        Check2}, this.DatiTecniciTelaioOperationCompleted, userState);
        }
        
        private void OnDatiTecniciTelaioOperationCompleted(object arg) {
            if ((this.DatiTecniciTelaioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DatiTecniciTelaioCompleted(this, new DatiTecniciTelaioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gartavik.it/DatiTecniciTelaioAN8", RequestNamespace="http://www.gartavik.it/", ResponseNamespace="http://www.gartavik.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RispostaLeonardo DatiTecniciTelaioAN8(string CA, string Seriale, string DN, ulong AN8, string Telaio, string TipoVeicolo, bool Check1, bool Check2) {
            object[] results = this.Invoke("DatiTecniciTelaioAN8", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AN8,
                        Telaio,
                        TipoVeicolo,
                        Check1,
                        Check2});
            return ((RispostaLeonardo)(results[0]));
        }
        
        /// <remarks/>
        public void DatiTecniciTelaioAN8Async(string CA, string Seriale, string DN, ulong AN8, string Telaio, string TipoVeicolo, bool Check1, bool Check2) {
            this.DatiTecniciTelaioAN8Async(CA, Seriale, DN, AN8, Telaio, TipoVeicolo, Check1, Check2, null);
        }
        
        /// <remarks/>
        public void DatiTecniciTelaioAN8Async(string CA, string Seriale, string DN, ulong AN8, string Telaio, string TipoVeicolo, bool Check1, bool Check2, object userState) {
            if ((this.DatiTecniciTelaioAN8OperationCompleted == null)) {
                this.DatiTecniciTelaioAN8OperationCompleted = new System.Threading.SendOrPostCallback(this.OnDatiTecniciTelaioAN8OperationCompleted);
            }
            this.InvokeAsync("DatiTecniciTelaioAN8", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AN8,
                        Telaio,
                        TipoVeicolo,
                        Check1,
                        Check2}, this.DatiTecniciTelaioAN8OperationCompleted, userState);
        }
        
        private void OnDatiTecniciTelaioAN8OperationCompleted(object arg) {
            if ((this.DatiTecniciTelaioAN8Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DatiTecniciTelaioAN8Completed(this, new DatiTecniciTelaioAN8CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gartavik.it/DatiTecniciOmologazione", RequestNamespace="http://www.gartavik.it/", ResponseNamespace="http://www.gartavik.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RispostaLeonardo DatiTecniciOmologazione(string CA, string Seriale, string DN, string AccountNT, string Omologazione) {
            object[] results = this.Invoke("DatiTecniciOmologazione", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AccountNT,
                        Omologazione});
            return ((RispostaLeonardo)(results[0]));
        }
        
        /// <remarks/>
        public void DatiTecniciOmologazioneAsync(string CA, string Seriale, string DN, string AccountNT, string Omologazione) {
            this.DatiTecniciOmologazioneAsync(CA, Seriale, DN, AccountNT, Omologazione, null);
        }
        
        /// <remarks/>
        public void DatiTecniciOmologazioneAsync(string CA, string Seriale, string DN, string AccountNT, string Omologazione, object userState) {
            if ((this.DatiTecniciOmologazioneOperationCompleted == null)) {
                this.DatiTecniciOmologazioneOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDatiTecniciOmologazioneOperationCompleted);
            }
            this.InvokeAsync("DatiTecniciOmologazione", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AccountNT,
                        Omologazione}, this.DatiTecniciOmologazioneOperationCompleted, userState);
        }
        
        private void OnDatiTecniciOmologazioneOperationCompleted(object arg) {
            if ((this.DatiTecniciOmologazioneCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DatiTecniciOmologazioneCompleted(this, new DatiTecniciOmologazioneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gartavik.it/DatiTecniciOmologazioneAN8", RequestNamespace="http://www.gartavik.it/", ResponseNamespace="http://www.gartavik.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RispostaLeonardo DatiTecniciOmologazioneAN8(string CA, string Seriale, string DN, ulong AN8, string Omologazione) {
            object[] results = this.Invoke("DatiTecniciOmologazioneAN8", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AN8,
                        Omologazione});
            return ((RispostaLeonardo)(results[0]));
        }
        
        /// <remarks/>
        public void DatiTecniciOmologazioneAN8Async(string CA, string Seriale, string DN, ulong AN8, string Omologazione) {
            this.DatiTecniciOmologazioneAN8Async(CA, Seriale, DN, AN8, Omologazione, null);
        }
        
        /// <remarks/>
        public void DatiTecniciOmologazioneAN8Async(string CA, string Seriale, string DN, ulong AN8, string Omologazione, object userState) {
            if ((this.DatiTecniciOmologazioneAN8OperationCompleted == null)) {
                this.DatiTecniciOmologazioneAN8OperationCompleted = new System.Threading.SendOrPostCallback(this.OnDatiTecniciOmologazioneAN8OperationCompleted);
            }
            this.InvokeAsync("DatiTecniciOmologazioneAN8", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AN8,
                        Omologazione}, this.DatiTecniciOmologazioneAN8OperationCompleted, userState);
        }
        
        private void OnDatiTecniciOmologazioneAN8OperationCompleted(object arg) {
            if ((this.DatiTecniciOmologazioneAN8Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DatiTecniciOmologazioneAN8Completed(this, new DatiTecniciOmologazioneAN8CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gartavik.it/DatiTecniciCIC", RequestNamespace="http://www.gartavik.it/", ResponseNamespace="http://www.gartavik.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RispostaLeonardo DatiTecniciCIC(string CA, string Seriale, string DN, string AccountNT, string CIC, string TipoVeicolo, bool Check1, bool Check2) {
            object[] results = this.Invoke("DatiTecniciCIC", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AccountNT,
                        CIC,
                        TipoVeicolo,
                        Check1,
                        Check2});
            return ((RispostaLeonardo)(results[0]));
        }
        
        /// <remarks/>
        public void DatiTecniciCICAsync(string CA, string Seriale, string DN, string AccountNT, string CIC, string TipoVeicolo, bool Check1, bool Check2) {
            this.DatiTecniciCICAsync(CA, Seriale, DN, AccountNT, CIC, TipoVeicolo, Check1, Check2, null);
        }
        
        /// <remarks/>
        public void DatiTecniciCICAsync(string CA, string Seriale, string DN, string AccountNT, string CIC, string TipoVeicolo, bool Check1, bool Check2, object userState) {
            if ((this.DatiTecniciCICOperationCompleted == null)) {
                this.DatiTecniciCICOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDatiTecniciCICOperationCompleted);
            }
            this.InvokeAsync("DatiTecniciCIC", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AccountNT,
                        CIC,
                        TipoVeicolo,
                        Check1,
                        Check2}, this.DatiTecniciCICOperationCompleted, userState);
        }
        
        private void OnDatiTecniciCICOperationCompleted(object arg) {
            if ((this.DatiTecniciCICCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DatiTecniciCICCompleted(this, new DatiTecniciCICCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gartavik.it/DatiTecniciCICAN8", RequestNamespace="http://www.gartavik.it/", ResponseNamespace="http://www.gartavik.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RispostaLeonardo DatiTecniciCICAN8(string CA, string Seriale, string DN, ulong AN8, string CIC, string TipoVeicolo, bool Check1, bool Check2) {
            object[] results = this.Invoke("DatiTecniciCICAN8", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AN8,
                        CIC,
                        TipoVeicolo,
                        Check1,
                        Check2});
            return ((RispostaLeonardo)(results[0]));
        }
        
        /// <remarks/>
        public void DatiTecniciCICAN8Async(string CA, string Seriale, string DN, ulong AN8, string CIC, string TipoVeicolo, bool Check1, bool Check2) {
            this.DatiTecniciCICAN8Async(CA, Seriale, DN, AN8, CIC, TipoVeicolo, Check1, Check2, null);
        }
        
        /// <remarks/>
        public void DatiTecniciCICAN8Async(string CA, string Seriale, string DN, ulong AN8, string CIC, string TipoVeicolo, bool Check1, bool Check2, object userState) {
            if ((this.DatiTecniciCICAN8OperationCompleted == null)) {
                this.DatiTecniciCICAN8OperationCompleted = new System.Threading.SendOrPostCallback(this.OnDatiTecniciCICAN8OperationCompleted);
            }
            this.InvokeAsync("DatiTecniciCICAN8", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AN8,
                        CIC,
                        TipoVeicolo,
                        Check1,
                        Check2}, this.DatiTecniciCICAN8OperationCompleted, userState);
        }
        
        private void OnDatiTecniciCICAN8OperationCompleted(object arg) {
            if ((this.DatiTecniciCICAN8Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DatiTecniciCICAN8Completed(this, new DatiTecniciCICAN8CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gartavik.it/ParcoVeicolareCodiceIscrizione", RequestNamespace="http://www.gartavik.it/", ResponseNamespace="http://www.gartavik.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RispostaLeonardo ParcoVeicolareCodiceIscrizione(string CA, string Seriale, string DN, string AccountNT, string CodiceIscrizione, bool Check1, bool Check2) {
            object[] results = this.Invoke("ParcoVeicolareCodiceIscrizione", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AccountNT,
                        CodiceIscrizione,
                        Check1,
                        Check2});
            return ((RispostaLeonardo)(results[0]));
        }
        
        /// <remarks/>
        public void ParcoVeicolareCodiceIscrizioneAsync(string CA, string Seriale, string DN, string AccountNT, string CodiceIscrizione, bool Check1, bool Check2) {
            this.ParcoVeicolareCodiceIscrizioneAsync(CA, Seriale, DN, AccountNT, CodiceIscrizione, Check1, Check2, null);
        }
        
        /// <remarks/>
        public void ParcoVeicolareCodiceIscrizioneAsync(string CA, string Seriale, string DN, string AccountNT, string CodiceIscrizione, bool Check1, bool Check2, object userState) {
            if ((this.ParcoVeicolareCodiceIscrizioneOperationCompleted == null)) {
                this.ParcoVeicolareCodiceIscrizioneOperationCompleted = new System.Threading.SendOrPostCallback(this.OnParcoVeicolareCodiceIscrizioneOperationCompleted);
            }
            this.InvokeAsync("ParcoVeicolareCodiceIscrizione", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AccountNT,
                        CodiceIscrizione,
                        Check1,
                        Check2}, this.ParcoVeicolareCodiceIscrizioneOperationCompleted, userState);
        }
        
        private void OnParcoVeicolareCodiceIscrizioneOperationCompleted(object arg) {
            if ((this.ParcoVeicolareCodiceIscrizioneCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ParcoVeicolareCodiceIscrizioneCompleted(this, new ParcoVeicolareCodiceIscrizioneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gartavik.it/ParcoVeicolareCodiceIscrizioneAN8", RequestNamespace="http://www.gartavik.it/", ResponseNamespace="http://www.gartavik.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RispostaLeonardo ParcoVeicolareCodiceIscrizioneAN8(string CA, string Seriale, string DN, ulong AN8, string CodiceIscrizione, bool Check1, bool Check2) {
            object[] results = this.Invoke("ParcoVeicolareCodiceIscrizioneAN8", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AN8,
                        CodiceIscrizione,
                        Check1,
                        Check2});
            return ((RispostaLeonardo)(results[0]));
        }
        
        /// <remarks/>
        public void ParcoVeicolareCodiceIscrizioneAN8Async(string CA, string Seriale, string DN, ulong AN8, string CodiceIscrizione, bool Check1, bool Check2) {
            this.ParcoVeicolareCodiceIscrizioneAN8Async(CA, Seriale, DN, AN8, CodiceIscrizione, Check1, Check2, null);
        }
        
        /// <remarks/>
        public void ParcoVeicolareCodiceIscrizioneAN8Async(string CA, string Seriale, string DN, ulong AN8, string CodiceIscrizione, bool Check1, bool Check2, object userState) {
            if ((this.ParcoVeicolareCodiceIscrizioneAN8OperationCompleted == null)) {
                this.ParcoVeicolareCodiceIscrizioneAN8OperationCompleted = new System.Threading.SendOrPostCallback(this.OnParcoVeicolareCodiceIscrizioneAN8OperationCompleted);
            }
            this.InvokeAsync("ParcoVeicolareCodiceIscrizioneAN8", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AN8,
                        CodiceIscrizione,
                        Check1,
                        Check2}, this.ParcoVeicolareCodiceIscrizioneAN8OperationCompleted, userState);
        }
        
        private void OnParcoVeicolareCodiceIscrizioneAN8OperationCompleted(object arg) {
            if ((this.ParcoVeicolareCodiceIscrizioneAN8Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ParcoVeicolareCodiceIscrizioneAN8Completed(this, new ParcoVeicolareCodiceIscrizioneAN8CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gartavik.it/ParcoVeicolareCodiceMeccanografico", RequestNamespace="http://www.gartavik.it/", ResponseNamespace="http://www.gartavik.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RispostaLeonardo ParcoVeicolareCodiceMeccanografico(string CA, string Seriale, string DN, string AccountNT, string CodiceMeccanografico, bool Check1, bool Check2) {
            object[] results = this.Invoke("ParcoVeicolareCodiceMeccanografico", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AccountNT,
                        CodiceMeccanografico,
                        Check1,
                        Check2});
            return ((RispostaLeonardo)(results[0]));
        }
        
        /// <remarks/>
        public void ParcoVeicolareCodiceMeccanograficoAsync(string CA, string Seriale, string DN, string AccountNT, string CodiceMeccanografico, bool Check1, bool Check2) {
            this.ParcoVeicolareCodiceMeccanograficoAsync(CA, Seriale, DN, AccountNT, CodiceMeccanografico, Check1, Check2, null);
        }
        
        /// <remarks/>
        public void ParcoVeicolareCodiceMeccanograficoAsync(string CA, string Seriale, string DN, string AccountNT, string CodiceMeccanografico, bool Check1, bool Check2, object userState) {
            if ((this.ParcoVeicolareCodiceMeccanograficoOperationCompleted == null)) {
                this.ParcoVeicolareCodiceMeccanograficoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnParcoVeicolareCodiceMeccanograficoOperationCompleted);
            }
            this.InvokeAsync("ParcoVeicolareCodiceMeccanografico", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AccountNT,
                        CodiceMeccanografico,
                        Check1,
                        Check2}, this.ParcoVeicolareCodiceMeccanograficoOperationCompleted, userState);
        }
        
        private void OnParcoVeicolareCodiceMeccanograficoOperationCompleted(object arg) {
            if ((this.ParcoVeicolareCodiceMeccanograficoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ParcoVeicolareCodiceMeccanograficoCompleted(this, new ParcoVeicolareCodiceMeccanograficoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gartavik.it/ParcoVeicolareCodiceMeccanograficoAN8", RequestNamespace="http://www.gartavik.it/", ResponseNamespace="http://www.gartavik.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RispostaLeonardo ParcoVeicolareCodiceMeccanograficoAN8(string CA, string Seriale, string DN, ulong AN8, string CodiceMeccanografico, bool Check1, bool Check2) {
            object[] results = this.Invoke("ParcoVeicolareCodiceMeccanograficoAN8", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AN8,
                        CodiceMeccanografico,
                        Check1,
                        Check2});
            return ((RispostaLeonardo)(results[0]));
        }
        
        /// <remarks/>
        public void ParcoVeicolareCodiceMeccanograficoAN8Async(string CA, string Seriale, string DN, ulong AN8, string CodiceMeccanografico, bool Check1, bool Check2) {
            this.ParcoVeicolareCodiceMeccanograficoAN8Async(CA, Seriale, DN, AN8, CodiceMeccanografico, Check1, Check2, null);
        }
        
        /// <remarks/>
        public void ParcoVeicolareCodiceMeccanograficoAN8Async(string CA, string Seriale, string DN, ulong AN8, string CodiceMeccanografico, bool Check1, bool Check2, object userState) {
            if ((this.ParcoVeicolareCodiceMeccanograficoAN8OperationCompleted == null)) {
                this.ParcoVeicolareCodiceMeccanograficoAN8OperationCompleted = new System.Threading.SendOrPostCallback(this.OnParcoVeicolareCodiceMeccanograficoAN8OperationCompleted);
            }
            this.InvokeAsync("ParcoVeicolareCodiceMeccanograficoAN8", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AN8,
                        CodiceMeccanografico,
                        Check1,
                        Check2}, this.ParcoVeicolareCodiceMeccanograficoAN8OperationCompleted, userState);
        }
        
        private void OnParcoVeicolareCodiceMeccanograficoAN8OperationCompleted(object arg) {
            if ((this.ParcoVeicolareCodiceMeccanograficoAN8Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ParcoVeicolareCodiceMeccanograficoAN8Completed(this, new ParcoVeicolareCodiceMeccanograficoAN8CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gartavik.it/ParcoVeicolareTarga", RequestNamespace="http://www.gartavik.it/", ResponseNamespace="http://www.gartavik.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RispostaLeonardo ParcoVeicolareTarga(string CA, string Seriale, string DN, string AccountNT, string Targa, string TipoVeicolo, bool Check1, bool Check2) {
            object[] results = this.Invoke("ParcoVeicolareTarga", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AccountNT,
                        Targa,
                        TipoVeicolo,
                        Check1,
                        Check2});
            return ((RispostaLeonardo)(results[0]));
        }
        
        /// <remarks/>
        public void ParcoVeicolareTargaAsync(string CA, string Seriale, string DN, string AccountNT, string Targa, string TipoVeicolo, bool Check1, bool Check2) {
            this.ParcoVeicolareTargaAsync(CA, Seriale, DN, AccountNT, Targa, TipoVeicolo, Check1, Check2, null);
        }
        
        /// <remarks/>
        public void ParcoVeicolareTargaAsync(string CA, string Seriale, string DN, string AccountNT, string Targa, string TipoVeicolo, bool Check1, bool Check2, object userState) {
            if ((this.ParcoVeicolareTargaOperationCompleted == null)) {
                this.ParcoVeicolareTargaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnParcoVeicolareTargaOperationCompleted);
            }
            this.InvokeAsync("ParcoVeicolareTarga", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AccountNT,
                        Targa,
                        TipoVeicolo,
                        Check1,
                        Check2}, this.ParcoVeicolareTargaOperationCompleted, userState);
        }
        
        private void OnParcoVeicolareTargaOperationCompleted(object arg) {
            if ((this.ParcoVeicolareTargaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ParcoVeicolareTargaCompleted(this, new ParcoVeicolareTargaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.gartavik.it/ParcoVeicolareTargaAN8", RequestNamespace="http://www.gartavik.it/", ResponseNamespace="http://www.gartavik.it/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RispostaLeonardo ParcoVeicolareTargaAN8(string CA, string Seriale, string DN, ulong AN8, string Targa, string TipoVeicolo, bool Check1, bool Check2) {
            object[] results = this.Invoke("ParcoVeicolareTargaAN8", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AN8,
                        Targa,
                        TipoVeicolo,
                        Check1,
                        Check2});
            return ((RispostaLeonardo)(results[0]));
        }
        
        /// <remarks/>
        public void ParcoVeicolareTargaAN8Async(string CA, string Seriale, string DN, ulong AN8, string Targa, string TipoVeicolo, bool Check1, bool Check2) {
            this.ParcoVeicolareTargaAN8Async(CA, Seriale, DN, AN8, Targa, TipoVeicolo, Check1, Check2, null);
        }
        
        /// <remarks/>
        public void ParcoVeicolareTargaAN8Async(string CA, string Seriale, string DN, ulong AN8, string Targa, string TipoVeicolo, bool Check1, bool Check2, object userState) {
            if ((this.ParcoVeicolareTargaAN8OperationCompleted == null)) {
                this.ParcoVeicolareTargaAN8OperationCompleted = new System.Threading.SendOrPostCallback(this.OnParcoVeicolareTargaAN8OperationCompleted);
            }
            this.InvokeAsync("ParcoVeicolareTargaAN8", new object[] {
                        CA,
                        Seriale,
                        DN,
                        AN8,
                        Targa,
                        TipoVeicolo,
                        Check1,
                        Check2}, this.ParcoVeicolareTargaAN8OperationCompleted, userState);
        }
        
        private void OnParcoVeicolareTargaAN8OperationCompleted(object arg) {
            if ((this.ParcoVeicolareTargaAN8Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ParcoVeicolareTargaAN8Completed(this, new ParcoVeicolareTargaAN8CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.gartavik.it/")]
    public partial class RispostaLeonardo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int esitoField;
        
        private string nomeFileField;
        
        private System.Xml.XmlNode documentoField;
        
        private int numeroPagineField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Esito {
            get {
                return this.esitoField;
            }
            set {
                this.esitoField = value;
                this.RaisePropertyChanged("Esito");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string NomeFile {
            get {
                return this.nomeFileField;
            }
            set {
                this.nomeFileField = value;
                this.RaisePropertyChanged("NomeFile");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.Xml.XmlNode Documento {
            get {
                return this.documentoField;
            }
            set {
                this.documentoField = value;
                this.RaisePropertyChanged("Documento");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int NumeroPagine {
            get {
                return this.numeroPagineField;
            }
            set {
                this.numeroPagineField = value;
                this.RaisePropertyChanged("NumeroPagine");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void DatiTecniciTargaCompletedEventHandler(object sender, DatiTecniciTargaCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DatiTecniciTargaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DatiTecniciTargaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public RispostaLeonardo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RispostaLeonardo)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void DatiTecniciTargaAN8CompletedEventHandler(object sender, DatiTecniciTargaAN8CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DatiTecniciTargaAN8CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DatiTecniciTargaAN8CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public RispostaLeonardo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RispostaLeonardo)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void DatiTecniciTelaioCompletedEventHandler(object sender, DatiTecniciTelaioCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DatiTecniciTelaioCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DatiTecniciTelaioCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public RispostaLeonardo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RispostaLeonardo)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void DatiTecniciTelaioAN8CompletedEventHandler(object sender, DatiTecniciTelaioAN8CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DatiTecniciTelaioAN8CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DatiTecniciTelaioAN8CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public RispostaLeonardo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RispostaLeonardo)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void DatiTecniciOmologazioneCompletedEventHandler(object sender, DatiTecniciOmologazioneCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DatiTecniciOmologazioneCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DatiTecniciOmologazioneCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public RispostaLeonardo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RispostaLeonardo)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void DatiTecniciOmologazioneAN8CompletedEventHandler(object sender, DatiTecniciOmologazioneAN8CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DatiTecniciOmologazioneAN8CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DatiTecniciOmologazioneAN8CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public RispostaLeonardo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RispostaLeonardo)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void DatiTecniciCICCompletedEventHandler(object sender, DatiTecniciCICCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DatiTecniciCICCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DatiTecniciCICCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public RispostaLeonardo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RispostaLeonardo)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void DatiTecniciCICAN8CompletedEventHandler(object sender, DatiTecniciCICAN8CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DatiTecniciCICAN8CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DatiTecniciCICAN8CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public RispostaLeonardo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RispostaLeonardo)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void ParcoVeicolareCodiceIscrizioneCompletedEventHandler(object sender, ParcoVeicolareCodiceIscrizioneCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ParcoVeicolareCodiceIscrizioneCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ParcoVeicolareCodiceIscrizioneCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public RispostaLeonardo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RispostaLeonardo)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void ParcoVeicolareCodiceIscrizioneAN8CompletedEventHandler(object sender, ParcoVeicolareCodiceIscrizioneAN8CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ParcoVeicolareCodiceIscrizioneAN8CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ParcoVeicolareCodiceIscrizioneAN8CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public RispostaLeonardo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RispostaLeonardo)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void ParcoVeicolareCodiceMeccanograficoCompletedEventHandler(object sender, ParcoVeicolareCodiceMeccanograficoCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ParcoVeicolareCodiceMeccanograficoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ParcoVeicolareCodiceMeccanograficoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public RispostaLeonardo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RispostaLeonardo)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void ParcoVeicolareCodiceMeccanograficoAN8CompletedEventHandler(object sender, ParcoVeicolareCodiceMeccanograficoAN8CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ParcoVeicolareCodiceMeccanograficoAN8CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ParcoVeicolareCodiceMeccanograficoAN8CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public RispostaLeonardo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RispostaLeonardo)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void ParcoVeicolareTargaCompletedEventHandler(object sender, ParcoVeicolareTargaCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ParcoVeicolareTargaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ParcoVeicolareTargaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public RispostaLeonardo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RispostaLeonardo)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void ParcoVeicolareTargaAN8CompletedEventHandler(object sender, ParcoVeicolareTargaAN8CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ParcoVeicolareTargaAN8CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ParcoVeicolareTargaAN8CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public RispostaLeonardo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RispostaLeonardo)(this.results[0]));
            }
        }
    }
}
