/*
 * A Windows Forms user control exposed to COM as an ActiveX control, giving COM hosts a dispatch
 * interface (numbered members) and an event source interface (Click and DblClick). The constructor
 * creates one FatturaElettronica_API_Manager, and every business property and method trims its
 * string inputs and forwards them to that manager, while the Esito properties read results back
 * from it. The rest is hosting plumbing: colour conversion for COM callers, focus and Enter
 * handling in WndProc, and Leave/Validating/Validated raised by hand when focus moves out through
 * a child control.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using GestioneFatturaElettronica;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace InteropFatturaElettronica
{
	/// <summary>
	/// The three GUIDs in ComClass must stay identical to ClassId, InterfaceId and EventsId below
	/// and to the Guid attributes on the class and its two nested interfaces; ComSourceInterfaces
	/// names the nested event interface so COM clients can sink Click and DblClick.
	/// </summary>
	[Guid("1ce4d05a-8123-4074-8435-f0c9fe96b73d")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("InteropFatturaElettronica.InteropFatturaElettronicaUC+__InteropFatturaElettronicaUC")]
	[DesignerGenerated]
	[ComClass("1ce4d05a-8123-4074-8435-f0c9fe96b73d", "f2a8d131-b927-4994-a375-fb7cd6bf9d9d", "6243678e-ea6d-4f64-9570-5755cefd6ff3")]
	public class InteropFatturaElettronicaUC : UserControl, InteropFatturaElettronicaUC._InteropFatturaElettronicaUC
	{
		public delegate void ClickEventHandler();

		public delegate void DblClickEventHandler();

		/// <summary>
		/// COM callers that bind by number call members through these DispIds, so changing or
		/// reusing a number changes which member such a caller reaches.
		/// </summary>
		[Guid("f2a8d131-b927-4994-a375-fb7cd6bf9d9d")]
		[ComVisible(true)]
		public interface _InteropFatturaElettronicaUC
		{
			[DispId(1)]
			bool Visible
			{
				[DispId(1)]
				get;
				[DispId(1)]
				set;
			}

			[DispId(2)]
			bool Enabled
			{
				[DispId(2)]
				get;
				[DispId(2)]
				set;
			}

			[DispId(3)]
			int ForegroundColor
			{
				[DispId(3)]
				get;
				[DispId(3)]
				set;
			}

			[DispId(4)]
			int BackgroundColor
			{
				[DispId(4)]
				get;
				[DispId(4)]
				set;
			}

			[DispId(5)]
			Image BackgroundImage
			{
				[DispId(5)]
				get;
				[DispId(5)]
				set;
			}

			[DispId(6)]
			void Refresh();

			[DispId(7)]
			string token
			{
				[DispId(7)]
				get;
				[DispId(7)]
				set;
			}

			[DispId(8)]
			string idMittente
			{
				[DispId(8)]
				get;
				[DispId(8)]
				set;
			}

			[DispId(9)]
			string idDocumento
			{
				[DispId(9)]
				get;
				[DispId(9)]
				set;
			}

			[DispId(10)]
			object idFattura
			{
				[DispId(10)]
				get;
				[DispId(10)]
				set;
			}

			/// <summary>
			/// These four properties have only getters, so COM callers can read the outcomes held
			/// by the manager but cannot set them.
			/// </summary>
			[DispId(11)]
			object EsitoDeleteDocumento
			{
				[DispId(11)]
				get;
			}

			[DispId(12)]
			object EsitoCreaNotaCredito
			{
				[DispId(12)]
				get;
			}

			[DispId(13)]
			object EsitoDocumento
			{
				[DispId(13)]
				get;
			}

			[DispId(14)]
			object EsitoGetUserData
			{
				[DispId(14)]
				get;
			}

			[DispId(15)]
			string executeLoginIXRERA(string username, string password, string codiceHash);
			[DispId(16)]
			object SendXMLFattura(string token, string idMittente, string dataUserId, string pathFileXML);
			[DispId(17)]
			string inviaXMLBancoDiSicilia(string fileXml, string tipoInvio);
			[DispId(18)]
			object DeleteDocumento(string token, string idMittente, string idDocumento);
			[DispId(19)]
			object CreaNotaCredito(string token, string idMittente, string idFattura);
			[DispId(20)]
			object GetEsitoDocumento(string token, string idMittente, string idFattura);
			[DispId(21)]
			object GetUserData(string token, string idMittente, string dataUserId);
		}

		/// <summary>
		/// Event sink interface dispatched through IDispatch; DispId 1 is raised by the Click event
		/// and DispId 2 by DblClick.
		/// </summary>
		[Guid("6243678e-ea6d-4f64-9570-5755cefd6ff3")]
		[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
		[ComVisible(true)]
		public interface __InteropFatturaElettronicaUC
		{
			[DispId(1)]
			void Click();

			[DispId(2)]
			void DblClick();
		}

		private IContainer components;

		/// <summary>
		/// These constants repeat the GUIDs in the attributes above and must be changed together
		/// with them.
		/// </summary>
		public const string ClassId = "1ce4d05a-8123-4074-8435-f0c9fe96b73d";

		public const string InterfaceId = "f2a8d131-b927-4994-a375-fb7cd6bf9d9d";

		public const string EventsId = "6243678e-ea6d-4f64-9570-5755cefd6ff3";

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ClickEventHandler ClickEvent;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DblClickEventHandler DblClickEvent;

		/// <summary>
		/// The single manager instance behind every business member; it is assigned once in the
		/// constructor, and any of those members used before then would dereference null.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("objFatturaElettronicaAPI")]
		private FatturaElettronica_API_Manager _objFatturaElettronicaAPI;

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			components = new Container();
			base.AutoScaleMode = AutoScaleMode.Font;
		}

		/// <summary>
		/// Runs when the assembly is registered for COM and hands the control type to
		/// ComRegistration, which is paired with UnregisterControl below.
		/// </summary>
		[ComRegisterFunction]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private static void Register(Type t)
		{
			ComRegistration.RegisterControl(t);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[ComUnregisterFunction]
		private static void Unregister(Type t)
		{
			ComRegistration.UnregisterControl(t);
		}

		/// <summary>
		/// Hides Control.Click so COM sees a parameterless event matching the sink interface
		/// instead of the sender/EventArgs form.
		/// </summary>
		public new event ClickEventHandler Click
		{
			add
			{
				// Lock-free add: combine the handler into the last value read, then swap it in
				// only if the field still holds that value; if another thread changed it
				// meanwhile, CompareExchange returns the newer list and the loop retries with it.
				ClickEventHandler clickEventHandler = ClickEvent;
				ClickEventHandler clickEventHandler2;
				do
				{
					clickEventHandler2 = clickEventHandler;
					ClickEventHandler value2 = (ClickEventHandler)Delegate.Combine(clickEventHandler2, value);
					clickEventHandler = Interlocked.CompareExchange(ref ClickEvent, value2, clickEventHandler2);
				}
				while (clickEventHandler != clickEventHandler2);
			}
			remove
			{
				ClickEventHandler clickEventHandler = ClickEvent;
				ClickEventHandler clickEventHandler2;
				do
				{
					clickEventHandler2 = clickEventHandler;
					ClickEventHandler value2 = (ClickEventHandler)Delegate.Remove(clickEventHandler2, value);
					clickEventHandler = Interlocked.CompareExchange(ref ClickEvent, value2, clickEventHandler2);
				}
				while (clickEventHandler != clickEventHandler2);
			}
		}

		/// <summary>
		/// Same compare-and-swap retry scheme as Click, applied to DblClickEvent.
		/// </summary>
		public event DblClickEventHandler DblClick
		{
			add
			{
				DblClickEventHandler dblClickEventHandler = DblClickEvent;
				DblClickEventHandler dblClickEventHandler2;
				do
				{
					dblClickEventHandler2 = dblClickEventHandler;
					DblClickEventHandler value2 = (DblClickEventHandler)Delegate.Combine(dblClickEventHandler2, value);
					dblClickEventHandler = Interlocked.CompareExchange(ref DblClickEvent, value2, dblClickEventHandler2);
				}
				while (dblClickEventHandler != dblClickEventHandler2);
			}
			remove
			{
				DblClickEventHandler dblClickEventHandler = DblClickEvent;
				DblClickEventHandler dblClickEventHandler2;
				do
				{
					dblClickEventHandler2 = dblClickEventHandler;
					DblClickEventHandler value2 = (DblClickEventHandler)Delegate.Remove(dblClickEventHandler2, value);
					dblClickEventHandler = Interlocked.CompareExchange(ref DblClickEvent, value2, dblClickEventHandler2);
				}
				while (dblClickEventHandler != dblClickEventHandler2);
			}
		}

		private void InteropUserControl_Click(object sender, EventArgs e)
		{
			// Copying the delegate to a local first means a handler removed on another thread
			// between the null check and the call cannot turn the field null under us.
			ClickEventHandler clickEvent = ClickEvent;
			if (clickEvent != null)
			{
				clickEvent();
			}
		}

		private void InteropUserControl_DoubleClick(object sender, EventArgs e)
		{
			DblClickEventHandler dblClickEvent = DblClickEvent;
			if (dblClickEvent != null)
			{
				dblClickEvent();
			}
		}

		public new bool Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}

		public new bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
			}
		}

		public int ForegroundColor
		{
			get
			{
				return ActiveXControlHelpers.GetOleColorFromColor(base.ForeColor);
			}
			set
			{
				base.ForeColor = ActiveXControlHelpers.GetColorFromOleColor(value);
			}
		}

		public int BackgroundColor
		{
			get
			{
				return ActiveXControlHelpers.GetOleColorFromColor(base.BackColor);
			}
			set
			{
				base.BackColor = ActiveXControlHelpers.GetColorFromOleColor(value);
			}
		}

		/// <summary>
		/// The getter always returns null and the setter always clears the base image; a non-null
		/// value also shows an information box telling the caller to use a PictureBox.
		/// </summary>
		public override Image BackgroundImage
		{
			get
			{
				return null;
			}
			set
			{
				if (value != null)
				{
					Interaction.MsgBox("Setting the background image of an Interop UserControl is not supported, please use a PictureBox instead.", MsgBoxStyle.Information);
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
			ActiveXControlHelpers.HandleFocus(this);
		}

		/// <summary>
		/// Event wiring comes before InitializeComponent, and the manager is created before any COM
		/// caller can reach token or the API methods that depend on it.
		/// </summary>
		public InteropFatturaElettronicaUC()
		{
			base.Click += InteropUserControl_Click;
			base.DoubleClick += InteropUserControl_DoubleClick;
			LostFocus += UserControl_LostFocus;
			base.ControlAdded += InteropUserControl_ControlAdded;
			InitializeComponent();
			objFatturaElettronicaAPI = new FatturaElettronica_API_Manager();
			OnCreateControl();
		}

		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		protected override void WndProc(ref Message m)
		{
			// Message 7 raises Enter directly; message 528 raises Enter only when its WParam is
			// 513 or 516 and focus is not already inside the control, so a click that stays within
			// the control does not raise Enter again.
			if (m.Msg == 7)
			{
				OnEnter(new EventArgs());
			}
			else if (m.Msg == 528 && (m.WParam.ToInt32() == 513 || m.WParam.ToInt32() == 516))
			{
				if (!ContainsFocus)
				{
					OnEnter(new EventArgs());
				}
			}
			else if (m.Msg == 2 && !IsDisposed && !Disposing)
			{
				Dispose();
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// Every child control added gets ValidationHandler wired through ActiveXControlHelpers, so
		/// focus leaving through a child reaches the validation logic below.
		/// </summary>
		private void InteropUserControl_ControlAdded(object sender, ControlEventArgs e)
		{
			ActiveXControlHelpers.WireUpHandlers(e.Control, ValidationHandler);
		}

		/// <summary>
		/// Acts only once focus has left the whole control: raises Leave, then, if CausesValidation
		/// is set, Validating; a handler that sets Cancel sends focus back to ActiveControl and
		/// Validated is skipped, otherwise Validated is raised.
		/// </summary>
		internal void ValidationHandler(object sender, EventArgs e)
		{
			if (!ContainsFocus)
			{
				OnLeave(e);
				if (CausesValidation)
				{
					CancelEventArgs cancelEventArgs = new CancelEventArgs();
					OnValidating(cancelEventArgs);
					if (cancelEventArgs.Cancel && ActiveControl != null)
					{
						ActiveControl.Focus();
					}
					else
					{
						OnValidated(e);
					}
				}
			}
		}

		private FatturaElettronica_API_Manager objFatturaElettronicaAPI
		{
			get
			{
				return _objFatturaElettronicaAPI;
			}
			// Synchronized locks the instance for the setter, so two threads cannot assign the
			// backing field at the same time.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_objFatturaElettronicaAPI = value;
			}
		}

		/// <summary>
		/// Values are trimmed before being stored in the manager, so " ABC123 " is kept as
		/// "ABC123"; the getter returns whatever the manager holds.
		/// </summary>
		public string token
		{
			get
			{
				return objFatturaElettronicaAPI.token;
			}
			set
			{
				objFatturaElettronicaAPI.token = Strings.Trim(value);
			}
		}

		public string idMittente
		{
			get
			{
				return objFatturaElettronicaAPI.idMittente;
			}
			set
			{
				objFatturaElettronicaAPI.idMittente = Strings.Trim(value);
			}
		}

		public string idDocumento
		{
			get
			{
				return objFatturaElettronicaAPI.idDocumento;
			}
			set
			{
				objFatturaElettronicaAPI.idDocumento = Strings.Trim(value);
			}
		}

		public object idFattura
		{
			get
			{
				return objFatturaElettronicaAPI.idFattura;
			}
			// COM callers may pass any value; it becomes a string before trimming, so the integer
			// 42 is stored as "42".
			set
			{
				objFatturaElettronicaAPI.idFattura = Strings.Trim(Conversions.ToString(RuntimeHelpers.GetObjectValue(value)));
			}
		}

		public object EsitoDeleteDocumento => objFatturaElettronicaAPI.EsitoDeleteDocumento;

		public object EsitoCreaNotaCredito => objFatturaElettronicaAPI.EsitoCreaNotaCredito;

		public object EsitoDocumento => objFatturaElettronicaAPI.EsitoDocumento;

		public object EsitoGetUserData => objFatturaElettronicaAPI.EsitoGetUserData;

		/// <summary>
		/// All three credentials are trimmed before being passed on, and the manager's string
		/// result is returned unchanged.
		/// </summary>
		public string executeLoginIXRERA(string username, string password, string codiceHash)
		{
			return objFatturaElettronicaAPI.executeLoginIXRERA(Strings.Trim(username), Strings.Trim(password), Strings.Trim(codiceHash));
		}

		/// <summary>
		/// Sends the trimmed arguments, including the file path, and does not read this control's
		/// token or idMittente properties.
		/// </summary>
		public object SendXMLFattura(string token, string idMittente, string dataUserId, string pathFileXML)
		{
			return objFatturaElettronicaAPI.SendXMLFattura(Strings.Trim(token), Strings.Trim(idMittente), Strings.Trim(dataUserId), Strings.Trim(pathFileXML));
		}

		/// <summary>
		/// Both arguments are trimmed and the manager's string result is returned as is.
		/// </summary>
		public string inviaXMLBancoDiSicilia(string fileXml, string tipoInvio)
		{
			return objFatturaElettronicaAPI.inviaXMLBancoDiSicilia(Strings.Trim(fileXml), Strings.Trim(tipoInvio));
		}

		public object DeleteDocumento(string token, string idMittente, string idDocumento)
		{
			return objFatturaElettronicaAPI.DeleteDocumento(Strings.Trim(token), Strings.Trim(idMittente), Strings.Trim(idDocumento));
		}

		public object CreaNotaCredito(string token, string idMittente, string idFattura)
		{
			objFatturaElettronicaAPI.CreaNotaCredito(Strings.Trim(token), Strings.Trim(idMittente), Strings.Trim(idFattura));
			object result = default(object);
			return result;
		}

		/// <summary>
		/// Trims the three identifiers and returns the manager's result object; EsitoDocumento is a
		/// separate property read directly from the manager.
		/// </summary>
		public object GetEsitoDocumento(string token, string idMittente, string idFattura)
		{
			return objFatturaElettronicaAPI.GetEsitoDocumento(Strings.Trim(token), Strings.Trim(idMittente), Strings.Trim(idFattura));
		}

		/// <summary>
		/// Trims the three arguments and returns the manager's result directly to the COM caller.
		/// </summary>
		public object GetUserData(string token, string idMittente, string dataUserId)
		{
			return objFatturaElettronicaAPI.GetUserData(Strings.Trim(token), Strings.Trim(idMittente), Strings.Trim(dataUserId));
		}
	}
}
