CREATE TABLE guestSub2(
	age smallint,
	fname VARCHAR(50),
	gender VARCHAR(1),
	guestId int,
	slNo int)
GO
