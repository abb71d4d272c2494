CREATE TABLE admissionInstructionSub(
	consultId int,
	slNo smallint,
	instruction varchar(200))
GO
