-- The menu rows of issue 10's stock screens, put straight into menubar: the branch transfer
-- (Tag "transfer"), the receipt from head office or a branch ("receipt"), and the work-order
-- material issue ("issue") and return ("return"); the upgrade steps write the repack and request
-- rows into menubarParent themselves.
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Store','Stock Transfer',10480,'Stock Transfer;StockTransfer;5;transfer',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Store','Stock Receipt',10481,'Receipts of Stock;StockTransfer;4;receipt',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Issue-Return','Material Issue',10577,'Material Issue to Work Order;StockTransfer;170;issue:1',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Issue-Return','Material Return',10578,'Material Return from Work Order;StockTransfer;170;return:1',0,0)
GO
