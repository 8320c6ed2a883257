/*
 * Maps Dbo classes onto tables by reflection and runs select, insert and update on them. Table and
 * key names come from the class name and columns from its public instance fields. The same field
 * order serves both the column list and the bound values, so the @p numbers line up. PostgreSQL
 * and SQLite run the three operations on their own connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Database
{
    /// <summary>
    /// The rows of a Dbo class in the recordings database: its table is named after the class
    /// (DboPerson: persons), its key is &lt;name&gt;_id (person_id), and its public fields are the columns.
    /// Enums are stored as their number.
    /// </summary>
    internal static class DboTable
    {
        private static string Name<T>()
        {
            // DboPerson gives person: the first three characters are dropped and the rest
            // lower-cased, and callers append "s" for the table and "_id" for the key.
            return typeof(T).Name.Substring("Dbo".Length).ToLower();
        }

        private static FieldInfo[] Columns<T>()
        {
            // The key field is left out, so Insert can number it itself and Update can bind it
            // last.
            return typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance).Where(field => field.Name != Name<T>() + "_id").ToArray();
        }

        private static object[] Values<T>(IEnumerable<FieldInfo> fields, T row)
        {
            // Enums become their int value, which ReadAttributesOfObject turns back into the enum
            // with Enum.ToObject.
            return fields.Select(field => field.GetValue(row)).Select(value => value is Enum ? Convert.ToInt32(value) : value).ToArray();
        }

        public static List<T> Select<T>(DatabaseConnection db) where T : new()
        {
            List<T> list = new List<T>();
            QueryResult result = new QueryResult(db, "SELECT * FROM " + Name<T>() + "s");
            for (QueryResultRow row = result.getResultRow(); row != null; row = result.getResultRow())
            {
                T item = new T();
                DBHelper.ReadAttributesOfObject(item, row);
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// Inserts the row under the next free id, and returns that id.
        /// </summary>
        public static int Insert<T>(DatabaseConnection db, T row)
        {
            string name = Name<T>();
            FieldInfo[] columns = Columns<T>();
            // The id is one above the largest key, or 1 in an empty table; with keys 2 and 4 the
            // new row gets 5.
            int id = Convert.ToInt32(new QueryResult(db, "SELECT COALESCE(MAX(" + name + "_id), 0) + 1 FROM " + name + "s").ResultDataTable.Rows[0][0]);
            // The key takes @p0 and the columns @p1 upwards, so the values array starts with id.
            db.Execute("INSERT INTO " + name + "s (" + name + "_id, " + string.Join(", ", columns.Select(column => column.Name)) +
                ") VALUES (@p0, " + string.Join(", ", columns.Select((column, i) => "@p" + (i + 1))) + ")",
                new object[] { id }.Concat(Values(columns, row)).ToArray());
            return id;
        }

        public static void Update<T>(DatabaseConnection db, T row)
        {
            string name = Name<T>();
            FieldInfo[] columns = Columns<T>();
            // Columns take @p0 to @p(n-1) and the key @pn, so the key field is appended to the
            // values; with columns a and b this ends with a = @p0, b = @p1 WHERE x_id = @p2.
            db.Execute("UPDATE " + name + "s SET " + string.Join(", ", columns.Select((column, i) => column.Name + " = @p" + i)) +
                " WHERE " + name + "_id = @p" + columns.Length,
                Values(columns.Concat(new[] { typeof(T).GetField(name + "_id") }), row));
        }
    }

    public static partial class PostgreSQL
    {
        public static List<T> Select<T>() where T : new()
        {
            return DboTable.Select<T>(db);
        }

        public static int Insert<T>(T row)
        {
            return DboTable.Insert(db, row);
        }

        public static void Update<T>(T row)
        {
            DboTable.Update(db, row);
        }
    }

    public static partial class SQLite
    {
        /// <summary>
        /// The local file when SQLiteClient.active, else the remote one.
        /// </summary>
        private static DatabaseConnection db
        {
            // Read on each call, so changing SQLiteClient.active switches the file that the next
            // operation uses.
            get { return SQLiteClient.active ? dbLocal : dbRemote; }
        }

        public static List<T> Select<T>() where T : new()
        {
            return DboTable.Select<T>(db);
        }

        public static int Insert<T>(T row)
        {
            return DboTable.Insert(db, row);
        }

        public static void Update<T>(T row)
        {
            DboTable.Update(db, row);
        }
    }
}
