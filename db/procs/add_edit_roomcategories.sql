CREATE PROCEDURE add_edit_roomcategories(@pCategoryId smallint,@pCategory VARCHAR(50),@pRent float,@pTreatment char(1),@pAdd char(1)) as if @pAdd='Y'  INSERT INTO roomcategories(categoryId,category,rent,treatment)VALUES(@pCategoryId,@pCategory,@pRent,@pTreatment) ELSE   update roomcategories set category=@pCategory,rent=@pRent,treatment=@pTreatment where categoryId=@pCategoryId
GO
