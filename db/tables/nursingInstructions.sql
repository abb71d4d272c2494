CREATE TABLE nursingInstructions(
	catDocId int,
	ftype varchar(100),
	instruction varchar(100),
	instructionId int IDENTITY(1,1))
GO
