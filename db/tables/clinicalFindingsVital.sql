CREATE TABLE clinicalFindingsVital(
	consultId int,
	temparature varchar(10),
	pulse varchar(10),
	resp varchar(10),
	bpl varchar(10),
	spo2 varchar(10),
	spo2w varchar(10),
	paler char(1),
	ictus char(1),
	cynosis char(1),
	clenby char(1),
	lyron char(1),
	Educe char(1))
GO
