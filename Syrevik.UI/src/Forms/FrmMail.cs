/*
 * Shows a topmost dialog that writes an email and sends it through SmtpClient. The mode string
 * given to the constructor sets the recipient, the notice text and whether the two attachment
 * checkboxes appear. The sender address and name are read from Reg and written back after a send.
 * FrmMail_Load puts full log paths into the link label's Links; cmdSend_Click reads them back by
 * index, so the form must have loaded before Send is clicked. In "Support" mode the selected files
 * are zipped into the data directory, attached, and the archive is deleted afterwards; other modes
 * send only text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Net.Mail;

using Syrevik.Utils;
using Syrevik.Model;
using Ionic.Zip;

namespace Syrevik.UI.Forms
{
    /// <summary>
    /// Summary description for FrmMail.
    /// </summary>
    public class FrmMail : System.Windows.Forms.Form
    {
        /// <summary>
        /// Internal, so other classes in the assembly can read or preset these controls before the
        /// dialog is shown.
        /// </summary>
        internal System.Windows.Forms.TextBox txtTo;
        internal System.Windows.Forms.TextBox txtBody;
        private System.Windows.Forms.Button cmdSend;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Label lblMeldung;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdHelp;
        private System.Windows.Forms.HelpProvider hlpMail;
        internal CheckBox chkDebugFile;
        private LinkLabel lblDebugFilePath;
        private Label label2;
        internal TextBox txtFrom;
        private Label label3;
        internal TextBox txtToName;
        private Label label4;
        internal TextBox txtFromName;
        internal CheckBox chkTempData;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Mode string that selects the branches in the constructor and in cmdSend_Click; the
        /// constructor always overwrites this initial value.
        /// </summary>
        private string msFunction = "eMail";

        public FrmMail(string sFunktion)
        {
            InitializeComponent();

            // Reg.GetValue falls back to "" when no value is stored, so the sender fields start
            // empty on first use.
            txtFromName.Text = Reg.GetValue("EMailFromName", "");
            txtFrom.Text = Reg.GetValue("EMailFrom", "");

            msFunction = sFunktion;
            // Only "Support" has its own case here, so "eMail" and every other value take the
            // default branch; "eMail" differs from them only in cmdSend_Click.
            switch (msFunction)
            {
                case  "Support":
                {
                    txtTo.Text = "support@talvovik.example";
                    txtToName.Text = "TalvoVik Support";
                    lblMeldung.Text = "Die Daten über den Fehlerverlauf werden jetzt an support@talvovik.example versandt.";
                    lblDebugFilePath.Visible = true;
                    chkDebugFile.Visible = true;
                    chkDebugFile.Checked = true;
                    chkTempData.Visible = true;
                    chkTempData.Checked = true;
                    txtBody.Text = "(zusätzliche Nachricht)";
                    break;
                }
                default:
                {
                    txtTo.Text = "support@talvovik.example";
                    txtToName.Text = "TalvoVik Registration";
                    lblMeldung.Text = "Email an " + txtToName.Text;
                    // For a mode value "Foo" the body reads "Nachricht: Foo".
                    txtBody.Text = string.Format("Nachricht: {0}", msFunction);
                    // Both checkboxes are hidden and unchecked, because only the Support send path
                    // reads them.
                    chkDebugFile.Visible = false;
                    chkDebugFile.Checked = false;
                    lblDebugFilePath.Visible = false;
                    chkTempData.Visible = false;
                    chkTempData.Checked = false;
                    
                    break;
                }
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Container components are disposed only on an explicit Dispose, not from the
            // finalizer path.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Vom Windows Form Designer generierter Code

        /// <summary>
        /// Layout, texts and help flags come from the form's resource file through ApplyResources;
        /// only event wiring and the Tag strings are set in code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMail));
            this.txtTo = new System.Windows.Forms.TextBox();
            this.txtBody = new System.Windows.Forms.TextBox();
            this.cmdSend = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.lblMeldung = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.hlpMail = new System.Windows.Forms.HelpProvider();
            this.chkDebugFile = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFrom = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtToName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFromName = new System.Windows.Forms.TextBox();
            this.chkTempData = new System.Windows.Forms.CheckBox();
            this.lblDebugFilePath = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // txtTo
            // 
            resources.ApplyResources(this.txtTo, "txtTo");
            this.txtTo.Name = "txtTo";
            this.hlpMail.SetShowHelp(this.txtTo, ((bool)(resources.GetObject("txtTo.ShowHelp"))));
            // 
            // txtBody
            // 
            resources.ApplyResources(this.txtBody, "txtBody");
            this.txtBody.Name = "txtBody";
            this.hlpMail.SetShowHelp(this.txtBody, ((bool)(resources.GetObject("txtBody.ShowHelp"))));
            // 
            // cmdSend
            // 
            resources.ApplyResources(this.cmdSend, "cmdSend");
            this.cmdSend.Name = "cmdSend";
            this.hlpMail.SetShowHelp(this.cmdSend, ((bool)(resources.GetObject("cmdSend.ShowHelp"))));
            this.cmdSend.Click += new System.EventHandler(this.cmdSend_Click);
            // 
            // cmdCancel
            // 
            resources.ApplyResources(this.cmdCancel, "cmdCancel");
            this.cmdCancel.Name = "cmdCancel";
            this.hlpMail.SetShowHelp(this.cmdCancel, ((bool)(resources.GetObject("cmdCancel.ShowHelp"))));
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // lblMeldung
            // 
            resources.ApplyResources(this.lblMeldung, "lblMeldung");
            this.lblMeldung.Name = "lblMeldung";
            this.hlpMail.SetShowHelp(this.lblMeldung, ((bool)(resources.GetObject("lblMeldung.ShowHelp"))));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.hlpMail.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // cmdHelp
            // 
            resources.ApplyResources(this.cmdHelp, "cmdHelp");
            this.cmdHelp.Name = "cmdHelp";
            this.hlpMail.SetShowHelp(this.cmdHelp, ((bool)(resources.GetObject("cmdHelp.ShowHelp"))));
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // hlpMail
            // 
            resources.ApplyResources(this.hlpMail, "hlpMail");
            // 
            // chkDebugFile
            // 
            resources.ApplyResources(this.chkDebugFile, "chkDebugFile");
            this.chkDebugFile.Name = "chkDebugFile";
            this.hlpMail.SetShowHelp(this.chkDebugFile, ((bool)(resources.GetObject("chkDebugFile.ShowHelp"))));
            this.chkDebugFile.Tag = "This Files we need to fix bugs in your application";
            this.chkDebugFile.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.hlpMail.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // txtFrom
            // 
            resources.ApplyResources(this.txtFrom, "txtFrom");
            this.txtFrom.Name = "txtFrom";
            this.hlpMail.SetShowHelp(this.txtFrom, ((bool)(resources.GetObject("txtFrom.ShowHelp"))));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.hlpMail.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
            // 
            // txtToName
            // 
            resources.ApplyResources(this.txtToName, "txtToName");
            this.txtToName.Name = "txtToName";
            this.hlpMail.SetShowHelp(this.txtToName, ((bool)(resources.GetObject("txtToName.ShowHelp"))));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.hlpMail.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
            // 
            // txtFromName
            // 
            resources.ApplyResources(this.txtFromName, "txtFromName");
            this.txtFromName.Name = "txtFromName";
            this.hlpMail.SetShowHelp(this.txtFromName, ((bool)(resources.GetObject("txtFromName.ShowHelp"))));
            // 
            // chkTempData
            // 
            resources.ApplyResources(this.chkTempData, "chkTempData");
            this.chkTempData.Name = "chkTempData";
            this.hlpMail.SetShowHelp(this.chkTempData, ((bool)(resources.GetObject("chkTempData.ShowHelp"))));
            this.chkTempData.Tag = "This File contains the raw data in the iButton";
            this.chkTempData.UseVisualStyleBackColor = true;
            // 
            // lblDebugFilePath
            // 
            resources.ApplyResources(this.lblDebugFilePath, "lblDebugFilePath");
            this.lblDebugFilePath.Name = "lblDebugFilePath";
            this.lblDebugFilePath.TabStop = true;
            this.lblDebugFilePath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDebugFilePath_LinkClicked);
            // 
            // FrmMail
            // 
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.chkTempData);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtFromName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtToName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFrom);
            this.Controls.Add(this.lblDebugFilePath);
            this.Controls.Add(this.chkDebugFile);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblMeldung);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdSend);
            this.Controls.Add(this.txtBody);
            this.Controls.Add(this.txtTo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMail";
            this.hlpMail.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmMail_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Anzeigen aller Debug-Files, die den iStat beschreiben.
        /// </summary>
        private void FrmMail_Load(object sender, System.EventArgs e)
        {
            // The resource text marks line breaks with "<br>", which become real newlines here
            // before the link ranges are added.
            lblDebugFilePath.Text = lblDebugFilePath.Text.Replace("<br>", "\n");
            // Links.Add takes start, length and link data, so the two links cover characters 0 to
            // 18 and 20 to 41 of the label text; their LinkData holds the full log paths used for
            // sending and for opening the logs.
            lblDebugFilePath.Links.Add(0, 19, Syrevik.Utils.Globals.sDataDirectory + "TalvoVik Syrevik Trace TalvoVik Presenter.log");
            lblDebugFilePath.Links.Add(20, 22, Syrevik.Utils.Globals.sDataDirectory + "TalvoVik Syrevik Trace Server.log");
            
            // Registrierungs-Werte in Info-Datei dumpen
            Reg.DumpAllValues();
        }

        /// <summary>
        /// Only empty fields are rejected here; a malformed address fails later, when Mail builds a
        /// MailAddress, and Mail reports that error itself.
        /// </summary>
        private void cmdSend_Click(object sender, System.EventArgs e)
        {
            if(txtTo.Text == "")
            {
                MessageBox.Show("Please enter real receiver","TalvoVik Send Mail Error");
                txtTo.Focus();
                return;
            }
            if(txtFrom.Text == "")
            {
                MessageBox.Show("Please enter your own email-address", "TalvoVik Send Mail Error");
                txtFrom.Focus();
                return;
            }
            // The form is hidden rather than closed, so its controls can still be read for the
            // rest of this handler.
            this.Hide();

            switch(msFunction)
            {
                #region case eMail
                case "eMail":
                {
                    try
                    {
                        // The recipient and sender are stored before sending, so they are kept
                        // even if the send fails; Mail catches its own exceptions, so this catch
                        // mostly guards the registry writes.
                        Reg.SetValue("EmailTO", txtTo.Text);
                        Reg.SetValue("EmailTONAME", txtToName.Text);
                        Reg.SetValue("EMailFrom", txtFrom.Text);
                        Reg.SetValue("EMailFromName", txtFromName.Text);

                        // Sent without an attachment.
                        Mail(txtFrom.Text, txtFromName.Text, txtTo.Text, txtToName.Text, "TalvoVik TempData", txtBody.Text, null, null);
                    }
                    catch (Exception ex)
                    {
                        Tracing.Write(TracingLevel.SOFTERROR, "SendMail: Fehler beim Importieren der Email-Daten Error: ", ex);
                    }
                    
                    break;
                }
                #endregion

                #region case Support
                case "Support":
                {
                    try
                    {
                        string zipFile = null;
                        // Index 0 holds the presenter log and index 1 the server log, as added in
                        // FrmMail_Load.
                        string sDebugFile = (string)lblDebugFilePath.Links[0].LinkData;
                        string sServerDebugFile = (string)lblDebugFilePath.Links[1].LinkData;
                        string sButtonDataFile = Syrevik.Utils.Tracing.sButtonDataFileName;

                        // hier Zip und Übertragung
                        zipFile = Syrevik.Utils.Globals.sDataDirectory + "Debug.Zip";
                        // Any old archive is removed first, so the attachment holds only the files
                        // picked for this request.
                        if (System.IO.File.Exists(zipFile)) System.IO.File.Delete(zipFile);
                        using (var zip = new ZipFile())
                        {
                            // A missing selected file throws FileNotFoundException before
                            // zip.Save, so no archive is written, no mail is sent and the catch
                            // below shows a warning.
                            if (this.chkDebugFile.Checked)
                            {
                                if (!File.Exists(sDebugFile)) throw new FileNotFoundException("PresenterDebugFile not found");
                                Reg.DumpAllValues();
                                // The second argument puts the entry in a "Debug" folder inside
                                // the archive.
                                zip.AddFile(sDebugFile, "Debug");

                                if (!File.Exists(sServerDebugFile)) throw new FileNotFoundException("ServerDebugFile not found");
                                zip.AddFile(sServerDebugFile,"Debug");
                            }

                            // der  iButton-Dump soll beigelegt werden
                            if (this.chkTempData.Checked)
                            {
                                if (!File.Exists(sButtonDataFile)) throw new FileNotFoundException("ButtonDataFile not found");
                                zip.AddFile(sButtonDataFile,"Debug");
                            }
                            // With both boxes unchecked, an archive with no entries is still saved
                            // and attached.
                            zip.Save(zipFile);
                        }
                        System.GC.Collect();

                        // Email verschicken
                        Mail(txtFrom.Text, txtFromName.Text, "support@talvovik.example", "TalvoVik Support", "TalvoVik SupportRequest", txtBody.Text, zipFile, null);

                        Reg.SetValue("EMailFrom", txtFrom.Text);
                        Reg.SetValue("EMailFromName", txtFromName.Text);

                        this.Close();
                        // Mail has already disposed the message, releasing the attachment's file
                        // handle, so the archive can be deleted.
                        if (File.Exists(zipFile)) File.Delete(zipFile);
                    }
                    catch (Exception ex)
                    {
                        Tracing.Write(TracingLevel.SOFTERROR, "SendMail: Fehler beim Senden der Email Error: ", ex);
                        MessageBox.Show(RM.Msg(RM.Text.Mail_Send), "TalvoVik: Email", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    
                    break;
                }
                #endregion

                #region case Default
                default:
                {
                    // The subject carries the mode, e.g. "TalvoVik Adapter Registration Foo" for
                    // "Foo". There is no try here because Mail handles its own errors.
                    Mail(txtFrom.Text, txtFromName.Text, "support@talvovik.example", "TalvoVik Registration", "TalvoVik Adapter Registration " + msFunction, txtBody.Text, null, null);

                    Reg.SetValue("EMailFrom", txtFrom.Text);
                    Reg.SetValue("EMailFromName", txtFromName.Text);

                    break;
                }
                #endregion
            }

            // Reached in every mode, including after a caught Support failure; on a form shown
            // with ShowDialog, setting DialogResult ends the dialog.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Builds one message from sender, recipient, subject and body, adds an optional zip
        /// attachment, sends it and reports success or failure in a message box; exceptions are
        /// traced and shown, not passed to the caller.
        /// </summary>
        private void Mail(string sFrom, string sFromName, string sTo, string sToName, string sSubject, string sBody, string sAttachment, byte[] buffer)
        {
            SmtpClient myMail = null;
            MailMessage MyMessage = null;
            try
            {

                myMail = new SmtpClient();

                // A parameterless SmtpClient takes its host from the application's mail settings;
                // when none are configured, a fixed server on port 587 with SSL and explicit
                // credentials is used instead.
                if (myMail.Host == null)
                {
                    myMail = new SmtpClient("mail.cyon.ch", 587);
                    myMail.UseDefaultCredentials = false;
                    myMail.Credentials = new NetworkCredential("software@talvovik.example", "<SMTP_PASSWORD>");
 
                    myMail.EnableSsl = true;
               }

                MyMessage = new MailMessage(new MailAddress(sFrom, sFromName), new MailAddress(sTo, sToName));
                MyMessage.Subject = sSubject;
                MyMessage.Body = sBody;
                if (sAttachment != null)
                {
                    System.Net.Mime.ContentType ct = new System.Net.Mime.ContentType();
                    ct.MediaType = "application/zip";
                    // The attachment is named after the file, e.g. "Debug.Zip" for the support
                    // archive.
                    ct.Name = Path.GetFileName(sAttachment);
                    MyMessage.Attachments.Add(new Attachment(sAttachment, ct));
                }
                MyMessage.DeliveryNotificationOptions = DeliveryNotificationOptions.OnFailure;
                // Replies go to the sender's own address and name.
                MyMessage.ReplyToList.Add(new MailAddress(sFrom, sFromName));

                myMail.Send(MyMessage);
                MessageBox.Show("Mail gesendet!", "TalvoVik Mail", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch(Exception ex)
            {
                Tracing.Write(TracingLevel.SOFTERROR,"Mail-Send",ex);
                MessageBox.Show("Send Mail Error: "+ex.Message, "TalvoVik Mail", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Disposing the message also releases the attachment's file stream, after a
                // failed send as well, so the archive can be deleted.
                if (MyMessage != null) MyMessage.Dispose();
                if (myMail != null) myMail.Dispose();
            }
        }

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void cmdHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the help file named by the HelpProvider's HelpNamespace.
            Help.ShowHelp(this, this.hlpMail.HelpNamespace);
        }

        /// <summary>
        /// Öffnen des Notepads mit der Protokolldatei als Argument.
        /// </summary>
        private void lblDebugFilePath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // LinkData holds the full log path set in FrmMail_Load, and it is passed to notepad as
            // its argument.
            System.Diagnostics.Process myProcess = null;
            try
            {
                myProcess = new System.Diagnostics.Process();
                myProcess.StartInfo.FileName = "notepad.exe";
                myProcess.StartInfo.Arguments = (string)e.Link.LinkData;
                // The link is marked as visited before Start, so it shows as visited even if
                // notepad fails to start.
                e.Link.Visited = true;
                myProcess.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                myProcess.Start();
            }
            catch (Exception ex)
            {
                // Start failures are only traced, with no message to the user.
                Tracing.Write(TracingLevel.SOFTERROR, "FrmMail_Load: (StartFile: " + myProcess.StartInfo.FileName + ") Message: " , ex);
            }
            finally
            {
                if (myProcess != null) myProcess.Dispose();
            }
        }
    }
}
