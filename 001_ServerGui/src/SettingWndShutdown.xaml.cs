/*
 * A modal dialog for editing a shutdown time string. On load, the text box shows
 * shutdown.startProcessTime. Save copies the text into resultShutdownTime, not into the passed
 * object, and sets DialogResult true. Cancel sets it false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Utils;

namespace ServerGui
{
    /// <summary>
    /// Interaction logic for SettingWndShutdown.xaml
    /// </summary>
    public partial class SettingWndShutdown : Window
    {
        private Boolean isLoaded;

        public UcSettings.ObjShutdown shutdown;

        /// <summary>
        /// Null unless Save was clicked; callers read it after ShowDialog returns true.
        /// </summary>
        public String resultShutdownTime;

        public SettingWndShutdown(UcSettings.ObjShutdown shutDwn)
        {
            InitializeComponent();
            this.shutdown = shutDwn;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            txt_ShutdownTime.Text = shutdown.startProcessTime;
            isLoaded = true;
        }


        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void btn_Save_Click(object sender, RoutedEventArgs e)
        {            
            if (isvalid_info())
            {
                this.resultShutdownTime = this.txt_ShutdownTime.Text;
                this.DialogResult = true;
          
            }

          
       
        }

        /// <summary>
        /// Accepts any text, with no check of the time format.
        /// </summary>
        private bool isvalid_info()
        {


            return true;
        }
    }
}
