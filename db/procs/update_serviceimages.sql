-- The images a user attached while the bill was open (kept under the negative user id) given
-- to the saved bill.
CREATE PROCEDURE update_serviceimages(@pSrId int,@pLoginuserId smallint) AS
UPDATE serviceImages SET srId=@pSrId WHERE srId=-1*@pLoginuserId
GO
