namespace Syrevik.UI.Forms
{
    partial class FrmCyclusDetails
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCyclusDetails));
            this.lbl1stDay = new System.Windows.Forms.Label();
            this.dat1stDay = new System.Windows.Forms.DateTimePicker();
            this.lblType = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.chkChildren = new System.Windows.Forms.CheckBox();
            this.lblComment = new System.Windows.Forms.Label();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.grpEdit = new System.Windows.Forms.GroupBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblHL = new System.Windows.Forms.Label();
            this.nudHL = new System.Windows.Forms.NumericUpDown();
            this.lblNoOfDays = new System.Windows.Forms.Label();
            this.nudNoOfDays = new System.Windows.Forms.NumericUpDown();
            this.lblAdd = new System.Windows.Forms.Label();
            this.lblChange = new System.Windows.Forms.Label();
            this.lblDelete = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNoOfDays)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl1stDay
            // 
            resources.ApplyResources(this.lbl1stDay, "lbl1stDay");
            this.lbl1stDay.Name = "lbl1stDay";
            // 
            // dat1stDay
            // 
            resources.ApplyResources(this.dat1stDay, "dat1stDay");
            this.dat1stDay.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dat1stDay.Name = "dat1stDay";
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.Name = "lblType";
            // 
            // cboType
            // 
            this.cboType.FormattingEnabled = true;
            this.cboType.Items.AddRange(new object[] {
            resources.GetString("cboType.Items"),
            resources.GetString("cboType.Items1"),
            resources.GetString("cboType.Items2"),
            resources.GetString("cboType.Items3"),
            resources.GetString("cboType.Items4")});
            resources.ApplyResources(this.cboType, "cboType");
            this.cboType.Name = "cboType";
            // 
            // chkChildren
            // 
            resources.ApplyResources(this.chkChildren, "chkChildren");
            this.chkChildren.Name = "chkChildren";
            this.chkChildren.UseVisualStyleBackColor = true;
            // 
            // lblComment
            // 
            resources.ApplyResources(this.lblComment, "lblComment");
            this.lblComment.Name = "lblComment";
            // 
            // txtComment
            // 
            resources.ApplyResources(this.txtComment, "txtComment");
            this.txtComment.Name = "txtComment";
            // 
            // grpEdit
            // 
            this.grpEdit.Controls.Add(this.lblHL);
            this.grpEdit.Controls.Add(this.nudHL);
            this.grpEdit.Controls.Add(this.lblNoOfDays);
            this.grpEdit.Controls.Add(this.nudNoOfDays);
            resources.ApplyResources(this.grpEdit, "grpEdit");
            this.grpEdit.Name = "grpEdit";
            this.grpEdit.TabStop = false;
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // lblHL
            // 
            resources.ApplyResources(this.lblHL, "lblHL");
            this.lblHL.Name = "lblHL";
            // 
            // nudHL
            // 
            resources.ApplyResources(this.nudHL, "nudHL");
            this.nudHL.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
            this.nudHL.Name = "nudHL";
            // 
            // lblNoOfDays
            // 
            resources.ApplyResources(this.lblNoOfDays, "lblNoOfDays");
            this.lblNoOfDays.Name = "lblNoOfDays";
            // 
            // nudNoOfDays
            // 
            resources.ApplyResources(this.nudNoOfDays, "nudNoOfDays");
            this.nudNoOfDays.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
            this.nudNoOfDays.Name = "nudNoOfDays";
            this.nudNoOfDays.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // lblAdd
            // 
            resources.ApplyResources(this.lblAdd, "lblAdd");
            this.lblAdd.Name = "lblAdd";
            // 
            // lblChange
            // 
            resources.ApplyResources(this.lblChange, "lblChange");
            this.lblChange.Name = "lblChange";
            // 
            // lblDelete
            // 
            resources.ApplyResources(this.lblDelete, "lblDelete");
            this.lblDelete.Name = "lblDelete";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmCyclusDetails
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.lbl1stDay);
            this.Controls.Add(this.dat1stDay);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.chkChildren);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.grpEdit);
            this.Controls.Add(this.lblAdd);
            this.Controls.Add(this.lblChange);
            this.Controls.Add(this.lblDelete);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCyclusDetails";
            this.ShowInTaskbar = false;
            this.grpEdit.ResumeLayout(false);
            this.grpEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNoOfDays)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl1stDay;
        public System.Windows.Forms.DateTimePicker dat1stDay;
        private System.Windows.Forms.Label lblType;
        public System.Windows.Forms.ComboBox cboType;
        public System.Windows.Forms.CheckBox chkChildren;
        private System.Windows.Forms.Label lblComment;
        public System.Windows.Forms.TextBox txtComment;
        public System.Windows.Forms.GroupBox grpEdit;
        private System.Windows.Forms.Label lblName;
        public System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblHL;
        public System.Windows.Forms.NumericUpDown nudHL;
        private System.Windows.Forms.Label lblNoOfDays;
        public System.Windows.Forms.NumericUpDown nudNoOfDays;
        public System.Windows.Forms.Label lblAdd;
        public System.Windows.Forms.Label lblChange;
        public System.Windows.Forms.Label lblDelete;
        public System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
