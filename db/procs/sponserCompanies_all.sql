-- InsSponserCompanies and InsPolicyRates: the companies by name, in the columns the screens read
-- (S#, id, name, address, mail, website, insurer Y/N, contact, mobile). The columns that the
-- upgrade step drops from sponserCompanies come back as 'NA', an insurer as 'Y'.
CREATE PROCEDURE sponserCompanies_all AS
SELECT 0 'S#',insId 'insId',companyName 'Company Name','NA' 'Address','NA' 'Email','NA' 'Website','Y' 'Insurance','NA' 'Contact Person','NA' 'Mobile' FROM sponserCompanies ORDER BY companyName
GO
