CREATE TABLE sections(
	sectionId int IDENTITY(1,1),
	section varchar(100))
GO
