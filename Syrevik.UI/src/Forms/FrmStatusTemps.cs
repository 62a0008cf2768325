using System;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using Syrevik.Model;

namespace Syrevik.UI.Forms
{
    /// <summary>
    /// Anzeige der Temperatur im aktuellen Punkt.
    /// </summary>
    public partial class FrmStatusTemps : Form
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public FrmStatusTemps()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Unterscheidet, ob der Dialog nur verborgen oder geschlossen werden soll.
        /// </summary>
        /// <param name="sender">Eventsender</param>
        /// <param name="e">Eventargs</param>
        private void FrmStatusTemps_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only application exit and Windows shutdown close the form. Any other close,
            // including the menu's, just hides it for reuse.
            if (e.CloseReason == CloseReason.ApplicationExitCall)
                return;
            if (e.CloseReason == CloseReason.WindowsShutDown)
                return;
            e.Cancel = true;
            this.Hide();
        }


        #region Event Handler
        private void mnuFileClose_Click(object sender, EventArgs e)
        {
            // This passes through FormClosing, so it only hides the form.
            this.Close();
        }

            #endregion
     }
}
