/*
 * Maps one row of the user table to public fields and writes it back synchronously through the
 * shared SQLiteDatabase. A user is loaded by id, by name, by id together with a password, or from
 * a supplied DataRow. A lookup that does not find exactly one row leaves the fields at their
 * defaults with saving disabled. The parameterless constructor enables saving at once, and Save
 * inserts or updates depending on whether user_id already exists in the table. Delete removes the
 * user's userMeta rows before the user row.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Utils;

namespace Database
{
    public class DboUser
    {
        public int user_id;
        public string userName;
        public string password;
        public int fskLimit;
        public string searchLimit;
        public int timeLimit;
        public DateTime timeRangeStart;
        public DateTime timeRangeEnd;
        public bool ignoreSeachNames;
        public string searchNames;
        public bool ignoreDeviceNames;
        public string deviceNames;
        public string webConfig;

        /// <summary>
        /// True for new objects and after a successful read; false after a failed lookup or after
        /// Delete. Save and Delete do nothing while it is false.
        /// </summary>
        private bool _saveEnabled = false;

        public int GUI_user_id
        {
            get
            {
                return user_id;
            }
        }

        public string GUI_name
        {
            get
            {
                return userName;
            }
        }

        public string GUI_fskLimit
        {
            get
            {
                // For example, a limit of 18 shows as FSK18.
                return "FSK" + fskLimit;
            }
        }

        private bool _GUI_isSelected;
        public bool GUI_isSelected
        {
            get
            {
                return _GUI_isSelected;
            }
            set
            {
                _GUI_isSelected = value;
            }
        }

        public string GUI_timeLimit
        {
            get
            {
                if (timeLimit == 0 || timeLimit == 1)
                    return "Zeitlimit für heute " + timeLimit + " min.";
                else
                    return "Zeitlimit für heute " + timeLimit + " min.";
            }
        }

        // Konstruktor: neuer, noch nicht geschriebener Datensatz
        public DboUser()
        {
            // Unlike DboMeta, a new user can be saved without reading a row first.
            _saveEnabled = true;
        }

        // Konstruktor: schon bestehender Datensatz
        public DboUser(int _user_id)
        {
            SQLiteDatabase db = SQLiteDatabase.SqlInstance();

            DataTable dt =
                db.GetDataTable("select * from user where user_id = " + _user_id);
            if (dt == null || dt.Rows.Count != 1)
                return;

            ReadRow(dt.Rows[0]);
        }

        // Konstruktor: schon bestehender Datensatz
        public DboUser(string _name)
        {
            SQLiteDatabase db = SQLiteDatabase.SqlInstance();

            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["userName"] = _name;

            DataTable dt =
                db.GetDataTable("select * from user where userName = @userName", parameters);
            if (dt == null || dt.Rows.Count != 1)
                return;

            ReadRow(dt.Rows[0]);
        }

        // Konstruktor: schon bestehender Datensatz
        public DboUser(int _user_id, string _password)
        {
            SQLiteDatabase db = SQLiteDatabase.SqlInstance();

            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["password"] = _password;

            // The row loads only when both the id and the stored password text match. With a wrong
            // password the object stays empty with saving disabled, which is how a failed check
            // appears to the caller.
            DataTable dt =
                db.GetDataTable("select * from user where user_id = " + _user_id + " and password = @password", parameters);
            if (dt == null || dt.Rows.Count != 1)
                return;

            ReadRow(dt.Rows[0]);
        }

        // Konstruktor: schon bestehender Datensatz
        public DboUser(DataRow row)
        {
            ReadRow(row);
        }

        // Daten aus CommonSql-Abfrage ("selectMetaStr") in Klassenvariablen holen 
        private void ReadRow(DataRow row)
        {
            // fskLimit and the two ignore flags are unboxed with (int) casts and need Int32
            // values. timeLimit sits in a TEXT column and is therefore converted with
            // Convert.ToInt32.
            user_id = Convert.ToInt32(row["user_id"]);

            userName = row["userName"].ToString();
            password = row["password"].ToString();
            fskLimit = (int)row["fskLimit"];
            searchLimit = row["searchLimit"].ToString();
            timeLimit = Convert.ToInt32(row["timeLimit"]);
            timeRangeStart = DateExt.ParseUSDateTime(row["timeRangeStart"]);
            timeRangeEnd  = DateExt.ParseUSDateTime(row["timeRangeEnd"]);
            // Any stored value other than 1 reads as false.
            ignoreSeachNames = ((int)row["ignoreSeachNames"] == 1);
            searchNames = row["searchNames"].ToString();
            ignoreDeviceNames = ((int)row["ignoreDeviceNames"] == 1);
            deviceNames = row["deviceNames"].ToString();
            webConfig = row["webConfig"].ToString();


            _saveEnabled = true;
        }

        public void Refresh()
        {
            // Rereads the row for the current user_id. If the row is gone, the fields keep their
            // old values and the save flag is left as it was.
            SQLiteDatabase db = SQLiteDatabase.SqlInstance();

            DataTable dt =
                db.GetDataTable("select * from user where user_id = " + user_id);
            if (dt == null || dt.Rows.Count != 1)
                return;

            ReadRow(dt.Rows[0]);
        }

        // Schreiben von USER-Datenbankzeilen (insert/update)
        private bool WriteToDb()
        {
            if (_saveEnabled == false)
                return false;

            SQLiteDatabase db = SQLiteDatabase.SqlInstance();

            int rowCount;
            Dictionary<string, string> data = new Dictionary<string, string>();

            data.Clear();
            data["userName"] = userName;
            data["password"] = password;
            data["fskLimit"] = fskLimit.ToString();
            data["searchLimit"] = searchLimit;
            data["timeLimit"] = timeLimit.ToString();
            data["timeRangeStart"] = timeRangeStart.USFormatDateTime();
            data["timeRangeEnd"] = timeRangeEnd.USFormatDateTime();
            data["ignoreSeachNames"] = ignoreSeachNames ? "1" : "0";
            data["searchNames"] = searchNames;
            data["ignoreDeviceNames"] = ignoreDeviceNames ? "1" : "0";
            data["deviceNames"] = deviceNames;
            data["webConfig"] = webConfig;

            // Eintrag mit aktuellem Benutzer schon in der Datenbank?
            rowCount = Convert.ToInt32(db.ExecuteScalar("select count(1) from user where user_id = " + user_id));

            if (rowCount == 1) // Eintrag in db vorhanden
            {
                // UPDATE in DB
                if(db.Update("user", data, "user_id = " + user_id) == false)
                {
                    Log.LogEvent("DBase", Log.Level.Error, "user update failed for: " + userName);

                    return false;
                }

                return true;
            }

            // kein Eintrag in DB vorhanden
            if (db.Insert("user", data) == false)
            {
                Log.LogEvent("DBase", Log.Level.Error, "user insert failed for: " + userName);

                return false;
            }

            DataTable dt = db.GetDataTable("SELECT last_insert_rowid()");

            // The rowid of the inserted row becomes user_id, so the next Save updates that row.
            user_id = int.Parse(dt.Rows[0][0].ToString());

            return true;
        }

        public int Save()
        {
            if (!_saveEnabled)
                return -1;

            if (!WriteToDb())
                return -1;

            return 0;
        }

        /// <summary>
        /// Returns true once both statements have been issued, whether or not they succeeded.
        /// </summary>
        public bool Delete()
        {
            if (!_saveEnabled)
                return false;

            SQLiteDatabase db = SQLiteDatabase.SqlInstance();

            db.ExecuteNonQuery("delete from userMeta where user_id=" + user_id);

            db.Delete("user", "user_id = " + user_id);

            // The object keeps its user_id but can no longer save or delete.
            _saveEnabled = false;

            return true;
        }
    }
}
