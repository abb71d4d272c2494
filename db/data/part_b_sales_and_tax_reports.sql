-- The menu rows of the reports, as the upgrade steps write them into menubarParent, here put straight into
-- menubar: the tax registers (VatSalesReport) for sales, purchases and their returns (a Tag without "sale" is the
-- purchase side, one with "return" the return side) and the transaction summary. The step that adds
-- menubar.permissionId takes each row's permission from the largest number below 60 in its formName, so these rows
-- name SALES (3), PURCHASES (2) and ACCOUNTS (12) rather than 615 and 36.
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Taxes Report','Sales Register',30741,'Sales Tax Register;VatSalesReport;3;sale',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Taxes Report','Sales Return Register',30742,'Sales Return Register[Bill Wise];VatSalesReport;3;salereturn',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Taxes Report','Purchase Register',30743,'Purchases Tax Register;VatSalesReport;2;purchase',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Taxes Report','Purchase Return Register',30744,'Purchases Returns Register;VatSalesReport;2;purreturn',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Voucher Entries','Transaction Summary',12631,'Transaction Summary;TransactionSummary;12;menu',0,0)
GO
-- The multi-item quantity reports (ItemMultiWiseReport): a Tag with "sales" lists customers and sales, any other
-- suppliers and purchases.
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Stock Reports','Sales [Multi Item]',10741,'Sales [Multi Item Quantity Wise Report];ItemMultiWiseReport;3;sales',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Stock Reports','Purchases [Multi Item]',10742,'Purchases [Multi Item Quantity Wise Report];ItemMultiWiseReport;2;purchase',0,0)
GO
-- The default account category that the transaction summary's Load looks up (none: both category lists start at
-- -Select One-).
INSERT INTO registryTable(fentry,entryValue) VALUES('dfA/cCatId','0')
-- The account category that the steps file every account under (accountVsCategory's catId 1), the one
-- that the summary's lists offer and its search needs chosen (the report names it GENERAL).
INSERT INTO accountCategories(fcategory,catId) VALUES('GENERAL',1)
GO
-- The sales registers (SalesReport), one row a Tag its Load handles: all bills, normal sales, estimates, deliveries and
-- their returns, quotations and orders.
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Sales','Sales Register',10743,'Sales Report;SalesReport;3;menu',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Sales','Sales Report',10744,'Sales Report;SalesReport;3;menuNormalSales',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Sales','Estimate Report',10745,'Estimate Report;SalesReport;3;menuSalesEstimate',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Sales','Delivery Report',10746,'Delivery Report;SalesReport;3;menuSalesDelivery',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Sales','Delivery Return Report',10747,'Delivery Return Report;SalesReport;3;menuReturnsDelivery',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Sales','Quotations/Sales Order',10748,'Quotations/Sales Order;SalesReport;3;menuSalesQtn',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Sales','Sales Orders',10749,'Sales Orders;SalesReport;3;menuSalesOdr',0,0)
GO
