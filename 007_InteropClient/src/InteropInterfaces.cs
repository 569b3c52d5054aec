using System;
using System.Runtime.InteropServices;

namespace InteropClient
{
    /// <summary>
    /// This signature must match _IInteropEvents.sparaEvento so that COM clients receive the three
    /// paths.
    /// </summary>
    public delegate void HandlerFotoComplete(String v_objPathFoto, String v_objPathFirma, String v_objPathThumb);  
    public delegate void SimpleEventHandler();

    /// <summary>
    /// Interfaccia che definisce gli eventi e gli handler per l'interfaccia COM.
    /// Il nome deve essere preceduto da "_"
    /// </summary>
    [Guid("69BFC529-1DED-450a-AB03-7DA067555914")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IInteropEvents
    {
        /// <summary>
        /// The DispIds and method names must match the events declared in clsInteropClient, because
        /// COM sinks are bound through this dispatch interface.
        /// </summary>
        [DispId(1)]
        void sparaEvento(String v_objPathFoto, String v_objPathFirma, String v_objPathThumb);
        [DispId(2)]
        void EventoTest(); 
    }

    /// <summary>
    /// Interfaccia che definisce i metodi COM esposti dalla classe di interop
    /// Il nome deve essere preceduto da "_"
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("86CE5E8D-777D-4cd5-8A7D-7F58737F1DB4")]
    [ComVisible(true)]
    public interface _IInteropMethod
    {
       /// <summary>
       /// The COM caller may omit the flag, in which case it defaults to false.
       /// </summary>
       [DispId(1)]
       string startPhotoManager(String v_strParameters, bool v_blnWaitForExit = false);
    }
}
