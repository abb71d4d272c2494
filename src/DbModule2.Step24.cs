/*
 * Brings an existing SQL Server database forward through three upgrade steps, each guarded by a
 * flag row in registryTable (pharma293OK, pharma294OK, pharma295OK) and each run in its own
 * transaction on DbModule.con through the shared command cmdT. Each step sends a series of
 * batches: schema changes, seed rows, menu rows and stored procedures for the loan register,
 * payroll checking stages and the duty-cum-payment reports. The flag insert is the last batch of
 * its step, so the flag commits only together with the rest, and a flagged step is skipped on
 * every later call. A failing step is rolled back, its error is written to
 * configureDatabaseErrMsg, and the call ends without trying later steps. The result is "Y" when
 * nothing failed, otherwise "Q" followed by the error message.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using ExcelLibrary.SpreadSheet;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.Management;
using System.Security.Cryptography;

namespace Welsaren
{
    public static partial class DbModule2
    {
        /// <summary>
        /// Steps run in the order 293, 294, 295. Because a failure returns at once, the next call
        /// resumes at the first step whose flag is still missing, so calling this again after an
        /// error is expected. The order matters: step 293 drops employeeLoanRepayChart and step 294
        /// recreates it, and step 294 adds prStatus row 8, which update_employeeLoanRegister_status
        /// tests for.
        /// </summary>
        public static string configureDatabase24()
        {
            // "Y" is the success value. Every error path replaces it with "Q" plus a message, so
            // callers can tell the outcome from the first character alone.
            string msg = "Y";
            // Holds the SQL of the batch about to be sent. It is reused for every batch and for
            // the error-log insert, so its value after a failure is the log statement, not the
            // batch that failed.
            string codeStmt = "";
            // Keeps the 'hospital' registry value read before any step runs. Only step 294 looks
            // at it: the value "0" moves the RESET STOCK menu item under Store - Management.
            string codeStmt2 = "";
            // When DbModule.online is true, the two report procedures are created as dbo.<name>;
            // otherwise the name is left unqualified and the connection's default schema applies.
            // The same prefix is also passed to checkAndRemoveProc, so that call and the CREATE
            // name the same object.
            string schemaName = DbModule.online?"dbo.":"";
            // A fresh command on every call means its Parameters collection starts empty. Every
            // catch below returns after adding @pErrMsg, so that parameter is added at most once
            // per call.
            cmdT = new SqlCommand();
            try
            {
                // Every batch, including the error-log inserts, goes through this one command on
                // DbModule.con, so setting its Transaction in each step enlists all of that step's
                // batches.
                cmdT.Connection = DbModule.con;
                // This lookup and the three flag checks run outside any transaction but inside the
                // outer try. A failure in any of them is therefore handled by the outer catch
                // rather than a step's own handler.
                codeStmt2 = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='hospital'");
                // One variable serves all three steps. Each transaction begins only after the
                // previous one has committed, because a failed step returns before the next
                // BeginTransaction.
                SqlTransaction trnx;
                // The check counts rows whose fentry is the step's name. Only "0" runs the step;
                // any other count, including a duplicated flag such as 2, skips it.
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='pharma293OK'") == "0")
                {
                    trnx = DbModule.con.BeginTransaction();
                    // SqlClient refuses to run a command on a connection with a pending local
                    // transaction unless the command is enlisted in it, so this assignment must
                    // come before the first ExecuteNonQuery of the step.
                    cmdT.Transaction = trnx;
                    try
                    {
                        // Looks up the name of the default constraint on salesSub.igId in
                        // sys.default_constraints instead of writing the name in, then drops it
                        // with dynamic SQL. SQL Server will not ALTER COLUMN a column that a
                        // default constraint depends on, and the ALTER of igId follows in the next
                        // batch. When no default exists, @pDfName stays null and nothing is
                        // dropped. The same batch adds employees.paidUpto and seeds dailyAdvance =
                        // 200.
                        codeStmt = "declare @pDfName nvarchar(128),@pDropStmt nvarchar(400); select @pDfName=dc.name from sys.default_constraints dc join sys.columns c on dc.parent_object_id=c.object_id and dc.parent_column_id=c.column_id where dc.parent_object_id=object_id('salesSub') and c.name='igId'; if @pDfName is not null begin set @pDropStmt='alter table salesSub drop constraint ' + quotename(@pDfName); exec(@pDropStmt) end;" + "alter table  employees add paidUpto smalldatetime default '2010-01-01';" + "INSERT INTO registrytable values('dailyAdvance','200')";
                        cmdT.CommandText = codeStmt;
                        cmdT.ExecuteNonQuery();
                        // Existing employees rows get NULL in the new nullable paidUpto column
                        // despite its default, so they are set to the default date here. That
                        // happens in a later batch because a column added in a batch cannot be
                        // referenced further on in that same batch. Each DROP TABLE needs its
                        // table to exist; otherwise the error rolls back the whole step, including
                        // the batch above.
                        codeStmt = "alter table salesSub alter column igId int; alter table salarySlipMaster add dwm char(1),staff char(1),firmId smallint,stage2 smallint default 0, stage3 smallint default 0,stage4 smallint default 0; update employees set paidUpto='2010-01-01'; drop TABLE salarySlipSubTemp;drop TABLE salarySlipSub;";
                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();
                        // Recreates the slip-detail tables: the Temp tables carry usarId, and the
                        // permanent ones carry srcId, which links them to salarySlipMaster.
                        // Existing salarySlipMaster rows get dwm 'W', staff 'N', firmId 1 and all
                        // stage flags 0, again in a batch after the ALTER that added those
                        // columns. The three loan tables dropped here are rebuilt later:
                        // employeeLoanRegister and loanStatus in this step, employeeLoanRepayChart
                        // in step 294.
                        codeStmt = "CREATE TABLE salarySlipSubTemp(employeeId smallint,wef smalldatetime,usarId smallint,smId smallint,duty float,overtime float); CREATE TABLE salarySlipSub2Temp(employeeId smallint,shId smallint,amount float,usarId smallint); CREATE TABLE salarySlipSub(srcId int,employeeId smallint,wef smalldatetime,smId smallint,duty float,overtime float); CREATE TABLE salarySlipSub2(srcId int,employeeId smallint,shId smallint,amount float); update salarySlipMaster set dwm='W',staff='N',firmId=1,stage2=0,stage3=0,stage4=0; drop TABLE employeeLoanRegister;drop TABLE loanStatus;drop TABLE employeeLoanRepayChart;";
                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();
                        // srcId is the loan's identity key and is what repayment-chart rows and
                        // PrCheckingSub2 rows point to. entryNo is unique, so a second loan with
                        // the same reference number is rejected. A new row starts at statusId 1,
                        // which is 'created' in loanStatus, and statusDate and paidDate default to
                        // the insert time. stage2 to stage4 start at 0 and are set to 1 as
                        // checking stages are recorded.
                        codeStmt = "CREATE TABLE employeeLoanRegister(srcId int IDENTITY(1,1),entryNo varchar(30) unique,fdate smalldatetime,"
                        + "employeeId smallint,statusId smallint DEFAULT 1,statusDate smalldatetime DEFAULT getdate(),paidDate smalldatetime DEFAULT getdate(), cyUserId smallint,lmyUserId smallint,lmyDateId int,remarks varchar(200),locationId smallint,"
                        + "loanAmount float,interestRate float,flat char(1),period float,loanTypeid smallint,preparedById smallint,"
                        + "deductionFrom smalldatetime,cfSrcId int,ctSrcId int,cfAmount float,remarksx nvarchar(400) default 'NA',staff char(1),"
                        + "firmId smallint,stage2 smallint default 0,stage3 smallint default 0,stage4 smallint default 0)";
                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();
                        // Holds one approval row per document, document type and stage. Because
                        // the primary key is (srcId, ftype, stage), recording the same stage twice
                        // for a document fails. The procedure below uses ftype 'SB' for
                        // salarySlipMaster.srcId and 'LA' for employeeLoanRegister.srcId.
                        codeStmt = "CREATE TABLE PrCheckingSub2(srcId int,ftype char(2),locationId smallint,employeeId smallint,Fdate smalldatetime, "
                        + "Ftime varchar(5),cyuserId smallint,lmyuserId smallint,lmydateId int,"
                        + "remarks varchar(200) DEFAULT ('NA'), approved char(1),stage smallint,PRIMARY KEY(srcId,ftype,stage)) ";
                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();
                        // Resolves the employee number to employeeId and the status name, through
                        // prStatus, to statusId; an unknown value leaves NULL. With @pAdd 'Y' it
                        // inserts the stage row, then sets the document's status and its stageN
                        // flag. With 'N' and approved 'Y' or 'N' it edits the row and rewrites the
                        // status. With 'N' and 'P' it deletes the row and drops the status back to
                        // the highest stage still flagged below it: deleting stage 4 with stage3 =
                        // 1 gives 3, with only stage2 = 1 gives 2, otherwise 1. Any other
                        // combination changes nothing.
                        codeStmt = "create proc add_edit_PrCheckingSub2"
                            + "(@pSrcId int,@pType char(2),@pLocationId smallint,@pEmpNo varchar(25),"
                            + "@pDate smalldatetime,@pTime varchar(5),@pLmyUserId smallint,@pLmyDateId int,"
                            + "@pApproved char(1),@pStage smallint,@pStatus varchar(50),"
                            + "@pAdd char(1))"
                            + "AS "
                            + "declare @pEmployeeId smallint;"
                            + "set @pEmployeeId=(SELECT employeeId FROM employees WHERE employeeNo=@pEmpNo)"
                           
                            + "declare @pStatusId smallint;set @pStatusId=(SELECT statusId FROM prStatus WHERE fstatus=@pStatus)"
                           
                            + "IF @pAdd='Y' "
                            + "begin "
                            + "insert into PrCheckingSub2(srcId,ftype,locationId,employeeId,Fdate,Ftime,cyuserId,lmyuserId,lmydateId,approved,stage) values "
                            + "(@pSrcId,@pType,@pLocationId,@pEmployeeId,@pDate,@pTime,@pLmyUserId,@pLmyUserId,@pLmyDateId,@pApproved,@pStage) "
                            + "if @pType='SB' "
                            + " BEGIN "
                            + "  UPDATE salarySlipMaster SET statusId=@pStatusId,statusDate=@pDate where srcId=@pSrcId  "
                            + "  if @pStage=2 "
                            + "UPDATE salarySlipMaster set stage2=1 where srcId=@pSrcId "
                            + "  else if @pStage=3 "
                            + "UPDATE salarySlipMaster set stage3=1 where srcId=@pSrcId "
                            + "  else if @pStage=4 "
                            + "UPDATE salarySlipMaster set stage4=1 where srcId=@pSrcId "
                            + "END "
                            + "else if @pType='LA' "
                            + " BEGIN "
                            + "  UPDATE employeeLoanRegister SET statusId=@pStatusId,statusDate=@pDate where srcId=@pSrcId  "
                            
                            + "  if @pStage=2 "
		                    + "UPDATE employeeLoanRegister set stage2=1 where srcId=@pSrcId "
	                        + "  else if @pStage=3 "
		                    + "UPDATE employeeLoanRegister set stage3=1 where srcId=@pSrcId "
	                        + "  else if @pStage=4 "
		                    + "UPDATE employeeLoanRegister set stage4=1 where srcId=@pSrcId "
                            
                            + "END "
                            + "end "

                            + "ELSE IF @pAdd='N' and (@pApproved='Y' or @pApproved='N') "
                            + "begin "
                            + "update PrCheckingSub2 set employeeId=@pEmployeeId,fdate=@pDate,ftime=@pTime,lmyuserId=@pLmyUserId, "
                            +" lmydateId=@pLmyDateId,approved=@pApproved where srcId=@pSrcId and stage=@pStage AND ftype=@pType "
                            + "if @pType='SB' begin UPDATE salarySlipMaster SET statusId=@pStatusId,statusDate=@pDate where srcId=@pSrcId end "
                            + " else if @pType='LA' begin UPDATE employeeLoanRegister SET statusId=@pStatusId,statusDate=@pDate where srcId=@pSrcId end "
                            + " end "

                            + "ELSE IF @pAdd='N' and @pApproved='P' "
                            + "begin "
                            + "delete prCheckingSub2 where srcId=@pSrcId and stage=@pStage AND ftype=@pType "
                            + "if @pType='SB' BEGIN "
                            + "    if @pStage=5 "
	                        + "UPDATE salarySlipMaster set statusId=case when stage4=1 then 4 when stage3=1 then 3 when stage2=1 then 2 "
		                    +"           else 1 end where srcId=@pSrcId "
                            + "else if @pStage=4 "
	                        + "UPDATE salarySlipMaster set statusId=case when stage3=1 then 3 when stage2=1 then 2 else 1 end "
		                     +"      where srcId=@pSrcId "
                            +"else if @pStage=3 "
	                        + "UPDATE salarySlipMaster set statusId=case when stage2=1 then 2 else 1 end "
		                     +"       where srcId=@pSrcId "
	                        +"else if @pStage=2 "
	                        + "UPDATE salarySlipMaster set statusId=1 where srcId=@pSrcId "
                            + "END "
                            + "else if @pType='LA' BEGIN "
                            + "    if @pStage=5 "
	                        + "UPDATE employeeLoanRegister set statusId=case when stage4=1 then 4 when stage3=1 then 3 when stage2=1 then 2 "
		                    +"           else 1 end where srcId=@pSrcId "
                            + "else if @pStage=4 "
	                        + "UPDATE employeeLoanRegister set statusId=case when stage3=1 then 3 when stage2=1 then 2 else 1 end "
		                     +"      where srcId=@pSrcId "
                            +"else if @pStage=3 "
	                        + "UPDATE employeeLoanRegister set statusId=case when stage2=1 then 2 else 1 end "
		                     +"       where srcId=@pSrcId "
	                        +"else if @pStage=2 "
	                        + "UPDATE employeeLoanRegister set statusId=1 where srcId=@pSrcId "
                            + "END "
                            + "end";
                        // CREATE PROC has to be the first statement of its batch, and everything
                        // after it in the batch becomes the procedure body. That is why each
                        // procedure is sent with its own ExecuteNonQuery.
                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();
                        // Menu entry 11650 is rewritten in both menubarparent and menubar so the
                        // two copies match. The batch also seeds the salaryShId and vehicleShId
                        // registry entries with '1' and adds a loanRefNo row, with prefix 'L100',
                        // to both locationsParent and locations.
                        codeStmt = "update menubarparent set subMenuA='Daily Advance',formname='Daily Advance to Labourer/Staff;SuppliersPayment;705;emp' where displayOrder=11650; update menubar set subMenuA='Daily Advance',formname='Daily Advance to Labourer/Staff;SuppliersPayment;705;emp' where displayOrder=11650; INSERT INTO registrytable values('salaryShId','1'); INSERT INTO registrytable values('vehicleShId','1'); insert into locationsParent values('loanRefNo','L100',1,'Salary Advance Etc No',1); insert into locations values('loanRefNo','L100',1,'Salary Advance Etc No',1);";
                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();
                        // loanPurposes is seeded with 'OTHERS' so the list is never empty, and the
                        // unique purpose column rejects duplicate names. The mastersParent row
                        // registers the table with purposeId as key field and purpose as main
                        // field, size 100.
                        codeStmt = "create table loanPurposes(purposeId smallint identity,purpose varchar(100) unique); insert into loanPurposes values('OTHERS'); insert into mastersParent(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1) values ('LOAN PURPOSES','loanPurposes','purposeId','purpose',100,'NA',0,1,'Loan Purpose');";
                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();
                        // Returns only the purpose names, sorted alphabetically.
                        codeStmt = "create proc get_loanPurposes_all as select purpose from loanPurposes order by purpose";
                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();
                        // Seeds thirteen statuses with ids 1 to 13. Procedures in step 294 test
                        // ids 6, 8, 9, 10, 11, 12 and 13 directly, and that step renumbers
                        // Consolidated and Written-Off. statusId has no key; fstatus is unique, so
                        // these inserts cannot run twice against the same table.
                        codeStmt = "CREATE TABLE loanStatus(statusId smallint,fstatus varchar(40) unique,fstatusX nvarchar(100)); insert into loanStatus values(1,'created','NA'); insert into loanStatus values(2,'Checked','NA'); insert into loanStatus values(3,'Over Checked','NA'); insert into loanStatus values(4,'Finance Approved','NA'); insert into loanStatus values(5,'Passed','NA'); insert into loanStatus values(6,'Rejected','NA'); insert into loanStatus values(7,'Bill Created','NA'); insert into loanStatus values(8,'Payment Made','NA'); insert into loanStatus values(9,'Being Repaid','NA'); insert into loanStatus values(10,'Under Arreas','NA'); insert into loanStatus values(11,'Consolidated','NA'); insert into loanStatus values(12,'Written-Off','NA'); insert into loanStatus values(13,'Loan Closed','NA');";
                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();
                        // Sorting by statusId rather than by name returns the statuses in their
                        // numeric order, 1 to 13.
                        codeStmt = "create proc get_loanStatus_all as select fstatus from loanStatus order by statusId";
                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();
                        // Written last in the step, so the flag exists only if every earlier batch
                        // of the step succeeded and the commit below goes through.
                        codeStmt = "INSERT INTO registryTable VALUES ('pharma293OK','1');";
                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();
                        // A failure in Commit itself also lands in the catch below, which tries a
                        // rollback and returns "Q".
                        trnx.Commit();
                    }
                    catch (Exception e1)
                    {
                        trnx.Rollback();//will rolback whatever has done with cmdT ojbect from begning of transaction to rollback statement
                        // The caller gets only the short message; the full exception text,
                        // including its stack trace, is what goes into the log row below.
                        msg = "Q" + e1.Message.ToString();
                        // Logs error code 1 with the exception text, with single quotes removed,
                        // passed as a parameter. If this insert throws, the outer catch sees msg
                        // already set to "Q…" and keeps it, so the caller still gets the original
                        // error.
                        codeStmt = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.CommandText = codeStmt; cmdT.Parameters.AddWithValue("@pErrMsg", e1.ToString().Replace("'", "")); cmdT.ExecuteNonQuery();
                        // Returning here skips steps 294 and 295. Their flags stay missing, and so
                        // does this step's flag, so the next call starts again with this step.
                        return msg;
                    }
                }
                // Reached only after step 293 has been flagged, on this call or an earlier one,
                // because a failure in step 293 returns before this check.
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='pharma294OK'") == "0")
                {
                    trnx = DbModule.con.BeginTransaction();
                    cmdT.Transaction = trnx;
                    try
                    {
                        // ALTER PROC requires select_employeeDetails_on_employeeNo to exist
                        // already; if it does not, the step rolls back. Dates come out as
                        // dd/mm/yyyy (style 103). Every lookup is a LEFT JOIN, so a missing
                        // reference gives NULL instead of hiding the employee, and the employee
                        // appears once per matching address or photo row. photo is 'Y' when an
                        // employeephotoSub row exists, otherwise 'N'.
                        codeStmt = "ALTER PROC select_employeeDetails_on_employeeNo "
                         + "(@pEmployeeNo VARCHAR(30)) AS "
                         + "SELECT em.employeeId,em.employeeNo,em.employee,convert(varchar,em.joiningDate,103) 'joiningDate', qualification,experience,designation,statuse,em.gender,convert(varchar,em.dob,103) 'dob',em.remarks,"
                         + " em.cvfile,c1.country,religion,em.lastName,mgStatus,pob,c2.country 'citizen',cvStatus,specialisation,"
                         + " department,em.dependents,location,em.joiningTime,em.slNo,em.middleName,e2.employee 'supervisor', "
                         + " em.statusId,convert(varchar,em.statusDate,103) 'statusDate',phone,mobile, convert(varchar,em.salaryWef,103) 'salaryWef',em.swefam,d.ftype,case when ph.employeeId is null then 'N' else 'Y' end 'photo' "
                         + " FROM employees em LEFT JOIN qualifications q ON em.qualificationId=q.qualificationId "
                         + " LEFT JOIN experiences ex ON em.experienceId=ex.experienceId "
                         + " left JOIN designations d ON em.designationId=d.designationId "
                         + " left JOIN countries c1 ON em.countryId=c1.countryId "
                         + " left JOIN religions r ON em.religionId=r.religionId "
                         + " left JOIN maritalStatus mg ON em.mgStatusId=mg.mgStatusId "
                         + " left JOIN pobs p ON em.pobId=p.pobId "
                         + " left JOIN countries c2 ON em.citizenId=c2.countryId "
                         + " left JOIN civilStatus cs ON em.civilStatusId=cs.civilStatusId "
                         + " left JOIN specialisations s ON em.specialisationId=s.specialisationId "
                         + " left JOIN departments dp ON em.deptId=dp.deptId "

                         + " LEFT JOIN empStatus es ON em.statusId=es.statusId "
                         + " LEFT JOIN locationMaster lm ON em.locationId=lm.locationId "
                         + " LEFT JOIN employees e2 ON em.supervisorId=e2.employeeId  "
                         + " left join employeeAddressSub eas on em.employeeId=eas.employeeId "
                         + " left join employeephotoSub ph on em.employeeId=ph.employeeId "
                         + " WHERE em.employeeNo=@pEmployeeNo";
                        cmdT.CommandText = codeStmt;
                        cmdT.ExecuteNonQuery();

                        
                        // Names are resolved first: loan type to salaryHeads.shId, and employee
                        // and preparer numbers to employeeIds. @pSrcId 0 inserts and then counts
                        // the employee's loans of that type whose status is not 6, 11, 12 or 13.
                        // With exactly one, the new row, it returns max(srcId); with more it
                        // returns 0, though the row stays inserted. Any other @pSrcId deletes that
                        // loan's repayment chart, so the caller must rebuild it, then updates the
                        // loan. Employee, type, entryNo, staff and firm are left unchanged.
                        // Creating it before employeeLoanRepayChart exists works through deferred
                        // name resolution.
                        codeStmt = "create PROC add_edit_employeeLoanRegister"
                            + "(@pSrcId int,@pEntryNo varchar(30),@pDate smalldatetime,@pEmpNo varchar(20),"
                            + "@pLmyUserId smallint,@pLmyDateId int,@pRemarks varchar(200),@pLocationId smallint,"
                            + "@pLoanAmount float,@pInterestRate float, @pFlat CHAR(1),@pPeriod float,"
                            + "@pLoanType varchar(50),@pPreparedBy varchar(20),@pDeductionFrom smalldatetime, "
                            + "@pCfSrcId int,@pCfAmount float,@pStaff char(1),"
                            + "                   @pFirmId smallint)"
                            + "AS "
                            + "declare @pEmployeeId smallint,@pPreparedById smallint,@pLoanTypeId smallint,@pEntries smallint; "
                            + "set @pLoanTypeId=(SELECT shId FROM salaryHeads WHERE salaryHead=@pLoanType) "
                            + "set @pEmployeeId=(SELECT employeeId FROM employees WHERE employeeNo=@pEmpNo)"
                            + "set @pPreparedById=(SELECT employeeId FROM employees WHERE employeeNo=@pPreparedBy)"
                            + "IF @pSrcId=0 begin "
		                    + "INSERT INTO employeeLoanRegister(fdate,entryNo,employeeId,cyuserId,lmyuserId,lmydateId,remarks,locationId,LoanAmount, "
			                + " interestRate,flat,period,loanTypeId,preparedById,deductionFrom,cfSrcId,ctSrcId,cfAmount,staff,firmid) "
			                + "VALUES(@pDate,@pEntryNo,@pEmployeeId,@pLmyUserId,@pLmyUserId,@pLmyDateId,@pRemarks,@pLocationId,@pLoanAmount, "
			                + "@pInterestRate,@pFlat,@pPeriod,@pLoanTypeId,@pPreparedById,@pDeductionFrom,@pCfSrcId,0,@pCfAmount,@pStaff,@pFirmId)"
		                    + " set @pEntries=(SELECT count(*) FROM employeeLoanRegister WHERE employeeId=@pEmployeeId and loanTypeId=@pLoanTypeId and statusId not in(6,11,12,13)) "
		                    + "if @pEntries=1 begin "
			                +"set @pSrcId=(SELECT max(srcId) FROM employeeLoanRegister) "
		                    + "end "
	                        + "END "
                            + "ELSE BEGIN "
		                    + "DELETE FROM employeeLoanRepayChart where srcId=@pSrcId "
                            + "update employeeLoanRegister set fdate=@pDate,lmyUserId=@pLmyUserId,lmyDateId=@pLmyDateId,remarks=@pRemarks, "
			                + "LoanAmount=@pLoanAmount,interestRate=@pInterestRate,flat=@pFlat,period=@pPeriod,preparedById=@pPreparedById, "
			                + "deductionFrom=@pDeductionFrom,cfSrcId=@pCfSrcId,cfAmount=@pCfAmount where srcId=@pSrcId"
	                        + "	END "
                           + "select @pSrcId";
                        cmdT.CommandText = codeStmt;
                        cmdT.ExecuteNonQuery();

                        // One row per instalment: slNo is the instalment number, fdate its due
                        // date, and billSrcId stays 0 until the instalment is settled. Then it
                        // holds the paying document's srcId, as set by the two status procedures
                        // below. Every "unpaid" test in those procedures is billSrcId = 0.
                        codeStmt = "CREATE TABLE employeeLoanRepayChart(srcId int,fdate smalldatetime,slNo smallint,principalAmountDue float, "
                        +"interestDue float,billSrcId int DEFAULT 0);";
                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();
                        // Deletes only the repayment chart of the loan. The employeeLoanRegister
                        // row itself is left in place.
                        codeStmt = "create PROC delete_employeeLoanRegister(@pSrcId int)as "
                        + "DELETE FROM employeeLoanRepayChart where srcId=@pSrcId";
                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();
                        // billSrcId is not supplied, so each instalment added here starts unpaid
                        // at its default of 0.
                        codeStmt = "create proc add_employeeLoanRepayChart"
                        +"(@pSrcId int,@pDate smalldatetime,@pSlNo smallint,@pPrincipalAmountDue float,@pInterestDue float) "
                            + "AS "
                            +"INSERT INTO employeeLoanRepayChart(srcId,fdate,slNo,principalAmountDue,interestDue)"
                            +" VALUES(@pSrcId,@pDate,@pSlNo,@pPrincipalAmountDue,@pInterestDue) ";
                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();

                        // @pStatusId2 has no default and must be passed. @pEntryNo 'NA' lists
                        // every loan in the status range; any other value also matches entryNo.
                        // @pDc 2 shows two decimals, and any other value shows three. For staff
                        // loans the style-103 date is cut from character 4 for 7 characters, so
                        // 15/04/2013 becomes 04/2013. The joins are inner, so a loan missing its
                        // employee, designation, status or user row is not listed.
                        codeStmt = "create proc select_employeeLoanRegister_on_statusId_range_or_entryNo"
                        +"(@pStatusId1 smallint=1,@pStatusId2 smallint,@pDc tinyint=2,@pEntryNo varchar(25)='NA')"
                        +"as if @pEntryNo='NA' "
	                    +"select 0 'S#',srcId,entryNo + '-' + convert(varchar,fdate,103) 'Ref#',employeeNo+ ',' + employee+ ',' + designation 'Name', "
	                    +"case when @pDc=2 then convert(varchar,CAST(sm.loanAmount AS DECIMAL(12,2))) else convert(varchar,CAST(sm.loanAmount AS DECIMAL(12,3))) end 'Amount', "
                        +"sm.period 'Installments',case when sm.staff='Y' then substring(convert(varchar,deductionFrom,103),4,7) else convert(varchar,deductionFrom,103) end 'Deductions From', "
                        +"sm.remarks,st.fstatus + ' on ' + convert(varchar,sm.statusdate,103) 'Status', "
	                    +"u.usar 'Created/Modified',sm.lmydateId,sm.staff "
	                    +"from  employeeLoanRegister sm join employees e on sm.employeeId=e.employeeId  "
	                    +"join designations d on e.designationId=d.designationid join loanstatus st on sm.statusId=st.statusId  "
	                    +"join users u on sm.lmyUserId=u.userId where sm.statusId between @pStatusId1 and @pStatusId2 else "
	                    +"select 0 'S#',srcId,entryNo + '-' + convert(varchar,fdate,103) 'Ref#',employeeNo+ ',' + employee+ ',' + designation 'Name', "
	                    +"case when @pDc=2 then convert(varchar,CAST(sm.loanAmount AS DECIMAL(12,2))) else convert(varchar,CAST(sm.loanAmount AS DECIMAL(12,3))) end 'Amount', "
                        +"sm.period 'Installments',case when sm.staff='Y' then substring(convert(varchar,deductionFrom,103),4,7) else convert(varchar,deductionFrom,103) end 'Deductions From', "
                        +"sm.remarks,st.fstatus + ' on ' + convert(varchar,sm.statusdate,103) 'Status', "
	                    +"u.usar 'Created/Modified',sm.lmydateId,sm.staff "
	                    +"from  employeeLoanRegister sm join employees e on sm.employeeId=e.employeeId  "
	                    +"join designations d on e.designationId=d.designationid join loanstatus st on sm.statusId=st.statusId  "
	                    +"join users u on sm.lmyUserId=u.userId "
                        + "where sm.statusId between @pStatusId1 and @pStatusId2 AND sm.entryNo=@pEntryNo";

                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();
                        // Returns a single loan by entryNo. It uses inner joins to the preparer,
                        // status and salary head, so a loan whose preparedById or loanTypeId does
                        // not resolve returns no row. lastName is appended unless it is 'NA', with
                        // an empty string in front, so no separator is added.
                        codeStmt = "create proc get_employeeLoanRegister_on_EntryNo(@pEntryNo varchar(30))as "
                        +"select srcId,convert(varchar,fDate,103) 'fdate',st.fstatus,convert(varchar,Lr.statusDate,103) 'statusDate', Lr.remarks,loanAmount,interestRate,"
                        +"flat,e.employeeNo,e.employee+ case when e.lastName='NA' then '' Else ''+ e.lastName End 'Employee', e2.employeeNo 'PreparedEmpNo',e2.employee 'PreparedEmpName',period,"
                        +"convert(varchar,deductionFrom,103) 'deductionFrom', cfSrcId,cfAmount,Lr.staff,sh.salaryHead from employeeLoanRegister Lr "
                        +"join employees e on Lr.employeeId=e.employeeId "
                        +"join employees e2 on Lr.preparedById=e2.employeeId "
                        +"join loanStatus st on Lr.statusId=st.statusId "
                        +"join salaryHeads sh on Lr.loanTypeId=sh.shId "
                        +"where Lr.entryNo=@pEntryNo";

                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();
                        // For staff ('Y') the due date shows the month name from months, a slash
                        // and the year; otherwise it shows dd/mm/yyyy. Total is principal plus
                        // interest, rounded like the other amounts according to @pDc. For a
                        // settled instalment, Deduction Details is the source date and entryNo,
                        // plus entryNo2 unless it is 'NA'; for an unpaid one it is a single space.
                        codeStmt = "CREATE PROC get_employeeLoanRepayChart_on_srcId"
                        +"(@pSrcId INT,@pDc tinyInt,@pStaff char(1)) AS "
                        +" SELECT slNo 'S#',case when @pStaff='Y' then m.fmonth+'/'+convert(varchar,year(sb.fdate)) else CONVERT(varchar,sb.fdate,103) end 'Due Date',"
                        +" case when @pDc=2 then convert(varchar,CAST(principalAmountDue AS DECIMAL(12,2))) else convert(varchar,CAST(principalAmountDue AS DECIMAL(12,3))) end 'Amount',"
                        +" case when @pDc=2 then convert(varchar,CAST(interestDue AS DECIMAL(12,2))) else convert(varchar,CAST(interestDue AS DECIMAL(12,3))) end 'Interest', "
                        +" case when @pDc=2 then convert(varchar,CAST(principalAmountDue+interestDue AS DECIMAL(12,2))) else convert(varchar,CAST(principalAmountDue+interestDue AS DECIMAL(12,3))) end 'Total', "
                        +" CASE WHEN sb.billSrcId>0 then CONVERT(varchar,s.fdate,103) else '' END + ' '	+ CASE WHEN sb.billSrcId>0 THEN s.entryNo + "
	                    +"case when s.entryNo2='NA' then '' else ',' + s.entryNo2 end ELSE '' END 'Deduction Details',sb.billSrcId "
                        +" FROM employeeLoanRepayChart  sb join months m on month(sb.fdate)=m.monthId  left join sources s on sb.billSrcId=s.srcId"
	                    +" where sb.srcId=@pSrcId ORDER BY sb.slNo";

                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();
                        // Sets the slip's status from the prStatus name and copies the slip's
                        // paidUpto to each employee on it. It then marks every unpaid instalment
                        // due on or before that date, on those employees' loans in status 8, 9 or
                        // 10, with @pBillSrcId. That marking must come before the two status
                        // updates that follow. A loan with no unpaid rows left becomes 13; a loan
                        // at 8 or 10 with unpaid rows becomes 9. Example: instalments 1 to 5 with
                        // 1 to 4 billed, and 5 now due, gives 13.
                        codeStmt = "CREATE proc update_salarySlipMaster_status(@pSrcId int,@pDate smalldatetime,@pStatus varchar(50),@pBillSrcId int)AS "
                        +"declare @pStatusId smallint;set @pStatusId=(SELECT statusId FROM prStatus WHERE fstatus=@pStatus) "
                        
                        
                        +"UPDATE salarySlipMaster SET statusId=@pStatusId,statusDate=@pDate where srcId=@pSrcId  " 

                        + "UPDATE e set e.paidUpto=sm.paidUpto from employees e join salarySlipSub sb on e.employeeId=sb.employeeId "
                        + " join salarySlipMaster sm on sb.srcId=sm.srcId where sm.srcId=@pSrcId  "
                      
	                    +" UPDATE sb set sb.billSrcId=@pBillSrcId "
                         +" from employeeLoanRepayChart sb join employeeLoanRegister Lr on sb.srcId=Lr.srcId where Lr.employeeId in(select employeeId from salarySlipSub where srcId=@pSrcId)"
                        +" and Lr.statusId in(8,9,10) and sb.billSrcId=0 and sb.fdate<=(select paidUpto from salarySlipMaster where srcId=@pSrcId)"
                        

	                    +" UPDATE employeeLoanRegister set statusId=13,statusDate=@pDate where statusId in(8,9,10) and  "
		                +" employeeId in(select employeeId from salarySlipSub where srcId=@pSrcId) and srcId not in(select srcId from employeeLoanRepayChart where billsrcId=0 group by srcId)"
	
	                    +" UPDATE employeeLoanRegister set statusId=9,statusDate=@pDate where statusId in(8,10) and  "
		                +" employeeId in(select employeeId from salarySlipSub where srcId=@pSrcId) and srcId in(select srcId from employeeLoanRepayChart where billsrcId=0 group by srcId)";

                        
                        
                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();
                        // Settles the next @pInstalment instalments after the highest one already
                        // billed; when none is billed, the NULL maximum becomes 0. Example: 1 to 3
                        // billed and @pInstalment 2 marks 4 and 5. If a five-row chart then has no
                        // unpaid rows, the loan becomes 13, otherwise 9. With @pInstalment 0 the
                        // range is empty, but the status is still recomputed.
                        codeStmt = "create proc update_employeeLoanRegister_status_from_direct_payment "
                        +"(@pSrcId int,@pInstalment smallint,@pDate smalldatetime,@pBillSrcId int)"
                        +"AS declare @pSlNo smallint; "
	                    +"set @pSlNo=(select max(slNo) from employeeLoanRepayChart where srcId=@pSrcId and billSrcId>0) "
                        +"if @pSlNo is null set @pSlNo=0; "
	                    +"UPDATE employeeLoanRepayChart set billSrcId=@pBillSrcId where srcId=@pSrcId and slNo between (@pSlNo+1) and (@pSlNo+@pInstalment) "

                        +"declare @pEntries smallint;"
                        +"set @pEntries=(select count(*) from employeeLoanRepayChart where srcId=@pSrcId and billSrcId=0) "
                        +"if @pEntries is null set @pEntries=0;"
                        +"UPDATE employeeLoanRegister set statusId=case when @pEntries=0 then 13 else 9 end,statusDate=@pDate where srcId=@pSrcId";

                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();
                        // The status id comes from prStatus by name, not from loanStatus. Only id
                        // 8, which the next batch adds as 'Payment Made', also records paidDate;
                        // every other status just sets statusId and statusDate. An unknown name
                        // sets statusId to NULL.
                        codeStmt = "CREATE proc update_employeeLoanRegister_status(@pSrcId int,@pDate smalldatetime,@pStatus varchar(50))AS "
                        +"declare @pStatusId smallint;set @pStatusId=(SELECT statusId FROM prStatus WHERE fstatus=@pStatus) "
                        +"if @pStatusId=8 "
                        +"UPDATE employeeLoanRegister SET paidDate=@pDate,statusId=@pStatusId,statusDate=@pDate where srcId=@pSrcId  " 
                        +" else  UPDATE employeeLoanRegister SET statusId=@pStatusId,statusDate=@pDate where srcId=@pSrcId  " ;
                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();
                        // prStatus 7 becomes 'Bill Created' and a new row 8 is 'Payment Made'.
                        // Loans and payment-request rows at 7 move to 8. paidDate is set to the
                        // current time on every loan row, since that update has no filter. The two
                        // payroll menu entries move under Payroll. customers gains ratetype, whose
                        // existing rows are filled in a later batch for the same-batch reason
                        // noted at step 293.
                        codeStmt = "update prstatus set fstatus='Bill Created' where statusId=7; insert into prstatus values(8,'Payment Made'); update employeeLoanRegister set statusid=8 where statusid=7; update employeeLoanRegister set paidDate=getdate(); update paymentRequestSub set statusid=8 where statusid=7; update menubarparent set mainmenu='Payroll',submenuA='Salary to Labourer' where displayOrder=11660; update menubarparent set mainmenu='Payroll',submenuA='Salary to Staff' where displayOrder=11665; update menubar set mainmenu='Payroll',submenuA='Salary to Labourer' where displayOrder=11660; update menubar set mainmenu='Payroll',submenuA='Salary to Staff' where displayOrder=11665; alter table customers add ratetype char(1) default '1'";
                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();


                        
                        // An @pSlNo of 1 first deletes all journal lines of the source, so callers
                        // resend a whole entry with numbering from 1. With @pAdd 'Y', every
                        // paymentRequestSub row for the same account in status 5, under a type-2
                        // request, moves to 8, dated @pDate. This applies whether or not the row
                        // is tied to @pSrcId.
                        codeStmt = "alter proc add_journalSub(@pDate smalldatetime,@pSrcId int,@pAccId smallint,@pAmount float,@pSlNo smallint,@pAdd char(1))AS "
                        + "IF @pSlNo=1 BEGIN DELETE FROM journalSub WHERE srcId=@pSrcId END "
                        + "insert into journalSub(srcId,accId,amount,slNo) values(@pSrcId,@pAccId,@pAmount,@pSlNo) "
                        +"IF @pAdd='Y' " 
	                    +"BEGIN " 
	                    +"update sb set statusId=8,statusDate=@pDate from paymentRequestMaster pm  join paymentRequestSub sb on pm.srcId=sb.srcId where pm.prTypeId=2 and sb.accId=@pAccId and sb.statusId=5 "
	                     +"END; ";
                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();
                              

                        // @pType 'N' lists every payroll employee of the firm, 'E' one employeeNo,
                        // 'D' one designation name (sorted by slNo only), and 'S' or 'L' all
                        // designations of that ftype. Any other type returns nothing. Duty counts
                        // 'P' days as full and 'M' or 'N' days as half: 20 P and 3 M gives 21.5.
                        // Advance sums journal lines whose accId equals the employeeId. Salary and
                        // Deductions sum slip heads with payment 'Y' and 'N'. A missing sum shows
                        // 0.
                        codeStmt="create PROC " +schemaName+ "get_employee_duty_cum_payment_report_master"
                        +"(@pType char(1),@pEntry Varchar(100)='NA',@pFirmId smallint=1, "
                        +"@pFrom smalldatetime,@pTo smalldatetime,@pDc tinyint=2)as IF @pType='N'  "
	                    +"select 0 'S#',e.employeeId,employeeNo+';'+employee+';'+designation 'Name', convert(varchar,CAST(case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end AS DECIMAL(4,1))) 'Duty', case when am3.ot is null then 0 else am3.ot end 'Overtime', case when @pDc=2 then convert(varchar,CAST(case when js.advance is null then 0 else js.advance end AS DECIMAL(12,2))) else convert(varchar,CAST(case when js.advance is null then 0 else js.advance end AS DECIMAL(12,3))) end 'Advance', case when @pDc=2 then convert(varchar,CAST(case when sb.salary is null then 0 else sb.salary end AS DECIMAL(12,2))) else convert(varchar,CAST(case when sb.salary is null then 0 else sb.salary end AS DECIMAL(12,3))) end 'Salary', case when @pDc=2 then convert(varchar,CAST(case when sb2.deduction is null then 0 else sb2.deduction end AS DECIMAL(12,2))) else convert(varchar,CAST(case when sb2.deduction is null then 0 else sb2.deduction end AS DECIMAL(12,3))) end 'Deductions'"
	                    +"from employees e join designations d on e.designationId=d.designationId "
	                    +"left join (select sb.employeeId,count(*) 'ful'   from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='P' and   am.fdate between @pFrom and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId "
	                    +"left join (select sb.employeeId,count(*) 'haf'   from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('M','N') and  am.fdate between @pFrom and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId "
	                    +"LEFT JOIN (select sb.employeeId,sum(overtime) 'ot'   from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present<>'A' and   am.fdate between @pFrom and @pTo group by sb.employeeId)am3 on e.employeeId=am3.employeeId "
	                    +"left join (select accId,sum(amount) 'advance' from journalSub sb where   srcId in    (select srcId from sources where fdate between @pFrom and @pTo) group by sb.accId)js on e.employeeId=js.accId "
	                    +"left join (select sb.employeeId,sum(amount) 'salary' from salarySlipSub2 sb join salarySlipMaster sm on sb.srcId=sm.srcId "
                        +"      where sm.fdate between @pFrom and @pTo and sb.shId in(select shId from salaryheads where payment='Y') "
		                +"      group by sb.employeeId)sb on e.employeeId=sb.employeeId "
	                    +"left join (select sb.employeeId,sum(amount) 'deduction' from salarySlipSub2 sb join salarySlipMaster sm on sb.srcId=sm.srcId "
                        + "     where sm.fdate between @pFrom and @pTo and sb.shId in(select shId from salaryheads where payment='N') "
		                +"                                            group by sb.employeeId)sb2 on e.employeeId=sb2.employeeId "
	                    +"where e.payroll='Y' and e.firmId=@pFirmId order by d.dpNo,e.slNo "
	                    +"ELSE IF @pType='E'  "
	                    +"select 0 'S#',e.employeeId,employeeNo+';'+employee+';'+designation 'Name', convert(varchar,CAST(case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end AS DECIMAL(4,1))) 'Duty', case when am3.ot is null then 0 else am3.ot end 'Overtime', case when @pDc=2 then convert(varchar,CAST(case when js.advance is null then 0 else js.advance end AS DECIMAL(12,2))) else convert(varchar,CAST(case when js.advance is null then 0 else js.advance end AS DECIMAL(12,3))) end 'Advance', case when @pDc=2 then convert(varchar,CAST(case when sb.salary is null then 0 else sb.salary end AS DECIMAL(12,2))) else convert(varchar,CAST(case when sb.salary is null then 0 else sb.salary end AS DECIMAL(12,3))) end 'Salary', case when @pDc=2 then convert(varchar,CAST(case when sb2.deduction is null then 0 else sb2.deduction end AS DECIMAL(12,2))) else convert(varchar,CAST(case when sb2.deduction is null then 0 else sb2.deduction end AS DECIMAL(12,3))) end 'Deductions'"
	                    +"from employees e join designations d on e.designationId=d.designationId "
	                    +"left join (select sb.employeeId,count(*) 'ful'   from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='P' and  am.fdate between @pFrom and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId "
	                    +"left join (select sb.employeeId,count(*) 'haf'  from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('M','N') and  am.fdate between @pFrom and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId "
	                    +"LEFT JOIN (select sb.employeeId,sum(overtime) 'ot'   from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present<>'A' and  am.fdate between @pFrom and @pTo group by sb.employeeId)am3 on e.employeeId=am3.employeeId "
	                    +"left join (select accId,sum(amount) 'advance' from journalSub sb where  srcId in  (select srcId from sources where fdate between @pFrom and @pTo) group by sb.accId)js on e.employeeId=js.accId "
	                    +"left join (select sb.employeeId,sum(amount) 'salary' from salarySlipSub2 sb join salarySlipMaster sm on sb.srcId=sm.srcId "
                        +"      where sm.fdate between @pFrom and @pTo and sb.shId in(select shId from salaryheads where payment='Y') "
		                +"                                             group by sb.employeeId)sb on e.employeeId=sb.employeeId "

	                    +"left join (select sb.employeeId,sum(amount) 'deduction' from salarySlipSub2 sb join salarySlipMaster sm on sb.srcId=sm.srcId "
                        + "     where sm.fdate between @pFrom and @pTo and sb.shId in(select shId from salaryheads where payment='N') "
		                +"                                              group by sb.employeeId)sb2 on e.employeeId=sb2.employeeId "

	                    +"where e.employeeNo=@pEntry and e.payroll='Y' and e.firmId=@pFirmId order by d.dpNo,e.slNo "
	                    +"ELSE IF @pType='D'  "
	                    +"select 0 'S#',e.employeeId,employeeNo+';'+employee+';'+designation 'Name', convert(varchar,CAST(case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end AS DECIMAL(4,1))) 'Duty', case when am3.ot is null then 0 else am3.ot end 'Overtime', case when @pDc=2 then convert(varchar,CAST(case when js.advance is null then 0 else js.advance end AS DECIMAL(12,2))) else convert(varchar,CAST(case when js.advance is null then 0 else js.advance end AS DECIMAL(12,3))) end 'Advance', case when @pDc=2 then convert(varchar,CAST(case when sb.salary is null then 0 else sb.salary end AS DECIMAL(12,2))) else convert(varchar,CAST(case when sb.salary is null then 0 else sb.salary end AS DECIMAL(12,3))) end 'Salary', case when @pDc=2 then convert(varchar,CAST(case when sb2.deduction is null then 0 else sb2.deduction end AS DECIMAL(12,2))) else convert(varchar,CAST(case when sb2.deduction is null then 0 else sb2.deduction end AS DECIMAL(12,3))) end 'Deductions'"
	                    +"from employees e join designations d on e.designationId=d.designationId "
	                    +"left join (select sb.employeeId,count(*) 'ful'  from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='P' and  am.fdate between @pFrom and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId "
	                    +"left join (select sb.employeeId,count(*) 'haf'   from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('M','N') and   am.fdate between @pFrom and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId "
	                    +"LEFT JOIN (select sb.employeeId,sum(overtime) 'ot'  from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present<>'A' and  am.fdate between @pFrom and @pTo group by sb.employeeId)am3 on e.employeeId=am3.employeeId "
	                    +"left join (select accId,sum(amount) 'advance' from journalSub sb where  srcId in  "
		                +"(select srcId from sources where fdate between @pFrom and @pTo) group by sb.accId)js on e.employeeId=js.accId "
	                    +"left join (select sb.employeeId,sum(amount) 'salary' from salarySlipSub2 sb join salarySlipMaster sm on sb.srcId=sm.srcId "
                        + "     where sm.fdate between @pFrom and @pTo and sb.shId in(select shId from salaryheads where payment='Y') "
		                +"                                              group by sb.employeeId)sb on e.employeeId=sb.employeeId "

	                    +"left join (select sb.employeeId,sum(amount) 'deduction' from salarySlipSub2 sb join salarySlipMaster sm on sb.srcId=sm.srcId "
                        + "     where sm.fdate between @pFrom and @pTo and sb.shId in(select shId from salaryheads where payment='N') "
		                +"                                              group by sb.employeeId)sb2 on e.employeeId=sb2.employeeId "

	                    +"where e.designationId=(select designationId from designations where designation=@pEntry) "
		                +" and e.payroll='Y' and e.firmId=@pFirmId order by e.slNo "
	                    +"ELSE IF @pType='S' OR @pType='L'  "
	                    +"select 0 'S#',e.employeeId,employeeNo+';'+employee+';'+designation 'Name', convert(varchar,CAST(case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end AS DECIMAL(4,1))) 'Duty', case when am3.ot is null then 0 else am3.ot end 'Overtime', case when @pDc=2 then convert(varchar,CAST(case when js.advance is null then 0 else js.advance end AS DECIMAL(12,2))) else convert(varchar,CAST(case when js.advance is null then 0 else js.advance end AS DECIMAL(12,3))) end 'Advance', case when @pDc=2 then convert(varchar,CAST(case when sb.salary is null then 0 else sb.salary end AS DECIMAL(12,2))) else convert(varchar,CAST(case when sb.salary is null then 0 else sb.salary end AS DECIMAL(12,3))) end 'Salary', case when @pDc=2 then convert(varchar,CAST(case when sb2.deduction is null then 0 else sb2.deduction end AS DECIMAL(12,2))) else convert(varchar,CAST(case when sb2.deduction is null then 0 else sb2.deduction end AS DECIMAL(12,3))) end 'Deductions'"
	                    +"from employees e join designations d on e.designationId=d.designationId "
	                    +"left join (select sb.employeeId,count(*) 'ful'   from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='P' and   am.fdate between @pFrom and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId "
	                    +"left join (select sb.employeeId,count(*) 'haf'   from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('M','N') and   am.fdate between @pFrom and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId "
	                    +"LEFT JOIN (select sb.employeeId,sum(overtime) 'ot'  from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present<>'A' and  am.fdate between @pFrom and @pTo group by sb.employeeId)am3 on e.employeeId=am3.employeeId "
	                    +"left join (select accId,sum(amount) 'advance' from journalSub sb where  srcId in  "
		                +"(select srcId from sources where fdate between @pFrom and @pTo) group by sb.accId)js on e.employeeId=js.accId "
	                    +"left join (select sb.employeeId,sum(amount) 'salary' from salarySlipSub2 sb join salarySlipMaster sm on sb.srcId=sm.srcId "
                        +"      where sm.fdate between @pFrom and @pTo and sb.shId in(select shId from salaryheads where payment='Y') "
		                +"                                              group by sb.employeeId)sb on e.employeeId=sb.employeeId "

	                    +"left join (select sb.employeeId,sum(amount) 'deduction' from salarySlipSub2 sb join salarySlipMaster sm on sb.srcId=sm.srcId "
                        + "     where sm.fdate between @pFrom and @pTo and sb.shId in(select shId from salaryheads where payment='N') "
		                +"                                             group by sb.employeeId)sb2 on e.employeeId=sb2.employeeId "

	                    +"where e.designationId IN (select designationId from designations where ftype=@pType) "
		                +" and e.payroll='Y' and e.firmId=@pFirmId order by d.dpNo,e.slNo";
                        // Runs with the same procedure name and schema prefix immediately before
                        // the CREATE below. That CREATE fails, and rolls back the step, if an
                        // object of that name still exists.
                        checkAndRemoveProc("get_employee_duty_cum_payment_report_master", schemaName);
                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();
                        // Returns five groups joined with UNION and sorted by typeId and then
                        // slNo: 1 duty, 2 overtime, 3 daily advance, 4 one row per payment head, 5
                        // one row per deduction head. UNION also drops exact duplicate rows. An
                        // employee with no heads of a kind still gets one row for that group, with
                        // NULL slNo and Particulars and a value of 0. Duty and overtime use
                        // DECIMAL(4,1), so totals above 999.9 raise an overflow error.
                        codeStmt="create PROC " +schemaName+ "get_employee_duty_cum_payment_report_sub"
                        +"(@pEmployeeId smallint,@pFrom smalldatetime,@pTo smalldatetime,@pDc tinyint=2)as "
	                    +"select 1 'typeId',1 'slNo','Duty' 'Particulars',convert(varchar,CAST(case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end AS DECIMAL(4,1))) 'Value/Amount' from employees e left join (select sb.employeeId,count(*) 'ful'   from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='P' and  am.fdate between @pFrom and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId left join (select sb.employeeId,count(*) 'haf'  from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('M','N') and  am.fdate between @pFrom and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId where e.employeeId=@pEmployeeId "
                    + "UNION select 2 'typeId',2 'slNo','Overtime' 'Particulars', convert(varchar,CAST(case when am3.ot is null then 0 else am3.ot end AS DECIMAL(4,1))) 'Value/Amount' from employees e "
	                    +"LEFT JOIN (select sb.employeeId,sum(overtime) 'ot'  "
	                    +"	  from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present<>'A' and  "
	                    +"	  am.fdate between @pFrom and @pTo group by sb.employeeId)am3 on e.employeeId=am3.employeeId where e.employeeId=@pEmployeeId "
                    + "UNION select 3 'typeId',3 'slNo','Daily Advance' 'Particulars', case when @pDc=2 then convert(varchar,CAST(case when js.advance is null then 0 else js.advance end AS DECIMAL(12,2))) else convert(varchar,CAST(case when js.advance is null then 0 else js.advance end AS DECIMAL(12,3))) end 'Value/Amount' from employees e left join (select accId,sum(amount) 'advance' from journalSub sb where  srcId in (select srcId from sources where fdate between @pFrom and @pTo) group by sb.accId)js on e.employeeId=js.accId where e.employeeId=@pEmployeeId "
                    + "UNION select 4 'typeId',sb.slNo 'slNo',sb.salaryHead 'Particulars', case when @pDc=2 then convert(varchar,CAST(case when sb.amount is null then 0 else sb.amount end AS DECIMAL(12,2))) else convert(varchar,CAST(case when sb.amount is null then 0 else sb.amount end AS DECIMAL(12,3))) end 'Value/Amount' from employees e left join "
	                    +"(select sb.employeeId,sh.salaryHead,sh.slNo, "
                        + "sum(amount) 'Amount'   "
		                +" from salarySlipSub2 sb join salaryheads sh on sb.shId=sh.shId join salarySlipMaster sm on sb.srcId=sm.srcId where sh.payment='Y' and sm.fdate between @pFrom and @pTo "
                        + "             group by sb.employeeId,sh.salaryHead,sh.slNo)sb on e.employeeId=sb.employeeId  "
	                    +"where e.employeeId=@pEmployeeId UNION "
	                    +"select 5 'typeId',sb.slNo 'slNo',sb.salaryHead 'Particulars', case when @pDc=2 then convert(varchar,CAST(case when sb.amount is null then 0 else sb.amount end AS DECIMAL(12,2))) else convert(varchar,CAST(case when sb.amount is null then 0 else sb.amount end AS DECIMAL(12,3))) end 'Value/Amount' from employees e left join "
	                    +"(select sb.employeeId,sh.salaryHead,sh.slNo,sum(amount) 'Amount'    "
		                +"from salarySlipSub2 sb join salaryheads sh on sb.shId=sh.shId join salarySlipMaster sm on sb.srcId=sm.srcId where sh.payment='N' and sm.fdate between @pFrom and @pTo "
		                +"               group by sb.employeeId,sh.salaryHead,sh.slNo)sb on e.employeeId=sb.employeeId  where e.employeeId=@pEmployeeId order by typeId,slNo ";
                        // Same name-and-prefix pairing as for the master report above.
                        checkAndRemoveProc("get_employee_duty_cum_payment_report_sub", schemaName);
                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();

                        // Written-Off goes 12, then 111, then 11, and Consolidated goes from 11 to
                        // 12, so the two ids end up swapped. Each update filters by name, which is
                        // unique. The customers rows that existed when ratetype was added get '1'
                        // here, because that column cannot be referenced in the batch that added
                        // it.
                        codeStmt="update loanStatus set statusId=111 where fstatus='Written-Off'; update loanStatus set statusId=12 where fstatus='Consolidated'; update loanStatus set statusId=11 where fstatus='Written-Off'; update customers set ratetype='1';";
                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();

                        // Saves the current highest accId, then reseeds the identity to 86. Once a
                        // table has held rows, the next insert takes the reseed value plus the
                        // increment, so with a step of 1 'SALARY ADVANCE' receives 87, the value
                        // written to salaryAdvAccId. Reseeding back to the saved maximum lets
                        // later accounts continue from where they were.
                        codeStmt = "declare @pAccId smallint;set @pAccId=(select max(accId) from accounts) dbcc checkident('accounts', reseed, 86) INSERT INTO accounts(account,mainHeadId,subHeadId,balancePeriod,balanceNature,balanceType,accountType, closingBalance,parentAccId,formalName,akount,lmyUserId,lmyDate,catId) values ('SALARY ADVANCE',65,0,2,2,1,2,0,0,'Salary Advance',1,1,'01-04-13/07:43',1) dbcc checkident('accounts', reseed, @pAccId) INSERT INTO registrytable values('salaryAdvAccId','87')";
                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();

                        // Adds RESET STOCK at display order 11185 to menubarParent and copies that
                        // row into menubar through INSERT…SELECT, so both carry the same columns.
                        // The settings item at 30560 is renamed in both tables. The step's flag is
                        // written last in this batch.
                        codeStmt = "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Pharmacy - Management','RESET STOCK',11185,'Reset Stock Position to Sales/Puchases;ItemsTransactionReport;164;menu',0,0,0,164);insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) select mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId from  menubarParent where displayOrder=11185;update MENUBARPARENT set submenua='Main Settings',formname='Main Settings;SalesOptions;165;menu' where displayorder=30560;update menubar set submenua='Main Settings',formname='Sales Settings;SalesOptions;165;menu' where displayorder=30560;INSERT INTO registryTable VALUES ('pharma294OK','1')";
                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();
                        // The hospital value read at the start decides the menu group of the item
                        // added above. The update still runs inside this step's transaction,
                        // before the commit.
                        if (codeStmt2.Equals("0"))
                        {
                            codeStmt = "update menubar set mainMenu='Store - Management' where displayorder=11185;";
                            cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();
                        }
                        // Commits the whole step, including the flag and the optional menu move. A
                        // commit failure is handled by the catch below.
                        trnx.Commit();
                    }
                    catch (Exception e1)
                    {
                        trnx.Rollback();//will rolback whatever has done with cmdT ojbect from begning of transaction to rollback statement
                        // Handled the same way as a failure in step 293: the short message is
                        // returned to the caller, and the full text is logged before returning.
                        msg = "Q" + e1.Message.ToString();
                        codeStmt = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.CommandText = codeStmt; cmdT.Parameters.AddWithValue("@pErrMsg", e1.ToString().Replace("'", "")); cmdT.ExecuteNonQuery();
                        return msg;
                    }
                }
                // Reached only after steps 293 and 294 have both been flagged.
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='pharma295OK'") == "0")
                {
                    trnx = DbModule.con.BeginTransaction();
                    cmdT.Transaction = trnx;
                    try
                    {

                        // Adds two registry switches, both starting at '0', and four estimate menu
                        // entries to menubarParent only; none is copied into menubar here. Each
                        // registry insert runs at most once, because the step flag is written in
                        // the same transaction.
                        codeStmt = "INSERT INTO registrytable values('purchaseInEtimate','0');"
                        + "INSERT INTO registrytable values('commonDrInSales','0');"
                        + "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Estimates','Purchases',11120,'Purchases [in Estimates];Purchases;700;purchaseEstimate:1',0,0,0,700);"
                        + "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Estimates','Purchases [Returns]',11123,'Purchases Returns [in Estimates];Purchases;700;purchaseRetEstimate:1',0,0,0,700);"
                        + "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Estimate - Reports','Purchase Report',12276,'Purchase Report [in Estimates];PurchaseReport;700;purchaseEstimate',0,0,0,700);"
                        + "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Estimate - Reports','Purchase [Return] Report',12278,'Purchase Returns Report [in Estimates];PurchaseReport;700;purchaseRetEstimate',0,0,0,700);";
                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();


                        // The semicolon sits inside the quoted value, so the schedules update
                        // matches 'I 1.A;' including it. The INSERT still parses as its own
                        // statement because T-SQL does not require a terminator.
                        // purchaseMaster.usarId is copied from lmyUserId on every row.
                        codeStmt = "update menubarParent set submenuA='Main Settings' where displayOrder=30560;update menubar set submenuA='Main Settings' where displayOrder=30560;update purchaseMaster set usarId=lmyUserId;update schedules set schedulewithEntryNo='S5.00' where schedulewithEntryNo='I 1.A;'" +
                                    "INSERT INTO registryTable VALUES ('pharma295OK','1')";
                        cmdT.CommandText = codeStmt; cmdT.ExecuteNonQuery();
                        // Committing writes pharma295OK, so later calls skip all three steps and
                        // return "Y" unless a flag check itself fails.
                        trnx.Commit();
                    }
                    catch (Exception e1)
                    {
                        trnx.Rollback();//will rolback whatever has done with cmdT ojbect from begning of transaction to rollback statement
                        // Same failure handling as the earlier steps: rollback, the short message
                        // to the caller, the full text to configureDatabaseErrMsg, then an
                        // immediate return.
                        msg = "Q" + e1.Message.ToString();
                        codeStmt = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.CommandText = codeStmt; cmdT.Parameters.AddWithValue("@pErrMsg", e1.ToString().Replace("'", "")); cmdT.ExecuteNonQuery();
                        return msg;
                    }
                }
            }
            catch (Exception ex)
            {
                if (msg == "Y")
                    msg = "Q" + ex.Message.ToString();
            }
            // An exception outside the three blocks' handlers (a transaction that cannot begin, a
            // rollback that fails) returns "Q" and its message; a "Q" a block already set is kept.
            return msg;
        }
    }
}
