/*
 * Applies a series of database upgrades in five guarded steps. Each step runs inside one SQL
 * Server transaction on the shared connection DbModule.con, through the static command cmdT. A
 * step runs only when registryTable has no row for its flag (salaryAcId, codefile27OK,
 * codefile27OK2, codefile27OK3 or codefile28OK). Its final batch inserts that flag, so the flag is
 * committed together with the step's work. The steps run in source order, and later ones depend on
 * objects and rows that earlier ones create. Each batch is sent through its own ExecuteNonQuery,
 * because SQL Server compiles a batch as a unit and requires a procedure definition to begin its
 * batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace Welsaren
{
    public static partial class DbModule2
    {
        /// <summary>
        /// Runs the upgrade steps in a fixed order. Each step runs only while its flag row is
        /// absent from registryTable, and it writes that flag as its last command, so a finished
        /// step is skipped on every later call. Returns "Y" when every step has run now or before.
        /// Returns "Q" plus the message of the first step that failed, and the steps after it are
        /// not tried in that call. An exception thrown outside a step's own handler also returns
        /// "Q" and its message.
        /// </summary>
        public static string configureDatabase22()
        {
            {
                // Starts as "Y" and changes only when a step or the outer handler catches an
                // exception. A call that finds every flag already present therefore returns "Y"
                // without sending any upgrade batch.
                String retStr = "Y";
                // Holds the text of the batch being sent. It is reused for every batch, including
                // the error-log insert inside each step's handler.
                String query = "";

                // A new command is created on every call, so no parameters or transaction from an
                // earlier call stay attached to cmdT.
                cmdT = new SqlCommand();
                try
                {
                    // The connection must already be open. BeginTransaction throws on a closed
                    // connection, and that exception reaches the outer handler, which returns "Q"
                    // and the message.
                    cmdT.Connection = DbModule.con;
                    // The step runs only when the count of salaryAcId flag rows comes back as the
                    // text "0". Any other result skips the whole step, including a count above
                    // one. The same flag row is also a setting, written as this step's last batch.
                    if (Welsaren.DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='salaryAcId'") == "0")
                    {
                        // One transaction per step. If any batch fails, every earlier batch of the
                        // same step is undone, and the flag is never written, so the step runs
                        // again in full on the next call.
                        SqlTransaction transaction;
                        //  Start a local transaction
                        transaction = DbModule.con.BeginTransaction();
                        // Must assign both transaction object and connection
                        // to Command object for a pending local transaction
                        cmdT.Transaction = transaction;
                        // Every batch of this step runs inside this try. The first failing batch
                        // jumps straight to rollback, and the batches after it are not sent.
                        try
                        {
                            // Clears permissions 91 to 96 from the parent permission table and
                            // adds 701 to 706. The menu rows inserted later in this step refer to
                            // 701 to 706 in their permissionId and formName fields.
                            query = "delete from permissionssParent where permissionId in(91,92,93,94,95,96);INSERT INTO permissionssParent(permissionId,permission,remarks) values(701,'Sub Contractors','Manage Sub Contractors..');INSERT INTO permissionssParent(permissionId,permission,remarks) values(702,'Project Works','Manage Project Works..');INSERT INTO permissionssParent(permissionId,permission,remarks) values(703,'Work Assignment','Assign Work to Inernal Team/Sub Contrator..');INSERT INTO permissionssParent(permissionId,permission,remarks) values(704,'Loans [Borrowing]','Manage Loans [Borrowing/Repayment Etc]..');INSERT INTO permissionssParent(permissionId,permission,remarks) values(705,'Payroll','Manage Payroll [Attendance,Salary Etc ]..');INSERT INTO permissionssParent(permissionId,permission,remarks) values(706,'Advances [Lending]','Manage Advances [Lending/Receive Repayment Etc]..');";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Adds permissions 801 to 805 for the payment-request stages. Their
                            // remarks name the screen and list where each one applies. The Payment
                            // Approvals menu entry inserted later in this step carries 801.
                            query = "INSERT INTO permissionssParent(permissionId,permission,remarks) values(801,'PAYMENT REQUEST-PREPARATION','Refer to Payment Request->Payment Request Tab->[Prepared by] List. [For self entry, PAYMENT REQUEST permission required..]');INSERT INTO permissionssParent(permissionId,permission,remarks) values(802,'PAYMENT REQUEST-CHECKING','Refer to Payment Request->Checking Tab->[Checked by] List. [For self entry, PAYMENT REQUEST permission required..]');INSERT INTO permissionssParent(permissionId,permission,remarks) values(803,'PAYMENT REQUEST-OVER-CHECKING','Refer to Payment Request->Over Checking Tab->[Checked by] List. [For self entry, PAYMENT REQUEST permission required..]');INSERT INTO permissionssParent(permissionId,permission,remarks) values(804,'PAYMENT REQUEST-APPROVAL','Refer to Payment Request->Approval Tab->[Approval by] List. [For self entry, PAYMENT REQUEST permission required..]');INSERT INTO permissionssParent(permissionId,permission,remarks) values(805,'PAYMENT REQUEST-FINAL APPROVAL','Refer to Payment Request->Final Approval Tab->[Approval by] List. [For self entry, PAYMENT REQUEST permission required..]');";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Adds permissions 806 to 810 for work-order, sub-work and service
                            // roles. Like the earlier inserts, these go only into
                            // permissionssParent.
                            query = "INSERT INTO permissionssParent(permissionId,permission,remarks) values(806,'WORK ORDER-INCHARGE','Refer to Project Works->Project/Work Order Incharge. [For self entry, WORK ORDER - INCHARGE permission required..]');INSERT INTO permissionssParent(permissionId,permission,remarks) values(807,'WORK ORDER-CLOSING','Refer to Project Works->Project/Work Order Incharge. [For Change Work Status/File Closing, WORK ORDER - CLOSING permission required..]');INSERT INTO permissionssParent(permissionId,permission,remarks) values(808,'SUB WORK-IN CHARGE','Refer to Project Works->Sub Work Assignment Incharge. [For self entry, SUB WORK-IN CHARGE permission required..]');INSERT INTO permissionssParent(permissionId,permission,remarks) values(809,'SUB WORK-WORK SITE CHECKING','Refer to Project Works->Sub Work Assignment Incharge. [For self entry, SUB WORK-IN CHARGE permission required..]');INSERT INTO permissionssParent(permissionId,permission,remarks) values(810,'AMC-IN CHARGE','Refer to Customers & Services->Service & Care Incharge. [For self entry, CUSTOMER MANAGEMENT permission required..]');";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Adds the Project Works and Sub Contractors menus to menubarParent.
                            // The formName text packs four fields separated by semicolons, and its
                            // third field repeats the row's permissionId, for example 702 for New
                            // Project. A header row has an empty subMenuA and permission 0.
                            query = "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId)values('Project Works','',10050,'',0,0,0,0); insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Project Works','New Project',10051,'Add/Edit Project Works;WorkOrder;702;worder',0,0,0,702); insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Project Works','Work Assignment',10054,'Assign Work to Inernal Team/Sub Contrator;WorkAssignment;703;asign',0,0,0,703); insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Sub Contractors','',12170,'',0,0,0,0); insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Sub Contractors','New Contractor',12171,'Add/Edit Sub Contractors;Customers;701;team',0,0,0,701); insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Sub Contractors','Payment to Contractor',12174,'Payment to Sub Contractors;SuppliersPayment;701;team',0,0,0,701)";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Inserts the Payment Approvals entry into menubarParent, then copies
                            // it into menubar by its displayOrder 12640. The entry therefore
                            // appears in both tables, while the other new menus in this step go
                            // only into the parent table.
                            query = "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Voucher Entries','Payment Approvals',12640,'Payment Approval [Payment to Suppliers/Contrators/Loans/Staff Etc];PaymentRequestMaster;801;menu',0,0,0,801); insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) select mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId from menubarparent where displayOrder in(12640)";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Adds the Loans [Borrowing] menu, with a header at 12180 and three
                            // entries tied to permission 704. The display orders are spaced out,
                            // which leaves room between entries.
                            query = "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Loans [Borrowing]','',12180,'',0,0,0,0); insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Loans [Borrowing]','Loan Creditors',12181,'Add/Edit Loan Creditors[Bank/Financiers Etc];Customers;704;loan',0,0,0,704); insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Loans [Borrowing]','Loan from Creditors',12184,'Loan from Creditors;SuppliersPayment;704;loanin',0,0,0,704); insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Loans [Borrowing]','Repayment to Creditors',12186,'Loan Repayment to Creditors;SuppliersPayment;704;loanout',0,0,0,704)";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Adds the Advances [Lending] menu, with a header at 12190 and three
                            // entries tied to permission 706.
                            query = "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Advances [Lending]','',12190,'',0,0,0,0); insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Advances [Lending]','Advance Takers',12191,'Add/Edit Advance Takers[Individuals/Firms Etc];Customers;706;adv',0,0,0,706); insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Advances [Lending]','Advance Payment',12194,'Advance Payment[To Individuals/Firms Etc];SuppliersPayment;706;advout',0,0,0,706); insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Advances [Lending]','Repayment by Advance Takers',12196,'Repayment by Advance Takers;SuppliersPayment;706;advin',0,0,0,706);";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Moves the entries at display orders 11600, 11605 and 11610 down to
                            // 11590, 11593 and 11596. This must run before the next batch, which
                            // inserts the Payroll header at 11600.
                            query = "UPDATE MENUBARPARENT SET displayorder=11590 where displayorder=11600UPDATE MENUBARPARENT SET displayorder=11593 where displayorder=11605;UPDATE MENUBARPARENT SET displayorder=11596 where displayorder=11610";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Adds the Payroll header at 11600 and the Payment to Staff/Labour
                            // entry at 11650, after the earlier batch has moved the rows that used
                            // those orders.
                            query = "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Payroll','',11600,'',0,0,0,0); insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Payroll','Payment to Staff/Labour',11650,'Payment to Staff/Labour;SuppliersPayment;705;emp',0,0,0,705);";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Adds the numbering counters for sub-contractors, loan creditors,
                            // advance debtors, projects and payment requests. These inserts name
                            // no columns, so they depend on locationsParent having exactly these
                            // five columns in this order.
                            query = "insert into locationsParent values('teamNo','T100',1,'Sub Contractor No',1);insert into locationsParent values('creditorNo','L100',1,'Loan Creditor No',1);insert into locationsParent values('debtorNo','D100',1,'Advance Debtor No',1);insert into locationsParent values('wOrderNo','100',1,'Project No',1);insert into locationsParent values('pyRequestNo','100',1,'Payment Request No',1);";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Seeds the new registry settings with their starting values, for
                            // example payRollApproval '0' and printVoucherReceiptGap '4'. Each
                            // insert gives only a key and a value, in table column order.
                            query = "INSERT INTO registrytable values('dfTeamCatId','1');INSERT INTO registrytable values('dfCreditorCatId','1');INSERT INTO registrytable values('dfDebtorCatId','1');INSERT INTO registrytable values('printVoucherReceipt2','1');INSERT INTO registrytable values('payRollApproval','0');INSERT INTO registrytable values('subContractorApproval','0');INSERT INTO registrytable values('repayLoanApproval','0');INSERT INTO registrytable values('advLoanApproval','0');INSERT INTO registrytable values('printVoucherReceiptGap','4');";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Redefines the purchase-file lookup to take a third parameter, @pPr,
                            // and to filter on the pr column. Callers must now pass all three
                            // arguments.
                            query = "ALTER proc get_purchaseFileDetails_on_srcId_locationId(@pSrcId int,@pLocationId smallint,@pPr char(1))as select imagefile,fFilename from purchaseFile where srcId=@pSrcId and locationId=@pLocationId and pr=@pPr";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Resets the identity counter of accounts before inserting the main
                            // income account. The identity value that insert receives follows from
                            // the reseed, so the two statements must stay together and in this
                            // order.
                            query = "dbcc checkident('accounts', reseed, 2); INSERT INTO accounts(account,mainHeadId,subHeadId,balancePeriod,balanceNature,balanceType,accountType, closingBalance,parentAccId,formalName,akount,lmyUserId,lmyDate,catId) values ('MAIN INCOME A/C',66,0,3,2,2,2,0,0,'Hospital Fee Collected',1,1,'01-04-13/07:43',1)";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // A second reseed moves the accounts counter again before the next
                            // three account inserts. The account ids they receive depend on this
                            // value, and the registry rows written in the same later batch store
                            // account ids as text.
                            query = "dbcc checkident('accounts', reseed, 83)";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Inserts three accounts. It then points servicePaidId,
                            // penaltyCollectedId and penaltyPaidId at account ids, and adds
                            // processChargedId and processPaidId. It turns off
                            // paymentOnApprovalOnly and singleCustomer, and renames the key
                            // hospitalAccId to mainIncAccId, which keeps that key's stored value.
                            query = "INSERT INTO accounts(account,mainHeadId,subHeadId,balancePeriod,balanceNature,balanceType,accountType, closingBalance,parentAccId,formalName,akount,lmyUserId,lmyDate,catId)  values ('SUB WORK CHARGES',65,0,2,2,1,2,0,0,'Sub Work Charges',1,1,'01-04-13/07:43',1); INSERT INTO accounts(account,mainHeadId,subHeadId,balancePeriod,balanceNature,balanceType,accountType, closingBalance,parentAccId,formalName,akount,lmyUserId,lmyDate,catId)  values ('PROCESSING FEE CHARGED',66,0,3,2,2,2,0,0,'Processing Fee Charged',1,1,'01-04-13/07:43',1); INSERT INTO accounts(account,mainHeadId,subHeadId,balancePeriod,balanceNature,balanceType,accountType, closingBalance,parentAccId,formalName,akount,lmyUserId,lmyDate,catId)  values ('PROCESSING FEE PAID',65,0,2,2,1,2,0,0,'Processing Fee Paid',1,1,'01-04-13/07:43',1); update registrytable set entryvalue= '83' where fentry ='servicePaidId'; update registrytable set entryvalue= '5' where fentry ='penaltyCollectedId'; update registrytable set entryvalue= '6' where fentry ='penaltyPaidId'; INSERT INTO registrytable values('processChargedId','84'); INSERT INTO registrytable values('processPaidId','85'); update registrytable set entryvalue= '0' where fentry ='paymentOnApprovalOnly'; update registrytable set entryvalue= '0' where fentry ='singleCustomer'; update registrytable set fentry= 'mainIncAccId' where fentry ='hospitalAccId';";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Reseeds the accounts identity to the current highest accId, so
                            // accounts added later continue after the highest existing id whatever
                            // the earlier reseeds left. It also adds the LABOUR designation, which
                            // the last step reclassifies and renames.
                            query = "declare @pAccId smallint;set @pAccId=(select max(accId) from accounts)dbcc checkident('accounts', reseed, @pAccId);insert into  designations values('LABOUR','LABOUR')";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Adds firmId and payroll to employees. The values are filled by the
                            // next batch, because SQL Server compiles a whole batch before running
                            // it, and a batch that both adds and uses a column fails on the
                            // unknown name.
                            query = "alter table employees add firmId smallint default 1,payroll char(1) default 'Y'";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Sets every employee to firm 1 with payroll 'N', then turns payroll
                            // on for ids above 110. For example, employee 105 ends with 'N' and
                            // employee 112 ends with 'Y'. Adding a nullable column with a default
                            // does not fill the rows that already exist, so these updates are
                            // needed.
                            query = "update employees set firmId=1,payroll='N';update employees set payroll='Y' where employeeId>110";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Redefines the designation lookup to also filter on firm. @pFirmId
                            // defaults to 1, so existing callers that pass only the designation
                            // get firm 1. Employees without an address row still appear, because
                            // of the left join, with a null phone.
                            query = "ALTER PROC select_employees_on_designation (@pDesignation VARCHAR(50),@pFirmId smallint=1)AS SELECT  e.employeeId,0 'S#',e.employeeNo,e.employee,a.phone  FROM employees e left join employeeAddressSub a on e.employeeId=a.employeeId WHERE e.designationId=(select Designationid from designations where designation=@pDesignation) and e.firmId=@pFirmId ORDER BY employee";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Returns the employees whose users hold the named permission, leaving
                            // out userIds 0 and 1. It then unions the caller's own row when the
                            // caller's userId is below 2. For example, a call with @pUserId 1
                            // lists the permitted users plus user 1. The union also removes
                            // duplicate rows.
                            query = "ALTER proc select_employees_on_permission(@pPermission varchar(50),@pUserId smallint) as declare @pPermissionId smallint;SET @pPermissionId=(SELECT permissionId FROM permissionss WHERE permission=@pPermission) select employeeNo,employee from employees e join users u on e.employeeId=u.accId where u.userId in(select userId from userPermissions p where permissionId=@pPermissionId) and u.userId>1 UNION SELECT employeeNo,employee from employees e join users u on e.employeeId=u.accId    WHERE u.userId=@pUserId and @pUserId<2";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Points the Clean Up Data menu row at permission 9 in both menu
                            // tables, and adds a hidden Sales Options entry to both. It then
                            // refreshes permission 9 in permissionss from the parent table by
                            // deleting the row and copying it back.
                            query = "UPDATE MENUBARPARENT SET permissionId=9,formname='Clean Up Data Developers Only;CleanUpData;9;menu' where displayorder=40030; UPDATE MENUBAR SET permissionId=9,formname='Clean Up Data Developers Only;CleanUpData;9;menu' where displayorder=40030; insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('BACK UP','Sales Options[H]',40035,'Sales Options[Hidden, for Developers Only];SalesOptionsHidden;9;menu',0,0,0,9); insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('BACK UP','Sales Options[H]',40035,'Sales Options[Hidden, for Developers Only];SalesOptionsHidden;9;menu',0,0,0,9);delete from permissionss where permissionId in(9);INSERT INTO permissionss(permissionId,permission,remarks) select permissionId,permission,remarks from permissionssParent where permissionId in(9)";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Redefines the permission list to leave out permission 9, so the
                            // entries bound to it in the batch above never show up in this list.
                            query = "ALTER PROC select_all_Permissions AS SELECT 0 'Sl No',permissionId,permission,remarks FROM permissionss where permissionId not in(9) ORDER BY permission";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Writes the salaryAcId setting. This is also the flag the step
                            // checks, so it must stay the last batch before Commit.
                            query = "INSERT INTO registrytable values('salaryAcId','51');";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // The commit makes the whole step and its flag permanent at once. A
                            // failure in an earlier batch means this line never runs.
                            transaction.Commit();
                        }
                        catch (Exception E)
                        {
                            // Rollback undoes every batch of this step, including tables and
                            // procedures it created, because SQL Server runs these DDL statements
                            // inside the transaction.
                            transaction.Rollback();
                            // The return value becomes "Q" followed by the exception message. The
                            // error-log row is written after the rollback, so it is not undone
                            // with the step. Its first value is 1 here, while the later steps
                            // write 2.
                            retStr = "Q" + E.Message.ToString(); query = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                            // The full exception text, with apostrophes removed, is passed as a
                            // parameter rather than joined into the SQL.
                            cmdT.CommandText = query; cmdT.Parameters.AddWithValue("@pErrMsg", E.ToString().Replace("'", ""));
                            // After logging, the method returns at once, so later steps wait for
                            // the next call. If the log insert throws, the outer handler keeps
                            // this step's message, because retStr is no longer "Y".
                            cmdT.ExecuteNonQuery(); cmdT.Parameters.Clear(); return retStr;
                        }
                    }

                    // The second step is guarded by codefile27OK. It reaches this point only after
                    // the first step is done, either in this call or in an earlier one.
                    if (Welsaren.DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='codefile27OK'") == "0")
                    {
                        // This step has its own transaction, and cmdT is moved to it. The earlier
                        // step's transaction has already been committed, or the method has
                        // returned.
                        SqlTransaction transaction;
                        //  Start a local transaction
                        transaction = DbModule.con.BeginTransaction();
                        // Must assign both transaction object and connection
                        // to Command object for a pending local transaction
                        cmdT.Transaction = transaction;
                        // The step rebuilds the work-order schema. A DROP TABLE on a table that
                        // does not exist raises an error, which rolls back the entire step.
                        try
                        {
                            // Reseeds the companies identity counter before the companies
                            // procedure is created.
                            query = "dbcc checkident('companies', reseed, 1);";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // A CREATE PROC batch turns the whole remaining text into the
                            // procedure body. That is why each procedure definition in this method
                            // is sent alone.
                            query = "create proc get_companies_all as select * from companies order by companyId";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Drops the old works, worktypes, projects and wostatus tables. It
                            // recreates worktypes with an extra worktypeX column, creates
                            // workNames, and registers workNames in mastersParent so it can be
                            // edited as a master list.
                            query = "drop table works;drop table worktypes;drop TABLE projects;drop table wostatus; CREATE TABLE worktypes(workTypeId smallint IDENTITY,worktype varchar(50) UNIQUE,worktypeX nvarchar(100)); CREATE TABLE workNames(workNameId smallint IDENTITY,work varchar(100) UNIQUE);insert into mastersParent(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1) values ('WORK NAMES','workNames','workNameId','work',100,'workorders',0,1,'Work Name')";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // sp_rename can be called without EXEC only as the first statement of
                            // a batch, so each rename is a batch of its own. This one renames the
                            // workorders column typeId to workTypeId.
                            query = "sp_rename 'workorders.typeId','workTypeId','COLUMN';";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Renames the workorders column ctId to firmId. The table is dropped
                            // later in this step, so these renames matter only if a batch in
                            // between reads workorders.
                            query = "sp_rename 'workorders.ctId','firmId','COLUMN';";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Lists the work names in alphabetical order.
                            query = "create PROC select_workNames_all AS select * from workNames ORDER BY work";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Recreates projects, with the same shape as worktypes but without a
                            // unique constraint.
                            query = "CREATE TABLE projects(projectId smallint IDENTITY,project varchar(50),projectX nvarchar(100));";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Creates projectTypes, seeds six types, and registers the table in
                            // mastersParent. The unique constraint on ftype makes a repeated type
                            // name fail.
                            query = "create table projectTypes(projTypeId smallint identity,ftype varchar(60) unique);insert into projectTypes values('HOME CONSTRUCTION');insert into projectTypes values('FLAT CONSTRUCTION');insert into projectTypes values('VILLA CONSTRUCTION');insert into projectTypes values('COM BLDG CONSTRUCTION');insert into projectTypes values('GOVT BLDG CONSTRUCTION');insert into projectTypes values('OTHERS');insert into mastersParent(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1) values ('PROJECT TYPES','projectTypes','projTypeId','ftype',100,'workorders',0,1,'Project Type')";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Returns only the type names, in alphabetical order.
                            query = "create proc get_projectTypes_all as select ftype from projectTypes order by ftype";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();


                            // SQL Server resolves the table names inside a procedure when it runs,
                            // not when it is created. A procedure can therefore be defined in any
                            // order relative to its tables.
                            query = "create proc select_worktypes_all AS select worktype from worktypes ORDER BY worktype";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Seeds six work types, using the same text for the name and for
                            // worktypeX, and registers worktypes in mastersParent.
                            query = "insert into worktypes values('ELECTRICAL','ELECTRICAL'); insert into worktypes values('PLUMBING','PLUMBING'); insert into worktypes values('CIVIL WORKS','CIVIL WORKS'); insert into worktypes values('FLOORING','FLOORING'); insert into worktypes values('ROOFING','ROOFING'); insert into worktypes values('OTHERS','OTHERS');insert into mastersParent(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1) values ('WORK TYPES','worktypes','workTypeId','workType',100,'workorders',0,1,'Work Type')";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Creates villages and lsgbodies, each tied to a state. Both are
                            // registered in masters2FrnParent, which names states.fstate as the
                            // linked field shown for stateId.
                            query = "CREATE TABLE villages(villageId smallint IDENTITY,village varchar(50) UNIQUE,stateId smallint); CREATE TABLE lsgbodies(lsgId smallint IDENTITY,lsgbody varchar(50) UNIQUE,stateId smallint); insert into masters2FrnParent(discription,tableName,keyField,mainField1,fieldSize1,foreignTable, editMin,deleteMin,notes,caption1,foreignKeyField,foreignKeyMainField,foreignKeyTable,caption2) values('VILLAGE NAMES','villages','villageId','village',70,'workorders',1,2, 'Name of Village within the State','Name of Village','stateId','fstate','states','Name of State'); insert into masters2FrnParent(discription,tableName,keyField,mainField1,fieldSize1,foreignTable, editMin,deleteMin,notes,caption1,foreignKeyField,foreignKeyMainField,foreignKeyTable,caption2) values('LOCAL BODY NAMES','lsgbodies','lsgId','lsgbody',70,'workorders',1,2, 'Name of Local Body Name Panchayath/Municipality','Name of Local Body','stateId','fstate','states','Name of State');";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Finds the state by name through a scalar subquery. More than one
                            // state with the same name makes the call fail, and an unknown name
                            // returns no rows.
                            query = "CREATE PROC select_villages_all_on_state(@pState varchar(50)) AS SELECT * FROM villages where stateId=(select stateId from states where fstate=@pState) ORDER BY village";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // The same state lookup as for villages, applied to local bodies.
                            query = "CREATE PROC select_lsgbodies_all_on_state(@pState varchar(50)) AS SELECT * FROM lsgbodies where stateId=(select stateId from states where fstate=@pState) ORDER BY lsgbody;";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Creates the status list on wostatus. That table was dropped earlier
                            // in this step, which this relies on table names being resolved when
                            // the procedure runs.
                            query = "create proc select_wostatus_all AS select fstatus2 from wostatus ORDER BY statusId;";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Lists project names in alphabetical order.
                            query = "create proc select_projects_all AS select project from projects ORDER BY project";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Replaces the body of the procedure created a few batches earlier.
                            // ALTER fails if the CREATE has not run, so the two must stay in this
                            // order.
                            query = "ALTER proc select_wostatus_all AS select fstatus2 from wostatus ORDER BY statusId";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Replaces the work-type list procedure created earlier in this step,
                            // with the same ordering.
                            query = "ALTER proc select_worktypes_all AS select worktype from worktypes ORDER BY worktype";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Lists worksite names in alphabetical order.
                            query = "create proc select_worksites_all AS select fsite from worksites ORDER BY fsite";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Drops workorders so the next batch can recreate it. Any existing
                            // rows are lost within this committed step.
                            query = "drop TABLE workorders;";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Recreates WorkOrders keyed by srcId, with no identity, so callers
                            // supply srcId. statusId defaults to 1, xtraDays and penalty default
                            // to 0, designFile defaults to 'NA', and finishdate defaults to the
                            // current date.
                            query = "CREATE TABLE WorkOrders(srcId int primary key,entryNo varchar(30) unique,\tpartyId int,projTypeId smallint, workNameId smallint,fdescription varchar(400),fdate smalldatetime,ftime varchar(5),\tcontactName varchar(100), mobileNo varchar(15),statusDate smalldatetime,regionId smallint,workTypeId smallint,projectId smallint, worksiteId smallint,statusId smallint DEFAULT 1,cyUserId smallint,lmyuserId smallint,lmydateId int,newWork char(1), cabinetId smallint,remarks varchar(200),contractAmount float,designCost float,builtAmount float,districtId smallint, startDate smalldatetime,locationId smallint,loiRefNo varchar(50),allowedDays smallint,mrEntryNo smallint, jobEntryNo smallint,employeeId smallint,designFile varchar(200) DEFAULT 'NA',closeEmpId smallint,xtraDays smallint default 0, penalty float default 0,journalSrcId smallint DEFAULT 0,finishdate smalldatetime DEFAULT (getdate()),exchangeId smallint,districtSm varchar(100), districtDi varchar(100),firmId smallint,stateId smallint,cityId smallint,placeId smallint,villageId smallint,lsgId smallint)";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Counts a party's work orders into a smallint variable, then selects
                            // it. A count above the smallint range would fail.
                            query = "create proc get_workorder_count_on_partyId(@pPartyId int)as declare @pEntries smallint;set @pEntries=(SELECT COUNT(*) FROM workorders where partyId=@pPartyId) select @pEntries";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Updates one of three columns, chosen by name. Any other @pFieldName
                            // matches no branch and changes nothing. The value arrives as
                            // varchar(50) and is converted to the column's type on update.
                            query = "create proc update_workOrder_field(@pSrcId INT,@pLocationId smallint,@pFieldName varchar(20),@pFieldValue varchar(50))as if @pFieldName='mrEntryNo'  update workOrders set mrEntryNo=@pFieldValue WHERE srcId=@pSrcId and locationId=@pLocationId else if @pFieldName='jobEntryNo'   update workOrders set jobEntryNo=@pFieldValue WHERE srcId=@pSrcId and locationId=@pLocationId else if @pFieldName='designfile'  update workOrders set designfile=@pFieldValue WHERE srcId=@pSrcId and locationId=@pLocationId";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Closing a work order resolves the status by either of its two names
                            // and the employee by number; '-Select One-' leaves employee 0. A
                            // journal id above 0 with penalty 0 deletes that journal and its
                            // source; with a penalty only the journal lines are removed.
                            // finishdate is set to the status date only for 'Work Finished'.
                            query = "CREATE proc update_workorders_on_closing(@pSrcId INT,@pLocationId SMALLINT,@pStatus varchar(50),@pRemarks varchar(200), @pStatusDate smalldatetime,@pEmpNo varchar(10),@pJournalSrcId int,@pXtraDays smallint,@pPenalty float)as declare @pStatusId smallint,@pEmployeeId smallint;set @pEmployeeId=0; set @pStatusId=(select statusId from wostatus where fstatus=@pStatus or fstatus2=@pStatus) if @pEmpNo<>'-Select One-' begin set @pEmployeeId=(SELECT employeeId FROM employees WHERE employeeNo=@pEmpNo) end if @pJournalSrcId>0 and @pPenalty=0 begin delete from sources where srcId=@pJournalSrcId;delete from journal where srcId=@pJournalSrcId end else if @pJournalSrcId>0 and @pPenalty>0 begin delete from journal where srcId=@pJournalSrcId end if @pStatusId=(select statusId from wostatus where fstatus='Work Finished') begin  update workorders set remarks=@pRemarks,statusId=@pStatusId,statusDate=@pStatusDate,employeeId=@pEmployeeId,  journalSrcId=@pJournalSrcId,finishdate=@pStatusDate,xtradays=@pXtraDays,penalty=@pPenalty  where srcId=@pSrcId end else begin update workorders set remarks=@pRemarks,statusId=@pStatusId,statusDate=@pStatusDate,employeeId=@pEmployeeId,    journalSrcId=@pJournalSrcId,xtradays=@pXtraDays,penalty=@pPenalty  where srcId=@pSrcId end";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Stores one design image per srcId, with srcId as the primary key.
                            // The image type keeps the file as binary data.
                            query = "CREATE TABLE workOrderdesigns(srcId int primary key,locationId smallint,designFile image)";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // With @pAdd 'Y' it deletes and reinserts, which replaces any earlier
                            // design for the same srcId and location. Any other value only
                            // deletes.
                            query = "create proc manage_workOrderDesigns(@pSrcId int,@pLocationId smallint,@pDesignFile image,@pAdd char(1)) as if @pAdd='Y' begin   delete from workOrderDesigns where srcId=@pSrcId and locationId=@pLocationId    insert into workOrderDesigns(srcId ,locationId ,designFile) values(@pSrcId,@pLocationId,@pDesignFile) end else begin  delete from workOrderDesigns where srcId=@pSrcId and locationId=@pLocationId  end";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Flag for this step, written last so that it commits together with
                            // the step.
                            query = "INSERT INTO registrytable values('codefile27OK','1');";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Commits the rebuilt work-order schema together with its flag.
                            transaction.Commit();
                        }
                        catch (Exception E)
                        {
                            // Rolls back the failed step so none of its drops or creates remain.
                            transaction.Rollback();
                            // This step logs with code 2. The message is returned to the caller
                            // with the "Q" prefix.
                            retStr = "Q" + E.Message.ToString(); query = "INSERT INTO configureDatabaseErrMsg values(2,@pErrMsg)";
                            cmdT.CommandText = query; cmdT.Parameters.AddWithValue("@pErrMsg", E.ToString().Replace("'", ""));
                            cmdT.ExecuteNonQuery(); cmdT.Parameters.Clear(); return retStr;
                        }
                    }
                    // The third step is guarded by codefile27OK2 and adds the team, job-status and
                    // payment-request structures.
                    if (Welsaren.DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='codefile27OK2'") == "0")
                    {
                        // A new transaction for this step, because the previous one has been
                        // committed.
                        SqlTransaction transaction;
                        //  Start a local transaction
                        transaction = DbModule.con.BeginTransaction();
                        // Must assign both transaction object and connection
                        // to Command object for a pending local transaction
                        cmdT.Transaction = transaction;
                        // A failure anywhere in this block undoes all of the step's tables and
                        // procedures.
                        try
                        {
                            // Returns the stored design for a work order. It returns no row when
                            // none has been saved.
                            query = "create proc get_workOrderDesigns_on_SrcId_locationId(@pSrcId int,@pLocationId smallint)as  select designFile from workOrderDesigns where srcId=@pSrcId and locationId=@pLocationId";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Lists work-order numbers within a date range for one firm, ordered
                            // by date and then srcId. BETWEEN includes both ends of the range.
                            query = "create proc workOrder_Nos_betweenDates (@pFrom smalldatetime,@pTo smalldatetime,@pFirmId smallint=1)as select wo.srcId,entryNo from workorders wo where wo.fdate between @pFrom and @pTo and wo.firmId=@pFirmId order by wo.fdate,wo.srcId";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Creates teamMaster and adds firmId to customers. The column is
                            // filled by the next batch, because a batch cannot use a column that
                            // it adds.
                            query = "create table teamMaster(teamId smallint identity,teamNo varchar(25) unique,teamName varchar(100) unique, employeeId smallint,firmId smallint); alter table customers add firmId smallint default 1;";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Puts every existing customer in firm 1, because the new nullable
                            // column starts out null in existing rows.
                            query = "update customers set firmId=1";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // With team id 0 it inserts a row and reads back the new id by team
                            // name; otherwise it updates. It returns the team id, unless a
                            // customer with the same name and csb 'T' exists, in which case it
                            // returns 0. For example, a new team 'ALPHA' gets id 5, and the call
                            // returns 5 when no customer 'ALPHA' exists.
                            query = "CREATE proc add_edit_teamMaster(@pTeamId smallint,@pTeamNo varchar(25),@pTeamName varchar(100), @pEmpNo varchar(25),@pFirmId smallint=1)as declare @pEmployeeId smallint,@pRetValue smallint;set @pEmployeeId=0; if @pEmpNo<>'-Select One-' begin set @pEmployeeId=(SELECT employeeId FROM employees WHERE employeeNo=@pEmpNo) end if @pTeamId=0 begin  insert into teamMaster(teamNo,teamName,employeeId,firmId) values(@pTeamNo,@pteamName,@pEmployeeId,@pFirmId) set @pTeamId=(select teamId from teamMaster where teamName=@pteamName) end else  begin update teamMaster set teamName=@pteamName,employeeId=@pEmployeeId where teamId =@pTeamId end  set @pRetValue=(select accId from customers where customer=@pteamName and csb='T') if @pRetValue is null set @pRetValue=@pTeamId else set @pRetValue=0 select @pRetValue ";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Merges the internal teams with customers flagged csb 'T' into one
                            // list, ordered by name. UNION removes rows that match exactly.
                            query = "CREATE proc get_team_sub_contractor_list(@pFirmId smallint=1)as select teamNo,teamName from teamMaster where firmId=@pFirmId UNION select custNo 'teamNo',customer 'teamName' from customers where csb='T' and firmId=@pFirmId ORDER BY teamName";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Recreates WoJobMaster with the key wosrcId, teamId and worktypeId.
                            // One team can therefore hold a given work type on a work order only
                            // once. srcId is an identity column but is not the key.
                            query = "drop TABLE WoJobMaster; CREATE  TABLE WoJobMaster(srcId int IDENTITY,entryno varchar(50) UNIQUE,locationId smallint ,teamId smallint, \tteam char(1),Fdate smalldatetime,ftime char(5),startdate smalldatetime,alloweddays float,teamAmount float , \temployeeId smallint,penalty char(1),cyUserId smallint,lmyUserId smallint ,lmydateId int ,remarks varchar(200) , \tworktypeId smallint,statusId smallint  DEFAULT 1,statusdate smalldatetime  DEFAULT getdate(),wosrcId smallint, \tfdescription varchar(300),penaltyDue float  DEFAULT 0,journalSrcId int DEFAULT 0,   finishdate smalldatetime  DEFAULT getdate(),share float,pRIMARY KEY(wosrcId,teamId,worktypeId))";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Swaps PRStatus for woJobStatus, with 19 job stages and their
                            // percentages. PRStatus is created again, with new rows, later in this
                            // step.
                            query = "drop TABLE PRStatus;CREATE TABLE woJobStatus(statusId int,fstatus varchar(80) unique,percentage float); insert into woJobStatus values(1,'Assigned',0); insert into woJobStatus values(2,'Work Started',0); insert into woJobStatus values(3,'Work Lagging',0); insert into woJobStatus values(4,'Re-Assigned',0); insert into woJobStatus values(5,'Work Abandoned',0); insert into woJobStatus values(6,'Work Stopped',0); insert into woJobStatus values(7,'Below 25%',0);insert into woJobStatus values(8,'Over 25%',25); insert into woJobStatus values(9,'Below 33%',0);insert into woJobStatus values(10,'Over 33%',33); insert into woJobStatus values(11,'Below 50%',0);insert into woJobStatus values(12,'Over 50%',50); insert into woJobStatus values(13,'Below 66%',0);insert into woJobStatus values(14,'Over 66%',66); insert into woJobStatus values(15,'Below 75%',0);insert into woJobStatus values(16,'Over 75%',75); insert into woJobStatus values(17,'Below 90%',90);insert into woJobStatus values(18,'Work Finished',100); insert into woJobStatus values(50,'Sub File Closed',0);";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Returns the job-status names in statusId order.
                            query = "create proc get_woJobStatus_all as; select fstatus from woJobStatus order by statusId;";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Records progress entries keyed by work order and progress number, so
                            // each progress number occurs only once per srcId.
                            query = "CREATE TABLE WoWorkInProgress(srcId int,locationId smallint,employeeId smallint,fdate smalldatetime, ftime varchar(5),progress smallint,actualprogress float,cyuserId smallint,lmyuserId smallint,lmydateId int, remarks varchar(500),journalSrcId int,statusId smallint,payment float,paymentRs float,primary key(srcId,progress))";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Resolves the job status and the employee from their names. With
                            // @pAdd 'Y' it inserts the progress row, using the last-modifying user
                            // as the creating user as well, and moves the parent work order to the
                            // named project status. Otherwise it deletes that journal's lines and
                            // updates the row. In both cases the job master status is set.
                            query = "create PROC add_edit_wo_WoWorkInProgress(@pSrcId int,@pLocationId smallint,@pEmpNo varchar (25),@pdate smalldatetime, @ptime varchar (5),@pProgress smallint,@pActualprogress float,@plmyuserId smallint,@plmydateId int, @pRemarks varchar(500),@pJournalSrcId int,@pStatus varchar(75),@pProjStatus varchar(75),@pWoSrcId int, @pPayment float,@pPaymentRs float,@pAdd char(1)) AS declare @pStatusId smallint;set @pStatusId=(select statusId from woJobStatus where fstatus=@pStatus) declare @pEmployeeId smallint; set @pEmployeeId=(SELECT employeeId FROM employees WHERE employeeNo=@pEmpNo) if(@pAdd)='Y' begin   declare @pProjStatusId smallint;set @pProjStatusId=(select statusId from wostatus where fstatus=@pProjStatus)   INSERT INTO WoWorkInProgress(srcId,locationId,employeeId,Fdate,Ftime,progress,actualprogress,cyuserId,lmyuserId,    lmydateId,remarks,journalSrcId,statusId,payment,paymentRs)     VALUES (@pSrcId,@pLocationId,@pEmployeeId,@pdate,@ptime,@pProgress,@pActualprogress,@pLmyUserId,@pLmyUserId,   @pLmyDateId,@pRemarks,@pjournalSrcId,@pStatusId,@pPayment,@pPaymentRs)   update workorders set statusId=@pProjStatusId,statusDate=@pDate where srcId=@pWoSrcId end   else begin \tdelete from journal where srcId=@pJournalSrcId  \tupdate WoWorkInProgress set employeeId=@pEmployeeId,Fdate=@pdate,Ftime=@ptime,actualprogress=@pActualprogress,   lmyUserId=@pLmyUserId,lmyDateId=@pLmyDateId,remarks=@pRemarks,journalSrcId=@pJournalSrcId,statusId=@pStatusId,    payment=@pPayment,paymentRs=@pPaymentRs\twhere srcId=@pSrcId and progress=@pProgress end update WoJobMaster set statusId=@pStatusId,statusdate=@pdate where srcId=@pSrcId";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // givenb4 is the sum of payments at earlier progress numbers for the
                            // same srcId, and 0 when there are none. For example, payments of 1000
                            // at progress 1 and 1500 at progress 2 give 2500 when progress 3 is
                            // read. The date is formatted in style 103.
                            query = "create proc select_WoWorkInProgress_on_SrcId_LocationId(@pSrcId int,@pLocationId smallint,@pProgress smallint)as select employeeNo,employee,convert(varchar,fdate,103) 'fdate',ftime,actualprogress,wo.remarks,fstatus, case when sb.givenb4 is null then 0 else sb.givenb4 end 'givenb4', payment,paymentRs,journalSrcId from WoWorkInProgress wo  join employees e on wo.employeeId=e.employeeId join woJobStatus st on wo.statusId=st.statusId  left join (select srcId, sum(payment) 'givenb4' from WoWorkInProgress where progress<@pProgress group by srcId)sb on wo.srcId=sb.srcId      where wo.srcId=@pSrcId and wo.locationId=@pLocationId and wo.progress=@pProgress";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();


                            // Creates the payment-request statuses 1 to 7, from Created to Paid.
                            // Several procedures later in this method treat a status below 6 as
                            // still open and status 5 as passed.
                            query = "CREATE TABLE PRStatus(statusId smallint,fstatus varchar(50) unique); insert into PRStatus values(1,'Created');insert into PRStatus values(2,'Checked');insert into PRStatus values(3,'Over Checked'); insert into PRStatus values(4,'Approved');insert into PRStatus values(5,'Passed');insert into PRStatus values(6,'Rejected'); insert into PRStatus values(7,'Paid');";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Returns the status names in statusId order.
                            query = "create proc get_PRStatus_all as select fstatus from PRStatus order by statusId";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Creates the payment-request header, with an identity srcId that the
                            // add procedure returns to its caller.
                            query = "CREATE TABLE paymentRequestMaster(srcId int IDENTITY,EntryNo varchar(30) unique,fdate smalldatetime, Ftime varchar(5),employeeId smallint,prTypeId smallint,remarks varchar(200),cyuserId smallint, lmyuserId smallint,lmydateId int,locationId smallint,firmId smallint,pt char(2))";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // For a new request it returns the new identity, or -1 when the insert
                            // did not affect exactly one row. For an edit it deletes the sub rows
                            // still at status 1, updates the header and returns the same srcId.
                            // Detail rows are then expected to be added again.
                            query = "CREATE proc add_edit_paymentRequestMaster(@pSrcId int,@pEntryNo varchar(30),@pDate smalldatetime, @pTime varchar(5),@pEmpNo Varchar(25),@pPrTypeId smallint,@pRemarks varchar(200),@pLmyuserId smallint, @pLmydateId int,@pLocationId smallint,@pFirmId smallint,@pPt char(2))AS  declare @pEmployeeId smallint;set @pEmployeeId=(SELECT employeeId FROM employees WHERE employeeNo=@pEmpNo) IF @pSrcId=0 BEGIN  INSErT INTO paymentRequestMaster(EntryNo,fdate,Ftime,employeeId,prTypeId,remarks,cyuserId,lmyuserId,lmydateId,   locationId,firmId,pt) VALUES(@pEntryNo,@pDate,@pTime,@pEmployeeId,@pPrTypeId,@pRemarks,@pLmyuserId,@pLmyuserId,   @pLmydateId,@pLocationId,@pFirmId,@pPt)   IF @@ROWCOUNT=1 SELECT @@IDENTITY ELSE SELECT -1 END ELSE BEGIN delete from paymentRequestSub where srcId=@pSrcId and statusId=1   update paymentRequestMaster set fdate=@pDate,Ftime=@pTime,employeeId=@pEmployeeId,remarks=@pRemarks,   lmyuserId=@pLmyuserId,lmydateId=@pLmydateId where srcId=@pSrcId   select @pSrcId END";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Each sub row starts at status 1, stages 0 and the current date.
                            query = "CREATE TABLE paymentRequestSub(srcId int,accId smallint,Amount float,stage2 tinyint default 0,stage3 tinyint default 0, stage4 tinyint default 0,statusId smallint DEFAULT 1,statusdate smalldatetime default getdate(),slNo smallint);";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Inserts one detail line with the serial number the caller supplies.
                            query = "CREATE proc add_paymentRequestSub(@pSrcId int,@pAccId smallint,@pAmount float,@pSlNo smallint)as  insert into paymentRequestSub(srcId,accId,amount,slNo) values(@pSrcId,@pAccId,@pAmount,@pSlNo)";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Flag for this step, written as its last batch.
                            query = "INSERT INTO registrytable values('codefile27OK2','1');";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Commits the team and payment-request structures with their flag.
                            transaction.Commit();
                        }
                        catch (Exception E)
                        {
                            // Rolls back the whole step. A later call will retry it from its first
                            // batch.
                            transaction.Rollback();
                            // Also logs with code 2, like the previous step.
                            retStr = "Q" + E.Message.ToString(); query = "INSERT INTO configureDatabaseErrMsg values(2,@pErrMsg)";
                            cmdT.CommandText = query; cmdT.Parameters.AddWithValue("@pErrMsg", E.ToString().Replace("'", ""));
                            cmdT.ExecuteNonQuery(); cmdT.Parameters.Clear(); return retStr;
                        }
                    }

                    // The fourth step is guarded by codefile27OK3 and adds the checking, journal
                    // and delete procedures.
                    if (Welsaren.DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='codefile27OK3'") == "0")
                    {
                        // Opens this step's transaction and attaches it to cmdT.
                        SqlTransaction transaction;
                        //  Start a local transaction
                        transaction = DbModule.con.BeginTransaction();
                        // Must assign both transaction object and connection
                        // to Command object for a pending local transaction
                        cmdT.Transaction = transaction;
                        // Holds this step's batches until Commit.
                        try
                        {
                            // The inner join to the sub-row counts means a header with no detail
                            // rows is not returned. Type and firm default to 1.
                            query = "create proc get_paymentRequestMaster_on_entryNo(@pEntryNo varchar(25),@pPrTypeId smallint=1,@pFirmId smallint=1)as select pm.srcid,convert(varchar,fdate,103) 'fdate',ftime,employeeNo,employee,pm.remarks,sb.entries,pt from paymentRequestMaster pm join employees e on pm.employeeId=e.employeeId join (select srcid,count(*) 'entries' from paymentRequestSub group by srcId)sb on pm.srcid=sb.srcId where pm.entryNo=@pEntryNo and pm.prTypeId=@pPrTypeId and pm.firmId=@pFirmId";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // One checking record per request, account and stage, so each approval
                            // stage is recorded once per account.
                            query = "CREATE TABLE PrCheckingSub(srcId int,accId smallint,locationId smallint,employeeId smallint,Fdate smalldatetime, Ftime varchar(5),cyuserId smallint,lmyuserId smallint,lmydateId int,remarks varchar(200) default 'NA', approved char(1),stage smallint, primary key(srcId,accId,stage))";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Journal detail keyed by srcId and accId, so the same account twice
                            // in one journal violates the key.
                            query = "create table journalSub(srcId int,accId smallint,amount float,slNo smallint,primary key(srcId,accId))";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // When @pSlNo is 1 it first clears the journal's old lines, so callers
                            // must send the lines in serial order starting at 1. With @pAdd 'Y',
                            // type-2 request rows for that account at status 5 move to status 8.
                            query = "CREATE proc add_journalSub(@pDate smalldatetime,@pSrcId int,@pAccId smallint,@pAmount float,@pSlNo smallint,@pAdd char(1))AS IF @pSlNo=1 BEGIN DELETE FROM journalSub WHERE srcId=@pSrcId END insert into journalSub(srcId,accId,amount,slNo) values(@pSrcId,@pAccId,@pAmount,@pSlNo) IF @pAdd='Y' BEGIN update sb set statusId=8,statusDate=@pDate from paymentRequestMaster pm  join paymentRequestSub sb on pm.srcId=sb.srcId where pm.prTypeId=2 and sb.accId=@pAccId and sb.statusId=5 END";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Rebuilds the payment grid for a saved journal. Passed is the amount
                            // of a type-2 request row at status 5 for the same srcId and account,
                            // or 0 when there is none. The rows are ordered by serial number.
                            query = "create proc get_journalSub_on_srcId(@pSrcId int)as select 0 'srcId',e.employeeId,employeeNo+','+employee 'employee','' 'lastPaidOn',0 'Due', jb.amount 'Payment','Y' 'yn',case when pm.amount is null then 0 else pm.amount end 'Passed' from journalSub\tjb join employees e on jb.accId=e.employeeId left join(select sb.srcId,sb.accId,sb.amount from paymentRequestMaster pm join  paymentRequestSub sb on pm.srcId=sb.srcId where pm.prTypeId=2 and sb.statusId=5)pm on jb.srcId=pm.srcId and jb.accId=pm.accId  \twhere jb.srcId=@pSrcId order by jb.slNo";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Deletes the journal lines, the source and the work order that share
                            // one srcId.
                            query = "create proc delete_WorkOrders(@pSrcId int)AS delete from journal where srcId=@pSrcId delete from sources where srcId=@pSrcId delete from workOrders where srcId=@pSrcId";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Deletes one job-master row by srcId.
                            query = "create proc delete_WoJobMaster(@pSrcId int)AS delete from WoJobMaster where srcId=@pSrcId ";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Ignores the journal id passed in and reads it from the progress row,
                            // then deletes that journal, its source and the row.
                            query = "create PROC delete_wo_WoWorkInProgress(@pSrcId int,@pProgress smallint,@pJournalSrcId int=0)as set @pJournalSrcId =(select journalSrcId from WoWorkInProgress where srcId=@pSrcId and progress=@pProgress) delete from journal where srcId=@pJournalSrcId  delete from sources where srcId=@pJournalSrcId delete from WoWorkInProgress where srcId=@pSrcId and progress=@pProgress";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                          
                            // Flag for this step, committed together with it.
                            query = "INSERT INTO registrytable values('codefile27OK3','1');";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Commits this step's procedures and tables.
                            transaction.Commit();
                        }
                        catch (Exception E)
                        {
                            // Rolls back all of this step.
                            transaction.Rollback();
                            // Logs the failure with code 2 and returns "Q" with the message.
                            retStr = "Q" + E.Message.ToString(); query = "INSERT INTO configureDatabaseErrMsg values(2,@pErrMsg)";
                            cmdT.CommandText = query; cmdT.Parameters.AddWithValue("@pErrMsg", E.ToString().Replace("'", ""));
                            cmdT.ExecuteNonQuery(); cmdT.Parameters.Clear(); return retStr;
                        }
                    }

                    // The fifth and last step is guarded by codefile28OK. It adds payroll
                    // attendance, salary heads and the designation types.
                    if (Welsaren.DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='codefile28OK'") == "0")
                    {
                        // Opens the last step's transaction.
                        SqlTransaction transaction;
                        //  Start a local transaction
                        transaction = DbModule.con.BeginTransaction();
                        // Must assign both transaction object and connection
                        // to Command object for a pending local transaction
                        cmdT.Transaction = transaction;
                        // All of the payroll schema changes run in this block.
                        try
                        {
                            // Adds the attendance and salary menu entries and creates the
                            // attendance tables. attendanceMaster is keyed by date, target id and
                            // type, so one register per day per designation or employee. It drops
                            // the old salary tables and adds smId to employees.
                            query = "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Payroll','Attendance Register',11620,'Attendance Register;EmpAttendanceRr;705;menu',0,0,0,705); insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Payroll','Salary Master',11670,'Salary Master;SalaryHeads;705;menu',0,0,0,705);create table attendanceMaster(amId int identity,fdate smalldatetime,dsgnOrEmpId smallint,ftype char(1),cyUserId smallint, lmyUserId smallint,lmyDateId int,firmId smallint,remarks varchar(200),primary key(fdate,dsgnOrEmpId,ftype)); create table attendanceSub(amId int,employeeId smallint,present char(1)); drop TABLE salaryHeads;drop TABLE salaryMaster;alter table employees add smId int default 0;drop TABLE paymentFrequency;";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

               
                            // Adds ftype and dpNo to designations. They are set in a later batch,
                            // because this batch cannot use the columns it adds.
                            query = "ALTER TABLE designations ADD ftype char(1),dpNo smallint;  insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId)  values('Masters','Masters 3L',30420,'Miscellaneous;Master3FieldLocal;23;menu',0,0,0,23)";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                            
                            // Creates salaryMaster, keyed by effective date and employee, and its
                            // salarySub amounts per salary head.
                            query = "CREATE TABLE salaryMaster(smId int IDENTITY,wef smalldatetime,employeeId smallint, cyUserid smallint,lmyUserid smallint,lmydateId int,closed char(1) default 'N', PRIMARY KEY(wef,employeeId)); CREATE TABLE salarySub(smId int,shId smallint,amount float)";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                  
                            // Seeds the four payment frequencies and sets smId to 0 for every
                            // employee. The salary queries read ids 3 and 4 as weekly and monthly.
                            query = "CREATE TABLE paymentFrequency(frequencyId smallint,frequency varchar(30) unique);insert into paymentFrequency values(1,'Hourly');insert into paymentFrequency values(2,'Dailly');insert into paymentFrequency values(3,'Weekly');insert into paymentFrequency values(4,'Monthly');update employees set smId = 0";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Returns the frequency names in id order.
                            query = "create proc select_paymentFrequency_all as select frequency from paymentFrequency order by frequencyId";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Creates salaryheads. Its payment column marks a head as a payment
                            // with 'Y' or a deduction with 'N'.
                            query = "CREATE TABLE salaryheads(shId smallint IDENTITY,salaryHead varchar(60) unique,payment char(1),slNo smallint , frequencyId smallint,minDays smallint,inleave float,inSls float,infull char(1),cutRule smallint, pytType char(1),ddnType char(1))";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                        
                            // Copies masters3Local into the new parent table by column position.
                            // Designations get ftype 'S', or 'L' for LABOUR, with dpNo equal to
                            // the id, before LABOUR is renamed LABOURER, because the rename
                            // changes the name the updates match on.
                            query = "CREATE TABLE masters3Localparent(masterId smallint,discription varchar(50),tableName varchar(25) unique,keyField varchar(25),  mainField varchar(25),fieldSize smallint,foreignTable varchar(200),editMin tinyint,deleteMin tinyint,  caption1 varchar(50),subfield varchar(25),subfieldType char(1),subfieldMinSize smallint,subfieldMaxSize smallint ,  caption2 varchar(50),subfield3 varchar(25),subfield3Type char(1),subfield3MinSize smallint,subfield3MaxSize smallint ,  caption3 varchar(50)); insert into masters3LocalParent select * from masters3Local; update designations set ftype = 'S',dpNo=designationId where designation<>'LABOUR'; update designations set ftype = 'L',dpNo=designationId where designation='LABOUR'; update designations set designation='LABOURER' where designation='LABOUR'; delete from masters2Localparent where tablename='designations'; delete from masters2Local where tablename='designations'; insert into deletions values('designations','designationId;contactDsgnId','employees;customers','Employee;Contact Person Cadre in Customer/Supplier/Loan Creditor Etc');";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Returns how many payroll employees the list procedure would offer.
                            // It skips anyone already on a request of this type below status 6.
                            // Type E matches one employee name, D a designation, and L or S every
                            // designation of that type. An unknown type gives 0.
                            query = "CREATE proc get_employees_list_count_for_payment_request(@pType char(1),@pDate smalldatetime,@pEntry Varchar(100)='NA', @pMinBalance float=0,@pPrTypeId smallint=2,@pFirmId smallint=1)as declare @pRetValue smallint IF @pType='E'  set @pRetValue=(select count(*) from employees e\t \twhere e.employeeId not in(select sb.accId from paymentRequestMaster pm join paymentRequestSub sb on pm.srcId=sb.srcId             where pm.prTypeId=@pPrTypeId and sb.statusId<6) and e.employee=@pEntry and e.payroll='Y') ELSE IF @pType='D'  set @pRetValue=(select count(*) from employees e\t \twhere e.employeeId not in(select sb.accId from paymentRequestMaster pm join paymentRequestSub sb on pm.srcId=sb.srcId         where pm.prTypeId=@pPrTypeId and sb.statusId<6) and e.designationId=    (select designationId from designations where designation=@pEntry) and e.firmId=@pFirmId and e.payroll='Y') ELSE IF @pType='L' OR @pType='S'  set @pRetValue=(select count(*) from employees e\t \twhere e.employeeId not in(select sb.accId from paymentRequestMaster pm join paymentRequestSub sb on pm.srcId=sb.srcId         where pm.prTypeId=@pPrTypeId and sb.statusId<6) and e.designationId IN     (select designationId from designations where ftype=@pType) and e.firmId=@pFirmId and e.payroll='Y') if @pRetValue is null set @pRetValue=0 select @pRetValue";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Counts payroll employees for payment, using the same matching. For
                            // D, L and S it keeps only rows whose passed amount is above
                            // @pMinPassed. With the default of -1, an employee with nothing passed
                            // still counts, since 0 > -1.
                            query = "CREATE proc get_employees_list_count_for_payment(@pDate smalldatetime,@pFirmId smallint,@pEntry Varchar(100)='NA', @pMinBalance float=0,@pMinPassed float=-1,@pType char(1))as declare @pRetValue smallint; IF @pType ='E'  set @pRetValue=(select count(*) from employees e left join(select sb.srcId,sb.accId,sb.amount from paymentRequestMaster pm join  paymentRequestSub sb on pm.srcId=sb.srcId where pm.prTypeId=2 and sb.statusId=5)pm on e.employeeId=pm.accId  where e.employee=@pEntry and e.payroll='Y') ELSE IF @pType ='D'  set @pRetValue=(select count(*) from employees e left join(select sb.srcId,sb.accId,sb.amount from paymentRequestMaster pm join    paymentRequestSub sb on pm.srcId=sb.srcId where pm.prTypeId=2 and sb.statusId=5)pm on e.employeeId=pm.accId \twhere e.designationId=(select designationId from designations where designation=@pEntry) and e.firmId=@pFirmId and e.payroll='Y' and case when pm.amount is null then 0 else pm.amount end>@pMinPassed) ELSE IF @pType ='L' OR @pType ='S'  set @pRetValue=(select count(*) from employees e left join(select sb.srcId,sb.accId,sb.amount from paymentRequestMaster pm join    paymentRequestSub sb on pm.srcId=sb.srcId where pm.prTypeId=2 and sb.statusId=5)pm on e.employeeId=pm.accId \twhere e.designationId IN(select designationId from designations where ftype=@pType)   and e.firmId=@pFirmId and e.payroll='Y' and case when pm.amount is null then 0 else pm.amount end>@pMinPassed) if @pRetValue is null set @pRetValue=0 select @pRetValue";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                            
                            // With @pAdd 'Y' it inserts a register whose target id comes from a
                            // designation (D), an employee (E) or is 0, and returns the new id or
                            // -1. Otherwise it clears that register's attendance rows, updates the
                            // header and returns the id.
                            query = "CREATE proc add_edit_attendanceMaster(@pAmId int,@pDate smalldatetime,@pEntry Varchar(70),@pType char(1)='N', @pLmyUserid smallint,@pLmyDateId int,@pFirmId smallint,@pRemarks varchar(200),@pAdd char(1))as if @pAdd='Y' begin \tdeclare @pId smallint; set @pId=0;   if @pType='D' or @pType='E' begin    if @pType='D' set @pId=(select designationId from designations where designation=@pEntry)    else set @pId=(select employeeId from employees where employee=@pEntry)   end \tinsert into attendanceMaster(fdate,dsgnOrEmpId,ftype,cyUserId,lmyUserId,lmyDateId,firmId,remarks) values (@pDate,@pId,@pType,@pLmyUserid,@pLmyUserid,@pLmyDateId,@pFirmId,@pRemarks) IF @@ROWCOUNT=1 SELECT @@IDENTITY ELSE SELECT -1 end else begin  delete from attendanceSub where amId=@pAmId  update attendanceMaster set fdate=@pDate,lmyUserId=@pLmyUserid,lmyDateId=@pLmyDateId,remarks=@pRemarks where amId=@pAmId  select @pAmId end";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Lists the register's saved rows, then the eligible payroll employees
                            // not yet in it, with a blank Present column. D selects by
                            // designation, E selects the people supervised by the named employee,
                            // and L or S select by designation type.
                            query = "CREATE proc get_employees_list_on_amId(@pAmId int,@pEntry Varchar(70),@pType char(1),@pFirmId smallint=1)as if @pType='D' select e.slNo,e.employeeId,employeeNo 'Emp#',employee 'Name',d.Designation,present 'Present [P/A/M/N]','' 'Total',st.statuse 'Status' from attendanceSub sb join employees e on sb.employeeId=e.employeeId join empStatus st on e.statusId=st.statusId   join designations d on e.designationId=d.designationId where sb.amId=@pAmId UNION select e.slNo,e.employeeId,employeeNo 'Emp#',employee 'Name',d.Designation,'' 'Present [P/A/M/N]','' 'Total',st.statuse 'Status' from employees e join empStatus st on e.statusId=st.statusId  join designations d on e.designationId=d.designationId where e.designationId=(select designationId from designations where designation=@pEntry) and e.firmId=@pFirmId and e.payroll='Y' and e.employeeId not in(select employeeId from attendanceSub where amId=@pAmId) order by e.slNo else if @pType='E' select e.slNo,e.employeeId,employeeNo 'Emp#',employee 'Name',d.Designation,present 'Present [P/A/M/N]','' 'Total',st.statuse 'Status' from attendanceSub sb join employees e on sb.employeeId=e.employeeId join empStatus st on e.statusId=st.statusId  join designations d on e.designationId=d.designationId where sb.amId=@pAmId UNION select e.slNo,e.employeeId,employeeNo 'Emp#',employee 'Name',d.Designation,'' 'Present [P/A/M/N]','' 'Total',st.statuse 'Status' from employees e join empStatus st on e.statusId=st.statusId  join designations d on e.designationId=d.designationId where e.superVisorId=(select employeeId from employees where employee=@pEntry) and e.firmId=@pFirmId and e.payroll='Y' and e.employeeId not in(select employeeId from attendanceSub where amId=@pAmId) order by e.slNo else if @pType='L' OR @pType='S' select e.slNo,e.employeeId,employeeNo 'Emp#',employee 'Name',d.Designation,present 'Present [P/A/M/N]','' 'Total',st.statuse 'Status' from attendanceSub sb join employees e on sb.employeeId=e.employeeId join empStatus st on e.statusId=st.statusId  join designations d on e.designationId=d.designationId where sb.amId=@pAmId UNION select e.slNo,e.employeeId,employeeNo 'Emp#',employee 'Name',d.Designation,'' 'Present [P/A/M/N]','' 'Total',st.statuse 'Status' from employees e join empStatus st on e.statusId=st.statusId  join designations d on e.designationId=d.designationId where e.designationId IN(select designationId from designations where ftype=@pType) and e.firmId=@pFirmId and e.payroll='Y' and e.employeeId not in(select employeeId from attendanceSub where amId=@pAmId)                     order by e.slNo";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                            
                            // Lists the payment heads ('Y') or the deduction heads ('N') in serial
                            // order.
                            query = "create proc select_salaryHeads_all_on_payment(@pPayment char(1))as SELECT shId,salaryHead from salaryHeads where payment=@pPayment order by slNo";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Adds one salary-head amount to a salary record.
                            query = "create proc add_salarySub(@pSmId int,@pShId smallint,@pAmount float)as INSERT INTO salarySub(smId,shId,amount) VALUES(@pSmId,@pShId,@pAmount) ";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // @pDc picks 2 or 3 decimal places for the amount text. Any value
                            // other than 2 gives 3.
                            query = "CREATE proc select_salarysub_on_smId(@pSmId int,@pDc tinyint=2)as SELECT sh.shId,sh.salaryHead,case when @pDc=2 then convert(varchar,CAST(sb.amount AS DECIMAL(12,2))) else convert(varchar,CAST(sb.amount AS DECIMAL(12,3))) end 'amount' from  salarySub sb join salaryHeads sh on sb.shId=sh.shId where sb.smId=@pSmId order by sh.slNo";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Returns the day of the month and the attendance mark for each
                            // register date in the range.
                            query = "CREATE proc get_attendanceSub_on_employeeId_between_dates(@pFrom smalldatetime,@pTo smalldatetime,@pEmployeeId smallint)as select day(am.fdate) 'dy',present from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where employeeId=@pEmployeeId AND am.fdate between @pFrom and @pTo order by fdate";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                       

                            // Due is days times net daily pay. Days are full 'P' marks plus half
                            // of the 'M' and 'N' marks. Daily pay divides monthly heads by 30 and
                            // weekly heads by 7, and deductions are subtracted. For example, 20
                            // 'P' and 3 'M' give 21.5 days; a monthly 9000 less a weekly 70 gives
                            // 290, so Due is 6235.
                            query = "create proc get_employees_list_for_payment_request(@pType char(1),@pDate smalldatetime,@pEntry Varchar(100)='NA', @pMinBalance float=0,@pPrTypeId smallint=2,@pFirmId smallint=1,@pFrom smalldatetime,@pTo smalldatetime)as IF @pType='E'  select 0 'srcId',e.employeeId,employeeNo+';'+employee+';'+designation 'employee', convert(varchar,CAST(case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end AS DECIMAL(4,1))) 'lastPaidOn', (case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end)*case when sm.daynet is null then 0 else sm.daynet end 'Due',0 'Payment','Y' 'yn','To be Created' 'fstatus'\t\t from employees e join designations d on e.designationId=d.designationId\t left join (select sb.employeeId,count(*) 'ful'   from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='P' and   am.fdate between @pFrom and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId left join (select sb.employeeId,count(*) 'haf'   from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('M','N') and   am.fdate between @pFrom and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId LEFT JOIN(select sm.smId,case when py.paymt is null then 0 else py.paymt end-case when dn.dedn is null then 0 else dn.dedn end 'daynet' from salaryMaster sm   left join(select smId,sum(case when sh.frequencyId=4 then amount/30 when sh.frequencyId=3 then amount/7 else amount end) 'paymt'     from salarySub sb join salaryHeads sh on sb.shId=sh.shId where sh.payment='Y' group by smId)py on sm.smId=py.smId  left join(select smId,sum(case when sh.frequencyId=4 then amount/30 when sh.frequencyId=3 then amount/7 else amount end) 'dedn'     from salarySub sb join salaryHeads sh on sb.shId=sh.shId where sh.payment='N' group by smId)dn on sm.smId=dn.smId)sm on e.smId=sm.smId where e.employeeId not in(select sb.accId from paymentRequestMaster pm join paymentRequestSub sb on pm.srcId=sb.srcId       where pm.prTypeId=@pPrTypeId and sb.statusId<6) and e.employee=@pEntry and e.payroll='Y' ELSE if @pType='D'  select 0 'srcId',e.employeeId,employeeNo+';'+employee+';'+designation 'employee', convert(varchar,CAST(case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end AS DECIMAL(4,1))) 'lastPaidOn', (case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end)*case when sm.daynet is null then 0 else sm.daynet end 'Due', 0 'Payment','Y' 'yn','To be Created' 'fstatus'\t\t from employees e join designations d on e.designationId=d.designationId\t left join (select sb.employeeId,count(*) 'ful'    from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='P' and    am.fdate between @pFrom and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId left join (select sb.employeeId,count(*) 'haf'    from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('M','N') and    am.fdate between @pFrom and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId LEFT JOIN(select sm.smId,case when py.paymt is null then 0 else py.paymt end-case when dn.dedn is null then 0 else dn.dedn end 'daynet' from salaryMaster sm   left join(select smId,sum(case when sh.frequencyId=4 then amount/30 when sh.frequencyId=3 then amount/7 else amount end) 'paymt'     from salarySub sb join salaryHeads sh on sb.shId=sh.shId where sh.payment='Y' group by smId)py on sm.smId=py.smId left join(select smId,sum(case when sh.frequencyId=4 then amount/30 when sh.frequencyId=3 then amount/7 else amount end) 'dedn'  from salarySub sb join salaryHeads sh on sb.shId=sh.shId where sh.payment='N' group by smId)dn on sm.smId=dn.smId)sm on e.smId=sm.smId \twhere e.employeeId not in(select sb.accId from paymentRequestMaster pm join paymentRequestSub sb on pm.srcId=sb.srcId         where pm.prTypeId=@pPrTypeId and sb.statusId<6) and e.designationId=(select designationId   from designations where designation=@pEntry) and e.firmId=@pFirmId and e.payroll='Y' order by e.slNo ELSE if @pType='L' OR @pType='S'  select 0 'srcId',e.employeeId,employeeNo+';'+employee+';'+designation 'employee', convert(varchar,CAST(case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end AS DECIMAL(4,1))) 'lastPaidOn', (case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end)*case when sm.daynet is null then 0 else sm.daynet end 'Due', 0 'Payment','Y' 'yn','To be Created' 'fstatus'\t\t from employees e  join designations d on e.designationId=d.designationId\t left join (select sb.employeeId,count(*) 'ful'   from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='P' and   am.fdate between @pFrom and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId left join (select sb.employeeId,count(*) 'haf'    from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('M','N') and    am.fdate between @pFrom and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId LEFT JOIN(select sm.smId,case when py.paymt is null then 0 else py.paymt end-case when dn.dedn is null then 0 else dn.dedn end 'daynet' from salaryMaster sm    left join(select smId,sum(case when sh.frequencyId=4 then amount/30 when sh.frequencyId=3 then amount/7 else amount end) 'paymt'     from salarySub sb join salaryHeads sh on sb.shId=sh.shId where sh.payment='Y' group by smId)py on sm.smId=py.smId   left join(select smId,sum(case when sh.frequencyId=4 then amount/30 when sh.frequencyId=3 then amount/7 else amount end) 'dedn'     from salarySub sb join salaryHeads sh on sb.shId=sh.shId where sh.payment='N' group by smId)dn on sm.smId=dn.smId)sm on e.smId=sm.smId \twhere e.employeeId not in(select sb.accId from paymentRequestMaster pm join paymentRequestSub sb on pm.srcId=sb.srcId         where pm.prTypeId=@pPrTypeId and sb.statusId<6) and e.designationId IN (select designationId from designations where ftype=@pType) and e.firmId=@pFirmId and e.payroll='Y' order by d.dpNo,e.slNo";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Takes the employee's latest salary record effective on or before the
                            // date. It returns the total of the payment heads minus the deduction
                            // heads, without the daily scaling by frequency, and 0 when there is
                            // no record.
                            query = "CREATE proc get_netsalary_due_for_a_day(@pDate smalldatetime,@pEmployeeId smallint)as declare @pRetVaue float;set @pRetVaue=(select case when py.paymt is null then 0 else py.paymt end-case when dn.dedn is null then 0 else dn.dedn end  from salaryMaster sb left join(select smId,sum(amount) 'paymt' from salarySub sb join salaryHeads sh on sb.shId=sh.shId   where sh.payment='Y' group by smId)py on sb.smId=py.smId left join(select smId,sum(amount) 'dedn' from salarySub sb join salaryHeads sh on sb.shId=sh.shId     where sh.payment='N' group by smId)dn on sb.smId=dn.smId where sb.smId=(select top 1 smId from salaryMaster where employeeId=@pEmployeeId and wef<=@pDate order by wef desc)) if @pRetVaue is null select 0 else select @pRetVaue";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();
                            
                            // Builds the payment grid with the same attendance and daily-pay
                            // figures for Due. Payment and Passed both take the passed amount of a
                            // type-2 request at status 5, or 0. For D, L and S, @pMinPassed
                            // filters on that amount. L and S are ordered by dpNo and then serial
                            // number.
                            query = "create proc get_employees_list_for_payment(@pDate smalldatetime,@pFirmId smallint,@pEntry Varchar(100)='NA',  @pMinBalance float=0,@pMinPassed float=-1,@pFrom smalldatetime,@pTo smalldatetime,@pType char(1))as  declare @pDsgnId1 smallint,@pDsgnId2 smallint,@pLaborId smallint;set @pDsgnId1=1; set @pDsgnId2=99;set @pLaborId=0;  IF @pType='E'   SELECT 0 'srcId',e.employeeId,employeeNo+';'+employee+';'+designation 'employee',  convert(varchar,CAST(case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end AS DECIMAL(4,1))) 'lastPaidOn',  (case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end)*case when sm.daynet is null then 0 else sm.daynet end 'Due',  case when pm.amount is null then 0 else pm.amount end 'Payment',         'Y' 'yn',case when pm.amount is null then 0 else pm.amount end 'Passed'\t\t  FROM employees e join designations d on e.designationId=d.designationId\t   LEFT JOIN(select sb.srcId,sb.accId,sb.amount from paymentRequestMaster pm join   paymentRequestSub sb on pm.srcId=sb.srcId          where pm.prTypeId=2 and sb.statusId=5)pm on e.employeeId=pm.accId   LEFT JOIN (select sb.employeeId,count(*) 'ful'      from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='P' and     am.fdate between @pFrom and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId  LEFT JOIN (select sb.employeeId,count(*) 'haf'      from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('M','N') and     am.fdate between @pFrom and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId      LEFT JOIN(select sm.smId,case when py.paymt is null then 0 else py.paymt end-case when dn.dedn is null then 0 else dn.dedn end 'daynet' from salaryMaster sm  left join(select smId,sum(case when sh.frequencyId=4 then amount/30 when sh.frequencyId=3 then amount/7 else amount end) 'paymt'   from salarySub sb join salaryHeads sh on sb.shId=sh.shId where sh.payment='Y' group by smId)py on sm.smId=py.smId  left join(select smId,sum(case when sh.frequencyId=4 then amount/30 when sh.frequencyId=3 then amount/7 else amount end) 'dedn'   from salarySub sb join salaryHeads sh on sb.shId=sh.shId where sh.payment='N' group by smId)dn on sm.smId=dn.smId)sm on e.smId=sm.smId   WHERE e.employee=@pEntry and e.payroll='Y'  ELSE IF @pType='D'   SELECT 0 'srcId',e.employeeId,employeeNo+';'+employee+';'+designation 'employee',  convert(varchar,CAST(case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end AS DECIMAL(4,1))) 'lastPaidOn',  (case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end)*case when sm.daynet is null then 0 else sm.daynet end 'Due',  case when pm.amount is null then 0 else pm.amount end 'Payment',         'Y' 'yn',case when pm.amount is null then 0 else pm.amount end 'Passed'\t\t  FROM employees e join designations d on e.designationId=d.designationId\t     LEFT JOIN(select sb.srcId,sb.accId,sb.amount from paymentRequestMaster pm join     paymentRequestSub sb on pm.srcId=sb.srcId where pm.prTypeId=2 and sb.statusId=5)pm on e.employeeId=pm.accId  LEFT JOIN (select sb.employeeId,count(*) 'ful'       from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='P' and      am.fdate between @pFrom and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId  LEFT JOIN (select sb.employeeId,count(*) 'haf'        from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('M','N') and         am.fdate between @pFrom and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId    \t  LEFT JOIN(select sm.smId,case when py.paymt is null then 0 else py.paymt end-case when dn.dedn is null then 0 else dn.dedn end 'daynet' from salaryMaster sm     left join(select smId,sum(case when sh.frequencyId=4 then amount/30 when sh.frequencyId=3 then amount/7 else amount end) 'paymt'        from salarySub sb join salaryHeads sh on sb.shId=sh.shId where sh.payment='Y' group by smId)py on sm.smId=py.smId     left join(select smId,sum(case when sh.frequencyId=4 then amount/30 when sh.frequencyId=3 then amount/7 else amount end) 'dedn'       from salarySub sb join salaryHeads sh on sb.shId=sh.shId where sh.payment='N' group by smId)dn on sm.smId=dn.smId)sm on e.smId=sm.smId  WHERE e.designationId=(select designationId from designations where designation=@pEntry) and e.firmId=@pFirmId   and e.payroll='Y' and case when pm.amount is null then 0 else pm.amount end>@pMinPassed order by e.slNo  ELSE IF @pType='L' OR @pType='S'    SELECT 0 'srcId',e.employeeId,employeeNo+';'+employee+';'+designation 'employee',  convert(varchar,CAST(case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end AS DECIMAL(4,1))) 'lastPaidOn',  (case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end)*case when sm.daynet is null then 0 else sm.daynet end 'Due',  case when pm.amount is null then 0 else pm.amount end 'Payment',         'Y' 'yn',case when pm.amount is null then 0 else pm.amount end 'Passed'\t\t  FROM employees e join designations d on e.designationId=d.designationId\t     LEFT JOIN(select sb.srcId,sb.accId,sb.amount from paymentRequestMaster pm join     paymentRequestSub sb on pm.srcId=sb.srcId where pm.prTypeId=2 and sb.statusId=5)pm on e.employeeId=pm.accId  LEFT JOIN (select sb.employeeId,count(*) 'ful'       from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='P' and        am.fdate between @pFrom and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId  LEFT JOIN (select sb.employeeId,count(*) 'haf'         from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('M','N') and          am.fdate between @pFrom and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId    \t  LEFT JOIN(select sm.smId,case when py.paymt is null then 0 else py.paymt end-case when dn.dedn is null then 0 else dn.dedn end 'daynet' from salaryMaster sm     left join(select smId,sum(case when sh.frequencyId=4 then amount/30 when sh.frequencyId=3 then amount/7 else amount end) 'paymt'        from salarySub sb join salaryHeads sh on sb.shId=sh.shId where sh.payment='Y' group by smId)py on sm.smId=py.smId     left join(select smId,sum(case when sh.frequencyId=4 then amount/30 when sh.frequencyId=3 then amount/7 else amount end) 'dedn'        from salarySub sb join salaryHeads sh on sb.shId=sh.shId where sh.payment='N' group by smId)dn on sm.smId=dn.smId)sm on e.smId=sm.smId  WHERE e.designationId IN(select designationId from designations where ftype=@pType) and e.firmId=@pFirmId   and e.payroll='Y' and case when pm.amount is null then 0 else pm.amount end>@pMinPassed order by d.dpNo,e.slNo";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Shows each parent master, marked 'Y' when it is already in
                            // masters3Local and blank otherwise. The union removes exact
                            // duplicates.
                            query = "create proc get_masters3LocalParent_vs_masters as  select 0 'S#',discription 'Description',tablename 'Table Name', 'Y' '[Y/N]' from masters3Local  union  select 0 'S#',discription 'Description',tablename 'Table Name', '' '[Y/N]' from masters3LocalParent       where tablename not in (select tablename from masters3Local)  order by discription  ";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Empties masters3Local and resets its identity to 0. Both statements
                            // are in the procedure body, because the body runs to the end of the
                            // batch.
                            query = "create proc clear_masters3Local_and_reset as  delete from masters3Local;dbcc checkident('masters3Local', reseed, 0) ";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Copies one master definition from the parent table by its table
                            // name. A name that is not present inserts nothing.
                            query = "create proc insert_masters3Local_on_tablename(@pTableName varchar(50))as  insert into masters3Local(discription,tableNAme,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin,  caption1,subfield,subfieldType,subfieldMinSize,subfieldMaxSize,caption2,subfield3,subfield3Type,subfield3MinSize,  subfield3MaxSize,caption3) select discription,tableNAme,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin,caption1,subfield,subfieldType,  subfieldMinSize,subfieldMaxSize,caption2,subfield3,subfield3Type,subfield3MinSize,subfield3MaxSize,caption3  from masters3LocalParent where tablename=@pTableName ";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Labels each designation Staff when its ftype is 'S' and Labourer
                            // otherwise. Sorting ftype descending puts 'S' before 'L', and dpNo
                            // sorts within each group.
                            query = "create proc get_designations_staff_labour as  select designation,case when ftype='S' then '[Staff]' else '[Labourer]' end 'staff' from designations   where designationId>10 order by ftype desc,dpNo ";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // With @pAdd 'Y' it inserts a designation; otherwise it updates the
                            // one with the given id.
                            query = "create proc add_edit_designations(@pDesignationId smallint,@pDesignation varchar(50),@pAcronym varchar(10),  @pType char(1),@pDpNo smallint,@pAdd char(1))as  if @pAdd='Y'  insert into designations(designation,acronym,ftype,dpNo) values(@pDesignation,@pAcronym,@pType,@pDpNo)  else   update designations set designation=@pDesignation,acronym=@pAcronym,ftype=@pType,dpNo=@pDpNo where  designationId=@pDesignationId ";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Deletes one designation by its id.
                            query = "create proc delete_designations(@pDesignationId smallint)as delete from designations where designationId=@pDesignationId ";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Flag for the last step. Once it is committed, every guard passes and
                            // later calls send no upgrade batches.
                            query = "INSERT INTO registrytable values('codefile28OK','1');";
                            cmdT.CommandText = query;
                            cmdT.ExecuteNonQuery();

                            // Commits the payroll step together with its flag.
                            transaction.Commit();
                        }
                        catch (Exception E)
                        {
                            // Rolls back the payroll step.
                            transaction.Rollback();
                            // Logs with code 2 and returns "Q" with the message.
                            retStr = "Q" + E.Message.ToString(); query = "INSERT INTO configureDatabaseErrMsg values(2,@pErrMsg)";
                            cmdT.CommandText = query; cmdT.Parameters.AddWithValue("@pErrMsg", E.ToString().Replace("'", ""));
                            cmdT.ExecuteNonQuery(); cmdT.Parameters.Clear(); return retStr;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only an error that no step has already recorded replaces "Y". A step that
                    // failed and then also failed to log keeps its own message.
                    if (retStr == "Y")
                        retStr = "Q" + ex.Message.ToString();
                }
                // This is "Y" when every pending step committed. An exception outside the steps'
                // handlers (a transaction that cannot begin, a rollback that fails) gives "Q" and
                // its message.
                return retStr;
            }
        }
    }
}
