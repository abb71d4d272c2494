-- Parties of @pCsb (or B, both) in the account category @pCategory; every such party for
-- '-SELECT ONE-'. accId>=@pFromAccId lets a caller skip low account ids, as the customer lists do.
CREATE PROCEDURE get_customer_list_on_category_specific(@pCategory varchar(100),@pCsb char(1)='C',@pFromAccId smallint=1) AS
DECLARE @pCatId int
SET @pCatId=0
IF @pCategory<>'-SELECT ONE-' SET @pCatId=(SELECT catId FROM accountCategories WHERE fcategory=@pCategory)
IF @pCatId=0
 SELECT accId,custNo,customer FROM customers WHERE csb IN(@pCsb,'B') AND accId>=@pFromAccId ORDER BY customer
ELSE
 SELECT accId,custNo,customer FROM customers WHERE csb IN(@pCsb,'B') AND accId>=@pFromAccId AND accId IN(SELECT accId FROM accountVsCategory WHERE catId=@pCatId) ORDER BY customer
GO
