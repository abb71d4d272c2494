CREATE TABLE generics(genericId int IDENTITY(1,1),generic varchar(100))
GO
