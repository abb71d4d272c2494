CREATE TABLE rentReturnSub(
	rent float,
	srcId int,
	stockId int,
	duration float,
	returntime varchar(100),
	rtnEmpId int,
	returnDate smalldatetime,
	rtnQty float)
GO
