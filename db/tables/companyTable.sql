CREATE TABLE companyTable(fentry varchar(50),entryValue varchar(300))
GO
