/*
 * Filter settings control whose button overwrites the filter text box with FilteringSource's
 * default filter list.
 */
using System.Windows;
using System.Windows.Controls;
using Server;

namespace ServerGui
{
    public partial class FeatureFilters : UserControl
    {
        private bool _isInit;
        public FeatureFilters()
        {
            _isInit = true;
            InitializeComponent();
            _isInit = false;
        }

        private void ButtonBuiltInList_OnClick(object sender, RoutedEventArgs e) { TextBoxFilters.Text = FilteringSource.GetDefaultFilters(); }
    }
}
