namespace Syrevik.UI.Forms
{
	partial class FrmRowGMHals
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRowGMHals));
			this.gbOeffnung = new System.Windows.Forms.GroupBox();
			this.rbOeffnung0 = new System.Windows.Forms.RadioButton();
			this.rbOeffnung1 = new System.Windows.Forms.RadioButton();
			this.rbOeffnung2 = new System.Windows.Forms.RadioButton();
			this.rbOeffnung3 = new System.Windows.Forms.RadioButton();
			this.gbFest = new System.Windows.Forms.GroupBox();
			this.rbFest0 = new System.Windows.Forms.RadioButton();
			this.rbFest1 = new System.Windows.Forms.RadioButton();
			this.rbFest2 = new System.Windows.Forms.RadioButton();
			this.gbLage = new System.Windows.Forms.GroupBox();
			this.rbLage0 = new System.Windows.Forms.RadioButton();
			this.rbLage1 = new System.Windows.Forms.RadioButton();
			this.rbLage2 = new System.Windows.Forms.RadioButton();
			this.rbLage3 = new System.Windows.Forms.RadioButton();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.gbOeffnung.SuspendLayout();
			this.gbFest.SuspendLayout();
			this.gbLage.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbOeffnung
			// 
			this.gbOeffnung.Controls.Add(this.rbOeffnung0);
			this.gbOeffnung.Controls.Add(this.rbOeffnung1);
			this.gbOeffnung.Controls.Add(this.rbOeffnung2);
			this.gbOeffnung.Controls.Add(this.rbOeffnung3);
			resources.ApplyResources(this.gbOeffnung, "gbOeffnung");
			this.gbOeffnung.Name = "gbOeffnung";
			this.gbOeffnung.TabStop = false;
			// 
			// rbOeffnung0
			// 
			resources.ApplyResources(this.rbOeffnung0, "rbOeffnung0");
			this.rbOeffnung0.Name = "rbOeffnung0";
			this.rbOeffnung0.TabStop = true;
			this.rbOeffnung0.UseVisualStyleBackColor = true;
			// 
			// rbOeffnung1
			// 
			resources.ApplyResources(this.rbOeffnung1, "rbOeffnung1");
			this.rbOeffnung1.Name = "rbOeffnung1";
			this.rbOeffnung1.TabStop = true;
			this.rbOeffnung1.UseVisualStyleBackColor = true;
			// 
			// rbOeffnung2
			// 
			resources.ApplyResources(this.rbOeffnung2, "rbOeffnung2");
			this.rbOeffnung2.Name = "rbOeffnung2";
			this.rbOeffnung2.TabStop = true;
			this.rbOeffnung2.UseVisualStyleBackColor = true;
			// 
			// rbOeffnung3
			// 
			resources.ApplyResources(this.rbOeffnung3, "rbOeffnung3");
			this.rbOeffnung3.Name = "rbOeffnung3";
			this.rbOeffnung3.TabStop = true;
			this.rbOeffnung3.UseVisualStyleBackColor = true;
			// 
			// gbFest
			// 
			this.gbFest.Controls.Add(this.rbFest0);
			this.gbFest.Controls.Add(this.rbFest1);
			this.gbFest.Controls.Add(this.rbFest2);
			resources.ApplyResources(this.gbFest, "gbFest");
			this.gbFest.Name = "gbFest";
			this.gbFest.TabStop = false;
			// 
			// rbFest0
			// 
			resources.ApplyResources(this.rbFest0, "rbFest0");
			this.rbFest0.Name = "rbFest0";
			this.rbFest0.TabStop = true;
			this.rbFest0.UseVisualStyleBackColor = true;
			// 
			// rbFest1
			// 
			resources.ApplyResources(this.rbFest1, "rbFest1");
			this.rbFest1.Name = "rbFest1";
			this.rbFest1.TabStop = true;
			this.rbFest1.UseVisualStyleBackColor = true;
			// 
			// rbFest2
			// 
			resources.ApplyResources(this.rbFest2, "rbFest2");
			this.rbFest2.Name = "rbFest2";
			this.rbFest2.TabStop = true;
			this.rbFest2.UseVisualStyleBackColor = true;
			// 
			// gbLage
			// 
			this.gbLage.Controls.Add(this.rbLage0);
			this.gbLage.Controls.Add(this.rbLage1);
			this.gbLage.Controls.Add(this.rbLage2);
			this.gbLage.Controls.Add(this.rbLage3);
			resources.ApplyResources(this.gbLage, "gbLage");
			this.gbLage.Name = "gbLage";
			this.gbLage.TabStop = false;
			// 
			// rbLage0
			// 
			resources.ApplyResources(this.rbLage0, "rbLage0");
			this.rbLage0.Name = "rbLage0";
			this.rbLage0.TabStop = true;
			this.rbLage0.UseVisualStyleBackColor = true;
			// 
			// rbLage1
			// 
			resources.ApplyResources(this.rbLage1, "rbLage1");
			this.rbLage1.Name = "rbLage1";
			this.rbLage1.TabStop = true;
			this.rbLage1.UseVisualStyleBackColor = true;
			// 
			// rbLage2
			// 
			resources.ApplyResources(this.rbLage2, "rbLage2");
			this.rbLage2.Name = "rbLage2";
			this.rbLage2.TabStop = true;
			this.rbLage2.UseVisualStyleBackColor = true;
			// 
			// rbLage3
			// 
			resources.ApplyResources(this.rbLage3, "rbLage3");
			this.rbLage3.Name = "rbLage3";
			this.rbLage3.TabStop = true;
			this.rbLage3.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// FrmRowGMHals
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ControlBox = false;
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.gbLage);
			this.Controls.Add(this.gbFest);
			this.Controls.Add(this.gbOeffnung);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmRowGMHals";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.gbOeffnung.ResumeLayout(false);
			this.gbFest.ResumeLayout(false);
			this.gbLage.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.RadioButton rbOeffnung0;
		private System.Windows.Forms.RadioButton rbOeffnung1;
		private System.Windows.Forms.RadioButton rbOeffnung2;
		private System.Windows.Forms.RadioButton rbOeffnung3;
		private System.Windows.Forms.RadioButton rbFest0;
		private System.Windows.Forms.RadioButton rbFest1;
		private System.Windows.Forms.RadioButton rbFest2;
		private System.Windows.Forms.RadioButton rbLage0;
		private System.Windows.Forms.RadioButton rbLage1;
		private System.Windows.Forms.RadioButton rbLage2;
		private System.Windows.Forms.RadioButton rbLage3;
		private System.Windows.Forms.Button btnCancel;
		public System.Windows.Forms.Button btnOK;
		public System.Windows.Forms.GroupBox gbOeffnung;
		public System.Windows.Forms.GroupBox gbFest;
		public System.Windows.Forms.GroupBox gbLage;
	}
}
