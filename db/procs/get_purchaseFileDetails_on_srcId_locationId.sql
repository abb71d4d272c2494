CREATE PROCEDURE get_purchaseFileDetails_on_srcId_locationId(@pSrcId int,@pLocationId smallint,@pPr char(1)) as select imagefile,fFilename from purchaseFile where srcId=@pSrcId and locationId=@pLocationId and pr=@pPr
GO
