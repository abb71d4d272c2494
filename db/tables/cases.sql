CREATE TABLE cases(
	caseId int,
	casee varchar(100))
GO
