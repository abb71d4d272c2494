CREATE TABLE anaesthesiaNotes(noteId int)
GO
