CREATE TABLE customerVscategory(accId smallint,catId smallint)
GO
