CREATE TABLE units(
	unitId int IDENTITY(1,1),
	unit varchar(100),
	upn varchar(100))
GO
