CREATE TABLE EmployeeQbOverCheckingSub(srcId int)
GO
