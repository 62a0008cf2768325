using System.Windows.Forms;

namespace Syrevik.UI.Forms
{
    /// <summary>
    /// Add, change or delete a cycle (Presenter.handleCyclusDetails fills the fields, sets the
    /// caption from lblAdd/lblChange/lblDelete and reads the fields back after OK).
    /// </summary>
    public partial class FrmCyclusDetails : Form
    {
        public FrmCyclusDetails()
        {
            InitializeComponent();
        }
    }
}
