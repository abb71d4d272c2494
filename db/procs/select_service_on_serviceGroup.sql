CREATE PROCEDURE select_service_on_serviceGroup(@pServiceGroup varchar(50)) as select 0 'S#',serviceId,serviceName,entryValue,billHeader,s.groupId,sg.serviceGroup,amount'Amount',subserviceName FROM services s left join  serviceGroups sg on sg.groupId=s.groupId left join serviceBillHeader sb on s.bhId=sb.bhId    WHERE serviceid>=20 and sg.serviceGroup=@pServiceGroup ORDER BY serviceName
GO
