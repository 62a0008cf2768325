using System.Windows.Forms;

namespace Syrevik.UI.Forms
{
    /// <summary>
    /// What MsgBox.showDialog gives back: the button pressed and whether "nicht mehr anzeigen"
    /// was checked.
    /// </summary>
    public class MsgReturn
    {
        public DialogResult dialogResult;
        public bool bIgnore;
    }
}
