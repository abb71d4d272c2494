CREATE TABLE nursingInstructionSub(
	consultId int,
	courseId smallint,
	days smallint,
	instruction varchar(200),
	remarks varchar(200),
	slNo smallint)
GO
