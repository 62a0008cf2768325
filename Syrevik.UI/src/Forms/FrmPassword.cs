/*
 * Collects a code typed into three text boxes and hands it back to the caller. Each box forces
 * upper case and moves focus to the next box once it holds four or more characters, ending on the
 * OK button. OK joins the three boxes in order into sTest. The other buttons return their own
 * DialogResult values, which the caller reads. Clicking the adapter picture copies the ID passed
 * to the constructor to the clipboard.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syrevik.Utils;
using System.Resources;

namespace Syrevik.UI.Forms
{
    /// <summary>
    /// Zusammenfassung für FrmPassword.
    /// </summary>
    public class FrmPassword : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Button cmdOK;
        public System.Windows.Forms.Button cmdCancel;
        public System.Windows.Forms.TextBox txtPW1;
        public System.Windows.Forms.TextBox txtPW3;
        public System.Windows.Forms.TextBox txtPW2;
        private System.Windows.Forms.PictureBox picUSBAdapter;
        /// <summary>
        /// Adapter ID given to the constructor; only the picture click reads it.
        /// </summary>
        private string msAdapterId;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Button cmdRegistration;
        public System.Windows.Forms.Label lblConfirmation;
        public System.Windows.Forms.Button cmdTestCode;
        public System.ComponentModel.ComponentResourceManager resources;


        /// <summary>
        /// Only the OK handler in this form sets this field.
        /// </summary>
        public String sTest;

        public FrmPassword(String AdapterID)
        {
            msAdapterId = AdapterID;
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();
        }
        
        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPassword));
            label1 = new System.Windows.Forms.Label();
            txtPW1 = new System.Windows.Forms.TextBox();
            txtPW3 = new System.Windows.Forms.TextBox();
            txtPW2 = new System.Windows.Forms.TextBox();
            cmdOK = new System.Windows.Forms.Button();
            cmdCancel = new System.Windows.Forms.Button();
            picUSBAdapter = new System.Windows.Forms.PictureBox();
            label2 = new System.Windows.Forms.Label();
            cmdTestCode = new System.Windows.Forms.Button();
            cmdRegistration = new System.Windows.Forms.Button();
            lblConfirmation = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(picUSBAdapter)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // txtPW1
            // 
            resources.ApplyResources(txtPW1, "txtPW1");
            txtPW1.Name = "txtPW1";
            txtPW1.TextChanged += new System.EventHandler(this.txtPW1_TextChanged);
            // 
            // txtPW3
            // 
            resources.ApplyResources(txtPW3, "txtPW3");
            txtPW3.Name = "txtPW3";
            txtPW3.TextChanged += new System.EventHandler(this.txtPW3_TextChanged);
            // 
            // txtPW2
            // 
            resources.ApplyResources(txtPW2, "txtPW2");
            txtPW2.Name = "txtPW2";
            txtPW2.TextChanged += new System.EventHandler(this.txtPW2_TextChanged);
            // 
            // cmdOK
            // 
            cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(cmdOK, "cmdOK");
            cmdOK.Name = "cmdOK";
            cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(cmdCancel, "cmdCancel");
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // picUSBAdapter
            // 
            resources.ApplyResources(picUSBAdapter, "picUSBAdapter");
            picUSBAdapter.Name = "picUSBAdapter";
            picUSBAdapter.TabStop = false;
            picUSBAdapter.Click += new System.EventHandler(this.picUSBAdapter_Click);
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Name = "label2";
            // 
            // cmdTestCode
            // 
            cmdTestCode.DialogResult = System.Windows.Forms.DialogResult.Yes;
            resources.ApplyResources(cmdTestCode, "cmdTestCode");
            cmdTestCode.Name = "cmdTestCode";
            cmdTestCode.UseVisualStyleBackColor = true;
            cmdTestCode.Click += new System.EventHandler(this.cmdTestCode_Click);
            // 
            // cmdRegistration
            // 
            cmdRegistration.DialogResult = System.Windows.Forms.DialogResult.Retry;
            resources.ApplyResources(cmdRegistration, "cmdRegistration");
            cmdRegistration.Name = "cmdRegistration";
            cmdRegistration.UseVisualStyleBackColor = true;
            // 
            // lblConfirmation
            // 
            resources.ApplyResources(lblConfirmation, "lblConfirmation");
            lblConfirmation.Name = "lblConfirmation";
            // 
            // FrmPassword
            // 
            this.AcceptButton = this.cmdOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.cmdCancel;
            this.Controls.Add(this.lblConfirmation);
            this.Controls.Add(this.cmdRegistration);
            this.Controls.Add(this.cmdTestCode);
            this.Controls.Add(this.picUSBAdapter);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.txtPW2);
            this.Controls.Add(this.txtPW3);
            this.Controls.Add(this.txtPW1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmPassword";
            this.Tag = "";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(picUSBAdapter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
        
            DialogResult = DialogResult.Cancel;
            this.Hide();

        }

        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            
                // The three parts are joined in box order with no separator, e.g. "AB12" + "CD34"
                // + "EF56" gives "AB12CD34EF56".
                sTest = txtPW1.Text + txtPW2.Text + txtPW3.Text;
                this.Hide();
                DialogResult = DialogResult.OK;
            
        }

        private void txtPW1_TextChanged(object sender, System.EventArgs e)
        {
            if (Text_Changed((TextBox)sender, e)) 
                return;

            this.txtPW2.Focus();
            
        }

        /// <summary>
        /// Shared by all three TextChanged handlers. It forces upper case and returns true while
        /// the box holds fewer than four characters, so focus stays put. At four or more characters
        /// it returns false and the caller moves focus to the next control.
        /// </summary>
        private bool Text_Changed(TextBox sender, System.EventArgs e)
        {
            sender.CharacterCasing = CharacterCasing.Upper;
            return sender.Text.Length < 4;
        }

        private void txtPW2_TextChanged(object sender, System.EventArgs e)
        {
            if (Text_Changed((TextBox)sender, e))
                return;

            this.txtPW3.Focus();
        }

        private void txtPW3_TextChanged(object sender, System.EventArgs e)
        {
            if (Text_Changed((TextBox)sender, e))
                return;

            this.cmdOK.Focus();
        }

        private void picUSBAdapter_Click(object sender, System.EventArgs e)
        {
            // An empty ID skips both the clipboard copy and the message.
            if (msAdapterId.Length > 0)
            {
                Clipboard.SetText(msAdapterId);
                MessageBox.Show("Die ID des USB-Adapters (" + msAdapterId + ") ist in der Zwischenablage", "EndoTherm Code-Abfrage", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        private void cmdTestCode_Click(object sender, EventArgs e)
        {
            // Each assignment fires that box's TextChanged handler, so focus passes along to OK.
            // The button's DialogResult is Yes, so the caller sees Yes rather than OK, and sTest
            // is not set here.
            txtPW1.Text = "BASA";
            txtPW2.Text = "LBAS";
            txtPW3.Text = "ALBA";
        }

 
   
    }
}
