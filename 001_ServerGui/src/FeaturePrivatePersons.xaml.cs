/*
 * Code-behind only runs InitializeComponent with _isInit raised; the rest is defined in XAML.
 */
using System.Windows;
using System.Windows.Controls;
using Server;
using Utils;

namespace ServerGui
{
    public partial class FeaturePrivatePersons : UserControl
    {
        private bool _isInit;
        public FeaturePrivatePersons()
        {
            _isInit = true;
            InitializeComponent();
            _isInit = false;
        }
    }
}
