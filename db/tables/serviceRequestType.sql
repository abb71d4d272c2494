CREATE TABLE serviceRequestType(
	ftype varchar(100),
	typeId int)
GO
