CREATE PROCEDURE select_masters3Local_on_discription(@pDiscription varchar(50)) AS SELECT tableName,keyField,mainField,fieldSize,subField,subFieldType,subFieldMinSize,subFieldMaxSize,subField3,subField3Type,subField3MinSize,subField3MaxSize,foreignTable,editMin,deleteMin,caption1,caption2,caption3 FROM masters3Local WHERE discription=@pDiscription
GO
