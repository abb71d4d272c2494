CREATE TABLE YogaMasterVsEmployees(ymId int)
GO
