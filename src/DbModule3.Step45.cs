/*
 * Brings a SQL Server database up to this step's schema, settings and stored procedures. It first
 * creates and seeds wostatus if that table is absent, outside any transaction. Then, inside one
 * transaction on DbModule.con, it reads marker rows and runs each migration block only when its
 * marker is missing, so a block that has already been applied is skipped on a later call. After
 * the blocks it recreates the stored procedures, adds two companytable rows and a registry entry
 * built from the argument, and commits. It returns "Y" on success, or "Q" plus the exception
 * message after logging the failure to configureDatabaseErrMsg.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Management;

namespace Welsaren
{
    public static partial class DbModule3
    {
        /// <summary>
        /// regTableEntry becomes both the key and, with "1" appended, the value of a registrytable
        /// row written just before the commit. A null argument is stored as an empty key with the
        /// value "1".
        /// </summary>
        public static string configureDatabase45(string regTableEntry)
        {
            // errStr keeps "Y" unless a catch replaces it. Each p… flag starts empty and becomes
            // "Y" when its marker row is read. Only the empty/non-empty test is used later.
            string errStr = "Y", mStr = "", pCF = "", pCM = "", pFf = "", pRf = "", pRf2 = "", pMs1 = "", pMs2 = "", pMs3 = "", pMs4 = "", pMs5 = "", pMs6 = "", pWf = "", pWo = "";
            try
            {
                // This runs before the transaction starts, so a wostatus table created here stays
                // even if the later transaction is rolled back.
                if (DbModule2.tableExists("wostatus") == false)
                    {
                      mStr = "CREATE TABLE wostatus(statusId smallint primary key,fstatus varchar(50)unique,fstatus2 varchar(50) unique); insert into wostatus values(1,'Received','Received');insert into wostatus values(2,'Estimate Prepared','Estimate Prepared'); insert into wostatus values(3,'Estimate Checked','Estimate Checked');insert into wostatus values(4,'Estimate Over Checked','Estimate Over Checked'); insert into wostatus values(5,'Estimate Approved','Estimate Divn Approved');insert into wostatus values(6,'Estimate Passed','Estimate CEO Approved'); insert into wostatus values(7,'Work Invoiced','Work Invoiced');insert into wostatus values(13,'Work Assigned','Work Assigned'); insert into wostatus values(20,'Not Started','Not Started');insert into wostatus values(21,'Work Started','Work Started'); insert into wostatus values(22,'Work in Progress','In Progress');insert into wostatus values(23,'Work Lagging','Work Lagging'); insert into wostatus values(24,'On Hold','\tOn Hold');insert into wostatus values(25,'Work Re-Assigned','Re-Assigned'); insert into wostatus values(26,'Work Abandoned','Work Abandoned');insert into wostatus values(27,'Work Finished','Completed'); insert into wostatus values(28,'Work Order Closed','Workorder Closed');";
                      cmdT.CommandText = mStr;
                      cmdT.ExecuteNonQuery();
                    }
            }
            catch (Exception exm)
            {
                // The result is "Q" followed by the message, so callers can tell it apart from the
                // success value "Y".
                errStr = "Q" + exm.Message.ToString();
                // Single quotes are stripped from the exception text so it can sit inside the SQL
                // string literal without ending it early.
                mStr = "INSERT INTO configureDatabaseErrMsg values(1,'" + exm.ToString().Replace("'", "") + "')";
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();
                return errStr;
            }

            // From here every command sent through cmdT belongs to sqlTrans. If any later step
            // throws, all schema and data changes after this point are undone together.
            SqlTransaction sqlTrans = DbModule.con.BeginTransaction();
            cmdT.Transaction = sqlTrans;
            // The prefix goes in front of the created tables and procedure names. When
            // DbModule.online is false the names are left unqualified.
            string dbo = DbModule.online ? "dbo." : "";
            SqlDataReader rdr;

            try
            {
                // A single UNION query gathers the markers for every block from four tables.
                // menubarParent contributes the literal fentry '30710' only when a menu row with
                // displayOrder 30710 exists. The locations and companyTable parts supply
                // purInvoiceNo and bankDetails.
                mStr = "select fentry,entryvalue from registryTable where fentry in('opTiketDoubleSize','phoneAlertPatientRegn','opTiketFontSizeW','stockTransferTo','printSalesman','printCustNo','starInBarLabel','labMasterAmtOK','pOrderGrnExact','waitCursor@Discount') UNION select '30710' 'fentry','ok' 'entryvalue' from menubarParent where displayOrder in(30710) UNION select fentry,entryvalue from locations where fentry in('purInvoiceNo') union select fentry,entryvalue from companyTable where fentry in('bankDetails')";
                cmdT.CommandText = mStr;
                rdr = cmdT.ExecuteReader();
                while (rdr.Read())
                {
                    // Each fentry value sets its own flag. A marker read more than once just sets
                    // the same flag again, and any fentry not in this list is ignored.
                    if (rdr[0].ToString().Equals("opTiketDoubleSize")) pCF = "Y";
                    else if (rdr[0].ToString().Equals("phoneAlertPatientRegn")) pFf = "Y";
                    else if (rdr[0].ToString().Equals("opTiketFontSizeW")) pRf = "Y";
                    else if (rdr[0].ToString().Equals("stockTransferTo")) pRf2 = "Y";
                    else if (rdr[0].ToString().Equals("purInvoiceNo")) pCM = "Y";
                    else if (rdr[0].ToString().Equals("printSalesman")) pMs1 = "Y";
                    else if (rdr[0].ToString().Equals("printCustNo")) pMs2 = "Y";
                    else if (rdr[0].ToString().Equals("starInBarLabel")) pMs3 = "Y";
                    else if (rdr[0].ToString().Equals("30710")) pMs4 = "Y";
                    else if (rdr[0].ToString().Equals("labMasterAmtOK")) pMs5 = "Y";
                    else if (rdr[0].ToString().Equals("pOrderGrnExact")) pMs6 = "Y";
                    else if (rdr[0].ToString().Equals("waitCursor@Discount")) pWf = "Y";
                    else if (rdr[0].ToString().Equals("bankDetails")) pWo = "Y";
                }
                // The reader must be closed before cmdT can run another command on the same
                // connection.
                rdr.Close();

                // Each block below also writes its own marker, usually a registrytable row. If the
                // transaction commits, a later call sees that marker and skips the block.
                if (pCF.Equals(""))
                {
                    mStr = "INSERT INTO registrytable values('opTiketPrintColumns','5;1;1;1;1;10;30;10;30;10;30;10;30;60;10;30');INSERT INTO registrytable values('opTiketDoubleSize','0');INSERT INTO registrytable values('taxesInLandingCost','1');INSERT INTO registrytable values('saleOrder&DeliveryExact','0');";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                }
                // This block adds the 'GENERAL OP' category that add_doctors_into_dept_duty later
                // looks up by name.
                if (pFf.Equals(""))
                {
                    mStr = "insert into categories values('GENERAL OP');INSERT INTO registrytable values('phoneAlertPatientRegn','1');";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                }
                // The three deletes remove doctors2, doctors3 and doctors4 rows whose doctorId no
                // longer has a doctors row.
                if (pRf.Equals(""))
                {
                    mStr = "INSERT INTO registrytable values('opTiketPrintColumnsW','50;10;10;10;10;100;300;100;300;100;300;100;300;450;100;300');INSERT INTO registrytable values('opTiketFontSizeW','12');delete from doctors2 WHERE doctorId not in(select doctorid from doctors);delete from doctors3 WHERE doctorId not in(select doctorid from doctors);delete from doctors4 WHERE doctorId not in(select doctorid from doctors);";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                }
                // The marker is the copied row itself: location 1's purInvoiceNo row from
                // locationsparent. Once it exists in locations, the block is skipped.
                if (pCM.Equals(""))
                {
                    mStr = "insert into locations SELECT * from locationsparent where fentry='purInvoiceNo' and locationId=1;";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                }
                // The marker for this block is not inserted. It comes from renaming the fentry
                // stockTransferReportTo to stockTransferTo inside the batch below.
                if (pRf2.Equals(""))
                {
                    // SQL Server compiles a whole batch before running any of it. DML in this
                    // batch therefore cannot use a column this batch adds, so tt, ratetype,
                    // viaSrcId and entryNo2 are filled in the batch at 110. A column with a
                    // default constraint cannot be dropped, so both defaults are dropped first, by
                    // the names the catalog gives them on this database. The worktypes rows are swapped through the temporary name OTHERS2:
                    // ELECTRICAL→OTHERS2, OTHERS→ELECTRICAL, OTHERS2→OTHERS. Renaming directly,
                    // ELECTRICAL→OTHERS then OTHERS→ELECTRICAL, would turn both back into
                    // ELECTRICAL. The settings renames must run before the entryvalue updates that
                    // look rows up by their new names. workOrders is dropped here and recreated at
                    // 110 with a new layout, so its rows are not carried over.
                    mStr = "alter table purchasemaster add entryNo2 varchar(25) default 'NA';INSERT INTO registrytable values('paidBalanceInReceipt','1');update registrytable set fentry='personalLedgerCap' where fentry='personalLedger';update registrytable set fentry='stockReceiptFrom' where fentry='stockTransferReportFrom';update registrytable set fentry='stockTransferTo' where fentry='stockTransferReportTo';update registrytable set entryvalue='[Stock Receipt From]' where fentry='stockReceiptFrom';update registrytable set entryvalue='[Stock Transfer To]' where fentry='stockTransferTo';declare @pDf sysname;set @pDf=(select name from sys.default_constraints where parent_object_id=object_id('transfermaster') and parent_column_id=(select column_id from sys.columns where object_id=object_id('transfermaster') and name='remotesrcId'));if @pDf is not null exec('ALTER TABLE dbo.transfermaster DROP CONSTRAINT ['+@pDf+']');alter table transfermaster drop column account;alter table transfermaster add toname varchar(50),tt char(2), ratetype char(1),viaSrcId int;declare @pDf2 sysname;set @pDf2=(select name from sys.default_constraints where parent_object_id=object_id('receiptmaster') and parent_column_id=(select column_id from sys.columns where object_id=object_id('receiptmaster') and name='remotesrcId'));if @pDf2 is not null exec('ALTER TABLE dbo.receiptmaster DROP CONSTRAINT ['+@pDf2+']');alter table transfermaster drop column remotesrcId;alter table receiptmaster drop column remotesrcId;alter table receiptmaster drop column account;alter table receiptmaster add fromname varchar(50),tt char(2), ratetype char(1);alter table transfermaster alter column remarks nvarchar(400);alter table receiptmaster alter column remarks nvarchar(400);update MENUBARparent set formname=replace(formname,'Pharma','Branch') where formname like '%Pharma%';update MENUBAR set formname=replace(formname,'Pharma','Branch') where formname like '%Pharma%';update MENUBARparent set submenua=replace(submenua,'Team','Work Order') where submenua like '%Team%';update MENUBAR set submenua=replace(submenua,'Team','Work Order') where submenua like '%Team%';update MENUBARparent set mainmenu=replace(mainmenu,'Project Works','Work Orders') where mainmenu like '%Project Works%';update MENUBARparent set submenua=replace(submenua,'New Project','New Work Order') where submenua like '%New Project%';update MENUBARparent set formname=replace(formname,'Project Works','Work Orders') where formname like '%Project Works%';update MENUBAR set mainmenu=replace(mainmenu,'Project Works','Work Orders') where mainmenu like '%Project Works%';update MENUBAR set submenua=replace(submenua,'New Project','New Work Order') where submenua like '%New Project%';update MENUBAR set formname=replace(formname,'Project Works','Work Orders') where formname like '%Project Works%';update wostatus set fstatus2='Work Order Created' where  fstatus2='Received';update worktypes set worktype='OTHERS2',worktypex='OTHERS2' where worktype='ELECTRICAL';update worktypes set worktype='ELECTRICAL',worktypex='ELECTRICAL' where worktype='OTHERS';update worktypes set worktype='OTHERS',worktypex='OTHERS' where worktype='OTHERS2';drop TABLE workOrders;";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                    // Each sp_rename is sent as its own command without EXEC. SQL Server only
                    // accepts a procedure call without EXEC as the first statement of a batch.
                    mStr = "sp_rename 'transfermaster.tolocationId','toId','column';";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                    mStr = "sp_rename 'worktypes.worktypeId','typeId','column';";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                    mStr = "sp_rename 'receiptmaster.fromlocationId','fromId','column';";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                    mStr = "sp_rename 'receiptmaster.transferSrcId','viaSrcId','column';";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                    // This batch runs after the column-adding batch, so it can fill entryNo2, tt,
                    // ratetype and viaSrcId. Transfers get tt 'ST' and receipts get 'SR', the
                    // codes later compared by select_receiptMasterDetails_on_entryNo. The
                    // recreated workOrders table takes statusId 1 by default, which is the
                    // 'Received' row seeded in wostatus.
                    mStr = "INSERT INTO registrytable values('invoiceCaption','Invoice No');INSERT INTO registrytable values('coInvoiceCaption','File Ref. No.');INSERT INTO registrytable values('pymtAgainstInvNo','0');update purchasemaster set entryNo2 ='NA';alter table transferSub drop column duration;alter table receiptSub drop column duration;alter table transferSub add taxrate float,taxrs float;alter table receiptSub  add taxrate float,taxrs float;update  transfermaster set tt='ST',ratetype=2,viaSrcId=0;update receiptmaster set tt='SR',ratetype=2;CREATE TABLE workOrders(srcId int primary key,entryNo varchar(40) unique,partyId int,fdescription varchar(400),fdate smalldatetime,ftime varchar(5),contactName varchar(100),mobileNo varchar(15),statusDate smalldatetime default getdate(),workTypeId smallint,worksite varchar(200),statusId smallint DEFAULT 1,cyUserId smallint,lmyuserId smallint,lmydateId int,newWork char(1),remarks varchar(200),contractAmount float,estimate float,builtAmount float default 0,startDate smalldatetime,locationId smallint,allowedDays smallint,chargeEmpId smallint,closeEmpId smallint default 0,finishdate smalldatetime DEFAULT getdate())\t";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                }
                // This block creates the work-order invoice tables and the 'woInvNo' numbering
                // row, which starts at 'WN100', in both locationsparent and locations.
                if (pMs1.Equals(""))
                {
                    mStr = "create table " + dbo + "woInvoiceMaster (srcId int,entryNo varchar(40) unique,fdate smalldatetime,amount float,statusId smallint,statusdate smalldatetime,empId smallint,remarks varchar(200),lmyuserId smallint,lmydateId int,woSrcId int);create table " + dbo + "woInvoiceSub (srcId int,particulars varchar(200),slNo smallint,amount float);insert into locationsparent values('woInvNo','WN100',1,'WORK ORDER INVOICE NO',1);insert into locations values('woInvNo','WN100',1,'WORK ORDER INVOICE NO',1);update locationsparent set particulars='Work Order No' where particulars='Project No';update locations set particulars='Work Order No' where particulars='Project No'";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                    // The new empStatus row takes the next masterId, which is the current maximum
                    // plus one. The second insert copies every empStatus row into
                    // masters2LocalParent, leaving masterId out of the column list.
                    mStr = "declare @pMasterId smallint;set @pMasterId=(select max(masterId)+1 from masters2LocalParent);insert into masters2LocalParent(masterId,discription,tableName,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin,caption1,subfield,subfieldType,subfieldMinSize,subfieldMaxSize,caption2) values(@pMasterId,'Employee Status','empStatus','statusId','statuse',50,'employees',1,9,'Employee Stauts','fstatus2','T',10,100,'Stauts Description'); insert into masters2LocalParent(discription,tableName,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin,caption1,subfield,subfieldType,subfieldMinSize,subfieldMaxSize,caption2) select discription,tableName,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin,caption1,subfield,subfieldType,subfieldMinSize,subfieldMaxSize,caption2 from masters2LocalParent where tablename='empStatus'";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                    mStr = "INSERT INTO registrytable values('printSalesman','0');INSERT INTO registrytable values('workingCoCaption','Working Company')";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                }
                // printCustNo is inserted only in the second batch, after the column changes, so
                // it marks the whole block.
                if (pMs2.Equals(""))
                {
                    // The default constraint, named as the catalog gives it, is dropped before remotesrcId goes.
                    // Existing rows get saleSrcId 0 at 131, in a separate batch.
                    mStr = "declare @pDf sysname;set @pDf=(select name from sys.default_constraints where parent_object_id=object_id('salesmaster') and parent_column_id=(select column_id from sys.columns where object_id=object_id('salesmaster') and name='remotesrcId'));if @pDf is not null exec('alter table salesmaster drop constraint ['+@pDf+']');alter table salesmaster drop column remotesrcId;alter table salesmaster add saleSrcId int default 0";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                    // Item names that start with '*' lose every '*' and get one added at the end.
                    // For example '*ABC' becomes 'ABC*', and '*A*B' becomes 'AB*'.
                    mStr = "update salesmaster set saleSrcId=0;INSERT INTO registrytable values('printCustNo','0');update itemsmaster set item=replace(item,'*','')+'*' where item like '*%'";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                }

                if (pMs3.Equals(""))
                {
                    // This block only writes its marker. The registry value '1' is its default
                    // setting.
                    mStr = "INSERT INTO registrytable values('starInBarLabel','1');";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                }

                if (pMs4.Equals(""))
                {
                    // The marker for this block is the menubarParent row with displayOrder 30710,
                    // so inserting that menu entry is what stops the block from running again.
                    mStr = "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Taxes/VAT','Purchase Return Register',30710,'Purchases Returns Register;VatSalesReport;615;purreturn','999','999','1',615);alter table purReturnMaster add tcs float default 0,rounded float default 0;";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                    // This is a separate batch because it sets tcs and rounded, which the previous
                    // batch added. interstate changes from 'Y'/other to '1'/'0', matching the
                    // 0/1/2 values that get_dealing_purReturn_taxRate_for_tax_report_between_dates
                    // filters on.
                    mStr = "update purReturnMaster set interstate=case when interstate='Y' then '1' else '0' end;update purReturnMaster set tcs=0,rounded=0;";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                }
                if (pMs5.Equals(""))
                {
                    // particulars is widened to 100 characters before a later step puts the
                    // patient's name in front of it.
                    mStr = "alter table demandRegister alter column particulars varchar(100);alter table labmaster add amount float,discount float,received float;alter table demandRegister add received float default 0;";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                    // New columns start at 0. For rows with typeId 3, received is set to the full
                    // amount, and these are the rows copied into labmaster next.
                    mStr = "update labmaster set amount=0,discount=0,received=0;update demandRegister set received =0;update demandRegister set received =amount where typeId=3;";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                    // Each labmaster row that is referenced by a typeId 3 demandRegister row
                    // (through refId = labId) takes that row's amount as both amount and received.
                    mStr = "update lm set lm.amount=dr.amount,lm.received=dr.amount from labmaster lm join demandRegister dr on lm.labId=dr.refId and dr.typeId=3;";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                    // Every demandRegister row with a matching patient gets the patient name and a
                    // comma put in front: particulars 'X' for patient 'P' becomes 'P,X'. The
                    // marker is written in the same batch, so both happen together.
                    mStr = "update dr set dr.particulars=p.patient + ',' + dr.particulars from demandRegister dr join patients p on dr.patientId=p.patientId;INSERT INTO registrytable values('labMasterAmtOK','1');";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                }
                if (pMs6.Equals(""))
                {
                    // Adds two payment modes and two registry settings. pOrderGrnExact acts as the
                    // marker.
                    mStr = "insert into paymentmodes values('CARD SWIPE');insert into paymentmodes values('WIRE TRANSFER');INSERT INTO registrytable values('pOrderGrnExact','1');INSERT INTO registrytable values('taxParamsOrder','1');";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                }
                if (pWf.Equals(""))
                {
                    // The primary key is dropped first because the key columns are renamed,
                    // refilled and dropped in the steps below.
                    mStr = "alter table treatmentsCatDoc add prodId2 int;alter table treatmentsCatDoc drop constraint PK__treatmentsCatDoc__255D4466;";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                    // prodId2 is filled from itemsMaster by matching both itemId and igId. Rows
                    // without a match keep prodId2 null.
                    mStr = "update b set b.prodId2=m.prodId from itemsMaster m join treatmentsCatDoc b on m.itemId=b.itemId and m.igId=b.igId where b.itemId is not null and m.prodId is not null;";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                    // This runs in its own batch so the statements that follow can refer to the
                    // column by its new name, prodId.
                    mStr = "sp_rename 'treatmentsCatDoc.itemId','prodId','column'";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                    // Rows whose former itemId was null are deleted. The rest take the product id
                    // found above wherever one was found.
                    mStr = "delete from treatmentsCatDoc where prodId is null;update treatmentsCatDoc set prodId=prodId2 where prodId2 is not null;";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                    // The marker comes last in this block. Once it is committed, a later call
                    // skips the treatmentsCatDoc conversion.
                    mStr = "alter table treatmentsCatDoc drop column prodId2;alter table treatmentsCatDoc drop column igId;INSERT INTO registrytable values('waitCursor@Discount','0');";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                }
                if (pWo.Equals(""))
                {
                    mStr = "insert into companyTable values('bankDetails','A/c No:xxxxxxxxxxxxx  Bank:Sample Bank,Main Branch,  IFSC:XXXX0000000','A/c No:xxxxxxxxxxxxx  Bank:Sample Bank,Main Branch,  IFSC:XXXX0000000')";
                    cmdT.CommandText = mStr;
                    cmdT.ExecuteNonQuery();
                }
                /* ========================= Procedures =========================*/
                mStr = "CREATE proc " + dbo + "add_prescriptionSub(@pPmId int,@pProdId int,@pCourse varchar(50),@pDays smallint,@pRemarks varchar(200),@pMedicine varchar(50)='NA') as declare @pCourseId int; set @pCourseId=0;  if @pCourse<>'NA' begin set @pCourseId=(SELECT courseId FROM medicineCourses WHERE course=@pCourse) end insert into prescriptionSub(pmId,prodId,courseId,days,remarks,medicine) values(@pPmId,@pProdId,@pCourseId,@pDays,@pRemarks,@pMedicine)";
                // Each procedure is passed to checkAndRemoveProc with the same name and prefix
                // before its CREATE is sent. SQL Server rejects CREATE PROC for a name that is
                // already in use.
                checkAndRemoveProc("add_prescriptionSub", dbo);
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();

                // An empty @pLetter returns every item linked to any category (ftype 'C').
                // Otherwise it returns only items whose names start with @pLetter. The join uses
                // treatmentsCatDoc.prodId, the column produced by the rename above.
                mStr = "CREATE proc " + dbo + "select_treatment_itemsGroup_items_on_all_category_specific(@pLetter varchar(10)) as if @pLetter = ''\t select im.prodId,item from itemsMaster im join treatmentsCatDoc ss on im.prodId=ss.prodId where ftype='C' order by item else select im.prodId,item from itemsMaster im join treatmentsCatDoc ss on im.prodId=ss.prodId where item like @pLetter+'%' and ftype='C' order by item";
                checkAndRemoveProc("select_treatment_itemsGroup_items_on_all_category_specific", dbo);
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();

                // The category name is turned into its id, and catDocId is compared with that id
                // for ftype 'C' rows. An unknown category gives a null id, so no rows come back.
                mStr = "CREATE proc " + dbo + "select_treatment_itemsGroup_items_on_category_specific(@pCategory varchar(50),@pLetter varchar(10)) as DECLARE @pCategoryId smallint;set @pCategoryId=(select categoryId from categories where category=@pCategory) if @pLetter = ''\t select im.prodId,item from itemsMaster im join treatmentsCatDoc ss on im.prodId=ss.prodId where catDocId=@pCategoryId and ftype='C' order by item else select im.prodId,item from itemsMaster im join treatmentsCatDoc ss on im.prodId=ss.prodId where catDocId=@pCategoryId and ftype='C' and item like @pLetter+'%' order by item";
                checkAndRemoveProc("select_treatment_itemsGroup_items_on_category_specific", dbo);
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();

                // For ftype 'D', catDocId holds a doctor id, which is compared directly with
                // @pDoctorId. The @pLetter handling is the same as in the category procedures.
                mStr = "CREATE proc " + dbo + "select_treatment_itemsGroup_items_on_doctor_specific(@pDoctorId smallint,@pLetter varchar(10)) as if @pLetter = ''  select im.prodId,item from itemsMaster im join treatmentsCatDoc ss on im.prodId=ss.prodId where catDocId=@pDoctorId and ftype='D'  order by item else  select im.prodId,item from itemsMaster im join treatmentsCatDoc ss on im.prodId=ss.prodId where catDocId=@pDoctorId and ftype='D' and item like @pLetter+'%' order by item";
                checkAndRemoveProc("select_treatment_itemsGroup_items_on_doctor_specific", dbo);
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();

                // When @pEntryNo is 'NA', the most recent prescription before @pDate for this
                // patient and doctor is used. Otherwise the prescription with that entry number is
                // used. Its lines come back in slNo order, and the course name is null when
                // courseId has no match.
                mStr = "CREATE proc " + dbo + "select_prescriptionSub_on_patient_Doctor_date_for_repeat(@pEntryNo varchar(25)='NA',@pPatientNo varchar(15),@pDoctorId smallint,@pDate smalldatetime) AS declare @ppatientId int,@pPmId int;set @pPatientId=(select patientId from patients where patientNo=@pPatientNo) if @pEntryNo='NA'   set @pPmId=(select top 1 pmId from prescriptionMaster whERE patientId=@pPatientId and doctorId=@pDoctorId and prescriptionDate<@pDate order by prescriptionDate desc) else   set @pPmId=(select pmId from prescriptionMaster whERE entryNo=@pEntryNo) SELECT slNo 'sl',pb.prodId,ig.igCode+CONVERT(VARCHAR(10),im.itemId) 'ItemCode',im.item 'Item',mc.course 'Course',pb.days 'Days',pb.remarks 'Remarks' FROM prescriptionSub pb join itemsMaster im ON pb.prodId=im.prodId join itemsGroup ig ON im.igId=ig.igId LEFT JOIN medicinecourses mc ON pb.courseId=mc.courseId where pmId=@pPmId order by pb.slNo";
                checkAndRemoveProc("select_prescriptionSub_on_patient_Doctor_date_for_repeat", dbo);
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();

                // This needs exactly one prescription for the patient, doctor and date. The
                // subquery must return a single pmId.
                mStr = "CREATE proc " + dbo + "select_prescriptionSub_on_patient_Doctor_date(@pPatientNo varchar(15),@pDoctorId smallint,@pDate smalldatetime) AS declare @ppatientId int;set @pPatientId=(select patientId from patients where patientNo=@pPatientNo) SELECT slNo 'sl',pb.prodId,im.itemId,ig.igCode+CONVERT(VARCHAR(10),im.itemId) 'ItemCode',im.item'Item',mc.course 'Course',pb.days 'Days',pb.remarks 'Remarks' FROM prescriptionSub pb join itemsMaster im ON pb.prodId=im.prodId join itemsGroup ig ON im.igId=ig.igId LEFT JOIN medicinecourses mc ON pb.courseId=mc.courseId where pmId=(select pmId from prescriptionMaster pm whERE pm.patientId=@pPatientId and pm.doctorId=@pDoctorId and prescriptionDate=@pDate) order by pb.slNo";
                checkAndRemoveProc("select_prescriptionSub_on_patient_Doctor_date", dbo);
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();

                // With @pDc 2 prices have two decimals, otherwise three, so 12.3456 becomes
                // '12.35' or '12.346'. @pRtp 1–4 picks sp1, sp2, sp3 or mrp (mwp for the wrate
                // column). Any other value gives null. When stockA and ruRatio are whole numbers,
                // stockA 30 with ruRatio 12 gives a stock of '2:6'.
                mStr = "CREATE proc " + dbo + "itemDetails_on_pmId_from_prescription(@pPmId int,@pLocationId smallint,@pDc TINYINT,@pRtp tinyint=1) AS SELECT ig.igId,ps.prodId,igCode+CONVERT(VARCHAR(10),im.itemId) AS itemCode, im.item,pu.unit 'pUnit', im.ruRatio,cy.code AS cyCode, CASE WHEN im.ruRatio=1 then convert(varchar,ik.stockA) ELSE convert(varchar,ik.stockA/im.ruRatio) + ':' + convert(varchar,ik.stockA-(im.ruRatio*(ik.stockA/im.ruRatio))) END 'stock', case when @pDc=2 then convert(varchar,CAST(CASE WHEN @pRtp=1 THEN ib.sp1 WHEN @pRtp=2 THEN ib.sp2 WHEN @pRtp=3 THEN ib.sp3 WHEN @pRtp=4 THEN ib.mrp END AS DECIMAL(12,2)))  else convert(varchar,CAST(CASE WHEN @pRtp=1 THEN ib.sp1 WHEN @pRtp=2 THEN ib.sp2 WHEN @pRtp=3 THEN ib.sp3 WHEN @pRtp=4 THEN ib.mrp END AS DECIMAL(12,3))) end 'rate', case when @pDc=2 then convert(varchar,CAST(ib.mrp AS DECIMAL(12,2))) else convert(varchar,CAST(ib.mrp AS DECIMAL(12,3))) end 'mrp',ib.discount,su.unit 'sUnit',im.medical,su.upn, case when @pDc=2 then convert(varchar,CAST(CASE WHEN @pRtp=1 THEN im.sp1 WHEN @pRtp=2 THEN im.sp2 WHEN @pRtp=3 THEN im.sp3 WHEN @pRtp=4 THEN im.mwp END AS DECIMAL(12,2)))  else convert(varchar,CAST(CASE WHEN @pRtp=1 THEN im.sp1 WHEN @pRtp=2 THEN im.sp2 WHEN @pRtp=3 THEN im.sp3 WHEN @pRtp=4 THEN im.mwp END AS DECIMAL(12,3))) end 'wrate', case when @pDc=2 then convert(varchar,CAST(im.sp1 AS DECIMAL(12,2))) else convert(varchar,CAST(im.sp1 AS DECIMAL(12,3))) end 'wwp',pu.upn 'pUpn',case when @pDc=2 then convert(varchar,CAST(im.pr AS DECIMAL(12,2))) else convert(varchar,CAST(im.pr AS DECIMAL(12,3))) end 'pr', cy.profit,CASE WHEN im.makerId=0 THEN 'NA' ELSE mk.code END 'makerCode',im.makerId from prescriptionSub ps join itemsMaster im on ps.prodId=im.prodId JOIN itemsGroup ig ON im.igId=ig.igId  JOIN itemsSub ib ON im.prodId=ib.prodId JOIN commodities cy ON ig.cyId=cy.cyId LEFT JOIN itemsStock ik ON im.prodId=ik.prodId JOIN units pu ON im.unitId=pu.unitId  JOIN units su ON ib.unitId=su.unitId left join makers mk on im.makerId=mk.makerId WHERE ps.pmId=@pPmId and ik.locationId=@pLocationId order by ps.slNo";
                checkAndRemoveProc("itemDetails_on_pmId_from_prescription", dbo);
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();

                // The 'S#' column is always 0. Commodity and course are left joins, so they are
                // null where no match exists.
                mStr = "CREATE proc " + dbo + "get_presciptionDetails_pmId(@pPmId int) AS select 0 'S#',commodity,itemGroup,ps.prodId,course,days,remarks,ps.slNo from prescriptionSub ps join itemsMaster im on ps.prodId=im.prodId join itemsGroup ig on im.igId=ig.igId  left join commodities c on ig.cyId=c.cyId left join medicineCourses mc on ps.courseId=mc.courseId where pmId=@pPmId";
                checkAndRemoveProc("get_presciptionDetails_pmId", dbo);
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();

                // One employee's rows are deleted from employees and each of its sub tables,
                // including the doctors2–4 rows, which share the id as doctorId.
                mStr = "CREATE proc " + dbo + "delete_employeeDetails(@pEmployeeId INT) AS DELETE FROM employees WHERE employeeId=@pEmployeeId;DELETE FROM employeeAddressSub WHERE employeeId=@pEmployeeId; DELETE FROM employeeDependentsSub WHERE employeeId=@pEmployeeId;DELETE FROM employeeEducationSub WHERE employeeId=@pEmployeeId; DELETE FROM signatureSub WHERE employeeId=@pEmployeeId;DELETE FROM passportSub WHERE employeeId=@pEmployeeId; DELETE FROM visaSub WHERE employeeId=@pEmployeeId;DELETE FROM employeeExpirySub WHERE employeeId=@pEmployeeId; DELETE FROM employeePhotoSub WHERE employeeId=@pEmployeeId;DELETE FROM employeeXtraSub WHERE employeeId=@pEmployeeId; DELETE FROM employeeIqamaSub WHERE employeeId=@pEmployeeId;DELETE FROM doctors2 WHERE doctorId=@pEmployeeId; DELETE FROM doctors3 WHERE doctorId=@pEmployeeId;DELETE FROM doctors4 WHERE doctorId=@pEmployeeId; DELETE FROM employeeStatusSub WHERE employeeId=@pEmployeeId;";
                checkAndRemoveProc("delete_employeeDetails", dbo);
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();

                // tgId is 0 when @pTestGroup is '-Select One-'. @pLabId 0 inserts a row and
                // returns @@IDENTITY, or -1 if no row was inserted. Any other id deletes that
                // lab's labSub rows, updates the master and returns the same id.
                mStr = "CREATE proc " + dbo + "add_edit_labMaster(@pLabId int,@pEntryNo VARCHAR(10),@pBookingDate SMALLDATETIME,@pPatientId int,@pDoctorId smallint,@pPatientType VARCHAR(1),@pSampleDate SMALLDATETIME,@pSampleTime VARCHAR(5),@pResultDate SMALLDATETIME,@pResultTime VARCHAR(5),@pRemarks VARCHAR(200),@pLmyUserId SMALLINT,@pFeeStatus SMALLINT,@pTestGroup varchar(50),@pTestGroup2 varchar(100)='NA',@pGroupAmount float=0,@pAmount float=0,@pDiscount float=0,@pReceived float=0) AS  declare @pTgId smallint; set @pTgId=0; if @pTestGroup<>'-Select One-' begin set @pTgId=(select tgId from labTestGroupMaster where testGroup=@pTestGroup) end if @pLabId=0  begin   INSERT INTO labMaster(entryNo,bookingDate,patientId,doctorId,patientType,sampleDate,sampleTime,resultDate,resultTime,remarks, lmyUserId,feeStatus,tgId,groupAmount,testGroup2,amount,discount,received) VALUES(@pEntryNo,@pBookingDate,@pPatientId,@pDoctorId,@pPatientType,@pSampleDate,@pSampleTime,@pResultDate,@pResultTime,@pRemarks,@pLmyUserId,@pFeeStatus,@pTgId,@pGroupAmount,@pTestGroup2,@pAmount,@pDiscount,@pReceived) IF @@ROWCOUNT=1 SELECT @@IDENTITY ELSE SELECT -1 end else  begin   delete from labSub where labId=@pLabId update labMaster set entryNo=@pEntryNo,bookingDate=@pBookingDate,patientId=@pPatientId,doctorId=@pDoctorId, patientType=@pPatientType,sampleDate=@pSampleDate,sampleTime=@pSampleTime,resultDate=@pResultDate, resultTime=@pResultTime,remarks=@pRemarks,lmyUserId=@pLmyUserId,feeStatus=@pFeeStatus,tgId=@pTgId, groupAmount=@pGroupAmount,testGroup2=@pTestGroup2,amount=@pAmount,discount=@pDiscount,received=@pReceived where labId=@pLabId select @pLabId end";
                checkAndRemoveProc("add_edit_labMaster", dbo);
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();

                mStr = "CREATE proc " + dbo + "get_labMaster_Report_EntryNo_PatientType(@pEntryNo VARCHAR(10),@pPatientType CHAR(1)) AS SELECT lM.labId,bookingDate,lM.sampleDate,lM.sampleTime,lM.remarks,lm.resultTime,lm.resultDate,e.employee, lM.patientType,tg.testGroup,lm.groupAmount,lM.printed,testGroup2,amount,discount,received FROM labMaster lM LEFT JOIN employees e ON lM.doctorId=e.employeeId left join LabTestGroupMaster tg on lM.tgId=tg.tgId WHERE lM.EntryNo=@pEntryNo";
                checkAndRemoveProc("get_labMaster_Report_EntryNo_PatientType", dbo);
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();

                // When @pDrId is 0 and @pTypeId is not 10, an existing row is found by refId and
                // typeId. If none exists, the id falls back to 0 and a new row is inserted. For an
                // existing row, an amount and camount of 0 deletes it, and anything else updates
                // it. Both of these paths return the drId.
                mStr = "CREATE PROC " + dbo + "add_edit_delete_demandRegister(@pPatientId int,@pDemandDate SMALLDATETIME,@pAmount float, @pParticulars varchar(50),@pDiscount FLOAT=0,@pCamount float=0,@pCardNo varchar(25)='-Select One-', @pTypeId smallint,@pRefId int=0,@pCamountRate varchar(15)='0',@pDemandTime float=0,@pDrId int=0, @pTaxrate float=0,@pTaxRs float=0,@pAst float=0,@pLmyUserId smallINT=0,@pLmyDateId int=0,@pReceived float=0) AS declare @pCoverageId int; set @pCoverageId=0;  if @pDrId=0 and @pTypeId<>10    begin       set @pDrId=(select drId from demandregister where refId=@pRefId and typeId=@pTypeId)     if @pDrId is null set @pDrId=0 end if @pCardNo<>'-Select One-' begin set @pCoverageId=(select coverageId from coverages where cardNo=@pCardNo) end if @pDrId=0   begin     INSERT INTO demandRegister(patientId,demandDate,amount,particulars,discount,camount,coverageId,typeId,refId,camountRate,demandTime,lmyUserId,lmyDateId,taxrate,taxRs,ast,received) VALUES(@pPatientId,@pDemandDate,@pAmount,@pParticulars,@pDiscount,@pCamount,@pCoverageId,@pTypeId,@pRefId,@pCamountRate,@pDemandTime,@pLmyUserId,@pLmyDateId,@pTaxrate,@pTaxRs,@pAst,@pReceived)     IF @@ROWCOUNT=1 SELECT @@IDENTITY ELSE SELECT -1  end else  begin   if @pAmount=0 and @pCamount=0     BEGIN DELETE FROM demandRegister where drId=@pDrId END  else       BEGIN \t\t   update demandRegister set demandDate=@pDemandDate,amount=@pAmount,particulars=@pParticulars,discount=@pDiscount, camount=@pCamount,coverageId=@pCoverageId,camountRate=@pCamountRate,lmyUserId=@pLmyUserId,lmyDateId=@pLmyDateId,taxrate=@pTaxrate, taxRs=@pTaxRs,ast=@pAst,received=@pReceived where drId=@pDrId   END select @pDrId end";
                checkAndRemoveProc("add_edit_delete_demandRegister", dbo);
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();

                // @pTgId 0 inserts and returns the new id. Otherwise the master is updated, and
                // its labTestGroupSub rows are cleared first only when @pPage is 'S'.
                mStr = "CREATE proc " + dbo + "add_edit_testGroupMaster(@pTgId smallint,@pTestGroup VARCHAR(50),@pIpFee FLOAT,@pOpFee FLOAT,@pPage char(1)='M') AS IF @pTgId=0 BEGIN INSERT INTO labTestGroupMaster(testGroup,ipFee,opFee) vALUES(@pTestGroup,@pIpFee,@pOpFee) IF @@ROWCOUNT=1 SELECT @@IDENTITY ELSE SELECT -1 END ELSE BEGIN if @pPage='S' begin delete from labTestGroupSub WHERE tgId=@pTgId end UPDATE labTestGroupMaster SET testGroup=@pTestGroup, ipFee=@pIpFee,opFee=@pOpFee WHERE tgId=@pTgId select @pTgId END";
                checkAndRemoveProc("add_edit_testGroupMaster", dbo);
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();

                mStr = "CREATE proc " + dbo + "get_testGroupSub(@pTgId INT) AS SELECT * FROM labTestGroupSub WHERE tgId=@pTgId order by displayOrder";
                checkAndRemoveProc("get_testGroupSub", dbo);
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();

                // The default @pInterState 3 keeps interState values 0, 1 and 2. Any smaller value
                // sets all three to itself, so 1 filters on interState in (1,1,1).
                mStr = "CREATE proc " + dbo + "get_dealing_purReturn_taxRate_for_tax_report_between_dates(@pFromDate smalldatetime,@pToDate smalldatetime,@pInterState tinyint=3) as declare @p0 tinyint,@p1 tinyint,@p2 tinyint;set @p0=0;set @p1=1;set @p2=2; if @pInterState<3 begin set @p0=@pInterState;set @p1=@p0;set @p2=@p0 end select distinct taxRate from purReturnSub where srcId in(select srcId from purReturnMaster where returnDate between @pFromDate and @pToDate and account=1 and interState in(@p0,@p1,@p2)) ORDER BY taxRate";
                checkAndRemoveProc("get_dealing_purReturn_taxRate_for_tax_report_between_dates", dbo);
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();

                // A row is inserted only when neither the id nor the permission name already
                // exists. Otherwise the call does nothing.
                mStr = "create proc " + dbo + "add_permissionss_from_cleanUp(@pPermissionId smallint, @pPermission VARCHAR(50),@pRemarks VARCHAR(200)) AS if (select count(*) from permissionss where permissionId=@pPermissionId or permission=@pPermission)=0 begin INSERT INTO permissionss(permissionId,permission,remarks) VALUES(@pPermissionId,@pPermission,@pRemarks) end";
                checkAndRemoveProc("add_Permissionss_from_cleanUp", dbo);
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();

                // This adds one line to woInvoiceSub, the table created in the work-order invoice
                // block.
                mStr = "CREATE PROC " + dbo + "add_woInvoiceSub(@pSrcId int,@pParticulars varchar(200),@pSlNo smallint,@pAmount float) AS insert into woInvoiceSub(srcId,particulars,slNo,amount) values(@pSrcId,@pParticulars,@pSlNo,@pAmount)";
                checkAndRemoveProc("add_woInvoiceSub", dbo);
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();

                // This is ALTER rather than CREATE, so it needs add_edit_sources to exist already.
                // @pSrcId 0 inserts and returns the new id, and also moves the locations counter
                // when @pEntryNoName is not 'NA'. Any other id updates entryNo, fdate, entryNo2
                // and currencyId.
                mStr = "alter proc " + dbo + "add_edit_sources(@pSrcId int,@pEntryNo varchar(50),@pDate smalldatetime,@pLocationId SMALLINT=0,@pEntryNo2 varchar(200)='NA',@pTt char(1)='T',@pCb char(1)='N',@pCurrencyId SMALLINT=0,@pEntryNoName VARCHAR(25)='NA',@pEntryValue VARCHAR(25)='NA') AS IF @pSrcId=0 begin INSERT INTO sources(entryNo,fdate,locationId,entryNo2,tt,cb,currencyId) VALUES(@pEntryNo,@pDate,@pLocationId,@pEntryNo2,@pTt,@pCb,@pCurrencyId) IF @@ROWCOUNT=1 SELECT @@IDENTITY ELSE SELECT -1 if @pEntryNoName<>'NA' update locations set entryvalue=@pEntryValue where fentry=@pEntryNoName and locationId=@pLocationId end ELSE begin update sources set entryNo=@pEntryNo,fdate=@pDate,entryNo2=@pEntryNo2,currencyId=@pCurrencyId WHERE srcId=@pSrcId\tSELECT @pSrcId end";
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();

                // Doctors are matched to employees by doctorId = employeeId and looked up by
                // employee number.
                mStr = "CREATE PROC " + dbo + "select_doctors_on_employeeNo(@pEmployeeNo VARCHAR(10)) AS SELECT cfId,doctorId,employee,consultationFee,validDays,validVisits,reconsultationFee,visitFee FROM doctors d JOIN employees e ON d.doctorId=e.employeeId WHERE employeeNo=@pEmployeeNo";
                checkAndRemoveProc("select_doctors_on_employeeNo", dbo);
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();

                // The doctors row is inserted through a select on categories, so it appears only
                // if a 'GENERAL OP' category exists. The loop runs @pcounter from its starting
                // value to 364. With the default 0, that writes 365 daily duty rows starting on
                // @pWef.
                mStr = "CREATE PROC " + dbo + "add_doctors_into_dept_duty(@pEmployeeId smallint,@pWef smalldatetime,@pEmployee varchar(75),@pLmyUserId smallint,@pLmyDateId int,@pcounter int=0) as insert into doctors(doctorId,consultationFee,validDays,validVisits,reconsultationFee,visitFee,Wef,categoryId, opDays,reValidDays,reValidVisits,remarks,qlfnInPrint) select @pEmployeeId,0,0,0,0,0,@pWef,categoryId,'NA',1,1,'NA','NA' from  categories where category='GENERAL OP' INSERT INTO doctors2(doctorId,complaint,history,finding,diagnosis,treatment,op) VALUES(@pEmployeeId,'Complaint','Patient History', 'Clinical Findings','Provisional Diagnosis','Treatment/Prescription','Y'); INSERT INTO doctors2(doctorId,complaint,history,finding,diagnosis,treatment,op) VALUES(@pEmployeeId,'Complaint','Patient History', 'Clinical Findings','Provisional Diagnosis','Treatment/Prescription','N'); INSERT INTO doctors3 VALUES(@pEmployeeId,'C','Y');INSERT INTO doctors3 VALUES(@pEmployeeId,'C','N');INSERT INTO doctors4(doctorId,line1) VALUES(@pEmployeeId,@pEmployee) while @pcounter<365 begin insert into dutyRegister(dutyDate,employeeId,sessionId,dutyId,lmyUserId,lmyDateId,dutyYfs)  select dateadd(day,@pcounter,@pWef),@pEmployeeId,1,1,@pLmyUserId,@pLmyDateId,'Y';set @pcounter=@pcounter+1;  end";
                checkAndRemoveProc("add_doctors_into_dept_duty", dbo);
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();

                // @pAdd 'Y' inserts a new letterhead row. Any other value updates the doctor's
                // existing row.
                mStr = "CREATE PROC " + dbo + "add_edit_doctors4(@pDoctorId smallint,@pLine1 varchar(200),@pLine2 varchar(200)='NA', @pLine3 varchar(200)='NA',@pLine4 varchar(200)='NA',@pLetterPad char(1)='N',@pAdd char(1)='Y') as if @pAdd = 'Y'  insert into doctors4(doctorId,line1,line2,line3,line4,letterPad) values(@pDoctorId,@pLine1,@pLine2,@pLine3,@pLine4,@pLetterPad) else   update doctors4 set line1=@pLine1,line2=@pLine2,line3=@pLine3,line4=@pLine4,letterPad=@pLetterPad where doctorId=@pDoctorId";
                checkAndRemoveProc("add_edit_doctors4", dbo);
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();

                // fromname is the stored fromName when fromId is 0. Otherwise it is the location
                // name for tt 'MR', or the work order's entryNo for any other tt.
                mStr = "CREATE PROC " + dbo + "select_receiptMasterDetails_on_entryNo(@pEntryNo VARCHAR(25),@pTt char(2)) AS SELECT tm.srcId,tm.amount,convert(varchar,tm.fdate,103) 'fdate',ratetype,tm.locationId,lm.Location,tm.remarks, CASE WHEN tm.fromId=0 THEN tm.fromName ELSE case when tm.tt='MR' then lm2.Location else wo.entryNo end END 'fromname' FROM receiptMaster tm join locationMaster lm on tm.locationId=lm.locationId left join locationMaster lm2 on tm.fromId=lm2.locationId left join workOrders wo on tm.fromId=wo.srcId WHERE tm.entryNo=@pEntryNo and tt=@pTt";
                checkAndRemoveProc("select_receiptMasterDetails_on_entryNo", dbo);
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();

                // Quantities are shown in the larger unit: quantity / ruRatio. Amount is that
                // value times the rate plus taxRs, so 24 units at ruRatio 12, rate 5 and tax 1.2
                // gives '11.20' with @pDc 2. Expiry keeps the mm/yy part of the dd/mm/yy text.
                mStr = "CREATE proc " + dbo + "select_receiptSubDetails_on_srcId_locationId(@pSrcId INT,@pLocationId smallint,@pDc tinyInt) AS SELECT slNo 'Sl. No', cm.Code AS Code,igCode+CONVERT(VARCHAR(10),im.itemId) AS 'Item Code',quantity/ruRatio 'quantity',case when @pDc=2 then convert(varchar,CAST(sb.Rate AS DECIMAL(12,2))) else convert(varchar,CAST(sb.Rate AS DECIMAL(12,3))) end 'Rate',ibk.batchNo'Batch No',substring(CONVERT(varchar,ibk.expiryDate,3),4,5) 'Expiry'," +
                    "Item,case when @pDc=2 then convert(varchar,CAST(sb.taxRs AS DECIMAL(12,2))) else convert(varchar,CAST(sb.taxRs AS DECIMAL(12,3))) end 'taxRs', " +
                    "case when @pDc=2 then convert(varchar,CAST(((quantity/ruRatio)*sb.rate+sb.taxRs) AS DECIMAL(12,2))) else convert(varchar,CAST(((quantity/ruRatio)*sb.rate+sb.taxRs) AS DECIMAL(12,3))) end 'Amount'," +
                    "sb.taxRate, ut.Unit,ik.stockA 'Stock',im.igId,sb.batchId,sb.prodId,ruRatio,ut.upn,CASE WHEN ib.partNo='NA' THEN '' ELSE ib.partNo END 'partNo',ig.bhMust FROM receiptSub sb JOIN itemsMaster im ON sb.prodId=im.prodId JOIN itemsGroup ig ON im.igId=ig.igId JOIN commodities cm ON cm.cyId=ig.cyId JOIN itemsSub ib ON sb.prodId=ib.prodId JOIN itemsStock ik ON sb.prodId=ik.prodId and sb.locationId=ik.locationId LEFT JOIN itemsBatchStock ibk ON sb.batchId=ibk.batchId LEFT JOIN units ut ON ib.unitId=ut.unitId WHERE sb.srcId=@pSrcId ORDER BY slNo";
                checkAndRemoveProc("select_receiptSubDetails_on_srcId_locationId", dbo);
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();

                // Stock is the item stock when bhMust is 'N', otherwise the batch stock, with this
                // line's quantity added. For example, stockA 10 and quantity 4 show as 14.
                mStr = "CREATE proc " + dbo + "select_transferSubDetails_on_srcId_locationId(@pSrcId INT,@pLocationId smallint, @pDc tinyInt) AS  SELECT slNo 'S#', cm.Code AS Code,igCode+CONVERT(VARCHAR(10),im.itemId) AS 'Item Code',quantity/ruRatio 'quantity',case when @pDc=2 then convert(varchar,CAST(sb.Rate AS DECIMAL(12,2))) else convert(varchar,CAST(sb.Rate AS DECIMAL(12,3))) end 'Rate'," +
                    " ibk.batchNo'Batch No',substring(CONVERT(varchar,ibk.expiryDate,3),4,5) 'Expiry',Item,case when @pDc=2 then convert(varchar,CAST(sb.taxRs AS DECIMAL(12,2))) else convert(varchar,CAST(sb.taxRs AS DECIMAL(12,3))) end 'taxRs', " +
                    "case when @pDc=2 then convert(varchar,CAST(((quantity/ruRatio)*sb.rate+sb.taxRs) AS DECIMAL(12,2))) else convert(varchar,CAST(((quantity/ruRatio)*sb.rate+sb.taxRs) AS DECIMAL(12,3))) end 'Amount',sb.taxRate, ut.Unit," +
                    "CASE WHEN ig.bhMust='N' THEN ik.stockA+sb.Quantity ELSE ibk.stockA+sb.Quantity END 'Stock',im.igId,sb.batchId,im.prodId,ruRatio,ut.upn,CASE WHEN ib.partNo='NA' THEN '' ELSE ib.partNo END 'partNo',ig.bhMust FROM transferSub sb JOIN itemsMaster im ON sb.prodId=im.prodId " +
                    "JOIN itemsGroup ig ON im.igId=ig.igId JOIN itemsSub ib ON im.prodId=ib.prodId JOIN commodities cm ON cm.cyId=ig.cyId JOIN itemsStock ik ON sb.prodId=ik.prodId and sb.locationId=ik.locationId left JOIN itemsBatchStock ibk ON sb.batchId=ibk.batchId LEFT JOIN units ut ON im.unitId=ut.unitId WHERE sb.srcId=@pSrcId ORDER BY slNo";
                checkAndRemoveProc("select_transferSubDetails_on_srcId_locationId", dbo);
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();

                // These two rows are not guarded by any marker, so they are inserted on every call
                // that gets this far.
                mStr = "insert into companytable values('distributor1','Sample Solutions','0000000001');insert into companytable values('distributor2','Sample Computers, Sample City','0000000002');";
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();

                // Both values come from one parameter. The argument "abc" stores the key 'abc'
                // with the value 'abc1'.
                mStr = "INSERT INTO registrytable values(@pRegEntry,@pRegEntry+'1')";
                cmdT.CommandText = mStr;
                // A null argument is replaced by an empty string because AddWithValue cannot send
                // a C# null as a value.
                SqlParameter regEntryParam = cmdT.Parameters.AddWithValue("@pRegEntry", regTableEntry ?? "");
                try
                {
                    cmdT.ExecuteNonQuery();
                }
                finally
                {
                    // The parameter is removed even if the insert fails, so cmdT's parameter
                    // collection is back to how it was before this step for any later use.
                    cmdT.Parameters.Remove(regEntryParam);
                }

                // Only here do the blocks, procedures and inserts above become permanent. An
                // exception before this point leads to the rollback below.
                sqlTrans.Commit();
            }
            catch (Exception ex)
            {
                // The rollback undoes everything since BeginTransaction, including the marker
                // rows. The next call therefore runs the same blocks again.
                sqlTrans.Rollback();
                errStr = "Q" + ex.Message.ToString();
                // The log insert is built the same way as in the first catch and always uses the
                // id value 1.
                mStr = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                cmdT.CommandText = mStr;
                cmdT.ExecuteNonQuery();
                return errStr;
            }
            // This is reached only after a successful commit, with errStr still "Y".
            return errStr;
        }
    }
}
