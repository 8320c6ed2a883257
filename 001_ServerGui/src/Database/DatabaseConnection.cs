using System;
using System.Collections.Generic;
using System.Data.Common;

namespace Database
{
    /// <summary>
    /// One recordings database (PostgreSQL.db, SQLite.dbLocal, SQLite.dbRemote): the provider and the
    /// connection string that QueryResult runs its SQL with, and the named queries of the program.
    /// </summary>
    public class DatabaseConnection
    {
        /// <summary>
        /// Named queries, formatted by their callers: "tvbrowser_search_genericInCSV" takes {0} the
        /// column, {1} the separator and {2} the list of values that the column is searched for.
        /// </summary>
        private static readonly Dictionary<string, string> queries = new Dictionary<string, string>
        {
            { "tvbrowser_search_genericInCSV", "SELECT DISTINCT {0} FROM tvbrowser WHERE '{1}' || '{2}' || '{1}' LIKE '%{1}' || {0} || '{1}%'" }
        };

        private readonly DbProviderFactory factory;
        private readonly string connectionString;

        public DatabaseConnection(DbProviderFactory factory, string connectionString)
        {
            this.factory = factory;
            this.connectionString = connectionString;
        }

        public string getQuery(string name)
        {
            return queries[name];
        }

        /// <summary>
        /// Opens a new connection; the caller disposes it.
        /// </summary>
        public System.Data.Common.DbConnection Open()
        {
            System.Data.Common.DbConnection connection = factory.CreateConnection();
            connection.ConnectionString = connectionString;
            connection.Open();
            return connection;
        }

        /// <summary>
        /// A command on the connection, with the values bound to the parameters @p0, @p1, ...
        /// </summary>
        public DbCommand CreateCommand(System.Data.Common.DbConnection connection, string sql, object[] values)
        {
            DbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@p" + i;
                parameter.Value = values[i] ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        public DbDataAdapter CreateDataAdapter(DbCommand command)
        {
            DbDataAdapter adapter = factory.CreateDataAdapter();
            adapter.SelectCommand = command;
            return adapter;
        }

        /// <summary>
        /// Runs a statement that returns no rows, and returns the number of rows it changed.
        /// </summary>
        public int Execute(string sql, params object[] values)
        {
            using (System.Data.Common.DbConnection connection = Open())
            using (DbCommand command = CreateCommand(connection, sql, values))
            {
                return command.ExecuteNonQuery();
            }
        }
    }
}
