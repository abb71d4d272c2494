CREATE TABLE places(
	placeId int IDENTITY(1,1),
	place varchar(50),
	stateId SMALLINT)
GO
