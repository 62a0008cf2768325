// Stand-in for the RichTextBoxExtended control (outside code that cannot be had here): a RichTextBox
// with a formatting ToolBar above it, with the members FrmNotiz and Presenter use. Controls[0] is the
// RichTextBox, Controls[1] the ToolBar. The button "tbbRed" holds the note's colour as its image
// ("yellow.gif" at index 0, "red.gif", "green.gif", "white.gif"); picking a colour sets its ImageIndex.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syrevik.UI
{
    /// <summary>What the stamp button writes: the user name and the time.</summary>
    public enum StampActions
    {
        EditedBy,
    }

    public class RichTextBoxExtended : UserControl
    {
        private readonly RichTextBox rtb1 = new RichTextBox();
        private readonly ToolBar tb1 = new ToolBar();
        private readonly ImageList ilColors = new ImageList();
        private readonly ToolBarButton tbbBold, tbbItalic, tbbUnderline, tbbStrikeout, tbbLeft, tbbCenter, tbbRight,
            tbbUndo, tbbRedo, tbbCut, tbbCopy, tbbPaste, tbbStamp, tbbFont, tbbFontSize, tbbColor, tbbOpen, tbbSave, tbbRed;
        private bool showToolBarText;

        public RichTextBoxExtended()
        {
            rtb1.Dock = DockStyle.Fill;
            tb1.Dock = DockStyle.Top;
            tb1.DropDownArrows = true;
            tb1.ShowToolTips = true;
            foreach (string color in new[] { "yellow", "red", "green", "white" })
            {
                Bitmap bmp = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.FromName(color));
                    g.DrawRectangle(Pens.Black, 0, 0, 15, 15);
                }
                ilColors.Images.Add(color + ".gif", bmp);
            }
            tb1.ImageList = ilColors;

            tbbBold = Button("tbbBold", "F", "Fett");
            tbbItalic = Button("tbbItalic", "K", "Kursiv");
            tbbUnderline = Button("tbbUnderline", "U", "Unterstrichen");
            tbbStrikeout = Button("tbbStrikeout", "S", "Durchgestrichen");
            tbbLeft = Button("tbbLeft", "|<", "Links");
            tbbCenter = Button("tbbCenter", "><", "Zentriert");
            tbbRight = Button("tbbRight", ">|", "Rechts");
            tbbUndo = Button("tbbUndo", "<-", "Rückgängig");
            tbbRedo = Button("tbbRedo", "->", "Wiederholen");
            tbbCut = Button("tbbCut", "X", "Ausschneiden");
            tbbCopy = Button("tbbCopy", "C", "Kopieren");
            tbbPaste = Button("tbbPaste", "V", "Einfügen");
            tbbStamp = Button("tbbStamp", "@", "Stempel");
            tbbFont = Button("tbbFont", "A", "Schrift");
            tbbFontSize = Button("tbbFontSize", "Gr", "Schriftgröße");
            tbbFontSize.Style = ToolBarButtonStyle.DropDownButton;
            tbbFontSize.DropDownMenu = Menu(new[] { "8", "10", "12", "14", "18" }, (s, e) =>
                SetFont(new Font(SelectionFont.FontFamily, float.Parse(((MenuItem)s).Text), SelectionFont.Style)));
            tbbColor = Button("tbbColor", "Fa", "Schriftfarbe");
            tbbColor.Style = ToolBarButtonStyle.DropDownButton;
            tbbColor.DropDownMenu = Menu(new[] { "Black", "Red", "Green", "Blue" }, (s, e) =>
                rtb1.SelectionColor = Color.FromName(((MenuItem)s).Text));
            tbbOpen = Button("tbbOpen", "Ö", "Öffnen");
            tbbSave = Button("tbbSave", "Sp", "Speichern");
            tbbRed = Button("tbbRed", "", "Farbe der Notiz");
            tbbRed.Style = ToolBarButtonStyle.DropDownButton;
            tbbRed.ImageIndex = 0;
            tbbRed.DropDownMenu = Menu(new[] { "yellow.gif", "red.gif", "green.gif", "white.gif" }, (s, e) =>
                tbbRed.ImageIndex = ((MenuItem)s).Index);
            tb1.ButtonClick += tb1_ButtonClick;

            Controls.Add(rtb1);
            Controls.Add(tb1);
        }

        private ToolBarButton Button(string name, string shortText, string toolTip)
        {
            ToolBarButton tbb = new ToolBarButton(shortText);
            tbb.Name = name;
            tbb.ToolTipText = toolTip;
            tbb.Tag = shortText;
            tb1.Buttons.Add(tbb);
            return tbb;
        }

        private static ContextMenu Menu(string[] items, EventHandler click)
        {
            ContextMenu cm = new ContextMenu();
            foreach (string item in items) cm.MenuItems.Add(item, click);
            return cm;
        }

        private Font SelectionFont
        {
            get { return rtb1.SelectionFont ?? rtb1.Font; }
        }

        private void SetFont(Font font)
        {
            rtb1.SelectionFont = font;
            rtb1.Focus();
        }

        private void ToggleStyle(FontStyle style)
        {
            SetFont(new Font(SelectionFont, SelectionFont.Style ^ style));
        }

        private void tb1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            if (e.Button == tbbBold) ToggleStyle(FontStyle.Bold);
            else if (e.Button == tbbItalic) ToggleStyle(FontStyle.Italic);
            else if (e.Button == tbbUnderline) ToggleStyle(FontStyle.Underline);
            else if (e.Button == tbbStrikeout) ToggleStyle(FontStyle.Strikeout);
            else if (e.Button == tbbLeft) rtb1.SelectionAlignment = HorizontalAlignment.Left;
            else if (e.Button == tbbCenter) rtb1.SelectionAlignment = HorizontalAlignment.Center;
            else if (e.Button == tbbRight) rtb1.SelectionAlignment = HorizontalAlignment.Right;
            else if (e.Button == tbbUndo) rtb1.Undo();
            else if (e.Button == tbbRedo) rtb1.Redo();
            else if (e.Button == tbbCut) rtb1.Cut();
            else if (e.Button == tbbCopy) rtb1.Copy();
            else if (e.Button == tbbPaste) rtb1.Paste();
            else if (e.Button == tbbStamp) Stamp();
            else if (e.Button == tbbFont)
            {
                using (FontDialog dlg = new FontDialog())
                {
                    dlg.Font = SelectionFont;
                    if (dlg.ShowDialog(this) == DialogResult.OK) SetFont(dlg.Font);
                }
            }
            else if (e.Button == tbbOpen)
            {
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    dlg.Filter = "Rich Text (*.rtf)|*.rtf";
                    if (dlg.ShowDialog(this) == DialogResult.OK) rtb1.LoadFile(dlg.FileName);
                }
            }
            else if (e.Button == tbbSave)
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.Filter = "Rich Text (*.rtf)|*.rtf";
                    if (dlg.ShowDialog(this) == DialogResult.OK) rtb1.SaveFile(dlg.FileName);
                }
            }
        }

        /// <summary>Writes "Bearbeitet von user am time" in StampColor at the caret.</summary>
        private void Stamp()
        {
            Color old = rtb1.SelectionColor;
            rtb1.SelectionColor = StampColor;
            rtb1.SelectedText = "Bearbeitet von " + Environment.UserName + " am " + DateTime.Now.ToString("g") + Environment.NewLine;
            rtb1.SelectionColor = old;
        }

        public RichTextBox RichTextBox
        {
            get { return rtb1; }
        }

        public ToolBar Toolbar
        {
            get { return tb1; }
        }

        public bool AcceptsTab { get { return rtb1.AcceptsTab; } set { rtb1.AcceptsTab = value; } }
        public bool AutoWordSelection { get { return rtb1.AutoWordSelection; } set { rtb1.AutoWordSelection = value; } }
        public bool DetectURLs { get { return rtb1.DetectUrls; } set { rtb1.DetectUrls = value; } }
        public bool ReadOnly { get { return rtb1.ReadOnly; } set { rtb1.ReadOnly = value; } }

        public StampActions StampAction { get; set; }
        public Color StampColor { get; set; }

        public bool ShowBold { get { return tbbBold.Visible; } set { tbbBold.Visible = value; } }
        public bool ShowItalic { get { return tbbItalic.Visible; } set { tbbItalic.Visible = value; } }
        public bool ShowUnderline { get { return tbbUnderline.Visible; } set { tbbUnderline.Visible = value; } }
        public bool ShowStrikeout { get { return tbbStrikeout.Visible; } set { tbbStrikeout.Visible = value; } }
        public bool ShowLeftJustify { get { return tbbLeft.Visible; } set { tbbLeft.Visible = value; } }
        public bool ShowCenterJustify { get { return tbbCenter.Visible; } set { tbbCenter.Visible = value; } }
        public bool ShowRightJustify { get { return tbbRight.Visible; } set { tbbRight.Visible = value; } }
        public bool ShowUndo { get { return tbbUndo.Visible; } set { tbbUndo.Visible = value; } }
        public bool ShowRedo { get { return tbbRedo.Visible; } set { tbbRedo.Visible = value; } }
        public bool ShowCut { get { return tbbCut.Visible; } set { tbbCut.Visible = value; } }
        public bool ShowCopy { get { return tbbCopy.Visible; } set { tbbCopy.Visible = value; } }
        public bool ShowPaste { get { return tbbPaste.Visible; } set { tbbPaste.Visible = value; } }
        public bool ShowStamp { get { return tbbStamp.Visible; } set { tbbStamp.Visible = value; } }
        public bool ShowFont { get { return tbbFont.Visible; } set { tbbFont.Visible = value; } }
        public bool ShowFontSize { get { return tbbFontSize.Visible; } set { tbbFontSize.Visible = value; } }
        public bool ShowColors { get { return tbbColor.Visible; } set { tbbColor.Visible = value; } }
        public bool ShowOpen { get { return tbbOpen.Visible; } set { tbbOpen.Visible = value; } }
        public bool ShowSave { get { return tbbSave.Visible; } set { tbbSave.Visible = value; } }

        /// <summary>Long captions (the tool tips) on the buttons instead of the short ones.</summary>
        public bool ShowToolBarText
        {
            get { return showToolBarText; }
            set
            {
                showToolBarText = value;
                foreach (ToolBarButton tbb in tb1.Buttons)
                    if (tbb != tbbRed) tbb.Text = value ? tbb.ToolTipText : (string)tbb.Tag;
            }
        }
    }
}
