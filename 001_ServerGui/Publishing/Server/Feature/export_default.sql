SELECT title, path, watched FROM tvbrowser WHERE id_recording IN ({0}) ORDER BY title
