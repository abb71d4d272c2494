CREATE PROCEDURE place_Id_new_Existing(@pPlace VARCHAR(50),@pStateId smallint)AS IF (select count(*) FROM places where place=@pPlace)=0  BEGIN    INSERT INTO PLACES(PLACE,StateId)VALUES(@pPlace,@pStateId) END  SELECT placeId FROM places where place=@pPlace
GO
