/*
 * Holds one row of the archives table in memory. The constructors fill the fields either from a
 * DataRow or, given an id, through Load. Save writes them back with REPLACE INTO and learns a new
 * row's id by querying for the same values, and Delete removes the row. The flags integer packs
 * bits that GetFlag and SetFlag address through the FLAG enum, and the GUI_ properties turn
 * status, flags and techVideo into images and brushes for display. GetCurrentPath and
 * GetCurrentPathList rebuild where the file sits now from the drive record, the directory record
 * for HDD storage and the opticalDrives table for OPTICAL storage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Utils;

namespace Database
{
  public class DboArchive
  {
    public bool _saveEnabled;
    public bool _quickSave;
    /// <summary>
    /// Row key. Zero means the row is not stored yet, which makes Save leave the id column out and
    /// then look the assigned id up.
    /// </summary>
    public int archive_id;
    /// <summary>
    /// Text key into the drives table. Both path methods pass it to DboDrive to get the volume
    /// serial or the physical signature.
    /// </summary>
    private string _hashHdd;
    private string _hashFile;
    private int _meta_id;
    private string _possibleMetaIds;
    private int _techDuration;
    private string _techFileformat;
    private string _techVideo;
    private string _techAudios;
    private string _techOthers;
    /// <summary>
    /// Public, and also exposed through status. LoadFromRow, Equals and Save read or write this
    /// field directly.
    /// </summary>
    public StatusEnum _status;
    /// <summary>
    /// Bit set whose bit n stands for the FLAG member with value n. Equals compares it and Save
    /// stores it as one integer.
    /// </summary>
    private int _flags;
    private string _flagComments;
    private int _flagColor;
    /// <summary>
    /// LoadFromRow upper-cases it so it matches the HDD, USB, STREAM and OPTICAL case labels in the
    /// path methods. A value assigned from outside keeps its case and falls to the default branch
    /// if it differs.
    /// </summary>
    private string _storageType;
    /// <summary>
    /// The path methods compare it with the drive's hashHdd. When it differs, strHdd2char parses it
    /// as hexadecimal to pick a drive letter.
    /// </summary>
    private string _storagePlace;
    /// <summary>
    /// Used directly as the sub path for USB, STREAM and OPTICAL storage. For HDD storage it is the
    /// subPath key of a directories row.
    /// </summary>
    private string _storagePlaceSegments;
    private string _pat;
    private string _pmt;
    /// <summary>
    /// The database column is read as text and converted to long in LoadFromRow.
    /// </summary>
    private long _size;
    /// <summary>
    /// Stored as an integer through TimeHelper in both directions.
    /// </summary>
    private DateTime _importDateTime;
    /// <summary>
    /// These images are static, so each pack resource is decoded once and the same instance is
    /// handed to every archive.
    /// </summary>
    private static BitmapImage IMG_archiveTypeFile = new BitmapImage(new Uri("pack://application:,,,/Resources/browser/file.png"));
    private static BitmapImage IMG_is3D = new BitmapImage(new Uri("pack://application:,,,/Resources/browser/t3D-r.png"));
    private static BitmapImage IMG_archiveTypeOptical = new BitmapImage(new Uri("pack://application:,,,/Resources/browser/disk.png"));
    private static BitmapImage IMG_archiveTypeDigital = new BitmapImage(new Uri("pack://application:,,,/Resources/browser/server.png"));
    private static BitmapImage IMG_archiveTypeM3u = new BitmapImage(new Uri("pack://application:,,,/Resources/browser/playlist.png"));
    private static BitmapImage IMG_archiveTypeZip = new BitmapImage(new Uri("pack://application:,,,/Resources/browser/zip.png"));
    private bool guiShowImages;

    public Boolean quickSave
    {
      get
      {
        return _quickSave;
      }
      set
      {
        _quickSave = value;
      }
    }

    public string hashHdd
    {
      get
      {
        return _hashHdd;
      }
      set
      {
        _hashHdd = value;
      }
    }

    public string hashFile
    {
      get
      {
        return _hashFile;
      }
      set
      {
        _hashFile = value;
      }
    }

    public int meta_id
    {
      get
      {
        return _meta_id;
      }
      set
      {
        _meta_id = value;
      }
    }

    public string possibleMetaIds
    {
      get
      {
        return _possibleMetaIds;
      }
      set
      {
        _possibleMetaIds = value;
      }
    }

    public int techDuration
    {
      get
      {
        return _techDuration;
      }
      set
      {
        _techDuration = value;
      }
    }

    public string techFileformat
    {
      get
      {
        return _techFileformat;
      }
      set
      {
        _techFileformat = value;
      }
    }

    public string techVideo
    {
      get
      {
        return _techVideo;
      }
      set
      {
        _techVideo = value;
      }
    }

    public string techAudios
    {
      get
      {
        return _techAudios;
      }
      set
      {
        _techAudios = value;
      }
    }

    public string techOthers
    {
      get
      {
        return _techOthers;
      }
      set
      {
        _techOthers = value;
      }
    }

    public StatusEnum status
    {
      get
      {
        return _status;
      }
      set
      {
        _status = value;
      }
    }

    public int flags
    {
      get
      {
        return _flags;
      }
      set
      {
        _flags = value;
      }
    }

    public string flagComments
    {
      get
      {
        return _flagComments;
      }
      set
      {
        _flagComments = value;
      }
    }

    public int flagColor
    {
      get
      {
        return _flagColor;
      }
      set
      {
        _flagColor = value;
      }
    }

    public string storageType
    {
      get
      {
        return _storageType;
      }
      set
      {
        _storageType = value;
      }
    }

    public string storagePlace
    {
      get
      {
        return _storagePlace;
      }
      set
      {
        _storagePlace = value;
      }
    }

    public string storagePlaceSegments
    {
      get
      {
        return _storagePlaceSegments;
      }
      set
      {
        _storagePlaceSegments = value;
      }
    }

    public string pat
    {
      get
      {
        return _pat;
      }
      set
      {
        _pat = value;
      }
    }

    public string pmt
    {
      get
      {
        return _pmt;
      }
      set
      {
        _pmt = value;
      }
    }

    public long size
    {
      get
      {
        return _size;
      }
      set
      {
        _size = value;
      }
    }

    public DateTime importDateTime
    {
      get
      {
        return _importDateTime;
      }
      set
      {
        _importDateTime = value;
      }
    }

    public bool GUI_showImages
    {
      get
      {
        return guiShowImages;
      }
      set
      {
        guiShowImages = value;
      }
    }

    /// <summary>
    /// Values are bit positions, not masks. GetFlag and SetFlag raise 2 to the value, so the masks
    /// are 1, 2, 4 and 8 in declaration order.
    /// </summary>
    public enum FLAG
    {
      IsUnlimitedInDemo = 0,
      IsFlaggedRed,
      IsFlaggedYellow,
      IsFlaggedGreen,
    }

    /// <summary>
    /// Stored as its integer value in the status column and cast back in LoadFromRow.
    /// </summary>
    public enum StatusEnum
    {
      NEUTRAL = 0,
      DELETED = 1
    }

    public BitmapImage GUI_is3D
    {
      get
      {
        // Returns no badge at all while the IsUnlimitedInDemo bit is set, whatever techVideo says.
        if (this.GetFlag(FLAG.IsUnlimitedInDemo))
        { return null; }

        // Matches case-insensitively, and only with a space on each side. For example, "h264 3D
        // sbs" matches, but text that ends in "3D" does not.
        if (this.techVideo != "" && this.techVideo.ToLower().Contains(" 3d "))
        {
          return IMG_is3D;
        }
        else
        {
          return null;
        }
      }
    }

    public SolidColorBrush GUI_bgForDeleted
    {
      get
      {
        // Deleted rows get the color #FF9672 at half opacity. Any other row gets a new default
        // brush, whose color is fully transparent.
        if (this._status == StatusEnum.DELETED)
        {
          SolidColorBrush brush = new SolidColorBrush();
          brush.Opacity = 0.5;
          brush.Color = (Color)ColorConverter.ConvertFromString("#FF9672");
          return brush;
        }
        return new SolidColorBrush();
      }
    }

    public BitmapImage GUI_flagPath
    {
      get
      {
        // Checks red, then yellow, then green, so a row with both red and yellow set shows red.
        // Each call builds a new BitmapImage instead of using the static images.
        if (this.GetFlag(FLAG.IsFlaggedRed))
        {
          return new BitmapImage(new Uri("pack://application:,,,/Resources/browser/flag_red.png"));
        }
        else if (this.GetFlag(FLAG.IsFlaggedYellow))
        {
          return new BitmapImage(new Uri("pack://application:,,,/Resources/browser/flag_yellow.png"));
        }
        else if (this.GetFlag(FLAG.IsFlaggedGreen))
        {
          return new BitmapImage(new Uri("pack://application:,,,/Resources/browser/flag_green.png"));
        }
        return new BitmapImage(new Uri("pack://application:,,,/Resources/browser/flag_no.png"));
      }
    }

    /// <summary>
    /// Leaves every field at its default. Clone uses this constructor, and so does code building a
    /// new row, which keeps archive_id 0 until Save.
    /// </summary>
    public DboArchive() { }

    public DboArchive(DataRow row)
    {
      LoadFromRow(row);
    }

    /// <summary>
    /// Load reads Rows[0], so an id that has no row throws instead of leaving the object empty.
    /// </summary>
    public DboArchive(int _archive_id)
    {
      archive_id = _archive_id;
      Load();
    }

    private void LoadFromRow(DataRow row)
    {
      // These direct casts need each column to come back with exactly the .NET type named: int for
      // ids and numbers, string for text. A DBNull in any column makes its cast throw.
      archive_id = (int)row["archive_id"];
      storagePlace = (string)row["storagePlace"];
      storagePlaceSegments = (string)row["storagePlaceSegments"];
      storageType = ((string)row["storageType"]).ToUpper();
      hashHdd = (string)row["hashHdd"];
      hashFile = (string)row["hashFile"];
      pat = (string)row["pat"];
      pmt = (string)row["pmt"];
      // The size column holds digits as text, for example "1048576", which becomes 1048576L.
      size = Convert.ToInt64((string)row["size"]);
      importDateTime = TimeHelper.DateTimeFromInt((int)row["importDateTime"]);
      possibleMetaIds = (string)row["possibleMetaIds"];
      meta_id = (int)row["meta_id"];
      techFileformat = (string)row["techFileformat"];
      techVideo = (string)row["techVideo"];
      techAudios = (string)row["techAudios"];
      techOthers = (string)row["techOthers"];
      techDuration = (int)row["techDuration"];
      flags = (int)row["flags"];
      // The stored integer goes through int to the enum. Values other than 0 and 1 still load, as
      // unnamed enum values.
      _status = (StatusEnum)(int)row["status"];
      flagColor = (int)row["flagColor"];
      flagComments = (string)row["flagComments"];
    }

    public bool GetFlag(FLAG _flag)
    {
      // Builds the mask from the bit position. For example, IsFlaggedYellow (2) gives mask 4. With
      // flags 6, 6 & 4 equals 4, so the result is true.
      int flag = (int)System.Math.Pow(2, (int)_flag);
      if ((this.flags & flag) == flag)
      {
        return true;
      }
      return false;
    }

    public void SetFlag(FLAG _flag, bool isSet)
    {
      // Setting ORs the mask in and clearing ANDs with its complement, so the other bits stay as
      // they are. For example, clearing yellow from 6 gives 6 & ~4 = 2.
      int flag = (int)System.Math.Pow(2, (int)_flag);
      if (isSet)
      {
        this.flags |= flag;
      }
      else
      {
        this.flags &= ~flag;
      }
    }

    public string GetCurrentPath()
    {
      // The drive row for hashHdd supplies the base: logicalVolSerial for HDD, USB and STREAM, and
      // physicalSignature for the OPTICAL lookup.
      DboDrive currentHdd = new DboDrive(hashHdd);

      string baseDrive = "";
      string subPath = "";
      string path = "";
      switch (storageType)
      {
        case "HDD":
          {
            // The DboDirectory constructor loads the directories row keyed by storagePlace and
            // storagePlaceSegments, and reads Rows[0] of the result.
            DboDirectory currentDir = new DboDirectory(storagePlace, storagePlaceSegments);
            subPath = currentDir.subPath;
            // Strips slashes and backslashes at both ends, so "D:\" becomes "D:" before the join.
            baseDrive = currentHdd.logicalVolSerial.Trim(new char[] { '/', '\\' });
            break;
          }
        case "USB":
        case "STREAM":
          {
            subPath = storagePlaceSegments;
            baseDrive = currentHdd.logicalVolSerial.Trim(new char[] { '/', '\\' });
            break;
          }
        case "OPTICAL":
          {
            subPath = storagePlaceSegments;
            string query = "SELECT drive FROM opticalDrives WHERE physicalSignature=@key;";
            DataTable dataTable = DbConnection.GetDataTable(ref query, currentHdd.physicalSignature);
            // Only a single matching row is used. With no match or with several, baseDrive stays
            // empty and the path is the bare sub path.
            if (dataTable.Rows.Count == 1)
            {
              baseDrive = (string)dataTable.Rows[0]["drive"];
              baseDrive = baseDrive.Trim(new char[] { '/', '\\' });
            }
            break;
          }
        default:
          {
            // An unknown or null storageType gives an empty string. The shared path building below
            // is skipped.
            return "";
          }
      }

      // When storagePlace equals the drive's own hash, the path is built on baseDrive, and an
      // empty storagePlace gives subPath alone. Otherwise storagePlace is read as a hex code and
      // turned into a drive letter.
      if (storagePlace == currentHdd.hashHdd)
      {
        if (storagePlace == "")
        {
          path = subPath;
        }
        else
        {
          path = Path.Combine(baseDrive, subPath);
        }
      }
      else
      {
        // For example, storagePlace "C0000000" gives top bits 12, and 12*26/16 = 19. That is
        // letter T, so the path is "T:\" followed by the sub path.
        path = (char)strHdd2char(storagePlace) + ":" + Path.DirectorySeparatorChar + subPath;
      }
      return path;
    }

    /// <summary>
    /// Differs from GetCurrentPath only for USB. There, mounted volumes are searched by volumeName
    /// plus serial, and one path is returned for each letter found, possibly none. Every other type
    /// yields at most one entry, and an unknown type an empty list.
    /// </summary>
    public List<string> GetCurrentPathList()
    {
      var list = new List<string>();
      DboDrive currentHdd = new DboDrive(hashHdd);

      string baseDrive = "";
      string subPath = "";
      string path = "";
      switch (storageType)
      {
        case "HDD":
          {
            DboDirectory currentDir = new DboDirectory(storagePlace, storagePlaceSegments);
            subPath = currentDir.subPath;
            baseDrive = currentHdd.logicalVolSerial.Trim(new char[] { '/', '\\' });
            break;
          }
        case "STREAM":
          {
            subPath = storagePlaceSegments;
            baseDrive = currentHdd.logicalVolSerial.Trim(new char[] { '/', '\\' });
            break;
          }
        case "USB":
          {
            subPath = storagePlaceSegments;
            // Each letter returned for the signature becomes its own candidate path. Whitespace is
            // trimmed, but slashes are not.
            var letters = Utils.DriveHandling.GetDriveLetterFromSignature(currentHdd.volumeName + currentHdd.serial);
            foreach (var letter in letters)
            {
              baseDrive = letter.Trim();
              path = Path.Combine(baseDrive, subPath);
              list.Add(path);
            }
            // Returns early, so the storagePlace comparison below never applies to USB entries.
            return list;
          }
        case "OPTICAL":
          {
            subPath = storagePlaceSegments;
            string query = "SELECT drive FROM opticalDrives WHERE physicalSignature=@key;";
            DataTable dataTable = DbConnection.GetDataTable(ref query, currentHdd.physicalSignature);
            if (dataTable.Rows.Count == 1)
            {
              baseDrive = (string)dataTable.Rows[0]["drive"];
              baseDrive = baseDrive.Trim(new char[] { '/', '\\' });
            }
            break;
          }
        default:
          {
            return list;
          }
      }

      if (storagePlace == currentHdd.hashHdd)
      {
        if (storagePlace == "")
        {
          path = subPath;
        }
        else
        {
          path = Path.Combine(baseDrive, subPath);
        }
      }
      else
      {
        path = (char)strHdd2char(storagePlace) + ":" + Path.DirectorySeparatorChar + subPath;
      }

      list.Add(path);
      return list;
    }

    public DboArchive Clone()
    {
      // Copies only the metadata and tech fields plus status. Ids, hashes, storage fields, flags,
      // size and import time stay at their defaults, so the clone has archive_id 0 and Save would
      // store it as a new row.
      var clone = new DboArchive();
      clone.possibleMetaIds = possibleMetaIds;
      clone.meta_id = meta_id;
      clone.techFileformat = techFileformat;
      clone.techVideo = techVideo;
      clone.techAudios = techAudios;
      clone.techOthers = techOthers;
      clone.techDuration = techDuration;
      clone.meta_id = meta_id;
      clone.status = status;
      return clone;
    }

    public override bool Equals(object obj)
    {
      // Compares hashes, metadata, tech fields, status and the flag fields. archive_id, storage
      // fields, pat, pmt, size and import time are ignored, so the same file recorded in two
      // places compares equal. The direct cast throws for an object of another type.
      DboArchive newObj = (DboArchive)obj;
      if (
        possibleMetaIds != newObj.possibleMetaIds ||
        meta_id != newObj.meta_id ||
        techDuration != newObj.techDuration ||
        hashHdd != newObj.hashHdd ||
        hashFile != newObj.hashFile ||
        techFileformat != newObj.techFileformat ||
        techVideo != newObj.techVideo ||
        techAudios != newObj.techAudios ||
        techOthers != newObj.techOthers ||
        _status != newObj._status ||
        flags != newObj.flags ||
        flagComments != newObj.flagComments ||
        flagColor != newObj.flagColor
        )
      {
        return false;
      }
      return true;
    }

    private void Load()
    {
      string query = "SELECT * FROM archives WHERE archive_id=@archive_id;";
      var dt = DbConnection.GetDataTable(ref query, archive_id);
      // Takes the first row without a count check, so a missing archive_id throws here.
      LoadFromRow(dt.Rows[0]);
    }

    public bool Delete()
    {
      string query = "DELETE FROM archives WHERE archive_id=@archive_id;";
      // Returns whatever ExecuteNonQuery reports, which the caller receives unchanged.
      return DbConnection.ExecuteNonQuery(ref query, archive_id);
    }

    private int strHdd2char(string hashCode)
    {
      // Parses the hex text as 32 bits and keeps the top four bits (0 to 15). Integer math scales
      // them to 0 to 25, and adding 65 maps them onto 'A' to 'Z'. For example, "F0000000" gives
      // 15*26/16 = 24, which is 'Y', so 'Z' is never produced. Text that is not hex, or longer
      // than eight digits, makes uint.Parse throw.
      uint iHashCode = uint.Parse(hashCode, System.Globalization.NumberStyles.AllowHexSpecifier);
      int drive = (int)((iHashCode >> 0x1C) * 26 / 16);
      return 65 + drive;
    }

    public int Save()
    {
      string query = "";
      // REPLACE INTO either way. Leaving archive_id out lets the database assign one for a new
      // row, while naming it replaces the row that has that id.
      if (archive_id == 0)
      {
        query = "REPLACE INTO archives (  "
                 + " possibleMetaIds," +
                  " meta_id,          " +
                  " techDuration, " +
                  " hashHdd,          " +
                  " hashFile,         " +
                  " techFileformat,   " +
                  " techVideo,        " +
                  " techAudios,       " +
                  " techOthers,       " +
                  " status,           " +
                  " flags,            " +
                  " flagComments,     " +
                  " flagColor,        " +
                  " storageType,      " +
                  " storagePlace,     " +
                  " storagePlaceSegments, " +
                  " pat,              " +
                  " pmt,              " +
                  " size,             " +
                  " importDateTime    " +
                  ") VALUES (  " +
                  "@possibleMetaIds," +
                  "@meta_id," +
                  "@techDuration," +
                  "@hashHdd," +
                  "@hashFile," +
                  "@techFileformat," +
                  "@techVideo," +
                  "@techAudios," +
                  "@techOthers," +
                  "@status," +
                  "@flags," +
                  "@flagComments," +
                  "@flagColor," +
                  "@storageType," +
                  "@storagePlace," +
                  "@storagePlaceSegments," +
                  "@pat," +
                  "@pmt," +
                  "@size," +
                  "@importDateTime" +
                  ");";
      }
      else
      {
        // The values array below follows this column order exactly, and ExecuteNonQuery receives
        // it as a plain array. A new column therefore has to go into both column lists, both value
        // lists, the values array and the lookup query, all at the same place.
        query = "REPLACE INTO archives (  " +
                  " archive_id,          " +
                  " possibleMetaIds," +
                  " meta_id,          " +
                  " techDuration," +
                  " hashHdd," +
                  " hashFile,         " +
                  " techFileformat,   " +
                  " techVideo,        " +
                  " techAudios,       " +
                  " techOthers,       " +
                  " status,           " +
                  " flags,            " +
                  " flagComments,     " +
                  " flagColor,        " +
                  " storageType,      " +
                  " storagePlace,     " +
                  " storagePlaceSegments, " +
                  " pat,              " +
                  " pmt,              " +
                  " size,             " +
                  " importDateTime    " +
                  ") VALUES (  " +
                  "@archive_id," +
                  "@possibleMetaIds," +
                  "@meta_id," +
                  "@techDuration," +
                  "@hashHdd," +
                  "@hashFile," +
                  "@techFileformat," +
                  "@techVideo," +
                  "@techAudios," +
                  "@techOthers," +
                  "@status," +
                  "@flags," +
                  "@flagComments," +
                  "@flagColor," +
                  "@storageType," +
                  "@storagePlace," +
                  "@storagePlaceSegments," +
                  "@pat," +
                  "@pmt," +
                  "@size," +
                  "@importDateTime" +
                  ");";
      }
      // A string longer than its limit is cut to the limit minus one. For pat, 5000 characters
      // become 4095, while exactly 4096 are kept as they are. Nulls are written as "" because
      // LoadFromRow casts every text column to string.
      string truncatedPat = pat?.Length > 4096 ? pat.Substring(0, 4095) : pat ?? "";
      string truncatedPmt = pmt?.Length > 4096 ? pmt.Substring(0, 4095) : pmt ?? "";
      string truncatedVideo = techVideo?.Length > 1024 ? techVideo.Substring(0, 1023) : techVideo ?? "";
      string truncatedOthers = techOthers?.Length > 1024 ? techOthers.Substring(0, 1023) : techOthers ?? "";
      string truncatedFileformat = techFileformat?.Length > 64 ? techFileformat.Substring(0, 63) : techFileformat ?? "";
      string truncatedAudios = techAudios?.Length > 256 ? techAudios.Substring(0, 255) : techAudios ?? "";
      // archive_id comes first, so Skip(1) drops it for a new row and the rest lines up with the
      // shorter column list.
      object[] values = { archive_id, possibleMetaIds ?? "", meta_id, techDuration, hashHdd ?? "", hashFile ?? "",
        truncatedFileformat, truncatedVideo, truncatedAudios, truncatedOthers, _status, flags, flagComments ?? "", flagColor, storageType ?? "", storagePlace ?? "", storagePlaceSegments ?? "",
        truncatedPat, truncatedPmt, size, TimeHelper.DateTimeToInt(importDateTime) };
      DbConnection.ExecuteNonQuery(ref query, archive_id == 0 ? values.Skip(1).ToArray() : values);
      if (archive_id == 0)
      {
        // The new id is found by matching every written column with the same truncated,
        // null-replaced values used in the insert. Otherwise a stored value would differ from its
        // lookup parameter and the row would not be found. The (int) cast needs GetValue to return
        // a boxed int.
        archive_id = (int)DbConnection.GetValue("SELECT archive_id FROM archives WHERE " +
                                                   " possibleMetaIds=?" +
                                                   " AND meta_id=?" +
                                                   " AND techDuration=?" +
                                                   " AND hashHdd=?" +
                                                   " AND hashFile=?" +
                                                   " AND techFileformat=?" +
                                                   " AND techVideo=?" +
                                                   " AND techAudios=?" +
                                                   " AND techOthers=?" +
                                                   " AND status=?" +
                                                   " AND flags=?" +
                                                   " AND flagComments=?" +
                                                   " AND flagColor=?" +
                                                   " AND storageType=?" +
                                                   " AND storagePlace=?" +
                                                   " AND storagePlaceSegments=?" +
                                                   " AND pat=?" +
                                                   " AND pmt=?" +
                                                   " AND size=?" +
                                                   " AND importDateTime=?"
                                                   , possibleMetaIds ?? ""
                                                   , meta_id
                                                   , techDuration
                                                   , hashHdd ?? ""
                                                   , hashFile ?? ""
                                                   , truncatedFileformat
                                                   , truncatedVideo
                                                   , truncatedAudios
                                                   , truncatedOthers
                                                   , _status
                                                   , flags
                                                   , flagComments ?? ""
                                                   , flagColor
                                                   , storageType ?? ""
                                                   , storagePlace ?? ""
                                                   , storagePlaceSegments ?? ""
                                                   , truncatedPat
                                                   , truncatedPmt
                                                   , size
                                                   , TimeHelper.DateTimeToInt(importDateTime));
      }
      return archive_id;
    }
  }
}
