-- The supplier's contact details by name, for the purchase order and GRN prints.
CREATE PROCEDURE select_supplierDetails_on_supplier(@pSupplier varchar(100)) AS
SELECT c.accId,c.custNo,c.customer,c.adress,c.contactName,dg.designation,c.phone,c.mobile,c.fax,c.emailId
FROM customers c LEFT JOIN designations dg ON dg.designationId=c.ContactdsgnId WHERE c.customer=@pSupplier
GO
