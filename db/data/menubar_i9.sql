-- The menu rows of issue 9's purchasing screens, put straight into menubar: the payment to
-- suppliers (Tag "sup", which steps write at 12150) and the main ledger (which a step renames at
-- 12835), here at orders of their own so that those steps leave them as they are. They name
-- ACCOUNTS (12), which the step that adds menubar.permissionId reads as such.
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Accounts','Payment to Suppliers',12151,'Payment to Suppliers/Creditors;SuppliersPayment;12;sup',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Accounts','Main Ledger',12836,'MAIN LEDGER;LedgerReport;12;menu',0,0)
GO
