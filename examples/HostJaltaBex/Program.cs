using System;
using System.Windows.Forms;
using JaltaBex;

namespace HostJaltaBex
{
    /// <summary>
    /// Plays the host application of 001: creates IJaltaBex, loads a control assembly and class by
    /// name, hosts the control in its own window through GetContainer/LoadContainer and calls a
    /// method of it through ExecFunction.
    /// </summary>
	public class FormHost : Form
	{
		IJaltaBex	m_objBex;
		Label		m_lblEsito = new Label();

		public FormHost()
		{
			Text = "Host JaltaBex";
			ClientSize = new System.Drawing.Size(420, 300);
			m_lblEsito.SetBounds(10, 230, 400, 60);
			Controls.Add(m_lblEsito);
		}

		protected override void OnLoad(EventArgs e)
		{
			int			v_iRet;
			int			v_hContainer = 0;
			int			v_hControllo = 0;
			object[]	v_objArgs = new object[1];
			// OLE colour 0x0000FF (BGR): red.
			object[]	v_objItems = new object[] { 0x0000FF };

			base.OnLoad(e);
			m_objBex = new IJaltaBex();
			// The project's own SYSATRO control (002), loaded by assembly and class name.
			v_iRet = m_objBex.LoadEntity("InteropServizioSYSATRO", "", "", "", "", "", "");
			if (v_iRet == 0)
			{
				v_iRet = m_objBex.LoadNameSpaceClass("InteropServizioSYSATRO.InteropServizioSYSATRO", 0, 0, ref v_objArgs);
			}
			if (v_iRet != 0)
			{
				Scrivi("Caricamento fallito (" + v_iRet + "): " + m_objBex.GetLastErrorMessage());
				return;
			}
			m_objBex.GetContainer((int)Handle, 10, 10, 410, 220, ref v_hContainer);
			m_objBex.LoadContainer(v_hContainer, 0, 0, 400, 210, ref v_hControllo);
			// The host's parameter store (COM "Marshal.ParmStore.1") cannot be created under Mono,
			// so after set_BackgroundColor has run ExecFunction reports that failure.
			v_iRet = m_objBex.ExecFunction("set_BackgroundColor", "HOST", ref v_objItems);
			Scrivi("Contenitore " + v_hContainer + ", controllo " + v_hControllo + "; set_BackgroundColor = " + v_iRet + " " + m_objBex.GetLastErrorMessage());
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			m_objBex.JaltaBexDispose();
			base.OnFormClosed(e);
		}

		void Scrivi(string v_strTesto)
		{
			m_lblEsito.Text = v_strTesto;
			Console.WriteLine(v_strTesto);
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new FormHost());
		}
	}
}
