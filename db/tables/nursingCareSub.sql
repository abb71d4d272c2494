CREATE TABLE nursingCareSub(
	ncId int,
	fTime float,
	temparature float,
	pulse float,
	resp float,
	bpL float,
	bpH float,
	spo2 float,
	spo2w float,
	extra varchar(50),
	extra2 varchar(50),
	remarks varchar(200))
GO
