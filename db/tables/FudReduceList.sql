CREATE TABLE FudReduceList(fudId int IDENTITY(1,1))
GO
