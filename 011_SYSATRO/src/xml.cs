/*
 * Maps the input XML document onto plain classes for XmlSerializer: each public field becomes a
 * child element with the same, case-sensitive name, and the nested classes give the tree of
 * sections under the root. An element missing from the input leaves its field null, or false for
 * the two bools in xmlAllegati. Several shapes mirror the generated service types, such as
 * xmlCartaCircolazione and cartaCircolazione or xmlImporti and dettaglioImporti, but here every
 * value is kept as text.
 */
using System;
using System.Xml.Serialization;

namespace SYSATRO
{
    // Documento XML d'ingresso di InviaAtto, VincolaAtto e SvincolaAtto (radice <xml>).
    [XmlRoot("xml", Namespace = "", IsNullable = false)]
    public class xml
    {
        public xmlIntestazione Intestazione;

        /// <summary>
        /// Read and written as a SezioneC element that wraps one Acquirente element per entry, each
        /// with the fields of xmlAcquirente.
        /// </summary>
        [XmlArrayItem("Acquirente")]
        public xmlAcquirente[] SezioneC;

        public xmlSezioneD SezioneD;
        public xmlSezioneE SezioneE;
        public xmlSezioneG SezioneG;
        public xmlSezioneI SezioneI;
        public xmlAllegati Allegati;
    }

    public class xmlIntestazione
    {
        public string identificativoCDPD;
        public string targa;
        public string tipoVeicolo;
        public string tipoDocumento;
        public string ufficioProvinciale;
        public string codiceFormalita;
        public string notaRichiesta;
        /// <summary>
        /// The same xmlAcquirente shape is used for the entitled subject here, for the buyers in
        /// SezioneC and for the presenter in SezioneE, so a field added to it shows up in all three
        /// places.
        /// </summary>
        public xmlAcquirente SoggettoAventeDiritto;
    }

    public class xmlAcquirente
    {
        public string ruolo;
        public string cognomeDenominazione;
        public string nome;
        public string sessoRagioneSociale;
        public string codiceFiscale;
        public string dataDiNascita;
        public string comuneDiNascita;
        public string provinciaDiNascita;
        public string statoDiNascita;
        public string comuneDiResidenza;
        public string frazioneDiResidenza;
        public string provinciaDiResidenza;
        public string statoDiResidenza;
        public string toponimo;
        public string indirizzo;
        public string numeroCivico;
        public string cap;
        public string tipoDocumentoIdentita;
        public string numeroDocumentoIdentita;
        public string rilasciatoDa;
        public string rilasciatoIl;
    }

    public class xmlSezioneD
    {
        public xmlAtto atto;
        public xmlCessazioneCircolazione cessazioneCircolazione;
        public xmlCartaCircolazione cartaCircolazione;
        public xmlFurtoVincoli furtoVincoli;
        public string ravvedimentoOperoso;
        public string altriDati;
    }

    public class xmlAtto
    {
        public string formaAtto;
    }

    public class xmlCessazioneCircolazione
    {
        public string allegatoCDC;
        public string allegatoTarghe;
        public string causaleCessazione;
    }

    public class xmlCartaCircolazione
    {
        public string dataAggiornamento;
        public string dataNuovoRilascio;
    }

    public class xmlFurtoVincoli
    {
        public string dataEvento;
        public string importoAConcorrenza;
        /// <summary>
        /// leasing and prd are text here, while the service type furtoVincoli holds them as bool
        /// with leasingSpecified and prdSpecified flags, so moving a value across means parsing it
        /// and setting its flag.
        /// </summary>
        public string leasing;
        public string prd;
    }

    public class xmlSezioneE
    {
        public xmlAcquirente Presentatore;
    }

    public class xmlSezioneG
    {
        public xmlDichiarazioneVendita dichiarazioneVendita;
        public xmlAutenticaFirma autenticaFirma;
    }

    public class xmlDichiarazioneVendita
    {
        public string dichiarazione;
        public string valoreVeicolo;
        public string soggettoAdIva;
        public string dataAtto;
    }

    public class xmlAutenticaFirma
    {
        public string testoAutenticaFirma;
        public string luogoAutentica;
        public string provinciaAutentica;
        public string dataAutentica;
        public string ruoloAutenticante;
        public string soggettoAutenticante;
        public string repertorio;
    }

    public class xmlSezioneI
    {
        /// <summary>
        /// Matches importi, with one set of amounts for each of the two presentations.
        /// </summary>
        public xmlImporti primaPresentazione;
        public xmlImporti secondaPresentazione;
    }

    public class xmlImporti
    {
        public string ipt;
        public string sanzioni;
        public string interessi;
        public string emolumenti;
        public string bollo;
        public string totale;
        public string totaleLettere;
    }

    public class xmlAllegati
    {
        /// <summary>
        /// XmlSerializer reads these as xsd:boolean, so the element text must be true, false, 1 or
        /// 0; other text fails deserialization, and a missing element leaves false.
        /// </summary>
        public bool delega;
        public bool esonero;
    }
}
