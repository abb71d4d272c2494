CREATE TABLE materialIssueMaster(
	remarks varchar(100))
GO
