CREATE TABLE labTestCatDoc(
	labTestId int,
	catDocId int,
	ftype char(1),
	slNo smallint)
GO
