using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Globalization;
using Syrevik.Model;
using Syrevik.Utils;

namespace Syrevik.UI.Forms
{
	public partial class FrmSplashScreen : System.Windows.Forms.Form
	{
		#region Variables And Propeties

		static FrmSplashScreen ms_frmSplash = null;

		public static FrmSplashScreen frmSplashForm
		{
			get { return ms_frmSplash; }
		}

		static System.Threading.Thread ms_oThread = null;
		static int mi_Timer = 0;
		#endregion

		public FrmSplashScreen()
		{
			// This call is required when using Threads to run form outside of Main()
			Control.CheckForIllegalCrossThreadCalls = false;

			InitializeComponent();

			lblVersion.Text = "Version " + Application.ProductVersion;
			txtCE.Visible = true;
			txtCENr.Visible = true;
			pbTUEV.Visible = true;

			timer1.Interval = 100;
			timer1.Start();
		}

		// A static method to create the thread and 
		// launch the SplashScreen.

		static public void ShowSplashScreen()
		{
			// Make sure it's only launched once.
			if (ms_frmSplash != null)
				return;
			String culture = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
			ms_oThread = new System.Threading.Thread(new ThreadStart(FrmSplashScreen.ShowForm));
			ms_oThread.Name = "FabrikamSplash";
			// Background thread, so an open splash never keeps the process alive once the
			// foreground threads end.
			ms_oThread.IsBackground = true;
			// Windows Forms needs an STA thread to run its message loop.
			ms_oThread.SetApartmentState(ApartmentState.STA);
			// Only the first two letters are kept, so "de-DE" becomes the neutral "de" culture.
			ms_oThread.CurrentUICulture = new System.Globalization.CultureInfo(Reg.GetValue("RegLanguage", culture).ToString().Substring(0, 2));
			// Mono's text measuring (libgdiplus) is not thread-safe: a splash built on a thread of its own
			// beside the main window crashes the process, so it is shown on the caller's message loop.
			ms_frmSplash = new FrmSplashScreen();
			ms_frmSplash.Show();
		}

		// A static method called from the thread
		// that displays the form.

		static private void ShowForm()
		{
			ms_frmSplash = new FrmSplashScreen();
			Application.Run(ms_frmSplash);
		}

		static FrmSplashScreen()
		{
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// With the 100 ms interval, the form closes on the 36th tick, about 3.6 seconds in.
			if (++mi_Timer > 35)
				Close();
		}

		private void SplashScreen_DoubleClick(object sender, System.EventArgs e)
		{
			Close();
		}

		private void linkEndoTherm_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("https://www.fabrikam.example/WP/");
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("mailto://support@fabrikam.example");
		}

		private void FrmSplashScreen_Load(object sender, EventArgs e)
		{
			linkEndoTherm.Text = "https://www.fabrikam.example/WP/".Substring(8);
			linkLabel1.Text = ("mailto://support@fabrikam.example").Substring(9);
		}
	}
}
