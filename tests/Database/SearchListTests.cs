/*
 * Checks saved search lists. SearchListObj keeps its items in the static list; Save writes them to
 * an XML file in ConfigPath, and Load reads them back. GetQueryStr turns an item's parameters into
 * a WHERE clause for meta. Param builds a single parameter whose value is always typed as a
 * string.
 */
using System.Collections.Generic;
using System.IO;
using Datafile;
using Utils;
using Xunit;

namespace Tests.Database
{
  [Collection("Database")]
  public class SearchListTests
  {
    private static SearchItemParamObj Param(string andOr, string searchFor, string op, string value, bool indent = false, string isNot = "no")
    {
      SearchItemParamObj param = new SearchItemParamObj();
      param.AndOr = andOr;
      param.SearchFor = searchFor;
      param.IsNot = isNot;
      param.Operator = op;
      param.ValueDatatype = "string";
      param.Value = value;
      param.IsIndent = indent;
      return param;
    }

    [Fact]
    public void SearchListIsSavedAndLoadedBack()
    {
      SearchListItemObj item = new SearchListItemObj();
      item.name = "Kids";
      item.user_id_list = new List<int> { 1, 2 };
      item.siParams = new List<SearchItemParamObj> { Param("and", "fsk", "<=", "12"), Param("or", "genres", "like", "%Anim%", true, "yes") };
      SearchListObj.list = new List<SearchListItemObj> { item };

      SearchListObj.Save();
      // Clearing the list before Load shows that the items come back from the file, not from
      // memory.
      SearchListObj.list = null;
      SearchListObj.Load();

      SearchListItemObj loaded = Assert.Single(SearchListObj.list);
      Assert.Equal("Kids", loaded.name);
      Assert.Equal(new List<int> { 1, 2 }, loaded.user_id_list);
      Assert.Equal(2, loaded.siParams.Count);
      Assert.Equal("%Anim%", loaded.siParams[1].Value);
      Assert.True(loaded.siParams[1].IsIndent);
      Assert.Equal("yes", loaded.siParams[1].IsNot);
      // The file is deleted so that later runs start without a saved list.
      File.Delete(Settings.GetAppSetting("ConfigPath") + "\\QPlayWebPlus_SearchList.xml");
    }

    [Fact]
    public void QueryTextIsAWhereClauseThatRuns()
    {
      SearchListItemObj item = new SearchListItemObj();
      item.user_id_list = new List<int> { 1, 2 };
      item.siParams = new List<SearchItemParamObj> {
        Param("and", "fsk", "<=", "12"),
        Param("and", "name", "like", "%x%", true, "yes"),
        Param("or", "genres", "in", "'a','b'"),
        Param("and", "Group_by", "=", "") };

      string where = item.GetQueryStr();

      // Each parameter becomes "(field op'value')", joined by its AndOr, and "yes" in IsNot wraps
      // it in not(...). The indented second parameter opens a bracket that stays open to the end,
      // values for "in" get their own parentheses, Group_by adds nothing, and the user ids 1,2
      // append the userMeta subquery.
      Assert.Equal("(fsk <='12') and  ( not (name like'%x%') or  (genres in ( 'a','b') ) and 0 < (select count(*) from userMeta"
        + " where userMeta.meta_id = meta.meta_id and user_id in (1,2)))", where.Trim());
      // Running the clause against meta shows that it is valid SQL there.
      Assert.NotNull(SQLiteDatabase.SqlInstance().GetDataTable("select * from meta where " + where, 0));
    }
  }
}
