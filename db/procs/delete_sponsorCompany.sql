CREATE PROCEDURE delete_sponsorCompany(@pCompanyId smallint) AS
DELETE FROM sponserCompanies WHERE insId=@pCompanyId
GO
