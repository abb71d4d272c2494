CREATE TABLE bundleMaster(
	bundleId int IDENTITY(1,1),
	bundle varchar(100))
GO
