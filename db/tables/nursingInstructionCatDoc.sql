CREATE TABLE nursingInstructionCatDoc(
	remarks varchar(100))
GO
