/*
 * Runs stages four to six of a database clean-up from an OK button. Stage four seeds HR master
 * lists (designations, qualifications, departments, specialisations, duties), picked by the
 * hospital-type check boxes. Stage five deletes employee, HR and clinical-note data, then resets
 * or refills some of those lists. Stage six clears accommodation, patient, treatment, food, yoga,
 * lab and service data. Each stage sends multi-statement SQL batches through the shared command
 * cmdT on DbModule.con inside its own transaction, so a failure rolls back only that stage, shows
 * the error, and the next stage still runs. After deletes, DBCC CHECKIDENT resets identity
 * counters so later inserts get predictable ids.
 */
using System.Windows.Forms;

namespace Welsaren {
    public partial class CleanUpData : System.Windows.Forms.Form {
        /// <summary>
        /// Handler for the second OK button. It runs three independent transactions in a fixed
        /// order: stage 4 seeds lists, stage 5 clears employee, HR and note data, and stage 6
        /// clears hospital data. Check boxes on this form decide what each stage does. The method
        /// ends by hiding the main form's progress bar.
        /// </summary>
        private void btnOk2_Click(object sender, System.EventArgs e) {

            // Reused by every batch in all three stages; each branch fully assigns or extends it
            // before it is sent to cmdT.
            string strsql = "";
            //*********INVENTORY
            bool inventory = false;
            // The inventory flag is read only by the designation step in stage 4. Qualifications,
            // departments and duties are still seeded when it is set.
            if (chkInventory.Checked) {
                inventory = true;
            }

            System.Windows.Forms.Form f;
            System.Windows.Forms.StatusStrip sStrip;
            try {
                // Finds the main form by its name in Application.OpenForms, then its status strip,
                // and takes the fourth item as the progress bar. Any exception from this lookup is
                // caught and ignored, and the method goes on with the field mainPgbar as it
                // stands.
                f = Application.OpenForms["MainForm"];
                sStrip = (StatusStrip)f.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)sStrip.Items[3];

            } catch (System.Exception) {
            }

            // With Maximum 200 and Value 25, the bar shows one eighth full. Nothing later in this
            // method moves it.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;


            //***********STAGE 4
            System.Data.SqlClient.SqlTransaction trn;
            // A SqlCommand on a connection with a pending local transaction must have its
            // Transaction set before it executes, so cmdT is tied to the new transaction here.
            trn = DbModule.con.BeginTransaction();
            cmdT.Transaction = trn;

