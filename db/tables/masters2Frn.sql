CREATE TABLE masters2Frn(masterId smallint IDENTITY(1,1),discription varchar(50),tableName varchar(25),keyField varchar(25),mainField1 varchar(25),fieldSize1 smallint,foreignTable varchar(50),editMin tinyint,deleteMin tinyint,notes varchar(100),caption1 varchar(50),foreignKeyField varchar(25),foreignKeyMainField varchar(50),foreignKeyTable varchar(50),caption2 varchar(50))
GO
