CREATE PROCEDURE select_prescriptiondetails_patientId(@pPatientId INT,@pFromDate smalldatetime)
                                        AS SELECT pm.pmId 'primaryField','pmId' 'FieldName',prescriptionDate 'Date',
                                                'Prescription, Doctor: ' + case when pm.doctorId>0 then e.employee else 'NA' END
                                                + ', No: ' + ISNULL(pm.entryNo,'') + ', Remarks: ' + ISNULL(pm.remarks,'') 'History'
                                        FROM prescriptionMaster pm LEFT JOIN employees e ON pm.doctorId=e.employeeId
                                        WHERE pm.patientId=@pPatientId AND prescriptionDate>@pFromDate
GO
