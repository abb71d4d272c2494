CREATE PROCEDURE select_masterEntries_for_cleanup AS SELECT 0 'S#',fentry,particulars,'Y' 'yn',entryValue,typeId FROM locations where locationId=1 UNION SELECT 0 'S#',fentry,particulars,'' 'yn',entryValue,typeId FROM locationsParent where locationId=1 AND fentry not in (SELECT fentry FROM locations where locationId=1) ORDER BY particulars
GO
