/*
 * Shows up to three groups of temperature and time inputs, picked by the constructor flags, and
 * reports the user's choice through DialogResult: OK to accept, Cancel, or No after a confirmed
 * delete. A shared change handler sets dirty, and Load resets it.
 */
using System;
using System.Windows.Forms;
using Syrevik.Model;

namespace Syrevik.UI.Forms
{
    /// <summary>
    /// Form für die Anzeige von Temperaturen
    /// </summary>
    public partial class FrmTemperatur : Form
    {
        /// <summary>
        /// Wurden Eingaben geändert?
        /// </summary>
        public bool dirty;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="showSyrevik">Basaltemperatur anzeigen?</param>
        /// <param name="showManual">Manuelle Temperatur anzeigen?</param>
        /// <param name="showTime">Messzeit anzeigen?</param>
        public FrmTemperatur(bool showSyrevik, bool showManual, bool showTime)
        {
            InitializeComponent();
            grpSyrevik.Visible = showSyrevik;
            grpManual.Visible = showManual;
            grpMesszeit.Visible = showTime;
        }

        #region Event Handler

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            // The form is only hidden, not closed, so the caller can still read its controls.
            this.Hide();
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Alle Temperaturen (einschliesslich Nachttemperaturen) dieses Tages löschen?", "EndoTherm Syrevik Temps löschen",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Hide();
                return;
            }
            // No tells the caller that deleting was confirmed; setting DialogResult ends a modal
            // dialog.
            this.DialogResult = DialogResult.No;
        }

        /// <summary>
        /// Every text box and check box sends its TextChanged and CheckedChanged events here.
        /// </summary>
        private void controlChanged(object sender, EventArgs e)
        {
            this.dirty = true;
        }
        #endregion

        private void FrmTemperatur_Load(object sender, EventArgs e)
        {
            // This discards change events raised while the caller filled the controls before
            // showing the form.
            this.dirty = false;
        }
    }
}
