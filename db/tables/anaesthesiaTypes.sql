CREATE TABLE anaesthesiaTypes(
	anaesthesiaId smallint IDENTITY(1,1),
	anaesthesia varchar(50))
GO
