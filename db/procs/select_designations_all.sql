CREATE PROCEDURE select_designations_all(@pType char(1)='A') AS if @pType='A' SELECT dpNo,designationId,designation,acronym,ftype FROM designations where substring(designation,1,4)<>'TEMP'  and designationId>10 ORDER BY dpNo else SELECT dpNo,designationId,designation,acronym,ftype FROM designations where substring(designation,1,4)<>'TEMP'  and designationId>10 and ftype=@pType ORDER BY dpNo
GO
