CREATE TABLE itemsVsPurchaseOrderOnDoctor(doctorId smallint,itemId int,igId int)
GO
