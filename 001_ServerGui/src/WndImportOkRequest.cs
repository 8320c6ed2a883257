using System.Windows;


namespace ServerGui
{
    /// <summary>
    /// Interaction logic for WndImportOkRequest.xaml
    /// </summary>
    public partial class WndImportOkRequest : Window
    {
        string oldRootFolder;

        public string whereForQry;

        public string directory;

        public Window ownerWnd;

        public WndImportOkRequest()
        {
            InitializeComponent();

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            chkSearch(this, new RoutedEventArgs());
        }

        private void chkSearch(object sender, RoutedEventArgs e)
        {
            whereForQry = textBox_SearchTerms.Text;

            if (whereForQry.IndexOf("like", System.StringComparison.CurrentCultureIgnoreCase) < 0)
            {

                if (whereForQry.Contains("%"))
                {
                    whereForQry = " like '" + whereForQry.Replace("'", "''") + "'";
                }
                else
                {
                    whereForQry = " = '" + whereForQry.Replace("'", "''") + "'";
                }
            }
        }

        private void btn_Ok_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
    }
}
