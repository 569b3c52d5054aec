/*
 * Wraps the RestAPISoap service contract in a class callers can use directly. RestAPISoapClient
 * inherits WCF's ClientBase for that contract and also implements the contract, so callers can
 * hold it as either type. Each operation method hands its arguments, unchanged and in the same
 * order, to the same-named method on base.Channel and returns that call's result. The channel,
 * with its binding, address and open or faulted state, belongs to the ClientBase instance and is
 * shared by all methods of one client object. The constructor chosen decides where endpoint
 * settings come from; the class keeps no state of its own beyond that.
 */
namespace GestioneFatturaElettronica.API_Ixrera_TEST {
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these members instead of into them, so
    /// stepping into an operation call does not stop in this class.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RestAPISoapClient : System.ServiceModel.ClientBase<GestioneFatturaElettronica.API_Ixrera_TEST.RestAPISoap>, GestioneFatturaElettronica.API_Ixrera_TEST.RestAPISoap {
        /// <summary>
        /// Reads the client endpoint for the RestAPISoap contract from the application
        /// configuration. ClientBase throws if the configuration has no endpoint for this contract
        /// or has more than one. In that case use the named-endpoint constructor below.
        /// </summary>
        public RestAPISoapClient() {
        }
        
        /// <summary>
        /// Picks the configured endpoint element whose name equals endpointConfigurationName. Its
        /// address, binding and behaviours all come from configuration.
        /// </summary>
        public RestAPISoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Uses the same lookup by name, but remoteAddress replaces the configured address, so one
        /// configuration entry can serve several hosts that share a binding. The string must be a
        /// valid absolute URI.
        /// </summary>
        public RestAPISoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// As above, but the address is an EndpointAddress, which can also carry an identity and
        /// headers that a plain string cannot.
        /// </summary>
        public RestAPISoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Builds the client from code alone, with no configuration lookup. A binding that does not
        /// match what the service expects shows up at the first operation call, not here.
        /// </summary>
        public RestAPISoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// The only operation that returns object instead of string. The caller must check the
        /// runtime type of the result before using it.
        /// </summary>
        public object testCreaCartella() {
            // The first use of base.Channel creates the channel and opens it if the client was not
            // opened explicitly. After a communication failure the channel can be left Faulted,
            // and every later call through this client then throws. Such a client has to be
            // aborted and replaced, not reused.
            return base.Channel.testCreaCartella();
        }
        
        /// <summary>
        /// The reply string is returned as received; this class neither parses it nor keeps
        /// anything from it. Any token it carries must be stored by the caller and passed to later
        /// operations. The password travels in the SOAP message, so how well it is protected
        /// depends on the binding's security settings.
        /// </summary>
        public string login(string username, string password, string source) {
            return base.Channel.login(username, password, source);
        }
        
        /// <summary>
        /// Same three-string shape as login. Since all three are strings, swapped arguments still
        /// compile.
        /// </summary>
        public string loginCRM(string username, string password, string source) {
            return base.Channel.loginCRM(username, password, source);
        }
        
        /// <summary>
        /// The third argument here is txn_id rather than source; argument order is the only thing
        /// that tells the three strings apart.
        /// </summary>
        public string checkUser(string username, string password, string txn_id) {
            return base.Channel.checkUser(username, password, txn_id);
        }
        
        /// <summary>
        /// Like login, but the third string is page.
        /// </summary>
        public string loginSSO(string username, string password, string page) {
            return base.Channel.loginSSO(username, password, page);
        }
        
        /// <summary>
        /// oldPW and newPW are adjacent strings, so passing them in reverse order compiles without
        /// warning.
        /// </summary>
        public string changePW(string token, string idMittente, string oldPW, string newPW, string source) {
            return base.Channel.changePW(token, idMittente, oldPW, newPW, source);
        }
        
