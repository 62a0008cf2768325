namespace Syrevik.UI.Forms
{
	partial class FrmSplashScreen
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">
		/// 	true if managed resources should be disposed; 
		/// 	otherwise, false.
		/// </param>
		protected override void Dispose (bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent () {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSplashScreen));
			this.lblStatus = new System.Windows.Forms.Label();
			this.lblTimeRemaining = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.richCopyRight = new System.Windows.Forms.RichTextBox();
			this.lblVorschläge = new System.Windows.Forms.Label();
			this.linkEndoTherm = new System.Windows.Forms.LinkLabel();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.lblEndoTherm = new System.Windows.Forms.Label();
			this.lblGmbH = new System.Windows.Forms.Label();
			this.lblTemperaturen = new System.Windows.Forms.Label();
			this.lblRot = new System.Windows.Forms.Label();
			this.pnlBorder = new System.Windows.Forms.Panel();
			this.txtCE = new System.Windows.Forms.TextBox();
			this.lblVersion = new System.Windows.Forms.Label();
			this.pbTUEV = new System.Windows.Forms.PictureBox();
			this.picIButton = new System.Windows.Forms.PictureBox();
			this.pbTÜV = new System.Windows.Forms.PictureBox();
			this.txtCENr = new System.Windows.Forms.TextBox();
			this.pnlBorder.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbTUEV)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picIButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbTÜV)).BeginInit();
			this.SuspendLayout();
			// 
			// lblStatus
			// 
			resources.ApplyResources(this.lblStatus, "lblStatus");
			this.lblStatus.Name = "lblStatus";
			// 
			// lblTimeRemaining
			// 
			resources.ApplyResources(this.lblTimeRemaining, "lblTimeRemaining");
			this.lblTimeRemaining.Name = "lblTimeRemaining";
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// linkLabel1
			// 
			this.linkLabel1.BackColor = System.Drawing.Color.AliceBlue;
			this.linkLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.linkLabel1, "linkLabel1");
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.TabStop = true;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// richCopyRight
			// 
			this.richCopyRight.BackColor = System.Drawing.Color.AliceBlue;
			this.richCopyRight.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richCopyRight.ForeColor = System.Drawing.Color.SteelBlue;
			resources.ApplyResources(this.richCopyRight, "richCopyRight");
			this.richCopyRight.Name = "richCopyRight";
			this.richCopyRight.ShortcutsEnabled = false;
			// 
			// lblVorschläge
			// 
			this.lblVorschläge.BackColor = System.Drawing.Color.AliceBlue;
			resources.ApplyResources(this.lblVorschläge, "lblVorschläge");
			this.lblVorschläge.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblVorschläge.Name = "lblVorschläge";
			// 
			// linkEndoTherm
			// 
			this.linkEndoTherm.BackColor = System.Drawing.Color.AliceBlue;
			this.linkEndoTherm.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linkEndoTherm.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			resources.ApplyResources(this.linkEndoTherm, "linkEndoTherm");
			this.linkEndoTherm.Name = "linkEndoTherm";
			this.linkEndoTherm.TabStop = true;
			this.linkEndoTherm.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkEndoTherm_LinkClicked);
			// 
			// cmdCancel
			// 
			resources.ApplyResources(this.cmdCancel, "cmdCancel");
			this.cmdCancel.Name = "cmdCancel";
			// 
			// lblEndoTherm
			// 
			resources.ApplyResources(this.lblEndoTherm, "lblEndoTherm");
			this.lblEndoTherm.BackColor = System.Drawing.Color.AliceBlue;
			this.lblEndoTherm.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblEndoTherm.Name = "lblEndoTherm";
			// 
			// lblGmbH
			// 
			resources.ApplyResources(this.lblGmbH, "lblGmbH");
			this.lblGmbH.BackColor = System.Drawing.Color.AliceBlue;
			this.lblGmbH.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblGmbH.Name = "lblGmbH";
			// 
			// lblTemperaturen
			// 
			resources.ApplyResources(this.lblTemperaturen, "lblTemperaturen");
			this.lblTemperaturen.BackColor = System.Drawing.Color.AliceBlue;
			this.lblTemperaturen.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblTemperaturen.Name = "lblTemperaturen";
			// 
			// lblRot
			// 
			this.lblRot.BackColor = System.Drawing.Color.Red;
			resources.ApplyResources(this.lblRot, "lblRot");
			this.lblRot.Name = "lblRot";
			// 
			// pnlBorder
			// 
			this.pnlBorder.BackColor = System.Drawing.Color.AliceBlue;
			this.pnlBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlBorder.Controls.Add(this.txtCE);
			this.pnlBorder.Controls.Add(this.lblVersion);
			this.pnlBorder.Controls.Add(this.pbTUEV);
			this.pnlBorder.Controls.Add(this.lblRot);
			this.pnlBorder.Controls.Add(this.lblTemperaturen);
			this.pnlBorder.Controls.Add(this.lblGmbH);
			this.pnlBorder.Controls.Add(this.lblEndoTherm);
			this.pnlBorder.Controls.Add(this.picIButton);
			this.pnlBorder.Controls.Add(this.linkLabel1);
			this.pnlBorder.Controls.Add(this.richCopyRight);
			this.pnlBorder.Controls.Add(this.lblVorschläge);
			this.pnlBorder.Controls.Add(this.linkEndoTherm);
			this.pnlBorder.Controls.Add(this.lblTimeRemaining);
			this.pnlBorder.Controls.Add(this.pbTÜV);
			this.pnlBorder.Controls.Add(this.txtCENr);
			resources.ApplyResources(this.pnlBorder, "pnlBorder");
			this.pnlBorder.Name = "pnlBorder";
			// 
			// txtCE
			// 
			this.txtCE.BackColor = System.Drawing.Color.AliceBlue;
			this.txtCE.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.txtCE, "txtCE");
			this.txtCE.HideSelection = false;
			this.txtCE.Name = "txtCE";
			// 
			// lblVersion
			// 
			this.lblVersion.BackColor = System.Drawing.Color.AliceBlue;
			resources.ApplyResources(this.lblVersion, "lblVersion");
			this.lblVersion.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblVersion.Name = "lblVersion";
			// 
			// pbTUEV
			// 
			this.pbTUEV.Image = global::Syrevik.UI.Properties.Resources.ENISO_13485_Q_3D_N;
			resources.ApplyResources(this.pbTUEV, "pbTUEV");
			this.pbTUEV.InitialImage = global::Syrevik.UI.Properties.Resources.TÜVSÜD_AliceBlue;
			this.pbTUEV.Name = "pbTUEV";
			this.pbTUEV.TabStop = false;
			// 
			// picIButton
			// 
			this.picIButton.BackColor = System.Drawing.Color.AliceBlue;
			this.picIButton.Image = global::Syrevik.UI.Properties.Resources.iButtonTransparent;
			resources.ApplyResources(this.picIButton, "picIButton");
			this.picIButton.InitialImage = global::Syrevik.UI.Properties.Resources.iButtonTransparent;
			this.picIButton.Name = "picIButton";
			this.picIButton.TabStop = false;
			// 
			// pbTÜV
			// 
			this.pbTÜV.BackgroundImage = global::Syrevik.UI.Properties.Resources.TÜVSÜD_Logo;
			resources.ApplyResources(this.pbTÜV, "pbTÜV");
			this.pbTÜV.Name = "pbTÜV";
			this.pbTÜV.TabStop = false;
			// 
			// txtCENr
			// 
			this.txtCENr.BackColor = System.Drawing.Color.AliceBlue;
			this.txtCENr.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.txtCENr, "txtCENr");
			this.txtCENr.HideSelection = false;
			this.txtCENr.Name = "txtCENr";
			// 
			// FrmSplashScreen
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.Controls.Add(this.pnlBorder);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.cmdCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmSplashScreen";
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.DoubleClick += new System.EventHandler(this.SplashScreen_DoubleClick);
			this.pnlBorder.ResumeLayout(false);
			this.pnlBorder.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbTUEV)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picIButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbTÜV)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Label lblTimeRemaining;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.RichTextBox richCopyRight;
		public System.Windows.Forms.PictureBox pbTÜV;
		private System.Windows.Forms.Label lblVorschläge;
		private System.Windows.Forms.LinkLabel linkEndoTherm;
		public System.Windows.Forms.TextBox txtCENr;
		public System.Windows.Forms.TextBox txtCE;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.PictureBox picIButton;
		private System.Windows.Forms.Label lblEndoTherm;
		private System.Windows.Forms.Label lblGmbH;
		private System.Windows.Forms.Label lblTemperaturen;
		private System.Windows.Forms.Label lblRot;
		private System.Windows.Forms.Panel pnlBorder;
		private System.Windows.Forms.PictureBox pbTUEV;
		private System.Windows.Forms.Label lblVersion;
	}
}
