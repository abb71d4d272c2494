CREATE TABLE bookingStatus(
	remarks varchar(100))
GO
