/*
 * A modal dialog for editing a genre name. On load, the text box shows genre.genreName. Save
 * writes the text into genre.genreName and sets DialogResult true, which ends a ShowDialog call.
 * Cancel sets it false and leaves the genre untouched.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Utils;

namespace ServerGui
{
    /// <summary>
    /// Interaction logic for GenreWnd.xaml
    /// </summary>
    public partial class GenreWnd : Window
    {
        private Boolean isLoaded;

        /// <summary>
        /// Callers read the edited name from this field's genreName after the dialog returns true.
        /// </summary>
        public UcSettings.ObjGenre genre;

        public GenreWnd(UcSettings.ObjGenre gnr)
        {
            InitializeComponent();
            this.genre = gnr;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            txt_Genre.Text = genre.genreName;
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
                this.genre.genreName = this.txt_Genre.Text;
                this.DialogResult = true;
          
            }

          
       
        }

        /// <summary>
        /// Save proceeds only when this returns true. It accepts any text, including empty text.
        /// </summary>
        private bool isvalid_info()
        {


            return true;
        }
    }
}
