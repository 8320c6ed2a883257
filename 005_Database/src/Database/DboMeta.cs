/*
 * Holds one row of the meta table in memory and writes it back through the shared SQLiteDatabase
 * instance. A record is loaded by meta_id, by the metaSrc and metaSrc_id pair, or from a DataRow
 * the caller has already queried. Among the class members, only ReadRow sets _saveEnabled to true,
 * so an object built any other way never writes unless a caller sets that public field. Each
 * property setter calls Save when both _quickSave and _saveEnabled are set. Save queues WriteToDb
 * on the thread pool, which updates the existing row or inserts a new one and takes the new rowid.
 * The GUI_ members turn the name fields and the cover value into display text, file paths and
 * loaded bitmaps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Datafile;
using Utils;

namespace Database
{
    public class DboMeta
    {
        /// <summary>
        /// Gates every write: Save returns -1 and WriteToDb returns at once while it is false.
        /// ReadRow turns it on and the instance Delete turns it off. Being public, it can also be
        /// set directly by a caller.
        /// </summary>
        public bool _saveEnabled = false;
        /// <summary>
        /// Setting this field directly skips the immediate save that the quickSave property setter
        /// performs.
        /// </summary>
        public bool _quickSave = false;
        /// <summary>
        /// A value of 0 means the row is not stored yet. WriteToDb fills it from last_insert_rowid
        /// after an insert. A nonzero value makes updates address the row by id instead of by
        /// metaSrc and metaSrc_id.
        /// </summary>
        public int meta_id;

        private string _metaSrc; /*  Typ (ex Apple iTunes) */
        private string _metaSrc_id; /*  Identifikationsnummer nach iTunes */
        private string _metaSrc_id2; /*  Identifikationsnummer nach iTunes */
        private DateTime _metaUpdateTime; /*  Zeitpunkt letzter MetaDaten-Update */
        private string _name; /*  Programmtitel */
        private string _nameSub = ""; /*  Programmuntertitel */
        private int _seriesSeasonNo; /*  Staffelnummer */
        private int _seriesEpisodeNo; /*  Episodennummer innerhalb Staffel */
        private string _description; /*  Beschreibung */
        private string _actors; /*  Schauspieler untereinander per ';' separiert */
        private string _directors; /*  Regisseure untereinander per ';' separiert */
        private string _writers; /*  Drehbuchautoren untereinander per ';' separiert */
        private string _genres; /*  Genres untereinander per ';' separiert */
        private string _coverPath; /*  Cover-Subtyp ('original' im Moment), Cover-ID (=> auch filename), extension */
        private DateTime _coverUpdateTime; /*  Zeitpunkt letzter Cover-Update */
        private DateTime _published; /*  Zeitpunkt der Erstausstrahlung */
        private int _fsk; /*  FSK */
        private int _durationPreset; /*  durationPreset in sec */        
        private string _videos;

        public bool quickSave
        {
            get
            { return _quickSave; }
            set
            {
                _quickSave = value;
                // The save runs right after the flag is set, so switching quickSave on also writes
                // every change made while it was off.
                if (_quickSave && _saveEnabled)
                    Save();
            }
        }

        public string metaSrc
        {
            get
            { return _metaSrc; }
            set
            {
                // Like every setter below, this queues one background write per assignment when
                // both flags are set, so setting five properties in a row queues five writes.
                _metaSrc = value;
                if (_quickSave && _saveEnabled)
                    Save();
            }
        }

        public string metaSrc_id
        {
            get
            { return _metaSrc_id; }
            set
            {
                _metaSrc_id = value;
                if (_quickSave && _saveEnabled)
                    Save();
            }
        }

        public string metaSrc_id2
        {
            get
            { return _metaSrc_id2; }
            set
            {
                _metaSrc_id2 = value;
                if (_quickSave && _saveEnabled)
                    Save();
            }
        }

        public DateTime metaUpdateTime
        {
            get
            { return _metaUpdateTime; }
            set
            {
                _metaUpdateTime = value;
                if (_quickSave && _saveEnabled)
                    Save();
            }
        }

        public string name
        {
            get
            { return _name; }
            set
            {
                _name = value;
                if (_quickSave && _saveEnabled)
                    Save();
            }
        }

        public string nameSub
        {
            get
            { return _nameSub; }
            set
            {
                _nameSub = value;
                if (_quickSave && _saveEnabled)
                    Save();
            }
        }

        public int seriesSeasonNo
        {
            get
            { return _seriesSeasonNo; }
            set
            {
                _seriesSeasonNo = value;
                if (_quickSave && _saveEnabled)
                    Save();
            }
        }

        public int seriesEpisodeNo
        {
            get
            { return _seriesEpisodeNo; }
            set
            {
                _seriesEpisodeNo = value;
                if (_quickSave && _saveEnabled)
                    Save();
            }
        }

        public string description
        {
            get
            { return _description; }
            set
            {
                _description = value;
                if (_quickSave && _saveEnabled)
                    Save();
            }
        }

        public string actors
        {
            get
            { return _actors; }
            set
            {
                _actors = value;
                if (_quickSave && _saveEnabled)
                    Save();
            }
        }

        public string directors
        {
            get
            { return _directors; }
            set
            {
                _directors = value;
                if (_quickSave && _saveEnabled)
                    Save();
            }
        }

        public string writers
        {
            get
            { return _writers; }
            set
            {
                _writers = value;
                if (_quickSave && _saveEnabled)
                    Save();
            }
        }

        public string genres
        {
            get
            { return _genres; }
            set
            {
                _genres = value;
                if (_quickSave && _saveEnabled)
                    Save();
            }
        }

        public string coverPath
        {
            get
            { return _coverPath; }
            set
            {
                _coverPath = value;
                if (_quickSave && _saveEnabled)
                    Save();
            }
        }

        public DateTime coverUpdateTime
        {
            get
            { return _coverUpdateTime; }
            set
            {
                _coverUpdateTime = value;
                if (_quickSave && _saveEnabled)
                    Save();
            }
        }

        public DateTime published
        {
            get
            { return _published; }
            set
            {
                // Dates with a year below 1000 are ignored and the previous value is kept. For
                // example, assigning default(DateTime), which has year 1, leaves published
                // unchanged and triggers no save.
                if (value.Year < 1000)
                    return;

                _published = value;
                if (_quickSave && _saveEnabled)
                    Save();
            }
        }

        public int fsk
        {
            get
            { return _fsk; }
            set
            {
                _fsk = value;
                if (_quickSave && _saveEnabled)
                    Save();
            }
        }

        public int durationPreset
        {
            get
            { return _durationPreset; }
            set
            {
                _durationPreset = value;
                if (_quickSave && _saveEnabled)
                    Save();
            }
        }

        public string videos
        {
            get
            { return _videos; }
            set
            {
                _videos = value;
                if (_quickSave && _saveEnabled)
                    Save();
            }
        }

        public string GUI_name
        {
            get
            {
                // With both parts, name "Alpha" and nameSub "Beta" give Alpha - "Beta". With only
                // one part, just that part is returned. With neither, a row of dashes is returned.
                // A null field is not equal to "" and so counts as present in these tests.
                if (_nameSub != "" && _name != "")
                    return _name + " - \"" + _nameSub + "\"";
                else
                    if (_nameSub != "" || _name != "")
                        return _name + _nameSub;
                else
                    return "-------";
            }
        }

        public string GUI_nameSub
        {
            get
            {
                // Returns the same combined title wrapped in parentheses, but only when both parts
                // are non-empty; otherwise it returns an empty string.
                if (_nameSub != "" && _name != "")
                    return "(" + _name + " - \"" + _nameSub + "\")";
                else
                    return "";
            }
        }

        public bool GUI_showCover { get; set; }

        public string GUI_coverPath2
        {
            get
            {
                // Gives the full path of the stored cover value under the ImagePath setting, with
                // no prefix change or extension added. It is empty when no cover is set.
                if (_coverPath == null)
                {
                    return "";
                }

                return Settings.GetAppSetting("ImagePath") + "\\" + _coverPath;
            }
        }

        public BitmapSource GUI_coverPath3
        {
            get
            {
                if (_coverPath == null)
                {
                    return null;
                }

                // Loads the stored cover file itself. Any exception while loading is swallowed and
                // yields null, just as a missing cover value does.
                try
                {
                    return BitmapImageExt.Load(Settings.GetAppSetting("ImagePath") + "\\" + _coverPath);
                }
                catch
                {
                }
                return null;
            }
        }

        public BitmapSource GUI_coverPath4
        {
            get
            {
                if (_coverPath == null)
                    return null;

                // Derives the display cover name the same way GetImagePath does for
                // ImageType.Cover, so cover_org_17 becomes cover_17.jpg.
                String filePath = Settings.GetAppSetting("ImagePath") + "\\" +
                                  _coverPath.Replace("cover_org_", "cover_") +
                                  ".jpg";

                // Returns null instead of loading when the helper reports the file as held by
                // another process.
                if (FileExt.IsBlockedByOtherProcess(filePath))
                    return null;
                                
                try
                {
                    // The image is loaded cropped to 122 by 183. A load failure falls through to
                    // the null below.
                    return BitmapImageExt.LoadCropped(new System.Drawing.Size(122, 183), filePath);
                }
                catch
                {
                }
                return null;
            }
        }

        // Konstruktor: neuer, noch nicht geschriebener Datensatz
        public DboMeta( )
        {
        }

        // Konstruktor: schon bestehender Datensatz
        public DboMeta( DataRow row )
        {
            ReadRow( row );
        }

        // Konstruktor: schon bestehender Datensatz, already in db?
        public DboMeta( string _metaSrc, string _metaSrc_id )
        {
            // Exactly one match is needed to load the row. With no match, or a failed query for
            // which GetDataTable returns null, only the two key fields are kept. In that case
            // saving stays disabled.
            SQLiteDatabase db = SQLiteDatabase.SqlInstance();

            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["metaSrc"] = _metaSrc;
            parameters["metaSrc_id"] = _metaSrc_id;

            DataTable dt =
                db.GetDataTable( "select * from meta where " +
                                 "metaSrc = @metaSrc and " +
                                 "metaSrc_id = @metaSrc_id", parameters );
            if (dt == null || dt.Rows.Count != 1)
            {
                // The parameters shadow the fields, hence the this. qualifiers.
                this._metaSrc = _metaSrc;
                this._metaSrc_id = _metaSrc_id;
                return;
            }

            ReadRow( dt.Rows[0] );
        }

        // Konstruktor: schon bestehender Datensatz
        public DboMeta( int _meta_id )
        {
            SQLiteDatabase db = SQLiteDatabase.SqlInstance();

            DataTable dt =
                db.GetDataTable( "select * from meta where meta_id = " + _meta_id );
            // With no row for the id, every field keeps its default, including meta_id 0 and
            // disabled saving, so a miss is only visible through meta_id.
            if (dt == null || dt.Rows.Count != 1)
                return;

            ReadRow( dt.Rows[0] );
        }

        // Daten aus CommonSql-Abfrage ("selectMetaStr") in Klassenvariablen holen 
        private void ReadRow( DataRow row )
        {
            // meta_id is read with Convert.ToInt32, while the other numbers go through direct
            // (int) casts. Those casts need each value boxed as Int32 and throw otherwise, for
            // example on DBNull. ToString on a DBNull column yields an empty string.
            meta_id = Convert.ToInt32( row["meta_id"] );

            _metaSrc = row["metaSrc"].ToString();
            _metaSrc_id = row["metaSrc_id"].ToString();
            _metaSrc_id2 = row["metaSrc_id2"].ToString();
            _metaUpdateTime = DateExt.ParseUSDateTime( row["metaUpdateTime"] );
            _name = row["name"].ToString();
            _nameSub = row["nameSub"].ToString();
            _seriesSeasonNo = (int) row["seriesSeasonNo"];
            _seriesEpisodeNo = (int) row["seriesEpisodeNo"];
            _description = row["description"].ToString();
            _actors = row["actors"].ToString();
            _directors = row["directors"].ToString();
            _writers = row["writers"].ToString();
            _genres = row["genres"].ToString();
            _coverPath = row["coverPath"].ToString();
            _coverUpdateTime = DateExt.ParseUSDateTime( row["coverUpdateTime"] );
            _published = DateExt.ParseUSDateTime( row["published"] );
            _fsk = (int) row["fsk"];
            _durationPreset = (int) row["durationPreset"];
            _videos = row["videos"].ToString();

            // This is the only place in the class that enables saving, so only a fully read row
            // can be written back.
            _saveEnabled = true;
        }

        public DboMeta Clone()
        {
            // Every stored field is copied except meta_id and _saveEnabled, so the copy has
            // meta_id 0 and cannot save until the caller sets those.
            DboMeta dboMeta = new DboMeta();
            dboMeta._quickSave = false;
            dboMeta._metaSrc = _metaSrc;
            dboMeta._metaSrc_id = _metaSrc_id;
            dboMeta._metaSrc_id2 = _metaSrc_id2;
            dboMeta._metaUpdateTime = _metaUpdateTime;
            dboMeta._name = _name;
            dboMeta._nameSub = _nameSub;
            dboMeta._seriesSeasonNo = _seriesSeasonNo;
            dboMeta._seriesEpisodeNo = _seriesEpisodeNo;
            dboMeta._description = _description;
            dboMeta._actors = _actors;
            dboMeta._directors = _directors;
            dboMeta._writers = _writers;
            dboMeta._genres = _genres;
            dboMeta._coverPath = _coverPath;
            dboMeta._coverUpdateTime = _coverUpdateTime;
            dboMeta._published = _published;
            dboMeta._fsk = _fsk;
            dboMeta._durationPreset = _durationPreset;
            // Copying _quickSave has no effect on its own, because the setters also require
            // _saveEnabled, which the copy does not have.
            dboMeta._quickSave = _quickSave;
            dboMeta._videos = _videos;

            return dboMeta;
        }

        public override bool Equals(Object obj)
        {
            DboMeta o = obj as DboMeta;
            if (o == null)
                return false;

            // All stored fields are compared except meta_id and _saveEnabled, so a Clone equals
            // its source. Date fields go through the BinaryEquals helper.
            if (!(string.Equals(_metaSrc, o._metaSrc) &&
                string.Equals(_metaSrc_id, o._metaSrc_id) &&
                string.Equals(_metaSrc_id2, o._metaSrc_id2) &&
                _metaUpdateTime.BinaryEquals(o._metaUpdateTime) &&
                string.Equals(_name, o._name) &&
                string.Equals(_nameSub, o._nameSub) &&
                _seriesSeasonNo.Equals(o._seriesSeasonNo) &&
                _seriesEpisodeNo.Equals(o._seriesEpisodeNo) &&
                string.Equals(_description, o._description) &&
                string.Equals(_actors, o._actors) &&
                string.Equals(_directors, o._directors) &&
                string.Equals(_writers, o._writers) &&
                string.Equals(_genres, o._genres) &&
                string.Equals(_coverPath, o._coverPath) &&
                _coverUpdateTime.BinaryEquals(o._coverUpdateTime) &&
                _published.BinaryEquals(o._published) &&
                _fsk.Equals(o._fsk) &&
                _durationPreset.Equals(o._durationPreset) &&
                string.Equals(_videos, o._videos)))
            {
                return false;
            }

            return true;
        }


        // Schreiben von META_INFO-Datenbankzeilen (insert/update)
        private void WriteToDb( )
        {
            // Returns silently when saving is disabled. There is no result value, so a failure
            // shows only in the log.
            if ( _saveEnabled == false )
                return;

            SQLiteDatabase db = SQLiteDatabase.SqlInstance();

            int rowCount;
            Dictionary<string, string> data = new Dictionary<string, string>();

            data.Clear();
            data["metaSrc" ] = _metaSrc;
            data["metaSrc_id"] = _metaSrc_id;
            data["metaSrc_id2" ] = _metaSrc_id2;
            // Always writes the current UTC time rather than the field value. The in-memory
            // _metaUpdateTime keeps its old value, and anything assigned to metaUpdateTime is
            // replaced in the database on every write.
            data["metaUpdateTime"] = DateTime.UtcNow.USFormatDateTime();
            data["name"] = _name;
            data["nameSub"] = _nameSub;
            data["seriesSeasonNo"] = _seriesSeasonNo.ToString();
            data["seriesEpisodeNo"] = _seriesEpisodeNo.ToString();
            data["description"] = _description;
            data["actors"] = _actors;
            data["directors"] = _directors;
            data["writers"] = _writers;
            data["genres"] = _genres;
            data["coverPath"] = _coverPath;
            data["coverUpdateTime" ] = _coverUpdateTime.USFormatDateTime();
            data["published"] = _published.USFormatDateTime();
            data["fsk"] = _fsk.ToString();
            data["durationPreset"] = _durationPreset.ToString();
            data["videos"] = _videos;

            // Eintrag mit aktueller Meta-Info schon in der Datenbank?
            if (meta_id != 0)
            {
                // ExecuteScalar returns null on an error, and Convert.ToInt32 maps a null string
                // to 0, which leads to the insert path below.
                rowCount = Convert.ToInt32( db.ExecuteScalar( "select count(1) from meta where meta_id = " + meta_id ) );
            }
            else
            {
                // CountRows also returns 0 when its query fails.
                rowCount = CountRows( _metaSrc, _metaSrc_id );
            }
            
            // Any count other than exactly 1 goes to insert. The unique index on (metaSrc,
            // metaSrc_id) then rejects a duplicate pair, and the failure appears as a logged
            // insert error.
            if ( rowCount == 1 ) // Eintrag in db vorhanden
            {
                // UPDATE in DB
                if (meta_id != 0)
                {
                    // data includes metaSrc and metaSrc_id, so an update by id also rewrites the
                    // key pair to the current property values.
                    if (db.Update("meta", data, "meta_id = " + meta_id) == false)
                        Log.LogEvent("Database", Log.Level.Error, "meta update failed for: " + _metaSrc + ", " + _metaSrc_id);
                }
                else
                {
                    // @metaSrc und @metaSrc_id werden aus den Update-Daten belegt
                    if (db.Update("meta", data, "metaSrc = @metaSrc and " + "metaSrc_id = @metaSrc_id") == false)
                        Log.LogEvent("Database", Log.Level.Error, "meta update failed for: " + _metaSrc + ", " + _metaSrc_id);
                }

                // An update leaves meta_id unchanged. An object saved by source pair therefore
                // keeps meta_id 0 and is matched by that pair again on later saves.
                return;
            }

            // kein Eintrag in DB vorhanden
            if (db.Insert("meta", data) == false)
            {
                Log.LogEvent("Database", Log.Level.Error, "meta insert failed for: " + _metaSrc + ", " + _metaSrc_id);

                return;
            }

            // meta_id is set only after a successful insert, from the rowid SQLite assigned, so
            // later saves take the by-id path.
            DataTable dt = db.GetDataTable("SELECT last_insert_rowid()");
            meta_id = int.Parse(dt.Rows[0][0].ToString());
        }

        // Anzahl der Datensätze zu Quelle und Quell-ID
        private int CountRows( string source, string sourceId )
        {
            // Returns 0 when the query fails or does not yield exactly one row, so callers treat a
            // failed lookup as no row.
            SQLiteDatabase db = SQLiteDatabase.SqlInstance();

            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["metaSrc"] = source;
            parameters["metaSrc_id"] = sourceId;

            DataTable dt =
                db.GetDataTable( "select count(1) from meta where " +
                                 "metaSrc = @metaSrc and " +
                                 "metaSrc_id = @metaSrc_id", parameters );
            if (dt == null || dt.Rows.Count != 1)
                return 0;

            return Convert.ToInt32( dt.Rows[0][0] );
        }

        public int Save()
        {
            // A return of -1 only means saving is disabled.
            if (!_saveEnabled)
                return -1;

            // Save returns 0 once the write is queued, not when it finishes. Queued writes run in
            // no guaranteed order, and each reads the fields as they are when it runs.
            ThreadPool.QueueUserWorkItem(o => WriteToDb());

            return 0;
        }

        // static delete function
        public static void Delete(string metaIdForDel, bool includeUserMeta)
        {
            SQLiteDatabase db = SQLiteDatabase.SqlInstance();

            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["meta_id"] = metaIdForDel;

            // The userMeta rows for this id are removed first when requested; otherwise they
            // remain in that table.
            if (includeUserMeta)
                db.ExecuteNonQuery("delete from userMeta where meta_id=@meta_id", parameters);

            db.ExecuteNonQuery( "delete from meta where meta_id=@meta_id", parameters );
        }

        // non static delete function
        public void Delete(bool includeUserMeta)
        {
            Delete(meta_id.ToString(), includeUserMeta);

            // Forgetting the id and disabling saving keeps a later setter or Save from writing the
            // deleted record again.
            meta_id = 0;

            _saveEnabled = false;
        }

        public string GetImagePath(ImageType type)
        {
            // With no cover value every variant is an empty string, not even the folder.
            if (this._coverPath == null)
            {
                return "";
            }

            string path;
            // Each variant swaps the name prefix of the stored value and appends .jpg. For
            // example, cover_org_17 gives cover_thumb_17.jpg for CoverThumb and
            // cover_blurred_800x600_17.jpg for CoverBlurred.
            switch (type)
            {
                case ImageType.CoverOriginal:
                    path = _coverPath;
                    break;
                case ImageType.Cover:
                    path = _coverPath.Replace("cover_org_", "cover_") + ".jpg";
                    break;
                case ImageType.CoverThumb:
                    path = _coverPath.Replace("cover_org_", "cover_thumb_") + ".jpg";
                    break;
                case ImageType.CoverBlurred:
                    path = _coverPath.Replace("cover_org_", "cover_blurred_800x600_") + ".jpg";
                    break;
                case ImageType.FanartOriginal:
                    // This replaces every cover_ occurrence, so cover_org_17 becomes
                    // fanart_org_17.jpg.
                    path = _coverPath.Replace("cover_", "fanart_") + ".jpg";
                    break;
                default:
                    // An unmatched type yields only the ImagePath folder followed by a backslash.
                    path = "";
                    break;
            }

            return Settings.GetAppSetting("ImagePath") + "\\" + path;
        }

        /// <summary>
        /// Selects which file variant GetImagePath returns.
        /// </summary>
        public enum ImageType
        {
            CoverOriginal,
            Cover,
            CoverBlurred,
            CoverThumb,
            FanartOriginal
        }
    }
}
