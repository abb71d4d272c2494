CREATE TABLE surgeryNotes(noteId int IDENTITY(1,1))
GO
