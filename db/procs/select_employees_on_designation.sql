CREATE PROCEDURE select_employees_on_designation (@pDesignation VARCHAR(50),@pFirmId smallint=1)AS SELECT  e.employeeId,0 'S#',e.employeeNo,e.employee,a.phone  FROM employees e left join employeeAddressSub a on e.employeeId=a.employeeId WHERE e.designationId=(select Designationid from designations where designation=@pDesignation) and e.firmId=@pFirmId ORDER BY employee
GO
