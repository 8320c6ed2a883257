/*
 * Removes duplicate recordings from the tvbrowser table when OK is clicked. For each active row it
 * searches for rows whose path contains that row's path (or file name) or whose title contains its
 * title, ordered by the length of the chosen column. It keeps the first hit and deletes the rest
 * from the database, skipping rows whose file sits in the sandbox folder. When the box is ticked,
 * a file of the same name found in a sandbox folder is deleted too, and the panel collapses
 * afterwards, also after an error.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.IO;
using Database;
using Utils;
using Microsoft.Win32;


namespace ServerGui
{
    /// <summary>
    /// Interaction logic for FeatureDuplicates.xaml
    /// </summary>
    public partial class FeatureDuplicates : UserControl
    {
        // Initialize the form
        public FeatureDuplicates()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Handles 'OK' button clicked event
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameters</param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Chooses which column's length orders both queries, so the entry with the shortest
            // path or shortest title is the one kept.
            string strKeepFilter = (rbPathShortest.IsChecked == true) ? "path" : "title";
            try
            {

                QueryResult tvbQR = new QueryResult(PostgreSQL.db, " SELECT path, title FROM tvbrowser WHERE ACTIVE ORDER BY length(" + strKeepFilter + ")");

                QueryResultRow tvbRow;
                while ((tvbRow = tvbQR.getResultRow()) != null)
                {
                    // Paths of .dvr-ms files are cut to the file name so copies in other folders
                    // still match; e.g. C:\Rec\Show.dvr-ms becomes show.dvr-ms.
                    string tvbVal = ((string)tvbRow["path"]).ToLowerInvariant();
                    if (tvbVal.Contains(".dvr-ms"))
                        tvbVal = tvbVal.Substring(tvbVal.LastIndexOf("\\") + 1);

                    // ilike compares case-insensitively; quotes are doubled in both values and
                    // backslashes doubled in the path so they are taken literally inside the
                    // pattern.
                    QueryResult qr = new QueryResult(PostgreSQL.db, "SELECT * FROM tvbrowser WHERE (path ilike '%" + tvbVal.Replace("\\", "\\\\").Replace("'", "''") + "%' OR title ilike '%" + ((string)tvbRow["title"]).Replace("'", "''") + "%') ORDER BY length(" + strKeepFilter + ")");
                    // The row being checked matches itself, so only two or more hits mean
                    // duplicates.
                    if (qr.ResultCount > 1)
                    {
                        bool firstEntriesToKeep = true;
                        QueryResultRow duplicateRow;
                        while ((duplicateRow = qr.getResultRow()) != null)
                        {
                            // The first row in length order survives, and every later one is a
                            // candidate for deletion.
                            if (firstEntriesToKeep)
                                firstEntriesToKeep = false;
                            else
                            {
                                //check if file for duplicate is not in original position (original id folder os SANDBOX)
                                if (false == new FileInfo((string)duplicateRow["path"]).Directory.Name.Equals(Preferences.GetSandbox()))
                                {
                                    // The database row is deleted before any file is touched, so a
                                    // failed file delete still leaves the record gone.
                                    PostgreSQL.Delete(duplicateRow);
                                    FileInfo storageFile = new FileInfo((string)duplicateRow["path"]);
                                    string tmpFileToDel = (string)duplicateRow["path"];

                                    //just keep recording in case no SANDBOX is existing or no copy can be found in SANDBOX
                                    if (chbDeleteFilesToo.IsChecked == true && Preferences.storageFolders != null && Preferences.storageFolders.Length > 0)
                                    {
                                        foreach (string storageFolder in Preferences.GetSandboxes())
                                        {
                                            // Looks for a same-named file in each sandbox folder
                                            // and deletes only the first one found; the log then
                                            // names that file, or the row's own path when none was
                                            // found.
                                            FileInfo possiblyFileToDelete = new FileInfo(storageFolder + "\\" + storageFile.Name);
                                            if (possiblyFileToDelete.Exists)
                                            {
                                                possiblyFileToDelete.Delete();
                                                tmpFileToDel = possiblyFileToDelete.FullName;
                                                break;
                                            }
                                        }
                                        Log.Info("Delete File " + tmpFileToDel);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.Info("Remove Duplicates failed!");
                MovingPicturesHelper.ShowMessageBox("Remove Duplicates failed: " + exc.Message, "Remove duplicates");
            }

            // Runs both after success and after a caught error.
            this.Visibility = Visibility.Collapsed;
        }
    }
}
