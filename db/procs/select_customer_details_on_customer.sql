-- The columns of select_customer_details_on_custNo, found by name, and the address under its
-- column name adress too.
CREATE PROCEDURE select_customer_details_on_customer(@pCustomer varchar(100)) AS
SELECT c.accId,c.custNo,c.customer,CASE WHEN p.place IS NULL THEN 'NA' ELSE p.place END 'Place',s.fstate 'State',c.phone 'Phone',
c.mobile 'Mobile',c.emailId 'EmailId',c.fax 'Fax',c.website 'Website',c.adress 'Address',c.openingTrays,
c.account 'Account',c.centralStNo 'CentralStNo',c.localStNo 'LocalStNo',d.district 'District',ct.country 'Country',c.csb 'CSB',c.contactName 'Contact Name',
dg.designation 'Designation',c.remarks 'Remark',c.ratetype,c.discount,c.licNo,e.employee,c.creditLimit,c.currencyId,cy.abvr,cy.exgrate,
c.interState,c.bankAcNo,c.bankName,c.bankIfsc,c.stateCode,c.adress
FROM customers c LEFT JOIN places p ON p.placeId=c.placeId
LEFT JOIN currencies cy ON c.currencyId=cy.currencyId LEFT JOIN states s ON s.stateId=c.stateId
LEFT JOIN districts d ON d.districtId=c.districtId LEFT JOIN countries ct ON ct.countryId=c.countryId
LEFT JOIN designations dg ON dg.designationId=c.ContactdsgnId
LEFT JOIN employees e ON c.saleManId=e.employeeId WHERE c.customer=@pCustomer
GO
