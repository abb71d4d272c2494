CREATE TABLE locationsParent(fentry varchar(50),entryValue varchar(50),locationId smallint,particulars varchar(100),typeId smallint)
GO
