CREATE PROCEDURE add_itemsVsPurchaseOrderOnDoctor(@pItemId int,@pIgId int,@pEmployeeId smallint) AS
insert into itemsVsPurOrderByDr(doctorId,prodId) values(@pEmployeeId,@pItemId)
GO
