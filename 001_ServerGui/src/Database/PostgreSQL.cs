using System;
using System.Configuration;
using Npgsql;

namespace Database
{
    /// <summary>
    /// The recordings database on the PostgreSQL server that App.config's PostgreSQLConnection names.
    /// </summary>
    public static class PostgreSQL
    {
        public static readonly DatabaseConnection db =
            new DatabaseConnection(NpgsqlFactory.Instance, ConfigurationManager.AppSettings["PostgreSQLConnection"]);

        /// <summary>
        /// The number of recordings whose file exists.
        /// </summary>
        public static int totalActiveTvRecordings
        {
            get
            {
                return Convert.ToInt32(new QueryResult(db, @"SELECT count(*) FROM ""recording"" WHERE file_exists").ResultDataTable.Rows[0][0]);
            }
        }

        /// <summary>
        /// Deletes the row from the table that it was read from, by its key id_&lt;table&gt;.
        /// </summary>
        public static void Delete(QueryResultRow row)
        {
            db.Execute("DELETE FROM \"" + row.Table + "\" WHERE id_" + row.Table + " = @p0", row["id_" + row.Table]);
        }
    }
}
