using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Server
{
    public static class TextBoxUtils
    {
        /// <summary>
        /// Inserts at the caret the full paths of the files or folders copied to the clipboard (for
        /// example in Explorer), separated by ';'.
        /// </summary>
        public static void PasteFullPath(TextBox textBox)
        {
            if (!Clipboard.ContainsFileDropList()) return;
            textBox.SelectedText = string.Join(";", Clipboard.GetFileDropList().Cast<string>());
        }

        /// <summary>
        /// Lets the user choose a folder, starting at the one in the box, and puts it into the box.
        /// </summary>
        public static void FolderBrowserDialog(TextBox textBox)
        {
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog())
            {
                if (Directory.Exists(textBox.Text)) dialog.SelectedPath = textBox.Text;
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) textBox.Text = dialog.SelectedPath;
            }
        }
    }
}
