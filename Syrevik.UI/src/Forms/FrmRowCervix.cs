/*
 * Runs a modal dialog of checkboxes and a public memo box, which closes with OK here or Cancel
 * through the designer wiring.
 */
using System;
using System.Windows.Forms;

namespace Syrevik.UI.Forms
{
    public partial class FrmRowCervix : Form
    {
        public FrmRowCervix()
        {
            InitializeComponent();
        }


        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close makes ShowDialog return OK to the caller, who can
            // then read txtMemo.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

    }
}
