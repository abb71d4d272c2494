CREATE TABLE fudOrMealsList(fudId int IDENTITY(1,1))
GO
