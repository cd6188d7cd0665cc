using System;
using System.Windows.Forms;

namespace TELREVIO.Core
{
    /// <summary>
    /// Copies pictures through the clipboard as one line of text: a header with the size, then the
    /// cells as base64.
    /// </summary>
    public static class ImageDataHelper
    {
        private const string Header = "TELREVIO picture";

        /// <summary>
        /// Puts the picture on the clipboard.
        /// </summary>
        public static void CopyToClipboard(ImageData image)
        {
            string text = string.Format("{0} {1}x{2} {3}", Header, image.Columns, image.Rows, Convert.ToBase64String(image.Data));
            Clipboard.SetText(text);
        }

        /// <summary>
        /// Writes the picture on the clipboard into the given picture, as one change. Does nothing
        /// when the clipboard holds no picture or one of another size.
        /// </summary>
        public static void PasteFromClipboard(ImageData image)
        {
            string text = Clipboard.GetText();
            string prefix = string.Format("{0} {1}x{2} ", Header, image.Columns, image.Rows);
            if (text.StartsWith(prefix))
            {
                image.Data = Convert.FromBase64String(text.Substring(prefix.Length));
            }
        }
    }
}
