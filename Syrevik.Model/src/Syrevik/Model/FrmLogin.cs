using System.Windows.Forms;

namespace Syrevik.Model
{
    /// <summary>
    /// Asks for the NFP forum's user name and password; chkSave keeps them in the settings.
    /// </summary>
    public partial class FrmLogin : Form
    {
        public FrmLogin()
        {
            InitializeComponent();
        }
    }
}