        /// <summary>
        /// importoPagato and litri are doubles, so a value like 0.1 travels as the nearest binary
        /// fraction; round on the caller side if exact cents matter. qrCode is typed object here,
        /// whereas creaDocumento takes a QRCodeObject, so the compiler does not check what is
        /// passed.
        /// </summary>
        public string creaDocumentoBenzinaio(string token, string idMittente, string idDestinatario, int isPrivato, double importoPagato, string targa, double litri, string modalitaPagamento, string numeroDocumento, object qrCode) {
            return base.Channel.creaDocumentoBenzinaio(token, idMittente, idDestinatario, isPrivato, importoPagato, targa, litri, modalitaPagamento, numeroDocumento, qrCode);
        }
        
        /// <summary>
        /// Takes a single modalitaPagamento string. It has no dataDocumento, importoBollo or
        /// payment list, unlike the Full variants below.
        /// </summary>
        public string creaDocumento(string token, string idMittente, string idDestinatario, int isPrivato, string modalitaPagamento, string causale, string numeroDocumento, GestioneFatturaElettronica.API_Ixrera_TEST.ProdListObject prodList, GestioneFatturaElettronica.API_Ixrera_TEST.QRCodeObject qrCode) {
            return base.Channel.creaDocumento(token, idMittente, idDestinatario, isPrivato, modalitaPagamento, causale, numeroDocumento, prodList, qrCode);
        }
        
        /// <summary>
        /// test takes exactly these parameters, and creaDocumentoFullRound takes them plus a
        /// trailing arrotondamento. attachmentContent is a string, so any binary attachment must be
        /// turned into text by the caller.
        /// </summary>
        public string creaDocumentoFull(string token, string idMittente, string idDestinatario, int isPrivato, string causale, string numeroDocumento, string dataDocumento, double importoBollo, GestioneFatturaElettronica.API_Ixrera_TEST.DatiPagamentoListObject datiPagamento, GestioneFatturaElettronica.API_Ixrera_TEST.ProdListObject prodList, GestioneFatturaElettronica.API_Ixrera_TEST.QRCodeObject qrCode, string attachmentName, string attachmentContent) {
            return base.Channel.creaDocumentoFull(token, idMittente, idDestinatario, isPrivato, causale, numeroDocumento, dataDocumento, importoBollo, datiPagamento, prodList, qrCode, attachmentName, attachmentContent);
        }
        
        /// <summary>
        /// Takes the same thirteen arguments as creaDocumentoFull but calls the channel's separate
        /// test operation.
        /// </summary>
        public string test(string token, string idMittente, string idDestinatario, int isPrivato, string causale, string numeroDocumento, string dataDocumento, double importoBollo, GestioneFatturaElettronica.API_Ixrera_TEST.DatiPagamentoListObject datiPagamento, GestioneFatturaElettronica.API_Ixrera_TEST.ProdListObject prodList, GestioneFatturaElettronica.API_Ixrera_TEST.QRCodeObject qrCode, string attachmentName, string attachmentContent) {
            return base.Channel.test(token, idMittente, idDestinatario, isPrivato, causale, numeroDocumento, dataDocumento, importoBollo, datiPagamento, prodList, qrCode, attachmentName, attachmentContent);
        }
        
        /// <summary>
        /// Identical to creaDocumentoFull except for the fourteenth argument, the double
        /// arrotondamento.
        /// </summary>
        public string creaDocumentoFullRound(string token, string idMittente, string idDestinatario, int isPrivato, string causale, string numeroDocumento, string dataDocumento, double importoBollo, GestioneFatturaElettronica.API_Ixrera_TEST.DatiPagamentoListObject datiPagamento, GestioneFatturaElettronica.API_Ixrera_TEST.ProdListObject prodList, GestioneFatturaElettronica.API_Ixrera_TEST.QRCodeObject qrCode, string attachmentName, string attachmentContent, double arrotondamento) {
            return base.Channel.creaDocumentoFullRound(token, idMittente, idDestinatario, isPrivato, causale, numeroDocumento, dataDocumento, importoBollo, datiPagamento, prodList, qrCode, attachmentName, attachmentContent, arrotondamento);
        }
        
