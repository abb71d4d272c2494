-- The menu rows of these screens (customers, item masters with the units and product names, barcodes, generic masters, users)
-- and the user-account permissions that UserManagement checks (37 new, 11 edit, 153 reset); the
-- settings the screens read, the customer and supplier numbers (as the sales settings write them
-- when a firm is set up) and the rack numbers list that ItemsManagementLocationBatch opens.
INSERT INTO permissionssParent(permissionId,permission,remarks) VALUES(11,'EDIT USERS','Edit User Login Accounts')
INSERT INTO permissionssParent(permissionId,permission,remarks) VALUES(37,'USERS','Create User Login Accounts')
INSERT INTO permissionssParent(permissionId,permission,remarks) VALUES(153,'RESET PASSWORDS','Reset Passwords of Users')
INSERT INTO permissionss(permissionId,permission,remarks) VALUES(11,'EDIT USERS','Edit User Login Accounts')
INSERT INTO permissionss(permissionId,permission,remarks) VALUES(37,'USERS','Create User Login Accounts')
INSERT INTO permissionss(permissionId,permission,remarks) VALUES(153,'RESET PASSWORDS','Reset Passwords of Users')
GO
INSERT INTO menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) VALUES('Inventory','Group Names',11154,'Add/Edit Group Names[Tab/Capsule/Syrup];Commodities;6;menu',0,0,0,6)
INSERT INTO menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) VALUES('Inventory','Brand Names',11158,'Add/Edit Brand Names;ItemGroupManagement;6;menu',0,0,0,6)
INSERT INTO menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) VALUES('Inventory','Units',11155,'Add/Edit Units;UnitManagement;6;menu',0,0,0,6)
INSERT INTO menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) VALUES('Inventory','Product Names',11159,'Add/Edit Product Names;ItemsManagementLocation;6;menu',0,0,0,6)
INSERT INTO menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) VALUES('Inventory','Opening Stock [Batch]',11163,'Opening Stock [Batch/Location];ItemsManagementLocationBatch;6;opStock',0,0,0,6)
INSERT INTO menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) VALUES('Inventory','Batches',11164,'Change/Remove Batch Details;ItemsManagementLocationBatch;6;manage',0,0,0,6)
INSERT INTO menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) VALUES('Inventory','Rate Change',11165,'Batch Rate Change;ItemsManagementLocationBatch;6;rateChange',0,0,0,6)
INSERT INTO menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) VALUES('Inventory','Barcode Printing',11166,'Barcode Printing;BarcodeManagement;6;menu',0,0,0,6)
INSERT INTO menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) VALUES('Sales','Customers',11161,'Add/Edit Customers;Customers;3;cust',0,0,0,3)
INSERT INTO menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) VALUES('Purchases','Suppliers',11162,'Add/Edit Suppliers;Customers;2;sup',0,0,0,2)
-- Masters 1 ends ';;': the start drops one trailing ';' (Tag menu;, the picker of every list), and
-- its formName holds no number but 23, from which the start sets the row's permission.
INSERT INTO menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) VALUES('Masters','Masters 1',30423,'Miscellaneous Masters;Miscellaneous;23;menu;;',0,0,0,23)
INSERT INTO menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) VALUES('Masters','Masters 2L',30422,'Masters [2 Fields];Master2FieldLocal;23;menu',0,0,0,23)
INSERT INTO menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) VALUES('Masters','Masters 3 Fields',30421,'Miscellaneous;Master3FieldLocal;23;menu',0,0,0,23)
INSERT INTO menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) VALUES('Masters','Users',30424,'User Management;UserManagement;37;fresh',0,0,0,37)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) SELECT mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId FROM menubarParent WHERE displayOrder IN(11154,11155,11158,11159,11161,11162,11163,11164,11165,11166,30421,30422,30423,30424)
GO
-- The settings these screens read that no step inserts, at the values that leave their options
-- off: no tax columns, no service/job-card/SMS/Arabic tabs, all parties listed ("*"), no default
-- country, state, city, place or group.
INSERT INTO registryTable(fentry,entryValue) VALUES('taxesFirm','0')
INSERT INTO registryTable(fentry,entryValue) VALUES('customerFull','0')
INSERT INTO registryTable(fentry,entryValue) VALUES('dfCustomerLetter','*')
INSERT INTO registryTable(fentry,entryValue) VALUES('dfNationalityId','0')
INSERT INTO registryTable(fentry,entryValue) VALUES('dfStateId','0')
INSERT INTO registryTable(fentry,entryValue) VALUES('dfCityId','0')
INSERT INTO registryTable(fentry,entryValue) VALUES('dfPlaceId','0')
INSERT INTO registryTable(fentry,entryValue) VALUES('smsServiceEnabled','0')
INSERT INTO registryTable(fentry,entryValue) VALUES('showInArabic','0')
INSERT INTO registryTable(fentry,entryValue) VALUES('phoneNoInSms','0')
INSERT INTO registryTable(fentry,entryValue) VALUES('custDebitName','Debit')
INSERT INTO registryTable(fentry,entryValue) VALUES('custCreditName','Credit')
INSERT INTO registryTable(fentry,entryValue) VALUES('printItemWise','0')
INSERT INTO registryTable(fentry,entryValue) VALUES('cessRate','0')
INSERT INTO registryTable(fentry,entryValue) VALUES('dfCommodityId','0')
INSERT INTO registryTable(fentry,entryValue) VALUES('estimate2Bill','0')
INSERT INTO registryTable(fentry,entryValue) VALUES('HideItemControls','0')
INSERT INTO registryTable(fentry,entryValue) VALUES('catalogCodeName','Catalogue No')
INSERT INTO registryTable(fentry,entryValue) VALUES('wholeSalesDealer','0')
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('custNo','C100',1,'CUSTOMER REF NO')
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('suppNo','S100',1,'SUPPLIER NO')
INSERT INTO masters2Frn(discription,tableName,keyField,mainField1,fieldSize1,foreignTable,editMin,deleteMin,notes,caption1,foreignKeyField,foreignKeyMainField,foreignKeyTable,caption2) VALUES('RACK NUMBERS','itemsshelflocations','shelflocationId','shelfLocation',100,'itemsMaster',0,1,'Rack/Shelf Number of Products within a Location','Rack No','locationId','location','locationMaster','Location')
-- The makers list that Opening Stock [Batch]'s Masters opens (Master2FieldLocal, Tag makers): a maker's
-- code, which the batch line's Mfg box takes, and name, in the order of makers' columns.
INSERT INTO masters2Local(discription,tableName,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin,caption1,subfield,subfieldType,subfieldMinSize,subfieldMaxSize,caption2) VALUES('MAKERS','makers','makerId','code',100,'itemsBatchStock',0,1,'Maker Code','maker','T',1,100,'Maker Name')
GO
-- The entries that keep a batch from being removed on the batch screen (check4Deletion reads
-- this row; without it every removal was refused).
INSERT INTO deletions(tableName,ids,foreignTable,msgs) VALUES('itemsBatchStock','batchId;batchId;batchId;batchId;batchId;batchId','salesSub;purchaseSub;salesReturnSub;purReturnSub;transferSub;receiptSub','Sales;Purchases;Sales Returns;Purchase Returns;Stock Transfers;Stock Receipts')
GO
