CREATE TABLE surgeryNotesCatDoc(noteId int)
GO
