/*
 * Each time the control becomes visible, it fills the DVR folder, person ID and local folder boxes
 * from the last sample. Folder menus browse into each box, and the preview button passes both
 * folder texts to Actions.RepairPreviews.Start.
 */
using System.Windows;
using System.Windows.Controls;
using Server;

namespace ServerGui
{
    public partial class FeatureSampleFiles : UserControl
    {
        private bool _isInit;
        public FeatureSampleFiles()
        {
            _isInit = true;
            InitializeComponent();
            _isInit = false;
        }

        private void FeatureSampleFiles_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Acts only on becoming visible; hiding leaves the boxes as they are.
            if (!(bool)e.NewValue) return;
            string dvrName, dvrPersonId, localPath;
            ControlsTools.GetLastSampleAsText(out dvrName, out dvrPersonId, out localPath);
            TextBoxFolderDvr.Text = dvrName;
            TextBoxPersonId.Text = dvrPersonId;
            TextBoxFolderLocal.Text = localPath;
        }

        private void MenuFolderChooseDvr_OnClick(object sender, RoutedEventArgs e) { TextBoxUtils.FolderBrowserDialog(TextBoxFolderDvr); }

        private void MenuFolderChooseLocal_OnClick(object sender, RoutedEventArgs e) { TextBoxUtils.FolderBrowserDialog(TextBoxFolderLocal); }

        private void ButtonCreateFilesPreview_OnClick(object sender, RoutedEventArgs e)
        {
            string folderDvr = TextBoxFolderDvr.Text;
            string folderLocal = TextBoxFolderLocal.Text;
            // Passes the box texts unchecked, so empty folders reach Start as-is.
            Actions.RepairPreviews.Start(folderDvr, folderLocal);
        }
    }
}
