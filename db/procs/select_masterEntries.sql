CREATE PROCEDURE select_masterEntries(@pLocation VARCHAR(50)) AS SELECT 0 'S#',fEntry,particulars 'Particulars',entryValue 'Ref No',slNoStartAt 'S# Position' FROM locations where locationId=(select locationId from locationMaster where location=@pLocation) ORDER BY particulars
GO
