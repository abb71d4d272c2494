CREATE TABLE designations(
	designationId int IDENTITY(1,1),
	designation varchar(50),
	acronym varchar(10))
GO
