CREATE TABLE finishedProductsSub(
	fdate smalldatetime,
	locationId int,
	srcId int,
	account int,
	amount float,
	employeeId int,
	entryNo varchar(100),
	ftime varchar(100),
	lmyDateId smalldatetime,
	lmyUserId int,
	remarks varchar(100),
	itemId int,
	igid int)
GO
