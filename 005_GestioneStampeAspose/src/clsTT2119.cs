/*
 * Holds text values, page positions and font sizes for the fields of a printable form, and lays
 * them onto a PDF through mainPDFL before saving and printing it. Most properties fill in default
 * coordinates when X or Y is zero and force a font size on every read. A few also derive extra
 * marks: an F/V letter, a foreign-vehicle letter and the second character of each causale.
 * printDocument picks the pages to fill, temporarily rewrites the address and power values, and
 * writes the fields on each page. It then restores those values, saves to temp.pdf and sends the
 * file to print. Most fields are written from their backing members, so defaults set inside
 * getters reach the page only if those getters ran beforehand.
 */
using System;
using System.Collections.Generic;
using System.IO;
namespace GestioneStampeAspose
{
    /// <summary>
    /// Each instance keeps one mainPDFL and all field state between calls. Values set through the
    /// properties persist across printDocument calls, and some getters change stored values
    /// permanently by truncating or splitting them.
    /// </summary>
    public class clsTT2119: intDefMethod
    {
        /// <summary>
        /// The chosen value only moves the usage check mark horizontally, through ReorderCheck.
        /// </summary>
        public enum TipoCodiceUso
        {
            ContoProprio,
            ContoTerzi
        }

       

        /// <summary>
        /// When true and no page list is passed, printDocument fills pages 4 to 7 of the embedded
        /// TT2119 template instead of a blank one-page document.
        /// </summary>
        bool m_blnModello = false;
        TipoCodiceUso m_enuTipoUso;
        /// <summary>
        /// Created once per object. printDocument calls initClass at its start and destroyClass
        /// after printing on this same instance.
        /// </summary>
        mainPDFL m_mainPDFL = new mainPDFL();
        /// <summary>
        /// Full path of the PDF that printDocument saves and then prints. Both constructors build
        /// it as the folder plus \temp.pdf, so repeated prints from the same folder write to the
        /// same file.
        /// </summary>
        string m_strPathTemp = "";
        string m_strErrore = "";
        /// <summary>
        /// Each field carries a value, an X/Y position and a font size. A zero X or Y is replaced
        /// by the getter's default on read, while a nonzero coordinate set by the caller is kept.
        /// </summary>
        mainPDFL.CampoCoordinate m_strTarga = new mainPDFL.CampoCoordinate();
        mainPDFL.CampoCoordinate m_strCognome = new mainPDFL.CampoCoordinate();
        mainPDFL.CampoCoordinate m_strNome = new mainPDFL.CampoCoordinate();
        mainPDFL.CampoCoordinate m_strTipoSocieta = new mainPDFL.CampoCoordinate();
        mainPDFL.CampoCoordinate m_strCodiceFiscale = new mainPDFL.CampoCoordinate();
        mainPDFL.CampoCoordinate m_strPartitaIva= new mainPDFL.CampoCoordinate();
        mainPDFL.CampoCoordinate m_strMarcaOperativa = new mainPDFL.CampoCoordinate();
        mainPDFL.CampoCoordinate m_strUfficioOperativo = new mainPDFL.CampoCoordinate();
        mainPDFL.CampoCoordinate m_strCausaleA = new mainPDFL.CampoCoordinate();
        mainPDFL.CampoCoordinate m_strCausaelB = new mainPDFL.CampoCoordinate();
        /// <summary>
        /// Second-character companions of CausaleA and CausaleB. Only those getters fill them, when
        /// the stored value has two or more characters, and printDocument writes them right after
        /// calling the getters.
        /// </summary>
        mainPDFL.CampoCoordinate m_strCausaleA2 = new mainPDFL.CampoCoordinate();
        mainPDFL.CampoCoordinate m_strCausaelB2 = new mainPDFL.CampoCoordinate();
        mainPDFL.CampoCoordinate m_strCausaleAggiornamento = new mainPDFL.CampoCoordinate();
        /// <summary>
        /// Letter mark set by setCheckCP from whichever of codice fiscale or partita IVA has text.
        /// </summary>
        mainPDFL.CampoCoordinate m_strCheckCP = new mainPDFL.CampoCoordinate();
        mainPDFL.CampoCoordinate m_strCheckCirc = new mainPDFL.CampoCoordinate();
        mainPDFL.CampoCoordinate m_strTariffa = new mainPDFL.CampoCoordinate();
        /// <summary>
        /// Check mark for TipologiaUso. Only ReorderCheck sets its value and position, so it stays
        /// in its initial state until TipologiaUso is assigned.
        /// </summary>
        mainPDFL.CampoCoordinate m_strCheckTipoUso = new mainPDFL.CampoCoordinate();
        /// <summary>
        /// Foreign-vehicle mark. It gets "E" and a position only inside the DatiVeicolo getter when
        /// NazionePrecedente is not empty, and no code here empties it again.
        /// </summary>
        mainPDFL.CampoCoordinate m_strCheckVeicoloEstero = new mainPDFL.CampoCoordinate();
        mainPDFL.CampoCoordinate m_strTipologiaContoTerzi = new mainPDFL.CampoCoordinate();

        /// <summary>
        /// Grouped data objects. printDocument writes the vehicle and company objects by
        /// reflection, and the birth, residence, rental and licence fields one by one.
        /// </summary>
        mainPDFL.clsDatiVeicolo m_objDatiVeicolo = new mainPDFL.clsDatiVeicolo();
        mainPDFL.clsDatiNascita m_objDatiNascita = new mainPDFL.clsDatiNascita();
        mainPDFL.clsDatiResidenza m_objDatiResidenza = new mainPDFL.clsDatiResidenza();
        mainPDFL.clsDatiNoleggio m_objDatiNoleggio = new mainPDFL.clsDatiNoleggio();
        mainPDFL.clsDatiPatente m_objDatiPatente = new mainPDFL.clsDatiPatente();
        mainPDFL.clsDatiDitta m_objAziendaAgricola = new mainPDFL.clsDatiDitta();
        
        /// <summary>
        /// Builds the PDF path from the folder. Output goes to a blank page unless a page list is
        /// passed to printDocument.
        /// </summary>
        public clsTT2119(string v_strPathTemp)
        {
            m_blnModello = false;
            m_strPathTemp = v_strPathTemp + "\\temp.pdf";
        }

        /// <summary>
        /// v_flagModello true makes printDocument use template pages 4 to 7 when no page list is
        /// given; a page list takes precedence over this flag.
        /// </summary>
        public clsTT2119(string v_strPathTemp, bool v_flagModello)
        {
            m_blnModello = v_flagModello;
            m_strPathTemp = v_strPathTemp + "\\temp.pdf";
        }

