namespace Syrevik.UI.Forms
{
    partial class MsgBox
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MsgBox));
            this.btn1 = new System.Windows.Forms.Button();
            this.chkIgnore = new System.Windows.Forms.CheckBox();
            this.btn2 = new System.Windows.Forms.Button();
            this.picBox = new System.Windows.Forms.PictureBox();
            this.btn3 = new System.Windows.Forms.Button();
            this.lblMsgText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.SuspendLayout();
            // 
            // btn1
            // 
            this.btn1.AccessibleDescription = null;
            this.btn1.AccessibleName = null;
            resources.ApplyResources(this.btn1, "btn1");
            this.btn1.BackgroundImage = null;
            this.btn1.Font = null;
            this.btn1.Name = "btn1";
            this.btn1.UseVisualStyleBackColor = true;
            this.btn1.Click += new System.EventHandler(this.btn_Click);
            // 
            // chkIgnore
            // 
            this.chkIgnore.AccessibleDescription = null;
            this.chkIgnore.AccessibleName = null;
            resources.ApplyResources(this.chkIgnore, "chkIgnore");
            this.chkIgnore.BackgroundImage = null;
            this.chkIgnore.Font = null;
            this.chkIgnore.Name = "chkIgnore";
            this.chkIgnore.UseVisualStyleBackColor = true;
            // 
            // btn2
            // 
            this.btn2.AccessibleDescription = null;
            this.btn2.AccessibleName = null;
            resources.ApplyResources(this.btn2, "btn2");
            this.btn2.BackgroundImage = null;
            this.btn2.Font = null;
            this.btn2.Name = "btn2";
            this.btn2.UseVisualStyleBackColor = true;
            this.btn2.Click += new System.EventHandler(this.btn_Click);
            // 
            // picBox
            // 
            this.picBox.AccessibleDescription = null;
            this.picBox.AccessibleName = null;
            resources.ApplyResources(this.picBox, "picBox");
            this.picBox.BackgroundImage = null;
            this.picBox.Font = null;
            this.picBox.ImageLocation = null;
            this.picBox.Name = "picBox";
            this.picBox.TabStop = false;
            // 
            // btn3
            // 
            this.btn3.AccessibleDescription = null;
            this.btn3.AccessibleName = null;
            resources.ApplyResources(this.btn3, "btn3");
            this.btn3.BackgroundImage = null;
            this.btn3.Font = null;
            this.btn3.Name = "btn3";
            this.btn3.UseVisualStyleBackColor = true;
            this.btn3.Click += new System.EventHandler(this.btn_Click);
            // 
            // lblMsgText
            // 
            this.lblMsgText.AccessibleDescription = null;
            this.lblMsgText.AccessibleName = null;
            resources.ApplyResources(this.lblMsgText, "lblMsgText");
            this.lblMsgText.Font = null;
            this.lblMsgText.MaximumSize = new System.Drawing.Size(300, 0);
            this.lblMsgText.Name = "lblMsgText";
            // 
            // MsgBox
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.lblMsgText);
            this.Controls.Add(this.btn3);
            this.Controls.Add(this.picBox);
            this.Controls.Add(this.btn2);
            this.Controls.Add(this.chkIgnore);
            this.Controls.Add(this.btn1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.Name = "MsgBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Button btn1;
        public System.Windows.Forms.CheckBox chkIgnore;
        public System.Windows.Forms.Button btn3;
        public System.Windows.Forms.Button btn2;
        public System.Windows.Forms.PictureBox picBox;
        public System.Windows.Forms.Label lblMsgText;
    }
}
