CREATE TABLE warranties(
	warrantyId int IDENTITY(1,1),
	warranty varchar(100))
GO
