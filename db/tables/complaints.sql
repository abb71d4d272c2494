CREATE TABLE complaints(
	complaintId int IDENTITY(1,1),
	complaint varchar(100))
GO
