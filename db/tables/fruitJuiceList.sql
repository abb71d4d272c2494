CREATE TABLE fruitJuiceList(juiceId int IDENTITY(1,1))
GO
