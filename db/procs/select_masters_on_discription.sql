CREATE PROCEDURE select_masters_on_discription(@pDiscription varchar(50)) AS SELECT tableName,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin,caption1 FROM masters WHERE discription=@pDiscription
GO
