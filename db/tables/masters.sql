CREATE TABLE masters(masterId smallint IDENTITY(1,1),discription varchar(50),tableName varchar(25),keyField varchar(25),mainField varchar(25),fieldSize smallint,foreignTable varchar(200),editMin tinyint,deleteMin tinyint,caption1 varchar(50))
GO
