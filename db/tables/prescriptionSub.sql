CREATE TABLE prescriptionSub(
	pmId int,
	courseId int,
	days smallint,
	medicine varchar(50),
	patientId int,
	remarks varchar(200),
	slNo int,
	itemId int,
	igid int,
	CONSTRAINT PK__prescriptionSub__26074FDC PRIMARY KEY(pmId,itemId,igId))
GO