        /// <summary>
        /// Message of the last exception caught by printDocument. It is cleared at the start of
        /// each call, so an empty value after a return of 0 means that call succeeded.
        /// </summary>
        public string Errore
        { 
            get 
            {
                return m_strErrore; 
            }
        }

        /// <summary>
        /// Defaults to X 1380, Y 210 when unset. FontSize is forced to 22 on every read, so a size
        /// chosen by the caller is overwritten. printDocument writes m_strTarga directly, so these
        /// defaults apply only after this getter has run.
        /// </summary>
        public mainPDFL.CampoCoordinate Targa
        {
            get { 
                if (m_strTarga.X == 0) 
                    m_strTarga.X = 1380;
                if (m_strTarga.Y == 0)
                    m_strTarga.Y = 210;
                m_strTarga.FontSize = 22;
                return m_strTarga;
            }
            set { m_strTarga = value; }
        }

        /// <summary>
        /// 0 - Conto Proprio; 1 - Conto Terzi
        /// </summary>
        public TipoCodiceUso TipologiaUso
        { 
            get{return m_enuTipoUso;}
            // Assigning the enum repositions the check mark at once; reading the property has no
            // such effect.
            set
            {
                m_enuTipoUso = value;
                ReorderCheck();
            }
        }

        /// <summary>
        /// Clears the mark and fixes font 12 with a default Y of 1135, then sets "X" at X 930 for
        /// ContoProprio or X 1010 for ContoTerzi. An enum value outside these two leaves the mark
        /// empty with its previous X.
        /// </summary>
        void ReorderCheck()
        { 
            m_strCheckTipoUso.Valore = "";
            m_strCheckTipoUso.FontSize = 12;
            if (m_strCheckTipoUso.Y == 0)
                m_strCheckTipoUso.Y = 1135;
            switch (m_enuTipoUso)
            {
                case TipoCodiceUso.ContoProprio:
                    m_strCheckTipoUso.Valore = "X";
                    m_strCheckTipoUso.X = 930;
                    break;
                case TipoCodiceUso.ContoTerzi:
                    m_strCheckTipoUso.Valore = "X";
                    m_strCheckTipoUso.X = 1010;
                    break;
            }
        }

        /// <summary>
        /// Shares the default Y of 1135 with the usage check; its default X of 1060 lies to the
        /// right of both check positions.
        /// </summary>
        public mainPDFL.CampoCoordinate TipologiaContoTerzi { 
            get {
                if (m_strTipologiaContoTerzi.X == 0)
                    m_strTipologiaContoTerzi.X = 1060;
                if (m_strTipologiaContoTerzi.Y == 0)
                    m_strTipologiaContoTerzi.Y = 1135;
                m_strTipologiaContoTerzi.FontSize = 12;
                return m_strTipologiaContoTerzi;
            }
            set { m_strTipologiaContoTerzi = value; } 
        }

        /// <summary>
        /// Default position X 180, Y 740, font 12; Cognome uses the same X at Y 660. printDocument
        /// reads the backing field, so this getter must run before printing for the defaults to be
        /// used.
        /// </summary>
        public mainPDFL.CampoCoordinate Nome
        {
            get { 
                if (m_strNome.X == 0)
                    m_strNome.X = 180;
                if (m_strNome.Y == 0)
                    m_strNome.Y = 740;
                m_strNome.FontSize = 12;
                return m_strNome; 
            }
            set { m_strNome = value; }
        }

        public mainPDFL.CampoCoordinate Cognome
        {
            get { 
                if (m_strCognome.X == 0)
                    m_strCognome.X = 180;
                if (m_strCognome.Y == 0)
                    m_strCognome.Y = 660;
                m_strCognome.FontSize = 12;
                return m_strCognome; }
            set { m_strCognome = value; }
        }

        /// <summary>
        /// Defaults to X 960, Y 390, just above the causale row at Y 440, where CausaleA also
        /// starts at X 960.
        /// </summary>
        public mainPDFL.CampoCoordinate UfficioOperativo
        {
            get { 
                if (m_strUfficioOperativo.X == 0)
                    m_strUfficioOperativo.X = 960;
                if (m_strUfficioOperativo.Y == 0)
                    m_strUfficioOperativo.Y = 390;
                m_strUfficioOperativo.FontSize = 12;
                return m_strUfficioOperativo;
            }
            set { m_strUfficioOperativo = value; }
        }

        /// <summary>
        /// Reading this property also recomputes the F/V mark through setCheckCP, as reading
        /// PartitaIVA does. Both default to X 1120, Y 1410.
        /// </summary>
        public mainPDFL.CampoCoordinate CodiceFiscale
        {
            get { 
                if (m_strCodiceFiscale.X == 0)
                    m_strCodiceFiscale.X = 1120;
                if (m_strCodiceFiscale.Y == 0)
                    m_strCodiceFiscale.Y = 1410;
                m_strCodiceFiscale.FontSize = 12;
                setCheckCP();
                return m_strCodiceFiscale; }
            set { m_strCodiceFiscale = value; }
        }

        /// <summary>
        /// Shares CodiceFiscale's default slot. printDocument writes both at their own positions,
        /// which coincide unless one of them is moved.
        /// </summary>
        public mainPDFL.CampoCoordinate PartitaIVA
        {
            get { 
                if (m_strPartitaIva.X == 0)
                    m_strPartitaIva.X = 1120;
                if (m_strPartitaIva.Y == 0)
                    m_strPartitaIva.Y = 1410;
                m_strPartitaIva.FontSize = 12;
                setCheckCP();
                return m_strPartitaIva; }
            set { m_strPartitaIva = value; } 
        }

        /// <summary>
        /// Tariffa and MarcaOperativa print at font 20 on the Y 210 row, shared with Targa at font
        /// 22 and the vehicle type at font 20.
        /// </summary>
        public mainPDFL.CampoCoordinate Tariffa
        {
            get { 
                if (m_strTariffa.X == 0)
                    m_strTariffa.X = 845;
                if (m_strTariffa.Y == 0)
                    m_strTariffa.Y = 210;
                m_strTariffa.FontSize = 20;
                return m_strTariffa; 
            }
            set { m_strTariffa = value; }
        }

        public mainPDFL.CampoCoordinate MarcaOperativa
        {
            get { 
                if (m_strMarcaOperativa.X == 0)
                    m_strMarcaOperativa.X = 180 ;
                if (m_strMarcaOperativa.Y == 0)
                    m_strMarcaOperativa.Y = 210;
                m_strMarcaOperativa.FontSize = 20;
                return m_strMarcaOperativa; }
            set { m_strMarcaOperativa = value; }
        }

