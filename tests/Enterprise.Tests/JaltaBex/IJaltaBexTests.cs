/*
 * Tests IJaltaBex, which loads a .NET class by assembly and class name for a host, calls its
 * methods and fields by name, places it in the host's window, moves focus through it and hooks
 * event callbacks. ControlloProva is the class it loads; IJaltaBex creates the instance itself, so
 * tests reach it through the static Ultimo. Carica sets the order the other tests rely on:
 * LoadEntity first, then LoadNameSpaceClass. Results are checked as codes: 0 for success, -2 for a
 * bad name or argument, -3 for an assembly that won't load, -4 for a missing class, and -6 when
 * the call was reached but failed in it or after it.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using JaltaBex;
using Xunit;

namespace Enterprise.Tests.JaltaBex
{
	/// <summary>The control the tests load through IJaltaBex, as a host would load its own.</summary>
	public class ControlloProva : UserControl
	{
		/// <summary>
		/// Set by every constructor, so it holds only the instance built most recently, which is
		/// the one the current test had IJaltaBex create.
		/// </summary>
		public static ControlloProva Ultimo;
		public string m_strNome;
		public int m_iTotale;
		/// <summary>
		/// Kept so the SetCtlTab tests can find each field by its TabIndex, read its handle and see
		/// whether it has focus.
		/// </summary>
		public TextBox[] m_txtCampi = new TextBox[4];

		public ControlloProva(string v_strNome)
		{
			Panel pnl = new Panel(), pnlInterno = new Panel();

			m_strNome = v_strNome;
			Width = 300;
			Height = 120;
			// Out of tab order and nested: TabIndex 3 in a panel inside a panel, 2 after it in the
			// outer panel, then 1 and 0.
			Controls.Add(pnl);
			pnl.Controls.Add(pnlInterno);
			for (int i = 0; i < 4; i++)
			{
				m_txtCampi[i] = new TextBox();
				m_txtCampi[i].TabIndex = 3 - i;
				(i == 0 ? pnlInterno : i == 1 ? pnl : (Control)this).Controls.Add(m_txtCampi[i]);
			}
			Ultimo = this;
		}

		public int Somma(int a, int b)
		{
			// Stored as well as returned, so a test can see that the method ran even when
			// ExecFunction then reports -6.
			m_iTotale = a + b;
			return m_iTotale;
		}

		public int Dividi(int a, int b)
		{
			// With b = 0 this throws DivideByZeroException, which ExecFunction reports as -6 with
			// a message holding "zero".
			return a / b;
		}
	}

	public class IJaltaBexTests
	{
		/// <summary>
		/// The test assembly's own simple name, so LoadEntity loads the assembly that holds
		/// ControlloProva.
		/// </summary>
		static readonly string m_strAssembly = typeof(ControlloProva).Assembly.GetName().Name;
		const string CLASSE = "Enterprise.Tests.JaltaBex.ControlloProva";

		static IJaltaBex Carica(string v_strNome, int v_iCtlInfo = 0)
		{
			IJaltaBex bex = new IJaltaBex();
			object[] args = new object[] { v_strNome };

			Assert.Equal(0, bex.LoadEntity(m_strAssembly, "", "", "", "", "", ""));
			// The lowercased name shows that the class lookup ignores case. args carries the
			// constructor's single string, and v_iCtlInfo is the value later handed to the
			// callback's SetupHandlers.
			Assert.Equal(0, bex.LoadNameSpaceClass(CLASSE.ToLower(), 0, v_iCtlInfo, ref args));
			return bex;
		}

		static string FileTemp(string v_strTesto)
		{
			// Callers delete the file when they are done with it.
			string file = Path.GetTempFileName();
			File.WriteAllText(file, v_strTesto);
			return file;
		}

		[Fact]
		public void LoadNameSpaceClass_CreaLaClasseConGliArgomenti_ONonLaTrova()
		{
			IJaltaBex bex = Carica("Mario");
			object[] args = new object[1];

			Assert.Equal("Mario", ControlloProva.Ultimo.m_strNome);
			// -4 because the assembly is loaded but has no class by that name.
			Assert.Equal(-4, bex.LoadNameSpaceClass("Enterprise.Tests.JaltaBex.Nessuna", 0, 0, ref args));
		}

		[Theory]
		[InlineData("Somma", "2", 3, -6, "")]				// runs, converting "2"; then the parameter store (COM) fails
		[InlineData("somma", 4, 5, -6, "")]
		[InlineData("Somma", "due", 3, -2, "Somma")]
		[InlineData("Nessuno", 1, 2, -2, "Nessuno")]
		[InlineData("Dividi", 1, 0, -6, "zero")]
		[InlineData("garrerenfld_get_m_strNessuno", null, 0, -2, "m_strNessuno")]	// no such field
		public void ExecFunction_ChiamaIlMetodoPerNomeEArgomenti(string v_strMetodo, object a, object b, int v_iAtteso, string v_strErrore)
		{
			IJaltaBex bex = Carica("Mario");
			// Passed by ref, and ExecFunction writes the converted arguments back into it, so "2"
			// comes back as an int.
			object[] items = new object[] { a, b };

			Assert.Equal(v_iAtteso, bex.ExecFunction(v_strMetodo, "U1", ref items));
			Assert.NotEmpty(bex.GetLastErrorMessage());
			Assert.Contains(v_strErrore, bex.GetLastErrorMessage());
			// A -6 from Somma comes after the method ran, so the stored sum and the converted
			// argument can still be checked.
			if (v_strMetodo.ToLower() == "somma" && v_iAtteso == -6)
			{
				Assert.Equal(Convert.ToInt32(a) + Convert.ToInt32(b), ControlloProva.Ultimo.m_iTotale);
				Assert.IsType<int>(items[0]);
			}
		}

		[Theory]
		[InlineData("garrerenfld_set_@m_strNome")]
		[InlineData("garrerenfld_set_m_strNome")]
		[InlineData("garrerenfld-set-@M-STRNOME")]		// a COBOL name, any case
		public void ExecFunction_ScriveIlCampo(string v_strNome)
		{
			IJaltaBex bex = Carica("Mario");
			object[] items = new object[] { "Luigi" };

			// The -6 again comes after the write, so the field check shows that each spelling of
			// the setter name reached m_strNome.
			Assert.Equal(-6, bex.ExecFunction(v_strNome, "U1", ref items));
			Assert.Equal("Luigi", ControlloProva.Ultimo.m_strNome);
		}

		[Fact]
		public void GetContainer_LoadContainer_OspitanoIlControlloNellaFinestraDellHost()
		{
			using (Form host = new Form())
			{
				host.Show();
				IJaltaBex bex = Carica("Mario");
				int hContainer = 0, hControllo = 0;

				// The container is made a child of the host window at 10, 10, and its handle comes
				// back as an int.
				Assert.Equal(0, bex.GetContainer((int)host.Handle, 10, 10, 60, 30, ref hContainer));
				Control container = Control.FromHandle((IntPtr)hContainer);
				// Widened to the control's 300 x 120.
				Assert.Equal(new[] { 10, 10, 300, 120 }, new[] { container.Left, container.Top, container.Width, container.Height });
				// The 50 x 20 asked for here doesn't shrink the control, which stays 300 wide.
				Assert.Equal(0, bex.LoadContainer(hContainer, 0, 0, 50, 20, ref hControllo));
				Assert.Equal(ControlloProva.Ultimo.Handle, (IntPtr)hControllo);
				Assert.Same(container, ControlloProva.Ultimo.Parent);
				Assert.Equal(300, ControlloProva.Ultimo.Width);
				// Pending window messages are run before JaltaBexDispose, which has to dispose the
				// container as well.
				Application.DoEvents();
				bex.JaltaBexDispose();
				Assert.True(container.IsDisposed);
			}
		}

		[Theory]
		[InlineData(-1, 0, 0, 0)]		// hWnd 0: the first control
		[InlineData(1, 0, 2, 0)]		// Tab, to the control after the inner panel
		[InlineData(2, 0, 3, 0)]		// Tab into the inner panel
		[InlineData(3, 0, 0, 1)]		// Tab from the last wraps to the first
		[InlineData(2, 1, 1, 0)]		// Shift+Tab
		public void SetCtlTab_SpostaIlFuocoNellOrdineDiTabulazione(int v_iDa, int v_iShift, int v_iAtteso, int v_iRitorno)
		{
			using (Form host = new Form())
			{
				host.Show();
				IJaltaBex bex = Carica("Mario");
				int hContainer = 0, hControllo = 0;
				bex.GetContainer((int)host.Handle, 0, 0, 300, 120, ref hContainer);
				bex.LoadContainer(hContainer, 0, 0, 300, 120, ref hControllo);
				TextBox[] campi = ControlloProva.Ultimo.m_txtCampi;
				// Focus starts two tab stops away from the expected field (an expected 0 starts it
				// on TabIndex 2), so a SetCtlTab that did nothing would fail the check.
				Array.Find(campi, t => t.TabIndex == (v_iAtteso + 2) % 4).Focus();

				// Tab starts from the field with TabIndex v_iDa; a handle of 0 means no field, and
				// SetCtlTab then goes to the first control.
				int hDa = v_iDa < 0 ? 0 : (int)Array.Find(campi, t => t.TabIndex == v_iDa).Handle;
				// 9 is the Tab key code and v_iShift asks for Shift+Tab. The result is 1 only when
				// Tab wraps from the last field to the first.
				Assert.Equal(v_iRitorno, bex.SetCtlTab(hDa, 9, v_iShift));
				Application.DoEvents();
				Assert.Equal(v_iAtteso, Array.Find(campi, t => t.Focused).TabIndex);
				bex.JaltaBexDispose();
			}
		}

		/// <summary>
		/// The process loads a native module through the Linux loader, the same way a host loads
		/// its own.
		/// </summary>
		[DllImport("libdl.so.2")]
		static extern IntPtr dlopen(string v_strFile, int v_iMode);
		[DllImport("libdl.so.2")]
		static extern int dlclose(IntPtr v_hModulo);

		[Fact]
		public void LoadEventHandlers_AggancianoGarreRenCallBackDallaCartellaDelModulo()
		{
			// The host's module "acme" (acme.dll) is loaded from a folder holding NetEvents.ini;
			// the callback <class>.dll is in that module folder, searched after the ini's folders.
			string dir = Path.Combine(Path.GetTempPath(), "jaltabex-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			// A native library that ships beside JaltaBex, copied under the name acme.dll, becomes
			// the host's module "acme".
			File.Copy(Path.Combine(Path.GetDirectoryName(typeof(IJaltaBex).Assembly.Location), "libKernel32.so"), Path.Combine(dir, "acme.dll"));
			// The ini lists one folder that is never created, so the search finds no callback
			// there and moves on to the module folder.
			File.WriteAllText(Path.Combine(dir, "NetEvents.ini"), Path.Combine(dir, "vuota") + "\n");
			// The callback assembly takes its name from the loaded class plus ".dll".
			CompilerParameters cp = new CompilerParameters(new[] { "System.dll", "System.Windows.Forms.dll" }, Path.Combine(dir, CLASSE + ".dll"));
			// SetupHandlers stores its int in the control's Tag and UnHookHandlers clears it, so
			// the test can see that each was called.
			CompilerResults cr = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(cp,
				"public class GarreRenCallBack { public void SetupHandlers(object o, int h) { ((System.Windows.Forms.Control)o).Tag = h; }" +
				" public void UnHookHandlers(object o) { ((System.Windows.Forms.Control)o).Tag = null; } }");
			Assert.False(cr.Errors.HasErrors);
			IntPtr hAcme = dlopen(Path.Combine(dir, "acme.dll"), 2);
			try
			{
				// A ctl info of 7 should reach SetupHandlers as h.
				IJaltaBex bex = Carica("Mario", 7);
				Assert.Equal(7, ControlloProva.Ultimo.Tag);
				bex.JaltaBexDispose();
				Assert.Null(ControlloProva.Ultimo.Tag);
			}
			finally
			{
				// Runs even when an assert fails, so the module is released and the temporary
				// folder is removed.
				dlclose(hAcme);
				Directory.Delete(dir, true);
			}
		}

		[Theory]
		[InlineData("<S><Gruppo><Assembly>{0}</Assembly></Gruppo><Altro>x</Altro></S>", 0)]	// the file's name wins; nested, unknown tags ignored
		[InlineData("<S><Assembly>{0}</Assembly><Assembly>Nessuno</Assembly></S>", -3)]	// the last value wins
		[InlineData("<S><FilePath>{1}</FilePath><Assembly>Nessuno</Assembly></S>", 0)]		// FilePath loads from that path
		[InlineData("<S><FilePath>{1}.nessuno</FilePath></S>", -3)]						// no file at FilePath
		[InlineData("<S><Assembly>{0}</Assembly>", -3)]								// broken file: its error
		public void LoadEntity_LeggeIlFileAssemblyXML(string v_strXml, int v_iAtteso)
		{
			// {0} becomes the test assembly's name and {1} becomes the path of the JaltaBex
			// assembly file.
			string file = FileTemp(string.Format(v_strXml, m_strAssembly, typeof(IJaltaBex).Assembly.Location));
			IJaltaBex bex = new IJaltaBex();

			// The name argument "Nessuno" loads nothing on its own, so a 0 shows that the name or
			// path in the file was used.
			Assert.Equal(v_iAtteso, bex.LoadEntity("Nessuno", "", file, "", "", "", ""));
			File.Delete(file);
		}

		[Fact]
		public void AssemblyXML_TieneICampiLettiPrimaDellErrore()
		{
			string file = FileTemp("<S><Assembly>A1</Assembly><Version>1.2.3.4</Version><Culture>it</Cult></S>");
			// The Culture closing tag is wrong, yet the three values read before the parse fails
			// are kept.
			AssemblyXML axml = new AssemblyXML(file);

			Assert.Equal(new[] { "A1", "1.2.3.4", "it" }, new[] { axml.Assembly, axml.Version, axml.Culture });
			Assert.NotEmpty(axml.lastErrorMsg);
			File.Delete(file);
		}

		[Theory]
		[InlineData("System.Xml", "b77a5c561934e089", "4.0.0.0", "neutral", 0)]
		[InlineData("System.Xml", "0000000000000000", "4.0.0.0", "neutral", -3)]
		[InlineData("System.Xml", "b77a5c561934e089", "4.0.0.0", "", -3)]			// culture is needed with the others
		[InlineData("JaltaBex", "null", "1.0.0.0", "neutral", 0)]
		public void LoadEntity_NomeForte_Versione_Cultura(string v_strNome, string v_strToken, string v_strVersione, string v_strCultura, int v_iAtteso)
		{
			IJaltaBex bex = new IJaltaBex();

			// The token "null" names an assembly that has no strong name, as JaltaBex does here. A
			// wrong token, or a culture left empty, makes the load return -3.
			Assert.Equal(v_iAtteso, bex.LoadEntity(v_strNome, v_strToken, "", v_strVersione, v_strCultura, "", ""));
			// The last error message is empty exactly when the load succeeded.
			Assert.Equal(v_iAtteso == 0, bex.GetLastErrorMessage() == "");
		}
	}
}
