-- SalesReport's care-of tab: the products sold in the period on the bills of one doctor or salesman (@pEmployeeId
-- above 0: salesMaster.employeeId) or care-of (0 or below: careOfId = -@pEmployeeId), each with what was bought of it
-- in the same period. Columns 1, 2, 9 and 10 are the keys the tab hides.
CREATE PROCEDURE get_itemsVsPurchase_sales_OnDoctor(@pDateFrom smalldatetime,@pDateTo smalldatetime,@pEmployeeId smallint) AS
SELECT 0 'S#',sb.prodId,im.igId,ig.itemGroup 'Category',im.item 'Product',sum(sb.quantity) 'Sold Qty',
convert(varchar,CAST(sum(sb.quantity*sb.rate-isnull(sb.discountRs,0)+isnull(sb.taxRs,0)) AS DECIMAL(12,2))) 'Sale Amount',
ISNULL((SELECT sum(pb.quantity) FROM purchaseSub pb JOIN purchaseMaster pm ON pb.srcId=pm.srcId WHERE pb.prodId=sb.prodId AND pm.purchaseDate BETWEEN @pDateFrom AND @pDateTo),0) 'Purchased Qty',
ISNULL((SELECT convert(varchar,CAST(sum(pb.quantity*pb.rate) AS DECIMAL(12,2))) FROM purchaseSub pb JOIN purchaseMaster pm ON pb.srcId=pm.srcId WHERE pb.prodId=sb.prodId AND pm.purchaseDate BETWEEN @pDateFrom AND @pDateTo),'0.00') 'Purchase Amount',
@pEmployeeId 'employeeId',count(DISTINCT sm.srcId) 'bills'
FROM salesSub sb JOIN salesMaster sm ON sb.srcId=sm.srcId JOIN itemsMaster im ON sb.prodId=im.prodId JOIN itemsGroup ig ON im.igId=ig.igId
WHERE sm.cancel=0 AND sm.salesDate BETWEEN @pDateFrom AND @pDateTo
AND ((@pEmployeeId>0 AND sm.employeeId=@pEmployeeId) OR (@pEmployeeId<=0 AND sm.careOfId=-@pEmployeeId))
GROUP BY sb.prodId,im.igId,ig.itemGroup,im.item
ORDER BY ig.itemGroup,im.item
GO
