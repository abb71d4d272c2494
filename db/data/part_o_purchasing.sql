-- The menu rows of the purchasing screens, put straight into menubar: the purchase order
-- (Tag "menu") and the goods received note against an order (Tag "grn"), which a step writes into
-- menubarParent at 10435; the purchase invoice (Tag "purchase") and its return (Tag "returns"),
-- which no step lists; the latex purchases from growers (DrcPurchases, which no step lists); the payment to suppliers (Tag "sup", which steps write at 12150) and the
-- main ledger (which a step renames at 12835), here at orders of their own so that those steps
-- leave them as they are. They name PURCHASES (2) and ACCOUNTS (12), which the step that adds
-- menubar.permissionId reads as such.
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Pharmacy','Purchase Order',10434,'Purchase Order;PurchasesOrder;2;menu',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Pharmacy','Goods Received Note',10435,'Goods Received Note [GRN];PurchasesOrder;2;grn',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Pharmacy','Purchases',10436,'Purchases;Purchases;2;purchase',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Pharmacy','Purchases Return',10438,'Purchases Return;Purchases;2;returns',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Pharmacy','DRC Purchases',10437,'DRC Purchases [Latex];DrcPurchases;2;menu',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Accounts','Payment to Suppliers',12151,'Payment to Suppliers/Creditors;SuppliersPayment;12;sup',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Accounts','Main Ledger',12836,'MAIN LEDGER;LedgerReport;12;menu',0,0)
GO
-- The purchase order counter at the head office, which the order screen numbers its orders from.
IF NOT EXISTS(SELECT 1 FROM locations WHERE fentry='purOrderNo' AND locationId=1) INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('purOrderNo','PO0',1,'PURCHASE ORDER NO')
GO
-- The order's delivery and payment terms, which its masters button edits (Miscellaneous, by table).
INSERT INTO masters(discription,tableName,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin,caption1) VALUES('PURCHASE ORDER DELIVERY TERMS','porderDeliverTerm','deliverTermId','deliverterm',200,'pOrderMaster',0,1,'Delivery Term')
INSERT INTO masters(discription,tableName,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin,caption1) VALUES('PURCHASE ORDER PAYMENT TERMS','porderPaymentTerm','paymentTermId','paymentterm',200,'pOrderMaster',0,1,'Payment Term')
GO
-- The latex screen's settings that no step inserts: payments need no approval first; the
-- purchases account that a purchase and a latex settlement debit (purchaseAccId; the latex screen
-- refuses a settlement without one) and the purchase returns account that a return credits
-- (purReturnAccId), ids 4 and 5 beside SALES A/C, below the ids the steps give theirs (3, and 11
-- on); its voucher counter at the head office.
IF NOT EXISTS(SELECT 1 FROM registryTable WHERE fentry='paymentOnApprovalOnly') INSERT INTO registryTable(fentry,entryValue) VALUES('paymentOnApprovalOnly','0')
SET IDENTITY_INSERT accounts ON
INSERT INTO accounts(accId,account,formalName,akount,closingBalance,parentAccId) VALUES(4,'PURCHASE A/C','Purchases',1,0,0)
INSERT INTO accounts(accId,account,formalName,akount,closingBalance,parentAccId) VALUES(5,'PURCHASE RETURN A/C','Purchase Returns',1,0,0)
SET IDENTITY_INSERT accounts OFF
IF NOT EXISTS(SELECT 1 FROM registryTable WHERE fentry='purchaseAccId') INSERT INTO registryTable(fentry,entryValue) VALUES('purchaseAccId','4')
IF NOT EXISTS(SELECT 1 FROM registryTable WHERE fentry='purReturnAccId') INSERT INTO registryTable(fentry,entryValue) VALUES('purReturnAccId','5')
IF NOT EXISTS(SELECT 1 FROM locations WHERE fentry='voucherNo' AND locationId=1) INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('voucherNo','VR0',1,'VOUCHER NO')
GO
