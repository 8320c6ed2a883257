/*
 * Lets the user choose one of five archive types with radio buttons. Each choice sets the shared
 * static ArchiveBase.TypeSelectedObject and fills the main-folder text box from that type's
 * GetDirsString. The settings panel is shown only for the two clean-if-limit types, and only when
 * their folder string is non-empty. The constructor runs the handler once for the first button
 * while _isInit is true, so nothing is saved then. Menu items restore the default folders, start
 * the selected type with the typed folders, or browse for a folder.
 */
using Microsoft.Win32;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Input;
using System.Windows.Controls;
using Server;
using System.Windows.Data;

namespace ServerGui
{
    public partial class AddArchiveWnd : Window
    {
        /// <summary>
        /// True only while the constructor runs; it bypasses the checked-state guard and suppresses
        /// Settings.saveModif in the radio handler.
        /// </summary>
        private bool _isInit;
        public AddArchiveWnd()
        {
            _isInit = true;
            InitializeComponent();
            // Simulates a click on the first button so type 1 is selected and the folder box is
            // filled before the window shows; _isInit is still true, so this is not saved.
            RadioButtonArchiveType_OnClick(RadioButtonArchiveType1, new RoutedEventArgs(RadioButton.ClickEvent));

            _isInit = false;
        }

        private void ButtonCancel_OnClick(object sender, RoutedEventArgs e) { this.Close(); }

        private void RadioButtonArchiveType_OnClick(object sender, RoutedEventArgs e)
        {
            TextBox textBoxMainFolder = TextBoxMainFolder;
            StackPanel stackPanelTypeSettings = StackPanelTypeSettings;

            // After initialization, ignores clicks that leave the button unchecked; during
            // initialization the first button is handled whatever its state.
            if (!_isInit && sender is RadioButton && ((RadioButton)sender).IsChecked != true) return;
            // The named elements are null if the handler fires before XAML loading assigns them,
            // so it reports an assert and changes nothing.
            if (stackPanelTypeSettings == null || textBoxMainFolder == null) { DebugError.ShowAssert(true, "textBoxMainFolder == null || stackPanelTypeSettings == null"); return; }

            if (sender == RadioButtonArchiveType1)
            {
                ArchiveBase.TypeSelectedObject = ArchiveBase.TypeNoArchive;
                textBoxMainFolder.Text = ArchiveBase.TypeNoArchive.GetDirsString();
                stackPanelTypeSettings.Visibility = Visibility.Collapsed;
            }
            else if (sender == RadioButtonArchiveType2)
            {
                ArchiveBase.TypeSelectedObject = ArchiveBase.TypeNewFilesOnly;
                textBoxMainFolder.Text = ArchiveBase.TypeNewFilesOnly.GetDirsString();
                stackPanelTypeSettings.Visibility = Visibility.Collapsed;
            }
            else if (sender == RadioButtonArchiveType3)
            {
                ArchiveBase.TypeSelectedObject = ArchiveBase.TypeAllFiles;
                textBoxMainFolder.Text = ArchiveBase.TypeAllFiles.GetDirsString();
                stackPanelTypeSettings.Visibility = Visibility.Collapsed;
            }
            else if (sender == RadioButtonArchiveType4)
            {
                ArchiveBase.TypeSelectedObject = ArchiveBase.TypeNewFilesOnlyCleanIfLimit;
                string path = ArchiveBase.TypeNewFilesOnlyCleanIfLimit.GetDirsString();
                // An empty folder string, for example "", collapses the settings panel; any
                // non-empty string shows it.
                stackPanelTypeSettings.Visibility = string.IsNullOrEmpty(path) ? Visibility.Collapsed : Visibility.Visible;
                textBoxMainFolder.Text = path;
            }
            else if (sender == RadioButtonArchiveType5)
            {
                ArchiveBase.TypeSelectedObject = ArchiveBase.TypeNewFilesOnlyCleanIfLimitTry;
                string path = ArchiveBase.TypeNewFilesOnlyCleanIfLimitTry.GetDirsString();
                stackPanelTypeSettings.Visibility = string.IsNullOrEmpty(path) ? Visibility.Collapsed : Visibility.Visible;
                textBoxMainFolder.Text = path;
            }
            // Pushes the programmatic text to the binding source only when the binding has
            // validation rules, so they run on the new value.
            BindingExpression exp = textBoxMainFolder.GetBindingExpression(TextBox.TextProperty);
            if (exp != null && exp.ParentBinding.ValidationRules.Count > 0) exp.UpdateSource();
            // Persists the selection only for real user clicks, not the constructor's simulated
            // one.
            if (!_isInit) Settings.saveModif();
        }

        private void TextBoxPath_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Requires both Ctrl and Shift; Alt is not tested, so Ctrl+Shift+Alt+D also pastes.
            if (e.Key == Key.D && (Keyboard.Modifiers & (ModifierKeys.Control | ModifierKeys.Shift)) == (ModifierKeys.Control | ModifierKeys.Shift))
                TextBoxUtils.PasteFullPath((TextBox)sender);
        }

        private void MenuFolderListDefault_OnClick(object sender, RoutedEventArgs e) { TextBoxMainFolder.Text = ArchiveBase.TypeSelectedObject.GetDirsString(); }

        /// <summary>
        /// Splits on ";" dropping empty parts, so "C:\a;;D:\b" starts the selected type with two
        /// folders.
        /// </summary>
        private void MenuFolderListCustom_OnClick(object sender, RoutedEventArgs e) { ArchiveBase.TypeSelectedObject.Start(TextBoxMainFolder.Text.SplitToNonEmpty(";")); }

        private void MenuFolderChoose_OnClick(object sender, RoutedEventArgs e) { TextBoxUtils.FolderBrowserDialog(TextBoxMainFolder); }
    }
}
