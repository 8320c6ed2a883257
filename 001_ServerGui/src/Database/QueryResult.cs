using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;

namespace Database
{
    /// <summary>
    /// The rows that a query returns, read at once; getResultRow() walks them one after another.
    /// </summary>
    public class QueryResult
    {
        private int position = 0;

        public DataTable ResultDataTable { get; } = new DataTable();

        public int ResultCount
        {
            get { return ResultDataTable.Rows.Count; }
        }

        public bool ResultHasRows
        {
            get { return ResultCount > 0; }
        }

        /// <summary>
        /// Runs the query on the database, with the values bound to @p0, @p1, ... The table that the
        /// query reads from names the DataTable, so that its rows can be deleted again.
        /// </summary>
        public QueryResult(DatabaseConnection db, string sql, params object[] values)
        {
            Match from = Regex.Match(sql, @"\bFROM\s+""?(\w+)", RegexOptions.IgnoreCase);
            ResultDataTable.TableName = from.Success ? from.Groups[1].Value : "";

            using (System.Data.Common.DbConnection connection = db.Open())
            using (DbCommand command = db.CreateCommand(connection, sql, values))
            using (DbDataAdapter adapter = db.CreateDataAdapter(command))
            {
                adapter.Fill(ResultDataTable);
            }
        }

        /// <summary>
        /// The next row, or null after the last one.
        /// </summary>
        public QueryResultRow getResultRow()
        {
            return position < ResultCount ? new QueryResultRow(ResultDataTable.Rows[position++]) : null;
        }
    }

    public class QueryResultRow
    {
        internal readonly DataRow dataRow;

        public QueryResultRow(DataRow dataRow)
        {
            this.dataRow = dataRow;
        }

        /// <summary>
        /// The table that the row was read from.
        /// </summary>
        public string Table
        {
            get { return dataRow.Table.TableName; }
        }

        /// <summary>
        /// The value of the column, or null where it is NULL.
        /// </summary>
        public object this[string column]
        {
            get { return DBNull.Value == dataRow[column] ? null : dataRow[column]; }
        }
    }
}
