/*
 * Brings an existing SQL Server database up to one schema level inside a single transaction on the
 * shared connection. One batch reads registry markers and a few sentinel rows, and each name it
 * finds becomes a local flag. Each flag still empty gates a one-time migration, whose last
 * statement usually writes the marker that stops it running again. After the gated steps, a fixed
 * set of stored procedures is redefined on every run, with each CREATE preceded by
 * checkAndRemoveProc. The caller's registry entry is written last, so everything commits together
 * or is rolled back and logged.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data.OleDb;


namespace Welsaren
{
    public static partial class DbModule3
    {
        /// <summary>
        /// Returns "Y" when every step committed, or "Q" followed by the exception message when
        /// anything failed, so callers can test the first character. regTableEntry is inserted into
        /// registrytable with value '1' only as the final step before commit, so its row exists
        /// only after a fully successful run.
        /// </summary>
        public static string configureDatabase43(string regTableEntry)
        {
            string configuredOK = "Y";
            string executableString = "";
            // Each flag stays "" until the reader returns its name, and "" means the matching
            // migration has not run yet. showInArabic starts at "0", so a database with no
            // showInArabic row behaves the same as one storing '0'.
            string itemsVsPurOK = "", itemCodeUniqueOK = "", barNameInBold = "", printCodeWithBarPgm = "", smRateTypeOK = "", barItemCodeLeft = ""
                , itemsSubFnOK = "", restaurent = "", printBarcode = "", printBankEstimate = "", weighingEnabled = "", itemSubPartNoOK = ""
                , barNewFormatOK = "", fitnessInMedical = "", show1227 = "", itemsSubPkeyOK = "", hospital = "", stampedOK = ""
                , showInArabic = "0", vatreport = "", gst3ok = "", todayParcelNo = "",showCashBill="",pn="";
            // Procedure names in some CREATE and ALTER statements are prefixed with "dbo." when
            // DbModule.online is true and left unqualified otherwise.
            string tOrP = (DbModule.online) ? "dbo." : "";
            // Every command below runs on this one transaction, so a failure anywhere undoes all
            // earlier steps of this run, including schema changes.
            SqlTransaction tran = DbModule.con.BeginTransaction();
            // SqlClient refuses to run a command on a connection with a pending local transaction
            // unless the command's Transaction is set, so cmdT must be bound before its first use.
            cmdT.Transaction = tran;
            try
            {
                // The two updates at the front run on every call, before the select. The select
                // merges registry markers with sentinel rows built by UNION: 'pn' carries the next
                // free permissionId as text, and '12279', 'GST0.25', 'GST300' and 'itemsVsPurOK'
                // appear only when their menu, schedule or deletions row already exists. Those
                // sentinel rows let a migration mark itself done without a registry entry.
                executableString = "update registrytable set entryvalue='1' where fentry='showVATreport';update registrytable set entryvalue='0' where fentry='saleSaveSeperate';select fentry,entryvalue from registryTable where fentry in('itemCodeUniqueOK','barNameInBold','printCodeWithBarPgm','smRateTypeOK','barItemCodeLeft','itemsSubFnOK','restaurent','printBarcode','printBankEstimate','weighingEnabled','itemSubPartNoOK','barNewFormatOK','fitnessInMedical','itemsSubPkeyOK','hospital','stampedOK','showInArabic','todayParcelNo','showCashBillLedger') UNION select 'pn' 'fentry',convert(varchar,max(permissionId)+1) 'entryvalue' from permissionssParent UNION select '12279' 'fentry','ok' 'entryvalue' from menubarParent where displayOrder in(12279) UNION select 'GST0.25' 'fentry','ok' 'entryvalue' from schedules where schedulewithentryNo='GST 0.25' UNION select 'GST300' 'fentry','ok' 'entryvalue' from schedules where schedulewithentryNo='GST 3.00' UNION select 'itemsVsPurOK' 'fentry','Y' 'entryvalue' from deletions where tableName='itemsMaster' and foreigntable like '%itemsVsPurOrderByDr%'";
                cmdT.CommandText = executableString;
                // The reader is positioned on the select's result set, since the leading updates
                // return no rows.
                SqlDataReader r = cmdT.ExecuteReader();
                while (r.Read())
                {
                    // Presence alone sets most flags to "Y", whatever the stored value. hospital,
                    // showInArabic and pn instead copy the second column. For example, a row
                    // ('hospital','0') makes hospital "0", which later decides whether location 2
                    // stock is purged. If permissionssParent is empty, max() yields NULL and pn
                    // becomes "".
                    if (r[0].ToString().Equals("itemsVsPurOK")) itemsVsPurOK = "Y";
                    else if (r[0].ToString().Equals("itemCodeUniqueOK")) itemCodeUniqueOK = "Y";
                    else if (r[0].ToString().Equals("barNameInBold")) barNameInBold = "Y";
                    else if (r[0].ToString().Equals("smRateTypeOK")) smRateTypeOK = "Y";
                    else if (r[0].ToString().Equals("barItemCodeLeft")) barItemCodeLeft = "Y";
                    else if (r[0].ToString().Equals("itemsSubFnOK")) itemsSubFnOK = "Y";
                    else if (r[0].ToString().Equals("restaurent")) restaurent = "Y";
                    else if (r[0].ToString().Equals("printBarcode")) printBarcode = "Y";
                    else if (r[0].ToString().Equals("printBankEstimate")) printBankEstimate = "Y";
                    else if (r[0].ToString().Equals("printCodeWithBarPgm")) printCodeWithBarPgm = "Y";
                    else if (r[0].ToString().Equals("weighingEnabled")) weighingEnabled = "Y";
                    else if (r[0].ToString().Equals("itemSubPartNoOK")) itemSubPartNoOK = "Y";
                    else if (r[0].ToString().Equals("barNewFormatOK")) barNewFormatOK = "Y";
                    else if (r[0].ToString().Equals("fitnessInMedical")) fitnessInMedical = "Y";
                    else if (r[0].ToString().Equals("12279")) show1227 = "Y";
                    else if (r[0].ToString().Equals("itemsSubPkeyOK")) itemsSubPkeyOK = "Y";
                    else if (r[0].ToString().Equals("hospital")) hospital = r[1].ToString();
                    else if (r[0].ToString().Equals("stampedOK")) stampedOK = "Y";
                    else if (r[0].ToString().Equals("showInArabic")) showInArabic = r[1].ToString();
                    else if (r[0].ToString().Equals("GST0.25")) vatreport = "Y";
                    else if (r[0].ToString().Equals("GST300")) gst3ok = "Y";
                    else if (r[0].ToString().Equals("todayParcelNo")) todayParcelNo = "Y";
                    else if (r[0].ToString().Equals("showCashBillLedger")) showCashBill = "Y";
                    else if (r[0].ToString().Equals("pn")) pn = r[1].ToString();
                }
                // The reader must be closed before cmdT runs anything else on the same connection,
                // because an open reader blocks further commands.
                r.Close();
                // The nonCashSources migration is keyed on the deletions row for itemsMaster
                // naming itemsVsPurOrderByDr. The update at the end of this block writes that
                // text, so the next run finds the sentinel and skips the block.
                if (itemsVsPurOK.Equals(""))
                {
                    // nonCashSources is rebuilt through a copy. The copy receives all rows, the
                    // original is dropped, a table with the same definition is recreated, and the
                    // rows are copied back. Both inserts use select *, so the column order of the
                    // old table must match this definition. A repeated srcId breaks the primary
                    // key and rolls back the whole run.
                    executableString = "CREATE TABLE nonCashSources2(srcId int PRIMARY KEY,entryNo varchar(100),modeId int,insdate smalldatetime,trandate smalldatetime,bankAccId smallint,insAmount float,cashDiscount float,charges float,charges2 float,debitCustomer char(1),accId smallint,statusId smallint,statusDate smalldatetime,locationId smallint,account smallint,tranType char(2),remarks varchar(300),lmyUserId smallint,lmyDateId int,interest float)";
                    cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();
                    executableString = "insert into nonCashSources2 select * from nonCashSources;drop table nonCashSources"; cmdT.CommandText = executableString;
                    cmdT.ExecuteNonQuery();

                    executableString = "CREATE TABLE nonCashSources(srcId int PRIMARY KEY,entryNo varchar(100),modeId int,insdate smalldatetime,trandate smalldatetime,bankAccId smallint,insAmount float,cashDiscount float,charges float,charges2 float,debitCustomer char(1),accId smallint,statusId smallint,statusDate smalldatetime,locationId smallint,account smallint,tranType char(2),remarks varchar(300),lmyUserId smallint,lmyDateId int,interest float)";
                    cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();
                    executableString = "insert into nonCashSources select * from nonCashSources2;drop table nonCashSources2"; cmdT.CommandText = executableString;
                    cmdT.ExecuteNonQuery();

                    // This overwrites the whole semicolon-separated list of tables linked to
                    // itemsMaster. The same text doubles as this block's completion marker.
                    executableString = "update deletions set foreigntable='purchaseSub;purreturnsub;salesSub;salesreturnSub;transferSub;receiptSub;materialIssueSub;materialReturnSub;woPurchaseRequestSub;consumptionSub;finishedProductsSub;itemsVsPurOrderByDr;mfgTripParentSub;pOrderSub;prescriptionSub;tempprescriptionSub;WoMaterialRequestSub' where tableName='itemsMaster'";
                    cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();
                }
                // Both key columns must be NOT NULL before SQL Server accepts them in a primary
                // key, which is why the alters come first. Any existing duplicate (itemId, igId)
                // pair or NULL makes these statements fail and rolls back the run.
                if (itemCodeUniqueOK.Equals(""))
                {
                    executableString = "alter table itemsMaster alter column itemId int not null;alter table itemsMaster alter column igId int not null"; cmdT.CommandText = executableString;
                    cmdT.ExecuteNonQuery();
                    // Sets itemOrderBy to 'N', adds the composite key and writes the marker in one
                    // batch. The marker row exists only if the key was created.
                    executableString = "update registrytable set entryvalue='N' where fentry='itemOrderBy';alter table itemsMaster add constraint No_duplicate_Code primary key (itemId,igId);INSERT INTO registrytable values('itemCodeUniqueOK','0')";
                    cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();
                }
                // Plain marker-only migrations like this one just insert the default setting,
                // which also acts as the flag for later runs.
                if (barNameInBold.Equals(""))
                {
                    executableString = "INSERT INTO registrytable values('barNameInBold','0')";
                    cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();
                }
                if (barItemCodeLeft.Equals(""))
                {
                    executableString = "INSERT INTO registrytable values('barItemCodeLeft','0')";
                    cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();
                }
                if (printCodeWithBarPgm.Equals(""))
                {
                    // Existing NULL pr values in itemsbatchstock are set to 0 before the setting
                    // is stored with the two-part value '2;0'.
                    executableString = "update itemsbatchstock set pr=0 where pr is null;INSERT INTO registrytable values('printCodeWithBarPgm','2;0')";
                    cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();
                }
                // The new ratetype column is filled in a separate batch. SQL Server compiles a
                // whole batch before running it, so an update naming a column added in the same
                // batch would fail.
                if (smRateTypeOK.Equals(""))
                {
                    executableString = "alter table salesmaster add ratetype char(1);"; cmdT.CommandText = executableString;
                    cmdT.ExecuteNonQuery();
                    // Every existing sales row gets rate type 1. The marker is inserted in the
                    // same batch, so it appears only once the backfill has run.
                    executableString = "update salesmaster set ratetype=1;INSERT INTO registrytable values('smRateTypeOK','0')";
                    cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();
                }
                if (restaurent.Equals(""))
                {
                    executableString = "INSERT INTO registrytable values('restaurent','0')";
                    cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();
                }
                // This menu row is itself the sentinel: the initial select reports '12279' when a
                // menubarParent row with that displayOrder exists, so no registry marker is
                // needed.
                if (show1227.Equals(""))
                {
                    executableString = "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Other Sales Reports','Quotation/Order','12279','Quotations/Sales Order;SalesReport;1;menuSalesQtn','999','999','1','1')";
                    cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();
                }
                if (printBarcode.Equals(""))
                {
                    executableString = "INSERT INTO registrytable values('printBarcode','1')";
                    cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();
                }
                if (printBankEstimate.Equals(""))
                {
                    // Two settings are added together. The caption text is stored exactly as
                    // written, double ampersand included.
                    executableString = "INSERT INTO registrytable values('printBankEstimate','1');INSERT INTO registrytable values('deliveryNoCaption','Delivery No && Date')";
                    cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();
                }
                // This block repairs itemsSub rows that repeat a (prodId, unitId) pair. The
                // repeated pairs are gathered in itemsSub2 and given prices from a row whose sp2
                // is positive, or zeros when none matches. All itemsSub and itemsBatchStock rows
                // of those products are then deleted, and batch opening stock left without a batch
                // is removed.
                if (itemsSubFnOK.Equals(""))
                {
                    // For example, if prodId 7 with unitId 2 appears three times with sp2 values
                    // 0, 12 and 12, itemsSub2 holds one row priced from one of the sp2 = 12 rows.
                    // All three itemsSub rows for product 7 then go.
                    executableString = "create table itemsSub2(prodId int,unitId smallint,sp1 float,sp2 float,mrp float);insert into itemsSub2(prodId,unitId) select prodId,unitId from itemsSub group by prodId,unitId having count(*)>1;"
                    + "update ib2 set ib2.mrp=ib.mrp,ib2.sp1=ib.sp1,ib2.sp2=ib.sp2 from itemsSub ib join itemsSub2 ib2 on ib.prodId=ib2.prodId where ib.sp2>0;"
                    + "update itemsSub2 set mrp=0,sp1=0,sp2=0 where sp2 is null;"
                    + "delete from itemsSub where prodId in(select prodId from itemsSub2);"
                    + "delete from itemsBatchStock where prodId in(select prodId from itemsSub2);"
                    + "delete from itemsbatchOpstock where batchId not in(select batchId from itemsBatchStock);"; cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();

                    // Rebuild step. Rows with NULL prodId are removed from the master, sub and
                    // stock tables. One itemsSub row per collected pair is reinserted with zeroed
                    // discounts, one 'NA' batch per pair is created at location 1, and batch
                    // opening stock is reseeded from itemsOpStock by joining on prodId. The work
                    // table is dropped in the same batch.
                    executableString = "delete from itemsMaster where prodId is null;delete from itemsSub where prodId is null;delete from itemsStock where prodId is null;"
                     + "insert into itemsSub(prodId,unitId,mrp,sp1,sp2) select prodId,unitId,mrp,sp1,sp2 from itemsSub2 where prodId is not null;"
                     + "update itemsSub set discount=0,sp3=0,sp4=0,discountM=0,discountM3=0 where prodId in(select prodId from itemsSub2 where prodId is not null);"
                     + "insert into itemsBatchStock(prodId,locationId,batchNo,mrp,sp1,sp2,pr) select prodId,1,'NA',mrp,sp1,sp2,0 from itemsSub2 where prodId is not null;"
                     + "update itemsBatchStock set expirydate='2029-12-31',discountR=0,makerId=0,discountW=0,pr=0 where prodId in(select prodId from itemsSub2);"
                     + "insert into itemsbatchOpstock select finyear,batchId,op.opStocka from itemsBatchStock ib   join itemsOpStock op on ib.prodId=op.prodId where ib.prodId in(select prodId from itemsSub2 where prodId is not null);"
                     + "INSERT INTO registrytable values('itemsSubFnOK','0');drop table itemsSub2";
                    cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();
                }
                // Adds the weighing switch, off, together with a default input file path.
                if (weighingEnabled.Equals(""))
                {
                    executableString = "INSERT INTO registrytable values('weighingEnabled','0');INSERT INTO registrytable values('weighingInputFile','D:\\weighing.txt');";
                    cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();
                }
                // The partNo migration is split. This block adds and fills the column, while the
                // catalogue-code copy and the itemSubPartNoOK marker come in the matching block
                // after the procedures. Both blocks test the same flag, so on a fresh run both
                // execute.
                if (itemSubPartNoOK.Equals(""))
                {
                    // Adding a nullable column with a default leaves existing rows NULL in SQL
                    // Server. That is why the next batch sets partNo to 'NA' explicitly.
                    executableString = "alter table itemsSub add partNo varchar(20) default 'NA';"; cmdT.CommandText = executableString;
                    cmdT.ExecuteNonQuery();
                    // Also resets the item column width setting to 250 and overwrites the stored
                    // e-mail sender id in companyTableSms.
                    executableString = "update itemsSub set partNo='NA';update registrytable set entryvalue='250' where fentry='itemWidthInScreen';"
                    + "update companyTableSms set entryValue='sender@mailhost.example' where fentry='emailSenderId';";
                    cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();
                }
                if (barNewFormatOK.Equals(""))
                {
                    // partNo values still 'NA' or empty become '00' + group code + item number.
                    // For example, igcode 'AB' and itemId 15 give '00AB15'. The four barcode
                    // layout settings are set at the same time, and the marker is inserted last.
                    executableString = "update itemsBatchStock set pr=0 where pr is null;update ib set ib.partNo='00'+ig.igcode+convert(varchar,im.itemId) from itemsSub ib "
                    + "join itemsMaster im on ib.prodId=im.prodId join itemsGroup ig on im.igId=ig.igId where ib.partNo in('NA','');"
                    + "update registrytable set entryvalue='20' where fentry='bar2NextLineGap';update registrytable set entryvalue='20' where fentry='bar3rd4thLineGap';"
                    + "update registrytable set entryvalue='20' where fentry='bar4th5thLineGap';update registrytable set entryvalue='1' where fentry='barPrintMic';INSERT INTO registrytable values('barNewFormatOK','1');";
                    cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();
                }
                if (fitnessInMedical.Equals(""))
                {
                    // The same form name is rewritten in both menubarParent and menubar so the two
                    // menu tables stay in step, and then the marker is written.
                    executableString = "update MENUBARparent set formname='Sales Returns [W/S];RetailSales;606;normalReturnsWsSale' where formname='Sales Returns [W/S];RetailSales;606;normalReturnsWs';"
                    + "update MENUBAR set formname='Sales Returns [W/S];RetailSales;606;normalReturnsWsSale' where formname='Sales Returns [W/S];RetailSales;606;normalReturnsWs';INSERT INTO registrytable values('fitnessInMedical','1');";
                    cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();
                }
                // This block adds primary keys to the five stock tables. Rows that would violate
                // the keys are removed or merged first, every key column is made NOT NULL, and
                // only then are the constraints created. Reordering these steps would make the
                // constraint creation fail.
                if (itemsSubPkeyOK.Equals(""))
                {
                    // Runs only when the registry row 'hospital' exists with value '0'. An absent
                    // row leaves hospital as "", and location 2 is then kept.
                    if (hospital.Equals("0"))
                    {
                        executableString = "delete from itemsStock where locationId=2;delete from itemsOpStock where locationId=2;delete from itemsBatchStock where locationId=2;";
                        cmdT.CommandText = executableString;
                        cmdT.ExecuteNonQuery();
                    }
                    // Products with several itemsSub rows are collapsed into one row. Each column
                    // takes its own max(), so the surviving row can mix unit and prices from
                    // different originals.
                    executableString = "create table itemsSubTemp(prodId int,unitid smallint,sp1 float,sp2 float,sp3 float,sp4 float,mrp float);"
                    + "insert into itemsSubTemp select prodId,max(unitId),max(sp1),max(sp2),max(sp3),max(sp4),max(mrp) from itemsSub where prodId in(select prodId from itemsSub group by prodId having count(*)>1)group by prodId;"
                    + "delete from itemsSub where prodId in(select prodId from itemsSub group by prodId having count(*)>1);"
                    + "insert into itemsSub(prodId,unitid,sp1,sp2,sp3,sp4,mrp) select * from itemsSubTemp;drop table itemsSubTemp;";
                    cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();

                    // Any prodId that has a repeated (finyear, prodId, locationId) group loses all
                    // of its itemsOpStock rows, not just the extra copies. Rows with NULL prodId
                    // are removed as well.
                    executableString = "delete from itemsOpStock where prodId in(select prodId from itemsOpStock group by finyear,prodId,locationId having count(*)>1);"
                    + "delete from itemsOpStock where prodid is null;";
                    cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();
                    // NOT NULL is required on every column that joins a primary key below. A
                    // remaining NULL makes the alter fail and rolls back the run.
                    executableString = "alter table itemsSub alter column prodId int not null;alter table itemsStock alter column prodId int not null;"
                   + "alter table itemsStock alter column locationId int not null;alter table itemsOpStock alter column prodId int not null;"
                   +"alter table itemsOpStock alter column locationId int not null;alter table itemsOpStock alter column finyear int not null;"
                   +"alter table itemsBatchStock alter column prodId int not null;alter table itemsBatchStock alter column locationId int not null;"
                   + "alter table itemsBatchOpStock alter column batchId int not null;alter table itemsBatchOpStock alter column finyear int not null;";
                    cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();
                    // For each batchId repeated within one finyear, the rows for the fixed finyear
                    // in the statement are deleted and replaced by a single zero-stock row.
                    // Repeats in any other finyear are left as they are.
                    executableString = "create table tempIds(id int);insert into tempIds select batchId from itemsBatchOpStock group by batchId,finyear having count(*)>1;"
                    + "delete from itemsBatchOpStock where batchId in(select Id from tempIds) and finyear=2021;insert into itemsBatchOpStock select 2021,id,0 from tempIds;drop table tempIds;";
                    cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();
                    // One primary key per table, with the marker in the same batch, so the marker
                    // exists only when all five constraints were created.
                    executableString = "alter table itemsSub add constraint no_duplicate_key primary key(prodId);"
                    + "alter table itemsStock add constraint no_duplicate_key_ik primary key(prodId,locationId);"
                    + "alter table itemsOpStock add constraint no_duplicate_key_ok primary key(finyear,prodId,locationId);"
                    + "alter table itemsBatchStock add constraint no_duplicate_key_bk primary key(prodId,locationId,batchId);"
                    + "alter table itemsBatchOpStock add constraint no_duplicate_key_bok primary key(finyear,batchId);"
                    + "INSERT INTO registrytable values('itemsSubPkeyOK','1');";
                    cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();
                }
                if (stampedOK.Equals(""))
                {
                    // New columns are filled in the next batch, after this batch has run, for the
                    // same compile-time reason as ratetype.
                    executableString = "alter table salesmaster add stamped varchar(40);alter table cashnames add adress varchar(200);";
                    cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();
                    executableString = "update salesmaster set stamped='NA';update cashnames set adress='NA';"
                    + "INSERT INTO registrytable values('stampedOK','1');";
                    cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();
                }
                // Only when showInArabic is "0", including the default for a missing row, and no
                // 'GST 0.25' schedule exists yet. The schedule inserted here is what the initial
                // select detects on later runs.
                if (showInArabic.Equals("0") && vatreport.Equals(""))
                {
                    executableString = "update registrytable set entryvalue='12' where fentry='supPaymentEntriesFrom';insert into schedules values('GST 0.25',0.25,'GST0.25');";
                    cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();
                }
                // The 'GST 3.00' schedule row serves as its own sentinel, as with the 0.25
                // schedule.
                if (gst3ok.Equals(""))
                {
                    executableString = "insert into schedules values('GST 3.00',3.00,'GST3.00')"; cmdT.CommandText = executableString;
                    cmdT.ExecuteNonQuery();
                }
                if (todayParcelNo.Equals(""))
                {
                    // tcs and rounded are added to purchasemaster. They are zeroed in a later
                    // batch, along with the two counter settings.
                    executableString = "alter table purchasemaster add tcs float,rounded float;"; cmdT.CommandText = executableString;
                    cmdT.ExecuteNonQuery();
                    executableString = "update purchasemaster set tcs=0,rounded =0;INSERT INTO registrytable values('todayParcelNo','0');INSERT INTO registrytable values('todayDeliveryNo','0')"; cmdT.CommandText = executableString;
                    cmdT.ExecuteNonQuery();
                }
                if (showCashBill.Equals(""))
                {
                    // Every item group without a scheduleswef row gets one with scheduleId 5. A
                    // permission is then added under id pn, the value read by the first query as
                    // max(permissionId)+1, and copied into permissionss. For example, a highest id
                    // of 57 gives pn "58".
                    executableString = "insert into scheduleswef select igId,5,'2017-07-01' from itemsgroup where igid not in(select igId from scheduleswef);"
                        + "insert into permissionssParent values(" + pn + ",'Same Day Edit Allowed','Allow to Edit Sales/Purchases/Other Transactions in the Same Day [Use with NO Permission for Sales Edit after Print]');"
                        + "insert into permissionss select * from permissionssParent where permissionId=" + pn + ";INSERT INTO registrytable values('showCashBillLedger','1')"; cmdT.CommandText = executableString;
                    cmdT.ExecuteNonQuery();
                }
                // Redefined on every run. ALTER requires the procedure to exist already. The
                // customer name comes from accounts when accId > 0 and from cashnames otherwise,
                // while custNo and mobile come from customers only when accId > 1.
                executableString = "ALTER proc " + tOrP + "select_salesReturnMasterDetails_on_entryNo (@pEntryNo VARCHAR(15)) AS "
                + "SELECT sm.srcId,sm.amount AS total,convert(varchar,returnDate,103) 'returnDate',sm.discount,sm.expenses,rounded,e.employee,co.careof,case when sm.accId>1 then c.custNo else 'NA' end 'custNo', case when sm.accId>0 then a.account else cn.fname end 'customer',c.phone,case when sm.accId>1 then c.mobile else cn.mobile end 'mobile',emailId,c.fax, website,case when sm.accId>0 then c.adress else cn.adress end 'adress',sm.accId,pd.paymentMode,patientId,paid,sm.wSale,sm.account,sa,damageTotal,c.localStNo,cessed FROM salesReturnMaster sm"
                + " left JOIN accounts a ON sm.accId=a.accId"
                + " LEFT JOIN employees e ON sm.employeeId=e.employeeId LEFT JOIN careofs co ON sm.careofId=co.careofId "
                + "  LEFT JOIN paymentModes pd ON sm.paymentModeId=pd.paymentModeId"
                + " left join customers c on sm.accId=c.accId left join cashnames cn on sm.saleSrcId=cn.srcId"
                + " WHERE  entryNo=@pEntryNo";
                cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();

                // The redefined procedure finds the patient's demandRegister entry and its
                // collectionRegister entry before deleting the demand row and the patient's
                // records. It moves the location entry counter to @pDownEntryNo only when the
                // counter still equals @pEntryNo, and finally removes the collection, Sources and
                // journal rows tied to that collection id.
                executableString = "ALTER PROC delete_patientDetails(@pPatientId INT,@pTypeId smallint,@pLocationId smallint=1,@pEntryNoName varchar(40)='NA',@pEntryNo varchar(40)='NA',"
                + "@pDownEntryNo varchar(40)='NA') AS declare @pDrId int, @pCrId int; set @pDrId=(select drId from demandRegister where refId=@pPatientId and typeId=@pTypeId) "
                + "if(@pDrId is not null) begin set @pCrId=(select crId from collectionRegister where drId=@pDrId);delete from demandRegister where drId=@pDrId end "
                + "DELETE FROM patients WHERE patientId=@pPatientId;DELETE FROM ipPatientVsEmployees WHERE patientId=@pPatientId; DELETE FROM dayPlanVsEmployees WHERE patientId=@pPatientId;"
                + "DELETE from Patientphotosub WHERE patientId=@pPatientId; DELETE from patientSub WHERE patientId=@pPatientId;"
                + "DELETE from patientEyeSub WHERE patientId=@pPatientId; DELETE from patientEyeSub2 WHERE patientId=@pPatientId;"
                + "DELETE from patientDailySub WHERE patientId=@pPatientId; DELETE from patientHistory WHERE patientId=@pPatientId;"
                + "DELETE from clinicalFindings WHERE patientId=@pPatientId; DELETE from patientAllergySub WHERE patientId=@pPatientId;"
                + "DELETE from clinicalFindings WHERE patientId=@pPatientId; "
                + "if @pEntryNoName<>'NA' begin "
                + " if (select entryvalue from locations where fentry=@pEntryNoName and locationId=@pLocationId)=@pEntryNo begin "
                + "update locations set entryvalue=@pDownEntryNo where fentry=@pEntryNoName and locationId=@pLocationId "
                + "end end "
                + "if(@pCrId is not null) begin delete from collectionRegister where crId=@pCrId;delete from Sources where srcId= @pCrId delete from journal where srcId= @pCrId end";
                cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();

                // Returns current stock for one item at one location as text. When ruRatio is 1
                // the raw stockA is shown. Otherwise the quotient and the leftover of stockA
                // against ruRatio are joined by ':', and the unit name is appended after '/'.
                executableString = "create proc " + tOrP + "get_currStock_unit_on_itemId_igId(@pItemId int,@pIgId int,@pLocationId smallint) as select CASE WHEN im.ruRatio=1 then convert(varchar,ik.stockA) ELSE convert(varchar,ik.stockA/im.ruRatio) + ':' +   convert(varchar,ik.stockA-(im.ruRatio*(ik.stockA/im.ruRatio))) END + '/' + ut.unit 'CurStock'  "
              + "from itemsMaster im JOIN units ut ON im.unitId=ut.unitId JOIN itemsStock ik ON im.prodId=ik.prodId and ik.locationId=@pLocationId where im.itemId=@pItemId AND im.igId=@pIgId";
                // checkAndRemoveProc is called with the same name and prefix just before each
                // CREATE PROC, so a CREATE can run on databases that already have the procedure.
                checkAndRemoveProc("get_currStock_unit_on_itemId_igId",tOrP);
                cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();

                // Looks up the trip id from its name, then lists that trip's items with code,
                // packed wholesale rates and stock text at the given location.
                executableString = "CREATE proc " + tOrP + "get_mfgTripParentMaster_details(@pMfgTrip varchar(60),@pLocationId smallint)"
  + "as declare @pTripId smallint; SET @pTripId=(SELECT tripId from mfgTripNames where mfgTrip=@pMfgTrip) "
  + "select cutoff,igcode+convert(varchar,im.itemId) 'code',im.item,unit,qty, convert(varchar,sp1)+';'+convert(varchar,sp2)+';'+convert(varchar,sp3)+';'+convert(varchar,mwp) 'wsRates', "
  + "CASE WHEN im.ruRatio=1 then convert(varchar,ik.stockA) ELSE convert(varchar,ik.stockA/im.ruRatio) + ':' +"
  + "    convert(varchar,ik.stockA-(im.ruRatio*(ik.stockA/im.ruRatio))) END 'CurStock' "
  + " from mfgTripParentMaster pm join itemsGroup ig on pm.igId=ig.igId join itemsMaster im on pm.igId=im.igId and pm.itemId=im.itemId"
  + " JOIN itemsStock ik ON im.prodId=ik.prodId and ik.locationId=@pLocationId join units u on im.unitId=u.unitId where tripId=@pTripId";
                checkAndRemoveProc("get_mfgTripParentMaster_details", tOrP);
                cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();



                // Same stock formatting as the trip-parent procedure, but keyed on the consumption
                // source id and joined to trip name and status, with the status date in style 103
                // (dd/mm/yyyy).
                executableString = "CREATE proc " + tOrP + "get_mfgTripMaster_details_on_SrcId(@pConSrcId int,@pLocationId smallint)"
   + "as select pm.cutoff,igcode+convert(varchar,im.itemId) 'code',im.item,unit,finQty,finQty2, convert(varchar,sp1)+';'+convert(varchar,sp2)+';'+convert(varchar,sp3)+';'+convert(varchar,mwp) 'wsRates', mfgTrip,prType,pm.rate,pm.rateType,st.fstatus,"
   + "convert(varchar,statusDate,103) 'statusDate',statusTime,finSrcId, CASE WHEN im.ruRatio=1 then convert(varchar,ik.stockA) ELSE convert(varchar,ik.stockA/im.ruRatio) + ':' +"
   + "   convert(varchar,ik.stockA-(im.ruRatio*(ik.stockA/im.ruRatio))) END 'CurStock' "
   + " from mfgTripMaster pm join mfgTripParentMaster pm2 on pm.tripId=pm2.tripId join itemsGroup ig on pm2.igId=ig.igId join itemsMaster im on pm2.igId=im.igId and pm2.itemId=im.itemId "
   + "join units u on im.unitId=u.unitId JOIN itemsStock ik ON im.prodId=ik.prodId and ik.locationId=@pLocationId join mfgTripNames tn on pm.tripId=tn.tripId join mfgTripStatus st on pm.statusId=st.statusId where pm.conSrcId=@pConSrcId";
                checkAndRemoveProc("get_mfgTripMaster_details_on_SrcId", tOrP);
                cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();


                // Lists every item group with its schedule and tax. bhEntries counts batch rows
                // not named 'NA' per group and shows 0 when a group has none. Rows are ordered by
                // commodity code, then group name.
                executableString = "create PROC " + tOrP + "select_itemsGroup_all"
  + " AS SELECT 0 'S#',ig.igId,commodity 'Commodity',itemGroup 'Category',igCode 'Code',"
  + " CAST(ig.discount AS DECIMAL(12,2)) 'Discount', CAST(ig.discountM AS DECIMAL(12,2)) 'DiscountM',scheduleWithEntryNo 'Schedule',"
  + "CAST(salesTax AS DECIMAL(12,2)) 'Taxes',CONVERT(VARCHAR,wef,103) 'wef',"
  + " case when mrpSale=1 then 'Y' else 'N' end 'MrpSale',case when taxOnMrp=1 then 'Y' else 'N' end 'Mp',bhMust,"
  + " case when ik.bhEntries is null then 0 else ik.bhEntries end 'bhEntries',updateLbr"
  + " FROM itemsGroup ig "
  + "JOIN commodities cm ON ig.cyId=cm.cyId LEFT JOIN schedulesWef sw ON ig.igId=sw.igId LEFT JOIN schedules s ON sw.scheduleId=s.scheduleId"
  + " left join(select im.igId,count(*) 'bhEntries' from itemsbatchStock ik join itemsMaster im on ik.prodId=im.prodId where batchNo<>'NA' group by igId)ik on ig.igId=ik.IgId"
  + "  ORDER BY cm.code,ig.itemGroup";
                checkAndRemoveProc("select_itemsGroup_all", tOrP);
                cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();



                // With @pUngraded 'Y', only cylinders whose gradeId is 0 are returned, with an
                // empty grade column. Any other value returns all of the supplier's cylinders with
                // the grade name. Both branches skip purchases whose account is 9.
                executableString = "create proc get_ungraded_cylinder_on_supplier(@pSupplier varchar(100),@pUngraded char(1)='Y') as "
  + "if @pUngraded ='Y' select cb.slNo,cm.cylNo,im.item,pb.quantity,pm.entryNo + '-' + convert(varchar,purchaseDate,103) 'entryNo',cm.cylId,'' 'fgrade' from purCylinderSub cb join cylinderMaster cm on cb.cylId=cm.cylId "
  + "join purchasesub pb on cb.srcId=pb.srcId and cb.slNo=pb.slNo join purchaseMaster pm on cb.srcId=pm.srcId join itemsMaster im on pb.prodId=im.prodId "
  + " \twhere cm.gradeId=0 and pm.accId=(select accId from customers where customer=@pSupplier) and pm.account<>9 order by cm.cylNo "
  + "else "
  + " select cb.slNo,cm.cylNo,im.item,pb.quantity,pm.entryNo + '-' + convert(varchar,purchaseDate,103) 'entryNo',cm.cylId,cg.fgrade from purCylinderSub cb join cylinderMaster cm on cb.cylId=cm.cylId "
  + "join purchasesub pb on cb.srcId=pb.srcId and cb.slNo=pb.slNo join purchaseMaster pm on cb.srcId=pm.srcId join itemsMaster im on pb.prodId=im.prodId join cylinderGrades cg on cm.gradeId=cg.gradeId"
  + " where pm.accId=(select accId from customers where customer=@pSupplier) and pm.account<>9 order by cm.cylNo";
                checkAndRemoveProc("get_ungraded_cylinder_on_supplier",tOrP);
                cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();

                // A non-empty @pIgCode finds the item by group code and item number. An empty code
                // falls back to matching @pCatelogCode against itemsSub.partNo.
                executableString = "ALTER proc get_item_name_on_code_itemId_CatalogueCode(@pIgCode varchar(6),@pItemId int,@pCatelogCode varchar(25)) as "
  + "if @pIgCode<>'' begin"
  + "   select @pIgCode + convert(varchar,@pItemId)'igCode',item,ib.partNo,u.unit + case when im.ruRatio=1 then '' else '/' + convert(varchar,im.ruRatio) end 'unit' from ItemsMaster im "
  + "join units u on im.unitId=u.unitId JOIN itemsSub ib ON im.prodId=ib.prodId where im.itemId=@pItemId "
  + "and im.igId=(SELECT igid from itemsGroup where igCode=@pIgCode)"
  + " end"
  + " else begin"
  + "   select ig.IgCode + convert(varchar,@pItemId)'igCode',item,ib.partNo,u.unit + case when im.ruRatio=1 then '' else '/' + convert(varchar,im.ruRatio) end 'unit' "
  + " from ItemsMaster im "
  + "join units u on im.unitId=u.unitId JOIN itemsSub ib ON im.prodId=ib.prodId JOIN itemsGroup ig ON im.igId=ig.igId where ib.partNo=@pCatelogCode end";
                cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();

                // top 1 returns a single code even when several items share the same name.
                executableString = "ALTER proc get_ItemCode_CatalogueCode_on_item_name(@pItem varchar(75)) as"
               + " select top 1 igcode+convert(varchar,im.itemId) 'ItemCode',ib.partNo from ItemsMaster im"
               + " join itemsgroup ig on im.igid=ig.igId JOIN itemsSub ib ON im.prodId=ib.prodId where item=@pItem";
                cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();


                // @pDc 2 formats money with two decimals and any other value with three. Stock
                // adds the returned quantity back, taken from batch stock unless the group's
                // bhMust is 'N'. Quantities are divided by ruRatio.
                executableString = "alter PROC " + tOrP + "select_purReturnSubDetails_on_SrcId_locationId(@pSrcId INT,@plocationId smallint,@pDc TINYINT)"
               + " AS  SELECT slNo 'S#', cm.code 'Com Code',igCode+CONVERT(VARCHAR(10),im.itemId) 'Prod Code',quantity/ruRatio 'Quantity', "
               + "case when @pDc=2 then convert(varchar,CAST(pb.rate AS DECIMAL(12,2))) else convert(varchar,CAST(pb.rate AS DECIMAL(12,3))) end 'Rate',"
               + " ibk.batchNo 'Batch No',substring(CONVERT(varchar,ibk.expiryDate,103),4,5) 'Expiry',"
               + " case when @pDc=2 then convert(varchar,CAST(pb.discountRs AS DECIMAL(12,2))) else convert(varchar,CAST(pb.discountRs AS DECIMAL(12,3))) end 'Discount Rs',"
               + " case when @pDc=2 then convert(varchar,CAST(taxRs AS DECIMAL(12,2))) else convert(varchar,CAST(taxRs AS DECIMAL(12,3))) end 'Tax Rs',"
               + " case when @pDc=2 then convert(varchar,CAST(pb.exciseDutyRs AS DECIMAL(12,2))) else convert(varchar,CAST(pb.exciseDutyRs AS DECIMAL(12,3))) end 'E/Duty Rs',"
               + " case when @pDc=2 then convert(varchar,CAST((((quantity*pb.rate)-pb.discountRs)/ruRatio) AS DECIMAL(12,2))) else convert(varchar,CAST((((quantity*pb.rate)-pb.discountRs)/ruRatio) AS DECIMAL(12,3)))"
               + " end 'Amount', pb.mrp,gift/ruRatio 'Gift',item 'Product',ut.unit 'Unit',CASE WHEN ig.bhMust='N' THEN ik.stockA+pb.Quantity ELSE ibk.stockA+pb.Quantity END 'Stock',im.igId,im.prodId,"
               + " m.code 'makerCode',ruRatio,cm.profit,pb.batchId,ut.upn,pb.damage/ruRatio 'Damage',m.makerId,case when ib.partNo='NA' then '' else ib.partNo end 'partNo',ig.bhMust, ibk.mwp,pb.billNo,convert(varchar,purchaseDate,103) 'purchasedate',pb.taxRate"
               + " FROM purReturnSub pb join purchaseMaster pm on pb.billNo=pm.entryNo JOIN itemsMaster im ON pb.prodId=im.prodId JOIN itemsGroup ig ON im.igId=ig.igId JOIN commodities cm"
               + " ON ig.cyId=cm.cyId JOIN units ut ON im.unitId=ut.unitId JOIN itemsSub ib ON im.prodId=ib.prodId LEFT JOIN itemsStock ik ON pb.prodId=ik.prodId and pb.locationId=ik.locationId"
               + " LEFT JOIN itemsBatchStock ibk ON pb.batchId=ibk.batchId"
               + " left join makers m on im.makerId=m.makerId"
               + " WHERE pb.srcId=@pSrcId and pb.locationId=@plocationId ORDER BY pb.slNo";
                cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();


                // Lists items at or below their reorder level at one location, limited to products
                // linked to the named supplier in itemsVsSupplier. Stock and reorder use the same
                // quotient:leftover text as the other stock procedures.
                executableString = "CREATE proc " + tOrP + "select_reOrder_itemsList_on_supplier(@pLocationId SMALLINT,@pDc TINYINT,@pSupplier VARCHAR(50)) AS"
               + " DECLARE @pAccId SMALLINT;SET @pAccId = (select accid from customers where customer=@pSupplier) SELECT 0 'S#', cm.code 'ComCode',igCode+CONVERT(VARCHAR(10),im.itemId) 'ProdCode',"
               + "CASE when mk.code is null then '' else mk.code end 'makerCode', case when @pDc=2 then convert(varchar,CAST(im.prA AS DECIMAL(12,2))) else convert(varchar,CAST(im.prA AS DECIMAL(12,3))) end 'Rate',0 'taxRate',0 'mrp', "
               + "CASE WHEN ib.partNo='NA' THEN '' ELSE ib.partNo END 'partNo',item 'Product',ut.unit 'Unit', CASE WHEN im.ruRatio=1 then convert(varchar,ik.stockA) ELSE convert(varchar,ik.stockA/im.ruRatio) + ':' + "
               + " convert(varchar,ik.stockA-(im.ruRatio*(ik.stockA/im.ruRatio))) END 'stock',CASE WHEN im.ruRatio=1 then convert(varchar,ik.reorder) ELSE convert(varchar,ik.reorder/im.ruRatio) + ':' +  convert(varchar,"
               + "ik.reorder-(im.ruRatio*(ik.reorder/im.ruRatio))) END 'reorder',im.igId,im.prodId,im.ruRatio,im.makerId,ik.locationId FROM itemsMaster im JOIN itemsGroup ig ON im.igId=ig.igId JOIN commodities cm ON  ig.cyId=cm.cyId "
               + "JOIN units ut ON im.unitId=ut.unitId JOIN itemsStock ik ON im.prodId=ik.prodId JOIN itemsSub ib ON im.prodId=ib.prodId left join makers mk on im.makerId=mk.makerId "
               + "where ik.stockA <=reorder and im.prodId in(select prodId from itemsVsSupplier where accId=@pAccId) and ik.locationId=@pLocationId";
                checkAndRemoveProc("select_reOrder_itemsList_on_supplier", tOrP);
                cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();


                // For the given purchase, item groups still on a zero-tax schedule are switched to
                // the schedule matching the purchase line's tax rate. Groups with a line taxed
                // above 5 get a cess rate of 1.
                executableString = "create proc " + tOrP + "update_zero_category_taxRate_from_purchases(@pSrcId int) as "
               + "update wf set wf.scheduleId=s.scheduleId from scheduleswef wf join itemsMaster im on wf.IgId=im.IgId "
               + "join purchasesub pb on im.prodId=pb.prodId join schedules s on pb.taxrate=s.salestax "
               + "where wf.scheduleId in(select scheduleId from schedules where salestax=0) and pb.srcId=@pSrcId; "
               + "update itemCessRate set rate=1 where igId in(select igId from  purchaseSub where srcId=@pSrcId and taxRate>5)";
                checkAndRemoveProc("update_zero_category_taxRate_from_purchases", tOrP);
                cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();

                // Removes a product from every dependent table first and deletes the itemsSub and
                // itemsMaster rows last, so child rows are gone before their parent.
                executableString = "create PROC " + tOrP + "delete_itemsDetails(@pProdId int) AS"
               + " DELETE FROM itemsStock WHERE prodId=@pProdId;DELETE FROM itemsOpStock WHERE prodId=@pProdId; DELETE FROM itemsBatchStock WHERE prodId=@pProdId;"
               + "DELETE FROM itemsVsSupplier WHERE prodId=@pProdId; DELETE FROM itemsXtraNames WHERE prodId=@pProdId; DELETE from bundleSub WHERE prodId=@pProdId;"
               + "DELETE from consumptionSub WHERE prodId=@pProdId; DELETE from finishedProductsSub WHERE prodId=@pProdId;"
               + "DELETE from itemsRemarks WHERE prodId=@pProdId; DELETE from itemsVsPurOrderByDr WHERE prodId=@pProdId;"
               + "DELETE from materialReturnSub WHERE prodId=@pProdId; DELETE from mfgTripParentSub WHERE prodId=@pProdId;"
               + "DELETE from pOrderSub WHERE prodId=@pProdId; DELETE from receiptSub WHERE prodId=@pProdId;"
               + "DELETE from tempPrescriptionSub WHERE prodId=@pProdId; DELETE from transferSub WHERE prodId=@pProdId;"
               + "DELETE from WoMaterialRequestSub WHERE prodId=@pProdId; DELETE from prescriptionSub WHERE prodId=@pProdId;"
               + "DELETE from WoPurchaseRequestSub WHERE prodId=@pProdId; DELETE FROM itemsSub WHERE prodId=@pProdId;DELETE FROM itemsMaster WHERE prodId=@pProdId";
                checkAndRemoveProc("delete_itemsDetails", tOrP);
                cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();


                // Deletes a location's 'NA' batch only for products holding more than one batch
                // row there. For example, a product with 'NA' and 'B12' loses 'NA', while one
                // holding only 'NA' keeps it.
                executableString = "ALTER proc " + tOrP + "delete_NA_batch_where_valid_batch_exits_on_locationId(@pLocationId smallint) as "
               + "delete from itemsBatchStock where locationId=@pLocationId and batchNo='NA' and prodId in (select prodId from itemsBatchStock where locationId=@pLocationId group by prodId having count(*)>1)";
                cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();



                // Undoes a sales return. Per product at the location, stock drops by quantity +
                // gift - damage summed over the return lines. For example, 5 + 1 - 2 lowers stock
                // by 4. Batch rows are matched by batchId alone.
                executableString = "ALTER proc update_stock_on_sales_return_remove(@pSrcId int,@pLocationId smallint) as update ik set ik.stockA=ik.stockA-pb.qty "
               + "from itemsStock ik join (select prodId,sum(quantity+gift-damage) 'qty' from salesReturnSub where srcId=@pSrcId group by prodId)pb on ik.prodId=pb.prodId "
               + "and ik.locationId=@pLocationId "
               + "update ik set ik.stockA=ik.stockA-pb.qty from itemsbatchstock ik join (select batchId,sum(quantity+gift-damage) 'qty' from salesReturnSub where srcId=@pSrcId group by batchId)pb on ik.batchId=pb.batchId";
                cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();


                // Undoes a purchase return by adding quantity + gift back to product stock at the
                // location and to each batch.
                executableString = "ALTER proc update_stock_on_purReturn_remove(@pSrcId int,@pLocationId smallint) as update ik set ik.stockA=ik.stockA+pb.qty "
              + "from itemsStock ik join (select prodId,sum(quantity+gift) 'qty' from purReturnSub where srcId=@pSrcId group by prodId)pb on ik.prodId=pb.prodId "
              + "and ik.locationId=@pLocationId "
              + "update ik set ik.stockA=ik.stockA+pb.qty from itemsbatchstock ik join (select batchId,sum(quantity+gift) 'qty' from purReturnSub where srcId=@pSrcId group by batchId)pb on ik.batchId=pb.batchId";
                cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();


                // Undoing a transfer adds each line's quantity back to product and batch stock.
                executableString = "CREATE proc " + tOrP + "update_stock_on_transfer_remove(@pSrcId int,@pLocationId smallint) as "
             + "update ik set ik.stockA=ik.stockA+pb.qty from itemsStock ik join (select prodId,sum(quantity) 'qty' from transfersub where srcId=@pSrcId group by prodId)pb on ik.prodId=pb.prodId "
             + " and ik.locationId=@pLocationId "
             + "update ik set ik.stockA=ik.stockA+pb.qty from itemsbatchstock ik join (select batchId,sum(quantity) 'qty' from transfersub where srcId=@pSrcId group by batchId)pb on ik.batchId=pb.batchId";
                checkAndRemoveProc("update_stock_on_transfer_remove", tOrP);
                cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();


                // Undoing a receipt subtracts each line's quantity from product and batch stock,
                // the opposite direction of the transfer procedure.
                executableString = "CREATE proc " + tOrP + "update_stock_on_receipt_remove(@pSrcId int,@pLocationId smallint) as update ik set ik.stockA=ik.stockA-pb.qty "
              + "from itemsStock ik join (select prodId,sum(quantity) 'qty' from receiptsub where srcId=@pSrcId group by prodId)pb on ik.prodId=pb.prodId "
              + "and ik.locationId=@pLocationId "
              + "update ik set ik.stockA=ik.stockA-pb.qty from itemsbatchstock ik join (select batchId,sum(quantity) 'qty' from receiptsub where srcId=@pSrcId group by batchId)pb on ik.batchId=pb.batchId";
                checkAndRemoveProc("update_stock_on_receipt_remove", tOrP);
                cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();

                // Runs after barNewFormatOK may have generated codes, so catalogue codes from
                // itemsCatelogCode override those generated values where a product has one. The
                // marker written here ends both partNo blocks.
                if (itemSubPartNoOK.Equals(""))
                {
                    executableString = "update ib set ib.partNo=ic.catelogCode from itemsSub ib join itemsCatelogCode ic on ib.prodId=ic.prodId;"
                    + "INSERT INTO registrytable values('itemSubPartNoOK','1')";
                    cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();
                }
                executableString = "INSERT INTO registrytable values(@pRegTableEntry,'1')"; cmdT.CommandText = executableString;
                // The parameter list is cleared before and after because cmdT is shared. A
                // leftover parameter would otherwise be sent with the next command text. A null
                // entry is stored as an empty string.
                cmdT.Parameters.Clear(); cmdT.Parameters.AddWithValue("@pRegTableEntry", regTableEntry ?? "");
                cmdT.ExecuteNonQuery();
                cmdT.Parameters.Clear();
                // Commit happens only after the caller's entry is written, so every step of this
                // run becomes permanent together.
                tran.Commit();
            }
            catch (Exception ex1)
            {
                // The rollback undoes every step of this run, including schema changes and
                // procedure definitions, before the failure is recorded.
                tran.Rollback();
                configuredOK = "Q" + ex1.Message.ToString();
                // The full exception text is logged with single quotes stripped so it fits inside
                // the quoted SQL literal. This insert runs after the rollback, outside the
                // rolled-back work.
                executableString = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex1.ToString().Replace("'", "") + "')";
                cmdT.CommandText = executableString; cmdT.ExecuteNonQuery();
                return configuredOK;
            }
            // Reached only after a successful commit, so the value is still "Y".
            return configuredOK;
        }
    }
}