        /// <summary>
        /// Shares its first eleven parameters with creaDocumentoFull but ends with idFatturaRif,
        /// lineeRif and retFileType instead of the attachment pair. lineeRif is a single string, so
        /// several lines must be packed into it in a form the service accepts.
        /// </summary>
        public string creaNotaCreditoParziale(string token, string idMittente, string idDestinatario, int isPrivato, string causale, string numeroDocumento, string dataDocumento, double importoBollo, GestioneFatturaElettronica.API_Ixrera_TEST.DatiPagamentoListObject datiPagamento, GestioneFatturaElettronica.API_Ixrera_TEST.ProdListObject prodList, GestioneFatturaElettronica.API_Ixrera_TEST.QRCodeObject qrCode, string idFatturaRif, string lineeRif, string retFileType) {
            return base.Channel.creaNotaCreditoParziale(token, idMittente, idDestinatario, isPrivato, causale, numeroDocumento, dataDocumento, importoBollo, datiPagamento, prodList, qrCode, idFatturaRif, lineeRif, retFileType);
        }
        
        /// <summary>
        /// The referenced document is named by a string idFattura. sendDocumento and the calls
        /// after it take an int idDocumento instead.
        /// </summary>
        public string creaNotaCredito(string token, string idMittente, string idFattura) {
            return base.Channel.creaNotaCredito(token, idMittente, idFattura);
        }
        
        /// <summary>
        /// Same as creaNotaCredito with numeroDocumento added as a fourth argument.
        /// </summary>
        public string creaNotaCreditoNumero(string token, string idMittente, string idFattura, string numeroDocumento) {
            return base.Channel.creaNotaCreditoNumero(token, idMittente, idFattura, numeroDocumento);
        }
        
        public string getUserData(string token, string idMittente, string dataUserId) {
            return base.Channel.getUserData(token, idMittente, dataUserId);
        }
        
        /// <summary>
        /// refYear and refMonth are strings, not numbers, so their format is whatever the service
        /// parses; nothing is checked here.
        /// </summary>
        public string getUserDocuments(string token, string idMittente, string dataUserId, string refYear, string refMonth) {
            return base.Channel.getUserDocuments(token, idMittente, dataUserId, refYear, refMonth);
        }
        
        public string getSubUser(string token, string idMittente, string dataUserId) {
            return base.Channel.getSubUser(token, idMittente, dataUserId);
        }
        
        /// <summary>
        /// Same arguments as getSubUser, forwarded to a different operation.
        /// </summary>
        public string getSubUserCRM(string token, string idMittente, string dataUserId) {
            return base.Channel.getSubUserCRM(token, idMittente, dataUserId);
        }
        
        public string getUsersDomain(string token, string idMittente) {
            return base.Channel.getUsersDomain(token, idMittente);
        }
        
        /// <summary>
        /// Takes the same two arguments as getUsersDomain and getUsersDomainCRM; only the operation
        /// called differs.
        /// </summary>
        public string getUsersDomainDocCounter(string token, string idMittente) {
            return base.Channel.getUsersDomainDocCounter(token, idMittente);
        }
        
        public string getUsersDomainCRM(string token, string idMittente) {
            return base.Channel.getUsersDomainCRM(token, idMittente);
        }
        
        public string getUsersMultiIVADomain(string token, string idMittente) {
            return base.Channel.getUsersMultiIVADomain(token, idMittente);
        }
        
        /// <summary>
        /// idDocumento is a string here, but an int in getPreviewDocumento, sendDocumento and
        /// deleteDocumento.
        /// </summary>
        public string getUserDocument(string token, string idMittente, string dataUserId, string idDocumento) {
            return base.Channel.getUserDocument(token, idMittente, dataUserId, idDocumento);
        }
        
        /// <summary>
        /// Extends getUserDocuments with a filterKey and filterValue pair, both strings, passed
        /// through without validation.
        /// </summary>
        public string getUserDocumentsFilter(string token, string idMittente, string dataUserId, string refYear, string refMonth, string filterKey, string filterValue) {
            return base.Channel.getUserDocumentsFilter(token, idMittente, dataUserId, refYear, refMonth, filterKey, filterValue);
        }
        
