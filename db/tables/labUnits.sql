CREATE TABLE labUnits(
	unitId int,
	unit VARCHAR(15))
GO
