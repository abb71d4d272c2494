-- The menu rows of the inpatient screens (formName 'Caption;FormClass;permissionId;mode',
-- as the rows in src). The admission and discharge registers take the Tag "Admission" or
-- "Discharge", which the register reads as its page type; the bed board is a read-only view under
-- any other Tag and marks a clicked bed vacant under "Cleaning". The patient-number and patient
-- captions that the IP register shows on its labels and grid headers; the yoga department whose
-- therapists the consultation timetable lists, and its patient list refreshed by hand (0 minutes).
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('In Patient','IP Register',11741,'IP Register;IpRegister;47;menu',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('In Patient','Admission Register',11742,'Admission Register;RoomAllotmentSearch;47;Admission',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('In Patient','Discharge Register',11743,'Discharge Register;RoomAllotmentSearch;47;Discharge',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('In Patient','Bed Status',11744,'Bed Status;RoomAllotmentSearchVisual;47;menu',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('In Patient','Bed Cleaning',11745,'Bed Cleaning;RoomAllotmentSearchVisual;47;Cleaning',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('In Patient','IP Consultation Time',11746,'IP Consultation Timetable;IpConsultationTime;47;menu',0,0)
INSERT INTO registryTable VALUES('PatientNoCaption','Patient#')
INSERT INTO registryTable VALUES('PatientCaption','Patient')
INSERT INTO registryTable VALUES('yogaDeptId','91')
INSERT INTO registryTable VALUES('refreshPatientListLabMints','0')
INSERT INTO departments(deptId,department,divisionId,slNo) VALUES(91,'YOGA',0,91)
GO
-- Room allotment: the Tag "allotment" admits and allots, any other Tag opens it to vacate. Its
-- print settings and the IP number counter of the office (the patient statuses: part_i_patient_statuses_and_lists.sql).
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('In Patient','Room Allotment',11747,'Room Allotment;RoomAllotment;47;allotment',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('In Patient','Room Vacating',11748,'Room Vacating;RoomAllotment;47;vacate',0,0)
INSERT INTO registryTable VALUES('roomDeptPrintContinously','0')
INSERT INTO registryTable VALUES('roomDeptWinPrintBill','1')
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('IPNo','IP0',1,'IP NO')
-- The nursing room (NurInstructionMaster): its queue, actions, walk-ins and payments under the Tag
-- "menu", its print settings under "settings"; the prescription numbers its walk-ins take.
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('In Patient','Nursing Room',11749,'Nursing Room;NurInstructionMaster;47;menu',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('In Patient','Nursing Room Settings',11750,'Nursing Room Settings;NurInstructionMaster;47;settings',0,0)
INSERT INTO locations(fentry,entryValue,locationId,particulars) VALUES('prescriptionNo','PR0',1,'PRESCRIPTION NO')
GO
-- The discharge summary (DischargeSummary) under the Tag "discharge": a stay's summary written,
-- kept in the discharge register and printed; saving it with the status Discharged discharges the
-- patient. Its save prompt setting, which its Load reads first.
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('In Patient','Discharge Summary',11759,'Discharge Summary;DischargeSummary;47;discharge',0,0)
INSERT INTO registryTable VALUES('askB4SavingHp','0')
GO
