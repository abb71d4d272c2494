CREATE TABLE itemsCatelogOldcode(
	remarks varchar(100))
GO
