/*
 * A panel that lists recordings by id and passes those ids, or other recording scopes, to the
 * export and backup features. The constructor stores the panel in the static FeatureListInstance,
 * which the static helpers read. They therefore see the most recently built panel, and before one
 * exists they return empty values or throw. recIDs is the shared list: watchedRecIDs and
 * getResultFromListview2Array query tvbrowser for the listed ids, and the menu handlers open a
 * playlist, the TV series rules or a snapshot playlist whose ids are appended to recIDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Utils;
using Database;

namespace ServerGui
{
    /// <summary>
    /// Interaction logic for FeatureList.xaml
    /// </summary>
    public partial class FeatureList : UserControl
    {
        /// <summary>
        /// Set by the constructor; the static helpers and other panels reach the listed ids through
        /// it.
        /// </summary>
        public static FeatureList FeatureListInstance = null;

        /// <summary>
        /// The recordings (id_recording) that the panel lists.
        /// </summary>
        public List<object> recIDs = new List<object>();

        /// <summary>
        /// The listed recordings that are watched.
        /// </summary>
        public List<object> watchedRecIDs
        {
            // Runs a query on every read, binding all ids as one integer array to @p0; an id that
            // Convert.ToInt32 cannot convert throws.
            get
            {
                List<object> watched = new List<object>();
                QueryResult qr = new QueryResult(PostgreSQL.db, "SELECT DISTINCT id_recording FROM tvbrowser WHERE watched AND id_recording = ANY(@p0)",
                    recIDs.Select(Convert.ToInt32).ToArray());
                QueryResultRow row;
                while ((row = qr.getResultRow()) != null)
                    watched.Add(row["id_recording"]);
                return watched;
            }
        }

        public Window ownerWnd
        {
            get { return Window.GetWindow(this); }
        }


        /// <summary>
        /// Returns text for an SQL IN (...) list: the listed ids joined by commas (e.g. "3,7,9"),
        /// the localizer's filter query, or a subquery over existing recordings. An empty string
        /// means there is nothing to use.
        /// </summary>
        public static string GetQryInPart(ConsideredVideos videos)
        {
            switch (videos)
            {
                case ConsideredVideos.SELECTED: if (null == FeatureList.FeatureListInstance || null == FeatureList.FeatureListInstance.recIDs ||
                            0 == FeatureList.FeatureListInstance.recIDs.Count) return "";
                    else return string.Join(",", FeatureList.FeatureListInstance.recIDs);
                case ConsideredVideos.FILTERED: if (null == MainWindow.localizer.sqlGetFilterActivity || "" == MainWindow.localizer.sqlGetFilterActivity) return "";
                    return MainWindow.localizer.sqlGetFilterActivity;
                // In debug mode the subquery is limited to 10 rows; otherwise the format string
                // has no placeholder and the count argument is ignored.
                case ConsideredVideos.ALL: return string.Format(Preferences.isDebug ? @" select id_recording FROM (SELECT id_recording FROM ""recording"" WHERE file_exists LIMIT {0}) t1" : @" select id_recording FROM (SELECT id_recording FROM ""recording"" WHERE file_exists) t1",
                    Preferences.isDebug ? 10 : PostgreSQL.totalActiveTvRecordings);
                default: return "";
            }
        }


        /// <summary>
        /// Counts for the same choices as GetQryInPart; FILTERED and ALL come from stored totals
        /// rather than from the text returned there.
        /// </summary>
        public static int GetQryInPartAmounts(ConsideredVideos videos)
        {
            switch (videos)
            {
                case ConsideredVideos.SELECTED: return (null == FeatureList.FeatureListInstance || null == FeatureList.FeatureListInstance.recIDs ?
                            0 : FeatureList.FeatureListInstance.recIDs.Count);
                case ConsideredVideos.FILTERED: return MainWindow.localizer.lastDlgRecordsFoundQry;
                case ConsideredVideos.ALL: return PostgreSQL.totalActiveTvRecordings;
                default: return 0;
            }
        }


        /// <summary>
        /// The listed recordings, each with the path of its file.
        /// </summary>
        public static DVR_MS_Backuper.VideoEntry[] getResultFromListview2Array()
        {
            // DISTINCT returns each recording path once even when several rows share it, and no
            // order is requested, so the result need not follow recIDs.
            QueryResult qr = new QueryResult(PostgreSQL.db, "SELECT DISTINCT recording FROM tvbrowser WHERE recording IS NOT NULL AND id_recording = ANY(@p0)",
                FeatureListInstance.recIDs.Select(Convert.ToInt32).ToArray());
            List<DVR_MS_Backuper.VideoEntry> res = new List<DVR_MS_Backuper.VideoEntry>();
            QueryResultRow row;
            while ((row = qr.getResultRow()) != null)
                res.Add(new DVR_MS_Backuper.VideoEntry() { FilePath = (string)row["recording"] });
            return res.ToArray();
        }


        public FeatureList()
        {
            InitializeComponent();
            // A newer panel replaces any earlier one in the static field.
            FeatureListInstance = this;
        }



        private void CancelMenuClick(object sender, MouseButtonEventArgs e)
        {
            CloseFeatureList();
        }


        private void OpenFromMenuClick(object sender, MouseButtonEventArgs e)
        {
            // Only Border senders are handled, dispatched by element name; any other sender is
            // ignored.
            switch (sender)
            {
                case Border bd: if ("rbOpen".Equals(bd.Name)) OpenFileDialog();
                    else if ("rbTvSeriesRulesOpen".Equals(bd.Name)) ShowTvSeriesRules();
                    else if ("rbSnapshotOpen".Equals(bd.Name)) OpenSnapshotPlaylist();
                    break;
            }
        }

        public void CloseFeatureList()
        {
            this.Visibility = Visibility.Collapsed;
        }


        /// <summary>
        /// Opens a file dialog for loading an existing playlist.
        /// </summary>
        private void OpenFileDialog()
        {
            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();

            // The temp folder is created so the dialog can open in it.
            string tempFolder = Preferences.shareFolder + "Temp\\";
            if (System.IO.Directory.Exists(tempFolder) == false)
                System.IO.Directory.CreateDirectory(tempFolder);

            dialog.CheckFileExists = true;
            dialog.FileOk += (s, args) =>
            {
                // Only .vpl files are loaded; choosing any other file does nothing.
                if (dialog.FileName.ToLower().EndsWith(".vpl"))
                {
                    CloseFeatureList();
                    Publishing.Playlist playlist = Publishing.Playlist.Load(dialog.FileName);
                }
            };
            dialog.InitialDirectory = tempFolder;
            dialog.Title = MainWindow.localizer.get("menuFileOpen");
            dialog.Filter = MainWindow.localizer.get("plFilterPlaylist") + " |*.vpl";
            dialog.ShowDialog(this.ownerWnd);
        }

        private void ShowTvSeriesRules()
        {
            WndTvSeriesRules wnd = new WndTvSeriesRules();
            wnd.Show();
        }

        private void OpenSnapshotPlaylist()
        {
            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
            dialog.CheckFileExists = true;
            dialog.DefaultExt = ".ms";
            dialog.FileOk += (s, args) =>
            {
                string[] trackList = FeatureSnapshot.GetListingFromSnapshotFile(dialog.FileName);
                // The query template receives the column, the separator and the comma-joined ids;
                // a null listing becomes an empty list.
                QueryResult qr = new QueryResult(PostgreSQL.db, string.Format(PostgreSQL.db.getQuery("tvbrowser_search_genericInCSV"), "id_recording", ",", trackList == null ? "" : string.Join(",", trackList)));
                if (qr.ResultHasRows)
                {
                    object[] res = new object[qr.ResultCount];
                    int i = 0;
                    QueryResultRow row;
                    while ((row = qr.getResultRow()) != null)
                    {
                        res[i] = row["id_recording"];
                        ++i;
                    }

                    // Appends to the existing ids rather than replacing them, so opening two
                    // snapshots lists both.
                    FeatureList.FeatureListInstance.recIDs.AddRange(res);
                    dgv.ItemsSource = FeatureList.FeatureListInstance.recIDs;
                    // Refresh is needed because a plain List raises no change notifications.
                    dgv.Items.Refresh();
                    // Shows the snapshot's path, highlighted green, as the current source.
                    txt_copyTargetFolder.Text = dialog.FileName;
                    txt_copyTargetFolder.Background = System.Windows.Media.Brushes.LightGreen;
                    MainWindow.localizer.activateManipulationNeeded();
                }
            };
            dialog.InitialDirectory = Utils.Preferences.shareFolder + "Temp\\";
            dialog.Title = MainWindow.localizer.get("snapshotPlaylistTypesBackup");
            dialog.Filter = MainWindow.localizer.get("plFilterSnapshotPlaylist");
            dialog.ShowDialog(this.ownerWnd);
        }

        public bool IsEnabledTitleBar
        {
            get
            {
                // Assumes the child of the rbTitlebar border is a DockPanel; the casts throw if
                // the XAML changes that.
                return ((DockPanel)((Border)this.FindName("rbTitlebar")).Child).IsEnabled;
            }
            set
            {
                ((DockPanel)((Border)this.FindName("rbTitlebar")).Child).IsEnabled = value;
            }
        }

        /// <summary>
        /// The values follow the order of the scope combo box in FeatureListExport, which casts its
        /// SelectedIndex to this enum.
        /// </summary>
        public enum ConsideredVideos
        {
            SELECTED = 0,
            FILTERED = 1,
            ALL = 2
        }
    }
}
