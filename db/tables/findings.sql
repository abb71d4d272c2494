CREATE TABLE findings(findingId int IDENTITY(1,1),finding varchar(200))
GO
