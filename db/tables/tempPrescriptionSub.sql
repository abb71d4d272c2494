CREATE TABLE tempPrescriptionSub(
	itemId int,
	igid int)
GO
