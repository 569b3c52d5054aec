using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace GestioneStampeAspose
{
	/// <summary>
	/// Prints only the template. It adds no text fields, so the output is whatever createDocument
	/// and the optional model produce.
	/// </summary>
	public class clsTT954I : intDefMethod
	{
		/// <summary>
		/// Indica se la stampa deve essere effettuata su moduli continui
		/// o su modelli post-definiti
		/// </summary>
		private bool m_blnModello;

		//definizione della classe di stampa
		private mainPDFL m_mainPDFL = new mainPDFL();

		private string m_strPathTemp = "";
		private string m_strErrore = "";

		public clsTT954I(string v_strPathTemp)
		{
			m_blnModello = false;
			m_strPathTemp = v_strPathTemp + "\\temp.pdf";
		}
		
		public clsTT954I(string v_strPathTemp, bool v_flagModello)
		{
			m_blnModello = v_flagModello;
			m_strPathTemp = v_strPathTemp + "\\temp.pdf";
		}


		public string Errore	
		{
			get	{return	m_strErrore;}
			// Any assignment clears the message; the assigned value is ignored.
			set {m_strErrore = "";}
		}

        public int printDocument(string m_strNomeStampante = "", bool m_blnAnteprima = true, List<mainPDFL.OpzioniPagina> v_lstPageDefinition = null, long leftOffset = 0L, long topOffset = 0L)
		{
			m_strErrore = "";
			try
			{
                //settaggio del left e top offset delle coordinate per l'accollo
                m_mainPDFL.initClass(leftOffset, topOffset);

				//se la stampa è richiesta su modelli pre-stampati non è
				//necessario creare alcuna struttura
				if (m_blnModello)
				{
					//creazione del documento PDF
					m_mainPDFL.createDocument("CourierNew", new MemoryStream(docTemplate.DTT954I), 1);
				}
				else
				{
					//creazione del documento PDF
					m_mainPDFL.createDocument("CourierNew", null, 1);
				    
                    //Se v_lstPageDefinition != null significa che si sta stampando un documento su modulo post-definito
                    //quindi dopo aver creato il documento dinamico lo accodiamo alla lista dei moduli pre-stampati, in modo tale
                    //da avere tutti i documenti disponibili per la POST !!!
                    if (v_lstPageDefinition != null)
                    {
                        // Must precede the next line, so NumeroPagineModello counts the pages of
                        // this model.
                        m_mainPDFL.createDocument2WithModel("Courier New", new MemoryStream(docTemplate.DTT954I), 1);
                        m_mainPDFL.createDocument("CourierNew", null, m_mainPDFL.NumeroPagineModello());
                    }
                }


                //salvataggio del documento dinamico
				m_mainPDFL.saveDoc(m_strPathTemp, v_lstPageDefinition);
				
				//Stampa del documento
				m_mainPDFL.printDirectly(m_strNomeStampante, m_blnAnteprima, m_strPathTemp, 0L, 0L);
				
				//distruzione della reference
                m_mainPDFL.destroyClass();
				return 0;
				
			}
			catch(Exception e)
			{
				m_strErrore = e.Message;
				return 1;
			}
		}
	}
}
