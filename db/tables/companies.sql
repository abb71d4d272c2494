CREATE TABLE companies(
	companyId int IDENTITY(1,1),
	companyname varchar (100))
GO
