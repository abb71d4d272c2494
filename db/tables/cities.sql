CREATE TABLE cities(
	cityId int IDENTITY(1,1),
	city varchar(50),
	stateId SMALLINT)
GO
