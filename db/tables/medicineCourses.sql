CREATE TABLE medicineCourses(
	course varchar(100),
	courseId int IDENTITY(1,1))
GO
