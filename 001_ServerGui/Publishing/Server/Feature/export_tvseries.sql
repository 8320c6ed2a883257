SELECT title, path, watched, watched_when FROM tvbrowser WHERE id_recording IN ({0}) ORDER BY title, watched_when
