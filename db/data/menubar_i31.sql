-- The drug chart's routes and doses (Discharge Summary's nursing chart), lists that Masters 1 keeps.
INSERT INTO masters(discription,tableName,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin,caption1) VALUES('MEDICINE ROUTES','medicineRoute','routeId','froute',50,'',0,1,'Route')
INSERT INTO masters(discription,tableName,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin,caption1) VALUES('NURSING DOSES','ncDosages','dosageId','dosage',50,'',0,1,'Dose')
GO
