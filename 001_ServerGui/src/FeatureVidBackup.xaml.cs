using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using Utils;
using Database;

namespace ServerGui {
    public partial class FeatureVidBackup : UserControl {
        readonly BackgroundWorker backupWorker = new BackgroundWorker();

        // Initialize the form
        public FeatureVidBackup() {
            InitializeComponent();
        }

        private void StartBackup(object sender, RoutedEventArgs e) {
            Cursor = System.Windows.Input.Cursors.Wait;

            try {
                bool rdoThisChecked = (bool)this.rdoThis.IsChecked;
                bool rdoWatchedChecked = (bool)this.rdoWatched.IsChecked;

                DVR_MS_Backuper.Features.DVR_Backup dvrB = new DVR_MS_Backuper.Features.DVR_Backup(
                        (rdoThisChecked ? FeatureList.FeatureListInstance.recIDs : null),
                        (rdoWatchedChecked ? FeatureList.FeatureListInstance.watchedRecIDs : null),
                        PostgreSQL.db, this.progressBarView, txtDone);

                backupWorker.DoWork += new DoWorkEventHandler(dvrB.BackupProcess);
                backupWorker.ProgressChanged += new ProgressChangedEventHandler(dvrB.UpdateProgress);
                backupWorker.WorkerReportsProgress = true;
                backupWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackupProcessFinished);
                backupWorker.WorkerSupportsCancellation = true;
                backupWorker.RunWorkerAsync();
            }
            catch (System.Exception exc) {
                Log.Error("Start backup: " + exc.Message);
            }
        }

        private void BackupProcessFinished(object sender, RunWorkerCompletedEventArgs e) {
            Cursor = System.Windows.Input.Cursors.Arrow;
        }
    }
}
