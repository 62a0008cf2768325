/*
 * Tool window holding one editable RichTextBoxExtended, public so callers can load and read its
 * text; the toolbar offers formatting, clipboard, undo and redo and a blue edited-by stamp, but no
 * open or save buttons.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syrevik.UI.Forms
{
	/// <summary>
	/// Summary description for FrmNotiz.
	/// </summary>
    public class FrmNotiz : System.Windows.Forms.Form
    {
        public RichTextBoxExtended rtbNotiz;
        private System.ComponentModel.IContainer components;

        public FrmNotiz()
        {
            InitializeComponent();
        }

        #region Vom Designer generierter Code
        protected override void Dispose(bool disposing)
        {
          if (disposing && components != null)
          {
            components.Dispose();
          }
          base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNotiz));
            this.rtbNotiz = new RichTextBoxExtended();
            this.SuspendLayout();
            // 
            // rtbNotiz
            // 
            this.rtbNotiz.AcceptsTab = false;
            this.rtbNotiz.AutoWordSelection = true;
            this.rtbNotiz.DetectURLs = true;
            resources.ApplyResources(this.rtbNotiz, "rtbNotiz");
            this.rtbNotiz.Name = "rtbNotiz";
            this.rtbNotiz.ReadOnly = false;
            this.rtbNotiz.RichTextBox.AutoWordSelection = true;
            this.rtbNotiz.RichTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rtbNotiz.RichTextBox.Dock")));
            this.rtbNotiz.RichTextBox.Location = ((System.Drawing.Point)(resources.GetObject("rtbNotiz.RichTextBox.Location")));
            this.rtbNotiz.RichTextBox.Name = "rtb1";
            this.rtbNotiz.RichTextBox.Size = ((System.Drawing.Size)(resources.GetObject("rtbNotiz.RichTextBox.Size")));
            this.rtbNotiz.RichTextBox.TabIndex = ((int)(resources.GetObject("rtbNotiz.RichTextBox.TabIndex")));
            this.rtbNotiz.ShowBold = true;
            this.rtbNotiz.ShowCenterJustify = true;
            this.rtbNotiz.ShowColors = true;
            this.rtbNotiz.ShowCopy = true;
            this.rtbNotiz.ShowCut = true;
            this.rtbNotiz.ShowFont = true;
            this.rtbNotiz.ShowFontSize = true;
            this.rtbNotiz.ShowItalic = true;
            this.rtbNotiz.ShowLeftJustify = true;
            this.rtbNotiz.ShowOpen = false;
            this.rtbNotiz.ShowPaste = true;
            this.rtbNotiz.ShowRedo = true;
            this.rtbNotiz.ShowRightJustify = true;
            this.rtbNotiz.ShowSave = false;
            this.rtbNotiz.ShowStamp = true;
            this.rtbNotiz.ShowStrikeout = true;
            this.rtbNotiz.ShowToolBarText = false;
            this.rtbNotiz.ShowUnderline = true;
            this.rtbNotiz.ShowUndo = true;
            this.rtbNotiz.StampAction = StampActions.EditedBy;
            this.rtbNotiz.StampColor = System.Drawing.Color.Blue;
            this.rtbNotiz.Toolbar.Appearance = ((System.Windows.Forms.ToolBarAppearance)(resources.GetObject("rtbNotiz.Toolbar.Appearance")));
            this.rtbNotiz.Toolbar.ButtonSize = ((System.Drawing.Size)(resources.GetObject("rtbNotiz.Toolbar.ButtonSize")));
            this.rtbNotiz.Toolbar.Divider = false;
            this.rtbNotiz.Toolbar.DropDownArrows = ((bool)(resources.GetObject("rtbNotiz.Toolbar.DropDownArrows")));
            this.rtbNotiz.Toolbar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rtbNotiz.Toolbar.ImeMode")));
            this.rtbNotiz.Toolbar.Location = ((System.Drawing.Point)(resources.GetObject("rtbNotiz.Toolbar.Location")));
            this.rtbNotiz.Toolbar.Name = "tb1";
            this.rtbNotiz.Toolbar.ShowToolTips = ((bool)(resources.GetObject("rtbNotiz.Toolbar.ShowToolTips")));
            this.rtbNotiz.Toolbar.Size = ((System.Drawing.Size)(resources.GetObject("rtbNotiz.Toolbar.Size")));
            this.rtbNotiz.Toolbar.TabIndex = ((int)(resources.GetObject("rtbNotiz.Toolbar.TabIndex")));
            // 
            // FrmNotiz
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rtbNotiz);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNotiz";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
