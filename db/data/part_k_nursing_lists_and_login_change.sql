-- The drug chart's routes and doses (Discharge Summary's nursing chart), lists that Masters 1 keeps.
INSERT INTO masters(discription,tableName,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin,caption1) VALUES('MEDICINE ROUTES','medicineRoute','routeId','froute',50,'',0,1,'Route')
INSERT INTO masters(discription,tableName,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin,caption1) VALUES('NURSING DOSES','ncDosages','dosageId','dosage',50,'',0,1,'Dose')
GO
-- Masters > Change Login Details: UserManagement under a Tag other than "fresh", "empno" or
-- "resetpwd", which leaves only its Change Login Details group enabled (a user's name and password
-- changed on his old ones); permission 11, EDIT USERS.
INSERT INTO menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) VALUES('Masters','Change Login Details',30425,'Change Login Details;UserManagement;11;edit',0,0,0,11)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) SELECT mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId FROM menubarParent WHERE displayOrder=30425
GO
