/*
 * Wraps a SYSATRO.GestioneCDPD object in a Windows Forms UserControl that COM hosts can create as
 * an ActiveX control. The constructor attaches focus, click and child-control handlers, then
 * creates the wrapped object. Properties and operation methods forward to that object: credentials
 * are trimmed, the first group of operations trims its string arguments, and the later group
 * passes them unchanged. Each operation returns the wrapped object's int, and further results are
 * read back through read-only properties. WndProc and ValidationHandler turn native focus and
 * mouse messages into the WinForms Enter, Leave, Validating and Validated calls, and the base
 * Click and DoubleClick are re-raised as parameterless COM events.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

namespace InteropServizioSYSATRO
{
    /// <summary>
    /// ComClass takes the three GUID constants declared below, and those values are repeated
    /// literally in the Guid attributes on this class and on the two nested interfaces.
    /// </summary>
    [ComClass(InteropServizioSYSATRO.ClassId, InteropServizioSYSATRO.InterfaceId, InteropServizioSYSATRO.EventsId)]
    [Guid("864a08e2-ab3b-4cd2-824b-e6062b6637b3"), ComSourceInterfaces(typeof(InteropServizioSYSATRO.__InteropServizioSYSATRO)), ComVisible(true)]
    [DesignerGenerated]
    [ClassInterface(ClassInterfaceType.None)]
    public class InteropServizioSYSATRO : global::System.Windows.Forms.UserControl, InteropServizioSYSATRO._InteropServizioSYSATRO
    {
        /// <summary>
        /// These strings must stay identical to the matching Guid attribute literals, or the COM
        /// registration and the attributes will name different identities.
        /// </summary>
        public const string ClassId = "864a08e2-ab3b-4cd2-824b-e6062b6637b3";
        public const string InterfaceId = "9362fdf3-b69e-4eea-852c-8c129f0fdc86";
        public const string EventsId = "2026e518-81e0-45d0-aa6e-4699568a9d31";

        /// <summary>
        /// Win32 message codes tested in WndProc; the two button-down codes are compared against
        /// the whole WParam of a WM_PARENTNOTIFY message.
        /// </summary>
        private const int WM_DESTROY = 0x2;
        private const int WM_SETFOCUS = 0x7;
        private const int WM_PARENTNOTIFY = 0x210;
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_RBUTTONDOWN = 0x204;

        private IContainer components;

        /// <summary>
        /// Created once in the constructor and never reassigned; every credential, result property
        /// and operation below goes through this instance.
        /// </summary>
        private SYSATRO.GestioneCDPD objServizioSYSATRO;

        public delegate void ClickEventHandler();
        public delegate void DblClickEventHandler();

        /// <summary>
        /// Hides Control.Click with a parameterless delegate so the event matches DispId 1 of the
        /// COM source interface; DblClick matches DispId 2.
        /// </summary>
        public new event ClickEventHandler Click;
        public event DblClickEventHandler DblClick;

        public InteropServizioSYSATRO()
        {
            // Handlers are attached before InitializeComponent, so children added to the control
            // from then on get wired by InteropUserControl_ControlAdded.
            this.ControlAdded += new ControlEventHandler(InteropUserControl_ControlAdded);
            base.Click += new EventHandler(InteropUserControl_Click);
            this.DoubleClick += new EventHandler(InteropUserControl_DoubleClick);
            this.LostFocus += new EventHandler(UserControl_LostFocus);
            InitializeComponent();
            // Created after InitializeComponent; a property or method reached before this line
            // would dereference a null field.
            objServizioSYSATRO = new SYSATRO.GestioneCDPD();
            OnCreateControl();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

        /// <summary>
        /// Runs when the assembly is registered for COM, handing the type to
        /// ComRegistration.RegisterControl; Unregister below mirrors it on unregistration.
        /// </summary>
        [ComRegisterFunction]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private static void Register(Type t)
        {
            ComRegistration.RegisterControl(t);
        }

        [ComUnregisterFunction]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private static void Unregister(Type t)
        {
            ComRegistration.UnregisterControl(t);
        }

        private void InteropUserControl_Click(object sender, EventArgs e)
        {
            // Copying the event to a local before the null check keeps a subscriber removed
            // between the check and the call from causing a null invocation.
            ClickEventHandler handler = Click;
            if (handler != null)
            {
                handler();
            }
        }

        private void InteropUserControl_DoubleClick(object sender, EventArgs e)
        {
            DblClickEventHandler handler = DblClick;
            if (handler != null)
            {
                handler();
            }
        }

        public new bool Visible
        {
            get { return base.Visible; }
            set { base.Visible = value; }
        }

        public new bool Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// COM clients exchange colours as OLE colour integers; the helpers convert them to and
        /// from the base ForeColor, and BackgroundColor does the same for BackColor.
        /// </summary>
        public int ForegroundColor
        {
            get { return ActiveXControlHelpers.GetOleColorFromColor(base.ForeColor); }
            set { base.ForeColor = ActiveXControlHelpers.GetColorFromOleColor(value); }
        }

        public int BackgroundColor
        {
            get { return ActiveXControlHelpers.GetOleColorFromColor(base.BackColor); }
            set { base.BackColor = ActiveXControlHelpers.GetColorFromOleColor(value); }
        }

        public override Image BackgroundImage
        {
            // The getter always returns null, whatever was assigned.
            get { return null; }
            set
            {
                // A non-null image only triggers an informational message box; in every case the
                // base image is set to null.
                if (value != null)
                {
                    Interaction.MsgBox("Setting the background image of an Interop UserControl is not supported, please use a PictureBox instead.", MsgBoxStyle.Information, null);
                }
                base.BackgroundImage = null;
            }
        }

        public override void Refresh()
        {
            base.Refresh();
        }

        private void UserControl_LostFocus(object sender, EventArgs e)
        {
            // Focus loss is handed to ActiveXControlHelpers.HandleFocus with this control as
            // argument.
            ActiveXControlHelpers.HandleFocus(this);
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            // A native WM_SETFOCUS raises Enter directly.
            if (m.Msg == WM_SETFOCUS)
            {
                this.OnEnter(new EventArgs());
            }
            else if (m.Msg == WM_PARENTNOTIFY && (m.WParam.ToInt32() == WM_LBUTTONDOWN || m.WParam.ToInt32() == WM_RBUTTONDOWN))
            {
                // A mouse press in a child raises Enter only when focus is not already inside the
                // control, so a click that moves focus between children does not raise Enter
                // again.
                if (!this.ContainsFocus)
                {
                    this.OnEnter(new EventArgs());
                }
            }
            else if (m.Msg == WM_DESTROY && !this.IsDisposed && !this.Disposing)
            {
                // When the host destroys the window, the control disposes itself; the IsDisposed
                // and Disposing checks stop a second Dispose during teardown.
                Dispose();
            }
            // Every message, including WM_DESTROY after Dispose has run, still reaches the base
            // WndProc.
            base.WndProc(ref m);
        }

        private void InteropUserControl_ControlAdded(object sender, ControlEventArgs e)
        {
            // Each child added to the control gets ValidationHandler attached through the helper.
            ActiveXControlHelpers.WireUpHandlers(e.Control, new EventHandler(ValidationHandler));
        }

        /// <summary>
        /// Leave and validation are raised only once focus has left the whole control, not when it
        /// moves between children.
        /// </summary>
        internal void ValidationHandler(object sender, EventArgs e)
        {
            // Focus still inside means only a child-to-child move, so nothing is raised.
            if (this.ContainsFocus)
            {
                return;
            }
            this.OnLeave(e);
            if (this.CausesValidation)
            {
                CancelEventArgs validationArgs = new CancelEventArgs();
                this.OnValidating(validationArgs);
                // A cancelled Validating puts focus back on the active child; if Cancel is set but
                // ActiveControl is null, the code falls through to OnValidated instead.
                if (validationArgs.Cancel && this.ActiveControl != null)
                {
                    this.ActiveControl.Focus();
                }
                else
                {
                    this.OnValidated(e);
                }
            }
        }

        public string NomeUtente
        {
            get { return objServizioSYSATRO.NomeUtente; }
            // Strings.Trim returns an empty string for null, so a null name is stored as "";
            // Password is trimmed the same way.
            set { objServizioSYSATRO.NomeUtente = Strings.Trim(value); }
        }

        public string Password
        {
            get { return objServizioSYSATRO.Password; }
            set { objServizioSYSATRO.Password = Strings.Trim(value); }
        }

        public bool Test
        {
            get { return objServizioSYSATRO.Test; }
            // The flag is passed through unchanged.
            set { objServizioSYSATRO.Test = value; }
        }

        /// <summary>
        /// This and the read-only properties below are read from objServizioSYSATRO after a call.
        /// </summary>
        public string Esito
        {
            get { return objServizioSYSATRO.Esito; }
        }

        public string EsitoDescrizione
        {
            get { return objServizioSYSATRO.EsitoDescrizione; }
        }

        public string PathPDF
        {
            get { return objServizioSYSATRO.PathPDF; }
        }

        public string IdentificativoCDPD
        {
            get { return objServizioSYSATRO.IdentificativoCDPD; }
        }

        public int RicercaCDPD_Targa(string parStrTarga, string parStrTipoVeicolo, string parStrCodiceFiscale)
        {
            // Each string argument is trimmed, and null becomes "", before the call; the int
            // result comes straight from the wrapped object, as it does for every operation below.
            return objServizioSYSATRO.RicercaCDPD_Targa(Strings.Trim(parStrTarga), Strings.Trim(parStrTipoVeicolo), Strings.Trim(parStrCodiceFiscale));
        }

        public int RicercaCDPD_Identificativo(string parStrIdentificativoCDPD)
        {
            return objServizioSYSATRO.RicercaCDPD_Identificativo(Strings.Trim(parStrIdentificativoCDPD));
        }

        public int InviaAtto(string parStrPathXML)
        {
            return objServizioSYSATRO.InviaAtto(Strings.Trim(parStrPathXML));
        }

        public int VerificaTipoCDP(string parStrTarga, string parStrTipoVeicolo)
        {
            return objServizioSYSATRO.VerificaTipoCDP(Strings.Trim(parStrTarga), Strings.Trim(parStrTipoVeicolo));
        }

        public int AnnullaAtto(string parStrIdentificativoCDPD, string parStrCausale)
        {
            return objServizioSYSATRO.AnnullaAtto(Strings.Trim(parStrIdentificativoCDPD), Strings.Trim(parStrCausale));
        }

        public int CancellaAtto(string parStrIdentificativoCDPD)
        {
            return objServizioSYSATRO.CancellaAtto(Strings.Trim(parStrIdentificativoCDPD));
        }

        /// <summary>
        /// From here on, arguments are passed to objServizioSYSATRO exactly as given, without trimming.
        /// </summary>
        public int VincolaAtto(string parStrPathXML)
        {
            // A null argument here reaches the wrapped object as null, unlike in the trimming
            // methods above, where it becomes "".
            return objServizioSYSATRO.VincolaAtto(parStrPathXML);
        }

        public int SvincolaAtto(string parStrPathXML, string parStrCausale)
        {
            return objServizioSYSATRO.SvincolaAtto(parStrPathXML, parStrCausale);
        }

        public int LeggiDocumento(string parStrIDAtto, string parStrIDDocumento)
        {
            return objServizioSYSATRO.LeggiDocumento(parStrIDAtto, parStrIDDocumento);
        }

        public int LeggiPratica(string parStrIDAtto)
        {
            return objServizioSYSATRO.LeggiPratica(parStrIDAtto);
        }

        public int VerificaStato(string parStrIDAtto)
        {
            return objServizioSYSATRO.VerificaStato(parStrIDAtto);
        }

        public int VerificaStatoPratica(string parStrIDAtto)
        {
            return objServizioSYSATRO.VerificaStatoPratica(parStrIDAtto);
        }

        // Events
        [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("2026e518-81e0-45d0-aa6e-4699568a9d31")]
        public interface __InteropServizioSYSATRO
        {
            /// <summary>
            /// COM clients bind to the events by these DispIds; the numbers must stay paired with
            /// the Click and DblClick events declared on the class.
            /// </summary>
            [DispId(1)]
            void Click();

            [DispId(2)]
            void DblClick();
        }

        [ComVisible(true), Guid("9362fdf3-b69e-4eea-852c-8c129f0fdc86")]
        public interface _InteropServizioSYSATRO
        {
            /// <summary>
            /// Late-bound COM clients call members by these DispIds, numbered 1 to 25; each
            /// accessor repeats its property's id, and renumbering would break compiled callers.
            /// </summary>
            [DispId(1)]
            bool Visible { [DispId(1)] get; [DispId(1)] set; }

            [DispId(2)]
            bool Enabled { [DispId(2)] get; [DispId(2)] set; }

            [DispId(3)]
            int ForegroundColor { [DispId(3)] get; [DispId(3)] set; }

            [DispId(4)]
            int BackgroundColor { [DispId(4)] get; [DispId(4)] set; }

            /// <summary>
            /// Exposed over COM, though the class getter always returns null.
            /// </summary>
            [DispId(5)]
            Image BackgroundImage { [DispId(5)] get; [DispId(5)] set; }

            [DispId(6)]
            void Refresh();

            [DispId(7)]
            string NomeUtente { [DispId(7)] get; [DispId(7)] set; }

            [DispId(8)]
            string Password { [DispId(8)] get; [DispId(8)] set; }

            [DispId(9)]
            bool Test { [DispId(9)] get; [DispId(9)] set; }

            [DispId(10)]
            string Esito { [DispId(10)] get; }

            [DispId(11)]
            string EsitoDescrizione { [DispId(11)] get; }

            [DispId(12)]
            string PathPDF { [DispId(12)] get; }

            [DispId(13)]
            string IdentificativoCDPD { [DispId(13)] get; }

            /// <summary>
            /// Parameter names and order here must match the class methods, which implement this
            /// interface.
            /// </summary>
            [DispId(14)]
            int RicercaCDPD_Targa(string parStrTarga, string parStrTipoVeicolo, string parStrCodiceFiscale);

            [DispId(15)]
            int RicercaCDPD_Identificativo(string parStrIdentificativoCDPD);

            [DispId(16)]
            int InviaAtto(string parStrPathXML);

            [DispId(17)]
            int VerificaTipoCDP(string parStrTarga, string parStrTipoVeicolo);

            [DispId(18)]
            int AnnullaAtto(string parStrIdentificativoCDPD, string parStrCausale);

            [DispId(19)]
            int CancellaAtto(string parStrIdentificativoCDPD);

            [DispId(20)]
            int VincolaAtto(string parStrPathXML);

            [DispId(21)]
            int SvincolaAtto(string parStrPathXML, string parStrCausale);

            [DispId(22)]
            int LeggiDocumento(string parStrIDAtto, string parStrIDDocumento);

            [DispId(23)]
            int LeggiPratica(string parStrIDAtto);

            [DispId(24)]
            int VerificaStato(string parStrIDAtto);

            [DispId(25)]
            int VerificaStatoPratica(string parStrIDAtto);
        }
    }
}
