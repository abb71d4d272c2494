-- The lines of one purchase bill for the tax registers (VatSalesReport): amount before tax and taxes by item group and
-- tax rate, as text with @pDc decimals; the starred items left out when @pVegChar is a LIKE pattern (NA: none).
-- @pInterState, the bill's own purchase kind that the caller passes on, is taken and not used.
CREATE PROCEDURE get_purchase_Sub_for_tax_report_on_srcId(@pDc tinyint=2,@pSrcId int,@pInterState tinyint=3,@pVegChar char(2)='NA')
AS
SELECT ig.itemGroup,sb.taxRate,
CASE WHEN @pDc=2 THEN convert(varchar,CAST(sum(sb.quantity*sb.rate-isnull(sb.discountRs,0)) AS DECIMAL(12,2))) ELSE convert(varchar,CAST(sum(sb.quantity*sb.rate-isnull(sb.discountRs,0)) AS DECIMAL(12,3))) END 'amount',
CASE WHEN @pDc=2 THEN convert(varchar,CAST(sum(convert(float,isnull(sb.taxRs,'0'))) AS DECIMAL(12,2))) ELSE convert(varchar,CAST(sum(convert(float,isnull(sb.taxRs,'0'))) AS DECIMAL(12,3))) END 'taxes'
FROM purchaseSub sb JOIN itemsMaster im ON sb.prodId=im.prodId JOIN itemsGroup ig ON im.igId=ig.igId
WHERE sb.srcId=@pSrcId
AND (@pVegChar='NA' OR im.item NOT LIKE @pVegChar)
GROUP BY ig.itemGroup,sb.taxRate
ORDER BY sb.taxRate,ig.itemGroup
GO
