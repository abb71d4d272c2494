-- The columns of select_customer_details_on_custNo, found by name, and the address under its
-- column name adress too.
CREATE PROCEDURE select_customer_details_on_customer(@pCustomer varchar(100)) AS
SELECT accId,custNo,customer,CASE WHEN place IS NULL THEN 'NA' ELSE place END 'Place',fstate 'State',phone 'Phone',
mobile 'Mobile',emailId 'EmailId',fax 'Fax',website 'Website',adress 'Address',openingTrays,
account 'Account',centralStNo 'CentralStNo',localStNo 'LocalStNo',district 'District',country 'Country',csb 'CSB',contactName 'Contact Name',
designation 'Designation',c.remarks 'Remark',ratetype,discount,licNo,e.employee,creditLimit,c.currencyId,cy.abvr,cy.exgrate,
c.interState,c.bankAcNo,bankName,bankIfsc,stateCode,adress
FROM customers c LEFT JOIN places p ON p.placeId=c.placeId
LEFT JOIN currencies cy ON c.currencyId=cy.currencyId LEFT JOIN states s ON s.stateId=c.stateId
LEFT JOIN districts d ON d.districtId=c.districtId LEFT JOIN countries ct ON ct.countryId=c.countryId
LEFT JOIN designations dg ON dg.designationId=c.ContactdsgnId
LEFT JOIN employees e ON c.saleManId=e.employeeId WHERE customer=@pCustomer
GO
