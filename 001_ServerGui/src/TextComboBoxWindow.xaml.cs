/*
 * A dialog that shows a caller-supplied message through SetText next to a combo box. OK and Cancel
 * set DialogResult, which closes the window. responseText reads DialogResult, so it is meaningful
 * only after the dialog closes.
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
    /// Interaction logic for TextComboBoxWindow.xaml
    /// </summary>
    public partial class TextComboBoxWindow : Window
    {
        private Boolean isLoaded;

        public TextComboBoxWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            isLoaded = true;
        }

        public void SetText(String txt)
        {
            this.txtText.Text = txt;
        }

        public String responseText
        {
            get
            {
                // SelectedValue is cast with as, so a non-string value yields null, the same as
                // Cancel. DialogResult is also null when the window is closed without either
                // button, which returns null too.
                if (this.DialogResult == true)
                    return this.Cmb_Packs.SelectedValue as String;
                else
                    return null;
            }
            // Assignments are ignored. The value always comes from the combo box.
            set {}
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void btn_Ok_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        private void btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

    }
}
