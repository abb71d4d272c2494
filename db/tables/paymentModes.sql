CREATE TABLE paymentModes(
	paymentModeId int IDENTITY(1,1),
	paymentMode varchar(100))
GO
