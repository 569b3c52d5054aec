using System;
using System.Windows.Forms;					//Control

namespace JaltaBex
{
    /// <summary>
    /// The container IJaltaBex places inside the host's window: a child window of the host window,
    /// parented through its own create parameters, that holds the loaded control.
    /// </summary>
	public class CContainment : System.Windows.Forms.UserControl
	{
		const int		WS_CHILD	= 0x40000000;
		const int		WS_VISIBLE	= 0x10000000;
		IntPtr			parentWindow;

		public CContainment(IntPtr parentWindow, int top, int left, int right, int bottom)
		{
			this.parentWindow = parentWindow;
			SetBounds(left, top, right - left, bottom - top);
			CreateControl();
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.Parent = parentWindow;
				cp.Style |= WS_CHILD | WS_VISIBLE;
				return cp;
			}
		}

		/// <summary>
		/// Places the control at the given rectangle inside the container and returns its handle.
		/// </summary>
		public IntPtr AddToContainer(ref object control, int top, int left, int right, int bottom)
		{
			System.Windows.Forms.Control	asclobj = (System.Windows.Forms.Control)control;

			asclobj.SetBounds(left, top, right - left, bottom - top);
			Controls.Add(asclobj);
			return asclobj.Handle;
		}

		/// <summary>
		/// Destroys the container window and the controls in it.
		/// </summary>
		public void Scrapit()
		{
			Dispose();
		}
	}
}
