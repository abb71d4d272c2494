-- The lines of one sales bill for the tax registers (VatSalesReport): amount before tax and taxes by item group
-- and tax rate, as text with @pDc decimals; goods/services chosen as the taxRate list of get_dealing_sales_taxRate_
-- for_tax_report_between_dates does (commodities.inventory in @pInventory1, @pInventory2), and the starred items
-- left out when @pVegChar is a LIKE pattern (NA: none left out). @pRt, the comparative-study rate, is taken and not used.
CREATE PROCEDURE get_sales_Sub_for_tax_report_on_srcId(@pDc tinyint=2,@pSrcId int,@pInventory1 char(1)='Y',@pInventory2 char(1)='Y',@pRt tinyint=0,@pVegChar char(2)='NA')
AS
SELECT ig.itemGroup,sb.taxRate,
CASE WHEN @pDc=2 THEN convert(varchar,CAST(sum(sb.quantity*sb.rate-isnull(sb.discountRs,0)) AS DECIMAL(12,2))) ELSE convert(varchar,CAST(sum(sb.quantity*sb.rate-isnull(sb.discountRs,0)) AS DECIMAL(12,3))) END 'amount',
CASE WHEN @pDc=2 THEN convert(varchar,CAST(sum(isnull(sb.taxRs,0)) AS DECIMAL(12,2))) ELSE convert(varchar,CAST(sum(isnull(sb.taxRs,0)) AS DECIMAL(12,3))) END 'taxes'
FROM salesSub sb JOIN itemsMaster im ON sb.prodId=im.prodId JOIN itemsGroup ig ON im.igId=ig.igId
WHERE sb.srcId=@pSrcId AND ig.cyId IN(SELECT cyId FROM commodities WHERE inventory IN(@pInventory1,@pInventory2))
AND (@pVegChar='NA' OR im.item NOT LIKE @pVegChar)
GROUP BY ig.itemGroup,sb.taxRate
ORDER BY sb.taxRate,ig.itemGroup
GO