            try {
                // All of stage 4 depends on this box. If it is unchecked, the stage commits an
                // empty transaction and still shows its OK message.
                if (chkHrMaster.Checked) {

                    // Only the designation rows are skipped when the inventory box is checked.
                    if (!inventory) {
                        //********DESIGNATIONS
                        if (chkHospitalFull.Checked) {
                            // The full-hospital set holds all fifteen designations. The pharmacy,
                            // laboratory and radiology extras below are added only in the else
                            // branch, so they cannot be inserted twice here.
                            strsql = "INSERT INTO designations(designation,acronym) VALUES('DOCTOR','DR');" +
                                "INSERT INTO designations(designation,acronym) VALUES('TEMP DOCTOR','TEMP DR');" +
                                "INSERT INTO designations(designation,acronym) VALUES('NURSE','NURSE');" +
                                "INSERT INTO designations(designation,acronym) VALUES('HR MANAGER','HR MANAGER');" +
                                "INSERT INTO designations(designation,acronym) VALUES('SYSTEM ADMINISTRATOR','SYS ADMIN');" +
                                "INSERT INTO designations(designation,acronym) VALUES('PHARMACYST','PHARMA');" +
                                "INSERT INTO designations(designation,acronym) VALUES('LAB TECHNICIAN','LABTECH');" +
                                "INSERT INTO designations(designation,acronym) values('ATTENDER','ATNDR');" +
                                "INSERT INTO designations(designation,acronym) values('RADIOLOGIST','RDLGST');" +
                                "INSERT INTO designations(designation,acronym) values('X-RAY TECHNICIAN','X-RAYTECH');" +
                                "INSERT INTO designations(designation,acronym) values('NURSING ASSISTANT','NURASST');" +
                                "INSERT INTO designations(designation,acronym) values('NURSING SUPT','NURSUPT');" +
                                "INSERT INTO designations(designation,acronym) values('DRIVER','DRIVER');" +
                                "INSERT INTO designations(designation,acronym) values('PEON','PEON');" +
                                "INSERT INTO designations(designation,acronym) values('SECURITY STAFF','SECURITY')";
                        } else {
                            if (chkRegn.Checked) {
                                strsql = "INSERT INTO designations(designation,acronym) VALUES('DOCTOR','DR');" +
                                "INSERT INTO designations(designation,acronym) VALUES('TEMP DOCTOR','TEMP DR');" +
                                "INSERT INTO designations(designation,acronym) VALUES('NURSE','NURSE');" +
                                "INSERT INTO designations(designation,acronym) VALUES('HR MANAGER','HR MANAGER');" +
                                "INSERT INTO designations(designation,acronym) VALUES('SYSTEM ADMINISTRATOR','SYS ADMIN');" +
                                "INSERT INTO designations(designation,acronym) values('ATTENDER','ATNDR');" +
                                "INSERT INTO designations(designation,acronym) values('NURSING ASSISTANT','NURASST');" +
                                "INSERT INTO designations(designation,acronym) values('NURSING SUPT','NURSUPT');" +
                                "INSERT INTO designations(designation,acronym) values('DRIVER','DRIVER');" +
                                "INSERT INTO designations(designation,acronym) values('PEON','PEON');" +
                                "INSERT INTO designations(designation,acronym) values('SECURITY STAFF','SECURITY');";
                        } else {
                            // If neither full hospital nor registration is checked, only the two
                            // doctor designations are seeded.
                            strsql = "INSERT INTO designations(designation,acronym) VALUES('DOCTOR','DR');" +
                            "INSERT INTO designations(designation,acronym) VALUES('TEMP DOCTOR','TEMP DR');";
                        }

                        // Only the first checked of pharmacy, laboratory and radiology adds its
                        // rows. For example, with pharmacy and laboratory both checked, only
                        // PHARMACYST is appended. Each string before this ends with a semicolon,
                        // so the appended INSERT is a separate statement.
                        if (chkPharmacy.Checked) {
                            strsql += "INSERT INTO designations(designation,acronym) VALUES('PHARMACYST','PHARMA')";
                        } else if (chkLaboratory.Checked) {
                            strsql += "INSERT INTO designations(designation,acronym) VALUES('LAB TECHNICIAN','LABTECH')";
                        } else if (chkRadiology.Checked) {
                            strsql += "INSERT INTO designations(designation,acronym) values('RADIOLOGIST','RDLGST');" +
                            "INSERT INTO designations(designation,acronym) values('X-RAY TECHNICIAN','X-RAYTECH')";
                        }
                        }

                        // Sends all designation INSERTs as one batch, inside the stage-4
                        // transaction.
                        cmdT.CommandText = strsql;
                        cmdT.ExecuteNonQuery();
                    }

                    // Qualifications are seeded only when at least one hospital type is checked.
                    // Without this guard, strsql would still hold the designation batch and would
                    // run again.
                    if (chkHospitalFull.Checked || chkRegn.Checked || chkPharmacy.Checked || chkLaboratory.Checked || chkRadiology.Checked) {
                        //******QUALIFICATIONS
                        if (chkHospitalFull.Checked || chkRegn.Checked) {
                            // Full hospital and registration share the same seven qualifications.
                            strsql = "INSERT INTO qualifications(qualification) VALUES('MBBS');" +
                            "INSERT INTO qualifications(qualification) VALUES('BSC');" +
                            "INSERT INTO qualifications(qualification) VALUES('BDS');" +
                            "INSERT INTO qualifications(qualification) VALUES('MCOM');" +
                            "INSERT INTO qualifications(qualification) VALUES('DPHARM');" +
                            "INSERT INTO qualifications(qualification) VALUES('BACHELORS IN IT');" +
                           "INSERT INTO qualifications(qualification) VALUES('GEN NURSING')";
                        } else if (chkPharmacy.Checked || chkLaboratory.Checked || chkRadiology.Checked) {
                            // This branch is reached only when one of pharmacy, laboratory or
                            // radiology is checked. The statement that runs is the
                            // single-qualification INSERT for the first checked box, in that
                            // order.
                            strsql = "INSERT INTO qualifications(qualification) VALUES('MBBS')";
                            if (chkPharmacy.Checked) {
                                strsql = "INSERT INTO qualifications(qualification) VALUES('BPHARM')";
                            } else if (chkLaboratory.Checked) {
                                strsql = "INSERT INTO qualifications(qualification) VALUES('DIPLOMA IN LAB')";
                            } else if (chkRadiology.Checked) {
                                strsql = "INSERT INTO qualifications(qualification) VALUES('DIPLOMA IN RADIOLOGY')";
                            }
                        }
                        // Sends the qualification batch built above.
                        cmdT.CommandText = strsql;
                        cmdT.ExecuteNonQuery();
                    }

                    // One MEDICAL department is inserted with fixed values for slNo and
                    // divisionId, together with five specialisations, all in one batch.
                    if (chkHospitalFull.Checked || chkRegn.Checked) {
                        //*******DEPARTMENTS & SPECIALISATIONS
                        strsql = "INSERT INTO departments(department,slNo,divisionId) VALUES('MEDICAL',1,3);" +
                            "INSERT INTO specialisations(specialisation) VALUES('CARDIOLOGY');" +
                            "INSERT INTO specialisations(specialisation) VALUES('GYNACOLOGY');" +
                            "INSERT INTO specialisations(specialisation) VALUES('ENT');" +
                            "INSERT INTO specialisations(specialisation) VALUES('NEUROLOGY');" +
                            "INSERT INTO specialisations(specialisation) VALUES('PEDIATRIC')";

                        cmdT.CommandText = strsql;
                        cmdT.ExecuteNonQuery();
                    }

                    //******DUTIES
                    if (chkHospitalFull.Checked || chkRegn.Checked) {
                        // Nine duties are seeded for full hospital or registration only.
                        strsql = "INSERT INTO duties(duty) VALUES('X RAY');" +
                        "INSERT INTO duties(duty) VALUES('ECG');" +
                        "INSERT INTO duties(duty) VALUES('SCANNING');" +
                        "INSERT INTO duties(duty) VALUES('PHISIO THERAPY');" +
                        "INSERT INTO duties(duty) VALUES('SECURITY');" +
                        "INSERT INTO duties(duty) VALUES('CASUALITY');" +
                        "INSERT INTO duties(duty) VALUES('PHARMACY');" +
                        "INSERT INTO duties(duty) VALUES('LAB');" +
                        "INSERT INTO duties(duty) VALUES('OP')";

                        cmdT.CommandText = strsql;
                        cmdT.ExecuteNonQuery();
                    }
                }


                // The commit covers every batch sent since BeginTransaction. Only after it does
                // the stage-4 message appear.
                trn.Commit();
                MessageBox.Show("OK [Stage 4]..");
            } catch (System.Exception ex) {
                // A failure in any stage-4 batch undoes all of stage 4's inserts. The message
                // shows the SQL error, and the method goes on to stage 5.
                trn.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }

