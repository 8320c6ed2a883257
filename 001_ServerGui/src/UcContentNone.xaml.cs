/*
 * An empty-content user control whose code-behind only loads its XAML and adds no handlers.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ServerGui
{
    /// <summary>
    /// Interaction logic for UcContentNone.xaml 
    /// </summary>
    public partial class UcContentNone : UserControl
    {
        private Boolean isLoaded;

        public UcContentNone()
        {
            this.InitializeComponent();
        }

    }
}
