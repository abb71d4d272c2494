CREATE PROCEDURE update_bedstatus_on_cleaning(@pBedId INT,@pVacant CHAR(1)) AS UPDATE beds SET vacant=@pVacant WHERE bedId=@pBedId
GO
