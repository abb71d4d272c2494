CREATE TABLE specialisations(
	specialisationId int IDENTITY(1,1),
	specialisation varchar(100))
GO
