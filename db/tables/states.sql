CREATE TABLE states(
	stateId int IDENTITY(1,1),
	fstate varchar(100),
	countryId int)
GO
