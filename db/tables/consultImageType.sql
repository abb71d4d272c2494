CREATE TABLE consultImageType(
	imgTypeId smallint IDENTITY(1,1),
	imgType varchar(50))
GO
