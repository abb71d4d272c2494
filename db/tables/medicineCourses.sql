CREATE TABLE medicineCourses(
	course varchar(100),
	courseId int)
GO
