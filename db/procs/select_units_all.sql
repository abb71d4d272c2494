CREATE PROCEDURE select_units_all AS SELECT 0 'S#',unitId,Unit,upn 'Unit in Print',nUnit 'Unit in HIndi/Arabic' FROM units ORDER BY unit
GO
