/*
 * Stands in for the standard message box, with German button captions, a system icon and a
 * checkbox whose state is returned along with the result. showDialog sets the icon and buttons for
 * the requested MessageBoxButtons value, stores that value in m_mbButton and shows the form
 * modally. btn_Click then combines m_mbButton with the clicked button's name to set DialogResult
 * and close the form. The caller gets both values back in a MsgReturn. showDialog does not set the
 * message text; lblMsgText is public for that.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Syrevik.UI.Forms
{
    public partial class MsgBox : Form
    {
        /// <summary>
        /// Button layout of the current showing; btn_Click needs it to know what each button
        /// position means.
        /// </summary>
        private MessageBoxButtons m_mbButton;

        public MsgBox()
        {
            InitializeComponent();
        }	

        /// <summary>
        /// All three buttons share this handler, and a button's meaning depends on the layout: btn2
        /// is Retry under AbortRetryIgnore but Cancel under OKCancel. In the OK layout any button
        /// yields OK. A name not listed for the current layout leaves DialogResult as it was, and
        /// Close still ends the dialog.
        /// </summary>
        private void btn_Click(object sender, System.EventArgs e)
        {
            Button btn = (Button)sender;
            switch (m_mbButton)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                    switch (btn.Name)
                    {
                        case "btn1":
                            DialogResult = DialogResult.Abort;
                            break;
                        case "btn2":
                            DialogResult = DialogResult.Retry;
                            break;
                        case "btn3":
                            DialogResult = DialogResult.Ignore;
                            break;
                    }
                    break;
                case MessageBoxButtons.OK:
                    DialogResult = DialogResult.OK;
                    break;
                case MessageBoxButtons.OKCancel:
                    switch (btn.Name)
                    {
                        case "btn1":
                            DialogResult = DialogResult.OK;
                            break;
                        case "btn2":
                            DialogResult = DialogResult.Cancel;
                            break;
                    }
                    break;
                case MessageBoxButtons.RetryCancel:
                    switch (btn.Name)
                    {
                        case "btn1":
                            DialogResult = DialogResult.Retry;
                            break;
                        case "btn2":
                            DialogResult = DialogResult.Cancel;
                            break;
                    }
                    break;
                case MessageBoxButtons.YesNo:
                    switch (btn.Name)
                    {
                        case "btn1":
                            DialogResult = DialogResult.Yes;
                            break;
                        case "btn2":
                            DialogResult = DialogResult.No;
                            break;
                    }
                    break;
                case MessageBoxButtons.YesNoCancel:
                    switch (btn.Name)
                    {
                        case "btn1":
                            DialogResult = DialogResult.Yes;
                            break;
                        case "btn2":
                            DialogResult = DialogResult.No;
                            break;
                        case "btn3":
                            DialogResult = DialogResult.Cancel;
                            break;
                    }
                    break;
            }
            Close();
        }
			
        /// <summary>
        /// Shows the form modally over owner and returns the chosen DialogResult together with
        /// whether chkIgnore was ticked.
        /// </summary>
        public MsgReturn showDialog(IWin32Window owner, MessageBoxButtons mbBtn, MessageBoxIcon mbIcon)
        {
            // Error and Stop share Hand's value, Information shares Asterisk's and Warning shares
            // Exclamation's, so those values are mapped here as well. None shows no image, also
            // on an instance that showed an icon before.
            switch (mbIcon)
            {
                case MessageBoxIcon.Hand:
                    picBox.Image = SystemIcons.Error.ToBitmap();
                    break;
                case MessageBoxIcon.Asterisk:
                    picBox.Image = SystemIcons.Information.ToBitmap();
                    break;
                case MessageBoxIcon.Question:
                    picBox.Image = SystemIcons.Question.ToBitmap();
                    break;
                case MessageBoxIcon.Exclamation:
                    picBox.Image = SystemIcons.Warning.ToBitmap();
                    break;
                case MessageBoxIcon.None:
                    picBox.Image = null;
                    break;
            }
            // Stored before ShowDialog so the click handler sees this call's layout rather than an
            // earlier one.
            m_mbButton = mbBtn;
            MsgReturn msgRet = new MsgReturn();
            // Every case sets the visibility of btn2 and btn3, so a reused instance drops buttons
            // from an earlier layout. btn1 is never hidden, and hidden buttons keep their old
            // text.
            switch (mbBtn)
            {
                case MessageBoxButtons.OK:
                    btn1.Text = "OK";
                    btn2.Visible = false;
                    btn3.Visible = false;
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    btn1.Text = "Abbrechen";
                    btn2.Text = "Wiederholen";
                    btn2.Visible = true;
                    btn3.Text = "Ignorieren";
                    btn3.Visible = true;
                    break;
                case MessageBoxButtons.OKCancel:
                    btn1.Text = "OK";
                    btn2.Text = "Abbrechen";
                    btn2.Visible = true;
                    btn3.Visible = false;
                    break;
                case MessageBoxButtons.RetryCancel:
                    btn1.Text = "Wiederholen";
                    btn2.Text = "Abbrechen";
                    btn2.Visible = true;
                    btn3.Visible = false;
                    break;
                case MessageBoxButtons.YesNo:
                    btn1.Text = "Ja";
                    btn2.Text = "Nein";
                    btn2.Visible = true;
                    btn3.Visible = false;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    btn1.Text = "Ja";
                    btn2.Text = "Nein";
                    btn2.Visible = true;
                    btn3.Text = "Abbrechen";
                    btn3.Visible = true;
                    break;
            }
            // This switch is static and process-wide. While the dialog is open, WinForms does not
            // check cross-thread access to any control in the program, and afterwards the switch
            // is set to true.
            Control.CheckForIllegalCrossThreadCalls = false;
            msgRet.dialogResult = ShowDialog(owner);
            Control.CheckForIllegalCrossThreadCalls = true;
            // This is read after ShowDialog returns. At that point the form is hidden but not
            // disposed, so the checkbox still holds the user's choice.
            msgRet.bIgnore = chkIgnore.Checked;
            return msgRet;
        }

    }
}
