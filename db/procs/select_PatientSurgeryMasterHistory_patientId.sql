CREATE PROCEDURE select_PatientSurgeryMasterHistory_patientId(@pPatientId INT,@pFromDate smalldatetime)
                                        AS SELECT sm.smId 'primaryField','smId' 'FieldName',smDate 'Date',
                                                'Surgery: ' + sm.surgery + ', Surgeon: ' + case when sm.doctorId>0 then e.employee else 'NA' END
                                                + ', Remarks: ' + ISNULL(sm.remarks,'') 'History'
                                        FROM surgeryMaster sm LEFT JOIN employees e ON sm.doctorId=e.employeeId
                                        WHERE sm.patientId=@pPatientId AND smDate>@pFromDate
GO