        /// <summary>
        /// prodList is typed object here, whereas the crea methods take a ProdListObject, so the
        /// compiler does not check what the caller passes.
        /// </summary>
        public string calcolaTotaleDocumento(string token, string idMittente, string idDestinatario, int isPrivato, object prodList) {
            return base.Channel.calcolaTotaleDocumento(token, idMittente, idDestinatario, isPrivato, prodList);
        }
        
        public string getEsitoDocument(string token, string idMittente, string idFattura) {
            return base.Channel.getEsitoDocument(token, idMittente, idFattura);
        }
        
        /// <summary>
        /// Takes the same arguments as getEsitoDocument and calls a separate operation.
        /// </summary>
        public string getEsitoDocumentXML(string token, string idMittente, string idFattura) {
            return base.Channel.getEsitoDocumentXML(token, idMittente, idFattura);
        }
        
        /// <summary>
        /// The whole file goes as one base64File string inside a single SOAP message. It is held in
        /// memory in full, and large files can exceed the message size limits of the receiving
        /// side.
        /// </summary>
        public string sendXML(string token, string idMittente, string dataUserId, string base64File, string nomeFile) {
            return base.Channel.sendXML(token, idMittente, dataUserId, base64File, nomeFile);
        }
        
        public string registerEndPoint(string token, string idMittente, string endPoint) {
            return base.Channel.registerEndPoint(token, idMittente, endPoint);
        }
        
        /// <summary>
        /// Takes no endpoint argument, unlike registerEndPoint; only token and idMittente are sent.
        /// </summary>
        public string deregisterEndPoint(string token, string idMittente) {
            return base.Channel.deregisterEndPoint(token, idMittente);
        }
        
        public string signFile(string token, string idMittente, string base64File) {
            return base.Channel.signFile(token, idMittente, base64File);
        }
        
        /// <summary>
        /// Thirteen positional arguments, most of them strings. isPersonaFisica is a string while
        /// isMultiIVA and numFatture are ints, so keeping the order exact is what keeps the values
        /// in their fields.
        /// </summary>
        public string creaAccount(string token, string idMittente, string email, string isPersonaFisica, int isMultiIVA, string nome, string cognome, string denominazione, string partitaIVA, string codiceFiscale, string sendMailType, string retEmail, int numFatture) {
            return base.Channel.creaAccount(token, idMittente, email, isPersonaFisica, isMultiIVA, nome, cognome, denominazione, partitaIVA, codiceFiscale, sendMailType, retEmail, numFatture);
        }
        
        public string enableAccount(string token, string idMittente, string dataUserId) {
            return base.Channel.enableAccount(token, idMittente, dataUserId);
        }
        
        /// <summary>
        /// numeroFatture is passed unchanged; this class does not reject zero or negative counts.
        /// </summary>
        public string increaseNumInvoice(string token, string idMittente, string dataUserId, int numeroFatture) {
            return base.Channel.increaseNumInvoice(token, idMittente, dataUserId, numeroFatture);
        }
        
        /// <summary>
        /// Mirrors increaseNumInvoice, with the same unchecked int count.
        /// </summary>
        public string decreaseNumInvoice(string token, string idMittente, string dataUserId, int numeroFatture) {
            return base.Channel.decreaseNumInvoice(token, idMittente, dataUserId, numeroFatture);
        }
        
        public string updateAnagData(string token, string idMittente, string dataUserId, string nome, string cognome, string denominazione, string email) {
            return base.Channel.updateAnagData(token, idMittente, dataUserId, nome, cognome, denominazione, email);
        }
        
        public string buyPlan(string token, string idMittente, string partitaIVA, string codicePiano) {
            return base.Channel.buyPlan(token, idMittente, partitaIVA, codicePiano);
        }
        
        public string disableAccount(string token, string idMittente, string dataUserId) {
            return base.Channel.disableAccount(token, idMittente, dataUserId);
        }
        
        /// <summary>
        /// creaDocumento's parameter list with retFileType appended.
        /// </summary>
        public string creaPreviewDocumento(string token, string idMittente, string idDestinatario, int isPrivato, string modalitaPagamento, string causale, string numeroDocumento, GestioneFatturaElettronica.API_Ixrera_TEST.ProdListObject prodList, GestioneFatturaElettronica.API_Ixrera_TEST.QRCodeObject qrCode, string retFileType) {
            return base.Channel.creaPreviewDocumento(token, idMittente, idDestinatario, isPrivato, modalitaPagamento, causale, numeroDocumento, prodList, qrCode, retFileType);
        }
        
