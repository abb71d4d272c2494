CREATE TABLE works(workId smallint IDENTITY(1,1),work varchar(100))
GO