        /// <summary>
        /// Sits on the Y 740 row with Nome, at X 1740.
        /// </summary>
        public mainPDFL.CampoCoordinate TipoSocieta
        {
            get { 
                if (m_strTipoSocieta.X == 0)
                    m_strTipoSocieta.X = 1740;
                if (m_strTipoSocieta.Y == 0)
                    m_strTipoSocieta.Y = 740;
                m_strTipoSocieta.FontSize = 12;
                return m_strTipoSocieta; 
            }
            set { m_strTipoSocieta = value; }
        }

        public mainPDFL.CampoCoordinate CausaleAggiornamento
        {
            get { 
                if (m_strCausaleAggiornamento.X == 0)
                    m_strCausaleAggiornamento.X = 1820;
                if (m_strCausaleAggiornamento.Y == 0)
                    m_strCausaleAggiornamento.Y = 980;
                m_strCausaleAggiornamento.FontSize = 12;
                return m_strCausaleAggiornamento; 
            }
            set { m_strCausaleAggiornamento = value; }
        }

        /// <summary>
        /// A non-empty codice fiscale wins over a partita IVA. When both are empty the previous
        /// letter is kept, but the font and the position X 1040, Y 1410 are always reset.
        /// </summary>
        void setCheckCP()
        {
            if (m_strCodiceFiscale.Valore.Length > 0)
            {
                m_strCheckCP.Valore = "F";
            }
            else if (m_strPartitaIva.Valore.Length > 0)
            {
                m_strCheckCP.Valore = "V"; 
            }
            m_strCheckCP.FontSize = 12;
            m_strCheckCP.X = 1040;
            m_strCheckCP.Y = 1410;
        }

        /// <summary>
        /// Reading this splits a multi-character value. For example, "AB" leaves "A" here at X 960
        /// and puts "B" in m_strCausaleA2 at X 1000, font 8; with "ABC" the "C" is dropped. The
        /// split is stored, so later reads see one character and leave A2 untouched.
        /// </summary>
        public mainPDFL.CampoCoordinate CausaleA
        {
            get
            {
                if (m_strCausaleA.X == 0)
                    m_strCausaleA.X = 960;
                if (m_strCausaleA.Y == 0)
                    m_strCausaleA.Y = 440;
                m_strCausaleA.FontSize = 12; 
                if (m_strCausaleA.Valore.Length > 1)
                {
                    m_strCausaleA2.Valore = m_strCausaleA.Valore.Substring(1, 1);
                    m_strCausaleA.Valore = m_strCausaleA.Valore.Substring(0, 1);
                    m_strCausaleA2.X = 1000;
                    m_strCausaleA2.Y = 440;
                    m_strCausaleA2.FontSize = 8;
                }
                return m_strCausaleA; 
            }
            set { m_strCausaleA = value; }
        }

        /// <summary>
        /// Same split as CausaleA, with X 1070 for the first character and X 1110 for the second.
        /// </summary>
        public mainPDFL.CampoCoordinate CausaleB
        {
            get
            {
                if (m_strCausaelB.X == 0)
                    m_strCausaelB.X = 1070;
                if (m_strCausaelB.Y == 0)
                    m_strCausaelB.Y = 440;
                m_strCausaelB.FontSize = 12;
                if (m_strCausaelB.Valore.Length > 1)
                {
                    m_strCausaelB2.Valore = m_strCausaelB.Valore.Substring(1, 1);
                    m_strCausaelB.Valore = m_strCausaelB.Valore.Substring(0, 1);
                    m_strCausaelB2.X = 1110;
                    m_strCausaelB2.Y = 440;
                    m_strCausaelB2.FontSize = 8;
                }
                return m_strCausaelB;
            }
            set { m_strCausaelB = value; }
        }


        /// <summary>
        /// printDocument prints Comune, Provincia, Indirizzo and Cap from this object, and puts the
        /// house number in front of Indirizzo.
        /// </summary>
        public mainPDFL.clsDatiResidenza DatiResidenza
        {
            // Cap defaults to Y 900, while Comune and Provincia default to 910. printDocument uses
            // the backing object, so these positions apply only if this getter ran beforehand.
            get
            {
                if (m_objDatiResidenza.Comune.X == 0)
                    m_objDatiResidenza.Comune.X = 180;
                if (m_objDatiResidenza.Comune.Y == 0)
                    m_objDatiResidenza.Comune.Y = 910;
                m_objDatiResidenza.Comune.FontSize = 12; 
                if (m_objDatiResidenza.Provincia.X == 0)
                    m_objDatiResidenza.Provincia.X = 1090;
                if (m_objDatiResidenza.Provincia.Y == 0)
                    m_objDatiResidenza.Provincia.Y = 910;
                m_objDatiResidenza.Provincia.FontSize = 12; 
                if (m_objDatiResidenza.Indirizzo.X == 0)
                    m_objDatiResidenza.Indirizzo.X = 180;
                if (m_objDatiResidenza.Indirizzo.Y == 0)
                    m_objDatiResidenza.Indirizzo.Y = 1000;
                m_objDatiResidenza.Indirizzo.FontSize = 12;
                if (m_objDatiResidenza.Cap.X == 0)
                    m_objDatiResidenza.Cap.X = 1280;
                if (m_objDatiResidenza.Cap.Y == 0)
                    m_objDatiResidenza.Cap.Y = 900;
                m_objDatiResidenza.Cap.FontSize = 12;
                return m_objDatiResidenza; 
            }
            set { m_objDatiResidenza = value; }
        }

        /// <summary>
        /// Four birth fields on one row at Y 830, ordered by default X: date 180, state 470,
        /// province 650, place 780. The defaults apply only when this getter is read.
        /// </summary>
        public mainPDFL.clsDatiNascita DatiNascita
        {
            get { 
                if (m_objDatiNascita.DataNascita.X == 0)
                    m_objDatiNascita.DataNascita.X = 180;
                if (m_objDatiNascita.DataNascita.Y == 0)
                    m_objDatiNascita.DataNascita.Y = 830;
                m_objDatiNascita.DataNascita.FontSize = 12;
                if (m_objDatiNascita.Stato.X == 0)
                    m_objDatiNascita.Stato.X = 470;
                if (m_objDatiNascita.Stato.Y == 0)
                    m_objDatiNascita.Stato.Y = 830;
                m_objDatiNascita.Stato.FontSize = 12;
                if (m_objDatiNascita.Provincia.X == 0)
                    m_objDatiNascita.Provincia.X = 650;
                if (m_objDatiNascita.Provincia.Y == 0)
                    m_objDatiNascita.Provincia.Y = 830;
                m_objDatiNascita.Provincia.FontSize = 12;
                if (m_objDatiNascita.Luogo.X == 0)
                    m_objDatiNascita.Luogo.X = 780;
                if (m_objDatiNascita.Luogo.Y == 0)
                    m_objDatiNascita.Luogo.Y = 830;
                m_objDatiNascita.Luogo.FontSize = 12;
                return m_objDatiNascita; 
            }
            set { m_objDatiNascita = value; }
        }

