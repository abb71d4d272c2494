-- The menu rows that Clean Up's Inventory tick marks on its menu list: with @pInv 'Y' every row but
-- the hospital's (the main menus that its Remove Menubar Parent takes out, and this menu's own
-- In Patient, Lab, Patients and Services), else every row
CREATE PROCEDURE create_menuBar_from_menuBarParent_for_clean_up(@pInv char(1)) AS
IF @pInv='Y'
    SELECT displayOrder FROM menuBarParent WHERE mainMenu NOT IN ('Registration','Phone/Online Booking','Casualty','ICU','OP Room','In Patients','Dr Helper','Laboratory','Radiology','Minor Procedures','Other Tests','Operation Theatre','Anaesthesia','Discharges','Rooms & Allotment','Insurance','Duty Register','Reports - Patients','Birth Register','Death Register','Cash Counter','In Patient','Lab','Patients','Services') ORDER BY displayOrder
ELSE
    SELECT displayOrder FROM menuBarParent ORDER BY displayOrder
GO
