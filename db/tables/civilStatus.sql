CREATE TABLE civilStatus(
	civilStatusId int,
	cvStatus char(1))
GO
