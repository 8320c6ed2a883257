SELECT t.title, t.path, t.watched, ur.comment, ur.descr, ur.rating, ur.tags FROM tvbrowser t JOIN user_recording ur ON ur.recording_id = t.id_recording WHERE t.id_recording IN ({0})
