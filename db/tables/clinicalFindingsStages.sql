CREATE TABLE clinicalFindingsStages(
	cnf VarChar(200),
	consultId int,
	cvs VarChar(200),
	others VarChar(200),
	pa VarChar(200),
	ps VarChar(200))
GO
