CREATE TABLE nursingCareSub2(
	ncId int,
	fTime float,
	medicine varchar(100),
	dose varchar(50),
	route varchar(50),
	remarks varchar(200))
GO
