CREATE TABLE consumptionSub(
	fdate smalldatetime,
	locationId int,
	srcId int,
	account int,
	amount float,
	employeeId int,
	ftime varchar(100),
	lmydateId smalldatetime,
	lmyuserId int,
	remarks varchar(100),
	remoteSrcId int,
	itemId int,
	igid int)
GO
