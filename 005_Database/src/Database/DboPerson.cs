/*
 * Maps one row of the persons table, identified either by person_id or by the pair source and
 * source_id. Load picks whichever key is set. Save inserts a new row and reads back its id, or
 * replaces an existing one. GetDboPersonList builds one instance per source id, each with its own
 * query.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Database
{
  public class DboPerson
  {
    public int person_id;
    public string source;
    public string source_id;
    public string name;
    public string imagePath;
    // Kept by the person editor of ServerGui, in its own persons table.
    public PersonType personType;
    public bool favorite;

    public enum PersonType
    {
      SERIAL_ACTOR
    }

    public string GUI_imagePath
    {
      get
      {
        if (imagePath == null || imagePath == "")
        {
          // Null or empty paths give the marker "image/missing", the same text
          // GetGuiImage.GuiImage maps to a packaged default picture.
          return "image/missing";
        }
        return imagePath;
      }
    }

    public string GUI_link
    {
      get
      {
        // For example, source "x" with source_id "42" gives "x:42".
        return source + ":" + source_id;
      }
    }

    public DboPerson() { }

    public DboPerson(string _source, string _source_id)
    {
      source = _source;
      source_id = _source_id;
      Load();
    }

    static public List<DboPerson> GetDboPersonList(string _source, List<string> _source_ids)
    {
      // A null list gives an empty result. An id with no row still adds an object, with person_id
      // 0 and a null name.
      var list = new List<DboPerson>();
      if (_source_ids == null)
      {
        return list;
      }
      foreach (string sourceId in _source_ids)
      {
        list.Add(new DboPerson(_source, sourceId));
      }
      return list;
    }

    public DboPerson(DataRow row)
    {
      // The direct casts need non-null text columns, which is why Save writes a null imagePath as
      // an empty string.
      this.person_id = (int)row["person_id"];
      this.source = (string)row["source"];
      this.source_id = (string)row["source_id"];
      this.name = (string)row["name"];
      this.imagePath = (string)row["imagePath"];
    }

    public DboPerson(int _person_id)
    {
      person_id = _person_id;
      Load();
    }

    public override string ToString()
    {
      return name;
    }

    /// <summary>
    /// Persons are the same when their person_id is, so a list finds a person by a new DboPerson
    /// with its id.
    /// </summary>
    public override bool Equals(object obj)
    {
      DboPerson other = obj as DboPerson;
      return other != null && other.person_id == person_id;
    }

    public override int GetHashCode()
    {
      // Matches Equals, so persons with the same id land in the same hash bucket.
      return person_id;
    }

    private void Load()
    {
      string query;
      DataTable dt;
      // A nonzero person_id takes precedence, and source and source_id are then ignored for the
      // lookup.
      if (person_id != 0)
      {
        query = "SELECT * FROM persons WHERE person_id=@person_id;";
        dt = DbConnection.GetDataTable(ref query, person_id);
      }
      else
      {
        query = "SELECT * FROM persons WHERE source=@source AND source_id=@source_id;";
        dt = DbConnection.GetDataTable(ref query, source, source_id);
      }
      // With no row, the fields keep whatever the constructor set.
      if (dt.Rows.Count <= 0)
      { return; }

      DataRow row = dt.Rows[0];
      this.person_id = (int)row["person_id"];
      this.source = (string)row["source"];
      this.source_id = (string)row["source_id"];
      this.name = (string)row["name"];
      this.imagePath = (string)row["imagePath"];
    }

    public bool Delete()
    {
      string query = "DELETE FROM persons WHERE person_id=@person_id;";
      return DbConnection.ExecuteNonQuery(ref query, person_id);
    }

    public int Save()
    {
      string query;
      // A new person is inserted and then found again by source and source_id, so that pair must
      // lead to the new row. personType and favorite are not written.
      if (person_id == 0)
      {
        query = "INSERT INTO persons (  source,  source_id,  name,  imagePath ) VALUES (  @source,  @source_id,  @name,  @imagePath);";
        DbConnection.ExecuteNonQuery(ref query, source, source_id, name, imagePath ?? "");
        person_id = (int)DbConnection.GetValue("SELECT person_id FROM persons WHERE source=@source AND source_id=@source_id;", source, source_id);
      }
      else
      {
        query = "REPLACE INTO persons (  person_id,  source,  source_id,  name,  imagePath ) VALUES (  @person_id,  @source,  @source_id,  @name,  @imagePath);";
        DbConnection.ExecuteNonQuery(ref query, person_id, source, source_id, name, imagePath ?? "");
      }
      return person_id;
    }
  }
}
