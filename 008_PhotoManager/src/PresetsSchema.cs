/*
 * Holds one named crop preset (optional photo and signature margins, zoom and quarter-turn
 * rotation) and shows it by name in the preset list.
 */
using System.Windows;

namespace PhotoManager
{
    public class PresetsSchema
    {
       public string NOME_PRESETS;
       public Thickness? MARGINI_FIRMA = null;
       public Thickness? MARGINI_FOTO = null;
       /// <summary>
       /// A zoom of 0 means the preset saved none, so applying it keeps the current zoom.
       /// </summary>
       public double ZOOM_FOTO = 0;
       public double ZOOM_FIRMA = 0;
       public uint ROTAZIONE_FIRMA = 0;
       public uint ROTAZIONE_FOTO = 0;

       // The preset list shows each preset by its name.
       public override string ToString()
       {
           return NOME_PRESETS;
       }
    }
}
