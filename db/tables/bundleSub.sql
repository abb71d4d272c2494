CREATE TABLE bundleSub(
	itemId int,
	igid int,
	bundleId int,
	qty float,
	CONSTRAINT PK__bundleSub__16E507DD PRIMARY KEY(bundleId,itemId,igId))
GO
