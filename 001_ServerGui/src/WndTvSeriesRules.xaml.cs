/*
 * Code-behind of a WPF window that only loads its XAML layout.
 */
using System.Windows;

namespace ServerGui
{
    public partial class WndTvSeriesRules : Window
    {
        public WndTvSeriesRules()
        {
            InitializeComponent();
        }
    }
}
