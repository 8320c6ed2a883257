/*
 * A splash window whose code-behind only loads its XAML layout through InitializeComponent and
 * adds no behavior of its own.
 */
namespace ServerGui
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Forms;
    using System.Windows.Media.Animation;
    /// <summary>
    /// Interaction logic for SplashScreen2.xaml
    /// </summary>
    public partial class SplashScreen2 : Window
    {
        private Boolean isLoaded;


        public SplashScreen2()
        {
            this.InitializeComponent();

        
        }
    
    }
}
