CREATE TABLE histories(historyId int IDENTITY(1,1),history varchar(200))
GO
