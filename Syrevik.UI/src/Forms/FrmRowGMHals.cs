/*
 * Modal dialog with three radio-button groups; callers read the choice through the public group
 * boxes after an OK result.
 */
using System;
using System.Windows.Forms;

namespace Syrevik.UI.Forms {
    public partial class FrmRowGMHals : Form {
        public FrmRowGMHals() {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // The designer gives btnOK no DialogResult, so OK is set here; Enter reaches this
            // handler too, as the AcceptButton.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
