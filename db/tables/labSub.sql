CREATE TABLE labSub(
	labId SMALLINT,
	amount FLOAT,
	labTestId SMALLINT,
	result VARCHAR(200),
	camountRate varchar(50))
GO
