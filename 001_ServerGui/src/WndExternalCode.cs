/*
 * A window with a tab list that, when closed, shows again a window handed in through
 * SetWindowToBeReOpened. Selecting the external-code tab selects the first settings entry and
 * other tabs clear it; selection changes are ignored until the window has loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Utils;


namespace ServerGui
{
    public partial class WndExternalCode : Window
    {
        Window windowToBeReOpened = null;

        public WndExternalCode()
        {
            InitializeComponent();
        }

        public void SetWindowToBeReOpened(Window window)
        {
            windowToBeReOpened = window;
        }        


        private void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // isLoading starts true through its initializer, which runs before
            // InitializeComponent, so selection events raised while the XAML loads are ignored
            // until Window_Loaded.
            if (this.isLoading) return;

            ListBoxItem lbi = (ListBoxItem)((ListBox)sender).SelectedItem;

            if (lbi.Name.Contains(itemContentExecuteExternalCode.Name))
            {
                xmlSettings_DVR_MS.SelectedIndex = 0;
            }
            else
            {
                xmlSettings_DVR_MS.SelectedIndex = -1;
            }
        }


        bool isLoading = true;

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            isLoading = false;
            ListBoxItem item = (ListBoxItem)this.deviceTabs.Items.GetItemAt(0);
            try
            {
                // FindResource throws when the brush is missing, and the catch then leaves the tab
                // unhighlighted.
                item.Background = (SolidColorBrush)this.FindResource("BrushItemOnSelect");
            }
            catch { //no custom code available
            }
        }


        private void Window_Closed(object sender, EventArgs e)
        {
            if (windowToBeReOpened != null)
            {
                windowToBeReOpened.Show();
                if (this.Left < 0 || this.Top < 0) //Workaround because reopend window is drawn at this.Left, but no window title is shown (0,0) -> drawn at (-32001,-32001)
                {
                    windowToBeReOpened.Left = 0;
                    windowToBeReOpened.Top = 0;
                }
                // Cleared so the other window is shown again only once.
                windowToBeReOpened = null;
            }
        }
    }
}
