using System.Collections.Generic;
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
        private readonly IList<string> _headers;

        /// <summary>
        /// headers are the column titles; null takes the column names of the result.
        /// </summary>
        public ListViewDataStorage(ListView view, IList<string> headers)
        {
            _view = view;
            _headers = headers;
        }

        public void Show(DataTable table)
        {
            GridView grid = new GridView();
            for (int i = 0; i < table.Columns.Count; i++)
                grid.Columns.Add(new GridViewColumn
                {
                    Header = _headers != null && i < _headers.Count ? _headers[i] : table.Columns[i].ColumnName,
                    DisplayMemberBinding = new Binding("[" + i + "]")
                });
            _view.View = grid;
            _view.ItemsSource = table.Rows.Cast<DataRow>().Select(row => row.ItemArray).ToList();
        }
    }
}