        /// <summary>
        /// creaDocumentoFull's parameters without the attachment pair, followed by retFileType.
        /// </summary>
        public string creaPreviewDocumentoFull(string token, string idMittente, string idDestinatario, int isPrivato, string causale, string numeroDocumento, string dataDocumento, double importoBollo, GestioneFatturaElettronica.API_Ixrera_TEST.DatiPagamentoListObject datiPagamento, GestioneFatturaElettronica.API_Ixrera_TEST.ProdListObject prodList, GestioneFatturaElettronica.API_Ixrera_TEST.QRCodeObject qrCode, string retFileType) {
            return base.Channel.creaPreviewDocumentoFull(token, idMittente, idDestinatario, isPrivato, causale, numeroDocumento, dataDocumento, importoBollo, datiPagamento, prodList, qrCode, retFileType);
        }
        
        /// <summary>
        /// Same as creaPreviewDocumentoFull with the double arrotondamento added after retFileType.
        /// </summary>
        public string creaPreviewDocumentoFullRound(string token, string idMittente, string idDestinatario, int isPrivato, string causale, string numeroDocumento, string dataDocumento, double importoBollo, GestioneFatturaElettronica.API_Ixrera_TEST.DatiPagamentoListObject datiPagamento, GestioneFatturaElettronica.API_Ixrera_TEST.ProdListObject prodList, GestioneFatturaElettronica.API_Ixrera_TEST.QRCodeObject qrCode, string retFileType, double arrotondamento) {
            return base.Channel.creaPreviewDocumentoFullRound(token, idMittente, idDestinatario, isPrivato, causale, numeroDocumento, dataDocumento, importoBollo, datiPagamento, prodList, qrCode, retFileType, arrotondamento);
        }
        
        public string getPreviewDocumento(string token, string idMittente, int idDocumento, string retFileType) {
            return base.Channel.getPreviewDocumento(token, idMittente, idDocumento, retFileType);
        }
        
        /// <summary>
        /// sendDocumento, deleteDocumento, payInvoice and cancelPayInvoice all take (token,
        /// idMittente, int idDocumento) and differ only in the operation they call.
        /// </summary>
        public string sendDocumento(string token, string idMittente, int idDocumento) {
            return base.Channel.sendDocumento(token, idMittente, idDocumento);
        }
        
        public string deleteDocumento(string token, string idMittente, int idDocumento) {
            return base.Channel.deleteDocumento(token, idMittente, idDocumento);
        }
        
        public string payInvoice(string token, string idMittente, int idDocumento) {
            return base.Channel.payInvoice(token, idMittente, idDocumento);
        }
        
        public string cancelPayInvoice(string token, string idMittente, int idDocumento) {
            return base.Channel.cancelPayInvoice(token, idMittente, idDocumento);
        }
        
        public string getRubrica(string token, string idMittente, string dataUserId, string searchText) {
            return base.Channel.getRubrica(token, idMittente, dataUserId, searchText);
        }
        
        public string getCounter(string token, string idMittente, string refYear) {
            return base.Channel.getCounter(token, idMittente, refYear);
        }
        
        public string getUserCounter(string token, string idMittente, string dataUserId, string refYear) {
            return base.Channel.getUserCounter(token, idMittente, dataUserId, refYear);
        }
        
        public string getDashboard(string token, string idMittente, string dataUserId, string refYear) {
            return base.Channel.getDashboard(token, idMittente, dataUserId, refYear);
        }
        
