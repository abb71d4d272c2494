CREATE TABLE rentIssueSub2(
	fstatus char(1),
	qty float,
	rent float,
	returnDate smalldatetime,
	returnTime varchar(100),
	rtnqty float,
	slNo int,
	srcId int,
	stockId int)
GO
