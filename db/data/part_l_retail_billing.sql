-- The menu rows of the retail billing screen RetailSales in the Tag modes that its code
-- handles (formName 'Caption;FormClass;permissionId;mode', as the rows in src), and the number
-- series of location 1 that it reads and no step inserts (numbers only: the step that adds
-- slNoStartAt starts every series' serial at its first character). The step that adds
-- menubar.permissionId takes the largest number below 60 in each formName, so these name SALES
-- (3) and no other digits; they stand beside the display orders that the steps rewrite
-- (11105-11114, 10477) so that those steps' permission 700/632 rows do not replace them.
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Sales','R/Sales [GST Billing]',10470,'Billing [Retail Sales - GST Billing];RetailSales;3;normalSales',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Sales','W/Sales [GST Billing]',10471,'Billing [Whole Sales - GST Billing];RetailSales;3;normalSalesWs',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Sales','Returns [R/S]',10472,'Sales Returns;RetailSales;3;normalReturnsSales',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Sales','Returns [W/S]',10473,'Sales Returns [W/S];RetailSales;3;normalReturnsWs',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Sales','Delivery Notes',10474,'Delivery Notes;RetailSales;3;normalSalesdelivery',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Sales','Quotations [R/S]',10476,'Issue Quotations before Sales;RetailSales;3;normalSalesRqtn',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Estimates','Estimate [R/S]',11101,'Retails Sales Estimate;RetailSales;3;normalSalesEstimate',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Estimates','Estimate [W/S]',11102,'Whole Sales Estimate;RetailSales;3;normalSalesWsEstimate',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Estimates','Estimate To Bill [R/S]',11103,'Estimate to Retail Bill;RetailSales;3;normalSalesE2RB',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Estimates','Estimate To Bill [W/S]',11104,'Estimate to Wholesale Bill;RetailSales;3;normalSalesWsE2WB',0,0)
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('billNo','100000',1,'SALES BILL NO')
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('EstimateNo','500000',1,'ESTIMATE NO')
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('careOfCode','0',1,'CARE OF CODE')
-- The lines that a new bill's grid offers (RetailSales reads it into g1.RowCount).
INSERT INTO registryTable VALUES('salesRowCount','100')
-- The sales account that the bills post to (salesAccId; a bill is refused without it). Id 2, as
-- step 22 reseeds accounts to 2, after CASH (1) and this, before it adds MAIN INCOME A/C (3).
SET IDENTITY_INSERT accounts ON
INSERT INTO accounts(accId,account,formalName,akount,closingBalance,parentAccId) VALUES(2,'SALES A/C','Sales',1,0,0)
SET IDENTITY_INSERT accounts OFF
INSERT INTO registryTable VALUES('salesAccId','2')
-- The payment modes that the bills test by name (CASH, and CHEQUE, which the bill page leaves
-- out); a step keeps the modes up to 5 and adds 6 to 8 after them.
SET IDENTITY_INSERT paymentModes ON
INSERT INTO paymentModes(paymentModeId,paymentMode) VALUES(1,'CASH')
INSERT INTO paymentModes(paymentModeId,paymentMode) VALUES(2,'CHEQUE')
SET IDENTITY_INSERT paymentModes OFF
-- The returns pages: the credit-note series that Sales_Load numbers a return from, and the
-- account a return debits (salesReturnAccId; here the sales account, which the return reverses).
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('creditNoteNo','700000',1,'CREDIT NOTE NO')
-- The delivery notes', quotations' and sales orders' series (getEntryNoKey), which the steps
-- start in locationsparent as D100, Q0 and S100 (the orders' copied to locations when missing);
-- numbers of digits here, as a number of letters and digits needs its S# position set.
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('deliveryNo','300000',1,'DELIVERY NOTE NO')
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('quotnRefNo','400000',1,'QUOTATION REF NO')
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('saleOrderNo','600000',1,'SALES ORDER NO')
INSERT INTO registryTable VALUES('salesReturnAccId','2')
-- The sector pages of the same screen that Sales_Load lays out by Tag: the pharmacy's bills to
-- in-patients (their prescriptions in the side list, the cash counter) and to outside patients,
-- and the hotel's bills to guests (the first at 10469: Sales Options[H] clears 10478 on each save).
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Pharmacy','Sales [I]',10469,'Pharmacy - Sales [I];RetailSales;3;hosIntSales',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Pharmacy','Sales [E]',10479,'Pharmacy - Sales [E];RetailSales;3;hosExtSales',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Sales','Hotel Billing',10482,'Hotel Billing;RetailSales;3;hotelSales',0,0)
