CREATE TABLE eleCodes(
	eleCodeId int IDENTITY(1,1),
	eleCode varchar(100))
GO
