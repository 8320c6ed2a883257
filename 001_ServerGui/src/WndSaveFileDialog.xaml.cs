using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Utils;

namespace ServerGui
{
    /// <summary>
    /// Asks for the name and the type of a file in the export folder; Save hands it to customEvent.
    /// </summary>
    public partial class WndSaveFileDialog : Window
    {
        /// <summary>
        /// Runs when the user clicks Save; FileName then holds the chosen file.
        /// </summary>
        public RoutedEventHandler customEvent;

        public WndSaveFileDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The file types offered, such as "CSV table (*.csv)".
        /// </summary>
        public ItemCollection fileTypes
        {
            get { return comboBoxFileType.Items; }
        }

        /// <summary>
        /// The file of the export folder that the text box names, with the extension of the chosen
        /// file type (the first one while none is chosen) where the name has none.
        /// </summary>
        public string FileName
        {
            get
            {
                string name = Preferences.installationFolder + @"\Export\" + MessageboxTextBox.Text;
                string type = (string)(comboBoxFileType.SelectedItem ?? fileTypes.Cast<object>().FirstOrDefault());
                if (Path.GetExtension(name).Length == 0 && type != null)
                    name += Path.GetExtension(type.TrimEnd(')'));
                return name;
            }
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            if (customEvent != null)
                customEvent(sender, e);
        }
    }
}
