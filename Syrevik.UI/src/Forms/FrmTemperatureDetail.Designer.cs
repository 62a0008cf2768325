namespace Syrevik.UI.Forms
{
    partial class FrmTemperatur
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTemperatur));
            this.lblTSyrevik = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTManual = new System.Windows.Forms.Label();
            this.chkSyrevik = new System.Windows.Forms.CheckBox();
            this.chkMesszeit = new System.Windows.Forms.CheckBox();
            this.chkManual = new System.Windows.Forms.CheckBox();
            this.txtTempManual = new System.Windows.Forms.TextBox();
            this.txtTempSyrevik = new System.Windows.Forms.TextBox();
            this.txtTempMesszeit = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtZeitMesszeit = new System.Windows.Forms.TextBox();
            this.txtZeitManual = new System.Windows.Forms.TextBox();
            this.txtZeitSyrevik = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.chkhMManual = new System.Windows.Forms.CheckBox();
            this.chkhMMesszeit = new System.Windows.Forms.CheckBox();
            this.chkhMSyrevik = new System.Windows.Forms.CheckBox();
            this.grpManual = new System.Windows.Forms.GroupBox();
            this.grpSyrevik = new System.Windows.Forms.GroupBox();
            this.grpMesszeit = new System.Windows.Forms.GroupBox();
            this.grpManual.SuspendLayout();
            this.grpSyrevik.SuspendLayout();
            this.grpMesszeit.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTSyrevik
            // 
            resources.ApplyResources(this.lblTSyrevik, "lblTSyrevik");
            this.lblTSyrevik.Name = "lblTSyrevik";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblTManual
            // 
            resources.ApplyResources(this.lblTManual, "lblTManual");
            this.lblTManual.Name = "lblTManual";
            // 
            // chkSyrevik
            // 
            resources.ApplyResources(this.chkSyrevik, "chkSyrevik");
            this.chkSyrevik.Name = "chkSyrevik";
            this.chkSyrevik.UseVisualStyleBackColor = true;
            this.chkSyrevik.TextChanged += new System.EventHandler(this.controlChanged);
            this.chkSyrevik.CheckedChanged += new System.EventHandler(this.controlChanged);
            // 
            // chkMesszeit
            // 
            resources.ApplyResources(this.chkMesszeit, "chkMesszeit");
            this.chkMesszeit.Name = "chkMesszeit";
            this.chkMesszeit.UseVisualStyleBackColor = true;
            this.chkMesszeit.TextChanged += new System.EventHandler(this.controlChanged);
            this.chkMesszeit.CheckedChanged += new System.EventHandler(this.controlChanged);
            // 
            // chkManual
            // 
            resources.ApplyResources(this.chkManual, "chkManual");
            this.chkManual.Name = "chkManual";
            this.chkManual.UseVisualStyleBackColor = true;
            this.chkManual.TextChanged += new System.EventHandler(this.controlChanged);
            this.chkManual.CheckedChanged += new System.EventHandler(this.controlChanged);
            // 
            // txtTempManual
            // 
            resources.ApplyResources(this.txtTempManual, "txtTempManual");
            this.txtTempManual.Name = "txtTempManual";
            this.txtTempManual.TextChanged += new System.EventHandler(this.controlChanged);
            // 
            // txtTempSyrevik
            // 
            resources.ApplyResources(this.txtTempSyrevik, "txtTempSyrevik");
            this.txtTempSyrevik.Name = "txtTempSyrevik";
            this.txtTempSyrevik.TextChanged += new System.EventHandler(this.controlChanged);
            // 
            // txtTempMesszeit
            // 
            resources.ApplyResources(this.txtTempMesszeit, "txtTempMesszeit");
            this.txtTempMesszeit.Name = "txtTempMesszeit";
            this.txtTempMesszeit.TextChanged += new System.EventHandler(this.controlChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtZeitMesszeit
            // 
            resources.ApplyResources(this.txtZeitMesszeit, "txtZeitMesszeit");
            this.txtZeitMesszeit.Name = "txtZeitMesszeit";
            this.txtZeitMesszeit.TextChanged += new System.EventHandler(this.controlChanged);
            // 
            // txtZeitManual
            // 
            resources.ApplyResources(this.txtZeitManual, "txtZeitManual");
            this.txtZeitManual.Name = "txtZeitManual";
            this.txtZeitManual.TextChanged += new System.EventHandler(this.controlChanged);
            // 
            // txtZeitSyrevik
            // 
            resources.ApplyResources(this.txtZeitSyrevik, "txtZeitSyrevik");
            this.txtZeitSyrevik.Name = "txtZeitSyrevik";
            this.txtZeitSyrevik.TextChanged += new System.EventHandler(this.controlChanged);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // cmdDelete
            // 
            resources.ApplyResources(this.cmdDelete, "cmdDelete");
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // chkhMManual
            // 
            resources.ApplyResources(this.chkhMManual, "chkhMManual");
            this.chkhMManual.Name = "chkhMManual";
            this.chkhMManual.ThreeState = true;
            this.chkhMManual.UseVisualStyleBackColor = true;
            this.chkhMManual.TextChanged += new System.EventHandler(this.controlChanged);
            this.chkhMManual.CheckedChanged += new System.EventHandler(this.controlChanged);
            // 
            // chkhMMesszeit
            // 
            resources.ApplyResources(this.chkhMMesszeit, "chkhMMesszeit");
            this.chkhMMesszeit.Name = "chkhMMesszeit";
            this.chkhMMesszeit.UseVisualStyleBackColor = true;
            this.chkhMMesszeit.TextChanged += new System.EventHandler(this.controlChanged);
            this.chkhMMesszeit.CheckedChanged += new System.EventHandler(this.controlChanged);
            // 
            // chkhMSyrevik
            // 
            resources.ApplyResources(this.chkhMSyrevik, "chkhMSyrevik");
            this.chkhMSyrevik.Name = "chkhMSyrevik";
            this.chkhMSyrevik.UseVisualStyleBackColor = true;
            this.chkhMSyrevik.TextChanged += new System.EventHandler(this.controlChanged);
            this.chkhMSyrevik.CheckedChanged += new System.EventHandler(this.controlChanged);
            // 
            // grpManual
            // 
            this.grpManual.Controls.Add(this.txtZeitManual);
            this.grpManual.Controls.Add(this.txtTempManual);
            this.grpManual.Controls.Add(this.chkhMManual);
            this.grpManual.Controls.Add(this.chkManual);
            this.grpManual.Controls.Add(this.lblTManual);
            resources.ApplyResources(this.grpManual, "grpManual");
            this.grpManual.Name = "grpManual";
            this.grpManual.TabStop = false;
            // 
            // grpSyrevik
            // 
            this.grpSyrevik.Controls.Add(this.txtZeitSyrevik);
            this.grpSyrevik.Controls.Add(this.txtTempSyrevik);
            this.grpSyrevik.Controls.Add(this.chkhMSyrevik);
            this.grpSyrevik.Controls.Add(this.chkSyrevik);
            this.grpSyrevik.Controls.Add(this.lblTSyrevik);
            resources.ApplyResources(this.grpSyrevik, "grpSyrevik");
            this.grpSyrevik.Name = "grpSyrevik";
            this.grpSyrevik.TabStop = false;
            // 
            // grpMesszeit
            // 
            this.grpMesszeit.Controls.Add(this.txtZeitMesszeit);
            this.grpMesszeit.Controls.Add(this.txtTempMesszeit);
            this.grpMesszeit.Controls.Add(this.chkhMMesszeit);
            this.grpMesszeit.Controls.Add(this.chkMesszeit);
            this.grpMesszeit.Controls.Add(this.label1);
            resources.ApplyResources(this.grpMesszeit, "grpMesszeit");
            this.grpMesszeit.Name = "grpMesszeit";
            this.grpMesszeit.TabStop = false;
            // 
            // FrmTemperatur
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.grpMesszeit);
            this.Controls.Add(this.grpSyrevik);
            this.Controls.Add(this.grpManual);
            this.Controls.Add(this.cmdDelete);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTemperatur";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmTemperatur_Load);
            this.grpManual.ResumeLayout(false);
            this.grpManual.PerformLayout();
            this.grpSyrevik.ResumeLayout(false);
            this.grpSyrevik.PerformLayout();
            this.grpMesszeit.ResumeLayout(false);
            this.grpMesszeit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTSyrevik;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTManual;
        public System.Windows.Forms.CheckBox chkSyrevik;
        public System.Windows.Forms.CheckBox chkMesszeit;
        public System.Windows.Forms.CheckBox chkManual;
        public System.Windows.Forms.TextBox txtTempSyrevik;
        public System.Windows.Forms.TextBox txtTempManual;
        public System.Windows.Forms.TextBox txtTempMesszeit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtZeitMesszeit;
        public System.Windows.Forms.TextBox txtZeitManual;
        public System.Windows.Forms.TextBox txtZeitSyrevik;
        public System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.Button cmdDelete;
        public System.Windows.Forms.CheckBox chkhMManual;
        public System.Windows.Forms.CheckBox chkhMMesszeit;
        public System.Windows.Forms.CheckBox chkhMSyrevik;
        public System.Windows.Forms.GroupBox grpSyrevik;
        public System.Windows.Forms.GroupBox grpManual;
        public System.Windows.Forms.GroupBox grpMesszeit;
    }
}
