/*
 * Upgrades the database schema and stored procedures by one step inside a single transaction on
 * DbModule.con, sending every statement through the shared command cmdT. It first reads marker
 * rows from registryTable, permissionssParent and units into local flags. It then runs each
 * guarded block whose marker is missing, and each of those blocks writes its own marker, except
 * the menu renaming and restaurent blocks. Next it recreates a fixed list of procedures, each
 * CREATE preceded by a checkAndRemoveProc call with the same name, and alters
 * delete_locations_details. Finally it inserts the caller's regTableEntry marker and commits,
 * returning "Y". Any exception outside the stockTransferSaOK inner try rolls everything back, logs
 * the exception text to configureDatabaseErrMsg and returns "Q" plus the message.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Configuration;
namespace Welsaren
{
    public static partial class DbModule3
    {
        /// <summary>
        /// Applies this upgrade step in one transaction on DbModule.con. It returns "Y" when
        /// everything committed, or "Q" followed by the error message after a rollback.
        /// </summary>
        public static string configureDatabase46(string regTableEntry)
        {
            // Each of these flags stays "" until the opening query returns its marker, and every
            // guarded block below tests for "" to decide whether to run. Setting a flag to "Y" is
            // what skips a block, so a marker name missing from the IN list or from the reader
            // loop would make its block run again on every call.
            String showCustOrderNo = "", overTimeHeadId = "", changeDateReport = "", bottleOK = "", laundary = "";
            // rateAsRateAfterTaxInSp and waitCursoratCrate start at "0", so the two app settings
            // written in the stockTransferSaOK block receive "0" when their registry rows are
            // absent. gstDeclaration is filled from configuration only inside the custLogoRowspan
            // block. restaurent stays "" unless its row exists, which keeps the account renaming
            // skipped.
            string custBankAcNo = "", rateAsRateAfterTaxInSp = "0", starItemsNo2TaxReport = "",
            gstDeclaration = "", custLogoRowspan = "", itemListQryVer578 = "", restaurent = "", fixedFutor = "", stockTransferSaOK = "",
            waitCursoratCrate = "0", refNo2BillPage = "";
            // The same prefix goes to checkAndRemoveProc and to each CREATE, so both refer to one
            // procedure name.
            string docOnline = DbModule.online ? "dbo." : "";
            // The transaction is started before the try, so if DbModule.con is not open,
            // BeginTransaction throws straight to the caller and no "Q" result or error log is
            // produced. Every command issued through cmdT below belongs to this one transaction
            // until Commit or Rollback.
            SqlTransaction tran = DbModule.con.BeginTransaction();
            // SqlClient requires every command on a connection with a pending local transaction to
            // carry that transaction; without this line, the first ExecuteNonQuery throws.
            cmdT.Transaction = tran;
            // tranOK stays "Y" on the success path, and only the catch replaces it. query is
            // reused as the buffer for each batch, so each block overwrites it before assigning
            // cmdT.CommandText.
            string tranOK = "Y"; string query;
            // Everything inside this try either commits together or is rolled back together by the
            // catch below. The one exception is the stockTransferSaOK block, whose inner try
            // catches its own errors and lets the upgrade go on.
            try
            {
                // Each registry name found marks a step that has already run. changeDateReport and
                // bottleOK are taken from the permission and the BOTTLE unit themselves, so those
                // data rows act as their markers.
                query = "delete from tempprescriptionSub;delete from tempprescriptionMaster;";
                // The two DELETE statements empty the temporary prescription tables in the same
                // round trip. DML statements return no result set, so the reader's only result set
                // is the union of marker rows.
                query += "select fentry,entryvalue from registryTable where fentry in(";
                // Every name in this IN list must also have a branch in the reader loop. Otherwise
                // its row is read and ignored, and the flag keeps its initial value.
                query += "'showCustOrderNo','overTimeHeadId','laundary','custBankAcNo','rateAsRateAfterTaxInSp','starItemsNo2TaxReport','custLogoRowspan',";
                // UNION, unlike UNION ALL, removes duplicate pairs, so a registry name stored
                // twice with the same value comes back once. Two rows with different values would
                // both come back, and the later one wins for the flags that keep the stored value.
                query += "'itemListQryVer578','restaurent','fixedFutor','stockTransferSaOK','waitCursoratCrate','refNo2BillPage') UNION ";
                // The constant columns turn each matching permission row into the pair
                // ('changeDateReport','Y'), so any number of matches collapses to one row after
                // UNION. No match leaves changeDateReport empty.
                query += "select 'changeDateReport' 'fentry','Y' 'entryvalue' from permissionssParent where permission in";
                query += "('Change Date in Sales Report') UNION ";
                // The same approach reports bottleOK whenever a units row named BOTTLE exists,
                // which is exactly the row the bottleOK block inserts.
                query += "select 'bottleOK' 'fentry','Y' 'entryvalue' from units where unit in('BOTTLE')";
                // The deletes and the marker query go to the server as one command, read back with
                // ExecuteReader.
                cmdT.CommandText = query;
                // The reader must be closed before cmdT runs anything else, since the connection
                // allows only one open reader.
                SqlDataReader r = cmdT.ExecuteReader();
                // The query has no ORDER BY, so row order is not fixed. The branches are
                // independent, so order matters only when one name returns several rows.
                while (r.Read())
                {
                    // A found marker sets its flag to "Y". restaurent, waitCursoratCrate and
                    // rateAsRateAfterTaxInSp keep the stored value instead. The last two stay "0"
                    // when their row is missing.
                    if (r[0].ToString().Equals("showCustOrderNo"))
                    {
                        // Marks that salesMaster.custOrderNo and attendanceSub.wcompanyId were
                        // already added. The registry value itself, '0' when written below, is not
                        // read.
                        showCustOrderNo = "Y";
                    }
                    else if (r[0].ToString().Equals("overTimeHeadId"))
                    {
                        // Present once salarymaster.dailyAvg and wef2 and workorders.laborcost
                        // exist. The stored value '5' is ignored here.
                        overTimeHeadId = "Y";
                    }
                    else if (r[0].ToString().Equals("changeDateReport"))
                    {
                        // Comes from the permission row itself, so deleting that permission would
                        // make the whole changeDateReport block run again, including its
                        // compositionRate registry insert.
                        changeDateReport = "Y";
                    }
                    else if (r[0].ToString().Equals("bottleOK"))
                    {
                        // Set when the BOTTLE unit exists, which skips the insert that would add a
                        // second one.
                        bottleOK = "Y";
                    }
                    else if (r[0].ToString().Equals("laundary"))
                    {
                        // Only the presence of the laundary row matters, not its value.
                        laundary = "Y";
                    }
                    else if (r[0].ToString().Equals("custBankAcNo"))
                    {
                        // Guards the customers bank columns and the journal3 and saleRemarks
                        // tables, which are all created in one block.
                        custBankAcNo = "Y";
                    }
                    else if (r[0].ToString().Equals("starItemsNo2TaxReport"))
                    {
                        // The stored value '1' is not read; only presence matters.
                        starItemsNo2TaxReport = "Y";
                    }
                    else if(r[0].ToString().Equals("custLogoRowspan"))
                    {
                        // Guards bankifsc, the gstDeclaration registry row and the other entries
                        // written in the custLogoRowspan block.
                        custLogoRowspan = "Y";
                    }
                    else if (r[0].ToString().Equals("itemListQryVer578"))
                    {
                        // If a registry row of this name exists, the menu renaming block is
                        // skipped.
                        itemListQryVer578 = "Y";
                    } else if (r[0].ToString().Equals("restaurent"))
                    {
                        // Unlike most flags, restaurent keeps the stored text. The renaming block
                        // runs only for exactly "1", so "0", "Y" or a missing row all skip it.
                        restaurent = r[1].ToString();
                    }
                    else if (r[0].ToString().Equals("fixedFutor"))
                    {
                        // Guards the caption defaults, the routeId cleanup and the companyName
                        // change.
                        fixedFutor = "Y";
                    }
                    else if (r[0].ToString().Equals("refNo2BillPage"))
                    {
                        // Guards the itemsMaster.expdays column and its fill.
                        refNo2BillPage = "Y";
                    }
                    else if (r[0].ToString().Equals("stockTransferSaOK"))
                    {
                        // Guards the sa columns, the material request entries and the two app
                        // settings updates.
                        stockTransferSaOK = "Y";
                    }
                    else if (r[0].ToString().Equals("waitCursoratCrate"))
                    {
                        // The stored text is copied as is and later passed to the dfQtyInPurchase
                        // app setting; no parsing happens here.
                        waitCursoratCrate = r[1].ToString();
                    }
                    else if (r[0].ToString().Equals("rateAsRateAfterTaxInSp"))
                    {
                        // Likewise copied unchanged and later passed to the estimateOnly app
                        // setting.
                        rateAsRateAfterTaxInSp = r[1].ToString();
                    }
                }
                // Closing here frees the connection's single active result set, so the
                // ExecuteNonQuery calls below can run on the same connection.
                r.Close();

                // Each block below runs only when its marker is missing and writes that marker in
                // the same transaction, so a later run skips it.
                if (showCustOrderNo.Equals(""))
                {
                    // The ALTER runs as its own batch because SQL Server compiles a whole batch
                    // before running it. If the UPDATE below were in the same batch, it would hit
                    // "invalid column name" for custOrderNo and wcompanyId, which don't exist yet
                    // at compile time.
                    query = "alter table salesMaster add custOrderNo varchar(40);alter table attendanceSub add wcompanyId int;"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                    // The registry row and the fills for existing rows run in the second batch,
                    // after the first batch has created the columns. Every existing attendanceSub
                    // row gets wcompanyId 1, and every sales header gets custOrderNo 'NA'.
                    query = "INSERT INTO registrytable values('showCustOrderNo','0');update attendanceSub set wcompanyId=1;update salesMaster set custOrderNo='NA';";
                    // If this batch fails after the ALTER batch succeeded, the exception still
                    // reaches the catch. The rollback then also undoes the ALTER, because it ran
                    // inside the same transaction.
                    cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                }
                if (overTimeHeadId.Equals(""))
                {
                    // A DEFAULT on a nullable column added to a table that already has rows leaves
                    // those rows NULL. That is why laborcost and dailyAvg are set to 0 by the
                    // separate UPDATE that follows.
                    query = "alter table salarymaster add dailyAvg float,wef2 smalldatetime;alter table workorders add laborcost float default 0;"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                    // wef2 gets no fill, so existing salary rows keep NULL there, while laborcost
                    // and dailyAvg start at 0. The marker is stored with the value '5'.
                    query = "update workorders set laborcost=0;update salarymaster set dailyAvg=0;INSERT INTO registrytable values('overTimeHeadId','5');";
                    cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                }
                // This block's marker is the permission row it inserts, not a registry entry, so
                // it is tested through the permissionssParent part of the opening query.
                if (changeDateReport.Equals(""))
                {
                    // The registerId change shares the batch because no later statement in it
                    // refers to dutyRegister.
                    query = "alter table dutyRegister alter column registerId int;";
                    // The new permissionId is the current maximum plus 1. The parent row is then
                    // copied into permissionss with select *, which needs both tables to have the
                    // same column layout.
                    query += "declare @pId smallint;set @pId=(select max(permissionId)+1 from permissionssParent);";
                    // Example: with permissionIds 1 to 41 in the table, @pId becomes 42 and the
                    // new permission is inserted as 42. On an empty table max returns NULL, so
                    // @pId is NULL. The VALUES list names no columns, so its values must follow
                    // the table's column order.
                    query += "insert into permissionssParent values(@pId,'Change Date in Sales Report','Allow to Change Date in Sales Report.  Otherwise Sameday Sales could be Viewed [N for Counter Staff]');";
                    // Copying the same row gives permissionss the same id, name and remark as the
                    // parent table.
                    query += "insert into permissionss select * from permissionssParent where permissionId=@pId;";
                    // compositionRate has no marker of its own. It is inserted only through this
                    // block's guard.
                    query += "INSERT INTO registrytable values('compositionRate','0');";
                    // Both remark updates match the old text exactly, so a second run, or a
                    // database that already has the new text, changes no rows.
                    query += "update permissionssParent set remarks='To VIEW/PRINT/MAIL VAT/GST/TAXES REPORT...' where remarks='To View/Print VAT/Taxes Report..';";
                    query += "update permissionss set remarks='To VIEW/PRINT/MAIL VAT/GST/TAXES REPORT...' where remarks='To View/Print VAT/Taxes Report..';";
                    // Every statement of this block is one batch. If any of them fails,
                    // ExecuteNonQuery throws, and the rollback also removes the new permission, so
                    // the marker and the changes stay together.
                    cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                }
                if (laundary.Equals(""))
                {
                    // The block only seeds laundary with '0', and that row is also its marker.
                    query = "INSERT INTO registrytable values('laundary','0');";
                    cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                }
                if (starItemsNo2TaxReport.Equals(""))
                {
                    // Seeds starItemsNo2TaxReport with '1', which is also its own marker.
                    query = "INSERT INTO registrytable values('starItemsNo2TaxReport','1');";
                    cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                }
                if (custBankAcNo.Equals(""))
                {
                    // As above, the new columns must exist before the batch that updates them is
                    // compiled, so this ALTER runs alone. Only new customers pick up the 'NA'
                    // defaults; existing rows get 'NA' from the UPDATE.
                    query = "alter table customers add bankAcNo varchar(50) default 'NA',bankName varchar(200) default 'NA'"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                    // journal3 holds one employeeId per journalId. add_edit_journal below writes
                    // it, and the journal queries below read it to name the employee.
                    query = "create table journal3(journalId int,employeeId smallint);";
                    query += "update customers set bankAcNo='NA',bankName='NA';";
                    // saleRemarks is created empty, with four nvarchar(400) remark columns keyed
                    // by srcId. Nothing in this method fills it.
                    query += "create table saleRemarks(srcId int,remarks1 nvarchar(400),remarks2 nvarchar(400),remarks3 nvarchar(400),remarks4 nvarchar(400));";
                    // Any error in this batch makes ExecuteNonQuery throw, and the rollback then
                    // removes this marker along with the rest.
                    query += "INSERT INTO registrytable values('custBankAcNo','1');";
                    cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                }
                if (custLogoRowspan.Equals(""))
                {
                    // The declaration text is read from the boldBarCode app setting. Anything
                    // shorter than 10 characters is replaced by the default sentence. If the key
                    // is missing, Length throws and the whole upgrade rolls back.
                    gstDeclaration = System.Configuration.ConfigurationManager.AppSettings["boldBarCode"];
                    // Example: a setting of "Thanks" (6 characters) is replaced by the default
                    // sentence, while any text of 10 or more characters is stored unchanged.
                    gstDeclaration = gstDeclaration.Length < 10 ? "Certified that the particulars given above are true and correct" : gstDeclaration;
                    // bankifsc is added in its own batch so that the next batch can compile the
                    // UPDATE that sets it to 'NA' on existing rows.
                    query = "alter table customers add bankifsc varchar(50) default 'NA'"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                    // After this update every existing customer has bankifsc 'NA', matching what
                    // the DEFAULT gives new rows.
                    query = "update customers set bankifsc='NA';";
                    // custLogoRowspan is seeded with '3', and that row is also this block's
                    // marker.
                    query += "INSERT INTO registrytable values('custLogoRowspan','3');";
                    // If showTaxRatewiseInPrint has no registry row, this update changes nothing
                    // and raises no error.
                    query += "update registrytable set entryvalue='0' where fentry='showTaxRatewiseInPrint';";
                    // receivedBySale is seeded with '0'.
                    query += "INSERT INTO registrytable values('receivedBySale','0');";
                    // Single quotes are doubled to fit the SQL literal, and the N prefix keeps
                    // non-ASCII text.
                    query += "INSERT INTO registrytable values('gstDeclaration',N'" + gstDeclaration.Replace("'", "''") + "');";
                    // Example: a setting of It's correct becomes N'It''s correct' in the batch
                    // text.
                    cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                }
                if (itemListQryVer578.Equals(""))
                {
                    // No itemListQryVer578 marker is written, so this block runs on every call.
                    // The WHERE on the old form names makes a repeat change nothing.
                    query = "update MENUBARparent set formname='Material Issue Report;StockTransferReport;1;issue' where formname='Stock Transfer Report;StockTransferReport;1;issue';";
                    // MENUBARparent names use the ';1;' form with no trailing semicolon, while
                    // MENUBAR rows use ';5;' and end with ';'. Each update therefore has to match
                    // its own table's exact text.
                    query += "update MENUBARparent set formname='Material Return Report;StockTransferReport;1;return' where formname='Stock Transfer Report;StockTransferReport;1;return';";
                    query += "update MENUBAR set formname='Material Issue Report;StockTransferReport;5;issue;' where formname='Stock Transfer Report;StockTransferReport;5;issue;';";
                    query += "update MENUBAR set formname='Material Return Report;StockTransferReport;5;return;' where formname='Stock Transfer Report;StockTransferReport;5;return;';";
                    cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                }
                // This runs on every call while restaurent is "1". It renames the accounts whose
                // ids are stored under loadUnloadChargedId and freightCollectedAcId.
                if(restaurent.Equals("1"))
                {
                    // The subquery must return at most one row. If loadUnloadChargedId has no
                    // registry row, it yields NULL and no account is renamed.
                    query = "update accounts set account='PACKING CHARGES' where accId=(SELECT entryvalue FROM registryTable WHERE fentry='loadUnloadChargedId');";
                    // freightCollectedAcId works the same way for the delivery account.
                    query += "update accounts set account='DELIVERY CHARGES' where accId=(SELECT entryvalue FROM registryTable WHERE fentry='freightCollectedAcId');";
                    cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                }
                if (bottleOK.Equals(""))
                {
                    // The VALUES list gives the name and 'bl' without column names, so they must
                    // line up with the units table's column order.
                    query = "insert into units values('BOTTLE','bl');";
                    cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                }
                if (fixedFutor.Equals(""))
                {
                    // The caption rows seed the labels with English defaults. arabicColumnCap and
                    // lineBreakEng2Arabic start at '0'.
                    query = "INSERT INTO registrytable values('cashBillCaption','CASH BILL');INSERT INTO registrytable values('slNoCaption','S#');";
                    query += "INSERT INTO registrytable values('unitCaption','Unit');INSERT INTO registrytable values('qtyCaption','Qty');";
                    query += "INSERT INTO registrytable values('rateCaption','Rate');INSERT INTO registrytable values('odrQtyCaption','Order Qty');";
                    query += "INSERT INTO registrytable values('totQtyCaption','Total Qty');INSERT INTO registrytable values('arabicColumnCap','0');";
                    query += "INSERT INTO registrytable values('lineBreakEng2Arabic','0');";
                    // Only customers with a NULL routeId are touched; existing route assignments
                    // stay.
                    query += "update customers set routeId=0 where routeId is null;";
                    // companyName is set to varchar(100) in the same batch as the registry
                    // inserts.
                    query += "alter table companies ALTER COLUMN companyName varchar (100);";
                    // fixedFutor's marker is the last statement, so a failure anywhere in the
                    // batch leads to the rollback that removes it too.
                    query += "INSERT INTO registrytable values('fixedFutor','0');";
                    cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                }
                if (stockTransferSaOK.Equals(""))
                {
                    // The sa columns must exist before the inner batch is compiled. An error here
                    // is outside the inner try, so it rolls back the whole upgrade.
                    query = "alter table transfermaster add sa tinyint default 1;alter table receiptmaster add sa tinyint;"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                    // Errors thrown inside this inner try are shown in a message box and not
                    // rethrown. The method then goes on to the procedure steps and the final
                    // commit.
                    try
                    {
                        // Existing transfers and receipts get sa 1. receiptmaster.sa has no
                        // DEFAULT, so later receipt headers get it from add_edit_receiptmaster's
                        // @pSa, which defaults to 1.
                        query = "update transfermaster set sa=1;update receiptmaster set sa=1;";
                        // A locationsparent row keyed materialRequestNo is added with five
                        // positional values.
                        query += "insert into locationsparent values('materialRequestNo','Q100',1,'Material Request Reference No',1);";
                        // Two menu entries are added under Issue-Return, both with permissionId
                        // 170 and with toolbarId and menuBarId '999'. Unlike most inserts here,
                        // this one names its columns.
                        query += "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) ";
                        query += "values('Issue-Return','Material Request',10576,'Material Retquest from Team;StockTransfer;170;request:1','999','999','1',170);";
                        query += "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) ";
                        query += "values('Issue-Return','Request Report',10583,'Request Report;StockTransferReport;1;request','999','999','1',170);";
                        // The marker sits in the same batch as the inserts, so the menu rows and
                        // the marker are applied in one command.
                        query += "INSERT INTO registrytable values('stockTransferSaOK','1');";
                        // If this ExecuteNonQuery throws, control jumps to the inner catch and the
                        // two app setting updates below are skipped.
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                        // These values come from the registry rows read at the start.
                        DbModule.UpdateAppSettings("estimateOnly",rateAsRateAfterTaxInSp);
                        // Example: a registry waitCursoratCrate of "1" is passed as "1"; with no
                        // such row, the initial "0" is passed.
                        DbModule.UpdateAppSettings("dfQtyInPurchase", waitCursoratCrate);
                    }
                    catch (Exception p) { MessageBox.Show(p.Message.ToString()); }
                }
                if (refNo2BillPage.Equals(""))
                {
                    // expdays is added alone so that the UPDATE in the next batch can see it.
                    // Existing items get 0 from that UPDATE, not from the DEFAULT.
                    query = "alter table itemsMaster add expdays smallint default 0;"; cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                    // refNo2BillPage is seeded with '0' in the same batch as the fill, so the
                    // marker appears only with the filled column.
                    cmdT.CommandText = "update itemsMaster set expdays=0;INSERT INTO registrytable values('refNo2BillPage','0');";
                    cmdT.ExecuteNonQuery();
                }

                // When @pSrcId is 0, a header is inserted and its srcId is read back as
                // max(srcId). Otherwise the header is updated and all its receiptSub lines are
                // deleted first, so the caller must add every line again. An edit never changes
                // tt, sa, locationId or entryNo.
                query = "CREATE proc " + docOnline + "add_edit_receiptmaster(@pSrcId INT,@pEntryNo VARCHAR(25),@pDate SMALLDATETIME,@pAmount FLOAT,"
                    + "@pLocationId SMALLINT,@pLmyUserId smallint,@pLmyDateId int,@pRemarks nvarchar(400),@pFromName varchar(50)='NA',@pRateType FLOAT,"
                    + "@pTt char(2),@pViaSrcId INT=0,@pEntryNoName VARCHAR(25)='NA',@pSa tinyint=1) AS declare @pFromId SMALLINT; "
                    + "if @pTt='SR' begin set @pFromId=(select locationId from locationMaster where location=@pfromName); "
                    + " if @pFromId is null set @pFromId=0; end else if @pTt='MR' or @pTt='RQ' begin set @pFromId=(select srcId from workorders where entryNo=@pfromName); end if @pSrcId=0 begin " 
                    + " INSERT INTO receiptmaster(entryNo,fromId,fdate,amount,locationId,lmyuserId,lmydateId,remarks,viaSrcId,rateType,tt,fromName,sa)"
                    + "VALUES (@pEntryNo,@pFromId,@pDate,@pAmount,@pLocationId,@pLmyUserId,@pLmyDateId,@pRemarks,@pViaSrcId,@pRateType,@pTt,@pfromName,@pSa) "
                        + "if @pEntryNoName<>'NA' begin update locations set entryvalue=@pEntryNo where fentry=@pEntryNoName and locationId=@pLocationId end "
                    + "set @pSrcId=(select max(srcId)from receiptMaster) end " 
                    + " else BEGIN  " + "DELETE FROM receiptSub WHERE srcId=@pSrcId " 
                    + " update receiptmaster set fromId=@pFromId,fdate=@pDate,amount=@pAmount,lmyUserId=@pLmyUserId,lmyDateId=@pLmyDateId,"
                    + "remarks=@pRemarks,fromName=@pfromName,rateType=@pRateType,viaSrcId=@pViaSrcId "
                    + "WHERE srcId=@pSrcId END if @pTt='SR' begin update registrytable set entryvalue=@pFromName where fentry='stockReceiptFrom'; end "
                    +"SELECT @pSrcId ";


                // The name and docOnline prefix passed here match the CREATE text below. In the
                // procedure, @pTt 'SR' looks up @pFromName in locationMaster and uses 0 when not
                // found. 'MR' or 'RQ' looks it up as a workorders entryNo, giving NULL when not
                // found, and other types leave fromId NULL. A new header can also advance the
                // locations counter named by @pEntryNoName, and an 'SR' receipt saves @pFromName
                // under stockReceiptFrom. The procedure ends with SELECT @pSrcId, so callers read
                // the id as a scalar.
                checkAndRemoveProc("add_edit_receiptMaster", docOnline);
                // CREATE PROC must be the only statement in its batch, so each procedure text is
                // executed by itself. CREATE also errors if a procedure of that name already
                // exists, so the checkAndRemoveProc call always comes right before it.
                cmdT.CommandText = query; cmdT.ExecuteNonQuery();
                // For any @pTt except 'RQ', stock moves. A @pBatchId of 0 creates a new batch
                // holding the quantity with zero prices and origin 'R'. Otherwise the quantity is
                // added to that batch and its expiry, batch number, origin and srcId are
                // overwritten. Location stock in itemsStock is raised only if a row exists for the
                // product and location.
                query = "CREATE proc " + docOnline + "add_receiptSub_add_edit_itemsBatchStock_add_edit_itemstock(@pSrcId INT,@pProdId INT,@pQuantity FLOAT,@pRate FLOAT,"
                    + "@pSlNo SMALLINT, @pLocationId SMALLINT,@pBatchId INT,@pBatchNo VARCHAR(20),@pExpiryDate SMALLDATETIME,@pTaxRate FLOAT,"
                    +"@pTaxRs FLOAT,@pOrigin char(1)='R',@pTt char(2)='SR') AS IF @pTt <> 'RQ' BEGIN if @pBatchId=0 begin " 
                    +"INSERT INTO itemsBatchStock(prodId,locationId,stockA,batchNo,expiryDate,mrp,sp1,MakerId,discountR,discountW,origin,srcId) "
                    +"VALUES(@pProdId,@pLocationId,@pQuantity,@pBatchNo,@pExpiryDate,0,0,0,0,0,'R',@pSrcId)           "
                    +"set  @pBatchId= (select max(batchId) from itemsBatchStock) end else begin  "
                    +"UPDATE itemsBatchStock SET stockA=stockA+@pQuantity,expiryDate=@pExpiryDate,batchNo=@pBatchNo,origin=@pOrigin,srcId=@pSrcId WHERE batchId=@pBatchId end " 
                    +"UPDATE itemsStock SET stockA=stockA+@pQuantity where prodId=@pProdId AND locationId=@pLocationId END " 
                    +" INSERT INTO receiptSub(srcId,prodId,quantity,rate,slNo,locationId,batchId,taxRate,taxRs) "
                    +"VALUES(@pSrcId,@pProdId,@pQuantity,@pRate,@pSlNo,@pLocationId,@pBatchId,@pTaxRate,@pTaxRs)";

                // Example: receiving 10 into an existing batch whose stockA is 5 leaves stockA at
                // 15 and overwrites its batch number and expiry with the passed values. For @pTt
                // 'RQ' no stock table is touched, yet a receiptSub line is still inserted with
                // @pBatchId as passed. For a new batch, the max(batchId) read right after the
                // insert is the id stored in receiptSub. The INSERT uses the literal 'R' for
                // origin rather than @pOrigin.
                checkAndRemoveProc("add_receiptSub_add_edit_itemsBatchStock_add_edit_itemstock", docOnline);
                // The procedure ends with an INSERT and no SELECT, so callers get no result set
                // from it.
                cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                // Each column is one day's movement for every prodId under the given itemId and
                // igId at one location. Missing subquery rows become 0. Purchases, sales and both
                // return kinds include gift; for example, quantity 10 with gift 2 adds 12.
                query = "CREATE proc " + docOnline + "get_tranQty_Item_on_ItemId_Date_locationId(@pItemId int,@pIgId int,@pDate smalldatetime,@pLocationid smallint)as "
                    + "select CASE WHEN pb2.csPurchase IS NULL THEN 0 ELSE pb2.csPurchase END 'purchase',CASE WHEN fp2.csFinished IS NULL THEN 0 ELSE fp2.csFinished END 'fProduct', "
                    + "CASE WHEN rb2.csReceipt IS NULL THEN 0 ELSE rb2.csReceipt END 'receipt',"
                    + "CASE WHEN mb2.csIssue IS NULL THEN 0 ELSE mb2.csIssue END 'issue', "
                    + "CASE WHEN rw2.csConsumption IS NULL THEN 0 ELSE rw2.csConsumption END 'toMfg',"
                    + "CASE WHEN tb2.csTransfer IS NULL THEN 0 ELSE tb2.csTransfer END 'transfer', "
                    + "CASE WHEN sb2.csSales IS NULL THEN 0 ELSE sb2.csSales END 'sales',"
                    + "CASE WHEN sr2.csSalesReturn IS NULL THEN 0 ELSE sr2.csSalesReturn END 'sReturn', "
                    + "CASE WHEN pr2.csReturn IS NULL THEN 0 ELSE pr2.csReturn END 'pReturn',"
                    + "CASE WHEN mr2.csIssueReturn IS NULL THEN 0 ELSE mr2.csIssueReturn END 'iReturn' "
                    + "FROM itemsMaster im "
                    + "left JOIN (SELECT prodId,sum(quantity+gift) 'csPurchase' from purchasesub where srcId in(select srcId from purchasemaster where locationId=@pLocationId and "
                        +"purchaseDate=@pDate and account<>9)group by prodId)pb2 on im.prodId=pb2.prodId "
                    + "left JOIN (SELECT prodId,sum(quantity) 'csFinished' from finishedProductsSub where srcId in(select srcId from finishedProductsMaster where "
                    +"locationId=@pLocationId and fdate=@pDate)group by prodId)fp2 on im.prodId=fp2.prodId "
                    + "left JOIN (SELECT prodId,sum(quantity) 'csReceipt' from receiptsub where srcId in(select srcId from receiptmaster where locationId=@pLocationId "
                        +"and fdate=@pDate)group by prodId)rb2 on im.prodId=rb2.prodId "
                    + "left JOIN (SELECT prodId,sum(quantity) 'csConsumption' from ConsumptionSub where srcId in(select srcId from consumptionMaster where locationId=@pLocationId and "
                        +"fdate=@pDate)group by  prodId)rw2 on im.prodId=rw2.prodId "
                    + "left JOIN (SELECT prodId,sum(quantity) 'csTransfer' from transfersub where srcId in(select srcId from transfermaster where locationId=@pLocationId and "
                        +"fdate=@pDate)group by  prodId)tb2 on im.prodId=tb2.prodId "
                    + "left JOIN (SELECT prodId,sum(quantity+gift) 'csSales' from salessub where srcId in(select srcId from salesmaster where sa=1 and cancel=0 and "
                    +"locationId=@pLocationId and salesDate=@pDate)group by prodId)sb2 on im.prodId=sb2.prodId "
                    + "left JOIN (SELECT prodId,sum(quantity+gift) 'csSalesReturn' from salesreturnsub where srcId in(select srcId from salesReturnMaster where sa=1 and "
                    +"locationId=@pLocationId and returnDate=@pDate)group by  prodId)sr2 on im.prodId=sr2.prodId "
                    + "left JOIN (SELECT prodId,sum(quantity+gift) 'csReturn' from purreturnsub where srcId in(select srcId from purreturnmaster where locationId=@pLocationId and "
                    +"returnDate=@pDate)group by  prodId)pr2 on im.prodId=pr2.prodId "
                    + "left JOIN (SELECT prodId,sum(quantity) 'csIssue' from materialissuesub where srcId in(select srcId from materialissuemaster where "
                    +"locationId=@pLocationId and fdate=@pDate)group by prodId)mb2 on im.prodId=mb2.prodId "
                    + "left JOIN (SELECT prodId,sum(quantity)'csIssueReturn' from materialreturnsub where srcId in(select srcId from materialreturnmaster where "
                    +"locationId=@pLocationId and fdate=@pDate)group by prodId)mr2 on im.prodId=mr2.prodId "
                    + "where im.itemId=@pItemId and im.igId=@pIgId";

                // The procedure returns one row for each itemsMaster row with the given itemId and
                // igId, and each column is a sum for @pDate only. Purchases skip headers whose
                // account is 9. Sales count only headers with sa 1 and cancel 0, and sales returns
                // count only sa 1 headers; the other movements have no such filter. Example: a
                // product with a receipt of 5 and no issue shows receipt 5 and issue 0.
                checkAndRemoveProc("get_tranQty_Item_on_ItemId_Date_locationId", docOnline);
                cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                // The first UPDATE moves the product to @pNewIgId before any price is
                // recalculated. The tax joins below therefore read the new group's schedule, and
                // reordering these steps would price the product with the old group's tax.
                query = "create PROC " + docOnline + "change_category_in_itemsDetails(@pProdId int,@pNewItemId int,@pNewIgId int,@pChangeRate1from2 char(1)='N',@pChangeRate3from4 char(1)='N') " +
                    "AS update itemsMaster set itemId=@pNewItemId,igId=@pNewIgId WHERE prodId=@pProdId; " +
                    "IF @pChangeRate1from2='Y' " +
                    "BEGIN update im set im.sp1=(100*im.sp2)/(100+ig.salesTax+case when ig.salesTax>5 then 1 else 0 end) from itemsMaster im join " +
                    " (select igId,salesTax from schedulesWef wf join schedules sh on wf.scheduleId=sh.scheduleId " +
                    "WHERE convert(varchar,wf.IgId)+':'+convert(varchar,wef,103) in (select convert(varchar,IgId)+':'+convert(varchar,max(wef),103) from scheduleswef group by igId))ig " +
                    "on im.igId=ig.igId where im.prodId=@pProdId and im.sp2>0; " +
                    "update ib set ib.sp1=(100*ib.sp2)/(100+ig.salesTax+case when ig.salesTax>5 then 1 else 0 end) from itemsSub ib " +
                    "join itemsMaster im on ib.prodid=im.prodId join " +
                    "(select igId,salesTax from schedulesWef wf join schedules sh on wf.scheduleId=sh.scheduleId " +
                    "WHERE convert(varchar,wf.IgId)+':'+convert(varchar,wef,103) in(select convert(varchar,IgId)+':'+convert(varchar,max(wef),103) from scheduleswef group by igId))ig " +
                    "on im.igId=ig.igId where im.prodId=@pProdId and ib.sp2>0; " +

                    "update sb set sb.sp1=(100*sb.sp2)/(100+ig.salesTax+case when ig.salesTax>5 then 1 else 0 end),sb.spw1=(100*sb.spw2)/(100+ig.salesTax+case when ig.salesTax>5 then 1 else 0 end)" +
                    "from itemsbatchstock sb join itemsMaster im on sb.prodid=im.prodId join " +
                    " (select igId,salesTax from schedulesWef wf join schedules sh on wf.scheduleId=sh.scheduleId " +
                    " WHERE convert(varchar,wf.IgId)+':'+convert(varchar,wef,103) in(select convert(varchar,IgId)+':'+convert(varchar,max(wef),103) from scheduleswef group by igId)) ig " +
                    "on im.igId=ig.igId where im.prodId=@pProdId and (sb.sp2>0 or sb.spw2>0) " +
                    "END IF @pChangeRate3from4='Y' " +
                    "BEGIN update im set im.sp3=(100*im.sp4)/(100+ig.salesTax+case when ig.salesTax>5 then 1 else 0 end) from itemsMaster im join " +
                    " (select igId,salesTax from schedulesWef wf join schedules sh on wf.scheduleId=sh.scheduleId " +
                    "WHERE convert(varchar,wf.IgId)+':'+convert(varchar,wef,103) in (select convert(varchar,IgId)+':'+convert(varchar,max(wef),103) from scheduleswef group by igId))ig " +
                    "on im.igId=ig.igId where im.prodId=@pProdId and im.sp4>0; " +
                    "update ib set ib.sp3=(100*ib.sp4)/(100+ig.salesTax+case when ig.salesTax>5 then 1 else 0 end) from itemsSub ib " +
                    "join itemsMaster im on ib.prodid=im.prodId join " +
                    "(select igId,salesTax from schedulesWef wf join schedules sh on wf.scheduleId=sh.scheduleId " +
                    "WHERE convert(varchar,wf.IgId)+':'+convert(varchar,wef,103) in(select convert(varchar,IgId)+':'+convert(varchar,max(wef),103) from scheduleswef group by igId))ig " +
                    "on im.igId=ig.igId where im.prodId=@pProdId and ib.sp3>0; " +

                    "update sb set sb.sp3=(100*sb.sp4)/(100+ig.salesTax+case when ig.salesTax>5 then 1 else 0 end),sb.spw3=(100*sb.spw4)/(100+ig.salesTax+case when ig.salesTax>5 then 1 else 0 end)" +
                    "from itemsbatchstock sb join itemsMaster im on sb.prodid=im.prodId join " +
                    " (select igId,salesTax from schedulesWef wf join schedules sh on wf.scheduleId=sh.scheduleId " +
                    " WHERE convert(varchar,wf.IgId)+':'+convert(varchar,wef,103) in(select convert(varchar,IgId)+':'+convert(varchar,max(wef),103) from scheduleswef group by igId)) ig " +
                    "on im.igId=ig.igId where im.prodId=@pProdId and (sb.sp4>0 or sb.spw4>0) " +
                    "END";



                // Example of the price formula: sp2 118 with a salesTax of 12 gives a divisor of
                // 100+12+1 = 113 and an sp1 of about 104.42. With a salesTax of 5 the extra 1 is
                // not added, so 105 becomes 100. The tax used is the schedule with the latest wef
                // for the group, found by matching igId:wef strings in dd/mm/yyyy form, with no
                // limit on the date. Each update changes only rows whose price tested in its WHERE
                // is above 0, and the 'N' defaults leave all prices as they were.
                checkAndRemoveProc("change_category_in_itemsDetails", docOnline);
                // The two flags are independent, so a caller can recompute the first pair of
                // prices, the second pair, both or neither after the move.
                cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                // There are three branches. A named @pParty returns that one customer with no
                // minimum-balance test and no exclusion of pending requests. A positive
                // @pMinBalance keeps only balances above it. Otherwise every matching customer is
                // listed. All balances count only entries dated strictly before @pDate.
                query="create PROC "+docOnline+"get_creditors_list_for_payment_request(@pDate smalldatetime,@pCsb1 char(1)='L',@pCsb2 char(1)='S', "
                    +"@pCsb3 char(1)='T',@pCsb4 char(1)='D',@pMinBalance float=0,@pParty varchar(100)='NA',@pPrTypeId smallint=1,@pFirmId smallint=1) as "
                    +"if @pParty <>'NA' select 0 'srcId',c.accId,custNo+','+customer 'customer',case when j3.lastPaidOn is null then '' else convert(varchar,j3.lastPaidOn,3) end 'lastPaidOn', "
                    +"ABS(case when j.debitAmount is null then 0 else j.debitAmount end - case when j2.creditAmount is null then 0 else j2.creditAmount end) 'Due', 0 'Payment', "
                    +"case when j.debitAmount<j2.creditAmount then 'Y' else 'N' end 'yn','To be Created' 'fstatus',ct.country,c.currencyId,cy.abvr,cy.exgrate,c.bankAcNo,bankName,bankIfsc "
                    +"from customers c LEFT JOIN currencies cy ON c.currencyId=cy.currencyId "
                    +"LEFT JOIN countries ct ON ct.countryId=c.countryId "
                    +"LEFT JOIN (select j.debitAccId,sum(case when s.currencyId=0 then j.amount else j2.amount end) 'debitAmount' from journal j join sources s on j.srcId=s.srcId "
                    +"left join journal2 j2 on j.journalId=j2.journalId where s.fdate<@pDate group by j.debitAccId)j on c.accId=j.debitAccId "
                    +"LEFT JOIN (select j.creditAccId,sum(case when s.currencyId=0 then j.amount else j2.amount end) 'creditAmount' "
                    +"from journal j join sources s on j.srcId=s.srcId left join journal2 j2 on j.journalId=j2.journalId where s.fdate<@pDate group by j.creditAccId)j2 "
                    +"on c.accId=j2.creditAccId "
                    +"LEFT JOIN (select j.debitAccId,max(s.fdate) 'lastPaidOn' from journal j join sources s on j.srcId=s.srcId where s.fdate<@pDate group by j.debitAccId)j3 "
                    +"on c.accId=j3.debitAccId "
                    +"    where csb in(@pCsb1,@pCsb2,@pCsb3,@pCsb4) AND c.customer=@pParty and c.firmId=@pFirmId else " 
                    +"if @pMinBalance>0 select 0 'srcId',c.accId,custNo+','+customer 'customer',case when j3.lastPaidOn is null then '' else convert(varchar,j3.lastPaidOn,3) end 'lastPaidOn', "
                    +"ABS(case when j.debitAmount is null then 0 else j.debitAmount end - case when j2.creditAmount is null then 0 else j2.creditAmount end) 'Due', 0 'Payment', "
                    +"case when j.debitAmount<j2.creditAmount then 'Y' else 'N' end 'yn','To be Created' 'fstatus',ct.country,c.currencyId,cy.abvr,cy.exgrate,c.bankAcNo,bankName,bankIfsc "
                    +"from customers c LEFT JOIN currencies cy ON c.currencyId=cy.currencyId "
                    +"LEFT JOIN countries ct ON ct.countryId=c.countryId "
                    +"LEFT JOIN (select j.debitAccId,sum(case when s.currencyId=0 then j.amount else j2.amount end) 'debitAmount' from journal j join sources s on j.srcId=s.srcId "
                    +"left join journal2 j2 on j.journalId=j2.journalId where s.fdate<@pDate group by j.debitAccId)j on c.accId=j.debitAccId "
                    +"LEFT JOIN (select j.creditAccId,sum(case when s.currencyId=0 then j.amount else j2.amount end) 'creditAmount' "
                    +"from journal j join sources s on j.srcId=s.srcId left join journal2 j2 on j.journalId=j2.journalId where s.fdate<@pDate group by j.creditAccId)j2 "
                    +"on c.accId=j2.creditAccId "
                    +"LEFT JOIN (select j.debitAccId,max(s.fdate) 'lastPaidOn' from journal j join sources s on j.srcId=s.srcId where s.fdate<@pDate group by j.debitAccId)j3 "
                    +"on c.accId=j3.debitAccId	where c.accId not in(select sb.accId from paymentRequestMaster pm join paymentRequestSub sb on pm.srcId=sb.srcId "
                    +"       where pm.prTypeId=@pPrTypeId and sb.statusId<6) and csb in(@pCsb1,@pCsb2,@pCsb3,@pCsb4) and c.firmId=@pFirmId and abs(case when j.debitAmount is null then 0 "
                    +"else j.debitAmount end -  case when j2.creditAmount is null then 0 else j2.creditAmount end)>@pMinBalance ORDER BY c.csb,c.customer else "
                    +"select 0 'srcId',c.accId,custNo+','+customer 'customer',case when j3.lastPaidOn is null then '' else convert(varchar,j3.lastPaidOn,3) end 'lastPaidOn', "
                    +"ABS(case when j.debitAmount is null then 0 else j.debitAmount end - case when j2.creditAmount is null then 0 else j2.creditAmount end) 'Due', 0 'Payment', "
                    +"case when j.debitAmount<j2.creditAmount then 'Y' else 'N' end 'yn','To be Created' 'fstatus',ct.country,c.currencyId,cy.abvr,cy.exgrate,c.bankAcNo,bankName,bankIfsc "
                    +"from customers c LEFT JOIN currencies cy ON c.currencyId=cy.currencyId "
                    +"LEFT JOIN countries ct ON ct.countryId=c.countryId "
                    +"LEFT JOIN (select j.debitAccId,sum(case when s.currencyId=0 then j.amount else j2.amount end) 'debitAmount' from journal j join sources s on j.srcId=s.srcId "
                    +"left join journal2 j2 on j.journalId=j2.journalId where s.fdate<@pDate group by j.debitAccId)j on c.accId=j.debitAccId "
                    +"LEFT JOIN (select j.creditAccId,sum(case when s.currencyId=0 then j.amount else j2.amount end) 'creditAmount' "
                    +"from journal j join sources s on j.srcId=s.srcId left join journal2 j2 on j.journalId=j2.journalId where s.fdate<@pDate group by j.creditAccId)j2 "
                    +"on c.accId=j2.creditAccId "
                    +"LEFT JOIN (select j.debitAccId,max(s.fdate) 'lastPaidOn' from journal j join sources s on j.srcId=s.srcId where s.fdate<@pDate group by j.debitAccId)j3 "
                    +"on c.accId=j3.debitAccId     where c.accId not in(select sb.accId from paymentRequestMaster pm join paymentRequestSub sb on pm.srcId=sb.srcId  " 
                    +" where pm.prTypeId=@pPrTypeId and sb.statusId<6) and csb in(@pCsb1,@pCsb2,@pCsb3,@pCsb4) and c.firmId=@pFirmId ORDER BY c.csb,c.customer";

                // Example: with debits of 500 and credits of 800 before @pDate, Due is 300 and yn
                // is 'Y'. If either side has no entries, the comparison is unknown and yn is 'N'.
                // Each journal amount counts in base terms when the source's currencyId is 0, and
                // as the entered journal2 amount otherwise. lastPaidOn is the latest debit-side
                // date in dd/mm/yy form, or '' when there is none. Customers must have a csb equal
                // to one of the four passed codes and belong to @pFirmId.
                checkAndRemoveProc("get_creditors_list_for_payment_request", docOnline);
                // The last two branches leave out accounts that already have a line of the same
                // @pPrTypeId with a statusId below 6 in a payment request. srcId 0, Payment 0 and
                // 'To be Created' mark each row as a new request line.
                cmdT.CommandText = query;
                cmdT.ExecuteNonQuery();

                // @pPrTypeId 1 lists creditor lines and 2 lists employee lines; any other value
                // returns no result set. The type 2 branch reuses the column names lastPaidOn, Due
                // and yn so that both types give the same grid shape.
                query = "create PROC " + docOnline + "get_paymentRequestsub_on_srcId(@pDate smalldatetime,@pSrcId int,@pPrTypeId smallint=1,@pFrom smalldatetime=null,@pTo smalldatetime=null)as if @pPrTypeId=1 " 
                    +"	select sb.srcId,sb.accId,c.custNo+','+c.customer 'customer',case when j3.lastPaidOn is null then '' else convert(varchar,j3.lastPaidOn,3) end 'lastPaidOn', "
                    +"	ABS(case when j.debitAmount is null then 0 else j.debitAmount end - case when j2.creditAmount is null then 0 else j2.creditAmount end) 'Due', "
                    +"	sb.amount 'payment',case when j.debitAmount<j2.creditAmount then 'Y' else 'N' end 'yn',st.fstatus,ct.country,c.currencyId,cy.abvr,cy.exgrate,c.bankAcNo,bankName,bankIfsc " 
                    +"	from paymentRequestSub sb join PRStatus st on sb.statusId=st.statusId join customers c on sb.accId=c.accId LEFT JOIN currencies cy ON c.currencyId=cy.currencyId " 
                    +"LEFT JOIN countries ct ON ct.countryId=c.countryId "  
                    +"	LEFT JOIN (select j.debitAccId,sum(case when s.currencyId=0 then j.amount else j2.amount end) 'debitAmount' from journal j join sources s on j.srcId=s.srcId " 
                    +"left join journal2 j2 on j.journalId=j2.journalId where s.fdate<@pDate group by j.debitAccId)j on c.accId=j.debitAccId " 
                    +"	LEFT JOIN (select j.creditAccId,sum(case when s.currencyId=0 then j.amount else j2.amount end) 'creditAmount' " 
                    +"from journal j join sources s on j.srcId=s.srcId left join journal2 j2 on j.journalId=j2.journalId where s.fdate<@pDate group by j.creditAccId)j2 on c.accId=j2.creditAccId " 
                    +"	LEFT JOIN (select j.debitAccId,max(s.fdate) 'lastPaidOn' from journal j join sources s on j.srcId=s.srcId where s.fdate<@pDate group by j.debitAccId)j3 " 
                    +"on c.accId=j3.debitAccId WHERE sb.srcId=@pSrcId else if @pPrTypeId=2 " 
                    +"select sb.srcId,sb.accId,employeeNo+';'+employee+';'+designation 'employee', convert(varchar,CAST(case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) " 
                    +"end AS DECIMAL(4,1))) 'lastPaidOn', (case when am.ful is null then 0 else am.ful end+case when am2.haf is null then 0 else (am2.haf/2.0) end)*case when sm.daynet " 
                    +"is null then 0 else sm.daynet end 'Due', sb.amount 'Payment','Y' 'yn',st.fstatus from paymentRequestSub sb join PRStatus st on sb.statusId=st.statusId " 
                    +"join employees e on sb.accId=e.employeeId join designations d on e.designationId=d.designationId " 
                    +"     left join (select sb.employeeId,count(*) 'ful' from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='P' and " 
                    +"  am.fdate between @pFrom and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId " 
                    +"left join (select sb.employeeId,count(*) 'haf' from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('M','N') and " 
                    +" am.fdate between @pFrom and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId " + "LEFT JOIN" + 
                    "(select sm.smId,case when py.paymt is null then 0 else py.paymt end-case when dn.dedn is null then 0 else dn.dedn end 'daynet' "
                    +"from salaryMaster sm left join" + "(select smId,sum(case when sh.frequencyId=4 then amount/30 when sh.frequencyId=3 then amount/7 else amount end) 'paymt' " 
                    +"    from salarySub sb join salaryHeads sh on sb.shId=sh.shId where sh.payment='Y' group by smId)py on sm.smId=py.smId " 
                    +"left join" +
                     "(select smId,sum(case when sh.frequencyId=4 then amount/30 when sh.frequencyId=3 then amount/7 else amount end) 'dedn' " 
                     + "    from salarySub sb join salaryHeads sh on sb.shId=sh.shId where sh.payment='N' group by smId)dn on sm.smId=dn.smId)sm "
                     +"on e.smId=sm.smId WHERE sb.srcId=@pSrcId";

                // For type 1, the columns match get_creditors_list_for_payment_request, but the
                // rows come from the request's own lines, Payment shows the stored amount and
                // fstatus comes from PRStatus. For type 2, lastPaidOn holds duty days: the count
                // of 'P' days plus half the count of 'M' or 'N' days between @pFrom and @pTo. Due
                // is duty days times the structure's net daily rate. That rate divides heads with
                // frequencyId 4 by 30 and heads with frequencyId 3 by 7, takes other heads as they
                // are, and subtracts payment 'N' heads from payment 'Y' heads.
                checkAndRemoveProc("get_paymentRequestsub_on_srcId", docOnline);
                // Example: 20 'P' days and 3 'M' days give 21.5 duty days. One payment head of
                // 3000 with frequencyId 4 and no deductions gives a rate of 100, so Due is 2150.
                // With the NULL defaults for @pFrom and @pTo, BETWEEN matches nothing, and each
                // employee line shows 0 days and 0 due.
                cmdT.CommandText = query;
                cmdT.ExecuteNonQuery();
                // journal.amount is stored in base terms as @pAmount/@pExgRate. For example, 1000
                // at rate 4 stores 250, and journal2 keeps the entered 1000 and the rate 4. An
                // @pExgRate of 0 raises a divide-by-zero error and the row is not written.
                query = "create PROC " + docOnline + "add_edit_journal(@pJournalId INT=0,@pDebitAccId smallint,@pCreditAccId smallint,@pSrcId int,@pAmount FLOAT,@pSlNo smallint,"
                    + "@pUsarId SMALLINT,@pLocationId SMALLINT,@pOtherAccId SMALLINT=0,@pAccount smallint=1,@pLmyDateId int=0,@pFirmId smallint=0,@pSubFirmId smallint=0,"
                    +"@pCurrencyId smallint=0,@pEmployeeId smallint=0,@pExgRate FLOAT=1) AS  if @pFirmId=0 BEGIN "
                    +"SET @pFirmId=(SELECT entryValue from registryTable where fentry='defaultFirmId') END if @pJournalId=0 BEGIN " 
                    + " INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,account,lmyDateId,firmId,subFirmId) " 
                    + "VALUES (@pDebitAccId,@pCreditAccId,@pSrcId,@pAmount/@pExgRate,@pSlNo,@pUsarId,@pLocationId,@pOtherAccId,@pAccount,@pLmyDateId,@pFirmId,@pSubFirmId) " 
                    + "set @pJournalId=(select max(journalId) from journal); if @pCurrencyId>0 or @pExgRate<>1 begin INSERT INTO journal2 values(@pJournalId,@pAmount,@pExgRate) end " 
                    + "if @pEmployeeId>0 begin INSERT INTO journal3 values(@pJournalId,@pEmployeeId) end END  " 
                    + "ELSE BEGIN  update journal set debitAccId=@pDebitAccId,creditAccId=@pCreditAccId,srcId=@pSrcId,amount=@pAmount/@pExgRate,slNo=@pSlNo,usarId=@pUsarId,  " 
                    + "otherAccId=@pOtherAccId,lmyDateId=@pLmyDateId WHERE journalId=@pJournalId; " 
                    + "delete from journal2 WHERE journalId=@pJournalId;delete from journal3 WHERE journalId=@pJournalId; " 
                    + "if @pCurrencyId>0 or @pExgRate<>1 begin INSERT INTO journal2 values(@pJournalId,@pAmount,@pExgRate) end " 
                    + "if @pEmployeeId>0 begin INSERT INTO journal3 values(@pJournalId,@pEmployeeId) end END SELECT @pJournalId";

                // When @pFirmId is 0, it takes the registry's defaultFirmId. A new journal id is
                // read back as max(journalId) right after the insert. A journal2 row, holding the
                // entered amount and the rate, is written only when @pCurrencyId is above 0 or
                // @pExgRate is not 1. A journal3 row is written only when @pEmployeeId is above 0.
                // An edit rewrites both side tables from scratch and leaves locationId, account,
                // firmId and subFirmId as they were.
                checkAndRemoveProc("add_edit_journal", docOnline);
                // The procedure ends with SELECT @pJournalId, so callers read the new or edited id
                // as a scalar.
                cmdT.CommandText = query;
                cmdT.ExecuteNonQuery();

                // An entry is listed when the account is on the debit, credit or other side. The
                // date range is inclusive at both ends. Rows with a zero debit or credit account
                // are left out, as are rows whose account is outside 1 and @pAccount.
                query = "create proc " + docOnline + "select_journalEntries_on_accId_fromdate(@pAccId INT,@pDate smalldatetime,@pAccount tinyint=1,@pDate2 smalldatetime) AS "
                    + "SELECT j.srcId,convert(varchar,fdate,3) 'date',entryNo,j.debitAccId,d.account 'daccount',j.creditAccId,c.account 'caccount', "
                    +"case when s.currencyId=0 then j.amount else j2.amount end 'amount',entryNo2,s.tt,case when j3.employeeId is null then '[Salesman]' else e.employee end 'employee' "
                    +"FROM journal j INNER JOIN sources s ON j.srcId=s.srcId "
                    + " join accounts d on j.debitAccId=d.accId join accounts c on j.creditAccId=c.accId "
                    +"left join journal2 j2 on j.journalId=j2.journalId "
                    +"left join journal3 j3 on j.journalId=j3.journalId left join employees e on j3.employeeId=e.employeeId "
                    +"WHERE (j.debitAccId=@pAccId OR j.creditAccId=@pAccId OR j.otherAccId=@pAccId) AND ((s.fdate between @pDate and @pDate2) AND j.debitAccId>0 " 
                    +"AND j.creditAccId>0 and j.account in(1,@pAccount)) ORDER BY fdate,srcId,j.slno";

                // Amounts show the entered journal2 amount for sources with a non-zero currencyId
                // and the base amount otherwise, so one list can hold amounts in different
                // currencies. Both accounts are inner joined, so an entry whose debit or credit
                // account is missing from accounts is left out. The date column is in dd/mm/yy
                // form, and rows are ordered by date, source and line number.
                checkAndRemoveProc("select_journalEntries_on_accId_fromdate", docOnline);
                cmdT.CommandText = query;
                cmdT.ExecuteNonQuery();

                // Each account name must match exactly one account. No match yields no rows, and
                // more than one match raises a subquery error. A journal with no journal3 row
                // shows '[Salesman]'.
                query = "create proc " + docOnline + "get_journal_details_on_entryNo_debit_credit_account(@pEntryNo varchar(20),@pDebitAc varchar(75)='CASH', @pCreditAc varchar(75)='CASH',"
                    + "@pOtherAc varchar(75)='CASH',@pTt char(1)) as "
                    + "select CASE WHEN s.fdate is null then convert(varchar,getdate(),103)else convert(varchar,s.fdate,103) end 'Date', "
                    +"case when s.currencyId=0 then j.amount else j2.amount end 'amount',s.srcId,s.entryNo2,case when j3.employeeId is null then '[Salesman]' else e.employee end 'employee' from sources s "
                    +"join journal j on s.srcId=j.srcId " 
                    +"left join journal2 j2 on j.journalId=j2.journalId "
                    +"left join journal3 j3 on j.journalId=j3.journalId left join employees e on j3.employeeId=e.employeeId "
                    +"where s.entryNo=@pEntryNo and s.tt=@pTt and j.debitAccId=(select accId from accounts where account=@pDebitAc) " 
                    +"and  j.creditAccId=(select accId from accounts where account=@pCreditAc) and j.otherAccId=(select accId from accounts where account=@pOtherAc)";

                // All three account names default to 'CASH'. A caller that passes only the entry
                // number and type therefore matches journals whose debit, credit and other
                // accounts are all the CASH account. The Date column falls back to today's date in
                // dd/mm/yyyy form when the source has no fdate. Amounts follow the same base or
                // journal2 rule as the journal lists above.
                checkAndRemoveProc("get_journal_details_on_entryNo_debit_credit_account", docOnline);
                cmdT.CommandText = query;
                cmdT.ExecuteNonQuery();

                // An insert records @pLmyUserId as both creator and last user. An edit deletes the
                // structure's salarySub lines, so the caller must add them again.
                query = "create proc " + docOnline + "add_edit_salaryMaster(@pSmId int,@pWef smalldatetime,@pEmployeeId smallint,@pLmyUserid smallint,@pLmydateId int,"
                    + "@pDailyAvg float=0,@pActive char(1)='Y') as if @pSmId=0 BEGIN INSERT INTO salaryMaster(wef,employeeId,cyUserId,lmyUserId,lmydateId,dailyAvg) " 
                    + "VALUES(@pWef,@pEmployeeId,@pLmyUserId,@pLmyUserId,@pLmydateId,@pDailyAvg) set @pSmId=(select max(smId) from salaryMaster) END ELSE BEGIN "
                    +"DELETE FROM salarySub where smId=@pSmId UPDATE salaryMaster set wef=@pWef,employeeId=@pEmployeeId,lmyUserid=@pLmyUserid,"
                    +"lmydateId=@pLmydateId,dailyAvg=@pDailyAvg where smId=@pSmId END "
                    +"if @pActive='Y' begin update employees set smId=@pSmId where employeeId=@pEmployeeId end SELECT @pSmId";

                // With @pActive 'Y', the employee's smId is pointed at this structure. With any
                // other value, the structure is saved but the employee keeps its previous smId. An
                // edit leaves cyUserId unchanged. A new id is read back as max(smId) after the
                // insert, and the procedure ends with SELECT @pSmId.
                checkAndRemoveProc("add_edit_salaryMaster", docOnline);
                cmdT.CommandText = query;
                cmdT.ExecuteNonQuery();

                // Rows are newest first. @pDc 2 formats to 2 decimals and any other value to 3.
                // Gross sums heads with payment 'Y', and deductions sum heads with payment 'N'. A
                // structure with no payment heads shows NULL gross and NULL net.
                query = "create proc " + docOnline + "get_salaryMaster_on_employeeId(@pEmployeeId smallint,@pDc tinyint=2) AS select 0 'S#',sm.smId,convert(varchar,wef,103) 'W.e.f', "
                    +"case when @pDc=2 then convert(varchar,CAST(pmt.grossSalary AS DECIMAL(12,2))) else convert(varchar,CAST(pmt.grossSalary AS DECIMAL(12,3))) end 'Gross Salary', "
                    +"case when @pDc=2 then convert(varchar,CAST(case when ddn.deductions is null then 0 else ddn.deductions end AS DECIMAL(12,2))) else "
                    +"convert(varchar,CAST(case when ddn.deductions is null then 0 else ddn.deductions end AS DECIMAL(12,3))) end 'Total Deductions', "
                    +"case when @pDc=2 then convert(varchar,CAST(pmt.grossSalary-case when ddn.deductions is null then 0 else ddn.deductions end AS DECIMAL(12,2)))" 
                    +" else convert(varchar,CAST(pmt.grossSalary-case when ddn.deductions is null then 0 else ddn.deductions end AS DECIMAL(12,3))) end 'Net Salary', sm.lmyDateId,e.employee 'Data Entry',sm.Closed,e2.smId 'currentSmId', "
                    +"case when @pDc=2 then convert(varchar,CAST(sm.dailyAvg AS DECIMAL(12,2))) else convert(varchar,CAST(sm.dailyAvg AS DECIMAL(12,3))) end 'Daily Avg' "
                    +"FROM salaryMaster sm join users u on sm.lmyUserId=u.userId join employees e on u.accId=e.employeeId "
                    + " join employees e2 on sm.employeeId=e2.employeeId "
                    +"left join (select smId,sum(amount) 'grossSalary' from salarySub sb join salaryHeads sh on sb.shId=sh.shId " 
                    +"  where payment='Y' GROUP BY smId)pmt on sm.smId=pmt.smId "
                    
                    +"left join (select smId,sum(amount) 'deductions' from salarySub sb join salaryHeads sh on sb.shId=sh.shId where payment='N' GROUP BY smId) ddn " 
                    +"on sm.smId=ddn.smId " 
                    +" WHERE sm.employeeId=@pEmployeeId order by wef desc";

                // Example: gross 15000 and deductions 1200 with @pDc 2 give '15000.00', '1200.00'
                // and a Net Salary of '13800.00'. Data Entry is the employee linked through
                // users.accId to the last modifying user. Both of those joins are inner, so a
                // structure whose lmyUserId has no matching user or employee is not listed.
                // currentSmId is the employee's active smId, so the row whose smId equals it is
                // the current structure.
                checkAndRemoveProc("get_salaryMaster_on_employeeId", docOnline);
                cmdT.CommandText = query;
                cmdT.ExecuteNonQuery();

                // When @pWoCyId1 is 0, the range runs from 0 to 99999 and so takes every work
                // company in that range. Otherwise it is one company. This user's temporary slip
                // rows are cleared before the list is built.
                query = "create proc " + docOnline + "get_salaryMaster_for_slip_MonthYear(@pMonthYear varchar(25),@pWoCyId1 int,@pTo smalldatetime,@pType char(1),@pEntry varchar(50)='NA',@pUsarId smallint) " +
                    
                    "AS declare @pWoCyId2 int;if @pWoCyId1=0 set @pWoCyId2=99999 else set @pWoCyId2=@pWoCyId1; delete from salarySlipSubTemp where usarId=@pUsarId;" +
                    "delete from salarySlipSub2Temp where usarId=@pUsarId " +
                    "IF @pType='L' or @pType='S' select 0 'S#',e.smId,'' '[Y/N]',e.employeeId,'NA' 'Rate Wef', employeeNo 'Emp#',e.employee+ case when e.lastName='NA' then '' Else ' '+ e.lastName End+';'+designation 'Name', " +
                    "case when e.paidUpto=convert(smalldatetime,'2010-01-01') then convert(varchar,e.salarywef,103) else convert(varchar,e.paidUpto+1,103) end 'Wef', " +
                    "'0.00' 'Gross Salary','0.00' 'Total Deductions','0.00' 'Net Salary', convert(varchar,CAST(case when am0.dir is null then 0 else am0.dir end+case when am.ful is null then 0 else am.ful end+case when am2.haf is null " +
                    "then 0 else (am2.haf/2.0) end AS DECIMAL(4,1))) 'Duty', CAST(case when am3.ot is null then 0 else am3.ot end AS DECIMAL(4,1)) 'Over Time',0 'Leave',0 'Absent',d.ftype " +

                    "FROM employees e JOIN designations d ON e.designationId=d.designationId " + "JOIN departments dt on e.deptId=dt.deptId JOIN divisions dv on dt.divisionId=dv.divisionId " +

                    "left join (select sb.employeeId,sum(present2) 'dir'    " +
                    "from attendanceSub sb join attendanceMaster am on sb.amId=am.amId join employees e on e.employeeId=sb.employeeId where present='X' and  " +
                    "am.fdate between case when e.paidUpto=convert(smalldatetime,'2010-01-01') then e.salarywef else e.paidUpto+1 end and @pTo group by sb.employeeId)am0 on e.employeeId=am0.employeeId " +

                    "LEFT JOIN (select sb.employeeId,count(*) 'ful'  " +
                    "from attendanceSub sb join attendanceMaster am on sb.amId=am.amId join employees e on e.employeeId=sb.employeeId where present='P' and  " +
                    "am.fdate between case when e.paidUpto=convert(smalldatetime,'2010-01-01') then e.salarywef else e.paidUpto+1 end  and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId " +
                    "LEFT JOIN (select sb.employeeId,count(*) 'haf'   " +
                    "	  from attendanceSub sb join attendanceMaster am on sb.amId=am.amId join employees e on e.employeeId=sb.employeeId where present in('M','N') and  " +
                    "	  am.fdate between case when e.paidUpto=convert(smalldatetime,'2010-01-01') then e.salarywef else e.paidUpto+1 end     and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId " +

                    "LEFT JOIN (select sb.employeeId,sum(overtime) 'ot'  " +
                    "	  from attendanceSub sb join attendanceMaster am on sb.amId=am.amId join employees e on e.employeeId=sb.employeeId where present<>'A' and  " +
                    "	  am.fdate between case when e.paidUpto=convert(smalldatetime,'2010-01-01') then e.salarywef else e.paidUpto+1 end     and @pTo group by sb.employeeId)am3 on e.employeeId=am3.employeeId " +

                    "WHERE e.designationId IN(select designationId from designations where ftype=@pType) and e.payroll='Y' " +
                    "    AND e.wcompanyId between @pWoCyId1 and @pWoCyId2 and e.employeeId NOT IN(select sb.employeeId from salarySlipSub " +
                    "   sb join salarySlipMaster sm on sb.srcId=sm.srcId where sm.monthYear=@pMonthYear and sm.statusId<>6) AND e.joiningDate<=@pTo " +
                    "order by dv.slNo,dt.slNo,d.dpNo,e.slNo " +
                    "ELSE IF @pType='D' select 0 'S#',e.smId,'' '[Y/N]',e.employeeId,'NA' 'Rate Wef', employeeNo 'Emp#',e.employee+ case when e.lastName='NA' then '' Else ' '+ e.lastName End+';'+designation 'Name', " +
                    "case when e.paidUpto=convert(smalldatetime,'2010-01-01') then convert(varchar,e.salarywef,103) else convert(varchar,e.paidUpto+1,103) end 'Wef', " +
                    "'0.00' 'Gross Salary','0.00' 'Total Deductions','0.00' 'Net Salary'," +
                    "convert(varchar,CAST(case when am0.dir is null then 0 else am0.dir end+case when am.ful is null then 0 else am.ful end+case when am2.haf is null " +
                    "then 0 else (am2.haf/2.0) end AS DECIMAL(4,1))) 'Duty', CAST(case when am3.ot is null then 0 else am3.ot end AS DECIMAL(4,1)) 'Over Time',0 'Leave',0 'Absent',d.ftype" +
                    " FROM employees e JOIN designations d ON e.designationId=d.designationId " +
                    "JOIN departments dt on e.deptId=dt.deptId JOIN divisions dv on dt.divisionId=dv.divisionId " +

                    " left join (select sb.employeeId,sum(present2) 'dir'      from attendanceSub sb join attendanceMaster am on sb.amId=am.amId join employees e on e.employeeId=sb.employeeId where present='X' and    " +
                    "am.fdate between case when e.paidUpto=convert(smalldatetime,'2010-01-01') then e.salarywef else e.paidUpto+1 end and @pTo group by sb.employeeId)am0 on e.employeeId=am0.employeeId " +
                    "LEFT JOIN (select sb.employeeId,count(*) 'ful'  " +
                    "from attendanceSub sb join attendanceMaster am on sb.amId=am.amId join employees e on e.employeeId=sb.employeeId where present='P' and  " +
                    "am.fdate between case when e.paidUpto=convert(smalldatetime,'2010-01-01') then e.salarywef else e.paidUpto+1 end and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId " +
                    "   LEFT JOIN (select sb.employeeId,count(*) 'haf'        from attendanceSub sb join attendanceMaster am on sb.amId=am.amId join employees e on e.employeeId=sb.employeeId where present in('M','N') and      " +
                    "am.fdate between case when e.paidUpto=convert(smalldatetime,'2010-01-01') then e.salarywef else e.paidUpto+1 end and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId " +
                    "   LEFT JOIN (select sb.employeeId,sum(overtime) 'ot'   " +
                    "	  from attendanceSub sb join attendanceMaster am on sb.amId=am.amId join employees e on e.employeeId=sb.employeeId where present<>'A' and  " +
                    "	  am.fdate between case when e.paidUpto=convert(smalldatetime,'2010-01-01') then e.salarywef else e.paidUpto+1 end and @pTo group by sb.employeeId)am3 on e.employeeId=am3.employeeId " +

                    "   WHERE e.designationId=(select designationId from designations where designation=@pEntry) and e.payroll='Y'      " +
                    "   AND e.wcompanyId between @pWoCyId1 and  @pWoCyId2 and e.employeeId NOT IN (select sb.employeeId from salarySlipSub   " +
                    "sb join salarySlipMaster sm on sb.srcId=sm.srcId where sm.monthYear=@pMonthYear)  AND e.joiningDate<=@pTo " +
                    "order by dv.slNo,dt.slNo,e.slNo " +

                    " ELSE IF @pType='E'  select 0 'S#',e.smId,'' '[Y/N]',e.employeeId,'NA' 'Rate Wef', employeeNo 'Emp#',e.employee+ case when e.lastName='NA' then '' Else ' '+ e.lastName End+';'+designation 'Name', " +
                    " case when e.paidUpto=convert(smalldatetime,'2010-01-01') then convert(varchar,e.salarywef,103) else convert(varchar,e.paidUpto+1,103) end 'Wef', " +
                    " '0.00' 'Gross Salary','0.00' 'Total Deductions','0.00' 'Net Salary'," +
                    " convert(varchar,CAST(case when am0.dir is null then 0 else am0.dir end+case when am.ful is null then 0 else am.ful end+case when am2.haf is null " +
                    " then 0 else (am2.haf/2.0) end AS DECIMAL(4,1))) 'Duty', CAST(case when am3.ot is null then 0 else am3.ot end AS DECIMAL(4,1)) 'Over Time',0 'Leave',0 'Absent',d.ftype " +

                    " FROM employees e JOIN designations d ON e.designationId=d.designationId " +
                    " JOIN departments dt on e.deptId=dt.deptId JOIN divisions dv on dt.divisionId=dv.divisionId " +

                    " left join (select sb.employeeId,sum(present2) 'dir'      from attendanceSub sb join attendanceMaster am on sb.amId=am.amId join employees e on e.employeeId=sb.employeeId where present='X' and     " +
                    "am.fdate between case when e.paidUpto=convert(smalldatetime,'2010-01-01') then e.salarywef else e.paidUpto+1 end and @pTo group by sb.employeeId)am0 on e.employeeId=am0.employeeId " +
                    " LEFT JOIN (select sb.employeeId,count(*) 'ful'   " +
                    " from attendanceSub sb join attendanceMaster am on sb.amId=am.amId join employees e on e.employeeId=sb.employeeId where present='P' and  " +
                    " am.fdate between case when e.paidUpto=convert(smalldatetime,'2010-01-01') then e.salarywef else e.paidUpto+1 end and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId " +
                    " LEFT JOIN (select sb.employeeId,count(*) 'haf'   " +
                    " from attendanceSub sb join attendanceMaster am on sb.amId=am.amId join employees e on e.employeeId=sb.employeeId where present in('M','N') and  " +
                    "am.fdate between case when e.paidUpto=convert(smalldatetime,'2010-01-01') then e.salarywef else e.paidUpto+1 end and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId " +
                    " LEFT JOIN (select sb.employeeId,sum(overtime) 'ot'   " +
                    " from attendanceSub sb join attendanceMaster am on sb.amId=am.amId join employees e on e.employeeId=sb.employeeId where present<>'A' and   " +
                    "am.fdate between case when e.paidUpto=convert(smalldatetime,'2010-01-01') then e.salarywef else e.paidUpto+1 end and @pTo group by sb.employeeId)am3 on e.employeeId=am3.employeeId " +

                    " WHERE e.employeeNo=@pEntry and e.payroll='Y' AND e.wcompanyId between @pWoCyId1 and @pWoCyId2 and e.employeeId NOT IN (select sb.employeeId from salarySlipSub sb join salarySlipMaster sm on sb.srcId=sm.srcId where sm.monthYear=@pMonthYear) " +
                    " AND e.joiningDate<=@pTo";

                // The slip period runs from salarywef, while paidUpto still holds the fixed date
                // literal in the code, or otherwise from the day after paidUpto, up to @pTo. Duty
                // adds the summed present2 of 'X' rows, the count of 'P' rows and half the count
                // of 'M' or 'N' rows. Over Time sums overtime on rows not marked 'A'. Example: a
                // present2 total of 1.5, 20 'P' days and 2 'M' days give a Duty of 22.5.
                checkAndRemoveProc("get_salaryMaster_for_slip_MonthYear", docOnline);
                // 'L' or 'S' selects by designation ftype and skips employees holding a slip for
                // @pMonthYear unless that slip's status is 6. 'D' selects one designation by name
                // and 'E' one employeeNo, and both skip any slip for the month whatever its
                // status. Every branch needs payroll 'Y' and a joining date on or before @pTo. The
                // salary columns start as the text '0.00'.
                cmdT.CommandText = query;
                // The temporary slip rows for @pUsarId are deleted even when @pType matches no
                // branch, and in that case no result set is returned.
                cmdT.ExecuteNonQuery();

                // This uses ALTER rather than CREATE, so delete_locations_details must already
                // exist. The stock, opening stock and shelf rows for the location are removed
                // before its locations and locationMaster rows.
                query = "alter PROC " + docOnline + "delete_locations_details(@pLocationId smallint) AS " +
                    "DELETE FROM itemsStock WHERE locationId=@pLocationId;" +
                    "DELETE FROM itemsBatchStock WHERE locationId=@pLocationId; " +
                    "DELETE FROM itemsopStock WHERE locationId=@pLocationId;" +
                    "DELETE FROM itemsShelfLocations WHERE locationId=@pLocationId; " +
                    "DELETE FROM locations WHERE locationId=@pLocationId;" +
                    "DELETE FROM locationMaster WHERE locationId=@pLocationId;";
                // Unlike the CREATE steps, no checkAndRemoveProc call comes first. If the
                // procedure is missing, ALTER fails and the catch rolls back the whole upgrade.
                cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                // 'D' selects by designation name, 'E' by supervisor name, and 'S' or 'L' by
                // designation ftype. The default 'N' matches no branch and returns no result set.
                // Present shows present2 as text when it is not '0'; otherwise it shows the code.
                query="create proc "+docOnline+"get_employees_list_for_attendance(@pType char(1)='N',@pEntry Varchar(70),@pWoCyId1 int,@pFrom smalldatetime,"
                    +"@pTo smalldatetime,@pToDay smalldatetime) as declare @pWoCyId2 int;if @pWoCyId1=0 set @pWoCyId2=99999 else set @pWoCyId2=@pWoCyId1; " +
                    "IF @pType='D' select e.slNo 'S#',e.employeeId,employeeNo 'Emp#',employee 'Name',d.Designation,am4.present 'Present [P/A/M/N]',am4.overtime 'Over Time', " +
                    "convert(varchar,CAST(case when am0.dir is null then 0 else am0.dir end+case when am.ful is null then 0 else am.ful end+case when am2.haf is null " +
                    "   then 0 else (am2.haf/2.0) end AS DECIMAL(4,1))) 'Duty Total',  CAST(case when am3.ot is null then 0 else am3.ot end AS DECIMAL(4,1)) 'O/T Total',case when am4.wId is not null then am4.wcompany else wc.wcompany end 'W/Company', st.statuse 'Status',d.dpNo,am4.amId,case when am4.wId is not null then am4.wcompany else wc.wcompany end,case when am4.wId is not null then am4.wId else e.wcompanyId end 'wcompanyId' from employees e " +
                    "join empStatus st on e.statusId=st.statusId " +
                    "join designations d on " +
                    "    e.designationId=d.designationId join (select wcompanyId 'wId',company 'wcompany' from woCompanies union select srcId 'wId',entryNo 'wcompany' " +
                    " from workOrders)wc on e.wcompanyId= wc.wId left join (select sb.employeeId,sum(present2) 'dir' from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='X' AND  " +
                    "am.fdate between @pFrom and @pTo group by sb.employeeId)am0 on e.employeeId=am0.employeeId " +
                    "left join (select sb.employeeId,count(*) 'ful' " +
                    "from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='P' and  " +
                    "am.fdate between @pFrom and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId " +
                    "left join (select sb.employeeId,count(*) 'haf' from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('M','N') and  " +
                    "am.fdate between @pFrom and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId left join " +
                    "   (select sb.employeeId,sum(overtime) 'ot' from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present<>'A' and  " +
                    "am.fdate between @pFrom and @pTo group by sb.employeeId)am3 on e.employeeId=am3.employeeId left join " +
                    "   (select sb.employeeId,case when present2='0' then present else convert(varchar,present2) end 'present'," +
                    " overtime,sb.amId,sb.wcompanyId 'wId',wc.wcompany from attendanceSub sb join attendanceMaster am on sb.amId=am.amId " +
                    "left join(select wcompanyId 'wId',company 'wcompany' from woCompanies union " +
                    " select srcId 'wId',entryNo 'wcompany' from workOrders)wc on sb.wcompanyId=wc.wId where am.fdate=@pToDay)am4 on e.employeeId=am4.employeeId " +
                    " where e.designationId=(select designationId from designations where designation=@pEntry) and e.wcompanyId between @pWoCyId1 and @pWoCyId2 and e.payroll='Y' order by d.dpNo,e.slNo " +
                    "ELSE IF @pType='E' select e.slNo 'S#',e.employeeId,employeeNo 'Emp#',employee 'Name',d.Designation,am4.present 'Present [P/A/M/N]',am4.overtime 'Over Time',case when wc.company is null then wo.entryNo else wc.company end 'W/Company', " +
                    "convert(varchar,CAST(case when am0.dir is null then 0 else am0.dir end+case when am.ful is null then 0 else am.ful end+case when am2.haf is null " +
                    "then 0 else (am2.haf/2.0) end AS DECIMAL(4,1))) 'Duty Total', CAST(case when am3.ot is null then 0 else am3.ot end AS DECIMAL(4,1)) 'O/T Total',st.statuse 'Status',d.dpNo,am4.amId,case when wc.company is null then wo.entryNo else wc.company end,e.wcompanyId from employees e  " +
                    "join empStatus st on e.statusId=st.statusId " +
                    "join designations d on e.designationId=d.designationId  " +
                    "left join woCompanies wc on e.wcompanyId=wc.wcompanyId " +
                    "left join workOrders wo on e.wcompanyId=wo.srcId " +
                    "left join (select sb.employeeId,sum(present2) 'dir' from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='X' and    " +
                    "	am.fdate between @pFrom and @pTo group by sb.employeeId)am0 on e.employeeId=am0.employeeId  " +
                    "left join (select sb.employeeId,count(*) 'ful' from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='P' and     " +
                    "	am.fdate between @pFrom and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId  " +
                    "left join (select sb.employeeId,count(*) 'haf' from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('M','N') and   " +
                    "	am.fdate between @pFrom and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId  " +
                    "left join (select sb.employeeId,sum(overtime) 'ot' from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present<>'A' and    " +
                    "	am.fdate between @pFrom and @pTo group by sb.employeeId)am3 on e.employeeId=am3.employeeId " +
                    "left join (select sb.employeeId,case when present2='0' then present else convert(varchar,present2) end 'present',overtime,sb.amId " +
                    "  from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where am.fdate=@pToDay)am4 on e.employeeId=am4.employeeId " +
                    "where e.superVisorId=(select employeeId from employees where employee=@pEntry) and e.wcompanyId between @pWoCyId1 and @pWoCyId2 and e.payroll='Y' order by d.dpNo,e.slNo " +
                    "ELSE IF @pType='S' OR @pType='L' select e.slNo 'S#',e.employeeId,employeeNo 'Emp#',employee 'Name',d.Designation,am4.present 'Present [P/A/M/N]',am4.overtime 'Over Time',case when wc.company is null then wo.entryNo else wc.company end 'W/Company', " +
                    "convert(varchar,CAST(case when am0.dir is null then 0 else am0.dir end+case when am.ful is null then 0 else am.ful end+case when am2.haf is null " +
                    "then 0 else (am2.haf/2.0) end AS DECIMAL(4,1))) 'Duty Total', CAST(case when am3.ot is null then 0 else am3.ot end AS DECIMAL(4,1)) 'O/T Total',st.statuse 'Status',d.dpNo,am4.amId,case when wc.company is null then wo.entryNo else wc.company end,e.wcompanyId from employees e  " +
                    "join empStatus st on e.statusId=st.statusId " +
                    "join designations d on e.designationId=d.designationId  " +
                    "left join woCompanies wc on e.wcompanyId=wc.wcompanyId " +
                    "left join workOrders wo on e.wcompanyId=wo.srcId " +
                    "left join (select sb.employeeId,sum(present2) 'dir' from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='X' and   " +
                    "   am.fdate between @pFrom and @pTo group by sb.employeeId)am0 on e.employeeId=am0.employeeId " +
                    "left join (select sb.employeeId,count(*) 'ful' from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present='P' and    " +
                    "	am.fdate between @pFrom and @pTo group by sb.employeeId)am on e.employeeId=am.employeeId  " +
                    "left join (select sb.employeeId,count(*) 'haf' from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present in('M','N') and    " +
                    "	am.fdate between @pFrom and @pTo group by sb.employeeId)am2 on e.employeeId=am2.employeeId " +
                    "left join (select sb.employeeId,sum(overtime) 'ot' from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where present<>'A' and    " +
                    "	am.fdate between @pFrom and @pTo group by sb.employeeId)am3 on e.employeeId=am3.employeeId " +
                    "left join (select sb.employeeId,case when present2='0' then present else convert(varchar,present2) end 'present',overtime,sb.amId " +
                    "from attendanceSub sb join attendanceMaster am on sb.amId=am.amId where am.fdate=@pToDay)am4 on e.employeeId=am4.employeeId " +
                    "where e.designationId IN(select designationId from designations where ftype=@pType) and e.wcompanyId between @pWoCyId1 and @pWoCyId2 and e.payroll='Y' " +
                    "order by d.dpNo,e.slNo;";
                // In each branch, the duty and overtime totals follow the same rules as the slip
                // list, but over @pFrom to @pTo. The Present and Over Time columns come from the
                // employee's attendance on @pToDay and are NULL when no entry exists. Only payroll
                // 'Y' employees in the work-company range are listed, ordered by dpNo and then
                // slNo.
                checkAndRemoveProc("get_employees_list_for_attendance", docOnline);
                // In the 'D' branch, the work company is an inner join on the union of woCompanies
                // and workOrders, so employees whose wcompanyId matches neither are dropped.
                // There, a company from today's entry takes priority over the employee's own. The
                // 'E', 'S' and 'L' branches left join both tables and show the work order's
                // entryNo when no company matches.
                cmdT.CommandText = query;
                cmdT.ExecuteNonQuery();

                // When @pWcompanyId is 0, it is resolved by name from woCompanies or workOrders.
                // That union has to return at most one row, or the SET raises an error.
                query = "create PROC " + docOnline + "add_edit_attendanceSub(@pAmId int,@pEmployeeId smallint," +
                    "@pPresent char(1),@pOverTime float,@pDate smalldatetime,@pPresent2 float=0,@pWcompany varchar(50),@pWcompanyId int=0) as " +
                    "if @pWcompanyId=0 begin set @pWcompanyId=(select wcompanyId from woCompanies where company=@pWcompany union select srcId from workOrders where entryNo=@pWcompany) end " +
                    "insert into attendanceSub(amId,employeeId,present,overtime,present2,wcompanyId) values(@pAmId,@pEmployeeId,@pPresent,@pOverTime,@pPresent2,@pWcompanyId) " +
                    "update employees set wcompanyId=@pWcompanyId where employeeId=@pEmployeeId " +
                    "declare @pEntries smallint;set @pEntries=(select count(*) from attendanceSub where amId in(select amId from attendanceMaster where " +
                    "fdate=@pDate) and employeeId=@pEmployeeId)  if @pEntries>1 or @pWcompanyId=0 or @pWcompanyId is null select 'N' else select 'Y'";

                // Each call inserts a new attendanceSub row and updates none, so a repeat call for
                // the same day adds a second row. The employee's wcompanyId is overwritten with
                // the resolved id on every call. The result is 'N' when the employee now has more
                // than one row for @pDate or the company could not be resolved, and 'Y' otherwise;
                // the row stays inserted either way. Example: the second call for one employee on
                // one day counts 2 and returns 'N'.
                checkAndRemoveProc("add_edit_attendanceSub", docOnline);
                cmdT.CommandText = query;
                cmdT.ExecuteNonQuery();

                // @pWSale is read from the sales header once. When it is 'Y', line amounts divide
                // quantity by ruRatio before multiplying by rate.
                query = "create PROC " + docOnline + "select_salesSubDetails_on_SrcId_locationId_report(@pSrcId INT,@plocationId smallint,@pDc TINYINT,"
                    +"@pDate smalldatetime,@pDnSrcId INT=0,@pAkount TINYINT=0) AS " +
                    " declare @pWSale char(1);set @pWSale=(select wSale from salesMaster WHERE srcId=@pSrcId) " +
                    "SELECT slNo 'S#',cm.code 'ComCode',igCode+CONVERT(VARCHAR(10),im.itemId) 'ProdCode', " +
                    "CASE WHEN pb.utt='W' THEN quantity/ruRatio ELSE quantity END 'Quantity', case when @pDc=2 then convert(varchar,CAST(pb.rate AS DECIMAL(12,2))) else convert(varchar,CAST(pb.rate AS DECIMAL(12,3))) end 'Rate', " +
                    "ibk.batchNo 'BatchNo',substring(CONVERT(varchar,ibk.expiryDate,3),4,5) 'Expiry', case when @pDc=2 then convert(varchar,CAST(pb.discountRs AS DECIMAL(12,2))) else convert(varchar,CAST(pb.discountRs AS DECIMAL(12,3))) end 'DiscountRs', " +
                    "case when @pDc=2 then convert(varchar,CAST(taxRs AS DECIMAL(12,2))) else convert(varchar,CAST(taxRs AS DECIMAL(12,3))) end 'TaxRs', case when @pDc=2 then convert(varchar,CAST(pb.exciseDutyRs AS DECIMAL(12,2))) else convert(varchar,CAST(pb.exciseDutyRs AS DECIMAL(12,3))) end 'EDutyRs', " +
                    "CASE WHEN @pWSale='Y' THEN case when @pDc=2 then convert(varchar,CAST(((Quantity/ruRatio)*pb.rate)-pb.discountRs+pb.taxRs+pb.exciseDutyRs AS DECIMAL(12,2))) else convert(varchar,CAST(((Quantity/ruRatio)*pb.rate)-pb.discountRs+pb.taxRs+pb.exciseDutyRs AS DECIMAL(12,3))) end " +
                    " ELSE case when @pDc=2 then convert(varchar,CAST(((Quantity)*pb.rate)-pb.discountRs+pb.taxRs+pb.exciseDutyRs AS DECIMAL(12,2))) " +
                    " else convert(varchar,CAST(((Quantity)*pb.rate)-pb.discountRs+pb.taxRs+pb.exciseDutyRs AS DECIMAL(12,3))) end END 'Amount', " +
                    "CASE when pb.batchId>0 then ibk.mrp when pb.utt='W' then im.mwp when pb.utt='R' then ib.mrp END 'mrp', CASE WHEN pb.utt='W' THEN gift/ruRatio ELSE gift END 'Gift',item 'Product', " +
                    "CASE WHEN pb.utt='W' THEN pu.unit ELSE ru.unit END 'Unit', " +
                    "CASE WHEN im.ruRatio=1 then convert(varchar,(case when ig.bhMust='N' then ik.stockA else ibk.stockA end+pb.Quantity)) " +
                    "ELSE convert(varchar,convert(int,(case when ig.bhMust='N' then ik.stockA else ibk.stockA end+pb.Quantity)/im.ruRatio)) + '/' +  " +
                    "convert(varchar,(case when ig.bhMust='N' then ik.stockA else ibk.stockA end+pb.Quantity)-(im.ruRatio*(convert(int,(case when ig.bhMust='N' then ik.stockA " +
                    "else ibk.stockA end+pb.Quantity)/im.ruRatio)))) END 'Stock'," +
                    "im.igId,im.prodId,m.code 'makerCode',ruRatio,cm.profit,pb.batchId,CASE WHEN pb.utt='W' THEN pu.upn ELSE ru.upn END 'upn',pb.accId, " +
                    "ig.bhMust,pb.utt,pu.unit 'pUnit', convert(varchar,CAST(pb.taxRate AS DECIMAL(7,2))) 'taxRate',convert(varchar,CAST(pb.discountRate AS DECIMAL(7,2)))'discountRate',xtra, " +
                    "case when ib.partNo='NA' then '' else ib.partNo end 'partNo',CASE WHEN im.hsnCode='NA' THEN case when hs.hsnCode is null then '' else hs.hsnCode end ELSE im.hsnCode END 'hsnCode', " +
                    "case when im.sizeId=0 then'NA' else sz.sise end 'sise',bt.ftype 'btype', case when im.schemeMinimum>0 then im.schemeMinimum else ig.schemeMinimum end 'wMin'," +
                    "case when im.free>0 then im.free else ig.free end 'wFree', case when ib.schemeMinimum>0 then ib.schemeMinimum else ig.schemeMinimum end 'rMin'," +
                    "case when ib.free>0 then ib.free else ig.free end 'rFree',pb.prLc, case when @pDc=2 then convert(varchar,CAST(cessRs AS DECIMAL(12,2))) else convert(varchar,CAST(cessRs AS DECIMAL(12,3))) end 'CessRs',cessRate,ru.unit 'rUnit',im.bagratio,pb.bag,im.pr,convert(varchar,CAST(s.salesTax AS DECIMAL(7,2))) 'curTaxRate', " +
                    "case when pb2.qty is null then 0 else pb2.qty/ruRatio end 'DvdQty',case when pb3.qty is null then 0 else pb3.qty/ruRatio end 'TOdrQty',case when pb4.qty is null then 0 else pb4.qty/ruRatio end 'TDvdQty' " +
                    " FROM salesSub pb JOIN itemsMaster im ON pb.prodId=im.prodId JOIN itemsSub ib ON pb.prodId=ib.prodId " + 
                    "JOIN itemsGroup ig ON im.igId=ig.igId JOIN commodities cm ON ig.cyId=cm.cyId " +
                    "join billingTypes bt on pb.btypeId=bt.btypeId join (select igId, scheduleId from schedulesWef where convert(varchar,igId)+'-'+convert(varchar,wef,3) in " +
                    "(select convert(varchar,igId)+'-'+convert(varchar,max(wef),3) from schedulesWef where wef<=@pDate group by igId))sw ON ig.igId=sw.igId JOIN schedules s ON sw.scheduleId=s.scheduleId " +
                    "JOIN units pu ON im.unitId=pu.unitId " + "JOIN units ru ON ib.unitId=ru.unitId " +
                    "LEFT JOIN itemsStock ik ON pb.prodId=ik.prodId and pb.locationId=ik.locationId LEFT JOIN itemsBatchStock ibk ON pb.batchId=ibk.batchId " +
                    "left join makers m on im.makerId=m.makerId LEFT JOIN hsnCodes hs ON ig.hsnId=hs.hsnId LEFT JOIN sizes sz ON im.sizeId=sz.sizeId " +
                    "left join (select prodId,sum(quantity) 'qty' from salesSub where srcId in(select srcId from salesMaster where viaSrcId=@pSrcId and " +
                    "account=@pAkount) group by prodId)pb2 on pb.prodId=pb2.prodId left join (select prodId,sum(quantity) 'qty' from salesSub where srcId in(select srcId from salesMaster where salesdate>dateadd(year,-1,getdate()) and account=3) group by prodId)pb3 " +
                    "on pb.prodId=pb3.prodId left join (select prodId,sum(quantity) 'qty' from salesSub where srcId in(select srcId from salesMaster where " +
                    "salesdate>dateadd(year,-1,getdate()) and account=4) group by prodId)pb4 on pb.prodId=pb4.prodId " +
                    "WHERE pb.srcId=@pSrcId UNION " +
                    "SELECT -1,'cm','pd',CASE WHEN pb.utt='W' THEN quantity/ruRatio ELSE quantity END 'Quantity','0.00','NA','ey','0.00','0.00'," +
                    "'0.00','0.00','0.00',0,'pt','ut','N/A',0,im.prodId,'NA',0,'0.00',0,'un',0,'N','W','pu','0.00','0.00',xtra,'na','na','NA','ty',0,0,0,0,0,'0.00',0,'ru',0,0,0,'0.00',0,0,0 " +
                    "FROM salesSub pb JOIN itemsMaster im ON pb.prodId=im.prodId WHERE pb.srcId=@pDnSrcId ORDER BY pb.slNo";

                // Example of the Amount column: with @pWSale 'Y', Quantity 24, ruRatio 12, rate
                // 50, discount 5, tax 9 and no excise, Amount is (24/12)*50-5+9 = 104.00 at @pDc
                // 2. Stock shows current stock plus this line's quantity. It comes from itemsStock
                // when the group's bhMust is 'N' and from the batch otherwise. With a ruRatio
                // other than 1 it is split into whole and remainder, so 25 with ruRatio 12 shows
                // 2/1. The tax rate is the schedule with the latest wef on or before @pDate.
                checkAndRemoveProc("select_salesSubDetails_on_SrcId_locationId_report", docOnline);
                // The second SELECT adds the lines of @pDnSrcId as placeholder rows with S# -1 and
                // constant text in most columns. It must keep the same column count and order as
                // the first SELECT for the UNION to compile. DvdQty sums lines of sales whose
                // viaSrcId is @pSrcId and whose account is @pAkount. TOdrQty and TDvdQty sum
                // account 3 and account 4 sales dated within the past year. All three are divided
                // by ruRatio.
                cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                // The completion marker is written last, so it is committed only together with
                // every step above it. Quotes are doubled for the literal.
                query = "INSERT INTO registrytable values('" + (regTableEntry ?? "").Replace("'", "''") + "','1')";
                // A null regTableEntry becomes an empty name, and the marker is stored with the
                // value '1'.
                cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                // The column changes, registry rows and recreated procedures all become permanent
                // together here.
                tran.Commit();
            }
            catch (Exception eay)
            {
                // The error log insert runs after the rollback, so it is kept. Single quotes are
                // stripped from the error text so that it fits the SQL literal.
                tran.Rollback();
                // The returned text is "Q" followed by the exception's Message only, while the
                // full ToString with its stack trace goes to the log table. Example: a message of
                // Timeout expired gives QTimeout expired.
                tranOK = "Q" + eay.Message.ToString();
                // The row is written with the constant 1 in its first column. Removing quotes
                // rather than doubling them changes the logged text slightly but keeps the literal
                // closed.
                query = "INSERT INTO configureDatabaseErrMsg values(1,'" + eay.ToString().Replace("'", "") + "')";
                cmdT.CommandText = query;
                // If this log insert itself throws, the exception leaves the method and the caller
                // gets no "Q" result.
                cmdT.ExecuteNonQuery();
                return tranOK;
            }

            // Reached only after Commit has succeeded, so the value returned here is "Y".
            return tranOK;
        }
        
    }
}
