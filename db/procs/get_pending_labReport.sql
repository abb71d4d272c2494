-- The lab bills of a period whose report is not printed yet, in the lab register's layout (S#,
-- patientId, bill no, patient, group, doctor, sample and result times, fee, discount, paid,
-- insurance, type, remarks, taken by), rounded to @pDc decimals.
CREATE PROCEDURE get_pending_labReport(@pFromDate smalldatetime,@pToDate smalldatetime,@pDc tinyint=2) AS
SELECT 0 'S#',Lm.patientId,Lm.entryNo 'Bill No',p.patientNo + ',' + p.patient 'Patient',tg.testGroup 'Test Group',e.employee 'Doctor',
 CONVERT(varchar,Lm.sampleDate,3)+': '+Lm.sampleTime 'Sample Date:Time',CONVERT(varchar,Lm.resultDate,3)+': '+Lm.resultTime 'Result Date:Time',
 ROUND(dr.amount,@pDc) 'Fee',ROUND(dr.discount,@pDc) 'Discount',ROUND((SELECT SUM(cr.amount) FROM collectionRegister cr WHERE cr.drId=dr.drId),@pDc) 'Paid',ROUND(dr.cAmount,@pDc) 'Insurance',
 Lm.patientType 'Type',Lm.remarks 'Remarks',u.usar 'Taken By'
FROM labMaster Lm JOIN patients p ON Lm.patientId=p.patientId LEFT JOIN employees e ON Lm.doctorId=e.employeeId
 LEFT JOIN labTestGroupMaster tg ON Lm.tgId=tg.tgId LEFT JOIN demandRegister dr ON Lm.labId=dr.refId AND dr.typeId=3
 LEFT JOIN users u ON Lm.lmyUserId=u.userId
WHERE Lm.sampleDate BETWEEN @pFromDate AND @pToDate AND ISNULL(Lm.printed,'0')='0'
ORDER BY Lm.sampleDate,Lm.entryNo
GO
