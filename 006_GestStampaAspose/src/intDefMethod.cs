/*
 * Declares one print contract whose implementers print a document and return an integer.
 */
using System;
using System.Collections.Generic;


namespace GestStampaAspose
{
    interface intDefMethod
    {
        /// <summary>
        /// Defaults give preview on, a null page list and zero offsets.
        /// </summary>
        int printDocument(string m_strNomeStampante = "", Boolean m_blnAnteprima = true, List<mainPDFL.OpzioniPagina> v_lstPageDefinition = null, long leftOffset = 0, long topOffset = 0);
    }
}
