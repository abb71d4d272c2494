CREATE TABLE financeCo(
	companyName varchar(100),
	finId int)
GO
