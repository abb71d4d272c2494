CREATE TABLE itemsGroup(
	igId int IDENTITY(1,1),
	cyId smallint,
	itemGroup VARCHAR(50) CONSTRAINT UQ__itemsGroup__itemGroup UNIQUE,
	bhMust char(1),
	igCode VARCHAR(50) CONSTRAINT no_duplicate_igcode UNIQUE,
	discount FLOAT,
	lastItemId INT,
	medical tinyint,
	taxOnMrp tinyint,
	catDocId int,
	coCommissionRate float,
	ftype varchar(100),
	inventory varchar(100),
	itemId int,
	stockK float,
	stockN float)
GO
