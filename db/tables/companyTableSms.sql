CREATE TABLE companyTableSms(fentry varchar(40),entryValue nvarchar(2000),typeId smallint)
GO
