CREATE TABLE reportMailList(mailId smallint IDENTITY(1,1))
GO
