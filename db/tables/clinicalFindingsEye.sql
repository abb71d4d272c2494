CREATE TABLE clinicalFindingsEye(
	consultId int,
	dSph varchar(10),
	dCyl varchar(10),
	dAxis varchar(10),
	dVa varchar(10),
	dSph2 varchar(10),
	dCyl2 varchar(10),
	dAxis2 varchar(10),
	dVa2 varchar(10),
	nSph varchar(10),
	nCyl varchar(10),
	nAxis varchar(10),
	nVa varchar(10),
	nSph2 varchar(10),
	nCyl2 varchar(10),
	nAxis2 varchar(10),
	nVa2 varchar(10))
GO
