-- The recordings database that the feature panels read (PostgreSQL.db, or the SQLite files of
-- SQLite.dbLocal / SQLite.dbRemote): loads as it is into PostgreSQL (psql -f) and into SQLite (sqlite3).

CREATE TABLE "recording" (
    id_recording integer PRIMARY KEY,
    file_exists boolean NOT NULL DEFAULT true
);

CREATE TABLE tvbrowser (
    id_tvbrowser integer PRIMARY KEY,
    id_recording integer REFERENCES "recording" (id_recording),
    recording text,
    path text,
    title text,
    watched boolean,
    watched_when text,
    active boolean NOT NULL DEFAULT true
);

CREATE TABLE user_recording (
    recording_id integer PRIMARY KEY REFERENCES "recording" (id_recording),
    comment text NOT NULL DEFAULT '',
    descr text NOT NULL DEFAULT '',
    rating integer NOT NULL DEFAULT 0,
    tags text NOT NULL DEFAULT ''
);

-- The persons of the person editor (DboPerson): source_id holds the IMDb id.
CREATE TABLE persons (
    person_id integer PRIMARY KEY,
    source text,
    source_id text,
    name text,
    imagePath text,
    personType integer NOT NULL DEFAULT 0,
    favorite boolean NOT NULL DEFAULT false
);
