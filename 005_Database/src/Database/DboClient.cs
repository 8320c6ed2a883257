/*
 * Maps one row of the clients table. The constructors load it from a row or by id, Save writes it
 * with REPLACE INTO and Delete removes it, while the GUI_ properties format the record for
 * display. flags is a bit set addressed through FLAG, and userIds is a semicolon-separated list of
 * numbers.
 */
using Utils;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Data.SQLite;
using System.Data;

namespace Database
{
  public class DboClient
  {
    /// <summary>
    /// Zero marks a client that is not stored yet. Save then sends null for the id and reads the
    /// assigned one back by name.
    /// </summary>
    public int client_id;
    public string name;
    public string ip;
    public string mac;
    public string description;
    public int flags;
    public string userIds;
    public string commandPre;
    public int commandPrePause;
    public string commandPost;
    public int commandPostPause;

    public enum FLAG
    {
      /// <summary>
      /// A bit position: GetFlag and SetFlag use 2 to this power, so the mask is 2.
      /// </summary>
      IsHsUpnpPlayer = 1
    };

    public DboClient() { }

    public DboClient(DataRow row)
    {
      LoadFromRow(row);
    }

    public DboClient(int _client_id)
    {
      client_id = _client_id;
      Load();
    }

    private void LoadFromRow(DataRow row)
    {
      this.client_id = (int)row["client_id"];
      this.name = (string)row["name"];
      this.ip = (string)row["ip"];
      this.mac = (string)row["mac"];
      this.description = (string)row["description"];
      this.flags = (int)row["flags"];
      this.userIds = (string)row["userIds"];
      this.commandPre = (string)row["commandPre"];
      this.commandPrePause = (int)row["commandPrePause"];
      this.commandPost = (string)row["commandPost"];
      this.commandPostPause = (int)row["commandPostPause"];
    }

    public bool GetFlag(FLAG _flag)
    {
      int flag = (int)Math.Pow(2, (int)_flag);
      if ((this.flags & flag) == flag)
      {
        return true;
      }
      return false;
    }

    public void SetFlag(FLAG _flag, bool isSet)
    {
      int flag = (int)Math.Pow(2, (int)_flag);
      if (isSet)
      {
        this.flags |= flag;
      }
      else
      {
        this.flags &= ~flag;
      }
    }

    public string GUI_name
    {
      get
      {
        // For example, id 3, name "Den" and mac "aa-bb" give "(#3) Den [aa-bb]".
        return "(#" + this.client_id + ") " + this.name + " [" + this.mac + "]";
      }
    }

    public Visibility GUI_showCommandPre
    {
      get
      {
        // A command shorter than three characters is treated as absent and its row collapses.
        if (this.commandPre.Length >= 3)
        {
          return Visibility.Visible;
        }
        return Visibility.Collapsed;
      }
    }

    public Visibility GUI_showCommandPost
    {
      get
      {
        if (this.commandPost.Length >= 3)
        {
          return Visibility.Visible;
        }
        return Visibility.Collapsed;
      }
    }


    public List<int> GUI_userIds
    {
      get
      {
        // For example, "3;x;7" gives [3, 7]. Parts that fail to convert, including the empty part
        // left by a trailing ';', are skipped by the empty catch.
        if (this.userIds == "")
        {
          return new List<int>();
        }
        var list = new List<int>();
        var userIdParts = this.userIds.Split(new char[] { ';' });
        foreach (string userIdPart in userIdParts)
        {
          try
          {
            list.Add(Convert.ToInt32(userIdPart));
          }
          catch { }
        }
        return list;
      }
    }

    private void Load()
    {
      string query = "SELECT * FROM clients WHERE client_id=@client_id;";
      var dt = DbConnection.GetDataTable(ref query, client_id);
      // Takes the first row without a count check, so an unknown id throws.
      LoadFromRow(dt.Rows[0]);
    }

    public bool Delete()
    {
      string query = "DELETE FROM clients WHERE client_id=@client_id;";
      return DbConnection.ExecuteNonQuery(ref query, client_id);
    }

    public int Save()
    {
      string query = "REPLACE INTO clients (  client_id,  name,   ip,   mac,   description , flags , userIds , commandPre , commandPrePause, commandPost, commandPostPause ) VALUES (  @client_id,  @name,   @ip,   @mac,   @description , @flags, @userIds, @commandPre, @commandPrePause, @commandPost, @commandPostPause);";
      // A null id lets the database assign one. A nonzero id replaces that row, and the arguments
      // follow the column order of the statement.
      DbConnection.ExecuteNonQuery(ref query, client_id == 0 ? (object)null : client_id, name, ip, mac, description, flags, userIds, commandPre, commandPrePause, commandPost, commandPostPause);
      if (client_id == 0)
      {
        // The new id is looked up by name alone, so the name is the only thing tying this object
        // to its new row.
        client_id = (int)DbConnection.GetValue("SELECT client_id FROM clients WHERE name=@name;", name);
      }
      return client_id;
    }
  }
}
