-- The menu rows of issue 16's screens (attendance, salary bills, resignation and termination,
-- staff loans, sub-contractor payments, project works), as the upgrade steps write them into
-- menubarParent, here put straight into menubar; resignation is the Tag "rsgn", termination "trmn".
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Payroll','Attendance Register',11620,'Attendance Register;EmpAttendanceRr;705;menu',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Payroll','Salary Master',11670,'Salary Master;SalaryHeads;705;menu',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Payroll','Salary to Labourer [Preparation]',11660,'Prepare Salary to Labourer;SalarySlip;705;lab',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('Payroll','Salary to Staff [Preparation]',11665,'Prepare Salary to Staff;SalarySlip;705;staf',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('HR Management','Emp Resignation',11584,'Manage Employee Resignations;EmployeeQuitRegister;71;rsgn',0,0)
INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId) VALUES('HR Management','Emp Quit Register',11585,'Manage Employee Termination/Resignsation;EmployeeQuitRegister;71;trmn',0,0)
GO
