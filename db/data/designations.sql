-- The designations and the department that a hospital's set-up (CleanUpData, full hospital) writes,
-- which the employee screens list and the doctors' lists find by name (DOCTOR); the help centre's
-- guide has a new doctor take DOCTOR under MEDICAL. The steps add LABOUR and SALESMAN after them.
INSERT INTO designations(designation,acronym) VALUES('DOCTOR','DR')
INSERT INTO designations(designation,acronym) VALUES('TEMP DOCTOR','TEMP DR')
INSERT INTO designations(designation,acronym) VALUES('NURSE','NURSE')
INSERT INTO designations(designation,acronym) VALUES('HR MANAGER','HR MANAGER')
INSERT INTO designations(designation,acronym) VALUES('SYSTEM ADMINISTRATOR','SYS ADMIN')
INSERT INTO designations(designation,acronym) VALUES('PHARMACYST','PHARMA')
INSERT INTO designations(designation,acronym) VALUES('LAB TECHNICIAN','LABTECH')
INSERT INTO designations(designation,acronym) VALUES('ATTENDER','ATNDR')
INSERT INTO designations(designation,acronym) VALUES('RADIOLOGIST','RDLGST')
INSERT INTO designations(designation,acronym) VALUES('X-RAY TECHNICIAN','X-RAYTECH')
INSERT INTO designations(designation,acronym) VALUES('NURSING ASSISTANT','NURASST')
INSERT INTO designations(designation,acronym) VALUES('NURSING SUPT','NURSUPT')
INSERT INTO designations(designation,acronym) VALUES('DRIVER','DRIVER')
INSERT INTO designations(designation,acronym) VALUES('PEON','PEON')
INSERT INTO designations(designation,acronym) VALUES('SECURITY STAFF','SECURITY')
INSERT INTO departments(deptId,department,slNo,divisionId) VALUES(1,'MEDICAL',1,3)
GO
