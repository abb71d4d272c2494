CREATE TABLE woInvoiceMaster(
	amount float,
	entryNo varchar(40),
	fdate smalldatetime,
	woSrcId int,
	empId smallint,
	lmydateId int,
	lmyuserId smallint,
	remarks varchar(200),
	srcId int,
	statusId smallint,
	statusdate smalldatetime)
GO
