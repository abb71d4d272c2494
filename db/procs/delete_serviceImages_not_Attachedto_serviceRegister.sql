-- The images a user attached to a bill never saved (kept under the negative user id).
CREATE PROCEDURE delete_serviceImages_not_Attachedto_serviceRegister(@pLoginuserId smallint) AS
DELETE FROM serviceImages WHERE srId=-1*@pLoginuserId
GO
