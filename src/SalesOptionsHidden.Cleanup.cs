/*
 * Deletes chosen groups of data from the SQL Server database behind the application, after two
 * confirmations, inside one transaction on the shared DbModule.con connection. Each checkbox on
 * the form turns on one block. Each block sends semicolon-joined batches through the same command,
 * cmdT: usually DELETEs, then DBCC CHECKIDENT to restart identity numbering, and sometimes INSERTs
 * of default rows. Some tables keep their low-numbered rows and are reseeded to that cutoff so new
 * rows continue above them. The blocks run in a fixed order and see what earlier blocks removed.
 * Everything commits at the end or rolls back on the first exception.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Welsaren
{
    public partial class SalesOptionsHidden : Form
    {
        /// <summary>
        /// Nothing runs unless the user answers Yes to both prompts; a No at either prompt skips
        /// straight to hiding the progress bar. Inside the transaction, each ticked block runs in
        /// the order written here, not the order the user ticked the boxes. A block may therefore
        /// read tables that an earlier block has already trimmed within the same transaction.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // q holds the current SQL batch and is overwritten before every ExecuteNonQuery. Each
            // batch joins several statements with semicolons, so one round trip runs a whole
            // group.
            string q = "";
            // Two separate Yes/No prompts guard the wipe, and both must return DialogResult.Yes
            // before any transaction is opened.
            if (MessageBox.Show("Cleanup Data [Entire Data will be Lost, irrecoverably]?", "[Mid-way Cleanup!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you sure?", "[Mid-way Cleanup!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The transaction is begun on the shared connection DbModule.con, which must
                    // already be open, because SqlConnection.BeginTransaction throws on a closed
                    // connection.
                    SqlTransaction t = DbModule.con.BeginTransaction();
                    // ADO.NET requires a command that runs on a connection with a pending local
                    // transaction to carry that transaction; without this assignment,
                    // ExecuteNonQuery would throw InvalidOperationException. Every batch in the
                    // method goes through this one cmdT, so this enlists them all.
                    cmdT.Transaction = t;
                    // Everything from here to Commit is one unit: an exception from any batch in
                    // any block reaches the catch and rolls back the earlier blocks as well.
                    try
                    {
                        // Inventory master: empties the item catalogue and its lookup tables,
                        // restarts their numbering, then seeds a minimal set of lookups.
                        if (chkInventoryMaster.Checked)
                        {
                            // DELETE removes the rows but leaves each identity counter where it
                            // was, which is why a reseed batch follows.
                            q = "delete from commodities;delete from itemsGroup;delete from itemCessRate;delete from itemsMaster;delete from schedulesWef;"+
                                "delete from itemsSub;delete from itemsRemarks;delete from itemsshelflocations;delete from itemsStock;"+
                                "delete from itemsbatchStock;delete from brandNames;delete from itemsCatelogcode;delete from treatmentsCatDoc;"+
                                "delete from itemsXtraNames;delete from contents;delete from makers;delete from colors;"+
                                "delete from generics;delete from units;delete from itemsVsSupplier;delete from bundlemaster;"+
                                "delete from bundleSub";
                            cmdT.CommandText = q;
                            // ExecuteNonQuery runs the whole semicolon-joined batch; if any
                            // statement raises an error, it throws a SqlException and control
                            // jumps to the catch below.
                            cmdT.ExecuteNonQuery();

                            // Reseeding to 0 after a table has held rows makes the next inserted
                            // row take 0 plus the increment, so with an increment of 1 it gets 1.
                            // On a table that has never held a row, SQL Server uses the reseed
                            // value itself, so the first row would get 0. Only the ten tables
                            // named here are reseeded; the other tables emptied above are not
                            // reseeded in this block.
                            q = "dbcc checkident('commodities', reseed, 0);dbcc checkident('itemsGroup', reseed, 0);" +
                                "dbcc checkident('brandNames', reseed, 0);dbcc checkident('itemsbatchStock', reseed, 0);" +
                                "dbcc checkident('contents', reseed, 0);dbcc checkident('makers', reseed, 0);" +
                                "dbcc checkident('colors', reseed, 0);dbcc checkident('generics', reseed, 0);" +
                                "dbcc checkident('units', reseed, 0);" +
                                "dbcc checkident ('bundlemaster', reseed, 0);";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();

                            // Runs after the reseed so the defaults take the first numbers.
                            // Assuming an increment of 1 on tables that held rows: GENERAL becomes
                            // commodity 1, GREEN to RED become colors 1 to 4, GENERIC 1 becomes
                            // generic 1, and the twelve units take ids 1 (PIECE) through 12
                            // (METER) in the order written.
                            q = "insert into commodities(commodity,code,profit,ccmust,inventory) values('GENERAL','GN',0,'N','Y');" +
                                "Insert into colors(colour) values('GREEN');" +
                                "Insert into colors(colour) values('YELLOW');" +
                                "Insert into colors(colour) values('ORANGE');" +
                                "Insert into colors(colour) values('RED');" +
                                "INSERT INTO generics(generic) VALUES('GENERIC 1');" +
                                "INSERT INTO units(unit,upn) VALUES('PIECE','pc');" +
                                "INSERT INTO units(unit,upn) VALUES('DOZEN','dz');" +
                                "INSERT INTO units(unit,upn) VALUES('KG','kg');" +
                                "INSERT INTO units(unit,upn) VALUES('GM','gm');" +
                                "INSERT INTO units(unit,upn) VALUES('ML','ml');" +
                                "INSERT INTO units(unit,upn) VALUES('STRIP','sp');" +
                                "INSERT INTO units(unit,upn) VALUES('BOX','bx');" +
                                "INSERT INTO units(unit,upn) VALUES('MG','mg');" +
                                "INSERT INTO units(unit,upn) VALUES('NO','no');" +
                                "INSERT INTO units(unit,upn) VALUES('LITRE','lr');" +
                                "INSERT INTO units(unit,upn) VALUES('PACKET','pk');" +
                                "INSERT INTO units(unit,upn) VALUES('METER','mr')";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();

                        }

                        // Clear stock: zeroes opening quantities in both stock tables and the
                        // reorder level in itemsStock, leaving the rows in place. This block runs
                        // before the inventory data block, so ticking both makes the later copy of
                        // opening into current stock produce zero current stock. With only the
                        // inventory data box ticked, current stock is reset to whatever opening
                        // stock already holds.
                        if (chkClearStock.Checked)
                        {
                            q = "update itemsStock set opStocka=0,opStock=0,reorder=0;" +
                             "update itemsbatchStock set opStocka=0,opStock=0";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();
                         }

                        // Inventory data: removes trading documents (sales, purchases, transfers,
                        // receipts, issues, returns, orders, consumption and finished products),
                        // the journal and related lookups, and the work-order purchase and
                        // material request chains. It then rebuilds current stock from opening
                        // stock.
                        if (chkInventoryData.Checked)
                        {
                            // Each master table is emptied in the same batch as its sub table, so
                            // no detail rows survive without their headers.
                            q = "delete from salesMaster;delete from salesSub;delete from purchaseMaster;" +
                                "delete from purchaseSub;delete from transfermaster;delete from transferSub;" +
                                "delete from receiptMaster;delete from receiptSub;delete from materialIssueMaster;" +
                                "delete from materialIssueSub;delete from salesReturnMaster;delete from materialReturnMaster;" +
                                "delete from materialReturnSub;delete from salesReturnSub;delete from purReturnMaster;" +
                                "delete from purReturnSub;delete from pOrderMaster;delete from pOrderSub;" +
                                "delete from careOfs;delete from consumptionMaster;delete from consumptionSub;" +
                                "delete from finishedProductsMaster;delete from finishedProductsSub;"+
                                "delete from journal;delete from sources;delete from cashNames;"+
                                "delete from prescriptionMaster;delete from prescriptionSub";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();

                            // WoPurchaseRequestMaster appears here although its rows are deleted
                            // only in the next batch. The reseed at the end of this block, which
                            // runs after both request chains are emptied, is the one that sets
                            // where that table restarts.
                            q = "dbcc checkident('transferMaster', reseed, 0);dbcc checkident ('receiptMaster', reseed, 0);" +
                                "dbcc checkident('materialIssueMaster', reseed, 0);dbcc checkident('pOrderMaster', reseed, 0);" +
                                "dbcc checkident('WoPurchaseRequestMaster', reseed, 0);" +
                                "dbcc checkident ('careOfs', reseed, 0);dbcc checkident('journal', reseed, 0);" +
                                "dbcc checkident ('sources', reseed, 0);dbcc checkident('consumptionMaster', reseed, 0);" +
                                "dbcc checkident ('finishedProductsMaster', reseed, 0);"+
                                "dbcc checkident('materialReturnMaster', reseed, 0);"+
                                "dbcc checkident('prescriptionMaster', reseed, 0);";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();

                            // The work-order request chains: each request master with its sub,
                            // checking, over-checking, approval, passing and store-approval
                            // tables.
                            q = "delete from WoPurchaseRequestMaster;" +
                                "delete from WoPurchaseRequestSub;" +
                                "delete from WoPurchaseRequestCheckingSub;" +
                                "delete from WoPurchaseRequestOverCheckingSub;" +
                                "delete from WoPurchaseRequestApprovalSub;" +
                                "delete from WoPurchaseRequestPassingSub;" +
                                "delete from WoMaterialRequestMaster;" +
                                "delete from WoMaterialRequestSub;" +
                                "delete from WoMaterialRequestCheckingSub;" +
                                "delete from WoMaterialRequestOverCheckingSub;" +
                                "delete from WoMaterialRequestPassingSub;" +
                                "delete from WoMaterialRequestStoreApprovalSub;";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();

                            // With the transactions gone, current stock is set back to opening
                            // stock and damage counts to zero, in both the item-level and
                            // batch-level tables. For example, an item opened at 50 and sold down
                            // to 12 reads 50 again.
                            q = "update itemsStock set stocka=opStocka,stock=opStock,damageA=0,damage=0;" +
                                "update itemsbatchStock set stocka=opStocka,stock=opStock,damageA=0,damage=0";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();

                            // Restarts both request masters after their rows are gone, so with an
                            // increment of 1 the next request of each kind gets id 1.
                            q = "dbcc checkident('WoMaterialRequestMaster', reseed, 0);" +
                                "dbcc checkident('WoPurchaseRequestMaster', reseed, 0);";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();

                        }
                        // HR master: trims lookup tables back to their low-numbered rows rather
                        // than emptying them. Each table is reseeded to the same cutoff, so new
                        // rows continue straight after the kept ones.
                        if (chkHrMaster.Checked)
                        {
                            // Each WHERE keeps the rows at or below a cutoff. For example,
                            // designations 1 to 20 survive and 21 upward are removed. states,
                            // cities, places and degreeSpecifics are emptied outright.
                            q = "delete from designations where designationId>20;"+
                                "delete from qualifications where qualificationId>20;" +
                                "delete from experiences where experienceId>1;delete from countries where countryId>1;"+
                                "delete from states;delete from cities;"+
                                "delete from places;delete from pobs where pobId>1;" +
                                "delete from departments where deptId>10;delete from hrDivisions where divisionId>4;" +
                                "delete from religions WHERE religionId>4;delete from specialisations where specialisationId>1;" +
                                "delete from sections WHERE sectionId>1;" +
                                "delete from relations WHERE relationId>10;delete from duties where dutyId>1;" +
                                "delete from session where sessionId>3;" +
                                "delete from degreeSpecifics;";

                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();

                            // Each reseed matches its delete cutoff: designations reseeded to 20
                            // gives the next designation id 21. degreeSpecifics is emptied
                            // completely but reseeded to 3, so its next row gets 4, assuming an
                            // increment of 1 and that the table held rows before.
                            q = "dbcc checkident('designations',reseed,20);dbcc checkident('qualifications',reseed,20);" +
                                "dbcc checkident('experiences', reseed, 1);dbcc checkident('countries', reseed, 1);" +
                                "dbcc checkident ('states', reseed, 4);dbcc checkident('cities', reseed, 4);"+
                                "dbcc checkident ('places', reseed, 4);dbcc checkident('pobs', reseed, 1);"+
                                "dbcc checkident ('departments', reseed, 10);dbcc checkident('hrDivisions', reseed, 4);"+
                                "dbcc checkident('religions', reseed, 4);dbcc checkident ('specialisations', reseed, 1);"+
                                "dbcc checkident('sections', reseed, 1);dbcc checkident ('relations', reseed, 10)"+
                                "dbcc checkident('duties', reseed, 1);dbcc checkident ('session', reseed, 3);" +
                                "dbcc checkident ('degreeSpecifics', reseed, 3)";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();
                            // Country 1 is renamed and kept. With countries reseeded to 1, UAE
                            // gets 2 and KSA gets 3, which is why the states inserted here refer
                            // to countryId 1, 2 and 3. Likewise states reseeded to 4 give KERALA 5
                            // (the dfStateId the start sets) and DUBAI 6 for the places and cities.
                            q = "update experiences set experience= '3 Years India' where experienceId=1;"+
								"update countries set country= 'INDIA' where countryId=1;"+
								"insert into countries(country) values('UAE');"+
								"insert into countries(country) values('KSA');"+
								"insert into states(fstate,countryId) values('KERALA',1);"+
								"insert into states(fstate,countryId) values('DUBAI',2);"+
								"insert into states(fstate,countryId) values('RIYADH',3);"+
								"insert into places(place,stateId) values('KOCHI',5);"+
								"insert into places(place,stateId) values('DUBAI',6);"+
								"insert into cities(city,stateId) values('KOCHI',5);"+
								"insert into cities(city,stateId) values('DUBAI',6);"+
								"update pobs set pob='OTHERS' where pobId=1";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();
                            q = "";

                        }
                        // Employee data: keeps employees and users with ids up to 110, drops all
                        // doctor, visa, passport, iqama, signature and duty or treatment
                        // assignment rows, then resets the login names and stored passwords of
                        // users 1 and 2 to fixed values.
                        if (chkEmployeeData.Checked)
                        {
                            // The string continues across the blank line: the plus after the last
                            // delete joins it to the two user updates, so all of them run in one
                            // batch. The updates target ids 1 and 2, which the user delete keeps,
                            // so they find rows to change.
                            q = "delete from employees where employeeId>110;" +
                               "delete from employeeXtraSub;" +
                               "delete from visaSub;" +
                               "delete from doctors;" +
                               "delete from doctors2;"+
                               "delete from doctors3;" +
                               "delete from passportSub;" +
                               "delete from employeeIqamaSub;"+
                               "delete from signatureSub;"+
                               "delete from passportSub;"+
                               "delete from users where userId>110;"+
                               "delete from employeesVsDutySessions;" +
                               "delete from treatmentMasterVsEmployees;"+
                               "delete from YogaMasterVsEmployees;"+
                               "delete from fudMasterVsEmployees;"+

                                "update users set usar='sysadmin',pazword='<PASSWORD_HASH>' where userid=1;"+
                                "update users set usar='m',pazword='<PASSWORD_HASH>' where userid=2";
                                
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();

                            // Reseeding both tables to 110 makes the next employee and the next
                            // user id 111, continuing above the kept rows.
                            q = "dbcc checkident ('employees', reseed, 110);" +
                                 "dbcc checkident ('users', reseed, 110);";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();
                        }

                        // HR data: empties every leave, loan, penalty, quit, benefit, salary-slip,
                        // salary, insurance, salary-cut, mail-list and duty register along with
                        // its checking, approval and passing tables. No rows are kept.
                        if (chkHrData.Checked)
                        {
                            q = "delete from employeeleaveRegister; " +
                                "delete from EmployeeLrApprovalSub; " +
                                "delete from EmployeeLrCheckingSub; " +
                                "delete from EmployeeLrOverCheckingSub; " +
                                "delete from EmployeeLrPassingSub; " +
                                "delete from employeeLoanRegister; " +
                                "delete from EmployeeLoanApprovalSub; " +
                                "delete from EmployeeLoanCheckingSub; " +
                                "delete from EmployeeLoanOverCheckingSub; " +
                                "delete from EmployeeLoanPassingSub; " +
                                "delete from employeeLoanRepayChart; " +
                                "delete from employeePenaltyRegister; " +
                                "delete from employeeQuitRegister; " +
                                "delete from EmployeeQuitApprovalSub; " +
                                "delete from EmployeeQuitCheckingSub; " +
                                "delete from EmployeeQuitOverCheckingSub; " +
                                "delete from EmployeeQuitPassingSub; " +
                                "delete from empQuitBenefitsMaster; " +
                                "delete from empQuitBenefitHeads; " +
                                "delete from empQuitBenefitsSub; " +
                                "delete from EmployeeQbApprovalSub; " +
                                "delete from EmployeeQbPassingSub; " +
                                "delete from EmployeeQbCheckingSub; " +
                                "delete from EmployeeQbOverCheckingSub; " +
                                "delete from employeeOsLeaveSub; " +
                                "delete from salarySlipMaster; " +
                                "delete from salarySlipSub; " +
                                "delete from salarySlipSubTemp; " +
                                "delete from salarySlipCheckingSub; " +
                                "delete from salarySlipOverCheckingSub; " +
                                "delete from salarySlipApprovalSub; " +
                                "delete from salarySlipPassingSub; " +
                                "delete from salaryMaster; " +
                                "delete from SalaryInsuranceMaster; " +
                                "delete from salaryInsuranceSub; " +
                                "delete from salaryCutChartMaster; " +
                                "delete from salaryCutChartSub; " +
                                "delete from reportMailList;" +
                                "delete from dutyRegister";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();

                            // Only the register and master tables are reseeded to 0, so each
                            // restarts at 1. Their sub and approval tables are emptied but keep
                            // their current counters.
                            q = "dbcc checkident('employeeleaveRegister',reseed,0);" +
                                "dbcc checkident('employeeLoanRegister',reseed,0); " +
                                "dbcc checkident('employeePenaltyRegister',reseed,0); " +
                                "dbcc checkident('employeeQuitRegister',reseed,0); " +
                                "dbcc checkident('empQuitBenefitHeads',reseed,0);" +
                                "dbcc checkident('empQuitBenefitsMaster',reseed,0); " +
                                "dbcc checkident('salarySlipMaster',reseed,0); " +
                                "dbcc checkident('SalaryInsuranceMaster',reseed,0);" +
                                "dbcc checkident('salaryCutChartMaster',reseed,0); " +
                                "dbcc checkident('reportMailList',reseed,0);" +
                                "dbcc checkident('dutyRegister',reseed,0)";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();
                        }
                        // Clinical text lists: removes complaints, histories, findings, clinical
                        // findings, diagnoses, anaesthesia and surgery notes together with their
                        // CatDoc tables, and surgeryTypes. None of these tables is reseeded in
                        // this block.
                        if (chkRemoveComplaintEtc.Checked)
                        {
                            q = "delete from anaesthesiaNotes;" +
                                "delete from anaesthesiaNotesCatDoc;" +
                                "delete from clinicalFindings; " +
                                "delete from findings;" +
                                "delete from findingsCatDoc;" +
                                "delete from complaints;"+
                                "delete from complaintCatDoc;" +
                                "delete from histories; " +
                                "delete from historiesCatDoc;" +
                                "delete from surgeryNotes;" +
                                "delete from surgeryNotesCatDoc;" +
                                "delete from diagnosis;" +
                                "delete from dignosisCatDoc;" +
                                "delete from surgeryTypes";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();
                        }
                        if (chkRemoveAccommodationData.Checked)
                        {
                            // Blocks, room categories, rooms and beds are cleared together, and
                            // the three with an identity are reseeded (room categories take their
                            // ids from the caller). New accommodation therefore starts from ID 1.
                            q = "delete from blocks;" +
                                "delete from beds;" +
                                "delete from roomCategories;" +
                                "delete from rooms;";
 
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();

                            q = "dbcc checkident ('beds', reseed, 0);" +
                                "dbcc checkident ('blocks', reseed, 0);" +
                                "dbcc checkident ('rooms', reseed, 0);";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();
                        }
                        // Hospital data, in five stages: patient, admission, nursing and discharge
                        // records; their reseeds; four default treatment teams; diet, yoga and
                        // treatment plans with their reseeds; and the lab and service registers.
                        if (chkRemoveHospitalData.Checked)
                        {
                            // beds is emptied here as well as in the accommodation block, but only
                            // the accommodation block reseeds it. With this box alone, new beds
                            // continue numbering from the old counter.
                            q = "delete from patients;" +
                                "delete from consultRegister;"+
                                "delete from consultImage;" +
                                "delete from ipPatientVsEmployees;" +
                                "delete from dayPlanVsEmployees;" +
                                "delete from tockenRegister;" +
                                "delete from roomVisits;" +
                                "delete from ipRegister;" +
                                "delete from bedRegister;" +
                                "delete from beds;"+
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
                                "delete from ncDosages;"+
                                "delete from ncMedicines;"+
                                "delete from medicineRoute;"+
                                "delete from patientPhotoSub;" +
                                "delete from consultImageType;"+
                                "delete from nursingInstructions;"+
                                "delete from nursingInstructionCatDoc;"+
                                "delete from nursingInstructionSub;"+
                                "delete from admissionInstructions;"+
                                "delete from admissionInstructionCatDoc;"+
                                "delete from admissionInstructionMaster;"+
                                "delete from admissionInstructionSub;"+
                                "delete from consultationTime;"+
                                "delete from treatmentTeamNames;"+
                                "delete from treatmentTeamMaster;"+
                                "delete from treatmentTeamSub;"+
                                "delete from treatmentRooms;"+
                                "delete from ipPatientVsDesignations";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();

                            // After these reseeds to 0, the first new patient, consultation,
                            // token, admission, bed entry and so on each get id 1, given an
                            // increment of 1 on a table that held rows.
                            q = "dbcc checkident('patients', reseed, 0);" +
                                "dbcc checkident('consultRegister', reseed, 0);"+
                                "dbcc checkident ('tockenRegister', reseed, 0);" +
                                "dbcc checkident('roomVisits', reseed, 0);" +
                                "dbcc checkident ('ipRegister', reseed, 0);" +
                                "dbcc checkident('bedRegister', reseed, 0);" +
                                "dbcc checkident('birthRegister', reseed, 0);" +
                                "dbcc checkident ('deathRegister', reseed, 0);" +
                                "dbcc checkident('anaesthesiaMaster', reseed, 0);" +
                                "dbcc checkident ('medicineCourses', reseed, 0);" +
                                "dbcc checkident('demandRegister', reseed, 0);" +
                                "dbcc checkident('nursingCareMaster', reseed, 0);"+
                                "dbcc checkident('ncDosages', reseed, 0);"+
                                "dbcc checkident('ncMedicines', reseed, 0);"+
                                "dbcc checkident('medicineRoute', reseed, 0);"+
                                "dbcc checkident('consultImageType', reseed, 0);"+
                                "dbcc checkident('nursingInstructions', reseed, 0);"+
                                "dbcc checkident('admissionInstructions', reseed, 0);"+
                                "dbcc checkident('consultationTime', reseed, 0);"+
                                "dbcc checkident('treatmentTeamNames', reseed, 0);"+
                                "dbcc checkident('treatmentTeamMaster', reseed, 0);"+
                                "dbcc checkident('treatmentRooms', reseed, 0)";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();

                            // Inserted after treatmentTeamNames was reseeded, so teams A to D take
                            // ids 1 to 4. The inserts give no column list, so they rely on the
                            // table having exactly one column to fill besides its identity.
                            q = "insert into treatmentTeamNames values('A');"+
                                "insert into treatmentTeamNames values('B');"+
                                "insert into treatmentTeamNames values('C');"+
                                "insert into treatmentTeamNames values('D')";

                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();

                             // Diet, fruit juice, yoga and treatment plans with their session and
                             // list tables, the chemical names, and itemsVsPurOrderByDr.
                             q = "delete from FudAvoidList;"+
                                 "delete from FudReduceList;"+
                                 "delete from FudUseList;"+
                                 "delete from fruitJuiceList;"+
                                 "delete from fudOrMealsList;"+
                                 "delete from fudSessions;"+
                                 "delete from treatmentSessions;"+
                                 "delete from yogaSessions;"+
                                 "delete from frutJuceSessions;"+
                                 "delete from YogaList;"+
                                 "delete from yogaMaster;"+
                                 "delete from yogaSub;"+
                                 "delete from yogaSubLog;"+
                                 "delete from treatmentMaster;"+
                                 "delete from treatmentSub;"+
                                 "delete from treatmentSub2;"+
                                 "delete from fudMaster;"+
                                 "delete from fudSub;"+
                                 "delete from fudSub2Sheff;"+
                                 "delete from ChemicalNames;"+
								 "delete from itemsVsPurOrderByDr";
                             cmdT.CommandText = q;
                             cmdT.ExecuteNonQuery();

                             // Reseeds the list, session and master tables of the plans just
                             // emptied, along with fudSub. The other sub and log tables are not
                             // reseeded.
                             q = "dbcc checkident('FudAvoidList', reseed, 0);"+
                                 "dbcc checkident('FudReduceList', reseed, 0);"+
                                 "dbcc checkident('FudUseList', reseed, 0);"+
                                 "dbcc checkident('fruitJuiceList', reseed, 0);"+
                                 "dbcc checkident('fudOrMealsList', reseed, 0);"+
                                 "dbcc checkident('fudSessions', reseed, 0);"+
                                 "dbcc checkident('treatmentSessions', reseed, 0);"+
                                 "dbcc checkident('yogaSessions', reseed, 0);"+
                                 "dbcc checkident('frutJuceSessions', reseed, 0);"+
                                 "dbcc checkident('YogaList', reseed, 0);"+
                                 "dbcc checkident('yogaMaster', reseed, 0);"+
                                 "dbcc checkident('treatmentMaster', reseed, 0);"+
                                 "dbcc checkident('fudMaster', reseed, 0);"+
                                 "dbcc checkident('fudSub', reseed, 0)";
                             cmdT.CommandText = q;
                             cmdT.ExecuteNonQuery();

                             // Lab results and the service registers with their sub rows and
                             // images.
                             q = "delete from labMaster;" +
                                  "delete from labSub;" +
                                  "delete from serviceRegister;" +
                                  "delete from serviceSub;" +
                                  "delete from serviceImages";
                             cmdT.CommandText = q;
                             cmdT.ExecuteNonQuery();

                             q = "delete from serviceRegister;" +
                                "delete from serviceSub;" +
                                "delete from serviceImages;";
                              cmdT.CommandText = q;
                              cmdT.ExecuteNonQuery();

                              // labMaster restarts at 1, while serviceRegister is reseeded to 20
                              // so its next row gets 21 (increment 1, table previously used).
                              q = "dbcc checkident('labMaster',reseed,0);" +
                                 "dbcc checkident('serviceRegister',reseed, 20);";
                              cmdT.CommandText = q;
                              cmdT.ExecuteNonQuery();
                        }

                        // Lab master: removes test definitions, units, samples and test groups.
                        // This block runs before the insurance block, so ticking both means the
                        // insurance services rebuild finds no lab tests or test groups to copy.
                        if (chkRemoveLabMasterData.Checked)
                        {
                            q = "delete from labTests;" +
                                "delete from labUnits;" +
                                "delete from samples;";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();

                            q = "dbcc checkident ('labTests', reseed, 0);" +
                                "dbcc checkident ('labUnits', reseed, 0);" +
                                "dbcc checkident ('samples', reseed, 0);";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();

                            // Test groups are cleared after the tests they group. Only the group
                            // master is reseeded, so the first new group gets 1.
                            q = "delete from labTestGroupMaster;"+
                                "delete from labTestGroupSub;";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();

                            q = "dbcc checkident ('labTestGroupMaster', reseed, 0);";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();
                           
                        }
                        // ProgressBar.Value must lie between the bar's Minimum and Maximum. A
                        // value outside that range throws ArgumentOutOfRangeException, which lands
                        // in the catch and rolls back every block run so far.
                        mainPgbar.Value = 100;

                        // Service master: keeps services 1 to 120 and bill headers 1 to 10, and
                        // empties subService and subServiceInCatDoc. The reseeds use the same
                        // cutoffs, so the next service is 121, the next subservice 1 and the next
                        // bill header 11.
                        if (chkRemoeServiceMasterData.Checked)
                        {
                            q = "delete from services where serviceId>120;" +
                                "delete from subService;" +
                                 "delete from subServiceInCatDoc;" +
                                 "DELETE FROM serviceBillHeader WHERE bhId>10";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();

                            q = "dbcc checkident ('services', reseed, 120);" +
                                "dbcc checkident ('subService', reseed, 0);" +
                                "dbcc checkident ('serviceBillHeader', reseed, 10)";
                                
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();
                        }
                        // Surgery master: empties surgeryTypes and reseeds it so the next type
                        // gets 1. The clinical text block also empties this table but leaves its
                        // counter, so ticking only that box lets new types continue from the old
                        // number.
                        if (chkSurgeryMasterData.Checked)
                        {
                            q = "delete from surgeryTypes;";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();

                            q = "dbcc checkident ('surgeryTypes', reseed, 0);";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();
                        }
                        // Insurance master: removes coverages, cards above id 2, registrations,
                        // policies and sponsor companies. It also empties insuranceServices before
                        // rebuilding it from the current service and lab tables.
                        if (chkInsuranceMasterData.Checked)
                        {
                            q = "delete from coverages;"+
                                "delete from cards where cardId>2;"+
                                "delete from insuranceRegister;"+
                                "delete from insuranceServices;" +
                                "delete from policyMaster;" +
                                "delete from policySub;" +
                                "delete from sponserCompanies;";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();

                            // cards is reseeded to 2 to match its cutoff, so the next card gets 3.
                            // policySub is emptied but not reseeded.
                            q = "dbcc checkident ('coverages', reseed, 0);"+
                                "dbcc checkident ('cards', reseed, 2);"+
                                "dbcc checkident ('insuranceRegister', reseed, 0);"+
                                "dbcc checkident ('insuranceServices', reseed, 0);" +
                                "dbcc checkident ('policyMaster', reseed, 0);" +
                                "dbcc checkident ('sponserCompanies', reseed, 0)";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();

                              // Rebuilds insuranceServices from whatever rows exist at this point
                              // in the transaction, tagging each source with a typeId: 1 for
                              // services, 2 for subservices, 3 for lab test groups and 4 for lab
                              // tests. The service and lab blocks run earlier, so their deletions
                              // are already visible. With the service master box ticked, only
                              // services up to id 120 are copied and no subservices.
                              q = "insert into insuranceServices(serviceId,typeId)select serviceId,1 as typeId from services;"+
						        "insert into insuranceServices(serviceId,typeId)select ssId,2 as typeId from subService;"+
						        "insert into insuranceServices(serviceId,typeId)select tgId,3 as typeId from LabTestGroupMaster;"+
						        "insert into insuranceServices(serviceId,typeId)select labtestId,4 as typeId from labtests;";

                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();

                        }

                        // Work orders: empties work orders, works, sites, types, statuses, groups,
                        // designs, the mail list, and the quality and progress-stage tables, then
                        // reseeds the main ones.
                        if (chkdeleteWorkOrderData.Checked)
                        {
                            q = "delete from WoQualitySub;" +
                                "delete from workGroups;" +
                                "delete from workOrderdesigns;" +
                                "delete from workOrderMailList;" +
                                "delete from WorkOrders;" +
                                "delete from Works;" +
                                "delete from worksites;" +
                                "delete from worktypes;" +
                                "delete from wostatus;" +
                                "delete from WoValadiyaSub;delete from WoWorkInProgress25; delete from WoWorkInProgress50;" +
                                "delete from WoWorkInProgress75;delete from WoWorkInProgressClose;delete from WoWorkInProgressFinish;";

                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();

                            // workOrderdesigns, WoQualitySub, WoValadiyaSub and the
                            // WoWorkInProgress tables are emptied but not reseeded here.
                            q = "dbcc checkident ('workGroups', reseed, 0);" +
                                "dbcc checkident('workOrderMailList', reseed, 0);" +
                                "dbcc checkident ('WorkOrders', reseed, 0);" +
                                "dbcc checkident('Works', reseed, 0);" +
                                "dbcc checkident ('worksites', reseed, 0);" +
                                "dbcc checkident('worktypes', reseed, 0);" +
                                "dbcc checkident ('wostatus', reseed, 0);";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();
                        }

                        // The same range rule as the earlier progress update applies: 150 must not
                        // exceed the bar's Maximum, or the whole cleanup rolls back.
                        mainPgbar.Value = 150;

                        // Accounts and customers: keeps payment modes 1 to 5, accounts 1 to 100
                        // and customer 1, and empties tempMasters. Payment modes and accounts are
                        // reseeded so new ones start at 6 and 101.
                        if (chkRemoveAcCustomers.Checked)
                        {
                            // customerVsCategory is trimmed with the same accId cutoff as
                            // customers, so category links survive only for the kept customer.
                            q = "delete from paymentModes where paymentModeId>5;" +
                                "delete from accounts where accId>100;" +
                                "delete from customers where accId>1;"+
                                "delete from customerVsCategory where accId>1;"+
                                "delete from tempMasters;";

                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();

                            q = "dbcc checkident('paymentModes', reseed, 5);" +
                                "dbcc checkident('accounts', reseed, 100);";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();
                        }

                        // Reference numbers: rebuilds the locations numbering table from scratch,
                        // first for location 1 and then as a copy for location 2, and resets
                        // service bill header numbering.
                        if (chkResetRefNos.Checked)
                        {
                            // The DELETE comes first so the later copy from locationId 1 reads
                            // exactly the 29 rows inserted here. Each row names a counter in
                            // fentry with its starting value, and some values carry a letter
                            // prefix such as A0, C100 or P100.
                            q ="DELETE FROM locations;" +
                                "INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('BillNo','A0',1,'BILL NO',1);"+
								"INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('PatientNo','100',1,'PATIENT NO',1);"+
								"INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('uRpatientNo','T100',1,'UNREG PATIENT NO',2);"+
								"INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('labRefNo','100',1,'LAB REF NO',2);"+
                                "INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('serviceNo','100',1,'SERVICE NO',1);"+
                                "INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('stockReceiptNo','100',1,'STOCK RECEIPT NO',2);"+
								"INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('TransferNo','100',1,'STOCK TRANSFER NO',1);"+
								"INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('birthRegnNo','100',1,'BIRTH REG NO',1);"+
								"INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('DeathRegisterNo','100',1,'DEATH REG NO',1);"+
								"INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('IPNo','100',1,'IP NO',1);"+
								"INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('IRNo','100',1,'IR NO',1);"+
								"INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('employeeNo','110',1,'EMPLOYEE NO',2);"+
								"INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('tEmployeeNo','100001',1,'TEMP EMPLOYEE NO',2);"+
								"INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('PolicyNo','100',1,'POLICY NO',1);"+
                                "INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('prescriptionNo','100',1,'PRESCRIPTION NO',1);"+
								"INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('loanNo','100',1,'LOAN NO',1);"+
								"INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('loanRePayNo','100',1,'LOAN REPAY NO',1);"+
								"INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('surgeryRefNo','100',1,'SERVICE NO',1);"+
								"INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('creditNoteNo','100',1,'SALES RETURN REF NO',1);"+
								"INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('debitNoteNo','100',1,'PURCHASE RETURN REF NO',1);"+
								"INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('custNo','C100',1,'CUSTOMER REF NO',2);"+
								"INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('suppNo','S100',1,'SUPPLIER NO',2);"+
								"INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('consumptionNo','C100',1,'RAW MATERIAL TO MFG UNIT REF#',2);"+
								"INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('finProductsNo','F100',1,'FINISHED PRODUCTS REF#',2);"+
								"INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('purOrderNo','P100',1,'PURCHASE ORDER NO',2);"+
								"INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('purInvoiceNo','P100',1,'PURCHASE INVOICE NO',2);"+
								"INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('careOfCode','100',1,'SALES C/o Agent Code',2);"+
								"INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('receiptNo','R100',1,'RECEIPT NO',2);"+
								"INSERT INTO locations(fentry,entryValue,locationId,particulars,typeId)VALUES('voucherNo','V100',1,'VOUCHER NO',2);"+
								"insert into locations select fentry,'B'+entryvalue 'entryvalue',2 ,particulars,typeId from locations WHERE locationId=1;"+
								"UPDATE locations set entryvalue='100' WHERE fentry in ('PatientNo','labRefNo','serviceNo','birthRegnNo','DeathRegisterNo','IPNo','IRNo','PolicyNo','prescriptionNo','loanNo','loanRePayNo','surgeryRefNo') and locationId=2;"+
								"UPDATE locations set entryvalue='T100' WHERE fentry='uRpatientNo' and locationId=2;"+
								"UPDATE locations set entryvalue='110' WHERE fentry='employeeNo' and locationId=2;"+
								"UPDATE locations set entryvalue='100001' WHERE fentry='tEmployeeNo' and locationId=2;"+
                                "UPDATE servicebillheader set entryvalue='B100'";

                            // The batch copies every location 1 row to location 2 with B prefixed
                            // to its value, so BillNo A0 becomes BA0 and custNo C100 becomes
                            // BC100. The copy gives no column list, so it depends on locations
                            // having its columns in the order fentry, entryValue, locationId,
                            // particulars, typeId. The UPDATEs then set 15 counters back to their
                            // location 1 values, leaving only the other 14 with the B prefix.
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();

                            // After the batch above, every serviceBillHeader row, including those
                            // the service master block keeps, has entry value B100. This statement
                            // then sets the dfCustomerLetter registry entry to an asterisk; it
                            // only updates an existing row and inserts nothing if that entry is
                            // missing.
                            q = "update registrytable set entryvalue='*' where fentry='dfCustomerLetter'";
                            cmdT.CommandText = q;
                            cmdT.ExecuteNonQuery();
                        }

                        // Commit runs only after every ticked block has finished, so the OK
                        // message means the whole selection succeeded.
                        t.Commit();
                        MessageBox.Show("OK..");
                    }
                    catch (Exception ex)
                    {
                        // Rollback undoes the statements sent through cmdT since BeginTransaction,
                        // across all blocks, and the error text is shown to the user. Nothing is
                        // rethrown, so the handler goes on to hide the progress bar.
                        t.Rollback();
                        MessageBox.Show(ex.Message.ToString());
                    }
                }
            }
                
            // Runs on every path out of the prompts: after a commit, after a rollback, and when
            // either prompt was declined.
            mainPgbar.Visible = false;
        }
    }
}
