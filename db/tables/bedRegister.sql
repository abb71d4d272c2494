CREATE TABLE bedRegister(
	bedId smallint,
	ipId int,
	brId int IDENTITY(1,1),
	Vacated varchar(100) DEFAULT 'N',
	bookingDate smalldatetime,
	bookingTime varchar(5),
	feestatus tinyInt,
	fromDate smalldatetime,
	fromtime int,
	lmyDateId int,
	lmyUserId SMALLINT,
	toDate smalldatetime,
	toTime int)
GO
