/*
 * Runs the SQL typed in the box through Pms3Database.ExecuteQueryList, filling ListViewSql and
 * showing a success or failure message.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Server;
using Utils;

namespace ServerGui
{
    public partial class FeatureSql : UserControl
    {
        private bool _isInit;
        public FeatureSql()
        {
            _isInit = true;
            InitializeComponent();
            _isInit = false;
        }

        private void TextBoxSql_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter with no modifiers sends; Shift+Enter and similar do not.
            if (e.Key == Key.Enter && e.KeyboardDevice.Modifiers == ModifierKeys.None) ButtonSend_OnClick(this, new RoutedEventArgs());
        }

        private void ButtonSend_OnClick(object sender, RoutedEventArgs e)
        {
            // Fresh storage bound to ListViewSql for each query.
            var list = new ListViewDataStorage(ListViewSql, null);
            TextBlockInfo.Text = Pms3Database.ExecuteQueryList(TextBoxSql.Text, ref list) ? "Выполнен с успехом" : "Ошибка выполнения";
        }
    }
}
