CREATE TABLE districts(
	districtId int IDENTITY(1,1),
	DISTRICT VARCHAR(50),
	StateId smallint)
GO
