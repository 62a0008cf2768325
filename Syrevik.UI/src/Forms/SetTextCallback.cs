namespace Syrevik.UI.Forms
{
    /// <summary>
    /// Marshals a status text to the UI thread (FrmSyrevik.stiButtonSetText).
    /// </summary>
    public delegate void SetTextCallback(string text);
}
