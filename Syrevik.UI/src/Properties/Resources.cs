using System.Drawing;

namespace Syrevik.UI.Properties
{
    /// <summary>
    /// The images the designers use. Only the iButton picture is in this assembly (the embedded
    /// icon); the logos and the OK mark are not, and stay null (no picture shown).
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap iButtonTransparent
        {
            get
            {
                using (System.IO.Stream st = typeof(Resources).Assembly.GetManifestResourceStream("Syrevik.UI.Resources.iButtonTransparent.ico"))
                    return new Icon(st).ToBitmap();
            }
        }

        internal static Bitmap ENISO_13485_Q_3D_N { get { return null; } }
        internal static Bitmap TÜVSÜD_AliceBlue { get { return null; } }
        internal static Bitmap TÜVSÜD_Logo { get { return null; } }
        internal static Bitmap OK { get { return null; } }
    }
}