        /// <summary>
        /// Besides setting defaults, every read changes data: it may set the foreign-vehicle mark,
        /// shortens the previous owner's surname and clears CodiceCIC. printDocument prints every
        /// CampoCoordinate property of this object by reflection, including any still at X and Y
        /// zero if this getter never ran.
        /// </summary>
        public mainPDFL.clsDatiVeicolo DatiVeicolo
        {
            get {

                if (m_objDatiVeicolo.TargaPrecedente.X == 0)
                    m_objDatiVeicolo.TargaPrecedente.X = 200;
                if (m_objDatiVeicolo.TargaPrecedente.Y == 0)
                    m_objDatiVeicolo.TargaPrecedente.Y = 1410;
                m_objDatiVeicolo.TargaPrecedente.FontSize = 12;
                
                if (m_objDatiVeicolo.NazionePrecedente.X == 0)
                    m_objDatiVeicolo.NazionePrecedente.X = 645;
                if (m_objDatiVeicolo.NazionePrecedente.Y == 0)
                    m_objDatiVeicolo.NazionePrecedente.Y = 1410;
                m_objDatiVeicolo.NazionePrecedente.FontSize = 12;

                // A non-empty previous nation sets "E" at X 555, Y 1410, between the previous
                // plate (X 200) and nation (X 645) on the same row.
                if (m_objDatiVeicolo.NazionePrecedente.Valore.Length > 0)
                {
                    m_strCheckVeicoloEstero.Valore = "E";
                    m_strCheckVeicoloEstero.X = 555;
                    m_strCheckVeicoloEstero.Y = 1410;
                    m_strCheckVeicoloEstero.FontSize = 12;
                }

                if (m_objDatiVeicolo.CognomeProprietarioPrecedente.X == 0)
                    m_objDatiVeicolo.CognomeProprietarioPrecedente.X = 820;
                if (m_objDatiVeicolo.CognomeProprietarioPrecedente.Y == 0)
                    m_objDatiVeicolo.CognomeProprietarioPrecedente.Y = 1410;
                // Keeps at most the first four characters and stores the cut, so "ABCDEF" becomes
                // "ABCD". A value of four characters or fewer is unchanged.
                if (m_objDatiVeicolo.CognomeProprietarioPrecedente.Valore.Length > 0)
                    m_objDatiVeicolo.CognomeProprietarioPrecedente.Valore = 
                        m_objDatiVeicolo.CognomeProprietarioPrecedente.Valore.Substring(0, Math.Min(4, m_objDatiVeicolo.CognomeProprietarioPrecedente.Valore.Length));
                m_objDatiVeicolo.CognomeProprietarioPrecedente.FontSize = 12;

                if (m_objDatiVeicolo.TipoVeicolo.X == 0)
                    m_objDatiVeicolo.TipoVeicolo.X = 1210;
                if (m_objDatiVeicolo.TipoVeicolo.Y == 0)
                    m_objDatiVeicolo.TipoVeicolo.Y = 210;
                m_objDatiVeicolo.TipoVeicolo.FontSize = 20;
                if (m_objDatiVeicolo.NumeroComproprietari.X == 0)
                    m_objDatiVeicolo.NumeroComproprietari.X = 1190;
                if (m_objDatiVeicolo.NumeroComproprietari.Y == 0)
                    m_objDatiVeicolo.NumeroComproprietari.Y = 1000;
                m_objDatiVeicolo.NumeroComproprietari.FontSize = 12;
                if (m_objDatiVeicolo.FabbricaTipo.X == 0)
                    m_objDatiVeicolo.FabbricaTipo.X = 180;
                if (m_objDatiVeicolo.FabbricaTipo.Y == 0)
                    m_objDatiVeicolo.FabbricaTipo.Y = 1135;
                m_objDatiVeicolo.FabbricaTipo.FontSize = 12;
                if (m_objDatiVeicolo.Classificazione.X == 0)
                    m_objDatiVeicolo.Classificazione.X = 180;
                if (m_objDatiVeicolo.Classificazione.Y == 0)
                    m_objDatiVeicolo.Classificazione.Y = 1220;
                m_objDatiVeicolo.Classificazione.FontSize = 12;
                if (m_objDatiVeicolo.NumeroTelaio.X == 0)
                    m_objDatiVeicolo.NumeroTelaio.X = 180;
                if (m_objDatiVeicolo.NumeroTelaio.Y == 0)
                    m_objDatiVeicolo.NumeroTelaio.Y = 1310;
                m_objDatiVeicolo.NumeroTelaio.FontSize = 12;
                if (m_objDatiVeicolo.AnnoPrimaImmatricolazione.X == 0)
                    m_objDatiVeicolo.AnnoPrimaImmatricolazione.X = 1060;
                if (m_objDatiVeicolo.AnnoPrimaImmatricolazione.Y == 0)
                    m_objDatiVeicolo.AnnoPrimaImmatricolazione.Y = 1310;
                m_objDatiVeicolo.AnnoPrimaImmatricolazione.FontSize = 12;
                if (m_objDatiVeicolo.Omologazione.X == 0)
                    m_objDatiVeicolo.Omologazione.X = 940;
                if (m_objDatiVeicolo.Omologazione.Y == 0)
                    m_objDatiVeicolo.Omologazione.Y = 1220;
                m_objDatiVeicolo.Omologazione.FontSize = 12;
                if (m_objDatiVeicolo.CategoriaMacchinaAgricola.X == 0)
                    m_objDatiVeicolo.CategoriaMacchinaAgricola.X = 1620;
                if (m_objDatiVeicolo.CategoriaMacchinaAgricola.Y == 0)
                    m_objDatiVeicolo.CategoriaMacchinaAgricola.Y = 1220;
                m_objDatiVeicolo.CategoriaMacchinaAgricola.FontSize = 12;

                // CodiceCIC is emptied on every read, so it prints blank whatever the caller set,
                // yet the reflection loop still writes it.
                m_objDatiVeicolo.CodiceCIC.Valore = "";
                if (m_objDatiVeicolo.CodiceUso.X == 0)
                    m_objDatiVeicolo.CodiceUso.X = 1740;
                if (m_objDatiVeicolo.CodiceUso.Y == 0)
                    m_objDatiVeicolo.CodiceUso.Y = 1220;
                m_objDatiVeicolo.CodiceUso.FontSize = 12;
                if (m_objDatiVeicolo.CodiceAntifalsificazione.X == 0)
                    m_objDatiVeicolo.CodiceAntifalsificazione.X = 1210;
                if (m_objDatiVeicolo.CodiceAntifalsificazione.Y == 0)
                    m_objDatiVeicolo.CodiceAntifalsificazione.Y = 1310;
                m_objDatiVeicolo.CodiceAntifalsificazione.FontSize = 12;
                if (m_objDatiVeicolo.Potenza.X == 0)
                    m_objDatiVeicolo.Potenza.X = 1490;
                if (m_objDatiVeicolo.Potenza.Y == 0)
                    m_objDatiVeicolo.Potenza.Y = 1310;
                m_objDatiVeicolo.Potenza.FontSize = 12;
                m_objDatiVeicolo.Potenza.Valore = m_objDatiVeicolo.Potenza.Valore;
                if (m_objDatiVeicolo.PotenzaFiscale.X == 0)
                    m_objDatiVeicolo.PotenzaFiscale.X = 300;
                if (m_objDatiVeicolo.PotenzaFiscale.Y == 0)
                    m_objDatiVeicolo.PotenzaFiscale.Y = 1570;
                m_objDatiVeicolo.PotenzaFiscale.FontSize = 12;
                if (m_objDatiVeicolo.CodicePres.X == 0)
                    m_objDatiVeicolo.CodicePres.X = 450;
                if (m_objDatiVeicolo.CodicePres.Y == 0)
                    m_objDatiVeicolo.CodicePres.Y = 1570;
                m_objDatiVeicolo.CodicePres.FontSize = 12;
                if (m_objDatiVeicolo.CodiceCarrozzeria.X == 0)
                    m_objDatiVeicolo.CodiceCarrozzeria.X = 540;
                if (m_objDatiVeicolo.CodiceCarrozzeria.Y == 0)
                    m_objDatiVeicolo.CodiceCarrozzeria.Y = 1570;
                m_objDatiVeicolo.CodiceCarrozzeria.FontSize = 12;
                if (m_objDatiVeicolo.NumeroPostiAnteriori.X == 0)
                    m_objDatiVeicolo.NumeroPostiAnteriori.X = 660;
                if (m_objDatiVeicolo.NumeroPostiAnteriori.Y == 0)
                    m_objDatiVeicolo.NumeroPostiAnteriori.Y = 1570;
                m_objDatiVeicolo.NumeroPostiAnteriori.FontSize = 12;
                if (m_objDatiVeicolo.NumeroPostiTotali.X == 0)
                    m_objDatiVeicolo.NumeroPostiTotali.X = 750;
                if (m_objDatiVeicolo.NumeroPostiTotali.Y == 0)
                    m_objDatiVeicolo.NumeroPostiTotali.Y = 1570;
                m_objDatiVeicolo.NumeroPostiTotali.FontSize = 12;
                if (m_objDatiVeicolo.Lunghezza.X == 0)
                    m_objDatiVeicolo.Lunghezza.X = 910;
                if (m_objDatiVeicolo.Lunghezza.Y == 0)
                    m_objDatiVeicolo.Lunghezza.Y = 1570;
                m_objDatiVeicolo.Lunghezza.FontSize = 12;
                if (m_objDatiVeicolo.Larghezza.X == 0)
                    m_objDatiVeicolo.Larghezza.X = 1160;
                if (m_objDatiVeicolo.Larghezza.Y == 0)
                    m_objDatiVeicolo.Larghezza.Y = 1570;
                m_objDatiVeicolo.Larghezza.FontSize = 12;
                if (m_objDatiVeicolo.SbalzoPosteriore.X == 0)
                    m_objDatiVeicolo.SbalzoPosteriore.X = 1350;
                if (m_objDatiVeicolo.SbalzoPosteriore.Y == 0)
                    m_objDatiVeicolo.SbalzoPosteriore.Y = 1570;
                m_objDatiVeicolo.SbalzoPosteriore.FontSize = 12;
                if (m_objDatiVeicolo.Tara.X == 0)
                    m_objDatiVeicolo.Tara.X = 180;
                if (m_objDatiVeicolo.Tara.Y == 0)
                    m_objDatiVeicolo.Tara.Y = 1660;
                m_objDatiVeicolo.Tara.FontSize = 12;
                if (m_objDatiVeicolo.MassaComplessiva.X == 0)
                    m_objDatiVeicolo.MassaComplessiva.X = 430;
                if (m_objDatiVeicolo.MassaComplessiva.Y == 0)
                    m_objDatiVeicolo.MassaComplessiva.Y = 1660;
                m_objDatiVeicolo.MassaComplessiva.FontSize = 12;
                if (m_objDatiVeicolo.RapportoPonte.X == 0)
                    m_objDatiVeicolo.RapportoPonte.X = 800;
                if (m_objDatiVeicolo.RapportoPonte.Y == 0)
                    m_objDatiVeicolo.RapportoPonte.Y = 1660;
                m_objDatiVeicolo.RapportoPonte.FontSize = 12;
                if (m_objDatiVeicolo.MassaRimorchiabile.X == 0)
                    m_objDatiVeicolo.MassaRimorchiabile.X = 1040;
                if (m_objDatiVeicolo.MassaRimorchiabile.Y == 0)
                    m_objDatiVeicolo.MassaRimorchiabile.Y = 1660;
                m_objDatiVeicolo.MassaRimorchiabile.FontSize = 12;
                if (m_objDatiVeicolo.AvanzamentoRalla.X == 0)
                    m_objDatiVeicolo.AvanzamentoRalla.X = 1310;
                if (m_objDatiVeicolo.AvanzamentoRalla.Y == 0)
                    m_objDatiVeicolo.AvanzamentoRalla.Y = 1660;
                m_objDatiVeicolo.AvanzamentoRalla.FontSize = 12;
                if (m_objDatiVeicolo.NumeroAssi.X == 0)
                    m_objDatiVeicolo.NumeroAssi.X = 1490;
                if (m_objDatiVeicolo.NumeroAssi.Y == 0)
                    m_objDatiVeicolo.NumeroAssi.Y = 1660;
                m_objDatiVeicolo.NumeroAssi.FontSize = 12;
                if (m_objDatiVeicolo.Interasse1.X == 0)
                    m_objDatiVeicolo.Interasse1.X = 1590;
                if (m_objDatiVeicolo.Interasse1.Y == 0)
                    m_objDatiVeicolo.Interasse1.Y = 1660;
                m_objDatiVeicolo.Interasse1.FontSize = 12;
                if (m_objDatiVeicolo.Interasse2.X == 0)
                    m_objDatiVeicolo.Interasse2.X = 180;
                if (m_objDatiVeicolo.Interasse2.Y == 0)
                    m_objDatiVeicolo.Interasse2.Y = 1750;
                m_objDatiVeicolo.Interasse2.FontSize = 12;
                if (m_objDatiVeicolo.Interasse3.X == 0)
                    m_objDatiVeicolo.Interasse3.X = 390;
                if (m_objDatiVeicolo.Interasse3.Y == 0)
                    m_objDatiVeicolo.Interasse3.Y = 1750;
                m_objDatiVeicolo.Interasse3.FontSize = 12;
                if (m_objDatiVeicolo.Interasse4.X == 0)
                    m_objDatiVeicolo.Interasse4.X = 590;
                if (m_objDatiVeicolo.Interasse4.Y == 0)
                    m_objDatiVeicolo.Interasse4.Y = 1750;
                m_objDatiVeicolo.Interasse4.FontSize = 12;
                if (m_objDatiVeicolo.PortataPotenziale.X == 0)
                    m_objDatiVeicolo.PortataPotenziale.X = 800;
                if (m_objDatiVeicolo.PortataPotenziale.Y == 0)
                    m_objDatiVeicolo.PortataPotenziale.Y = 1750;
                m_objDatiVeicolo.PortataPotenziale.FontSize = 12;
                if (m_objDatiVeicolo.MassaPotenzialeComplessiva.X == 0)
                    m_objDatiVeicolo.MassaPotenzialeComplessiva.X = 1040;
                if (m_objDatiVeicolo.MassaPotenzialeComplessiva.Y == 0)
                    m_objDatiVeicolo.MassaPotenzialeComplessiva.Y = 1750;
                m_objDatiVeicolo.MassaPotenzialeComplessiva.FontSize = 12;
                if (m_objDatiVeicolo.IntegrazioneFabbricaTipo.X == 0)
                    m_objDatiVeicolo.IntegrazioneFabbricaTipo.X = 180;
                if (m_objDatiVeicolo.IntegrazioneFabbricaTipo.Y == 0)
                    m_objDatiVeicolo.IntegrazioneFabbricaTipo.Y = 1840;
                m_objDatiVeicolo.IntegrazioneFabbricaTipo.FontSize = 12;
                if (m_objDatiVeicolo.VelocitaMassima.X == 0)
                    m_objDatiVeicolo.VelocitaMassima.X = 1030;
                if (m_objDatiVeicolo.VelocitaMassima.Y == 0)
                    m_objDatiVeicolo.VelocitaMassima.Y = 1840;
                m_objDatiVeicolo.VelocitaMassima.FontSize = 12;
                if (m_objDatiVeicolo.MarcaOperativaPrecedente.X == 0)
                    m_objDatiVeicolo.MarcaOperativaPrecedente.X = 180;
                if (m_objDatiVeicolo.MarcaOperativaPrecedente.Y == 0)
                    m_objDatiVeicolo.MarcaOperativaPrecedente.Y = 1930;
                m_objDatiVeicolo.MarcaOperativaPrecedente.FontSize = 12;
                if (m_objDatiVeicolo.RapportoPotenzaTara.X == 0)
                    m_objDatiVeicolo.RapportoPotenzaTara.X = 960;
                if (m_objDatiVeicolo.RapportoPotenzaTara.Y == 0)
                    m_objDatiVeicolo.RapportoPotenzaTara.Y = 1930;
                m_objDatiVeicolo.RapportoPotenzaTara.FontSize = 12;

                return m_objDatiVeicolo; 
            }
            set { m_objDatiVeicolo = value; }
        }

