using System.Data;

namespace Server
{
    public static class Pms3Database
    {
        /// <summary>
        /// Runs sql on the program's database and shows the rows it returns in storage; false when
        /// the statement fails.
        /// </summary>
        public static bool ExecuteQueryList(string sql, ref ListViewDataStorage storage)
        {
            DataTable table = SQLiteDatabase.SqlInstance().GetDataTable(sql);
            if (table == null) return false;
            storage.Show(table);
            return true;
        }
    }
}
