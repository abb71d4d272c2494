CREATE TABLE sources(
	srcId int,
	fdate smalldatetime,
	entryNo varchar(50),
	tt char(1),
	entryNo2 varchar(200),
	locationId SMALLINT,
	account int,
	code varchar(100),
	creditAccId int,
	debitAccId int,
	itemId int,
	patientId int,
	stockId int,
	viaSrcId int)
GO
