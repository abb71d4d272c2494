-- A new location's reference numbers: location 1's, each led by the location's letter (B for 2),
-- as Clean Up's stage 11A numbers location 2
CREATE PROCEDURE add_entryNos_for_Newlocation(@pLocationId smallint,@pLetter char(1)) AS INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId,slNoStartAt) SELECT fentry,@pLetter+entryValue,@pLocationId,particulars,typeId,slNoStartAt FROM locations WHERE locationId=1 AND fentry NOT IN (SELECT fentry FROM locations WHERE locationId=@pLocationId)
GO
