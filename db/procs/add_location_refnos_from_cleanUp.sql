-- A reference number ticked on Clean Up's list: added at every location that lacks it
CREATE PROCEDURE add_location_refnos_from_cleanUp(@pEntry varchar(50),@pEntryValue varchar(40),@pParticulars varchar(100),@pTypeId smallint) AS INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId,slNoStartAt) SELECT @pEntry,@pEntryValue,locationId,@pParticulars,@pTypeId,1 FROM locationMaster WHERE locationId NOT IN (SELECT locationId FROM locations WHERE fentry=@pEntry)
GO
