/*
 * Zips recording data for backup on a BackgroundWorker while keeping every dialog on the UI
 * thread. StartBackup sets a wait cursor and starts the worker. Backup gathers the recordings
 * inside one Dispatcher.Invoke, taking either those FeatureList lists or those matching a
 * watched_when filter from WndImportOkRequest. It then builds the archive through
 * OperationRequestHandler and saves it to the target folder FeatureList shows. Progress reports
 * drive the progress bar, and BackupFinished restores the arrow cursor.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.ComponentModel;
using DVR_MS_Backuper;
using Ionic.Zip;
using Database;
using Utils;

namespace ServerGui
{
    /// <summary>
    /// Interaction logic for FeatureBackupProvider.xaml
    /// </summary>
    public partial class FeatureBackupProvider : UserControl
    {
        private readonly BackgroundWorker backupWorker = new BackgroundWorker();


        // Initialize the form
        public FeatureBackupProvider()
        {
            InitializeComponent();
            backupWorker.DoWork += new DoWorkEventHandler(Backup);
            backupWorker.ProgressChanged += new ProgressChangedEventHandler(UpdateProgress);
            // Must be true before the worker starts, because ReportProgress throws on a worker
            // that does not report progress.
            backupWorker.WorkerReportsProgress = true;
            backupWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackupFinished);
        }
       

        private void StartBackup(object sender, RoutedEventArgs e)
        {
            Cursor = System.Windows.Input.Cursors.Wait;
            backupWorker.RunWorkerAsync();
        }


        private void Backup(object sender, DoWorkEventArgs e)
        {
            try
            {
                ZipFile zip = null;
                VideoEntry[] res = null;
                WndImportOkRequest wnd = null;

                // the choice, the filter window and the questions run on the UI thread; the zip is made here
                Dispatcher.Invoke(() => {
                bool thisRecordingsOnly = (bool)this.rdoThis.IsChecked;
                if (thisRecordingsOnly)
                {
                    res = FeatureList.getResultFromListview2Array();
                }
                else
                {
                    // whereForQry is preset here, but the dialog's Loaded handler rebuilds it from
                    // its search text before the user can confirm.
                    wnd = new WndImportOkRequest()
                    {
                        whereForQry = " IS NOT NULL", //watched_when, watched_when_short
                        directory = "",
                        ownerWnd = Window.GetWindow(this),
                        Title = "Filter provider backup"
                    };

                    this.Cursor = System.Windows.Input.Cursors.Arrow;

                    if ((bool)wnd.ShowDialog())
                    {
                        this.Cursor = System.Windows.Input.Cursors.Wait;

                        // An empty condition or one containing "is not null" selects every
                        // recording. Otherwise the dialog's operator is appended to watched_when
                        // and its value bound as the parameter, e.g. " like @p0" with "2015%".
                        QueryResult queryResult =  ((0 == wnd.whereForQry.Length || wnd.whereForQry.IndexOf("is not null", StringComparison.OrdinalIgnoreCase) >= 0) ? 
                            new QueryResult(PostgreSQL.db, "SELECT * FROM tvbrowser WHERE recording IS NOT NULL") :
                            new QueryResult(PostgreSQL.db, "SELECT * FROM tvbrowser WHERE recording IS NOT NULL AND watched_when" + wnd.whereForQry, wnd.whereValue));
                        // An empty result cancels with a message instead of building an empty
                        // archive.
                        if (1 > queryResult.ResultCount)
                        {
                            
                            MovingPicturesHelper.ShowMessageBox("For your filter rule " + wnd.whereValue + " no data could be found.", "Backup of selected provider data");

                            e.Cancel = true;
                            return;
                        }

                        // Sized from ResultCount and filled in row order, with only the file path
                        // set on each entry.
                        res = new VideoEntry[queryResult.ResultCount];
                        int i = 0;
                        QueryResultRow row;
                        while ((row = queryResult.getResultRow()) != null)
                        {
                            VideoEntry video = new VideoEntry();
                            video.FilePath = (string)row["recording"];
                            res[i] = video;                        

                            i++;
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                //only show below dialog if parameters (similar to command line) do not state a exact request
                if ((thisRecordingsOnly || "" == wnd.whereForQry) && MessageBoxResult.No ==
                        MovingPicturesHelper.ShowMessageBox("Do you really want to depict your tv provider data? " + (thisRecordingsOnly ? "For these " + res.Length + " Recording(s).": "\n!!! This includes ALL data of all your tv provider !!!"), "Depiction of selected provider data",
                        MessageBoxButton.YesNo))
                {
                    e.Cancel = true;
                    return;
                }


                this.Cursor = System.Windows.Input.Cursors.Wait;
                });
                if (e.Cancel)
                    return;

                // Passing the worker lets the handler report progress while the archive is saved.
                OperationRequestHandler providerBackup = new OperationRequestHandler(res, wnd == null ? "" : wnd.whereForQry, wnd?.whereValue, backupWorker);
                zip = providerBackup.zipFile;
                // Adds the temporary provider folder to the archive under that same folder name.
                zip.AddDirectory(Preferences.tempFolder + Preferences.backupProviderFolder, Preferences.backupProviderFolder);

                zip.SaveProgress += providerBackup.SaveProgress;
                // The target path is read from the FeatureList text box through the dispatcher
                // because this method runs on the worker thread.
                zip.Save(Dispatcher.Invoke(() => FeatureList.FeatureListInstance.txt_copyTargetFolder.Text));
            }
            catch (Exception exc)
            {
                // Failures are logged and shown here; the worker still completes, so
                // BackupFinished resets the cursor.
                Log.Error("Backup selected detail-data of Tv provider: " + exc.Message);
                MovingPicturesHelper.ShowMessageBox("Backup selected detail-data of Tv provider: " + exc.Message, "Backup of selected provider data");
            }
        }

        private void UpdateProgress(object sender, ProgressChangedEventArgs e)
        {
            progressBar.Value = e.ProgressPercentage;
        }

        private void BackupFinished(object sender, RunWorkerCompletedEventArgs e)
        {
            Cursor = System.Windows.Input.Cursors.Arrow;
        }
    }
}
