-- The menu rows of the insurance and evaluation screens (formName
-- 'Caption;FormClass;permissionId;mode', as the rows in src), under the hospital permission 33,
-- and what check4Deletion reads before a company is removed: the policies and vehicles that name it.
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Insurance','Insurance Companies',23510,'Insurance Companies;InsSponserCompanies;33;menu',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Insurance','Policy Rates',23520,'Insurance Policy Rates;InsPolicyRates;33;menu',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Reports','Performance Evaluation',100120,'Performance Evaluation;PerformanceEvaluation;33;menu',0,0)
INSERT INTO deletions(tableName,ids,foreignTable,msgs) VALUES('sponserCompanies','companyId;insId','policyMaster;vehicles','Policy Rates;Vehicles')
-- The cards (the first two stay when the insurance data is cleaned up) and the ways a policy's
-- rate is reckoned, in the order of the calculations enum (on service, on bill, on card period,
-- on one year).
INSERT INTO cards(fCard) VALUES('SILVER')
INSERT INTO cards(fCard) VALUES('GOLD')
INSERT INTO calculations(calculation) VALUES('ON SERVICE')
INSERT INTO calculations(calculation) VALUES('ON BILL')
INSERT INTO calculations(calculation) VALUES('ON CARD PERIOD')
INSERT INTO calculations(calculation) VALUES('ON ONE YEAR')
INSERT INTO deletions(tableName,ids,foreignTable,msgs) VALUES('policyMaster','pmId','coverages','Coverages')
-- The evaluation's default department: 0 is none, which leaves its department list on
-- '-Select One-' (without the row its Load stopped before it made the chart's bars).
INSERT INTO registryTable VALUES('dfMedicalDeptId','0')
-- The doctors' consultation terms, case sheets and letter pad (EmployeeDoctors1); under the Tag
-- "letterpad" its terms panel is closed and only the other tabs work.
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Masters','Doctors Fee',23530,'Doctors Consultation Fee;EmployeeDoctors1;33;menu',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Masters','Doctors Letter Pad',23540,'Doctors Letter Pad;EmployeeDoctors1;33;letterpad',0,0)
GO
-- OP bulk booking (AdvanceBookingBulk): a doctor's tokens of a duty date, fifty lines to a page.
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Masters','OP Bulk Booking',23550,'OP Bulk Booking;AdvanceBookingBulk;33;menu',0,0)
INSERT INTO registryTable VALUES('bookingBulkRows','50')
-- The duty session that a bulk booking's token takes (add_tockenRegister_consultregister_bulk).
INSERT INTO session(session) VALUES('GENERAL')
-- Service requests (ServiceRequest) and their types, in the order of the request page's groups;
-- the inbox page stays closed, and a request is saved without asking.
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Masters','Service Request',23560,'Service Request [Lab/X-Ray/ECG Etc];ServiceRequest;33;menu',0,0)
INSERT INTO serviceRequestType(ftype,typeId) VALUES('LAB',1)
INSERT INTO serviceRequestType(ftype,typeId) VALUES('RADIOLOGY',2)
INSERT INTO serviceRequestType(ftype,typeId) VALUES('MINOR PROCEDURES',3)
INSERT INTO serviceRequestType(ftype,typeId) VALUES('OTHER TESTS',4)
INSERT INTO serviceRequestType(ftype,typeId) VALUES('SURGERY',5)
INSERT INTO serviceRequestType(ftype,typeId) VALUES('DOCTOR',6)
INSERT INTO serviceRequestType(ftype,typeId) VALUES('ADMIT',7)
INSERT INTO registryTable VALUES('showInboxInConsulting','0')
INSERT INTO registryTable VALUES('askB4SavingHr','0')
GO
