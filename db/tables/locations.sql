CREATE TABLE locations(fentry varchar(50),entryValue varchar(50),locationId smallint,particulars varchar(100))
GO
