-- The patient statuses that the code names by number (PatientStatus, patientStatus) or
-- by text (Room Allotment's Admitted, Admitted-RNA and Admitted-XX, the discharge summary's
-- Discharged): a hospital keeps them at the first start (step roomstay2OK deletes those above 3
-- only where the firm is no hospital).
INSERT INTO patientStatus(statusId,fstatus) VALUES(0,'Unregistered')
INSERT INTO patientStatus(statusId,fstatus) VALUES(1,'Registered-OP')
INSERT INTO patientStatus(statusId,fstatus) VALUES(2,'Consulted')
INSERT INTO patientStatus(statusId,fstatus) VALUES(13,'Admitted-RNA')
INSERT INTO patientStatus(statusId,fstatus) VALUES(14,'Admitted')
INSERT INTO patientStatus(statusId,fstatus) VALUES(15,'Re-Admitted')
INSERT INTO patientStatus(statusId,fstatus) VALUES(16,'Admitted-C/W')
INSERT INTO patientStatus(statusId,fstatus) VALUES(17,'Admitted-ICU')
INSERT INTO patientStatus(statusId,fstatus) VALUES(18,'Admitted-L/R')
INSERT INTO patientStatus(statusId,fstatus) VALUES(19,'Admitted-V/R')
INSERT INTO patientStatus(statusId,fstatus) VALUES(20,'Admitted-O/W')
INSERT INTO patientStatus(statusId,fstatus) VALUES(49,'Discharged')
INSERT INTO patientStatus(statusId,fstatus) VALUES(50,'Re-OP')
INSERT INTO patientStatus(statusId,fstatus) VALUES(51,'Referred')
INSERT INTO patientStatus(statusId,fstatus) VALUES(52,'Expired')
INSERT INTO patientStatus(statusId,fstatus) VALUES(53,'Registered-IP')
INSERT INTO patientStatus(statusId,fstatus) VALUES(54,'Not Reported')
GO
-- The doctors' categories (departments of medicine), the firm's own list, edited in Masters 1;
-- AYURVEDA, whose doctors the IP consultation timetable lists by that name.
INSERT INTO masters(discription,tableName,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin,caption1) VALUES('DOCTOR CATEGORIES','categories','categoryId','category',100,'doctors',0,1,'Category')
INSERT INTO categories(category) VALUES('AYURVEDA')
GO
-- The fee statuses of a token, by the number the code gives each (DbModule.feeMode): the OP
-- reference list shows a booking with its status's acronym and lists none without one.
INSERT INTO feeStatus(acronym,statusId) VALUES('FC',1)
INSERT INTO feeStatus(acronym,statusId) VALUES('NC',2)
INSERT INTO feeStatus(acronym,statusId) VALUES('RF',3)
INSERT INTO feeStatus(acronym,statusId) VALUES('IP',4)
INSERT INTO feeStatus(acronym,statusId) VALUES('CF',5)
INSERT INTO feeStatus(acronym,statusId) VALUES('FF',6)
INSERT INTO feeStatus(acronym,statusId) VALUES('UX',7)
GO
