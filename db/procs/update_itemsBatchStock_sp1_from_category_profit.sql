CREATE PROCEDURE update_itemsBatchStock_sp1_from_category_profit(@pCyId smallint,@pProfit float) AS UPDATE itemsBatchStock SET sp1=pr*(100+@pProfit)/100 WHERE pr>0 AND igId IN(SELECT igId FROM itemsGroup WHERE cyId=@pCyId)
GO
