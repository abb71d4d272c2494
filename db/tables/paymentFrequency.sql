CREATE TABLE paymentFrequency(
	frequencyId int,
	Frequency varchar(100))
GO
