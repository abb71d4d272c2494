CREATE TABLE sponserCompanies(
	companyName varchar(100),
	companyId int,
	adress varchar(100),
	emailid int,
	website varchar(100),
	ic varchar(100),
	contactperson varchar(100),
	mobile varchar(100))
GO
