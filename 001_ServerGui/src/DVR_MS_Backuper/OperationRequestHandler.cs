using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using Database;
using Ionic.Zip;
using Utils;

namespace DVR_MS_Backuper
{
    /// <summary>
    /// A backup of the TV-provider data (the tvbrowser rows) of recordings: the constructor writes them into
    /// the backup folder under the temp folder, which the caller adds to zipFile and saves; SaveProgress
    /// reports the saving to the worker.
    /// </summary>
    public class OperationRequestHandler
    {
        public readonly ZipFile zipFile = new ZipFile();

        private readonly BackgroundWorker worker;

        /// <param name="videos">The recordings whose provider data is backed up.</param>
        /// <param name="where">The condition on watched_when that the request chose, with its value as the
        /// parameter @p0; "" or one that holds "is not null" takes all rows of the recordings.</param>
        /// <param name="value">The value of @p0.</param>
        /// <param name="worker">Is told the progress of the saving.</param>
        public OperationRequestHandler(VideoEntry[] videos, string where, string value, BackgroundWorker worker)
        {
            this.worker = worker;

            string folder = Preferences.tempFolder + Preferences.backupProviderFolder;
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);

            string sql = "SELECT * FROM tvbrowser WHERE recording = ANY(@p1)";
            if (0 < where.Length && where.IndexOf("is not null", StringComparison.OrdinalIgnoreCase) < 0)
                sql += " AND watched_when" + where;
            QueryResult provider = new QueryResult(PostgreSQL.db, sql, value, videos.Select(video => video.FilePath).ToArray());
            provider.ResultDataTable.WriteXml(folder + "\\tvbrowser.xml", XmlWriteMode.WriteSchema);
        }

        public void SaveProgress(object sender, SaveProgressEventArgs e)
        {
            if (e.EventType == ZipProgressEventType.Saving_AfterWriteEntry)
                worker.ReportProgress(100 * e.EntriesSaved / e.EntriesTotal);
        }
    }
}
