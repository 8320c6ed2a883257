/*
 * Exports a chosen set of recordings to a CSV file. exportGoClicked turns the selected scope into
 * an SQL id list through FeatureList, loads the query template for the checked export type and
 * runs it on PostgreSQL or SQLite. It then drops some watched rows, tags OTR titles and, for type
 * 2, merges user fields read from user_recording. A save dialog follows, and its event handler
 * writes the table through resultSet2Csv. exportTypeChanged ticks the four user-field boxes for
 * type 2 and clears them for the other types.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.IO;
using Microsoft.Win32;
using Database;
using Utils;

namespace ServerGui
{
    public partial class FeatureListExport : UserControl
    {
        /// <summary>
        /// Column names go into the header wrapped in double quotes.
        /// </summary>
        private static Func<System.Data.DataColumn, string> ExportColumn = column => '"' + column.ColumnName + '"';
        /// <summary>
        /// Every value is quoted, backslashes become forward slashes and quotes are doubled, so
        /// C:\a "b" is written as "C:/a ""b""".
        /// </summary>
        private static Func<object, string> ExportRowItemText = item =>
            '"' + item.ToString().Replace('\\', '/').Replace("\"", "\"\"") + '"';



        public FeatureListExport()
        {
            InitializeComponent();
        }

        public Window ownerWnd
        {
            get { return Window.GetWindow(this); }
        }


        /// <summary>
        /// Tag "2" is the user-fields type; any other tag unticks the boxes.
        /// </summary>
        private void exportTypeChanged(object sender, RoutedEventArgs e)
        {
            RadioButton rb = ((RadioButton)sender);
            if (rb.IsChecked == true)
            {
                string exportType = rb.Tag + "";
                bool enableUserfields = false;
                switch (exportType)
                {
                    case "2":
                        enableUserfields = true;
                        break;
                }

                cb_ratings.IsChecked = enableUserfields;
                cb_description.IsChecked = enableUserfields;
                cb_comment.IsChecked = enableUserfields;
                cb_tags.IsChecked = enableUserfields;
            }

        }

        private void exportGoClicked(object sender, RoutedEventArgs e)
        {

            if (FeatureList.FeatureListInstance == null) return;

            FeatureList.ConsideredVideos videos = (FeatureList.ConsideredVideos)this.cb_toExport.SelectedIndex;

            string qryPart = FeatureList.GetQryInPart(videos);
            // An empty scope ends the export without a message.
            if (qryPart.Length == 0) return;

            int count = FeatureList.GetQryInPartAmounts(videos);

            // The type is the Tag of the first checked radio button; First throws if none is
            // checked.
            int exportType = Convert.ToInt32(rbType.Children.OfType<RadioButton>().First(rb => rb.IsChecked == true).Tag);

            List<DboUserRecordingData> userData = new List<DboUserRecordingData>();

            bool fileFound = true;
            string filePath = Preferences.installationFolder + @"\Publishing\Server\Feature\" + "export_default.sql";
            try
            {
                //execute inserted sql
                QueryResult qr = null;
                if (exportType == 2)
                {
                    // User data is read first, ordered by recording_id, so it can later be paired
                    // with the export rows by position.
                    qr = new QueryResult((SQLiteClient.useSqlite ? (SQLiteClient.active ? SQLite.dbLocal : SQLite.dbRemote) : PostgreSQL.db), @"SELECT ur.* 
                                FROM user_recording ur 
                                WHERE ur.recording_id IN (" + qryPart + ") ORDER BY ur.recording_id");

                    QueryResultRow msDataRow;
                    while ((msDataRow = qr.getResultRow()) != null)
                    {
                        DboUserRecordingData urd = new DboUserRecordingData();
                        DBHelper.ReadAttributesOfObject<DboUserRecordingData>(urd, msDataRow);
                        userData.Add(urd);
                    }
                }

                // Types 1 and 2 have their own templates; any other value keeps the default.
                switch (exportType)
                {
                    case 1:
                        filePath = Preferences.installationFolder + @"\Publishing\Server\Feature\export_tvseries.sql";
                        break;
                    case 2:
                        filePath = Preferences.installationFolder + @"\Publishing\Server\Feature\export_userfields.sql";
                        break;
                }

                // A missing template falls back to the default and clears fileFound.
                if (!File.Exists(filePath))
                {
                    filePath = Preferences.installationFolder + @"\Publishing\Server\Feature\" + "export_default.sql";
                    fileFound = false;
                }


                StreamReader sr = new StreamReader(filePath);
                string query = sr.ReadToEnd();
                sr.Close();

                // The scope text replaces {0} in the template, so any literal braces in a template
                // file must be doubled.
                string stmt = string.Format(query, qryPart);

                QueryResult msData = new QueryResult((SQLiteClient.useSqlite ? (SQLiteClient.active ? SQLite.dbLocal : SQLite.dbRemote) : PostgreSQL.db), stmt);


                if (msData.ResultDataTable.Rows.Count == 0)
                {
                    MovingPicturesHelper.ShowMessageBox(MainWindow.localizer.get("rescanLstNoMS"), MainWindow.localizer.get("searchMovieNoHitsTitle"));
                    return;
                }

                // Rows with a null watched value are always dropped. When the first
                // comma-separated part of txt2set is empty, the last unwatched row seen is also
                // removed, and when the second part is empty, the last watched row; e.g. ",seen"
                // removes one unwatched row.
                if (msData.ResultDataTable.Columns.Contains("watched"))
                {
                    DataRow rowUnwatched = null;
                    DataRow rowWatched = null;

                    string textUnwatched = this.txt2set.Text.Split(',')[0];
                    string textWatched = this.txt2set.Text.Split(',').ElementAtOrDefault(1) ?? "";

                    int k = 0;
                    List<int> indexes2del = new List<int>();
                    foreach (DataRow ddr in msData.ResultDataTable.Rows)
                    {
                        if (DBNull.Value == ddr["watched"])
                            indexes2del.Add(k);
                        else
                        {
                            bool watched = Convert.ToBoolean(ddr["watched"]);

                            if (textUnwatched.Length == 0 && !watched)
                                rowUnwatched = ddr;

                            if (textWatched.Length == 0 && watched)
                                rowWatched = ddr;
                        }

                        ++k;
                    }

                    // Removing from the highest index down keeps the remaining indexes valid.
                    indexes2del.Reverse();
                    foreach (int delIndex in indexes2del)
                    {
                        msData.ResultDataTable.Rows.RemoveAt(delIndex);
                    }

                    if (rowUnwatched != null) msData.ResultDataTable.Rows.Remove(rowUnwatched);
                    if (rowWatched != null) msData.ResultDataTable.Rows.Remove(rowWatched);
                }


                #region customize columns (title, year, size, ...)

                //meta-data
                //enhance title by recording-file sub-id
                if (msData.ResultDataTable.Columns.Contains("path") && msData.ResultDataTable.Columns.Contains("title"))
                {
                    foreach (DataRow ddr in msData.ResultDataTable.Rows)
                    {
                        // The text between the first '[' and the next ']' of the path is the
                        // sub-id. For example, path "Show[OTR_12].avi" with title "Show" gives
                        // "Show [OTR_12]"; a title that already contains "[OTR" is left alone.
                        string[] subId = ddr["path"].ToString().Split('[');
                        string textOTR = (1 == subId.Length ? "" : subId[1].Split(']')[0]);
                        if (textOTR.StartsWith("OTR") && !ddr["title"].ToString().Contains("[OTR"))
                            ddr["title"] = ddr["title"] + " [" + textOTR + "]";
                    }
                }




                //user-data
                switch (exportType)
                {
                    //export user fields
                    case 2:
                        //check if userData contains data for all recordings in resultset
                        if (msData.ResultDataTable.Rows.Count != userData.Count)
                        {
                            MovingPicturesHelper.ShowMessageBox("Not all recordings were scanned for user-data.", MainWindow.localizer.get("searchMovieNoHitsTitle"));
                            return;
                        }

                        //append user-data columns
                        if (null == cb_comment.IsChecked || false == (bool)cb_comment.IsChecked)
                            msData.ResultDataTable.Columns.Remove("comment");
                        else
                            msData.ResultDataTable.Columns["comment"].ColumnName = "userdata_comment";
                        // Each user-data column is dropped when its box is unticked and renamed
                        // with a userdata_ prefix when ticked; the template must supply comment,
                        // descr, rating and tags columns, or the remove or rename throws.
                        if (null == cb_description.IsChecked || false == (bool)cb_description.IsChecked)
                            msData.ResultDataTable.Columns.Remove("descr");
                        else
                            msData.ResultDataTable.Columns["descr"].ColumnName = "userdata_description";
                        if (null == cb_ratings.IsChecked || false == (bool)cb_ratings.IsChecked)
                            msData.ResultDataTable.Columns.Remove("rating");
                        else
                            msData.ResultDataTable.Columns["rating"].ColumnName = "userdata_rating";
                        if (null == cb_tags.IsChecked || false == (bool)cb_tags.IsChecked)
                            msData.ResultDataTable.Columns.Remove("tags");
                        else
                            msData.ResultDataTable.Columns["tags"].ColumnName = "userdata_tags";


                        //add data to datatable when user-columns should be part of export
                        int index = 0;
                        // Rows are paired with user data by position, so both results must list
                        // the recordings in the same order; the count check above only guards the
                        // lengths.
                        foreach (DboUserRecordingData urd in userData)
                        {
                            DataRow ddr = msData.ResultDataTable.Rows[index];

                            if (null != cb_comment.IsChecked && true == (bool)cb_comment.IsChecked)
                                ddr["userdata_comment"] = urd.comment;
                            if (null != cb_description.IsChecked && true == (bool)cb_description.IsChecked)
                                ddr["userdata_description"] = urd.descr;
                            if (null != cb_ratings.IsChecked && true == (bool)cb_ratings.IsChecked)
                                ddr["userdata_rating"] = urd.rating;
                            if (null != cb_tags.IsChecked && true == (bool)cb_tags.IsChecked)
                                ddr["userdata_tags"] = urd.tags;

                            index++;
                        }
                        break;
                    default: break;
                }
                #endregion customize columns (title, year, size, ...)


                // The Export folder must exist; if it cannot be created, the export stops.
                if (!FolderHelper.createFolder(Preferences.installationFolder + @"\Export\"))
                {
                    MovingPicturesHelper.ShowMessageBox("Cannot create Export-Folder " + Preferences.installationFolder + @"\Export\", "Export to table");
                    return;
                }

                string descr = (string)((ListBoxItem)this.cb_toExport.SelectedItem).Content;

                WndSaveFileDialog dialog = new WndSaveFileDialog();
                dialog.Icon = this.ownerWnd.Icon;
                // The CSV is written only when the dialog raises its custom event, using whatever
                // file name the dialog holds at that moment.
                dialog.customEvent = (a, b) => { resultSet2Csv(msData.ResultDataTable, dialog.FileName); dialog.Close(); };
                dialog.Title = "Save export";
                int j = 0;
                // The checked radio button's tooltip lists the file types, separated by '|'.
                foreach (string filter in
                        ((string)rbType.Children.OfType<RadioButton>().First(rb => rb.IsChecked == true).ToolTip).Split('|'))
                {
                    dialog.fileTypes.Add(filter);

                    // The index is padded to two digits, e.g. 3 becomes "03". The file type whose
                    // padded index appears in the template path is preselected, and the text
                    // before its first space becomes the suggested name.
                    string s = j + "";
                    if (s.Length == 1) s = "0" + s;
                    if (filePath.Contains(s))
                    {
                        dialog.MessageboxTextBox.Text = filter.Substring(0, filter.IndexOf(" "));
                        dialog.comboBoxFileType.SelectedIndex = j;
                    }
                    ++j;
                }
                dialog.Owner = this.ownerWnd;
                dialog.ShowDialog();

                return;

            }
            catch (Exception exc)
            {
                Log.Error("Export playlist and user-data for XBMC purposses:" + exc.Message);
                MovingPicturesHelper.ShowMessageBox("Export to table: " + exc.Message, "Export to table");
            }
        }

        /// <summary>
        /// Writes a header line and then one line per row, with fields joined by commas and lines
        /// ended by "\n"; errors are logged and shown rather than thrown.
        /// </summary>
        private void resultSet2Csv(DataTable dt, string filePath)
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(filePath, false))
                {
                    // build columns
                    IEnumerable<string> columnNames = dt.Columns.Cast<DataColumn>().Select(column => ExportColumn(column));
                    sw.Write(string.Join(",", columnNames) + "\n");

                    // build rows
                    string[] rowValues = new string[dt.Columns.Count];
                    int ct = 0;
                    foreach (DataRow dataRow in dt.Rows)
                    {
                        foreach (object item in dataRow.ItemArray)
                        {
                            // A database null turns into an empty string, so it is written as an
                            // empty quoted field.
                            rowValues[ct] = ExportRowItemText(item);
                            ct++;
                        }
                        sw.Write(string.Join(",", rowValues) + "\n");
                        ct = 0;
                    }
                }
            }
            catch (Exception exc)
            {
                Log.Error("Writing resultset to file: " + exc.Message);
                MovingPicturesHelper.ShowMessageBox("Writing resultset to file: " + exc.Message, "Export to table");
            }
        }
    }
}
