CREATE TABLE itemCessRate(igId int,rate float,wef smalldatetime)
GO
