CREATE PROCEDURE select_all_room_category(@pDc tinyInt) AS SELECT  0 'S#',categoryId,Category,ig.igCode, case when @pDc=2 then convert(varchar,CAST(Rent AS DECIMAL(12,2)))  else convert(varchar,CAST(Rent AS DECIMAL(12,3))) end 'Rent',Treatment 'Treatment Room' FROM roomcategories rc join itemsGroup ig on rc.categoryId=ig.igId order by category
GO