            //**********STAGE 5
            trn = DbModule.con.BeginTransaction();
            // Stage 5 reuses cmdT, so its Transaction must be pointed at the new transaction
            // before the first ExecuteNonQuery.
            cmdT.Transaction = trn;
            try {
                // Employee rows with ids up to 110 are kept; higher ids and all rows of the listed
                // employee detail and link tables are removed.
                if (chkEmployeeData.Checked) {
                    // Besides the deletes, the last three statements overwrite the login name and
                    // stored password value of users 1, 2 and 3. Users above 110 are deleted here
                    // as well, so only the low-numbered accounts survive.
                    strsql = "delete from employees where employeeId>110;" +
                    "delete from employeeXtraSub;delete from visaSub;" +
                    "delete from doctors;" +
                    "delete from doctors2;" +
                    "delete from doctors3;" +
                    "delete from passportSub;" +
                    "delete from employeeIqamaSub;" +
                    "delete from employeeAddressSub;" +
                    "delete from signatureSub;" +
                    "delete from passportSub;" +
                    "delete from users where userId>110;" +
                    "delete from employeesVsDutySessions;" +
                    "delete from treatmentMasterVsEmployees;delete from YogaMasterVsEmployees;delete from fudMasterVsEmployees;" +
                    "update users set usar='renvovan',pazword='u9mVtBBvv8U=' where userid=1;" +
                    "update users set usar='admin',pazword='u9mVtBBvv8U=' where userid=2;" +
                    "update users set usar='staff',pazword='0NrNasgM1uU=' where userid=3";
                    
                    cmdT.CommandText = strsql;
                    cmdT.ExecuteNonQuery();

                    // After deleting ids above 110, a reseed of 110 on these tables makes the next
                    // inserted employee or user get id 111. New rows then follow the kept ones
                    // without gaps.
                    strsql = "dbcc checkident ('employees', reseed, 110);" +
                     "dbcc checkident ('users', reseed, 110);";

                    cmdT.CommandText = strsql;
                    cmdT.ExecuteNonQuery();


                }

                // The HR wipe clears the leave, loan, penalty, quit, quit-benefit and salary
                // registers along with their approval, checking, over-checking and passing
                // sub-tables. It also clears the duty register and the mail list.
                // employeeStatusSub keeps rows with employeeId up to 3.
                if (chkHrData.Checked) {
                    strsql = "delete from employeeleaveRegister; delete from EmployeeLrApprovalSub;DELETE FROM doctors2; delete from EmployeeLrCheckingSub; delete from EmployeeLrOverCheckingSub;DELETE FROM doctors3; delete from EmployeeLrPassingSub; delete from employeeLoanRegister;DELETE FROM doctors4; delete from EmployeeLoanApprovalSub; delete from EmployeeLoanCheckingSub; delete from EmployeeLoanOverCheckingSub; delete from EmployeeLoanPassingSub; delete from employeeLoanRepayChart; delete from employeePenaltyRegister;  delete from employeeQuitRegister; delete from EmployeeQuitApprovalSub; delete from EmployeeQuitCheckingSub; delete from EmployeeQuitOverCheckingSub; delete from EmployeeQuitPassingSub; delete from empQuitBenefitsMaster; delete from empQuitBenefitHeads; delete from empQuitBenefitsSub; delete from EmployeeQbApprovalSub; delete from EmployeeQbPassingSub; delete from EmployeeQbCheckingSub; delete from EmployeeQbOverCheckingSub; delete from employeeOsLeaveSub; delete from salarySlipMaster; delete from salarySlipSub; delete from salarySlipSubTemp; delete from salarySlipCheckingSub; delete from salarySlipOverCheckingSub; delete from salarySlipApprovalSub; delete from salarySlipPassingSub; delete from salaryMaster; delete from SalaryInsuranceMaster; delete from salaryInsuranceSub; delete from salaryCutChartMaster; delete from salaryCutChartSub; delete from reportMailList;"
                        +"delete from dutyRegister;delete from employeeStatusSub where employeeId>3;";
                    cmdT.CommandText = strsql;
                    cmdT.ExecuteNonQuery();

                    // A reseed of 0 on a table that has held rows makes the next identity 1. For
                    // example, the first leave request entered after the clean-up gets id 1.
                    strsql = "dbcc checkident('employeeleaveRegister',reseed,0);dbcc checkident('employeeLoanRegister',reseed,0); dbcc checkident('employeePenaltyRegister',reseed,0); dbcc checkident('employeeQuitRegister',reseed,0); dbcc checkident('empQuitBenefitHeads',reseed,0);dbcc checkident('empQuitBenefitsMaster',reseed,0); dbcc checkident('salarySlipMaster',reseed,0); dbcc checkident('SalaryInsuranceMaster',reseed,0);dbcc checkident('salaryCutChartMaster',reseed,0); dbcc checkident('reportMailList',reseed,0);dbcc checkident('dutyRegister',reseed,0)";

                    cmdT.CommandText = strsql;
                    cmdT.ExecuteNonQuery();
                }


                // Removes the clinical note lists (anaesthesia notes, findings, complaints,
                // histories, surgery notes, diagnoses) with their CatDoc link tables, plus surgery
                // types. Without the full-hospital refill below, these lists stay empty.
                if (chkRemoveComplaintEtc.Checked) {
                    strsql = "delete from anaesthesiaNotes;delete from anaesthesiaNotesCatDoc;delete from clinicalFindings;delete from findings;delete from findingsCatDoc;delete from complaints;delete from complaintCatDoc;delete from histories;delete from historiesCatDoc;delete from surgeryNotes;delete from surgeryNotesCatDoc;delete from diagnosis;delete from dignosisCatDoc;delete from surgeryTypes;";

                    cmdT.CommandText = strsql;
                    cmdT.ExecuteNonQuery();

                    // The lists are refilled only for a full hospital. The reseeds run first, so
                    // the inserts that follow get ids counted from the reseed values.
                    if (chkHospitalFull.Checked) {
                        // The diagnoses written below take ids 20 to 33, the ids that their
                        // dignosisCatDoc rows name.
                        strsql = "dbcc checkident('complaints', reseed, 0);" +
                            "dbcc checkident('findings', reseed, 0);" +
                            "dbcc checkident('histories', reseed, 0);" +
                            "dbcc checkident('surgeryNotes', reseed, 0);" +
                            (chkRemoveHospitalData.Checked ? "dbcc checkident('serviceRequest', reseed, 0);" : "") +
                            "dbcc checkident('surgeryTypes', reseed, 0);" +
                            "dbcc checkident('diagnosis', reseed, 19);";
                        // This runs in the same transaction as the deletes above, so a failure
                        // while refilling also restores the deleted rows.
                        cmdT.CommandText = strsql;
                        cmdT.ExecuteNonQuery();

                        // After the reseed to 0, these fifteen complaints take ids 1 to 15 in the
                        // order written.
                        strsql = "insert into complaints(complaint) values('FEVER');insert into complaints(complaint) values('HEADACHE');insert into complaints(complaint) values('COUGH');insert into complaints(complaint) values('CHEST PAIN');insert into complaints(complaint) values('ABDOMINAL PAIN');insert into complaints(complaint) values('GIDDINESS');insert into complaints(complaint) values('VERTIGO');insert into complaints(complaint) values('VOMITING');insert into complaints(complaint) values('EPISTAXIS');insert into complaints(complaint) values('EAR ACHE');insert into complaints(complaint) values('EAR DISCHARGE');insert into complaints(complaint) values('NASAL BLOCKAGE');insert into complaints(complaint) values('NASAL DISCHARGE');insert into complaints(complaint) values('THROAT PAIN');insert into complaints(complaint) values('BACK ACHE')";
                        cmdT.CommandText = strsql;
                        cmdT.ExecuteNonQuery();

                        // No column list is given, so each VALUES tuple maps to complaintCatDoc's
                        // columns in table order. The first value is a complaint id.
                        strsql = "insert into complaintcatdoc values(2,6,'C');insert into complaintcatdoc values(9,6,'C');insert into complaintcatdoc values(10,6,'C');insert into complaintcatdoc values(11,6,'C');insert into complaintcatdoc values(12,6,'C');insert into complaintcatdoc values(13,6,'C');insert into complaintcatdoc values(14,6,'C');insert into complaintcatdoc values(1,8,'C');insert into complaintcatdoc values(3,8,'C');insert into complaintcatdoc values(4,8,'C');insert into complaintcatdoc values(5,8,'C');insert into complaintcatdoc values(6,8,'C');insert into complaintcatdoc values(7,8,'C');insert into complaintcatdoc values(8,8,'C');insert into complaintcatdoc values(16,8,'C')";
                        cmdT.CommandText = strsql;
                        cmdT.ExecuteNonQuery();

                        // The fourth history holds a semicolon inside its quoted text. SQL Server
                        // reads it as part of the string, not as a statement break.
                        strsql = "insert into histories(history) values('SMOKER');insert into histories(history) values('ALCOHOLIC');insert into histories(history) values('ALLERGIC TO SULPHA');insert into histories(history) values('ALLERGIC TO BRUFEN;DICLOFENAC,NSAIDS')";
                        cmdT.CommandText = strsql;
                        cmdT.ExecuteNonQuery();

                        // After the reseed, the histories take ids 1 to 4. Each id is linked
                        // twice, once with 6 and once with 8 in the second column, in the same
                        // column order as complaintCatDoc.
                        strsql = "insert into historiesCatDoc values(1,6,'C');insert into historiesCatDoc values(2,6,'C');insert into historiesCatDoc values(3,6,'C');insert into historiesCatDoc values(4,6,'C');insert into historiesCatDoc values(1,8,'C');insert into historiesCatDoc values(2,8,'C');insert into historiesCatDoc values(3,8,'C');insert into historiesCatDoc values(4,8,'C')";
                        cmdT.CommandText = strsql;
                        cmdT.ExecuteNonQuery();

                        strsql = "insert into diagnosis(diagnos) values ('DIABETES MELLITUS TYPE 2');"+
                        "insert into diagnosis(diagnos) values ('RT CSOM TTD');" +
                        "insert into diagnosis(diagnos) values ('ACUTE SINUSITIS');" +
                        "insert into diagnosis(diagnos) values ('SSWELLINGS FOR 2 MONTHS');" +
                        "insert into diagnosis(diagnos) values ('BACK PAIN');" +
                        "insert into diagnosis(diagnos) values ('ACUTE BRONCHITIS');" +
                        "insert into diagnosis(diagnos) values ('VASCULAR HEADACHE -MIGRAINE');" +
                        "insert into diagnosis(diagnos) values ('ACUTE APPENDICITIS');" +
                        "insert into diagnosis(diagnos) values ('ACUTE GASTROENTERITIS');" +
                        "insert into diagnosis(diagnos) values ('ACUTE MI');" +
                        "insert into diagnosis(diagnos) values ('HYPERTENSION');" +
                        "insert into diagnosis(diagnos) values ('ACUTE OTITIS MEDIA');" +
                        "insert into diagnosis(diagnos) values ('ACUTE TONSILLITIS');" +
                        "insert into diagnosis(diagnos) values ('LT CSOM TTD')";

                        cmdT.CommandText = strsql;
                        cmdT.ExecuteNonQuery();

                        // Like the other CatDoc tables, these rows use table column order; the
                        // first value is a diagnosis id.
                        strsql = "insert into dignosisCatDoc values(13,6,'C');insert into dignosisCatDoc values(19,6,'C');insert into dignosisCatDoc values(22,6,'C');insert into dignosisCatDoc values(25,6,'C');insert into dignosisCatDoc values(26,6,'C');insert into dignosisCatDoc values(31,6,'C');insert into dignosisCatDoc values(32,6,'C');insert into dignosisCatDoc values(33,6,'C');insert into dignosisCatDoc values(19,8,'C');insert into dignosisCatDoc values(23,8,'C');insert into dignosisCatDoc values(25,8,'C');insert into dignosisCatDoc values(26,8,'C');insert into dignosisCatDoc values(27,8,'C');insert into dignosisCatDoc values(28,8,'C');insert into dignosisCatDoc values(29,8,'C');insert into dignosisCatDoc values(30,8,'C')";
                        cmdT.CommandText = strsql;
                        cmdT.ExecuteNonQuery();

                        // After the reseed to 0, the ten surgery types take ids 1 to 10. surgeryId
                        // is given explicitly and repeats (7 appears three times), so several
                        // types can share one surgeryId. Every fee starts at 0.
                        strsql = "insert into surgeryTypes(surgeryType,surgeryId,fee) values('NEURO SURGERY',2,0);" +
                            "insert into surgeryTypes(surgeryType,surgeryId,fee) values('PEDIATRIC SURGERY',3,0);" +
                            "insert into surgeryTypes(surgeryType,surgeryId,fee) values('UROLOGY',5,0);" +
                            "insert into surgeryTypes(surgeryType,surgeryId,fee) values('OPTHALMOLOGY',6,0);" +
                            "insert into surgeryTypes(surgeryType,surgeryId,fee) values('APPENDICECTOMY',7,0);" +
                            "insert into surgeryTypes(surgeryType,surgeryId,fee) values('INFERTILITY',1,0);"+
                            "insert into surgeryTypes(surgeryType,surgeryId,fee) values('PLASTIC SURGERY',4,0);" +
                            "insert into surgeryTypes(surgeryType,surgeryId,fee) values('GASTRO SURGERY',8,0);" +
                            "insert into surgeryTypes(surgeryType,surgeryId,fee) values('HERNIA REPAIR',7,0);" +
                            "insert into surgeryTypes(surgeryType,surgeryId,fee) values('THYROIDECTOMY',7,0);";
                        cmdT.CommandText = strsql;
                        cmdT.ExecuteNonQuery();
                    }
                }


                // Commits the employee, HR and note changes together. A failure in any of them
                // rolls back the whole stage.
                trn.Commit();
                MessageBox.Show("OK [Stage 5]..");
            } catch (System.Exception ex) {
                trn.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }


