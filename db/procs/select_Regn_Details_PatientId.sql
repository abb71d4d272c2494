CREATE PROCEDURE select_Regn_Details_PatientId(@pPatientId INT)
                                        AS SELECT patientNo 'Patient No',patient 'Patient',sex 'Sex',CONVERT(VARCHAR,dob,103) 'DOB',guardian 'Guardian',
                                                adress 'Address',mobileNo 'Mobile',CONVERT(VARCHAR,regDate,103) 'Regd. Date',regTime 'Time'
                                        FROM patients WHERE patientId=@pPatientId
GO
