/*
 * Copies recording files for a set of recording ids on a BackgroundWorker. BackupProcess serves as
 * its DoWork handler and UpdateProgress as its ProgressChanged handler, which is the only place
 * the progress bar and text block are set. The target folder is read from the feature list's text
 * box once, in the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using Database;

namespace DVR_MS_Backuper.Features
{
    /// <summary>
    /// Copies the files of recordings into the feature list's target folder, showing the progress on
    /// progressBarView and in txtDone what was done.
    /// </summary>
    public class DVR_Backup
    {
        private readonly List<object> recIDs;
        private readonly List<object> watchedRecIDs;
        private readonly DatabaseConnection db;
        private readonly ProgressBar progressBarView;
        private readonly TextBlock txtDone;
        private readonly string targetFolder;

        /// <param name="recIDs">Recordings (id_recording) to back up, or null.</param>
        /// <param name="watchedRecIDs">Watched recordings to back up, or null.</param>
        public DVR_Backup(List<object> recIDs, List<object> watchedRecIDs, DatabaseConnection db, ProgressBar progressBarView, TextBlock txtDone)
        {
            this.recIDs = recIDs;
            this.watchedRecIDs = watchedRecIDs;
            this.db = db;
            this.progressBarView = progressBarView;
            this.txtDone = txtDone;
            targetFolder = ServerGui.FeatureList.FeatureListInstance.txt_copyTargetFolder.Text;
        }

        public void BackupProcess(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;

            try
            {
                // Null lists count as empty, both lists are merged and duplicates are dropped, so
                // {3, 5} and {5, 7} give {3, 5, 7}. With no ids the query returns no rows and the
                // final report reads 0 of 0.
                int[] ids = (recIDs ?? new List<object>()).Concat(watchedRecIDs ?? new List<object>()).Select(Convert.ToInt32).Distinct().ToArray();
                // DISTINCT copies a file once even when several matching rows name it.
                QueryResult files = new QueryResult(db, "SELECT DISTINCT recording FROM tvbrowser WHERE recording IS NOT NULL AND id_recording = ANY(@p0)", ids);
                Directory.CreateDirectory(targetFolder);

                int done = 0, copied = 0;
                QueryResultRow row;
                while ((row = files.getResultRow()) != null)
                {
                    string file = (string)row["recording"];
                    // A file that no longer exists counts as done but not as copied, so the bar
                    // still reaches 100.
                    if (File.Exists(file))
                    {
                        File.Copy(file, targetFolder.TrimEnd('\\') + "\\" + Path.GetFileName(file), true);
                        copied++;
                    }
                    done++;
                    // This is reached only when a row exists, so ResultCount is not zero here;
                    // with 3 files the second gives 100 * 2 / 3 = 66.
                    worker.ReportProgress(100 * done / files.ResultCount, "Copied " + copied + " of " + files.ResultCount + " recording(s)");
                }
                worker.ReportProgress(100, "Backup done: " + copied + " of " + files.ResultCount + " recording(s) copied to " + targetFolder);
            }
            catch (Exception exc)
            {
                // Any failure ends the whole backup, and files copied before it stay in the target
                // folder.
                Log.Error("Backup of recordings: " + exc.Message);
                worker.ReportProgress(0, "Backup failed: " + exc.Message);
            }
        }

        public void UpdateProgress(object sender, ProgressChangedEventArgs e)
        {
            progressBarView.Value = e.ProgressPercentage;
            txtDone.Text = (string)e.UserState;
        }
    }
}
