using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Syrevik.UI.Forms
{
    public static class Imagelist
    {
        /// <summary>
        /// Adds an icon embedded in this assembly (manifest name) to the image list, keyed by its
        /// file name, e.g. "calendar.ico".
        /// </summary>
        public static void AddEmbeddedResource(string manifestName, ImageList il)
        {
            using (Stream st = typeof(Imagelist).Assembly.GetManifestResourceStream(manifestName))
            {
                string[] parts = manifestName.Split('.');
                il.Images.Add(parts[parts.Length - 2] + "." + parts[parts.Length - 1], new Icon(st));
            }
        }
    }
}
