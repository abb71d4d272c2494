CREATE PROCEDURE select_masters2Local_on_discription(@pDiscription varchar(50)) AS SELECT tableName,keyField,mainField,fieldSize,subField,subFieldType,subFieldMinSize,subFieldMaxSize,foreignTable,editMin,deleteMin,caption1,caption2 FROM masters2Local WHERE discription=@pDiscription
GO
