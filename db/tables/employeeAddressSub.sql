CREATE TABLE employeeAddressSub(
	employeeId smallint,
	faddress VARCHAR(200),
	phone VARCHAR(15),
	mobile VARCHAR(15),
	contactName VARCHAR(50),
	contactmobile VARCHAR(15),
	contactphone VARCHAR(15),
	email VARCHAR(40),
	ksa char(1),
	relationId smallint)
GO
