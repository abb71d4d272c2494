-- InsPolicyRates: the policies in the columns g1 reads (S#, pmId, company, card, calculation,
-- service only, validity from and to, dd-mm-yyyy as the screen's date pickers read them).
CREATE PROCEDURE get_policyMaster AS
SELECT 0 'S#',p.pmId,s.companyName,c.fCard,k.calculation,p.serviceOnly,CONVERT(varchar,p.fromDate,105) 'fromDate',CONVERT(varchar,p.toDate,105) 'toDate' FROM policyMaster p JOIN sponserCompanies s ON p.companyId=s.insId JOIN cards c ON p.cardId=c.cardId LEFT JOIN calculations k ON p.calcId=k.calcId ORDER BY s.companyName,c.fCard
GO
