CREATE TABLE FudAvoidList(fudId int IDENTITY(1,1))
GO
