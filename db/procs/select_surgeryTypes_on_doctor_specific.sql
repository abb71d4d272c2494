-- Service Request's SURGERY list with My Entries: the surgery types (no surgery type is kept by doctor), as
-- select_surgeryTypes_on_category_specific.
CREATE PROCEDURE select_surgeryTypes_on_doctor_specific(@pSurgery varchar(100),@pDoctorId smallint) AS
SELECT surgeryTypeId,surgeryId,surgeryType,fee FROM surgeryTypes ORDER BY surgeryType
GO
