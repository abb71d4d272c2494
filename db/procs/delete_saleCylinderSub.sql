-- A removed gas bill gives its cylinders back: they take the status @pStatusId (2, full, as SalesReport's bulk removal
-- sends) and no bill, and the bill's cylinder lines go.
CREATE PROCEDURE delete_saleCylinderSub(@pSrcId int,@pStatusId smallint=2) AS
UPDATE cylinderMaster SET statusId=@pStatusId,srcId=0 WHERE cylId IN(SELECT cylId FROM saleCylinderSub WHERE srcId=@pSrcId)
DELETE FROM saleCylinderSub WHERE srcId=@pSrcId
GO
