CREATE TABLE Students (id INTEGER PRIMARY KEY, name TEXT);
CREATE VIEW sp_studentsListJSON AS SELECT json_object('id', id, 'name', name) AS JSONDATA FROM Students;
