-- The menu rows of the stock screens, put straight into menubar: the branch transfer
-- (Tag "transfer"), the receipt from head office or a branch ("receipt"), and the work-order
-- material issue ("issue") and return ("return"); the upgrade steps write the repack and request
-- rows into menubarParent, the repack row here put straight into menubar as well. The step that
-- adds menubar.permissionId takes each row's permission from the largest number below 60 in its
-- formName, so the work-order rows name STORE (5) and the trip row 4, which the admin holds,
-- rather than 170 and 164 (read as 17 and 16, which no user holds, and the tree left them out).
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Store','Stock Transfer',10480,'Stock Transfer;StockTransfer;5;transfer',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Store','Stock Receipt',10481,'Receipts of Stock;StockTransfer;4;receipt',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Store','Re Packing',10484,'Bulk Product to Repacking;StockTransfer;4;repack:4',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Issue-Return','Material Issue',10577,'Material Issue to Work Order;StockTransfer;5;issue:1',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Issue-Return','Material Return',10578,'Material Return from Work Order;StockTransfer;5;return:1',0,0)
GO
-- A second location for the transfers to go to, the entry counters of the transfer, receipt,
-- issue and return pages at both, and the settings that the stock screen reads that no step
-- inserts: stock is not sold or moved below zero, the default branches under their older names
-- (a step renames them and adds the transfer columns when stockTransferTo is not there yet), no
-- batch or expiry lists.
INSERT INTO locationMaster(locationId,location,faddress) VALUES(2,'BRANCH 1','Market Road')
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('TransferNo','ST0',1,'STOCK TRANSFER NO')
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('stockReceiptNo','SR0',1,'STOCK RECEIPT NO')
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('MaterialIssueNo','MI0',1,'MATERIAL ISSUE NO')
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('MaterialReturnNo','MR0',1,'MATERIAL RETURN NO')
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('TransferNo','ST0',2,'STOCK TRANSFER NO')
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('stockReceiptNo','SR0',2,'STOCK RECEIPT NO')
INSERT INTO registryTable(fentry,entryValue) VALUES('saleOnNoStock','0')
INSERT INTO registryTable(fentry,entryValue) VALUES('stockTransferReportTo','BRANCH 1')
INSERT INTO registryTable(fentry,entryValue) VALUES('stockTransferReportFrom','HEAD OFFICE')
INSERT INTO registryTable(fentry,entryValue) VALUES('expiryAlertDays','30')
INSERT INTO registryTable(fentry,entryValue) VALUES('duplicateAllowedInStockTransfer','0')
GO
-- The production trips (BakeTripMaster) as the step writes the row into menubarParent (its
-- 10593 taken there), and the trip counter that the step writes into locationsParent only.
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Mfg Trips','Trip Master',10598,'Trip Master [New Mfg Trip Etc];BakeTripMaster;4;master',0,0)
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('consumptionNo','C100',1,'RAW MATERIAL TO MFG UNIT REF#')
GO
-- The material request from a work order (the step's row at 10576 in menubarParent), and the
-- request and repacking counters that the steps write into locationsParent only.
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Issue-Return','Material Request',10579,'Material Retquest from Team;StockTransfer;5;request:1',0,0)
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('materialRequestNo','Q100',1,'Material Request Reference No')
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('rePackNo','P100',1,'REPACKING NO')
GO
-- The purchase request in general (Tag gen) and on a work order (worder), as their notices name
-- them, the work-order one with its firm after a colon as the other work-order rows (the screen
-- looks the order up for the firm in the Tag's last part); STORE (5) their permission. The request counter the general page numbers from, and the
-- reasons master that btnMasters opens (Miscellaneous by table name).
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Store','Purchase Request',10485,'Purchase Request for General Purpose [Not Related to Workorder];WoPurchaseRequest;5;gen',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Issue-Return','Purchase Request on Work Order',10580,'Purchase Request on Work Order;WoPurchaseRequest;5;worder:1',0,0)
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('purchaseReqNo','PR0',1,'PURCHASE REQUEST NO')
INSERT INTO masters(discription,tableName,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin,caption1) VALUES('PURCHASE REQUEST REASONS','wopurchaserequestreasons','reasonId','reason',100,'',0,1,'Reason')
GO
-- The settings the request's Load reads that no step inserts (a missing one ended its reading of
-- settings, and with it the reasons, employees and locations lists): no product list by catalog
-- code, no telecom department, no municipal fee on estimates, and one spacer unit before the
-- PDF's delivery details and instructions.
INSERT INTO registryTable(fentry,entryValue) VALUES('searchProductListOnCc','0')
INSERT INTO registryTable(fentry,entryValue) VALUES('telecomDeptId','0')
INSERT INTO registryTable(fentry,entryValue) VALUES('baladiyaFee2Estimate','0')
INSERT INTO registryTable(fentry,entryValue) VALUES('pRequstPdflinesFApval2Insructions','1')
INSERT INTO registryTable(fentry,entryValue) VALUES('pRequestPdflinesprodList2delivery','1')
GO
-- The stages of a purchase request (WoPurchaseRequest lists each stage's employees by these permission
-- names and enables a stage for a user who holds it), numbered on from the help centre's 501-514.
INSERT INTO permissionssParent(permissionId,permission,remarks) VALUES(515,'PURCHASE REQUEST - ORIGINATOR','Raising a Purchase Request')
INSERT INTO permissionssParent(permissionId,permission,remarks) VALUES(516,'PURCHASE REQUEST - CHECKING','Checking of Purchase Requests')
INSERT INTO permissionssParent(permissionId,permission,remarks) VALUES(517,'PURCHASE REQUEST - OVER-CHECKING','Over-Checking of Purchase Requests')
INSERT INTO permissionssParent(permissionId,permission,remarks) VALUES(518,'PURCHASE REQUEST - APPROVAL','Finance Approval of Purchase Requests')
INSERT INTO permissionssParent(permissionId,permission,remarks) VALUES(519,'PURCHASE REQUEST - FINAL APPROVAL','Passing of Purchase Requests')
INSERT INTO permissionss(permissionId,permission,remarks) VALUES(515,'PURCHASE REQUEST - ORIGINATOR','Raising a Purchase Request')
INSERT INTO permissionss(permissionId,permission,remarks) VALUES(516,'PURCHASE REQUEST - CHECKING','Checking of Purchase Requests')
INSERT INTO permissionss(permissionId,permission,remarks) VALUES(517,'PURCHASE REQUEST - OVER-CHECKING','Over-Checking of Purchase Requests')
INSERT INTO permissionss(permissionId,permission,remarks) VALUES(518,'PURCHASE REQUEST - APPROVAL','Finance Approval of Purchase Requests')
INSERT INTO permissionss(permissionId,permission,remarks) VALUES(519,'PURCHASE REQUEST - FINAL APPROVAL','Passing of Purchase Requests')
GO
