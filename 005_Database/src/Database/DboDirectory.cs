/*
 * Represents one row of the directories table, keyed by drive hash and subPath, with a title and
 * an online-matching switch. The two-argument constructor loads the row at once, and Save and
 * Delete use the same pair as their key. The Gui_ properties supply display fallbacks: a single
 * space for a missing title and the subPath for a missing subtitle.
 */
using System.Data;
using System.Windows.Media.Imaging;

namespace Database
{
  public class DboDirectory
  {
    public string hashHdd;
    public string subPath;
    public bool doOnlineMatching;
    public static BitmapImage flagDoNot = new BitmapImage(new System.Uri("pack://application:,,,/Resources/browser/flag_do_not.png"));
    public static BitmapImage flagDoMatch = new BitmapImage(new System.Uri("pack://application:,,,/Resources/browser/flag_do_match.png"));

    private string guiTitle;
    public string Gui_Title
    {
      get
      {
        if (guiTitle == null)
        {
          // A single space rather than empty text, for a null title.
          return " ";
        }
        return guiTitle;
      }
      set
      {
        guiTitle = value;
      }
    }

    private string guiSubtitle;
    public string Gui_Subtitle
    {
      get
      {
        if (guiSubtitle == null)
        {
          // A subtitle that was never set shows the subPath. The subtitle has no column, so it is
          // never loaded or saved.
          return subPath;
        }
        return guiSubtitle;
      }
      set
      {
        guiSubtitle = value;
      }
    }
    
    public BitmapImage GUI_flagDoOnlineMatching
    {
      get
      {
        if (doOnlineMatching)
        {
          return flagDoMatch;
        }
        return flagDoNot;
      }
    }
    
    public DboDirectory() { }

    public DboDirectory(string _hashHdd, string _subPath)
    {
      this.hashHdd = _hashHdd;
      this.subPath = _subPath;
      this.Load();
    }

    private void Load()
    {
      string query = "SELECT * FROM directories WHERE hashHdd=@hashHdd AND subPath=@subPath;";
      var dt = DbConnection.GetDataTable(ref query, hashHdd, subPath);
      // Takes the first row without a count check, so DboArchive.GetCurrentPath throws for an HDD
      // archive that has no matching directories row.
      DataRow row = dt.Rows[0];
      this.hashHdd = (string)row["hashHdd"];
      this.subPath = (string)row["subPath"];
      this.Gui_Title = (string)row["title"];
      this.doOnlineMatching = (bool)row["doOnlineMatching"];
      // An empty stored title is kept in memory as a space. Save then writes that space back.
      if (this.Gui_Title == "")
      {
        this.Gui_Title = " ";
      }
      if (this.Gui_Subtitle == "")
      {
        this.Gui_Subtitle = this.subPath;
      }
    }

    public bool Save()
    {
      string query = "REPLACE INTO directories (  hashHdd,  subPath,  title,  doOnlineMatching ) VALUES (  @hashHdd,  @subPath,  @title,  @doOnlineMatching);";
      // Writes the current Gui_Title, which is at least a space once Load has run.
      return DbConnection.ExecuteNonQuery(ref query, hashHdd, subPath, Gui_Title, doOnlineMatching);
    }

    public bool Delete()
    {
      string query = "DELETE FROM directories WHERE hashHdd=@hashHdd AND subPath=@subPath;";
      return DbConnection.ExecuteNonQuery(ref query, hashHdd, subPath);
    }
  }
}
