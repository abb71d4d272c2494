CREATE TABLE customerVscategory(
	accId int,
	catId smallint,
	srcId int,
	statusDate smalldatetime,
	statusId int)
GO
