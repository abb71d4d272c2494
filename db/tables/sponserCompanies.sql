CREATE TABLE sponserCompanies(
	companyId int IDENTITY(1,1),
	companyName varchar(100) UNIQUE,
	adress varchar(100),
	emailid int,
	website varchar(100),
	ic varchar(100),
	contactperson varchar(100),
	mobile varchar(100))
GO
