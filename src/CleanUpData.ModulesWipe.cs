/*
 * Wipes selected groups of master and transaction data from a SQL Server database and, for some
 * checkbox profiles, reseeds default rows, all from one button click on the clean-up form. The
 * work runs as three separate transactions on the shared connection DbModule.con, all executed
 * through the form's single command object cmdT: lab masters first, then service, surgery,
 * insurance and work-order data, then accounts and cylinder data, with a standalone CREATE TABLE
 * between the second and third. Each transaction commits or rolls back on its own, so a failure in
 * one stage neither undoes earlier stages nor stops later ones. Progress is reported through a
 * progress bar borrowed from the main form's status strip and a message box after each stage.
 */
namespace Welsaren
{
    using System;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    public partial class CleanUpData : Form
    {
        /// <summary>
        /// Handles the confirm button. DbModule.con must already be open, because BeginTransaction
        /// is called on it directly. cmdT must use that same connection so that the transactions
        /// assigned to it are accepted. Each checkbox gates one block of deletes, identity reseeds
        /// and optional inserts, and blocks inside one stage share that stage's transaction.
        /// </summary>
        private void btnOk3_Click(object sender, EventArgs e)
        {
            // Holds the SQL batch of the current step; it is overwritten before every
            // ExecuteNonQuery, so no batch carries over to the next step.
            string cmdStr = "";
            Form mainformv = null;
            StatusStrip statusStrip = null;
            // Looks up the progress bar on the main form. Any failure, such as the form not being
            // open or the strip missing, is swallowed, and mainPgbar keeps whatever it referred to
            // before.
            try
            {
                // Application.OpenForms looks the form up by its Name; a missing form yields null,
                // and the next line then throws into the empty catch.
                mainformv = Application.OpenForms["MainForm"];
                statusStrip = (StatusStrip) mainformv.Controls["statusStrip"];
                // Takes the fourth item of the status strip by position, so reordering the strip's
                // items in the designer changes which control is cast here.
                this.mainPgbar = (ToolStripProgressBar) statusStrip.Items[3];
            }
            catch (Exception)
            {
            }
            // The scale is 0 to 200. Value 25 marks the start (about 12 percent) and 150 marks the
            // end of the second stage (75 percent); the bar is hidden again at the end rather than
            // filled.
            this.mainPgbar.Maximum = 200;
            this.mainPgbar.Visible = true;
            this.mainPgbar.Value = 25;
            // First stage covers the lab master tables only, so its deletes and reseeds are all
            // kept or all discarded together.
            SqlTransaction transaction = DbModule.con.BeginTransaction();
            // The command must be enlisted in the open transaction; while a local transaction is
            // pending on the connection, SqlCommand refuses to execute without it.
            this.cmdT.Transaction = transaction;
            try
            {
                // The lab block runs only when lab master removal is ticked; otherwise this stage
                // commits an empty transaction.
                if (this.chkRemoveLabMasterData.Checked)
                {
                    
                        // Removes every lab test, unit and sample row in a single batch.
                        cmdStr = "delete from labTests;delete from labUnits;delete from samples;";
                        this.cmdT.CommandText = cmdStr;
                        this.cmdT.ExecuteNonQuery();
                        // Reseeding to 0 makes the next identity 1 for a table that has held rows,
                        // with an increment of 1. The seed inserts below depend on this: tests get
                        // ids 1 to 44 in insert order, units 1 to 11, and samples 1 to 5.
                        cmdStr = "dbcc checkident ('labTests', reseed, 0);dbcc checkident ('labUnits', reseed, 0);dbcc checkident ('samples', reseed, 0);";
                        this.cmdT.CommandText = cmdStr;
                        this.cmdT.ExecuteNonQuery();
                        // Default lab data is inserted only for the full hospital or laboratory
                        // profile; otherwise the tables stay empty.
                        if (this.chkHospitalFull.Checked || this.chkLaboratory.Checked)
                        {
                            // Inserts 44 tests, 11 units and 5 samples. The unitId and sampleId
                            // values point at units and samples inserted later in the same batch,
                            // by the ids they receive after the reseed. For example, sampleId 1 is
                            // BLOOD, the first sample, and unitId 11 on HAEMOGLOBIN is g/dl, the
                            // eleventh unit. unitId 4 is mg/dl, the fourth unit, and 6 is IU/L.
                            // Both fees start at 0.
                            cmdStr = "insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('HAEMOGLOBIN','HB','13-17','12-16','NA',11,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('TOTAL WBC COUNT','TC','3.5-11.0','3.5-11.0','6-18',0,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('NEUTROPHYLS','DCNE','45-74','45-74','45-74',0,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('LYMPHOCYTES','DCLY','16-45','16-45','16-45',0,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('MONOCYTES','DCMO','3-7','3-7','3-7',0,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('EOSINOPHYLS','DCEO','1-6','1-6','1-6',0,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('BASOPHYLS','DCBA','0-2','0-2','0-2',0,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('ESR','ESR','0-15','0-15','0-15',0,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('PLATELET COUNT','PLAT','150-400','150-400','150-400',0,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('FBS','FBS','70-120','70-120','70-120',4,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('PPBS','PPBS','140-180','140-180','140-180',4,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('RBS','RBS','< 140','< 140','< 140',4,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('HBA1C','HBAC','3.6-5.0','3.6-5.0','3.6-5.0',0,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('MICRO ALBUMIN URIA','MAU','NA','NA','NA',0,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('CRP','CRP','NA','NA','NA',0,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('TOTAL CHOLESTROL','TCHO','120-200','120-200','NA',4,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('SERUM CHOLESTROL','SCHO','NA','NA','NA',4,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('HDL CHOLESTROL','HDL','35-80','40-86','NA',4,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('LDL CHOLESTROL','LDL','80-120','80-120','NA',4,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('VLDL','VLDL','NA','NA','NA',4,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('TRIGLYCERIDES','TRIG','54-150','54-150','NA',4,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('SERUM BILIRUBIN','SBIL','NA','NA','NA',4,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('S.G.O.T','SGOT','8-40','6-34','NA',6,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('S.G.P.T','SGPT','7-21','5-20','NA',6,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('ALKALINE PHOSPHATASE','APH','53-128','42-98','NA',5,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('ALBUMIN GLOBULIN RATIO','AGR','NA','NA','NA',4,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('TOTAL PROTIEN','TP','60-78','60-78','NA',4,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('ALBUMIN','ALB','35-48','35-48','NA',4,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('GLOBULIN','GLO','23-35','23-35','NA',4,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('TOTAL BILIRIBIN','TBIL','0.2-1.4','0.2-1.4','NA',4,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('DIRECT BILIRUBIN','DBIL','0-0.4','0-0.4','NA',4,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('BLOOD ROUTINE','BR','NA','NA','NA',0,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('BT','BT','NA','NA','NA',4,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('CT','CT','NA','NA','NA',4,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('PT-INR','PTIN','NA','NA','NA',4,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('UREA','URE','NA','NA','NA',4,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('CREATININE','CRE','NA','NA','NA',4,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('HBSAG','HBS','NA','NA','NA',4,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('HIV','HIV','NA','NA','NA',4,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('TSH','TSH','0.5-6','0.5-6','1.3-19',0,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('TOTAL T3','TT3','60-175','60-175','NA',0,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('FREE T3','FT3','0.2-0.5','0.2-0.5','NA',0,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('TOTAL T4','TT4','4-12','4-12','NA',0,1,0,0);insert into labTests(TestName,testCode,normalValueM,normalValueF,normalValueC,unitId,sampleId,ipFee,opFee) values('FREE T4','FT4','0.7-1.5','0.7-1.5','NA',0,1,0,0);INSERT INTO labUnits(unit) VALUES('gm%');INSERT INTO labUnits(unit) VALUES('cu/mm');INSERT INTO labUnits(unit) VALUES('mm/hr');INSERT INTO labUnits(unit) VALUES('mg/dl');INSERT INTO labUnits(unit) VALUES('U/L');INSERT INTO labUnits(unit) VALUES('IU/L');INSERT INTO labUnits(unit) VALUES('LAKHS');INSERT INTO labUnits(unit) VALUES('SECOND');INSERT INTO labUnits(unit) VALUES('/HPF');INSERT INTO labUnits(unit) VALUES('%');INSERT INTO labUnits(unit) VALUES('g/dl');INSERT INTO samples(sampleName) VALUES('BLOOD');INSERT INTO samples(sampleName) VALUES('URINE');INSERT INTO samples(sampleName) VALUES('SERUM');INSERT INTO samples(sampleName) VALUES('STOOL');INSERT INTO samples(sampleName) VALUES('SPUTUM');";
                            this.cmdT.CommandText = cmdStr;
                            this.cmdT.ExecuteNonQuery();
                        }
                        // Clears group headers and their member rows before the groups are rebuilt
                        // against the new test ids.
                        cmdStr = "delete from labTestGroupMaster;delete from labTestGroupSub;";
                        this.cmdT.CommandText = cmdStr;
                        this.cmdT.ExecuteNonQuery();
                        // Only the master table is reseeded; the group rows inserted next then get
                        // tgId 1 to 12 in insert order.
                        cmdStr = "dbcc checkident ('labTestGroupMaster', reseed, 0);";
                        this.cmdT.CommandText = cmdStr;
                        this.cmdT.ExecuteNonQuery();
                        if (this.chkHospitalFull.Checked || this.chkLaboratory.Checked)
                        {
                            // Creates 12 groups and links tests to six of them, with displayOrder
                            // equal to labtestid. Group 7 (BLOOD ROUTINE) gets tests 1 to 9 and
                            // group 8 (DIABETIC PROFILE) gets 10 to 15. Group 1 (LIPID PROFILE)
                            // gets 16 to 21, group 4 (LIVER FUNCTION TEST) 22 to 31, group 9
                            // (PRE-OP TESTS) 32 to 39 and group 10 (THYROID FUNCTION TESTS) 40 to
                            // 44. Groups 2, 3, 5, 6, 11 and 12 get no members. The final update
                            // zeroes both fees on every group.
                            cmdStr = "insert into LabTestGroupMaster (testGroup) values('LIPID  PROFILE');insert into LabTestGroupMaster (testGroup) values('URINE ROUTINE');insert into LabTestGroupMaster (testGroup) values('RENAL  FUNCTION  TEST');insert into LabTestGroupMaster (testGroup) values('LIVER  FUNCTION  TEST');insert into LabTestGroupMaster (testGroup) values('CBC');insert into LabTestGroupMaster (testGroup) values('MOTION RE');insert into LabTestGroupMaster (testGroup) values('BLOOD ROUTINE');insert into LabTestGroupMaster (testGroup) values('DIABETIC PROFILE');insert into LabTestGroupMaster (testGroup) values('PRE-OP TESTS');insert into LabTestGroupMaster (testGroup) values('THYROID FUNCTION TESTS');insert into LabTestGroupMaster (testGroup) values('SERUM ELECTROLYTES');insert into LabTestGroupMaster (testGroup) values('OTHERS');insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(7,1,1);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(7,2,2);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(7,3,3);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(7,4,4);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(7,5,5);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(7,6,6);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(7,7,7);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(7,8,8);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(7,9,9);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(8,10,10);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(8,11,11);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(8,12,12);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(8,13,13);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(8,14,14);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(8,15,15);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(1,16,16);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(1,17,17);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(1,18,18);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(1,19,19);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(1,20,20);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(1,21,21);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(4,22,22);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(4,23,23);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(4,24,24);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(4,25,25);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(4,26,26);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(4,27,27);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(4,28,28);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(4,29,29);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(4,30,30);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(4,31,31);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(9,32,32);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(9,33,33);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(9,34,34);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(9,35,35);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(9,36,36);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(9,37,37);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(9,38,38);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(9,39,39);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(10,40,40);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(10,41,41);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(10,42,42);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(10,43,43);insert into LabTestGroupSub(tgid,labtestid,displayOrder) values(10,44,44);update LabTestGroupMaster set ipfee=0,opfee=0";
                            this.cmdT.CommandText = cmdStr;
                            this.cmdT.ExecuteNonQuery();
                        }
                }
                // Commits stage 7 before stage 8 starts, so the insurance rebuild below sees the
                // new lab tests and groups.
                transaction.Commit();
                MessageBox.Show("[OK..Stage 7]");
            }
            catch (Exception exc1)
            {
                // Rolls back the deletes as well as the inserts, leaving the lab tables as they
                // were. The error text is shown and execution continues with the next stage.
                transaction.Rollback();
                MessageBox.Show(exc1.Message.ToString());
            }
            // A fresh transaction is needed because the previous one has been committed or rolled
            // back; cmdT is re-enlisted for the same reason as before.
            transaction = DbModule.con.BeginTransaction();
            this.cmdT.Transaction = transaction;
            try
            {
                // Service masters keep the first 120 services and the first 10 bill headers;
                // everything above them and all sub-services are removed.
                if (this.chkRemoeServiceMasterData.Checked)
                {
                    // serviceBillHeader rows above bhId 10 and every subService and
                    // subServiceInCatDoc row are deleted in the same batch as the services.
                    cmdStr = "delete from services where serviceId>120;delete from subService;delete from subServiceInCatDoc;DELETE FROM serviceBillHeader WHERE bhId>10";
                    this.cmdT.CommandText = cmdStr;
                    this.cmdT.ExecuteNonQuery();
                    // Reseeds to the kept boundaries, so new services start at 121, sub-services
                    // at 1 and bill headers at 11.
                    cmdStr = "dbcc checkident ('services', reseed, 120);dbcc checkident ('subService', reseed, 0);dbcc checkident ('serviceBillHeader', reseed, 10)";
                    this.cmdT.CommandText = cmdStr;
                    this.cmdT.ExecuteNonQuery();
                    // Default services are inserted only for the full hospital or radiology
                    // profile.
                    if (this.chkHospitalFull.Checked || this.chkRadiology.Checked)
                    {
                        // The 13 services get ids 121 to 133 in order: X-RAY 121, CT SCAN 122, MRI
                        // SCAN 123, USG SCAN 124, and so on up to ECG 133. Sub-services attach by
                        // those ids: 121, 122 and 124, and the four endoscopy rows on 131, the
                        // eleventh service of the batch. The INSERT ... SELECT then adds a "[Sub]"
                        // row for every service still lacking a sub-service, including the kept
                        // ids up to 120. Last, it sets entryValue on bill headers 1 to 3.
                        cmdStr = "insert into services(serviceName,groupId,bhId) values('X-RAY',1,1) ;insert into services(serviceName,groupId,bhId) values('CT SCAN',1,1) ;insert into services(serviceName,groupId,bhId) values('MRI SCAN',1,1) ;insert into services(serviceName,groupId,bhId) values('USG SCAN',1,1) ;insert into services(serviceName,groupId,bhId) values('BIOPSY',2,2) ;insert into services(serviceName,groupId,bhId) values('FNAC',2,2) ;insert into services(serviceName,groupId,bhId) values('EXUSION',2,2) ;insert into services(serviceName,groupId,bhId) values('LUMBAR PUNCTURE',2,2) ;insert into services(serviceName,groupId,bhId) values('CLEANING & DRESSING',2,2) ;insert into services(serviceName,groupId,bhId) values('I & D',2,2) ;insert into services(serviceName,groupId,bhId) values('PHYSIO THERAPY',3,3) ;insert into services(serviceName,groupId,bhId) values('ECHO',3,3) ;insert into services(serviceName,groupId,bhId) values('ECG',3,3) ;insert into subService(ssName,serviceId,ipFee,opFee) values('SKULL',121,0,0);insert into subService(ssName,serviceId,ipFee,opFee) values('PNS',121,0,0);insert into subService(ssName,serviceId,ipFee,opFee) values('CERVICAL SPINE',121,0,0);insert into subService(ssName,serviceId,ipFee,opFee) values('NECK',121,0,0);insert into subService(ssName,serviceId,ipFee,opFee) values('ABDOMEN',121,0,0);insert into subService(ssName,serviceId,ipFee,opFee) values('UPPER LIMB-ARM',121,0,0);insert into subService(ssName,serviceId,ipFee,opFee) values('UPPER LIMB-FOREARM',121,0,0);insert into subService(ssName,serviceId,ipFee,opFee) values('UPPER LIMB-WRIST',121,0,0);insert into subService(ssName,serviceId,ipFee,opFee) values('UPPER LIMB-HAND',121,0,0);insert into subService(ssName,serviceId,ipFee,opFee) values('LOWER LIMB-HIP',121,0,0);insert into subService(ssName,serviceId,ipFee,opFee) values('LOWER LIMB-FEMUR',121,0,0);insert into subService(ssName,serviceId,ipFee,opFee) values('LOWER LIMB-TIBIA & FIBULA',121,0,0);insert into subService(ssName,serviceId,ipFee,opFee) values('LOWER LIMB-ANKLE',121,0,0);insert into subService(ssName,serviceId,ipFee,opFee) values('BRAIN',122,0,0);insert into subService(ssName,serviceId,ipFee,opFee) values('PNS',122,0,0);insert into subService(ssName,serviceId,ipFee,opFee) values('NECK-CERVICAL SPINE',122,0,0);insert into subService(ssName,serviceId,ipFee,opFee) values('CHEST',122,0,0);insert into subService(ssName,serviceId,ipFee,opFee) values('ABDOMEN',122,0,0);insert into subService(ssName,serviceId,ipFee,opFee) values('LUMBAR SPINE',122,0,0);insert into subService(ssName,serviceId,ipFee,opFee) values('PAROTID',124,0,0);insert into subService(ssName,serviceId,ipFee,opFee) values('SUBMANDIBULAR',124,0,0);insert into subService(ssName,serviceId,ipFee,opFee) values('NECK-THYROID',124,0,0);insert into subService(ssName,serviceId,ipFee,opFee) values('ABDOMEN',124,0,0);insert into subService(ssName,serviceId,ipFee,opFee) values('NASAL ENDOSCOPY',131,0,0);insert into subService(ssName,serviceId,ipFee,opFee) values('LARYNGEL ENDOSCOPY',131,0,0);insert into subService(ssName,serviceId,ipFee,opFee) values('UPPER GI SCOPY',131,0,0);insert into subService(ssName,serviceId,ipFee,opFee) values('COLONOSCOPY',131,0,0);insert into subService(ssName,serviceId,ipFee,opFee) select serviceName+' [Sub]' as serviceName,serviceId,0 as ipFee,0 as opFee from services where serviceId not in (select serviceId from subService);UPDATE serviceBillHeader SET entryValue='R100' where bhId=1;UPDATE serviceBillHeader SET entryValue='M100' where bhId=2UPDATE serviceBillHeader SET entryValue='T100' where bhId=3";
                        this.cmdT.CommandText = cmdStr;
                        this.cmdT.ExecuteNonQuery();
                    }
                }
                // Surgery types are always fully replaced, never partially kept.
                if (this.chkSurgeryMasterData.Checked)
                {
                    cmdStr = "delete from surgeryTypes;";
                    this.cmdT.CommandText = cmdStr;
                    this.cmdT.ExecuteNonQuery();
                    // After the reseed, the ten types below get ids 1 to 10 in insert order.
                    cmdStr = "dbcc checkident ('surgeryTypes', reseed, 0);";
                    this.cmdT.CommandText = cmdStr;
                    this.cmdT.ExecuteNonQuery();
                    // Inside this block chkSurgeryMasterData is already checked, so the insert
                    // below runs every time the surgery table is cleared.
                    if (this.chkHospitalFull.Checked || this.chkSurgeryMasterData.Checked)
                    {
                        // surgeryId values are fixed here and do not follow the insert order;
                        // several types share the value 7.
                        cmdStr = "insert into surgeryTypes(surgeryType,surgeryId,fee) values('NEURO SURGERY',2,0);insert into surgeryTypes(surgeryType,surgeryId,fee) values('PEDIATRIC SURGERY',3,0);insert into surgeryTypes(surgeryType,surgeryId,fee) values('UROLOGY',5,0);insert into surgeryTypes(surgeryType,surgeryId,fee) values('OPTHALMOLOGY',6,0);insert into surgeryTypes(surgeryType,surgeryId,fee) values('APPENDICECTOMY',7,0);insert into surgeryTypes(surgeryType,surgeryId,fee) values('INFERTILITY',1,0);insert into surgeryTypes(surgeryType,surgeryId,fee) values('PLASTIC SURGERY',4,0);insert into surgeryTypes(surgeryType,surgeryId,fee) values('GASTRO SURGERY',8,0);insert into surgeryTypes(surgeryType,surgeryId,fee) values('HERNIA REPAIR',7,0);insert into surgeryTypes(surgeryType,surgeryId,fee) values('THYROIDECTOMY',7,0);";
                        this.cmdT.CommandText = cmdStr;
                        this.cmdT.ExecuteNonQuery();
                    }
                }
                // Clears all insurance data except cards 1 and 2. The reseeds make new cards start
                // at 3 and the other reseeded tables at 1.
                if (this.chkInsuranceMasterData.Checked)
                {
                    // policySub is emptied here but is not among the tables reseeded next.
                    cmdStr = "delete from coverages;delete from cards where cardId>2;delete from insuranceRegister;delete from insuranceServices;delete from policyMaster;delete from policySub;delete from sponserCompanies;";
                    this.cmdT.CommandText = cmdStr;
                    this.cmdT.ExecuteNonQuery();
                    cmdStr = "dbcc checkident('coverages', reseed, 0);dbcc checkident('cards',reseed, 2);dbcc checkident ('insuranceRegister', reseed, 0);dbcc checkident('insuranceServices', reseed, 0);dbcc checkident('policyMaster', reseed, 0);dbcc checkident('sponserCompanies', reseed, 0)";
                    this.cmdT.CommandText = cmdStr;
                    this.cmdT.ExecuteNonQuery();
                    // Rebuilds the insurance service list from the current masters, tagging each
                    // id with its source table: 1 for services, 2 for sub-services, 3 for lab
                    // groups and 4 for lab tests. It runs after the service deletes and inserts
                    // above in this transaction, and after stage 7's commit. With the default data
                    // loaded, it adds 44 rows of typeId 4 and 12 rows of typeId 3.
                    cmdStr = "insert into insuranceServices(serviceId,typeId)select serviceId,1 as typeId from services;insert into insuranceServices(serviceId,typeId)select ssId,2 as typeId from subService;insert into insuranceServices(serviceId,typeId)select tgId,3 as typeId from LabTestGroupMaster;insert into insuranceServices(serviceId,typeId)select labtestId,4 as typeId from labtests;";
                    this.cmdT.CommandText = cmdStr;
                    this.cmdT.ExecuteNonQuery();
                }
                // Work-order data is removed, except work types up to 10 and statuses up to 30.
                if (this.chkdeleteWorkOrderData.Checked)
                {
                    cmdStr = "delete from workOrderdesigns;delete from WorkOrders;delete from WoWorkInProgress;delete from woInvoiceSub;delete from worksites;delete from worktypes where typeId>10;delete from wostatus where statusId>30;delete from woInvoiceMaster;";
                    this.cmdT.CommandText = cmdStr;
                    this.cmdT.ExecuteNonQuery();
                    // New work sites start at 1 and new work types at 11; wostatus is trimmed but
                    // not reseeded.
                    cmdStr = "dbcc checkident ('worksites', reseed, 0);dbcc checkident('worktypes', reseed, 10);";
                    this.cmdT.CommandText = cmdStr;
                    this.cmdT.ExecuteNonQuery();
                }
                // Set only when the whole stage succeeds; a rollback leaves the bar at 25.
                this.mainPgbar.Value = 150;
                // All four optional blocks of stage 8 commit together, so an error in any of them
                // discards the others' changes too.
                transaction.Commit();
                MessageBox.Show("OK [Stage 8]..");
            }
            catch (Exception exc2)
            {
                transaction.Rollback();
                MessageBox.Show(exc2.Message.ToString());
            }
            // Runs outside any new transaction, and any error, such as the table already existing,
            // is ignored. Creating the table before stage 9 gives the DELETE FROM
            // mfgTripParentMaster there a table to act on.
            try
            {
                cmdStr = "CREATE TABLE mfgTripParentMaster(tripId smallint primary key,lmyUserId smallint,lmyDateId int,cutoff float,itemId int,igId int,qty float);";
                this.cmdT.CommandText = cmdStr;
                this.cmdT.ExecuteNonQuery();
            }
            catch (Exception)
            {
            }
            // Third and last transaction, for accounts, customers and cylinder data.
            transaction = DbModule.con.BeginTransaction();
            this.cmdT.Transaction = transaction;
            try
            {
                // Keeps payment modes up to 5, customers and their categories up to accId 1, and
                // accounts up to 100 except 83 to 86. tempMasters and AccountVsCategory are
                // emptied. BANK TRANSFER is inserted right after the reseed to 5, so it gets id 6.
                if (this.chkRemoveAcCustomers.Checked)
                {
                    cmdStr = "delete from paymentModes where paymentModeId>5;dbcc checkident('paymentModes', reseed, 5);insert into paymentModes values('BANK TRANSFER');delete from accounts where accId in(83,84,85,86);delete from accounts where accId>100;delete from customers where accId>1;delete from customerVsCategory where accId>1;delete from tempMasters;delete from AccountVsCategory;";
                    this.cmdT.CommandText = cmdStr;
                    this.cmdT.ExecuteNonQuery();
                    // Temporarily reseeds accounts to 12 so the four cylinder accounts get ids 13
                    // to 16. The batch then reseeds to 100, so ordinary accounts continue from
                    // 101.
                    if (this.chkCylinder.Checked)
                    {
                        cmdStr = "dbcc checkident('accounts', reseed, 12); INSERT INTO accounts(account,mainHeadId,subHeadId,balancePeriod,balanceNature,balanceType,accountType, closingBalance,parentAccId,formalName,akount,lmyUserId,lmyDate,catId) values ('CYLINDER RENT COLLECTED',66,0,3,2,2,2,0,0,'Cylinder Rent Colld',1,1,'01-04-13/07:43',1); INSERT INTO accounts(account,mainHeadId,subHeadId,balancePeriod,balanceNature,balanceType,accountType, closingBalance,parentAccId,formalName,akount,lmyUserId,lmyDate,catId) values ('CYLINDER RENT PAID',65,0,2,2,1,2,0,0,'Cylinder Rent Paid',1,1,'01-04-13/07:43',1); INSERT INTO accounts(account,mainHeadId,subHeadId,balancePeriod,balanceNature,balanceType,accountType, closingBalance,parentAccId,formalName,akount,lmyUserId,lmyDate,catId) values ('CAP CHARGES COLLECTED',66,0,3,2,2,2,0,0,'Cap Charges Colld',1,1,'01-04-13/07:43',1); INSERT INTO accounts(account,mainHeadId,subHeadId,balancePeriod,balanceNature,balanceType,accountType, closingBalance,parentAccId,formalName,akount,lmyUserId,lmyDate,catId) values ('CAP CHARGES PAID',65,0,2,2,1,2,0,0,'Cap Charges Paid',1,1,'01-04-13/07:43',1);dbcc checkident('accounts', reseed, 100);";
                        this.cmdT.CommandText = cmdStr;
                        this.cmdT.ExecuteNonQuery();
                    }
                    // Rebuilds the account-category links with one row per account, each starting
                    // with 'Y'. rpAccount is then set to 'N' for eight fixed ids and for every
                    // account that has a customer row. The leading delete repeats the earlier one,
                    // so the table holds only this rebuilt set.
                    cmdStr = "delete from AccountVsCategory;insert into AccountVsCategory select distinct accId,1,'Y',accId from accounts;update AccountVsCategory set rpAccount='N' where accId in(1,3,7,8,9,10,40,42);update AccountVsCategory set rpAccount='N' where accId in(select accId from customers);";
                    this.cmdT.CommandText = cmdStr;
                    this.cmdT.ExecuteNonQuery();
                    // Reseeds again whether or not the cylinder branch ran, so the next account
                    // after this stage is always 101.
                    cmdStr = "dbcc checkident('accounts', reseed, 100);";
                    this.cmdT.CommandText = cmdStr;
                    this.cmdT.ExecuteNonQuery();
                }
                // Keeps cylinder grades 1 to 3 and empties the cylinder master, rent and
                // manufacturing trip tables, including the one created just before this
                // transaction.
                if (this.chkCylinderMaster.Checked)
                {
                    cmdStr = "delete from cylinderGrades where gradeId>3;delete from cylinderMaster;delete from cylinderRent;DELETE FROM  mfgTripNames;DELETE FROM  mfgTripParentMaster;DELETE FROM  mfgTripParentSub;DELETE FROM mfgTripMaster;";
                    this.cmdT.CommandText = cmdStr;
                    this.cmdT.ExecuteNonQuery();
                    // New grades then start at 4 and new cylinders at 1; the trip and rent tables
                    // are not reseeded.
                    cmdStr = "dbcc checkident('cylinderGrades', reseed, 3);dbcc checkident('cylinderMaster', reseed, 0);";
                    this.cmdT.CommandText = cmdStr;
                    this.cmdT.ExecuteNonQuery();
                }
                // Removes only cylinder line items from sales, purchases and their returns; their
                // header tables and identities are left untouched.
                if (this.chkCylinderData.Checked)
                {
                    cmdStr = "delete from saleCylinderSub;delete from saleRetCylinderSub;delete from purCylinderSub;delete from purRetCylinderSub;";
                    this.cmdT.CommandText = cmdStr;
                    this.cmdT.ExecuteNonQuery();
                }
                // Commits stage 9 independently; a failure here does not affect stages 7 and 8,
                // which are already committed or rolled back.
                transaction.Commit();
                MessageBox.Show("[OK..Stage 9]");
            }
            catch (Exception exc3)
            {
                // Discards every change of this stage, including the payment-mode insert and the
                // account reseeds, then reports the error.
                transaction.Rollback();
                MessageBox.Show(exc3.Message.ToString());
            }
            // Hides the bar once all three stages have run, whatever their outcome, since every
            // stage handles its own exception.
            this.mainPgbar.Visible = false;
        }
    }
}
