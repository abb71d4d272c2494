CREATE TABLE qualifications(
	qualificationId int IDENTITY(1,1),
	qualification varchar(100))
GO
