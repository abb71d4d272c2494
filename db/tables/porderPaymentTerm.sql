CREATE TABLE porderPaymentTerm(
	paymentTermId smallint IDENTITY(1,1),
	paymentterm varchar(200) UNIQUE)
GO
