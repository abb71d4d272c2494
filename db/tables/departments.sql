CREATE TABLE departments(
	deptId int,
	department varchar(100),
	divisionId int,
	slNo int)
GO
