CREATE TABLE exchanges(
	exchangeId int IDENTITY(1,1),
	exchange varchar(100))
GO
