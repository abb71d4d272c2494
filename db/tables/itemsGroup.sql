CREATE TABLE itemsGroup(
	igId int,
	cyId smallint,
	itemGroup VARCHAR(50),
	bhMust char(1),
	igCode VARCHAR(50),
	commodity varchar(100),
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
