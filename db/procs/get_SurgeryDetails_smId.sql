CREATE PROCEDURE get_SurgeryDetails_smId(@pSmId SMALLINT)
                                        AS SELECT CONVERT(VARCHAR,smDate,103) 'Date',surgery 'Surgery',e.employee 'Surgeon',remarks 'Remarks'
                                        FROM surgeryMaster sm LEFT JOIN employees e ON sm.doctorId=e.employeeId
                                        WHERE sm.smId=@pSmId
GO
