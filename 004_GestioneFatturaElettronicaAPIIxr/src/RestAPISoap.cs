namespace GestioneFatturaElettronica.API_Ixrera_TEST {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="API_Ixrera_TEST.RestAPISoap")]
    public interface RestAPISoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/testCreaCartella", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        object testCreaCartella();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/login", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string login(string username, string password, string source);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/loginCRM", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string loginCRM(string username, string password, string source);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/checkUser", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string checkUser(string username, string password, string txn_id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/loginSSO", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string loginSSO(string username, string password, string page);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/changePW", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string changePW(string token, string idMittente, string oldPW, string newPW, string source);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/creaDocumentoBenzinaio", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string creaDocumentoBenzinaio(string token, string idMittente, string idDestinatario, int isPrivato, double importoPagato, string targa, double litri, string modalitaPagamento, string numeroDocumento, object qrCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/creaDocumento", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string creaDocumento(string token, string idMittente, string idDestinatario, int isPrivato, string modalitaPagamento, string causale, string numeroDocumento, GestioneFatturaElettronica.API_Ixrera_TEST.ProdListObject prodList, GestioneFatturaElettronica.API_Ixrera_TEST.QRCodeObject qrCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/creaDocumentoFull", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string creaDocumentoFull(string token, string idMittente, string idDestinatario, int isPrivato, string causale, string numeroDocumento, string dataDocumento, double importoBollo, GestioneFatturaElettronica.API_Ixrera_TEST.DatiPagamentoListObject datiPagamento, GestioneFatturaElettronica.API_Ixrera_TEST.ProdListObject prodList, GestioneFatturaElettronica.API_Ixrera_TEST.QRCodeObject qrCode, string attachmentName, string attachmentContent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/test", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string test(string token, string idMittente, string idDestinatario, int isPrivato, string causale, string numeroDocumento, string dataDocumento, double importoBollo, GestioneFatturaElettronica.API_Ixrera_TEST.DatiPagamentoListObject datiPagamento, GestioneFatturaElettronica.API_Ixrera_TEST.ProdListObject prodList, GestioneFatturaElettronica.API_Ixrera_TEST.QRCodeObject qrCode, string attachmentName, string attachmentContent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/creaDocumentoFullRound", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string creaDocumentoFullRound(string token, string idMittente, string idDestinatario, int isPrivato, string causale, string numeroDocumento, string dataDocumento, double importoBollo, GestioneFatturaElettronica.API_Ixrera_TEST.DatiPagamentoListObject datiPagamento, GestioneFatturaElettronica.API_Ixrera_TEST.ProdListObject prodList, GestioneFatturaElettronica.API_Ixrera_TEST.QRCodeObject qrCode, string attachmentName, string attachmentContent, double arrotondamento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/creaNotaCreditoParziale", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string creaNotaCreditoParziale(string token, string idMittente, string idDestinatario, int isPrivato, string causale, string numeroDocumento, string dataDocumento, double importoBollo, GestioneFatturaElettronica.API_Ixrera_TEST.DatiPagamentoListObject datiPagamento, GestioneFatturaElettronica.API_Ixrera_TEST.ProdListObject prodList, GestioneFatturaElettronica.API_Ixrera_TEST.QRCodeObject qrCode, string idFatturaRif, string lineeRif, string retFileType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/creaNotaCredito", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string creaNotaCredito(string token, string idMittente, string idFattura);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/creaNotaCreditoNumero", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string creaNotaCreditoNumero(string token, string idMittente, string idFattura, string numeroDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getUserData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getUserData(string token, string idMittente, string dataUserId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getUserDocuments", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getUserDocuments(string token, string idMittente, string dataUserId, string refYear, string refMonth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getSubUser", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getSubUser(string token, string idMittente, string dataUserId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getSubUserCRM", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getSubUserCRM(string token, string idMittente, string dataUserId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getUsersDomain", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getUsersDomain(string token, string idMittente);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getUsersDomainDocCounter", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getUsersDomainDocCounter(string token, string idMittente);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getUsersDomainCRM", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getUsersDomainCRM(string token, string idMittente);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getUsersMultiIVADomain", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getUsersMultiIVADomain(string token, string idMittente);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getUserDocument", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getUserDocument(string token, string idMittente, string dataUserId, string idDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getUserDocumentsFilter", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getUserDocumentsFilter(string token, string idMittente, string dataUserId, string refYear, string refMonth, string filterKey, string filterValue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/calcolaTotaleDocumento", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string calcolaTotaleDocumento(string token, string idMittente, string idDestinatario, int isPrivato, object prodList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getEsitoDocument", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getEsitoDocument(string token, string idMittente, string idFattura);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getEsitoDocumentXML", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getEsitoDocumentXML(string token, string idMittente, string idFattura);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/sendXML", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string sendXML(string token, string idMittente, string dataUserId, string base64File, string nomeFile);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/registerEndPoint", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string registerEndPoint(string token, string idMittente, string endPoint);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/deregisterEndPoint", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string deregisterEndPoint(string token, string idMittente);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/signFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string signFile(string token, string idMittente, string base64File);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/creaAccount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string creaAccount(string token, string idMittente, string email, string isPersonaFisica, int isMultiIVA, string nome, string cognome, string denominazione, string partitaIVA, string codiceFiscale, string sendMailType, string retEmail, int numFatture);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/enableAccount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string enableAccount(string token, string idMittente, string dataUserId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/increaseNumInvoice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string increaseNumInvoice(string token, string idMittente, string dataUserId, int numeroFatture);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/decreaseNumInvoice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string decreaseNumInvoice(string token, string idMittente, string dataUserId, int numeroFatture);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/updateAnagData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string updateAnagData(string token, string idMittente, string dataUserId, string nome, string cognome, string denominazione, string email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/buyPlan", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string buyPlan(string token, string idMittente, string partitaIVA, string codicePiano);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/disableAccount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string disableAccount(string token, string idMittente, string dataUserId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/creaPreviewDocumento", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string creaPreviewDocumento(string token, string idMittente, string idDestinatario, int isPrivato, string modalitaPagamento, string causale, string numeroDocumento, GestioneFatturaElettronica.API_Ixrera_TEST.ProdListObject prodList, GestioneFatturaElettronica.API_Ixrera_TEST.QRCodeObject qrCode, string retFileType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/creaPreviewDocumentoFull", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string creaPreviewDocumentoFull(string token, string idMittente, string idDestinatario, int isPrivato, string causale, string numeroDocumento, string dataDocumento, double importoBollo, GestioneFatturaElettronica.API_Ixrera_TEST.DatiPagamentoListObject datiPagamento, GestioneFatturaElettronica.API_Ixrera_TEST.ProdListObject prodList, GestioneFatturaElettronica.API_Ixrera_TEST.QRCodeObject qrCode, string retFileType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/creaPreviewDocumentoFullRound", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string creaPreviewDocumentoFullRound(string token, string idMittente, string idDestinatario, int isPrivato, string causale, string numeroDocumento, string dataDocumento, double importoBollo, GestioneFatturaElettronica.API_Ixrera_TEST.DatiPagamentoListObject datiPagamento, GestioneFatturaElettronica.API_Ixrera_TEST.ProdListObject prodList, GestioneFatturaElettronica.API_Ixrera_TEST.QRCodeObject qrCode, string retFileType, double arrotondamento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getPreviewDocumento", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getPreviewDocumento(string token, string idMittente, int idDocumento, string retFileType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/sendDocumento", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string sendDocumento(string token, string idMittente, int idDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/deleteDocumento", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string deleteDocumento(string token, string idMittente, int idDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/payInvoice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string payInvoice(string token, string idMittente, int idDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/cancelPayInvoice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string cancelPayInvoice(string token, string idMittente, int idDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getRubrica", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getRubrica(string token, string idMittente, string dataUserId, string searchText);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getCounter", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getCounter(string token, string idMittente, string refYear);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getUserCounter", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getUserCounter(string token, string idMittente, string dataUserId, string refYear);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getDashboard", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getDashboard(string token, string idMittente, string dataUserId, string refYear);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/addCliente", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string addCliente(string token, string idMittente, string idPaese, string idCodice, string codiceFiscale, string checkPersonaFisica, string denominazione, string titolo, string nome, string cognome, string codEORI, string indirizzo, string comune, string cap, string provincia, string nazione, string pecDestinatario, string soggettoPrivato, string codiceDestinatario, string telefono, string fax, string referente, string referentePartitaIva);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/updCliente", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string updCliente(string token, string idMittente, int idCliente, string idPaese, string idCodice, string codiceFiscale, string checkPersonaFisica, string denominazione, string titolo, string nome, string cognome, string codEORI, string indirizzo, string comune, string cap, string provincia, string nazione, string pecDestinatario, string soggettoPrivato, string codiceDestinatario, string telefono, string fax, string referente, string referentePartitaIva);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/delCliente", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string delCliente(string token, string idMittente, int idCliente);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getClienti", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getClienti(string token, string idMittente, string dataUserId, string searchText);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getCliente", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getCliente(string token, string idMittente, int idCliente);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/addProdotto", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string addProdotto(string token, string idMittente, string codice, string denominazione, string um, string descrizione, string prezzounitario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/updProdotto", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string updProdotto(string token, string idMittente, int idProdotto, string codice, string denominazione, string um, string descrizione, string prezzounitario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/delProdotto", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string delProdotto(string token, string idMittente, int idProdotto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getLastProgDoc", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getLastProgDoc(string token, string idMittente, string dataUserId, string tipoDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getProdotti", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getProdotti(string token, string idMittente, string dataUserId, string searchText);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getMetodiPagamentoUtente", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getMetodiPagamentoUtente(string token, string idMittente);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getUserDocumentDetail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getUserDocumentDetail(string token, string idMittente, string dataUserId, string idDocumento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getFileEsito", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getFileEsito(string token, string idMittente, string idNotifica);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getAliquoteIVA", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string getAliquoteIVA(string token, string idMittente);
    }
}
