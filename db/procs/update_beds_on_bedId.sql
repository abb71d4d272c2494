CREATE PROCEDURE update_beds_on_bedId(@pBedId INT,@pVacant CHAR(1)) AS UPDATE beds SET vacant=@pVacant WHERE bedId=@pBedId
GO
