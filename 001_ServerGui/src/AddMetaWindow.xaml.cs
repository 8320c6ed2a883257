/*
 * A modal dialog for entering a meta selection in one of three ways: a single id, an id range, or
 * a name, chosen by the combo box index. When the selection changes after load, only the matching
 * input panel is shown and its fields are cleared. OK checks that the visible id fields parse as
 * 16-bit integers, then stores OK in Result and closes. Cancel stores Cancel. Callers read Result
 * once the window has closed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Utils;

using System.Windows.Forms.VisualStyles;

namespace ServerGui
{
    /// <summary>
    /// Interaction logic for AddMetaWindow.xaml
    /// </summary>
    public partial class AddMetaWindow : Window
    {
        /// <summary>
        /// Set in Window_Loaded so the selection handler ignores changes raised before the window
        /// has loaded.
        /// </summary>
        private Boolean isLoaded;
        /// <summary>
        /// Stays None unless OK succeeds or Cancel is clicked, so closing the window any other way
        /// leaves None.
        /// </summary>
        private MessageBoxResult result = MessageBoxResult.None;

        public AddMetaWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            isLoaded = true;
        }


        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void Cmb_Options_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!isLoaded)
                return;

            var idx = this.Cmb_Options.SelectedIndex;
            // All three panels are collapsed first so exactly one is visible afterwards.
            this.StackPanMetaId.Visibility = Visibility.Collapsed;
            this.StackPanMetaIdRange.Visibility = Visibility.Collapsed;
            this.GridMetaName.Visibility = Visibility.Collapsed;
            // Index 0 is a single id and 1 is a range. Any other index, including -1 when nothing
            // is selected, shows the name grid.
            if (idx == 0)
            {
                this.StackPanMetaId.Visibility = Visibility.Visible;
                this.txt_MetaId.Text = "";
            }
            else if(idx == 1)
            {
                this.StackPanMetaIdRange.Visibility = Visibility.Visible;
                this.txt_MetaId_From.Text = "";
                this.txt_MetaId_To.Text = "";    
            }
            else
            {
                this.GridMetaName.Visibility = Visibility.Visible;
                this.txtMetaName.Text = "";   
            }
        }

        private void btn_Ok_Click(object sender, RoutedEventArgs e)
        {
            short metaId;
            if (this.Cmb_Options.SelectedIndex == 0)
            {
                // Int16.TryParse accepts -32768 to 32767. For example "40000" or "abc" fails,
                // which shows a message, clears the box and keeps the window open.
                if (!Int16.TryParse(txt_MetaId.Text, out metaId))
                {
                    WpfMessageBox.Show("Wrong Meta id");
                    this.txt_MetaId.Text = "";
                }
                else
                {
                    this.result = MessageBoxResult.OK;
                    this.Close();
                    
                }

            }
            else if (this.Cmb_Options.SelectedIndex == 1)
            {
                // Both range fields are checked before deciding, so each bad field gets its own
                // message and is cleared.
                var fail = false;

                if (!Int16.TryParse(txt_MetaId_From.Text, out metaId))
                {
                    WpfMessageBox.Show("Wrong Meta id From");
                    this.txt_MetaId_From.Text = "";
                    fail = true;
                }
                if (!Int16.TryParse(txt_MetaId_To.Text, out metaId))
                {
                    WpfMessageBox.Show("Wrong Meta id To");
                    this.txt_MetaId_To.Text = "";
                    fail = true;
                }

                if (!fail)
                {
                    this.result = MessageBoxResult.OK;
                    this.Close();
                }
            }
            else
            {
                // The name option closes with OK without checking the text.
                this.result = MessageBoxResult.OK;
                this.Close();
            }
        }

        private void btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.result = MessageBoxResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Writable as well, so a caller can preset or overwrite the value.
        /// </summary>
        public MessageBoxResult Result
        {
            get { return result; }
            set { result = value; }
        }


    }
}
