CREATE TABLE transEditHistory(
	srcId int,
	entryNo2 int,
	lmydateId smalldatetime,
	patientId int,
	userId int)
GO
