/*
 * Holds one row of the drives table, keyed by hashHdd and describing a physical disk and its
 * logical volume. Constructing with a hash loads the row, and every other field stays null or
 * false when no row exists. Save replaces the row. Delete removes both the drive row and every
 * files row that carries the same hashHdd.
 */
using System;
using System.Windows;
using System.Data.SQLite;
using System.Data;

namespace Database
{
  public class DboDrive
  {
    /// <summary>
    /// Key shared with the files table and with DboArchive.hashHdd.
    /// </summary>
    public string hashHdd;
    public string physicalSignature;
    public string physicalSerial;
    public string logicalVolSerial;
    public string volumeName;
    /// <summary>
    /// Stored and loaded as text, not as a number.
    /// </summary>
    public string size;
    public string model;
    public string serial;
    public bool isNetDrive;

    public DboDrive() { }

    public DboDrive(string _hashHdd)
    {
      hashHdd = _hashHdd;
      Load();
    }

    private void Load()
    {
      string query = "SELECT * FROM drives WHERE hashHdd=@hashHdd;";
      DataTable dt = DbConnection.GetDataTable(ref query, hashHdd);
      // With no row, the object keeps only its hashHdd. DboArchive's path methods then read null
      // logicalVolSerial and physicalSignature values.
      if (dt.Rows.Count <= 0)
      { return; }

      DataRow row = dt.Rows[0];
      physicalSignature = (string)row["physicalSignature"];
      physicalSerial = (string)row["physicalSerial"];
      logicalVolSerial = (string)row["logicalVolSerial"];
      volumeName = (string)row["volumeName"];
      size = (string)row["size"];
      model = (string)row["model"];
      serial = (string)row["serial"];
      isNetDrive = (bool)row["isNetDrive"];
    }
    
    public bool Save()
    {
      string query = "REPLACE INTO drives (  hashHdd," +
                                        "     physicalSignature," +
                                        "     physicalSerial," +
                                        "     logicalVolSerial," +
                                        "     volumeName," +
                                        "     size," +
                                        "     model," +
                                        "     serial,"+
                                        "     isNetDrive" +
                                        " ) VALUES (  @hashHdd," +
                                        "     @physicalSignature," +
                                        "     @physicalSerial," +
                                        "     @logicalVolSerial," +
                                        "     @volumeName," +
                                        "     @size," +
                                        "     @model," +
                                        "     @serial," +
                                        "     @isNetDrive);";
      // The arguments follow the column order of the statement. The result is what ExecuteNonQuery
      // reports.
      return DbConnection.ExecuteNonQuery(ref query, hashHdd, physicalSignature, physicalSerial, logicalVolSerial,
        volumeName, size, model, serial, isNetDrive);
    }

    public bool Delete()
    {
      string query = "DELETE FROM drives WHERE hashHdd=@hashHdd;";
      // The drive row goes first, then its files rows. The return value is true whatever either
      // statement reports.
      DbConnection.ExecuteNonQuery(ref query, hashHdd);
      query = "DELETE FROM files WHERE hashHdd=@hashHdd;";
      DbConnection.ExecuteNonQuery(ref query, hashHdd);
      return true;
    }
  }
}
