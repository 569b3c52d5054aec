using Microsoft.Win32;
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

// One file compiled into both interop controls (002 by its glob, 003 by a linked Compile item).
// The classes sit in the global namespace so each control finds them from its own namespace.

/// <summary>
/// Writes and removes the registry keys that let a COM host (VB6 and the like) see a .NET
/// UserControl as an ActiveX control. Called from the controls' ComRegisterFunction and
/// ComUnregisterFunction.
/// </summary>
internal static class ComRegistration
{
    private const string MiscStatusValue = "131457";

    internal static void RegisterControl(Type t)
    {
        using (RegistryKey keyClsid = Registry.ClassesRoot.CreateSubKey(@"CLSID\" + t.GUID.ToString("B")))
        {
            keyClsid.CreateSubKey("Control").Close();
            using (RegistryKey keyMisc = keyClsid.CreateSubKey("MiscStatus"))
            {
                keyMisc.SetValue("", MiscStatusValue);
            }
            using (RegistryKey keyTypeLib = keyClsid.CreateSubKey("TypeLib"))
            {
                keyTypeLib.SetValue("", GetTypeLibGuid(t.Assembly).ToString("B"));
            }
            using (RegistryKey keyVersion = keyClsid.CreateSubKey("Version"))
            {
                Version v_version = t.Assembly.GetName().Version;
                keyVersion.SetValue("", v_version.Major + "." + v_version.Minor);
            }
        }
    }

    internal static void UnregisterControl(Type t)
    {
        using (RegistryKey keyClsid = Registry.ClassesRoot.OpenSubKey(@"CLSID\" + t.GUID.ToString("B"), true))
        {
            if (keyClsid == null)
            {
                return;
            }
            foreach (string strSubKey in new[] { "Control", "MiscStatus", "TypeLib", "Version" })
            {
                keyClsid.DeleteSubKeyTree(strSubKey, false);
            }
        }
    }

    // The type library takes the id that regasm registers it under; where the runtime does not
    // implement Marshal.GetTypeLibGuidForAssembly (Mono), a Guid fixed by the assembly's name.
    private static Guid GetTypeLibGuid(Assembly asm)
    {
        try
        {
            return Marshal.GetTypeLibGuidForAssembly(asm);
        }
        catch (NotImplementedException)
        {
            using (MD5 md5 = MD5.Create())
            {
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(asm.GetName().Name)));
            }
        }
    }
}

/// <summary>
/// Colour and focus helpers for interop UserControls. Colours go through ColorTranslator, so no
/// AxHost or user32 call is needed.
/// </summary>
internal static class ActiveXControlHelpers
{
    // An OLE colour 0x800000nn names the Win32 system colour of index nn (COLOR_SCROLLBAR = 0 ...).
    // Mono's ColorTranslator reads it as a plain RGB value, so system colours are mapped here.
    private static readonly KnownColor[] SystemColorsByIndex = {
        KnownColor.ScrollBar, KnownColor.Desktop, KnownColor.ActiveCaption, KnownColor.InactiveCaption, KnownColor.Menu,
        KnownColor.Window, KnownColor.WindowFrame, KnownColor.MenuText, KnownColor.WindowText, KnownColor.ActiveCaptionText,
        KnownColor.ActiveBorder, KnownColor.InactiveBorder, KnownColor.AppWorkspace, KnownColor.Highlight, KnownColor.HighlightText,
        KnownColor.Control, KnownColor.ControlDark, KnownColor.GrayText, KnownColor.ControlText, KnownColor.InactiveCaptionText,
        KnownColor.ControlLightLight, KnownColor.ControlDarkDark, KnownColor.ControlLight, KnownColor.InfoText, KnownColor.Info,
        0, KnownColor.HotTrack, KnownColor.GradientActiveCaption, KnownColor.GradientInactiveCaption, KnownColor.MenuHighlight, KnownColor.MenuBar };

    internal static int GetOleColorFromColor(Color v_color)
    {
        int iIndex = v_color.IsSystemColor ? Array.IndexOf(SystemColorsByIndex, v_color.ToKnownColor()) : -1;
        return iIndex >= 0 ? unchecked((int)0x80000000) | iIndex : ColorTranslator.ToOle(v_color);
    }

    internal static Color GetColorFromOleColor(int v_oleColor)
    {
        int iIndex = v_oleColor & 0xFFFFFF;
        if ((v_oleColor & 0xFF000000) == 0x80000000 && iIndex < SystemColorsByIndex.Length && SystemColorsByIndex[iIndex] != 0)
        {
            return Color.FromKnownColor(SystemColorsByIndex[iIndex]);
        }
        return ColorTranslator.FromOle(v_oleColor);
    }

    /// <summary>
    /// When the control loses focus to one of its own children, that child becomes the control's
    /// active control, so the host's tabbing and validation see it.
    /// </summary>
    internal static void HandleFocus(UserControl f)
    {
        Control ctlFocused = FindFocused(f);
        if (ctlFocused != null && !ReferenceEquals(f.ActiveControl, ctlFocused))
        {
            f.ActiveControl = ctlFocused;
        }
    }

    /// <summary>
    /// Hooks the handler to LostFocus of the control and of all its children, now and later.
    /// </summary>
    internal static void WireUpHandlers(Control ctl, EventHandler ValidationHandler)
    {
        if (ctl == null)
        {
            return;
        }
        ctl.LostFocus += ValidationHandler;
        ctl.ControlAdded += (sender, e) => WireUpHandlers(e.Control, ValidationHandler);
        foreach (Control child in ctl.Controls)
        {
            WireUpHandlers(child, ValidationHandler);
        }
    }

    private static Control FindFocused(Control ctl)
    {
        foreach (Control child in ctl.Controls)
        {
            if (child.Focused)
            {
                return child;
            }
            Control ctlFound = FindFocused(child);
            if (ctlFound != null)
            {
                return ctlFound;
            }
        }
        return null;
    }
}
