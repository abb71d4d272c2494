-- The menu rows of these screens (attendance, salary bills, resignation and termination,
-- staff loans, sub-contractor payments, project works), as the upgrade steps write them into
-- menubarParent, here put straight into menubar; resignation is the Tag "rsgn", termination "trmn".
-- The step that adds menubar.permissionId takes each row's permission from the largest number
-- below 60 in its formName, so these rows name EMPLOYEES (24) and ACCOUNTS (12), which it reads
-- as such, rather than 705/71/702/703 (read as 7); the salary bills sit at 11661/11666 because a
-- step deletes the menubar rows 11660 and 11665.
-- Then the employee statuses: the quit register lets an employee between On Probation and On Annual
-- Leave (the steps add 4 Re Joined) resign, and sets Resigned, Terminated or Expired.
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Payroll','Attendance Register',11620,'Attendance Register;EmpAttendanceRr;24;menu',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Payroll','Salary Master',11670,'Salary Master;SalaryHeads;24;menu',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Payroll','Salary to Labourer [Preparation]',11661,'Prepare Salary to Labourer;SalarySlip;24;lab',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Payroll','Salary to Staff [Preparation]',11666,'Prepare Salary to Staff;SalarySlip;24;staf',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('HR Management','Emp Resignation',11584,'Manage Employee Resignations;EmployeeQuitRegister;24;rsgn',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('HR Management','Emp Quit Register',11585,'Manage Employee Termination/Resignsation;EmployeeQuitRegister;24;trmn',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('HR Management','Employee Loans',11586,'Employee Loan Register;EmployeeLoanRegister;24;menu',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Project Works','New Project',10051,'Add/Edit Project Works;WorkOrder;12;worder',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Project Works','Sub Work - Payment Due',10057,'Sub Work - Payment to Sub Contrator[Set Payment Eligibility];WorkAssignmentDirectPay;12;eligibility',0,0)
GO
INSERT INTO empStatus(statusId,statuse) VALUES(1,'On Probation')
INSERT INTO empStatus(statusId,statuse) VALUES(2,'Working')
INSERT INTO empStatus(statusId,statuse) VALUES(3,'On Leave')
INSERT INTO empStatus(statusId,statuse) VALUES(5,'On Annual Leave')
INSERT INTO empStatus(statusId,statuse) VALUES(6,'Resigned')
INSERT INTO empStatus(statusId,statuse) VALUES(7,'Terminated')
INSERT INTO empStatus(statusId,statuse) VALUES(8,'Expired')
GO
-- The cash account, accId 1, that the journal rows of payments credit and that employees.salaryAcId
-- names by default (the step that adds it sets it to 1); the payslips list each employee with it.
SET IDENTITY_INSERT accounts ON
INSERT INTO accounts(accId,account,formalName,akount,closingBalance,parentAccId) VALUES(1,'CASH','Cash',1,0,0)
SET IDENTITY_INSERT accounts OFF
GO
-- The salary account that a staff or labourer payment debits: salaryAcId, which the step that adds
-- the payroll writes as 51, an id no step gives; an indirect expense, as the steps file theirs.
SET IDENTITY_INSERT accounts ON
INSERT INTO accounts(accId,account,mainHeadId,subHeadId,balancePeriod,balanceNature,balanceType,accountType,closingBalance,parentAccId,formalName,akount,catId) VALUES(51,'SALARY A/C',65,0,2,2,1,2,0,0,'Salaries',1,1)
SET IDENTITY_INSERT accounts OFF
GO
-- The service-paid account that a sub-contractor's dues debit (WorkAssignmentDirectPay): the steps
-- only update this key (to the accounts they add), so it is here before them.
INSERT INTO registryTable(fentry,entryValue) VALUES('servicePaidId','0')
GO
-- The payroll and quit register stage permissions that SalarySlip and EmployeeQuitRegister check by name
-- (no row held them, so a labourer's bill lost its Final Approval tab and no stage listed an employee).
INSERT INTO permissionssParent(permissionId,permission,remarks) VALUES(530,'PAYROLL PREPARATION','Preparation of Salary Bills')
INSERT INTO permissionssParent(permissionId,permission,remarks) VALUES(531,'PAYROLL FINAL APPROVAL','Checking, Approval and Final Approval of Salary Bills')
INSERT INTO permissionssParent(permissionId,permission,remarks) VALUES(532,'RSGN/TERMN FINAL APPROVAL','Checking and Approval of Resignations and Terminations')
INSERT INTO permissionss(permissionId,permission,remarks) VALUES(530,'PAYROLL PREPARATION','Preparation of Salary Bills')
INSERT INTO permissionss(permissionId,permission,remarks) VALUES(531,'PAYROLL FINAL APPROVAL','Checking, Approval and Final Approval of Salary Bills')
INSERT INTO permissionss(permissionId,permission,remarks) VALUES(532,'RSGN/TERMN FINAL APPROVAL','Checking and Approval of Resignations and Terminations')
GO
