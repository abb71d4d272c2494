CREATE TABLE months(
	monthId int IDENTITY(1,1),
	fmonth varchar(100))
GO