        /// <summary>
        /// Only NumeroPatente gets a default, and it is the only licence field printDocument
        /// writes.
        /// </summary>
        public mainPDFL.clsDatiPatente DatiPatente
        {
            get {
                if (m_objDatiPatente.NumeroPatente.X == 0)
                    m_objDatiPatente.NumeroPatente.X = 1590;
                if (m_objDatiPatente.NumeroPatente.Y == 0)
                    m_objDatiPatente.NumeroPatente.Y = 1535;
                m_objDatiPatente.NumeroPatente.FontSize = 12;
                return m_objDatiPatente; 
            }
            set { m_objDatiPatente = value; }
        }


        /// <summary>
        /// Company block from Y 2220 down to 2480, with Denominazione spread over two rows at 2220
        /// and 2310.
        /// </summary>
        public mainPDFL.clsDatiDitta DatiAziendaAgricola
        {
            get {
                if (m_objAziendaAgricola.Denominazione.X == 0)
                    m_objAziendaAgricola.Denominazione.X = 180;
                if (m_objAziendaAgricola.Denominazione.Y == 0)
                    m_objAziendaAgricola.Denominazione.Y = 2220;
                m_objAziendaAgricola.Denominazione.FontSize = 12;
                if (m_objAziendaAgricola.DenominazioneRiga2.X == 0)
                    m_objAziendaAgricola.DenominazioneRiga2.X = 180;
                if (m_objAziendaAgricola.DenominazioneRiga2.Y == 0)
                    m_objAziendaAgricola.DenominazioneRiga2.Y = 2310;
                m_objAziendaAgricola.DenominazioneRiga2.FontSize = 12;
                if(m_objAziendaAgricola.TipoAzienda.X == 0)
                    m_objAziendaAgricola.TipoAzienda.X = 1540;
                if (m_objAziendaAgricola.TipoAzienda.Y == 0)
                    m_objAziendaAgricola.TipoAzienda.Y = 2220;
                m_objAziendaAgricola.TipoAzienda.FontSize = 12;
                if (m_objAziendaAgricola.Comune.X == 0)
                    m_objAziendaAgricola.Comune.X = 180;
                if (m_objAziendaAgricola.Comune.Y == 0)
                    m_objAziendaAgricola.Comune.Y = 2390;
                m_objAziendaAgricola.Comune.FontSize = 12;
                if (m_objAziendaAgricola.Provincia.X == 0)
                    m_objAziendaAgricola.Provincia.X = 1100;
                if (m_objAziendaAgricola.Provincia.Y == 0)
                    m_objAziendaAgricola.Provincia.Y = 2390;
                m_objAziendaAgricola.Provincia.FontSize = 12;
                if (m_objAziendaAgricola.Indirizzo.X == 0)
                    m_objAziendaAgricola.Indirizzo.X = 180;
                if (m_objAziendaAgricola.Indirizzo.Y == 0)
                    m_objAziendaAgricola.Indirizzo.Y = 2480;
                m_objAziendaAgricola.Indirizzo.FontSize = 12;
                // The "U" mark is only set here, never cleared. If TipologiaUMA changes away from
                // UMA after a read, "U" stays in place.
                if(m_objAziendaAgricola.Titolarita.TipologiaUMA == mainPDFL.TipoUMA.UMA)
                    m_objAziendaAgricola.Titolarita.CheckUMA.Valore = "U";
                if (m_objAziendaAgricola.Titolarita.CheckUMA.X == 0)
                    m_objAziendaAgricola.Titolarita.CheckUMA.X = 1730;
                if (m_objAziendaAgricola.Titolarita.CheckUMA.Y == 0)
                    m_objAziendaAgricola.Titolarita.CheckUMA.Y = 2390;
                m_objAziendaAgricola.Titolarita.CheckUMA.FontSize = 12;
                if (m_objAziendaAgricola.Titolarita.Numero.X == 0)
                    m_objAziendaAgricola.Titolarita.Numero.X = 1230;
                if (m_objAziendaAgricola.Titolarita.Numero.Y == 0)
                    m_objAziendaAgricola.Titolarita.Numero.Y = 2480;
                m_objAziendaAgricola.Titolarita.Numero.FontSize = 12;
                if (m_objAziendaAgricola.Titolarita.DataTitolarita.X == 0)
                    m_objAziendaAgricola.Titolarita.DataTitolarita.X = 1540;
                if (m_objAziendaAgricola.Titolarita.DataTitolarita.Y == 0)
                    m_objAziendaAgricola.Titolarita.DataTitolarita.Y = 2480;
                m_objAziendaAgricola.Titolarita.DataTitolarita.FontSize = 12;

                return m_objAziendaAgricola; 
            }
            set { m_objAziendaAgricola = value; }
        }

