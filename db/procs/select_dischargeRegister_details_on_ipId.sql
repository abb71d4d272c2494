-- The stay's discharge summary with its doctor and status; dates as dd/mm/yyyy.
CREATE PROCEDURE select_dischargeRegister_details_on_ipId(@pIpId int) AS
SELECT e.employee,d.finalDiagnosis,d.remarks,CONVERT(varchar,d.dischargeDate,103) 'fDate',CONVERT(varchar,d.followUpDate,103) 'followUpDate',d.surgeryDate,d.labReport,d.clinicalFindings,d.checkupReport,
 d.treatment,d.disDiagnosis,d.disProcedure,d.consultation,d.others,d.disCondition,d.disMedicines,d.disAdvice,d.dischargeTime,ps.fStatus
FROM dischargeRegister d LEFT JOIN employees e ON d.doctorId=e.employeeId LEFT JOIN patientStatus ps ON d.statusId=ps.statusId WHERE d.ipId=@pIpId
GO
