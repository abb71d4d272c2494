-- The menu rows of the tool-rent and gas-cylinder screens (formName
-- 'Caption;FormClass;permissionId;mode', as the rows in src), and what these screens read that
-- no step inserts: the issue, receipt and cylinder entry numbers of location 1, the money format
-- and customer-list settings, the size and weight of the reports' content (size 0 prints no
-- text), and the cylinder statuses that the cylinder screen tests for (1 and 6 may go back to
-- the supplier; a receipt sets 1, a return 4, a removed receipt 3).
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Rent A Tool','Issue & Returns',11255,'Issue && Return of Items;RentIssueMaster;6;menu',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Rent A Tool','Item History',11256,'Item History and Customer Statement;RentItemHistory;6;menu',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Gas Agency','Empty Cylinders',11260,'Empty Cylinder Receipt and Return;GasCylinderReceiveReturn;3;menu',0,0)
INSERT INTO menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) VALUES('Rent A Tool','Item History',11256,'Item History and Customer Statement;RentItemHistory;6;menu',0,0,0,6)
INSERT INTO menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) VALUES('Gas Agency','Empty Cylinders',11260,'Empty Cylinder Receipt and Return;GasCylinderReceiveReturn;3;menu',0,0,0,3)
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('rentIssueNo','R0',1,'RENT & LEASE ISSUE Ref No')
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('receiptNo','RC0',1,'RECEIPT NO')
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('cylReceiptNo','ECR0',1,'EMPTY CYLINDER RECEIPT NO')
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('cylReturnNo','ECS0',1,'EMPTY CYLINDER RETURN NO')
INSERT INTO registryTable VALUES('paisaHas2DigitsOnly','1')
INSERT INTO registryTable VALUES('showCustomerListOnLetter','0')
INSERT INTO registryTable VALUES('reportContentSize','9')
INSERT INTO registryTable VALUES('reportContentBold','0')
-- The main income account, which the rent screen posts advances and rent to and refuses to save
-- without: the upgrade step in DbModule2.Step22.cs renames hospitalAccId to mainIncAccId after it reseeds
-- accounts to 2 and adds MAIN INCOME A/C, which SQL Server numbers 3.
INSERT INTO registryTable VALUES('hospitalAccId','3')
-- The accounts that the cylinder screen posts rent and cap charges to: collected from customers on a
-- receipt, paid to suppliers on a return. No step adds them or an account of their own, so they
-- name the main income account, where the rent screen posts its rent.
INSERT INTO registryTable VALUES('cylinderRentCollectedId','3')
INSERT INTO registryTable VALUES('capChargesCollectedId','3')
INSERT INTO registryTable VALUES('cylinderRentPaidId','3')
INSERT INTO registryTable VALUES('capChargesPaidId','3')
INSERT INTO cylinderStatus(fstatus,statusId) VALUES('E',1)
INSERT INTO cylinderStatus(fstatus,statusId) VALUES('F',2)
INSERT INTO cylinderStatus(fstatus,statusId) VALUES('C',3)
INSERT INTO cylinderStatus(fstatus,statusId) VALUES('S',4)
INSERT INTO cylinderStatus(fstatus,statusId) VALUES('P',6)
GO
