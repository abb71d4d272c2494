CREATE TABLE accountVsCategory(accId smallint,catId smallint,rpAccount char(1))
GO
