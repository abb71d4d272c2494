CREATE TABLE deletions(tableName varchar(50),ids varchar(500),foreignTable varchar(1000),msgs varchar(2000))
GO