        /// <summary>
        /// Returns true when DateTime.Parse accepts the text under the current culture. Any
        /// exception, including the one thrown for null, yields false.
        /// </summary>
        private bool isDate(string v_strDate)
        {
            try
            {
                DateTime.Parse(v_strDate);
                return true;
            }
            catch (Exception)
            {
                return false; 
            }
        }


        /// <summary>
        /// Rental block on the Y 2075 row: licence number at X 180, release date at X 700, granting
        /// body at X 980.
        /// </summary>
        public mainPDFL.clsDatiNoleggio DatiNoleggio
        {
            get {
                if (m_objDatiNoleggio.NumeroLicenza.X == 0)
                    m_objDatiNoleggio.NumeroLicenza.X = 180;
                if (m_objDatiNoleggio.NumeroLicenza.Y == 0)
                    m_objDatiNoleggio.NumeroLicenza.Y = 2075;
                m_objDatiNoleggio.NumeroLicenza.FontSize = 12;
                if (m_objDatiNoleggio.DataRilascio.X == 0)
                    m_objDatiNoleggio.DataRilascio.X = 700;
                if (m_objDatiNoleggio.DataRilascio.Y == 0)
                    m_objDatiNoleggio.DataRilascio.Y = 2075;
                m_objDatiNoleggio.DataRilascio.FontSize = 12;
                if (m_objDatiNoleggio.EnteConcedente.X == 0)
                    m_objDatiNoleggio.EnteConcedente.X = 980;
                if (m_objDatiNoleggio.EnteConcedente.Y == 0)
                    m_objDatiNoleggio.EnteConcedente.Y = 2075;
                m_objDatiNoleggio.EnteConcedente.FontSize = 12;
                return m_objDatiNoleggio; 
            }
            set { m_objDatiNoleggio = value; }
        }

        

        
        /// <summary>
        /// Returns 0 on success and 1 after any exception, with the message in Errore. The
        /// m_-prefixed parameters are ordinary arguments: printer name, preview flag, optional page
        /// list, and the offsets passed to initClass.
        /// </summary>
        public int printDocument(string m_strNomeStampante = "", bool m_blnAnteprima = true, 
            List<mainPDFL.OpzioniPagina> v_lstPageDefinition = null, long leftOffset = 0, long topOffset = 0)
        {
            // Cleared first so that Errore never shows an earlier call's message after this call.
            m_strErrore = "";
            try
            {

                // The offsets reach mainPDFL before any document is created.
                m_mainPDFL.initClass(leftOffset, topOffset);
                int[] arrPagine;
                 
                // Template mode: the embedded TT2119 bytes become the base document, and pages 4
                // to 7 each receive the same fields.
                if (m_blnModello && v_lstPageDefinition == null )
                {
                    m_mainPDFL.createDocument("CourierNew",  new MemoryStream(docTemplate.TT2119), 1);
                    arrPagine = new int[]{ 4,5,6,7};
                }
                
                else
                {
                    // Blank mode: a one-page document without a template, where only page 1 is
                    // filled unless a page list follows.
                    m_mainPDFL.createDocument("CourierNew", null, 1);
                    arrPagine = new int[]{ 1 };
                    // With a page list, the template is loaded as a model and a document is
                    // created with the model's page count. Only list entries numbered 4 to 7 are
                    // filled, in list order and with duplicates kept.
                    if (v_lstPageDefinition != null)
                    { int c= 0; 
                        m_mainPDFL.createDocument2WithModel("Courier New", new MemoryStream(docTemplate.TT2119),1);
                        m_mainPDFL.createDocument("CourierNew", null, m_mainPDFL.NumeroPagineModello());

                        foreach (mainPDFL.OpzioniPagina v_objOpzionePagina in v_lstPageDefinition)
                        {
                            if (v_objOpzionePagina.NumeroPagina == 4 || v_objOpzionePagina.NumeroPagina == 5 || v_objOpzionePagina.NumeroPagina == 6 || v_objOpzionePagina.NumeroPagina == 7)
                            {
                                c++;
                                // Array.Resize starts from the one-element {1}, so the first match
                                // overwrites it. For example, pages 2, 5, 7 give {5, 7}, and a
                                // list with none of 4 to 7 leaves {1}.
                                Array.Resize(ref arrPagine, c);
                                arrPagine[c - 1] = v_objOpzionePagina.NumeroPagina;
                            }
                        }
                    }
                }


                // These edits change the values while the pages are filled: "12" and "Via Roma"
                // print as "12, Via Roma", and power 55 prints as "Kw 55". The stored values are
                // put back once the pages are filled.
                string v_strIndirizzoResidenza = m_objDatiResidenza.Indirizzo.Valore;
                string v_strCivicoResidenza = m_objDatiResidenza.Civico.Valore;
                string v_strIndirizzoAzienda = m_objAziendaAgricola.Indirizzo.Valore;
                string v_strCivicoAzienda = m_objAziendaAgricola.Civico.Valore;
                string v_strPotenza = m_objDatiVeicolo.Potenza.Valore;
                // The house number is put in front only when present; an empty Civico leaves
                // Indirizzo unchanged.
                if (!string.IsNullOrEmpty(v_strCivicoResidenza))
                    m_objDatiResidenza.Indirizzo.Valore = v_strCivicoResidenza + ", " + v_strIndirizzoResidenza;
                if (!string.IsNullOrEmpty(v_strCivicoAzienda))
                    m_objAziendaAgricola.Indirizzo.Valore = v_strCivicoAzienda + ", " + v_strIndirizzoAzienda;
                // Emptying both Civico values keeps the house number only inside the joined
                // Indirizzo while pages are filled.
                m_objAziendaAgricola.Civico.Valore = "";
                m_objDatiResidenza.Civico.Valore = "";
                // The prefix is added even when power is empty, so an empty value prints as "Kw ".
                m_objDatiVeicolo.Potenza.Valore = "Kw " + m_objDatiVeicolo.Potenza.Valore;

                // Every selected page gets the full field set at the same coordinates, with
                // setPage called before that page's addText calls.
                foreach (int i in arrPagine)
                {
                    m_mainPDFL.setPage(i);

                    m_mainPDFL.addText(m_strNome, false);
                    m_mainPDFL.addText(m_strCognome, false);
                    m_mainPDFL.addText(m_objDatiNascita.DataNascita, false);
                    m_mainPDFL.addText(m_objDatiNascita.Luogo, false);
                    m_mainPDFL.addText(m_objDatiNascita.Provincia, false);
                    m_mainPDFL.addText(m_objDatiNascita.Stato, false);
                    m_mainPDFL.addText(m_objDatiResidenza.Comune, false);
                    m_mainPDFL.addText(m_objDatiResidenza.Provincia, false);
                    m_mainPDFL.addText(m_objDatiResidenza.Indirizzo, false);
                    m_mainPDFL.addText(m_objDatiResidenza.Cap, false);
                    m_mainPDFL.addText(m_strUfficioOperativo, false);
                    // CausaleA and CausaleB are read through their getters, so the split into A2
                    // and B2 happens before those two fields are written just below.
                    m_mainPDFL.addText(CausaleA, false);
                    m_mainPDFL.addText(CausaleB, false);
                    m_mainPDFL.addText(m_strCausaleA2, false);
                    m_mainPDFL.addText(m_strCausaelB2, false);
                    m_mainPDFL.addText(m_strCausaleAggiornamento, false);
                    m_mainPDFL.addText(m_strTipoSocieta, false);
                    // Reading CodiceFiscale and PartitaIVA runs setCheckCP, so m_strCheckCP holds
                    // the current F or V letter when it is written after them.
                    m_mainPDFL.addText(CodiceFiscale, false);
                    m_mainPDFL.addText(PartitaIVA, false);
                    m_mainPDFL.addText(m_strCheckCP, false);
                    m_mainPDFL.addText(m_strCheckTipoUso, false);
                    m_mainPDFL.addText(m_strTipologiaContoTerzi, false);
                    m_mainPDFL.addText(m_strMarcaOperativa, false);
                    m_mainPDFL.addText(m_strTariffa, false);
                    m_mainPDFL.addText(m_strCheckVeicoloEstero, false);
                    m_mainPDFL.addText(m_objDatiPatente.NumeroPatente, false);

                    // Writes every public property of the Titolarita object whose type name
                    // contains CampoCoordinate. Fields and other property types are skipped, so a
                    // new property of that type is printed without changing this method.
                    foreach ( System.Reflection.PropertyInfo v_fieldInfo in m_objAziendaAgricola.Titolarita.GetType().GetProperties())
                    {
                        if (v_fieldInfo.PropertyType.ToString().Contains("CampoCoordinate"))
                            m_mainPDFL.addText((mainPDFL.CampoCoordinate)v_fieldInfo.GetValue(m_objAziendaAgricola.Titolarita, null), false);
                    }

                    // Same scan over the company object, whose Indirizzo already carries the
                    // joined house number at this point.
                    foreach (System.Reflection.PropertyInfo v_fieldInfo in m_objAziendaAgricola.GetType().GetProperties())
                    {
                        if (v_fieldInfo.PropertyType.ToString().Contains("CampoCoordinate"))
                            m_mainPDFL.addText((mainPDFL.CampoCoordinate)v_fieldInfo.GetValue(m_objAziendaAgricola, null), false);
                    }

                    // Vehicle scan. It picks up Potenza with its Kw prefix, and, if DatiVeicolo
                    // was read, the emptied CodiceCIC and the surname cut to four characters.
                    foreach (System.Reflection.PropertyInfo v_fieldInfo in m_objDatiVeicolo.GetType().GetProperties())
                    {
                        if (v_fieldInfo.PropertyType.ToString().Contains("CampoCoordinate"))
                            m_mainPDFL.addText((mainPDFL.CampoCoordinate)v_fieldInfo.GetValue(m_objDatiVeicolo, null), false);
                    }

                    m_mainPDFL.addText(m_strTarga, false);
                    m_mainPDFL.addText(m_objDatiNoleggio.NumeroLicenza, false);
                    m_mainPDFL.addText(m_objDatiNoleggio.EnteConcedente, false);
                    m_mainPDFL.addText(m_objDatiNoleggio.DataRilascio, false);
                }

                // Restoring happens before saveDoc, so the object holds the caller's values again
                // even though the file is written afterwards.
                m_objDatiResidenza.Indirizzo.Valore = v_strIndirizzoResidenza;
                m_objDatiResidenza.Civico.Valore = v_strCivicoResidenza;
                m_objAziendaAgricola.Indirizzo.Valore = v_strIndirizzoAzienda;
                m_objAziendaAgricola.Civico.Valore = v_strCivicoAzienda;
                m_objDatiVeicolo.Potenza.Valore = v_strPotenza;

                // The same page list used above for page selection is also handed to saveDoc.
                m_mainPDFL.saveDoc(m_strPathTemp, v_lstPageDefinition);
                // Prints the saved file from disk with the caller's printer name and preview flag.
                m_mainPDFL.printDirectly(m_strNomeStampante, m_blnAnteprima, m_strPathTemp, 0, 0);
                // Reached only on the success path; an exception goes straight to the catch, which
                // fills Errore and returns 1.
                m_mainPDFL.destroyClass();

                return 0;

            }
            catch (Exception oErr) { m_strErrore = oErr.Message; return 1; }
        }

    }
}
