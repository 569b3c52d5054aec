/*
 * Declares a one-method printing contract; callers pass a printer name, a preview flag, page
 * options and offsets, and get an int back.
 */
using Aspose.Pdf;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace GestioneStampeAspose
{
    interface intDefMethod
    {
        /// <summary>
        /// Callers omitting arguments get preview on, an empty printer name, a null page list and
        /// zero offsets.
        /// </summary>
        int printDocument(
            string m_strNomeStampante = "",
            Boolean m_blnAnteprima = true,
            List<mainPDFL.OpzioniPagina> v_lstPageDefinition = null,
            long leftOffset = 0, long topOffset = 0
        );
    }
}
