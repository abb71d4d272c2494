-- The menu rows of these screens: the lab print settings (PrinterSettingsLab, whose close
-- splits its Tag on ';') under REPORTS - PATIENTS (40), since the step that adds menubar.permissionId
-- takes each row's permission from the largest number below 60 in its formName; then the registry
-- entries that its Load reads through select_entryValue, its OK writes back and no
-- upgrade step adds.
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Lab','Lab Print Settings',11701,'Lab Print Settings;PrinterSettingsLab;40;menu',0,0)
GO
INSERT INTO registryTable(fentry,entryValue) VALUES('serviceLabPatient','Name;MR No;2')
INSERT INTO registryTable(fentry,entryValue) VALUES('showLabReportPatientNo','1')
INSERT INTO registryTable(fentry,entryValue) VALUES('showInsuranceInLab','0')
INSERT INTO registryTable(fentry,entryValue) VALUES('showSexAgeInLab','1')
INSERT INTO registryTable(fentry,entryValue) VALUES('showBorderLabReport','0')
INSERT INTO registryTable(fentry,entryValue) VALUES('showDoctorInPrint','1')
INSERT INTO registryTable(fentry,entryValue) VALUES('border2TopMarginLabReport','2')
INSERT INTO registryTable(fentry,entryValue) VALUES('border2BottomLabReport','2')
INSERT INTO registryTable(fentry,entryValue) VALUES('border2LeftMarginLabReport','2')
INSERT INTO registryTable(fentry,entryValue) VALUES('labSettings','0;20;1;0;0;0;0;0;10;50;150;160;450;550;560;0;0;0')
GO
-- The patient bills and payments (BillPreperation) under In Patient, CONSULATATION DETAILS (47)
-- as its neighbours; its Tag "menu" is the payment page (the admission-balance and discharge
-- pages are the Tags "Admission" and "Discharge", as RoomAllotmentSearch reads them). Then the
-- captions, print switches and accounts that its Load, receipts and report read and no upgrade
-- step adds.
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('In Patient','Bill Preperation',11751,'Patient Bills and Payments;BillPreperation;47;menu',0,0)
GO
INSERT INTO registryTable(fentry,entryValue) VALUES('labelTotalPayable','Total Payable')
INSERT INTO registryTable(fentry,entryValue) VALUES('labelTotalPaid','Total Paid')
INSERT INTO registryTable(fentry,entryValue) VALUES('labelCurrentPayment','Current Payment')
INSERT INTO registryTable(fentry,entryValue) VALUES('labelChargesRemittanceReport','Charges & Remittances')
INSERT INTO registryTable(fentry,entryValue) VALUES('labelChargesOnlyReport','Charges')
INSERT INTO registryTable(fentry,entryValue) VALUES('labelRemittanceOnlyReport','Remittances')
INSERT INTO registryTable(fentry,entryValue) VALUES('paymentCaption','Charges & Remittances')
INSERT INTO registryTable(fentry,entryValue) VALUES('paymentBillCaption','RECEIPT')
INSERT INTO registryTable(fentry,entryValue) VALUES('paymentDeptName','CASH COUNTER')
INSERT INTO registryTable(fentry,entryValue) VALUES('paymentParticulars','Received with thanks')
INSERT INTO registryTable(fentry,entryValue) VALUES('ShowPinOrPbNo','0')
INSERT INTO registryTable(fentry,entryValue) VALUES('showDiscountInCash','1')
INSERT INTO registryTable(fentry,entryValue) VALUES('showInsuranceInCash','1')
INSERT INTO registryTable(fentry,entryValue) VALUES('showSexAgeInCash','1')
-- The billing printer, which the bills, token slips and receipts print to only when it is set
-- (no screen sets it): the machine's default printer, PDF.
INSERT INTO registryTable(fentry,entryValue) VALUES('billingPrinter','PDF')
INSERT INTO registryTable(fentry,entryValue) VALUES('askB4SavingHr','0')
GO
-- The About box (AboutBox1, permission 1 as the step's About row names it) and the employee duty
-- register (DutyRegisterBulk) under EMPLOYEES (24), as the step that renames row 11530 names them;
-- the bill and receipt numbers (MasterEntryNos) under USERS (37), the permission its help link checks;
-- new rooms (RoomManagement) under In Patient, CONSULATATION DETAILS (47) as its neighbours; the
-- service names (ServiceNames) and the patients' insurance coverage (InsPatientCoverage) under 33 as
-- the service request's and insurance rows, and so the utilization report (InsPatientSearch); new employees (EmployeeMaster, Tag "normal" as its help
-- link sets it) under EMPLOYEES (24).
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('BACK UP','About',11702,'About [Copyright & Distributor Co];AboutBox1;1;about',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Payroll','Employee Duty Register',11703,'Employee Duty Register;DutyRegisterBulk;24;menu',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Settings','Bill/Receipt No',11704,'Bill/Receipt No;MasterEntryNos;37;menu',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('In Patient','New Room',11705,'Room Management;RoomManagement;47;menu',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Service','Service Names',11706,'Service Names;ServiceNames;33;menu',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Insurance','Patient Coverage',11707,'Patient Coverage;InsPatientCoverage;33;menu',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Insurance','Utilization Reports',11709,'Utilization Reports;InsPatientSearch;33;menu',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Payroll','Employee Master',11708,'Employee Master;EmployeeMaster;24;normal',0,0)
GO
-- The permissions that the help centre links (HospitalHelp) check by name and no other row or step has,
-- numbered 501 on (below the highest first id, so that steps numbering on from the highest keep their ids);
-- the start grants them to users 1 and 2. Then its menu row under BACK UP beside the About box (permission 1 as its row).
INSERT INTO permissionssParent(permissionId,permission,remarks) VALUES(501,'ADVANCE BOOKING','Advance Booking of OP Tokens')
INSERT INTO permissionssParent(permissionId,permission,remarks) VALUES(502,'BILL PREPERATION','Patient Bills and Payments')
INSERT INTO permissionssParent(permissionId,permission,remarks) VALUES(503,'CHECKUP DETAILS','Radiology and Other Check-ups')
INSERT INTO permissionssParent(permissionId,permission,remarks) VALUES(504,'COMPLAINT MANAGEMENT','Complaints, Findings, History and Diagnosis Lists')
INSERT INTO permissionssParent(permissionId,permission,remarks) VALUES(505,'CONSULTING ROOM','Consultation by Doctors')
INSERT INTO permissionssParent(permissionId,permission,remarks) VALUES(506,'INVENTORY MANAGEMENT','Product Groups and Names')
INSERT INTO permissionssParent(permissionId,permission,remarks) VALUES(507,'LAB DETAILS','Lab Billing and Reports')
INSERT INTO permissionssParent(permissionId,permission,remarks) VALUES(508,'LAB MANAGEMENT','Lab Test Names')
INSERT INTO permissionssParent(permissionId,permission,remarks) VALUES(509,'MEDICINE LIST','Medicines of a Department')
INSERT INTO permissionssParent(permissionId,permission,remarks) VALUES(510,'PERMISSION SETTINGS','Permissions of Users')
INSERT INTO permissionssParent(permissionId,permission,remarks) VALUES(511,'REGISTRATION','Patient Registration')
INSERT INTO permissionssParent(permissionId,permission,remarks) VALUES(512,'ROOM ALLOTMENT','Room Allotment and Discharge')
INSERT INTO permissionssParent(permissionId,permission,remarks) VALUES(513,'ROOM MANAGEMENT','Rooms and Beds')
INSERT INTO permissionssParent(permissionId,permission,remarks) VALUES(514,'SERVICE DETAILS','Service Names and Requests')
INSERT INTO permissionss(permissionId,permission,remarks) VALUES(501,'ADVANCE BOOKING','Advance Booking of OP Tokens')
INSERT INTO permissionss(permissionId,permission,remarks) VALUES(502,'BILL PREPERATION','Patient Bills and Payments')
INSERT INTO permissionss(permissionId,permission,remarks) VALUES(503,'CHECKUP DETAILS','Radiology and Other Check-ups')
INSERT INTO permissionss(permissionId,permission,remarks) VALUES(504,'COMPLAINT MANAGEMENT','Complaints, Findings, History and Diagnosis Lists')
INSERT INTO permissionss(permissionId,permission,remarks) VALUES(505,'CONSULTING ROOM','Consultation by Doctors')
INSERT INTO permissionss(permissionId,permission,remarks) VALUES(506,'INVENTORY MANAGEMENT','Product Groups and Names')
INSERT INTO permissionss(permissionId,permission,remarks) VALUES(507,'LAB DETAILS','Lab Billing and Reports')
INSERT INTO permissionss(permissionId,permission,remarks) VALUES(508,'LAB MANAGEMENT','Lab Test Names')
INSERT INTO permissionss(permissionId,permission,remarks) VALUES(509,'MEDICINE LIST','Medicines of a Department')
INSERT INTO permissionss(permissionId,permission,remarks) VALUES(510,'PERMISSION SETTINGS','Permissions of Users')
INSERT INTO permissionss(permissionId,permission,remarks) VALUES(511,'REGISTRATION','Patient Registration')
INSERT INTO permissionss(permissionId,permission,remarks) VALUES(512,'ROOM ALLOTMENT','Room Allotment and Discharge')
INSERT INTO permissionss(permissionId,permission,remarks) VALUES(513,'ROOM MANAGEMENT','Rooms and Beds')
INSERT INTO permissionss(permissionId,permission,remarks) VALUES(514,'SERVICE DETAILS','Service Names and Requests')
GO
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('BACK UP','Help Centre',11710,'Help Centre;HospitalHelp;1;menu',0,0)
GO
