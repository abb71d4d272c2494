CREATE TABLE guestSub(
	afrom varchar(50),
	bookedby varchar(50),
	depdate smalldatetime,
	fcompany varchar(100),
	forin char(1),
	guestId int,
	modeId smallint,
	pto vaRCHAR(50),
	purposeId smallint,
	rcNo varchar(25))
GO
