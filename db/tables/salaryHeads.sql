CREATE TABLE salaryHeads(
	payment char(1),
	shId int,
	frequencyId smallint,
	salaryHead varchar(60),
	slNo smallint,
	cutRule smallint,
	inSls float,
	infull char(1),
	inleave float,
	minDays smallint,
	pytType char(1),
	ddntype varchar(100))
GO
