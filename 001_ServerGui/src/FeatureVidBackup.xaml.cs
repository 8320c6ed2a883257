/*
 * Starts a recording backup on a BackgroundWorker. Each click builds a new DVR_Backup from the
 * chosen scope and the database. The worker's work and progress events forward to whichever
 * instance is current, and the completion handler restores the cursor.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using Utils;
using Database;

namespace ServerGui {
    public partial class FeatureVidBackup : UserControl {
        readonly BackgroundWorker backupWorker = new BackgroundWorker();
        // the backup that the worker runs, made anew at each start
        DVR_MS_Backuper.Features.DVR_Backup backup;

        // Initialize the form
        public FeatureVidBackup() {
            InitializeComponent();
            // The lambdas read the backup field only when they fire, so they always reach the
            // instance built by the latest StartBackup.
            backupWorker.DoWork += (s, args) => backup.BackupProcess(s, args);
            backupWorker.ProgressChanged += (s, args) => backup.UpdateProgress(s, args);
            backupWorker.WorkerReportsProgress = true;
            backupWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackupProcessFinished);
            backupWorker.WorkerSupportsCancellation = true;
        }

        private void StartBackup(object sender, RoutedEventArgs e) {
            Cursor = System.Windows.Input.Cursors.Wait;

            try {
                bool rdoThisChecked = (bool)this.rdoThis.IsChecked;
                bool rdoWatchedChecked = (bool)this.rdoWatched.IsChecked;

                // The panel's ids are passed only for "this" and the watched ids only for
                // "watched"; watchedRecIDs runs its database query here, on the UI thread, and any
                // other choice passes null for both.
                backup = new DVR_MS_Backuper.Features.DVR_Backup(
                        (rdoThisChecked ? FeatureList.FeatureListInstance.recIDs : null),
                        (rdoWatchedChecked ? FeatureList.FeatureListInstance.watchedRecIDs : null),
                        PostgreSQL.db, this.progressBarView, txtDone);

                backupWorker.RunWorkerAsync();
            }
            catch (System.Exception exc) {
                Log.Error("Start backup: " + exc.Message);
                // On failure the worker never starts, so the cursor is restored here instead of in
                // BackupProcessFinished.
                Cursor = System.Windows.Input.Cursors.Arrow;
                MovingPicturesHelper.ShowMessageBox("Start backup: " + exc.Message, "Backup of recordings");
            }
        }

        private void BackupProcessFinished(object sender, RunWorkerCompletedEventArgs e) {
            Cursor = System.Windows.Input.Cursors.Arrow;
        }
    }
}
