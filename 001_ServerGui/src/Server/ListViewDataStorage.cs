using System.Data;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;

namespace Server
{
    /// <summary>
    /// Shows a query result in a ListView: one column per result column, one line per row.
    /// </summary>
    public class ListViewDataStorage
    {
        private readonly ListView _view;

        /// <summary>
        /// The second argument is not used (FeatureSql passes null).
        /// </summary>
        public ListViewDataStorage(ListView view, object unused)
        {
            _view = view;
        }

        public void Show(DataTable table)
        {
            GridView grid = new GridView();
            for (int i = 0; i < table.Columns.Count; i++)
                grid.Columns.Add(new GridViewColumn
                {
                    Header = table.Columns[i].ColumnName,
                    DisplayMemberBinding = new Binding("[" + i + "]")
                });
            _view.View = grid;
            _view.ItemsSource = table.Rows.Cast<DataRow>().Select(row => row.ItemArray).ToList();
        }
    }
}
