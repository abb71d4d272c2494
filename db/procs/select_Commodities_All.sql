CREATE PROCEDURE select_Commodities_All(@pInventory char(1)) AS if @pInventory='A'  SELECT 0 'S#',cyId,code 'Code',commodity 'Commodity',profit,ccMust 'Catelog',Inventory,Discount,DiscountM  FROM commodities order by code else SELECT 0 'S#',cyId,code 'Code',commodity 'Commodity',profit,ccMust 'Catelog',Inventory,Discount,DiscountM FROM commodities where inventory=@pInventory order by code
GO
