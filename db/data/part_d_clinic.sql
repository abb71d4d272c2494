-- The menu rows of the clinic screens (formName 'Caption;FormClass;permissionId;mode',
-- as the rows in src), under REPORTS - PATIENTS (40), since the step that adds
-- menubar.permissionId takes each row's permission from the largest number below 60 in its
-- formName (so a row carries no larger number: the lab register's close takes the slot 0).
-- Patient registration opens as the other screens open it ("newregn").
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Patients','Patient Registration',11851,'Patient Registration;PatientRegistration;40;newregn',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Patients','Patient Search',11852,'Patient Search;PatientSearch;40;menu',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Lab','Lab Billing',11853,'Lab Billing;LabMaster;40;Internal',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Lab','Lab Billing External',11854,'Lab Billing External;LabMaster;40;External',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Lab','Lab Register',11855,'Lab Register;LabSearches;40;menu;0',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Lab','Lab Tests',11856,'Lab Tests;LabTestManagement;40;menu',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Services','Radiology',11857,'Radiology;CheckUp;40;InternalRadio',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Services','Minor Procedures',11858,'Minor Procedures;CheckUp;40;InternalMinor',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Services','Other Tests',11859,'Other Tests;CheckUp;40;InternalOthers',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Services','Check-up Register',11860,'Check-up Register;CheckupSearches;40;menu',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Patients','Consultation Register',11861,'Consultation Register;ConsultationSearch;47;menu',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Patients','Patient History Details',11862,'Patient History Details;PatientHistory;40;menu',0,0)
GO
-- The patient numbers of location 1 (the next is OP101: the patient number boxes take letters, digits and '/'), the lab bill numbers, and what the
-- patient search reads at Load: the state caption, its saved options (OP; category, case, IP
-- and case-registration columns off).
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('uRpatientNo','OP100',1,'PATIENT NO')
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('labRefNo','L100',1,'LAB BILL NO')
INSERT INTO registryTable(fentry,entryValue) VALUES('ShowStateOrPcNo','State')
INSERT INTO registryTable(fentry,entryValue) VALUES('patientSettings','O;0;0;0;0')
GO
-- The registry entries of the check-up report (PDF) that no step inserts: paper moves, margins,
-- lines between its parts, column widths, captions and signatures (NA for none).
INSERT INTO registryTable(fentry,entryValue) VALUES('printHeader','1')
INSERT INTO registryTable(fentry,entryValue) VALUES('pullPaperDown','0')
INSERT INTO registryTable(fentry,entryValue) VALUES('pushPaperUp','0')
INSERT INTO registryTable(fentry,entryValue) VALUES('linesBetHeaderBodyLab','1')
INSERT INTO registryTable(fentry,entryValue) VALUES('leftMarginLab','2')
INSERT INTO registryTable(fentry,entryValue) VALUES('linesInRefNo2PatientSvc','1')
INSERT INTO registryTable(fentry,entryValue) VALUES('linesInPatient2ReferenceSvc','1')
INSERT INTO registryTable(fentry,entryValue) VALUES('topMarginSvc','50')
INSERT INTO registryTable(fentry,entryValue) VALUES('linesInReference2GroupNameSvc','1')
INSERT INTO registryTable(fentry,entryValue) VALUES('reportSignedbySvc','NA')
INSERT INTO registryTable(fentry,entryValue) VALUES('reportSignedbyNameSvc','NA')
INSERT INTO registryTable(fentry,entryValue) VALUES('reportSignedbyName2Svc','NA')
INSERT INTO registryTable(fentry,entryValue) VALUES('showLabReportVerticalLines','0')
INSERT INTO registryTable(fentry,entryValue) VALUES('winContentFontSizeSvc','10')
INSERT INTO registryTable(fentry,entryValue) VALUES('winCaptionFontSizeSvc','12')
INSERT INTO registryTable(fentry,entryValue) VALUES('reportEoeMsgSvc','End of Report')
INSERT INTO registryTable(fentry,entryValue) VALUES('spaceBetweenItemsSvc','1')
INSERT INTO registryTable(fentry,entryValue) VALUES('col1WidthSvc','40')
INSERT INTO registryTable(fentry,entryValue) VALUES('col2WidthSvc','250')
INSERT INTO registryTable(fentry,entryValue) VALUES('col3WidthSvc','150')
INSERT INTO registryTable(fentry,entryValue) VALUES('col4WidthSvc','150')
INSERT INTO registryTable(fentry,entryValue) VALUES('showCustomerLogo','0')
INSERT INTO registryTable(fentry,entryValue) VALUES('serviceReportCaption','REPORT')
GO
-- The doctor's consultation screen (Consultation): the consulting room and its bulk entry, the two
-- Tags its Load tells from the others (they keep the doctor's H flag); its service request page
-- shows only when showServiceRequestInConsulting is not 0.
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Patients','Consulting Room',11863,'Consulting Room;Consultation;40;doctorConsult',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Patients','Consulting Room - Bulk Entry',11864,'Consulting Room - Bulk Entry;Consultation;40;bulkConsult',0,0)
INSERT INTO registryTable(fentry,entryValue) VALUES('showServiceRequestInConsulting','1')
GO
