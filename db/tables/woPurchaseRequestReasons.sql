CREATE TABLE woPurchaseRequestReasons(reasonId smallint IDENTITY(1,1),reason varchar(100) UNIQUE)
GO
