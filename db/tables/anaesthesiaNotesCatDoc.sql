CREATE TABLE anaesthesiaNotesCatDoc(noteId int)
GO
