CREATE PROCEDURE get_last_admission_details_on_patientId(@pPatientId INT,@pFromDate smalldatetime)
                                        AS SELECT TOP 1 ipId,ipNo,admittedDate,admittedTime,dischargeDate,dischargeTime
                                        FROM ipRegister WHERE patientId=@pPatientId AND admittedDate>=@pFromDate ORDER BY ipId DESC
GO
