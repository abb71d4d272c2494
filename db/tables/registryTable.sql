CREATE TABLE registryTable(fentry varchar(50),entryValue nvarchar(200))
GO
