/*
 * A dialog that names a preset schema given by its caller. On confirm it writes the trimmed name
 * into that same object, passes the object to SchemaConfermato subscribers and closes.
 */
using System.Windows;

namespace PhotoManager
{
    public partial class AggiungiSchema : Window
    {
        public delegate void HandlerSchemaConfermato(PresetsSchema v_objSchemaSelezionato);
        public event HandlerSchemaConfermato SchemaConfermato;

        private PresetsSchema m_objPresetsSchema;

        public AggiungiSchema(PresetsSchema v_objPresetsSchema)
        {
            InitializeComponent();
            m_objPresetsSchema = v_objPresetsSchema;
        }

        private void btnConferma_Click(object sender, RoutedEventArgs e)
        {
            // Un nome vuoto non salva nulla: il dialogo resta aperto.
            if (txtNomePresets.Text.Trim().Length == 0)
            {
                return;
            }
            m_objPresetsSchema.NOME_PRESETS = txtNomePresets.Text.Trim();
            // The handler is copied to a local first, so a subscriber leaving between the null
            // check and the call cannot turn it null.
            HandlerSchemaConfermato hdlSchemaConfermato = SchemaConfermato;
            if (hdlSchemaConfermato != null)
            {
                hdlSchemaConfermato(m_objPresetsSchema);
            }
            Close();
        }
    }
}
