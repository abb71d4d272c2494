-- Service Request's SURGERY list on a department: the surgery types (no surgery type is kept by department, so all;
-- @pSurgery is 'NA' from its caller): id, surgery id, name (read by position 2), fee.
CREATE PROCEDURE select_surgeryTypes_on_category_specific(@pSurgery varchar(100),@pCategory varchar(50)) AS
SELECT surgeryTypeId,surgeryId,surgeryType,fee FROM surgeryTypes ORDER BY surgeryType
GO
