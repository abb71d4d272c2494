CREATE TABLE treatmentsCatDoc(
	itemId int,
	IgId int,
	catDocId int,
	ftype varchar(100),
	CONSTRAINT PK__treatmentsCatDoc__255D4466 PRIMARY KEY(catDocId,itemId,igId))
GO
