CREATE PROCEDURE select_wo_un_disposed_workOrders(@pCtId smallint=1) AS
SELECT w.entryNo,convert(varchar,w.fdate,103)+' '+isnull(w.ftime,'') 'dateTime',datediff(day,w.fdate,getdate()) 'days',w.fdescription 'work',st.fstatus2 'status' FROM workOrders w LEFT JOIN woStatus st ON w.statusId=st.statusId ORDER BY w.srcId DESC
GO
