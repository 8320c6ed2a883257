-- Template of a new database (dalvano.db). The version '24' is what SQLiteDatabase.VersionCheck expects.
CREATE TABLE version (version TEXT);
INSERT INTO version VALUES ('24');

-- meta, user and userMeta as SQLiteDatabase.VersionCheck creates them, with the two default users; the
-- password of Admin is the setting AdminPassword (@AdminPassword).
CREATE TABLE meta (meta_id INTEGER PRIMARY KEY AUTOINCREMENT, metaSrc TEXT, metaSrc_id TEXT, metaSrc_id2 TEXT,
  metaUpdateTime DATETIME, name TEXT, nameSub TEXT, seriesSeasonNo INT, seriesEpisodeNo INT, description TEXT,
  actors TEXT, directors TEXT, writers TEXT, genres TEXT, coverPath TEXT, coverUpdateTime DATETIME,
  published DATETIME, fsk INT, durationPreset INT, videos TEXT);
CREATE UNIQUE INDEX meta_metaSrc_metaSrc_id ON meta (metaSrc, metaSrc_id);
CREATE TABLE user (user_id INTEGER PRIMARY KEY AUTOINCREMENT, userName TEXT, password TEXT, fskLimit INT,
  searchLimit TEXT, timeLimit TEXT, timeRangeStart DATETIME, timeRangeEnd DATETIME, ignoreSeachNames INT,
  searchNames TEXT, ignoreDeviceNames INT, deviceNames TEXT, webConfig TEXT);
CREATE TABLE userMeta (user_id INT, meta_id INT, comment TEXT, ratingCustom INT, watchedPosition INT,
  lastWatched DATETIME, flags INT, flagComments TEXT);
CREATE UNIQUE INDEX userMeta_user_id_meta_id ON userMeta (user_id, meta_id);
INSERT INTO user (userName, password, fskLimit, searchLimit, timeLimit, timeRangeStart, timeRangeEnd,
  ignoreSeachNames, searchNames, ignoreDeviceNames, deviceNames, webConfig) VALUES
  ('Guest', 'guest', 18, '', '1440', '14:32:55', '21:55:55', 0, '.13.', 0, '.127.0.0.1.',
   'HomePageMode=new&ImageColumns=5&ImageRows=3&MetaTreeVisible=yes&MetaCustomRatingVisible=yes'),
  ('Admin', @AdminPassword, 18, '', '1440', '14:32:55', '21:55:55', 0, '.13.', 0, '.127.0.0.1.',
   'HomePageMode=new&ImageColumns=5&ImageRows=3&MetaTreeVisible=yes&MetaCustomRatingVisible=yes');

-- Tables of the Dbo classes that go through DbConnection. Ids declared INTEGER PRIMARY KEY are assigned
-- by the database.
CREATE TABLE archives (archive_id INTEGER PRIMARY KEY AUTOINCREMENT, possibleMetaIds TEXT, meta_id INT,
  techDuration INT, hashHdd TEXT, hashFile TEXT, techFileformat TEXT, techVideo TEXT, techAudios TEXT,
  techOthers TEXT, status INT, flags INT, flagComments TEXT, flagColor INT, storageType TEXT, storagePlace TEXT,
  storagePlaceSegments TEXT, pat TEXT, pmt TEXT, size TEXT, importDateTime INT);
CREATE TABLE clients (client_id INTEGER PRIMARY KEY, name TEXT UNIQUE, ip TEXT, mac TEXT, description TEXT,
  flags INT, userIds TEXT, commandPre TEXT, commandPrePause INT, commandPost TEXT, commandPostPause INT);
CREATE TABLE directories (hashHdd TEXT, subPath TEXT, title TEXT, doOnlineMatching BOOLEAN,
  PRIMARY KEY (hashHdd, subPath));
CREATE TABLE drives (hashHdd TEXT PRIMARY KEY, physicalSignature TEXT, physicalSerial TEXT,
  logicalVolSerial TEXT, volumeName TEXT, size TEXT, model TEXT, serial TEXT, isNetDrive BOOLEAN);
CREATE TABLE files (hashHdd INTEGER, hashFile INTEGER);
CREATE TABLE main (key TEXT PRIMARY KEY, val INTEGER);
CREATE TABLE opticalDrives (physicalSignature TEXT, drive TEXT);
CREATE TABLE persons (person_id INTEGER PRIMARY KEY AUTOINCREMENT, source TEXT, source_id TEXT, name TEXT,
  imagePath TEXT, UNIQUE (source, source_id));
CREATE TABLE relations (person_id INT, meta_id INT);
CREATE TABLE shutdown (monday TEXT, tuesday TEXT, wednesday TEXT, thursday TEXT, friday TEXT, saturday TEXT,
  sunday TEXT);
