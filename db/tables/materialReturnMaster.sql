CREATE TABLE materialReturnMaster(
	remarks varchar(100))
GO
