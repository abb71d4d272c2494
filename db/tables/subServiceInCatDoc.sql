CREATE TABLE subServiceInCatDoc(ssId int)
GO