        /// <summary>
        /// Twenty-three arguments, all strings, so no type check catches a shifted argument. Adding
        /// or removing one value moves every later field.
        /// </summary>
        public string addCliente(string token, string idMittente, string idPaese, string idCodice, string codiceFiscale, string checkPersonaFisica, string denominazione, string titolo, string nome, string cognome, string codEORI, string indirizzo, string comune, string cap, string provincia, string nazione, string pecDestinatario, string soggettoPrivato, string codiceDestinatario, string telefono, string fax, string referente, string referentePartitaIva) {
            return base.Channel.addCliente(token, idMittente, idPaese, idCodice, codiceFiscale, checkPersonaFisica, denominazione, titolo, nome, cognome, codEORI, indirizzo, comune, cap, provincia, nazione, pecDestinatario, soggettoPrivato, codiceDestinatario, telefono, fax, referente, referentePartitaIva);
        }
        
        /// <summary>
        /// Same list as addCliente, with the int idCliente inserted third. Code converted from an
        /// addCliente call must add it at that position.
        /// </summary>
        public string updCliente(string token, string idMittente, int idCliente, string idPaese, string idCodice, string codiceFiscale, string checkPersonaFisica, string denominazione, string titolo, string nome, string cognome, string codEORI, string indirizzo, string comune, string cap, string provincia, string nazione, string pecDestinatario, string soggettoPrivato, string codiceDestinatario, string telefono, string fax, string referente, string referentePartitaIva) {
            return base.Channel.updCliente(token, idMittente, idCliente, idPaese, idCodice, codiceFiscale, checkPersonaFisica, denominazione, titolo, nome, cognome, codEORI, indirizzo, comune, cap, provincia, nazione, pecDestinatario, soggettoPrivato, codiceDestinatario, telefono, fax, referente, referentePartitaIva);
        }
        
        public string delCliente(string token, string idMittente, int idCliente) {
            return base.Channel.delCliente(token, idMittente, idCliente);
        }
        
        public string getClienti(string token, string idMittente, string dataUserId, string searchText) {
            return base.Channel.getClienti(token, idMittente, dataUserId, searchText);
        }
        
        public string getCliente(string token, string idMittente, int idCliente) {
            return base.Channel.getCliente(token, idMittente, idCliente);
        }
        
        /// <summary>
        /// prezzounitario is a string, so the caller decides how the price is formatted, including
        /// the decimal separator.
        /// </summary>
        public string addProdotto(string token, string idMittente, string codice, string denominazione, string um, string descrizione, string prezzounitario) {
            return base.Channel.addProdotto(token, idMittente, codice, denominazione, um, descrizione, prezzounitario);
        }
        
        /// <summary>
        /// addProdotto's arguments with the int idProdotto inserted third.
        /// </summary>
        public string updProdotto(string token, string idMittente, int idProdotto, string codice, string denominazione, string um, string descrizione, string prezzounitario) {
            return base.Channel.updProdotto(token, idMittente, idProdotto, codice, denominazione, um, descrizione, prezzounitario);
        }
        
        public string delProdotto(string token, string idMittente, int idProdotto) {
            return base.Channel.delProdotto(token, idMittente, idProdotto);
        }
        
        /// <summary>
        /// tipoDocumento is a free string passed as is; which values are valid is decided by the
        /// service.
        /// </summary>
        public string getLastProgDoc(string token, string idMittente, string dataUserId, string tipoDocumento) {
            return base.Channel.getLastProgDoc(token, idMittente, dataUserId, tipoDocumento);
        }
        
        public string getProdotti(string token, string idMittente, string dataUserId, string searchText) {
            return base.Channel.getProdotti(token, idMittente, dataUserId, searchText);
        }
        
        public string getMetodiPagamentoUtente(string token, string idMittente) {
            return base.Channel.getMetodiPagamentoUtente(token, idMittente);
        }
        
        public string getUserDocumentDetail(string token, string idMittente, string dataUserId, string idDocumento) {
            return base.Channel.getUserDocumentDetail(token, idMittente, dataUserId, idDocumento);
        }
        
        public string getFileEsito(string token, string idMittente, string idNotifica) {
            return base.Channel.getFileEsito(token, idMittente, idNotifica);
        }
        
        /// <summary>
        /// Takes only token and idMittente, like getMetodiPagamentoUtente, and returns the
        /// service's string unchanged.
        /// </summary>
        public string getAliquoteIVA(string token, string idMittente) {
            return base.Channel.getAliquoteIVA(token, idMittente);
        }
    }
}
