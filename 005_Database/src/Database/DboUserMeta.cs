/*
 * Holds one user's data for one meta row, keyed by the user_id and meta_id pair, and writes it
 * back synchronously. It is loaded by that pair or from a DataRow, copied with Clone and compared
 * field by field with Equals. The class has no save flag, so Save always attempts a write. The
 * write updates the row when the pair exists and inserts it otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Utils;

namespace Database
{
    public class DboUserMeta
    {
        public int user_id;
        public int meta_id;
        public string comment;
        public int ratingCustom; /* Custom Rating 0..100 % */
        public int watchedPosition; /* Wiedergabeposition () */
        public DateTime lastWatched; /* Zeitpunkt letztes Ansehen */
        public int flags;
        public string flagComments;

        // Konstruktor: neuer, noch nicht geschriebener Datensatz
        public DboUserMeta()
        {
        }

        // Konstruktor: schon bestehender Datensatz
        public DboUserMeta(int _user_id, int _meta_id)
        {
            SQLiteDatabase db = SQLiteDatabase.SqlInstance();

            DataTable dt =
                db.GetDataTable( "select * from userMeta where user_id=" + _user_id + " and meta_id=" + _meta_id );
            // If no row matches, all fields keep their defaults, including both ids, so a caller
            // must set user_id and meta_id before saving.
            if (dt == null || dt.Rows.Count != 1)
                return;

            DataRow row = dt.Rows[0];

            // The ids come from the arguments because the query already matched them.
            user_id = _user_id;
            meta_id = _meta_id;
            comment = row["comment"].ToString();
            ratingCustom = (int) row["ratingCustom"];
            watchedPosition = (int) row["watchedPosition"];
            lastWatched = DateExt.ParseUSDateTime( row["lastWatched"] );
            flags = (int) row["flags"];
            flagComments = row["flagComments"].ToString();
        }

        // Konstruktor: schon bestehender Datensatz
        public DboUserMeta(DataRow row)
        {
            /* Daten aus CommonSql-Abfrage ("selectMetaStr") in Klassenvariablen holen */
            user_id = (int) row["user_id"];
            // Both ids are unboxed with (int) casts here, so they must arrive as Int32.
            meta_id = (int) row["meta_id"];
            comment = row["comment"].ToString();
            ratingCustom = (int) row["ratingCustom"];
            watchedPosition = (int) row["watchedPosition"];
            lastWatched = DateExt.ParseUSDateTime( row["lastWatched"] );
            flags = (int) row["flags"];
            flagComments = row["flagComments"].ToString();
        }

        public DboUserMeta Clone()
        {
            // Every field is copied, including both ids, so the copy addresses the same row and
            // equals the original.
            DboUserMeta dboUserMeta = new DboUserMeta();

            dboUserMeta.user_id = user_id;
            dboUserMeta.meta_id = meta_id;
            dboUserMeta.comment = comment;
            dboUserMeta.ratingCustom = ratingCustom;
            dboUserMeta.watchedPosition = watchedPosition;
            dboUserMeta.lastWatched = lastWatched;
            dboUserMeta.flags = flags;
            dboUserMeta.flagComments = flagComments;

            return dboUserMeta;
        }

        public override bool Equals(Object obj)
        {
            DboUserMeta o = obj as DboUserMeta;
            if (o == null)
                return false;

            // Unlike DboMeta.Equals, the ids take part in the comparison, so records for different
            // users or meta rows never compare equal.
            if (!(user_id.Equals(o.user_id) &&
                meta_id.Equals(o.meta_id) &&
                string.Equals(comment, o.comment) &&
                ratingCustom.Equals(o.ratingCustom) &&
                watchedPosition.Equals(o.watchedPosition) &&
                lastWatched.BinaryEquals(o.lastWatched) &&
                flags.Equals(o.flags) &&
                string.Equals(flagComments, o.flagComments)))
            {
                return false;
            }

            return true;
        }

        // Schreiben von USER_META-Datenbankzeilen (insert/update per user_id, meta_id)
        private bool WriteToDb()
        {
            SQLiteDatabase db = SQLiteDatabase.SqlInstance();

            Dictionary<string, string> data = new Dictionary<string, string>();

            data.Clear();
            data["user_id"] = user_id.ToString();
            data["meta_id"] = meta_id.ToString();
            data["comment"] = comment;
            data["ratingCustom"] = ratingCustom.ToString();
            data["watchedPosition"] = watchedPosition.ToString();
            data["lastWatched"] = lastWatched.USFormatDateTime();
            data["flags"] = flags.ToString();
            data["flagComments"] = flagComments;

            // The unique index on (user_id, meta_id) keeps this count at 0 or 1. A failed count
            // converts from null to 0 and falls through to insert.
            int rowCount = Convert.ToInt32(db.ExecuteScalar("select count(1) from userMeta where user_id = " + user_id + " and meta_id = " + meta_id));
            if (rowCount == 1)
            {
                // update Eintrag in DB
                if (db.Update("userMeta", data, "user_id = " + user_id + " and meta_id = " + meta_id) == false)
                {
                    Log.LogEvent("Database", Log.Level.Error, "userMeta update failed for: " + user_id + ", " + meta_id);

                    return false;
                }

                return true;
            }

            // insert in  DB
            if (db.Insert("userMeta", data) == false)
            {
                Log.LogEvent("Database", Log.Level.Error, "userMeta insert failed for: " + user_id + ", " + meta_id);

                return false;
            }

            return true;
        }

        public bool Save()
        {
            // Returns false when the update or insert failed; the failure is also logged.
            return WriteToDb();
        }
    }
}
