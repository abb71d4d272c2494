-- InsSponserCompanies: adds a company (@pCompanyId 0) or renames one. The upgrade step that
-- renames companyId to insId drops the address, mail, website, type, contact and mobile columns,
-- so only the name is kept.
CREATE PROCEDURE add_edit_sponserCompanies(@pCompanyId smallint,@pCompanyName varchar(100),@pAdress varchar(200)='NA',@pEmailId varchar(40)='NA',@pWebsite varchar(40)='NA',@pIc char(1)='Y',@pContactPerson varchar(100)='NA',@pMobile varchar(50)='NA') AS
IF @pCompanyId=0
	INSERT INTO sponserCompanies(companyName) VALUES(@pCompanyName)
ELSE
	UPDATE sponserCompanies SET companyName=@pCompanyName WHERE insId=@pCompanyId
GO
