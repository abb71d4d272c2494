CREATE TABLE woInvoiceSub(
	srcId int,
	amount float,
	particulars varchar(200),
	slNo smallint)
GO
