-- A gas cylinder by its number as "id;status id;bill source id;status": "0;0;0;NA" when there is
-- no such cylinder.
CREATE PROCEDURE get_cylinder_status_on_cylNo(@pCylNo varchar(30)) AS
declare @pResult varchar(100)
set @pResult=(select top 1 convert(varchar,cm.cylId)+';'+convert(varchar,cm.statusId)+';'+convert(varchar,cm.srcId)+';'+isnull(cs.fstatus,'NA')
 from cylinderMaster cm left join cylinderStatus cs on cm.statusId=cs.statusId where cm.cylNo=@pCylNo)
select isnull(@pResult,'0;0;0;NA')
GO
