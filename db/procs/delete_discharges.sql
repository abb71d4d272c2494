-- Removes the discharge of an admission.
CREATE PROCEDURE delete_discharges(@pIpId int) AS
DELETE FROM discharges WHERE ipId=@pIpId
GO
