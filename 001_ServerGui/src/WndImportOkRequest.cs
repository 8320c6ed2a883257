using System.Windows;


namespace ServerGui
{
    /// <summary>
    /// Interaction logic for WndImportOkRequest.xaml
    /// </summary>
    public partial class WndImportOkRequest : Window
    {
        string oldRootFolder;

        /// <summary>
        /// The condition on watched_when: " IS NOT NULL", or an operator with the typed value as the
        /// parameter @p0, which whereValue holds.
        /// </summary>
        public string whereForQry;

        public string whereValue;

        public string directory;

        public Window ownerWnd;

        public WndImportOkRequest()
        {
            InitializeComponent();

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs once at load, so both fields are set even if the text is never edited.
            chkSearch(this, new RoutedEventArgs());
        }

        private void chkSearch(object sender, RoutedEventArgs e)
        {
            whereForQry = textBox_SearchTerms.Text;
            whereValue = whereForQry;
            int likeIndex = whereForQry.IndexOf("like", System.StringComparison.CurrentCultureIgnoreCase);

            // Any text containing "is not null" ignores the value and uses no parameter.
            if (whereForQry.IndexOf("is not null", System.StringComparison.OrdinalIgnoreCase) >= 0)
            {
                whereForQry = " IS NOT NULL";
            }
            else if (likeIndex < 0)
            {

                // Example: "2015%" becomes " like @p0" with value "2015%", while "2015-01-01"
                // becomes " = @p0".
                if (whereForQry.Contains("%"))
                {
                    whereForQry = " like @p0";
                }
                else
                {
                    whereForQry = " = @p0";
                }
            }
            else
            {
                // the pattern after "like", without its quotes
                whereValue = whereForQry.Substring(likeIndex + 4).Trim().Trim('\'');
                // Example: "like '2015%'" gives the value 2015%.
                whereForQry = " like @p0";
            }
        }

        private void btn_Ok_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the modal window.
            this.DialogResult = true;
        }
    }
}
