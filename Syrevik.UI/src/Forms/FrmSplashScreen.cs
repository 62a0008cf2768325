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

		static int mi_Timer = 0;
		#endregion

		public FrmSplashScreen()
		{
			// Switches off the cross-thread call checks of every control in the application, not only
			// this form's.
			Control.CheckForIllegalCrossThreadCalls = false;

			InitializeComponent();

			lblVersion.Text = "Version " + Application.ProductVersion;
			txtCE.Visible = true;
			txtCENr.Visible = true;
			pbTUEV.Visible = true;

			timer1.Interval = 100;
			timer1.Start();
		}

		// A static method to create and show
		// the SplashScreen.

		static public void ShowSplashScreen()
		{
			// Make sure it's only launched once.
			if (ms_frmSplash != null)
				return;
			// Mono's text measuring (libgdiplus) is not thread-safe: a splash built on a thread of its own
			// beside the main window crashed the process, so it is shown on the caller's message loop,
			// in the caller's UI culture.
			ms_frmSplash = new FrmSplashScreen();
			ms_frmSplash.Show();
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
			Process.Start("mailto:support@fabrikam.example");
		}

		private void FrmSplashScreen_Load(object sender, EventArgs e)
		{
			linkEndoTherm.Text = "https://www.fabrikam.example/WP/".Substring(8);
			linkLabel1.Text = ("mailto:support@fabrikam.example").Substring(7);
		}
	}
}