            //***********STAGE 6
            trn = DbModule.con.BeginTransaction();
            // Stage 6 starts its own transaction on the same connection and points cmdT at it.
            cmdT.Transaction = trn;
            try {
                // Clears blocks, beds, room categories and rooms. Only beds, blocks and rooms are
                // reseeded afterwards.
                if (chkRemoveAccommodationData.Checked) {
                    strsql = "delete from blocks;" +
                        "delete from beds;" +
                        "delete from roomCategories;" +
                        "delete from rooms;";

                    cmdT.CommandText = strsql;
                    cmdT.ExecuteNonQuery();

                    strsql = "dbcc checkident ('beds', reseed, 0);" +
                        "dbcc checkident ('blocks', reseed, 0);" +
                        "dbcc checkident ('rooms', reseed, 0);";

                    cmdT.CommandText = strsql;
                    cmdT.ExecuteNonQuery();

                }

                // Everything down to the CREATE TABLE is inside this block. Patient, treatment,
                // food, yoga, lab and service data are therefore cleared only when this box is
                // checked.
                if (chkRemoveHospitalData.Checked) {
                    // consultImage is dropped here and recreated empty at the end of this block.
                    // Both steps run in one transaction, and SQL Server DDL is transactional, so a
                    // rollback also restores the old table.
                    strsql = "delete from patients;" +
                    "delete from consultRegister;drop TABLE consultImage;DELETE from patientSub;DELETE from patientEyeSub;delETE from patientEyeSub2";

                    cmdT.CommandText = strsql;
                    cmdT.ExecuteNonQuery();


                    // Clears inpatient, bed, birth, death, discharge, service request,
                    // nursing-care, medicine, instruction and treatment-team data. beds is in this
                    // list too, so it is emptied even when the accommodation box is unchecked.
                    strsql = "delete from ipPatientVsEmployees;delete from dayPlanVsEmployees;delete from tockenRegister;delete from roomVisits;"+
                        "delete from ipRegister;delete from bedRegister;" +
                        "delete from beds;" +
                        "delete from birthRegister;" +
                        "delete from deathRegister;" +
                        "delete from discharges;" +
                        "delete from anaesthesiaMaster;" +
                        "delete from anaesthetistSub;" +
                        "delete from serviceRequest;" +
                        "delete from demandRegister;" +
                        "delete from collectionRegister;" +
                        "delete from patientAllergySub;" +
                        "delete from medicineCourses;" +
                        "delete from patientHistory;" +
                        "delete from nursingCareMaster;" +
                        "delete from nursingCareSub;" +
                        "delete from nursingCareSub2;" +
                        "delete from dischargeRegister;" +
                        "delete from dischargeSub;" +
                        "delete from dischargeSub2;" +
                        "delete from dischargeSub3;" +
                        "delete from ncDosages;" +
                        "delete from ncMedicines;" +
                        "delete from medicineRoute;" +
                        "delete from patientPhotoSub;" +
                        "delete from consultImageType;" +
                        "delete from nursingInstructions;" +
                        "delete from nursingInstructionCatDoc;"+
                        "delete from nursingInstructionSub;"+
                        "delete from admissionInstructions;" +
                        "delete from admissionInstructionCatDoc;" +
                        "delete from admissionInstructionMaster;" +
                        "delete from admissionInstructionSub;" +
                        "delete from consultationTime;" +
                        "delete from treatmentTeamNames;" +
                        "delete from treatmentTeamMaster;" +
                        "delete from treatmentTeamSub;" +
                        "delete from treatmentRooms;"+
                        "delete from ipPatientVsDesignations";

                    cmdT.CommandText = strsql;
                    cmdT.ExecuteNonQuery();

                    // Resets the identity counters of the patient and inpatient tables cleared
                    // above. The next patient, consultation or admission gets id 1.
                    strsql = "dbcc checkident('patients', reseed, 0);dbcc checkident('consultRegister', reseed, 0);" +
                        "dbcc checkident ('tockenRegister', reseed, 0);" +
                        "dbcc checkident('roomVisits', reseed, 0);" +
                        "dbcc checkident ('ipRegister', reseed, 0);" +
                        "dbcc checkident('bedRegister', reseed, 0);" +
                        "dbcc checkident('birthRegister', reseed, 0);" +
                        "dbcc checkident ('deathRegister', reseed, 0);" +
                        "dbcc checkident('anaesthesiaMaster', reseed, 0);" +
                        "dbcc checkident ('medicineCourses', reseed, 0);" +
                        "dbcc checkident('demandRegister', reseed, 0);" +
                        "dbcc checkident('nursingCareMaster', reseed, 0);" +
                        "dbcc checkident('ncDosages', reseed, 0);" +
                        "dbcc checkident('ncMedicines', reseed, 0);" +
                        "dbcc checkident('medicineRoute', reseed, 0);" +
                        "dbcc checkident('consultImageType', reseed, 0);" +
                        "dbcc checkident('nursingInstructions', reseed, 0);" +
                        "dbcc checkident('admissionInstructions', reseed, 0);" +
                        "dbcc checkident('consultationTime', reseed, 0);" +
                        "dbcc checkident('treatmentTeamNames', reseed, 0);" +
                        "dbcc checkident('treatmentTeamMaster', reseed, 0);" +
                        "dbcc checkident('treatmentRooms', reseed, 0)";

                    cmdT.CommandText = strsql;
                    cmdT.ExecuteNonQuery();

                    // treatmentTeamNames was reseeded just above, so teams A to D get ids 1 to 4.
                    // No column list is given, so the single value goes to the table's first
                    // column that takes explicit values.
                    strsql = "insert into treatmentTeamNames values('A');" +
                        "insert into treatmentTeamNames values('B');" +
                        "insert into treatmentTeamNames values('C');" +
                        "insert into treatmentTeamNames values('D')";
                    cmdT.CommandText = strsql;
                cmdT.ExecuteNonQuery();

                // Clears the food, juice, yoga and treatment lists and sessions, their master and
                // sub tables, chemical names, and the doctor purchase-order links.
                strsql = "delete from FudAvoidList;delete from FudReduceList;delete from FudUseList;delete from fruitJuiceList;"+
                    "delete from fudOrMealsList;delete from fudSessions;"+
                    "delete from treatmentSessions;" +
                    "delete from yogaSessions;" +
                    "delete from frutJuceSessions;delete from YogaList;delete from yogaMaster;delete from yogaSub;delete from yogaSubLog;" +
                    "delete from treatmentMaster;delete from treatmentSub;delete from treatmentSub2;" +
                    "delete from fudMaster;delete from fudSub;delete from fudSub2Sheff;"+
                    "delete from ChemicalNames;"+
                    "delete from itemsVsPurOrderByDr";
                cmdT.CommandText = strsql;
                cmdT.ExecuteNonQuery();

                // Resets the identity counters of the food, yoga and treatment tables cleared
                // above, so each restarts at 1.
                strsql = "dbcc checkident('FudAvoidList', reseed, 0);dbcc checkident('FudReduceList', reseed, 0);dbcc checkident('FudUseList', reseed, 0);dbcc checkident('fruitJuiceList', reseed, 0);"+
                    "dbcc checkident('fudOrMealsList', reseed, 0);" +
                    "dbcc checkident('fudSessions', reseed, 0);" +
                    "dbcc checkident('treatmentSessions', reseed, 0);" +
                    "dbcc checkident('yogaSessions', reseed, 0);" +
                    "dbcc checkident('frutJuceSessions', reseed, 0);dbcc checkident('YogaList', reseed, 0);dbcc checkident('yogaMaster', reseed, 0);"+
                    "dbcc checkident('treatmentMaster', reseed, 0);"+
                    "dbcc checkident('fudMaster', reseed, 0);"+
                    "dbcc checkident('fudSub', reseed, 0)";
                cmdT.CommandText = strsql;
                cmdT.ExecuteNonQuery();

                // Clears lab results and service registers with their sub-tables and images.
                strsql = "delete from labMaster;delete from labSub;delete from serviceRegister;delete from serviceSub;delete from serviceImages";

                cmdT.CommandText = strsql;
                    cmdT.ExecuteNonQuery();

                if (chkHospitalFull.Checked||chkDoctor.Checked) {
                    strsql = "insert into medicineCourses(course) values('1-1-1');insert into medicineCourses(course) values('1-0-1');insert into medicineCourses(course) values('0-0-1');insert into medicineCourses(course) values('1-0-0')";
                    cmdT.CommandText = strsql;
                    cmdT.ExecuteNonQuery();
                }

                strsql = "delete from serviceRegister;delete from serviceSub;delete from serviceImages;";

                cmdT.CommandText = strsql;
                cmdT.ExecuteNonQuery();


                // labMaster restarts at 1. serviceRegister is reseeded to 20, so the next service
                // entry gets id 21.
                strsql = "dbcc checkident('labMaster',reseed,0);dbcc checkident('serviceRegister',reseed, 20);";
                    cmdT.CommandText = strsql;
                    cmdT.ExecuteNonQuery();

                    strsql = "CREATE TABLE consultImage(consultId int,imageFile image,fFilename varchar(50),slNo smallint,imgTypeId smallint,PRIMARY KEY(consultId,slNo))";

                    cmdT.CommandText = strsql;
                    cmdT.ExecuteNonQuery();
                }

                // This commit makes the drop and the recreate of consultImage permanent, together
                // with all stage-6 deletes and seeds.
                trn.Commit();
                MessageBox.Show("OK [Stage 6] [Now Click OK [3], after Close & Restart]");
            } catch (System.Exception ex) {
                // Undoes every stage-6 batch, including the table drop. Stages 4 and 5 stay as
                // they were committed.
                trn.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }

            // Runs after all three stages, whether each one committed or rolled back, because
            // every stage handles its own exception.
            mainPgbar.Visible = false;
        }
    }
}
