CREATE TABLE countries(
	countryId int IDENTITY(1,1),
	country varchar(100))
GO
