/*
 * Brings an existing SQL Server database up to a newer schema inside one transaction on
 * DbModule.con. It first reads which marker rows already exist in registryTable, plus one
 * permission row. Each one-time migration block runs only when its marker is absent, and most
 * blocks insert their marker as their last step so later calls skip them. It then recreates or
 * alters a long series of stored procedures unconditionally, calls masterUpdateQry, and records
 * the caller's registry entry before committing. The shared static command cmdT carries every
 * statement, and the returned string reports success, a false masterUpdateQry result, or an
 * exception message.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.OleDb;
using ExcelLibrary.SpreadSheet;
using ExcelLibrary.CompoundDocumentFormat;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Net.Mail;
using System.Linq;
using System.Security.Cryptography;
using System.Management;

namespace Welsaren
{
    public static partial class DbModule3
    {
        /// <summary>
        /// Returns "Y" when every step commits, "N" when masterUpdateQry reports false and the work
        /// is rolled back, or "Q" followed by the exception message when a statement throws.
        /// regTableEntry is stored as a new registryTable key with value '1' only on the success
        /// path, and a null argument is stored as an empty string.
        /// </summary>
        public static String configureDatabase42(string regTableEntry)
        {
            // Each regEntryNN and flag string stays empty unless the matching key shows up in the
            // first query. An empty value later means that migration has not been applied yet.
            String result = "Y", qry = "", regEntry42 = "", regEntry43 = "", regEntry44 = "", regEntry45 = "";
            // medstore and hospitals hold the stored entryvalue rather than a presence flag, so
            // they are later compared with "1", not with the empty string.
            String bsOpning = "", medstore = "", hospitals = "", regEntry49 = "",regEntry50="",regEntry51="", chdCs = "",sIWcomm3="";
            // Object names in CREATE TABLE and CREATE/ALTER PROC get a "dbo." schema prefix when
            // DbModule.online is true; otherwise they are created under the connection's default
            // schema.
            string xtraDb = DbModule.online ? "dbo." : "";
            // Receives masterUpdateQry's boolean; false is treated as failure of the whole
            // upgrade.
            bool removeAddressTable = false;
            // cmdT is a shared static field, so this replaces whatever command it held. Every
            // statement below, including the error log in the catch block, reuses this one object
            // by swapping CommandText.
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            // BeginTransaction needs DbModule.con to be open already. All schema changes, data
            // moves and procedure definitions below belong to this single transaction, so a
            // failure anywhere undoes the whole step.
            SqlTransaction transaction = DbModule.con.BeginTransaction();
            // SqlClient rejects a command on a connection with a pending local transaction unless
            // the command is enlisted in it, so this assignment must come before the first
            // execute.
            cmdT.Transaction = transaction;

            try
            {
                // Reads all the marker keys in one round trip. The UNION branch emits a synthetic
                // row ('editPartyInSale','Y') when the permission added by the function key block
                // exists. UNION drops duplicates, so that row appears at most once even if several
                // permission rows match.
                qry = "select fentry,entryvalue from registryTable where fentry in('pdfCustomerFontSize','buyerNameTyped','showBatchOnly','medicalStore','hospital','batckopStock1920','nonCashInterestOK','itemsbatchstockPrOK','tradeMateonline','backupMedia','itemwiseSearchModified3') UNION select 'editPartyInSale' 'fentry','Y' 'entryvalue' from permissionssParent where permission in('Edit Party in Sales/Purchases Page')";
                cmdT.CommandText = qry;

                SqlDataReader sdrT = cmdT.ExecuteReader();
                // Only column 0 decides which flag is set; column 1 is read just for the three
                // keys whose stored setting matters.
                while (sdrT.Read())
                {
                    if (sdrT[0].ToString().Equals("pdfCustomerFontSize"))
                    {
                        regEntry42 = "Y";
                    }
                    else if (sdrT[0].ToString().Equals("buyerNameTyped"))
                    {
                        regEntry43 = "Y";
                    }
                    else if (sdrT[0].ToString().Equals("editPartyInSale"))
                    {
                        // Set from the synthetic UNION row, not from a registryTable key.
                        regEntry44 = "Y";
                    }
                    else if (sdrT[0].ToString().Equals("batckopStock1920"))
                    {
                        // batckopStock1920 gates two blocks below: the company-specific clean-up
                        // and the batch opening stock step.
                        bsOpning = "Y";
                    }
                    else if (sdrT[0].ToString().Equals("showBatchOnly"))
                    {
                        // showBatchOnly, medicalStore and hospital keep their stored value; the
                        // batch opening stock block runs only when one of them equals "1".
                        regEntry45 = sdrT[1].ToString();
                    }
                    else if (sdrT[0].ToString().Equals("medicalStore"))
                    {
                        medstore = sdrT[1].ToString();
                    }
                    else if (sdrT[0].ToString().Equals("hospital"))
                    {
                        hospitals = sdrT[1].ToString();
                    }
                    else if (sdrT[0].ToString().Equals("nonCashInterestOK"))
                    {
                        chdCs = "Y";
                    }
                    else if (sdrT[0].ToString().Equals("itemsbatchstockPrOK"))
                    {
                        regEntry49 = "Y";
                    }
                    else if (sdrT[0].ToString().Equals("tradeMateonline"))
                    {
                        regEntry50 = "Y";
                    }
                    else if (sdrT[0].ToString().Equals("backupMedia"))
                    {
                        regEntry51 = "Y";
                    }
                    else if (sdrT[0].ToString().Equals("itemwiseSearchModified3"))
                    {
                        sIWcomm3 = "Y";
                    }
                }
                // The reader must be closed before the next ExecuteNonQuery, since SqlClient
                // allows only one open data reader per connection unless multiple active result
                // sets are enabled.
                sdrT.Close();
                // The blocks below share one pattern: an empty flag means the marker is missing,
                // so the change runs and, in most blocks, writes its marker so the next call skips
                // it.
                if (sIWcomm3.Equals(""))
                {
                    // Inserts the marker with value '1' and nothing else; in this method the key
                    // is only ever checked for presence.
                    qry = "INSERT INTO registrytable values('itemwiseSearchModified3','1');";
                    cmdT.CommandText = qry;
                    cmdT.ExecuteNonQuery();
                }
                if (regEntry42.Equals(""))
                {
                        // Seeds pdfCustomerFontSize with '10'. The first query only checks that
                        // the key exists, so a later change to the value does not trigger this
                        // again.
                        qry = "INSERT INTO registrytable values('pdfCustomerFontSize','10');";

                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();
                }

                if (regEntry43.Equals(""))
                {
                    // Runs one batch of five statements. It creates transEditHistory, then adds a
                    // permission whose id is one above the current maximum permissionId and
                    // mirrors it into permissionss. Next it copies every batch missing from
                    // itemsbatchOpstock under finyear 1920 using opstocka from itemsbatchstock,
                    // and finally it writes the buyerNameTyped marker. If permissionssParent were
                    // empty, max()+1 would be NULL and the new permission would carry a NULL id.
                    qry = "declare @pPnId smallint;" +
                        "set @pPnId=(select max(permissionId)+1 from permissionssParent);" +
                        "create table "+xtraDb+"transEditHistory(srcId int,fpage char(3),entryNo varchar(50),entryNo2 varchar(200)" +
                        ",pamount float,camount float,fedit tinyint,userId smallint,lmydateId int);" +
                        "insert into permissionssParent values(@pPnId,'Edit Rates in Product Page'" +
                        ",'Allow Add/Edit Rates in Products Management Page');" +
                        "insert into permissionss select * from permissionssParent where permissionId=@pPnId;" +
                        "INSERT INTo itemsbatchOpstock select 1920,batchId,opstocka from itemsbatchstock where batchId not in(select batchId from itemsbatchOpstock);" +
                        "INSERT INTO registrytable values('buyerNameTyped','1');";

                    // The marker is the batch's last statement, so the block counts as done only
                    // after the other four statements have run.
                    cmdT.CommandText = qry;
                    cmdT.ExecuteNonQuery();
                }
                // This block is keyed on the 'Edit Party in Sales/Purchases Page' permission
                // rather than a registry row. That permission is inserted only at the end of the
                // block, so an exception partway through rolls everything back and the block runs
                // again on the next call.
                if (regEntry44.Equals(""))
                {
                    // Rebuilds userFunctionKeys with an extra fnk column through a copy table.
                    // Rows go to userFunctionKeys2, the old table is dropped, and the new one is
                    // created with fnk defaulting to 'Y' and a primary key on (userId, fnKey,
                    // fnk). The saved rows then come back marked 'Y'. The copy must happen before
                    // the drop, or existing key assignments would be lost.
                    qry = "CREATE TABLE "+xtraDb+"userFunctionKeys2" +
                        "(userId smallint,mbDisplayOrder int,fnKey int);" +
                        "insert into userFunctionKeys2 select * from userFunctionKeys;" +
                        "drop table userFunctionKeys;" +
                        "CREATE TABLE "+xtraDb+"userFunctionKeys" +
                        "(userId smallint,mbDisplayOrder int,fnKey int,fnk char(1) default 'Y',PRIMARY KEY(userId,fnKey,fnk))" +
                        ";insert into userFunctionKeys select userId,mbDisplayOrder,fnKey,'Y' from userFunctionKeys2;" +
                        "drop table userFunctionKeys2;";

                    // The rebuild has to finish before the menu step below, which inserts rows
                    // with fnk 'N' and so needs the new column.
                    cmdT.CommandText = qry;
                    cmdT.ExecuteNonQuery();
                    // Removes menu entries matching three form names from both MENUBARPARENT and
                    // MENUBAR, and a fourth only from MENUBAR. It then gives each user an 'N' row
                    // for each permitted menu entry, with fnKey provisionally equal to
                    // displayOrder. temptoolbar is created with an identity column slno, which is
                    // used to renumber those rows.
                    qry = "delete from MENUBARPARENT where formname like '%CustomerVsCategory%';" +
                        "delete from MENUBAR where formname like '%CustomerVsCategory%';" +
                        "delete from MENUBARPARENT where formname like '%ItemsVsSupplier%';" +
                        "delete from MENUBAR where formname like '%ItemsVsSupplier%';" +
                        "delete from MENUBARPARENT where formname like '%ItemsVsLocation%';" +
                        "delete from MENUBAR where formname like '%ItemsVsLocation%';" +
                        "delete from MENUBAR where formname like '%surgery%';" +
                        "insert into userFunctionKeys " +
                        "SELECT userId,displayOrder,displayOrder-0,'N' FROM MENUBAR m " +
                        "join userpermissions p on m.permissionId=p.permissionId order by " +
                        " userId,displayOrder;" +
                        "create table temptoolbar(slno smallint identity,userId smallint,mbdisplayOrder int);";

                    cmdT.CommandText = qry;
                    cmdT.ExecuteNonQuery();

                    // Renumbers the 'N' rows of userIds 1 to 3; a second loop below handles 111 to
                    // 119. Users outside these ranges keep fnKey equal to displayOrder, and the
                    // cleanup after the loops keeps only those of their rows whose displayOrder
                    // lies between 1 and 21.
                    for (int i = 1; i < 4; i++)
                    {
                        // Reseeding the identity restarts the slno sequence for each user, so slno
                        // counts this user's rows rather than continuing from the previous user.
                        qry = "dbcc checkident('temptoolbar', reseed, 0);";
                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();

                        // Copies the user's 'N' rows into temptoolbar ordered by fnkey, which is
                        // still displayOrder, so slno follows menu order. It then writes slno back
                        // as fnkey for rows whose slno is below 22, and empties temptoolbar for
                        // the next user. For a user with 25 permitted entries, the extra rows keep
                        // their displayOrder as fnkey and are removed by the cleanup if it falls
                        // outside 1 to 21.
                        qry = "insert into temptoolbar " +
                        "SELECT userId,mbdisplayOrder from userFunctionKeys where userId=" + i + " and fnk='N' " +
                        "order by fnkey;" +
                        "update u set fnkey=t.slno from userFunctionKeys u " +
                        "join temptoolbar t on u.userId=t.userId and u.mbdisplayOrder=t.mbdisplayOrder " +
                        "where slno<22 and u.fnk='N';" +
                        "delete from temptoolbar;";

                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();
                    }

                    // Same renumbering for userIds 111 to 119. The loop body matches the one
                    // above, so any change to the numbering rule has to be made in both.
                    for (int i = 111; i < 120; i++)
                    {
                        qry = "dbcc checkident('temptoolbar', reseed, 0);";
                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();

                        qry = "insert into temptoolbar " +
                        "SELECT userId,mbdisplayOrder from userFunctionKeys where userId=" + i + " and fnk='N' " +
                        "order by fnkey;" +
                        "update u set fnkey=t.slno from userFunctionKeys u " +
                        "join temptoolbar t on u.userId=t.userId and u.mbdisplayOrder=t.mbdisplayOrder " +
                        "where slno<22 and u.fnk='N';" +
                        "delete from temptoolbar;";

                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();
                    }

                    // Drops any function key outside 1 to 21, for both 'Y' and 'N' rows, and
                    // removes the scratch table. It also adds the 'Edit Party in Sales/Purchases
                    // Page' permission to permissionssParent and permissionss, with an id one
                    // above the current maximum. That permission row is what the first query
                    // detects, so it must stay the last step of this block.
                    qry = "delete from userFunctionKeys where fnkey<1 or fnkey>21;" +
                        "drop table temptoolbar;" +
                        "declare @pPnId smallint;" +
                        "set @pPnId=(select max(permissionId)+1 from permissionssParent);" +
                        "insert into permissionssParent values(@pPnId,'Edit Party in Sales/Purchases Page'" +
                        ",'Allow to Edit Customer in Sales Page OR Supplier in Purchases Page');" +
                        "insert into permissionss select * from permissionssParent where permissionId=@pPnId";

                    cmdT.CommandText = qry;
                    cmdT.ExecuteNonQuery();
                }

                // Runs only when DbModule.companyName contains "CONSUMER" and the batckopStock1920
                // marker is missing.
                if (DbModule.companyName.Contains("CONSUMER") && bsOpning.Equals(""))
                {
                    // Deletes one fixed account and its matching customer row. It then reseeds the
                    // accounts identity to the current highest accId, so the next inserted account
                    // receives max(accId)+1. It also writes batckopStock1920, which keeps both
                    // this block and the batch block below from running on later calls.
                    qry = "delete from accounts where account='RAMESH KUMAR [A1002]';" +
                        "delete from customers where customer='RAMESH KUMAR [A1002]';" +
                        "declare @pAccId smallint;" +
                        "set @pAccId=(select max(accId) from accounts);" +
                        "dbcc checkident('accounts', reseed, @pAccId);" +
                        "INSERT INTO registrytable values('batckopStock1920','1');";

                    cmdT.CommandText = qry;
                    cmdT.ExecuteNonQuery();
                }

                // Only databases whose showBatchOnly, medicalStore or hospital value is "1" reach
                // the batch opening stock step.
                if (regEntry45.Equals("1") || medstore.Equals("1") || hospitals.Equals("1"))
                {
                    if (bsOpning.Equals(""))
                    {
                        // Removes opening stock rows for any finyear below 1920 and overwrites the
                        // 1920 rows with opstocka from itemsbatchstock, matched on batchId.
                        // Batches without a 1920 row are not added here; the buyerNameTyped block
                        // inserts those.
                        qry = "delete from itemsbatchOpstock where finyear<1920;" +
                            "update op set op.opstocka= bk.opstocka from itemsbatchstock bk " +
                            "join itemsbatchOpstock op on bk.batchId=op.batchId where op.finyear=1920;" +
                            "INSERT INTO registrytable values('batckopStock1920','1');";

                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();
                    }
                }

                // Sets up payment sub-rows and interest on non-cash sources in three separate
                // executes, because each part has to be in its own batch.
                if (chdCs.Equals(""))
                {
                    // SQL Server compiles a whole batch before running it, so the new interest
                    // column cannot be referenced in the batch that adds it. The update that fills
                    // the column therefore runs later in its own execute.
                    qry = "create table "+xtraDb+"tranPaymentSub(srcId int,amount float,tranSrcId int,ftype char(2));" +
                    "alter table nonCashSources add interest float;";

                    cmdT.CommandText = qry;
                    cmdT.ExecuteNonQuery();

                    // CREATE PROC must be the only statement in its batch, so the procedure gets
                    // its own execute. It inserts one tranPaymentSub row per call, with no check
                    // for an existing row.
                    qry = "create proc add_edit_tranPaymentSub" +
                    "(@pSrcId int,@pAmount float,@pTranSrcId int,@pType char(2))" +
                    " as " +
                    "insert into tranPaymentSub " +
                    "values(@pSrcId,@pAmount,@pTranSrcId,@pType)";

                    cmdT.CommandText = qry;
                    cmdT.ExecuteNonQuery();

                    // Gives every existing non-cash row an interest of 0 instead of NULL, then
                    // writes the nonCashInterestOK marker.
                    qry = "update nonCashSources set interest=0;" +
                    "INSERT INTO registrytable values('nonCashInterestOK','1');";
                    cmdT.CommandText = qry;
                    cmdT.ExecuteNonQuery();
                }

                if (regEntry49.Equals(""))
                {
                    // Adds the pr column in its own execute, for the same compile-time reason as
                    // the interest column. The ALTER of add_edit_itemsBatchStock further down
                    // writes this column and fails if it is missing.
                    qry = "alter table itemsbatchstock add pr float;";

                    cmdT.CommandText = qry;
                    cmdT.ExecuteNonQuery();

                    // Copies each product's pr from itemsMaster onto all of its batch rows, then
                    // writes the itemsbatchstockPrOK marker.
                    qry = "update ibk set ibk.pr=im.pr from itemsbatchstock ibk join itemsMaster im on ibk.prodId=im.prodId;" +
                    "INSERT INTO registrytable values('itemsbatchstockPrOK','1');";

                    cmdT.CommandText = qry;
                    cmdT.ExecuteNonQuery();
                }
                // Overwrites four email settings in companyTableSms (sender id, password, server,
                // and port 25), then writes the tradeMateonline marker so this happens once per
                // database.
                if (regEntry50.Equals(""))
                {
                    qry = "update companyTableSms set entryValue='sender@mailhost.example' where fentry='emailSenderId';" +
                        "update companyTableSms set entryValue='EMAIL_SENDER_PASSWORD' where fentry='emailSenderPwd';" +
                        "update companyTableSms set entryValue='mailhost.example' where fentry='emailServer';" +
                        "update companyTableSms set entryValue='25' where fentry='emailPort';" +
                    "INSERT INTO registrytable values('tradeMateonline','1');";

                    cmdT.CommandText = qry;
                    cmdT.ExecuteNonQuery();
                }
                // Renames the printingMedia key to backupMedia without inserting a marker. If
                // there is no printingMedia row, the update changes nothing and this block runs
                // again on the next call.
                if (regEntry51.Equals(""))
                {
                    qry = "update registrytable set fentry='backupMedia' where fentry='printingMedia';";

                    cmdT.CommandText = qry;
                    cmdT.ExecuteNonQuery();
                }

                // From here on, every procedure is rebuilt on each call whatever the markers say.
                // With @pLocationId 0, this procedure takes max(locationId)+1, inserts the
                // location, and gives it, for every product in itemsMaster, an itemsStock row and
                // an 'NA' batch with zero prices expiring 15*365 days from now. Any other id only
                // updates the name and address. The final SELECT returns the id used.
                qry = "create proc " + xtraDb + "add_edit_locationMaster" +
                                "(@pLocationId smallint,@pLocation varchar(50),@pFaddress varchar(200),@pFree char(1)='N')" +
                                " as if @pLocationId=0 BEGIN " +
                                " set @pLocationId=(select max(locationId)+1 from locationMaster) " +
                                "INSERT INTO locationMaster(locationId,location,faddress)VALUES(@pLocationId,@pLocation,@pFaddress) " +
                                "INSERT INTO itemsStock(prodId,locationId) select prodId,@pLocationId FROM itemsMaster " +
                                    "INSERT INTO itemsBatchStock(prodId,locationId,stockA,batchNo,expiryDate,mrp,sp1,discountR, " +
                                    "makerId,discountW) select prodId,@pLocationId,0 AS opStockA,'NA' AS batchNo, " +
                                    "getDate()+(15*365) AS expiryDate,0 as mrp,0 as sp1,0 as discountR,0 as makerId,0 as discountW FROM " +
                                "itemsMaster END else BEGIN " +
                                " update locationMaster set location=@pLocation,faddress=@pFaddress WHERE locationId=@pLocationId END SELECT @pLocationId";

                // The CREATE PROC below fails if a procedure of that name still exists, so
                // checkAndRemoveProc must run first with the same name and schema prefix.
                checkAndRemoveProc("add_edit_locationMaster", xtraDb);
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // Lists the non-cash payment rows of one entry number for one party and
                // transaction type, with dates in style 103 (dd/mm/yyyy). invNo is 'NA' when no
                // tranPaymentSub row links the source to a sale; otherwise it is the linked sale's
                // entryNo. The procedure reads the interest column, so the nonCashInterestOK block
                // must already have been applied.
                qry = "create proc " + xtraDb + "get_concashSources_on_sources_entryNo" +
                                "(@pEntryNo varchar(25),@pParty varchar(200),@pTranType char(2))" +
                                " as select nc.srcId,nc.entryNo,paymentMode,convert(varchar,insdate,103) 'insdate'," +
                                "convert(varchar,trandate,103) 'trandate',a.account 'bank',insAmount, " +
                                "cashDiscount,charges,charges2,debitCustomer,fstatus,convert(varchar,statusDate,103) 'statusDate',nc.remarks,interest,case when sb.srcId is null then 'NA' else sm.entryNo end 'invNo' from nonCashSources nc join sources s on nc.srcId=s.srcId " +
                                "join accounts a on nc.bankAccId=a.accId join accounts a2 on nc.accId=a2.accId " +
                                "join paymentModes p on nc.modeId=p.paymentModeId join chequeStatus cs on nc.statusId=cs.statusId " +
                                "left join tranPaymentSub sb on nc.srcId=sb.srcId left join salesmaster sm on sm.srcId=sb.transrcId " +
                                "where nc.tranType=@pTranType and s.entryNo=@pEntryNo and a2.account=@pParty";

                checkAndRemoveProc("get_concashSources_on_sources_entryNo", xtraDb);
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // Resolves payment mode, cheque status, bank and party from their names to ids,
                // then inserts one nonCashSources row. A name with no match leaves its id NULL in
                // the row. Callers that omit @pInterest store 0.
                qry = "create proc " + xtraDb + "add_nonCashSources(@pSrcId int,@pEntryNo varchar(100),@pPaymentMode varchar(50)," +
                                "@pInsDate smalldatetime,@pTranDate smalldatetime,@pBank varchar(200),@pInsAmount float,@pCashDiscount float=0" +
                                ",@pCharges float,@pCharges2 float=0,@pDebitCustomer char(1)='N',@pParty varchar(200),@pStatus varchar(40)" +
                                ",@pStatusDate smalldatetime,@pLocationId SMALLint=1,@pAccount smallint=1,@pTranType char(2),@pRemarks varchar(200)='NA'" +
                                ",@pLmyUserId smallint,@pLmyDateId int,@pInterest float=0)as " +
                                "declare @pModeId smallint,@pBankAccId smallint,@pAccId smallint,@pStatusId smallint; " +
                                "set @pModeId=(select PaymentModeId from paymentModes where paymentMode=@pPaymentMode);" +
                                "set @pStatusId=(select statusId from chequeStatus where fstatus=@pStatus) " +
                                "set @pBankAccId=(select AccId from accounts where account=@pBank);" +
                                "set @pAccId=(select AccId from accounts where account=@pParty) " +
                                "insert into nonCashSources " +
                                "(srcId,entryNo,modeId,insdate,trandate,bankAccId,insAmount,cashDiscount,charges,charges2,debitCustomer, " +
                                "accId,statusId,statusDate,locationId,account,tranType,remarks,lmyUserId,lmyDateId,interest) " +
                                "values(@pSrcId,@pEntryNo,@pModeId,@pInsDate, @pTranDate,@pBankAccId,@pInsAmount,@pCashDiscount,@pCharges" +
                                ",@pCharges2,@pDebitCustomer,@pAccId,@pStatusId,@pStatusDate,@pLocationId, @pAccount,@pTranType,@pRemarks" +
                                ",@pLmyUserId,@pLmyDateId,@pInterest)";

                checkAndRemoveProc("add_nonCashSources", xtraDb);
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // ALTER needs the procedure to exist already. @pAdd='Y' inserts a batch with
                // stockA equal to the opening stock, takes max(batchId) as its id, and records the
                // opening stock for @pFinYear. From page 'IM' at location 1, it also adds a zero
                // 'NA' batch at every other location. @pAdd='N' with 'BE' edits batch details and
                // adds the year's opening row only if none exists. Any other combination, apart
                // from 'BF', changes nothing.
                qry = "ALTER PROC " + xtraDb + "add_edit_itemsBatchStock(@pBatchId int=0,@pProdId INT,@pLocationId SMALLINT=1," +
                    "@pOpStockA float=0,@pOpStock float=0,@pBatchNo VARCHAR(20),@pExpiry SMALLDATETIME, @pMrp FLOAT=0," +
                    "@pMakerId smallint=0,@pDiscountR float=0,@pDiscountW float=0,@pMwp FLOAT=0,@pSp1 FLOAT=0," +
                    "@pSp2 FLOAT=0,@pSp3 FLOAT=0,@pSp4 FLOAT=0,@pSpw1 FLOAT=0,@pSpw2 FLOAT=0,@pSpw3 FLOAT=0,@pSpw4 FLOAT=0," +
                    "@pFromPage char(2)='IM', @pActive char(1)='Y',@pFinYear smallint=1920,@pPr FLOAT=0,@pAdd char(1)='Y') AS " +
                    "declare @pEntries smallint,@pOpStockA2 float;" +
                    "set @pEntries=(select count(*) from itemsbatchOpstock WHERE finYear=@pFinYear and batchId=@pBatchId); " +
                    "IF @pAdd='Y' BEGIN " +
                    " INSERT INTO itemsBatchStock(prodId,locationId,opStockA,opStock,stockA,batchNo,expiryDate,mrp,sp1,MakerId," +
                    "discountR,discountW,mwp,spw1,sp2,sp3,sp4,spw2,spw3,spw4,active,pr) VALUES(@pProdId,@pLocationId," +
                    "@pOpStockA,@pOpStock,@pOpStockA,@pBatchNo,@pExpiry,@pMrp,@pSp1, " +
                    " @pMakerId,@pDiscountR,@pDiscountW,@pMwp,@pSpw1,@pSp2,@pSp3,@pSp4,@pSpw2,@pSpw3,@pSpw4,@pActive,@pPr) " +
                    " set @pBatchId=(select max(batchId) from itemsBatchStock);" +
                    "insert into itemsbatchOpstock values(@pFinYear,@pBatchId,@pOpStockA); " +
                    " if @pLocationId=1 AND @pFromPage='IM' begin " +
                    " INSERT INTO itemsBatchStock(prodId,locationId,opStockA,opStock,stockA,batchNo,expiryDate,mrp,sp1,MakerId, " +
                    "discountR,discountW,mwp,spw1,sp2,sp3,sp4,spw2,spw3,spw4,active,pr) select @pProdId,locationId,0 AS opStockA,"+
                    "0 AS opStock,0 as stockA,'NA' AS batchNo,@pExpiry AS expiryDate,0 as mrp,0 as sp1,@pMakerId as MakerId, " +
                    "0 as discountR,0 as discountW,0,0,0,0,0,0,0,0,'Y',0 FROM locationMaster where locationId>1 end " +
                    " END ELSE IF @pAdd='N' and @pFromPage='BE' BEGIN" +
                    " UPDATE itemsBatchStock SET expiryDate=@pExpiry,batchNo=@pBatchNo,mrp=@pMrp,sp1=@pSp1,makerId=@pMakerId," +
                    "discountR=@pDiscountR,discountW=@pDiscountW, mwp=@pMwp,spw1=@pSpw1,sp2=@pSp2,sp3=@pSp3,sp4=@pSp4,spw2=@pSpw2,spw3=@pSpw3," +
                    "spw4=@pSpw4,active=@pActive where batchId=@pBatchId " +
                    " if @pEntries=0 begin insert into itemsbatchOpstock values(@pFinYear,@pBatchId,@pOpStockA); end " +
                    " END ELSE IF @pAdd='N' and @pFromPage='BF' BEGIN" +
                    " SET @pOpStockA2=(select opStockA from itemsbatchOpstock WHERE finyear=@pFinYear and batchId=@pBatchId); " +
                    " UPDATE itemsBatchStock SET stockA=stockA-isnull(@pOpStockA2,0)+@pOpStockA,stock=stock-opStock+@pOpStock,expiryDate=@pExpiry," +
                    "batchNo=@pBatchNo,mrp=@pMrp,sp1=@pSp1, " +
                    " makerId=@pMakerId,discountR=@pDiscountR,discountW=@pDiscountW,mwp=@pMwp,spw1=@pSpw1,sp2=@pSp2,sp3=@pSp3,sp4=@pSp4,spw2=@pSpw2, " +
                    "spw3=@pSpw3,spw4=@pSpw4, " +
                    " active=@pActive,pr=@pPr WHERE batchId=@pBatchId;UPDATE itemsBatchStock SET opStockA=@pOpStockA,opstock=@pOpStock " +
                    "WHERE batchId=@pBatchId; " +
                    " UPDATE itemsbatchOpstock SET opStockA=@pOpStockA WHERE finyear=@pFinYear and batchId=@pBatchId; " +
                    " if @pEntries=0 begin insert into itemsbatchOpstock values(@pFinYear,@pBatchId,@pOpStockA); end " +
                    " END";

                // In the 'BF' branch, stockA becomes stockA minus the stored opening plus the new
                // one. With stockA 50, a stored opening of 10 and @pOpStockA 15, the batch ends at
                // 55. A missing opening row counts as 0 through isnull.
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // Keeps at most one itemsXtraNames row per product. Passing both names as 'NA'
                // deletes the row; otherwise it inserts a row when none exists or updates the
                // existing one.
                qry = "ALTER PROC " + xtraDb + "manage_itemsXtraNames(@pProdId INT,@pXtraName NVARCHAR(398)='NA',@pXtraName2 NVARCHAR(398)='NA') AS IF @pXtraName='NA' and @pXtraName2='NA' " +
                    "    BEGIN " +
                    " DELETE FROM itemsXtraNames WHERE prodId=@pProdId END ELSE "+
                    "       BEGIN" +
                    " IF(SELECT COUNT(*) FROM itemsXtraNames WHERE prodId=@pProdId)=0 " +
                    " BEGIN INSERT INTO itemsXtraNames(prodId,xtraName,xtraName2) VALUES(@pProdId,@pXtraName,@pXtraName2) END ELSE "+
                    " BEGIN UPDATE itemsXtraNames SET xtraName=@pXtraName,xtraName2=@pXtraName2 WHERE prodId=@pProdId END END ";

                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // Derives sale rates from a percentage discount: a base of 200 with discountM 10
                // gives 200 - 200*10/100 = 180. It sets itemsMaster sp1 from mwp and itemsSub sp1
                // from mrp. On batches it sets spw1 from mwp with the master discount and sp1 from
                // mrp with the itemsSub discount. Rows whose discount is 0 or less keep their
                // rates.
                qry = "CREATE PROC " + xtraDb + "update_salerate_from_itemwise_less(@pProdId int)as update im set im.sp1 = im.mwp - (im.mwp*im.discountM)/100 from "+
                    "itemsMaster im where im.prodId=@pProdId and im.discountM>0 "+
                    "update ib set ib.sp1 = ib.mrp - (ib.mrp*ib.discountM)/100 from itemsSub ib where ib.prodId=@pProdId "+
                    "and ib.discountM>0 "+
                    "update ib set ib.spw1 = ib.mwp - (ib.mwp*im.discountM)/100 from itemsBatchstock ib join itemsMaster im on ib.prodId=im.prodId "+
                    "where ib.prodId=@pProdId and im.discountM>0 "+
                    "update ib set ib.sp1 = ib.mrp - (ib.mrp*ib2.discountM)/100 from itemsBatchstock ib join itemsSub ib2 on ib.prodId=ib2.prodId "+
                    "where ib.prodId=@pProdId and ib2.discountM>0";

                checkAndRemoveProc("update_salerate_from_itemwise_less", xtraDb);

                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // Maps the employee account id to a userId, then returns the menu entries that
                // user may open. Entries with a key for the given fnk flag carry its fnKey; the
                // rest come through the UNION with fnKey 0. All are ordered by displayOrder.
                qry = "CREATE PROC " + xtraDb + "get_userFunctionKeys_on_employeeId(@pEmployeeId smallint,@pFnk char(1)='Y') as " +
                    "declare @pUserId smallint; set @pUserId =(select userId from users where accId=@pEmployeeId) " +
                    "select mainmenu, submenua,fnKey,mb.displayOrder from userFunctionKeys fk join menubar mb on fk.mbDisplayOrder " +
                    "= mb.displayOrder where fk.userId=@pUserId and fnk=@pFnk " +
                    "and mb.permissionId in(select permissionId from userpermissions where userId=@pUserId) " +
                    "UNION " +
                    "select mainmenu, submenua,0 'fnKey',mb.displayOrder from menubar mb where mb.permissionId in" +
                    "(select permissionId from userpermissions where userId=@pUserId) " +
                    "and mb.displayOrder not in(select mbdisplayOrder from userFunctionKeys where userId=@pUserId and fnk=@pFnk) " +
                    "ORDER BY displayOrder";

                checkAndRemoveProc("get_userFunctionKeys_on_employeeId", xtraDb);
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // Clears all keys of one flag for the user behind the employee id and returns that
                // userId, which is NULL when no user has that accId.
                qry = "CREATE proc " + xtraDb + "delete_userFunctionKeys_on_employeeId(@pEmployeeId smallint,@pFnk char(1)='Y') " +
                    "as declare @pUserId smallint; set @pUserId =(select userId from users where accId=@pEmployeeId) " +
                    " delete from userFunctionKeys where userId=@pUserId and fnk=@pFnk " +
                    " select @pUserId";

                checkAndRemoveProc("delete_userFunctionKeys_on_employeeId", xtraDb);

                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // Inserts one key assignment. The primary key on (userId, fnKey, fnk) rejects a
                // second row with the same key and flag for a user.
                qry = "CREATE proc " + xtraDb + "add_userFunctionKeys(@pUserId smallint,@pMbDisplayOrder int,@pFnKey tinyint, " +
                    "@pFnk char(1)='Y') as " +
                    "insert into userFunctionKeys(userId,mbDisplayOrder,fnKey,fnk) values(@pUserId,@pMbDisplayOrder,@pFnKey, " +
                    "@pFnk)";

                checkAndRemoveProc("add_userFunctionKeys", xtraDb);
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // Lists non-customer accounts whose names start with @pLetter. '-Select One-'
                // keeps @pCatId at 0 and lists every account above accId 1. A category name that
                // is not found sets @pCatId to NULL, which fails the =0 test and matches no catId,
                // so the result is empty.
                qry = "ALTER proc " + xtraDb + " get_accounts_on_category_specific(@pCategory varchar(50),@pLetter varchar(3)='') as DECLARE @pCatId smallint;set @pCatId=0; "+
                "if(@pCategory<>'-Select One-') begin " +
                "set @pCatId=(select catId from accountCategories where fcategory=@pCategory) end  " +
                "if @pCatId=0   select account from accounts where accId>1 and account like @pLetter+'%' "+
                "and accId not in(select accId from customers) " +
                "order by account else  select account from accounts where accId in(select accId from " +
                "AccountVsCategory aw where aw.catId=@pCatId) and account like @pLetter+'%'  " +
                "and accId not in(select accId from customers) order by account";

                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // Records a sales return line. When @pSa is '1', it puts quantity minus damage
                // plus gift back into both the batch and the location's item stock, so quantity 10
                // with damage 2 and gift 1 adds 9.
                qry = "ALTER PROC add_salesReturnSub_itemsBatchStock__itemsStock_stock " +
                "(@pSrcId INT,@pProdId INT, @pQuantity FLOAT,@pRate FLOAT,@pStockA INT,@pDiscountRs FLOAT,@pTaxRs FLOAT,@pGift FLOAT," +
                "@pSlNo SMALLINT, @pLocationId SMALLINT,@pAccId SMALLINT,@pBatchId INTEGER,@pbag int,@pUtt char(1),@pTaxRate float=0, " +
                "@pXtra varchar(20),@pDamage float,@pBillNo varchar(40)='NA',@pSa char(1),@pCessRate float=0,@pCessRs float=0) AS INSERT INTO salesReturnSub(srcId," +
                "prodId,quantity,rate,discountRs,taxRs," +
                "gift,slNo,locationId,accId,batchId,bag," +
                "utt,taxRate,xtra,damage,billNo,cessRate,cessRs) VALUES (@pSrcId,@pProdId,@pQuantity,@pRate,@pDiscountRs,@pTaxRs,@pGift,@pSlNo," +
                "      @pLocationId,@pAccId,@pBatchId,@pbag,@pUtt,@pTaxRate,@pXtra,@pDamage,@pBillNo,@pCessRate,@pCessRs)if @pSa='1' begin " +
                "UPDATE itemsBatchStock SET stockA=stockA+(@pQuantity-@pDamage+@pGift) where batchId=@pBatchId " +
                "UPDATE itemsStock SET stockA=stockA+(@pQuantity-@pDamage+@pGift) where prodId=@pProdId " +
                "AND locationId=@pLocationId end";

                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // Returns 'N' when the return is allowed, otherwise a message. An unknown bill, or
                // a bill issued to a different customer, is reported first. Then returns already
                // saved against this bill and product are compared with the quantity sold on it.
                // Quantities in the message are divided by @pRuRtio: sold 12 and returned 24 with
                // a ratio of 12 reads as 2 returned against 1 sold.
                qry = "CREATE PROC "+xtraDb+"check_salesReturn_exceeds_qty(@pProdId INT,@pBillNo varchar(40)='NA',@pRuRtio smallint,@pAccId INT) AS declare @pSoldQty float,@pReturnQty float,"+
                    "@pRetValue varchar(200);set @pRetValue='N'; "+
                    "declare @pSrcId int;set @pSrcId=(select srcId from salesMaster where entryNo=@pBillNo); "+
                    "if @pSrcId is null begin set @pRetValue='Invalid Bill No' end else if @pSrcId>0 begin " +
                    "  declare @pCustId int;set @pCustId=(select accId from salesMaster where srcId=@pSrcId); "+
                    "  if @pCustId<>@pAccId set @pRetValue='Sale Bill not issued to the Selected Customer' end if " +
                    "@pRetValue='N' begin  " +
                    "	 set @pSoldQty=(select sum(quantity) from salesSub where prodId=@pProdId and srcId=@pSrcId) " +
                    "	 set @pReturnQty=(select sum(quantity) from salesReturnSub where prodId=@pProdId and billNo=@pBillNo) "+
                    "	 if @pSoldQty is null set @pSoldQty =0; if @pReturnQty is null set @pReturnQty =0; " +
                    "	 if @pSoldQty=0 OR @pSoldQty<@pReturnQty " +
                    "	 begin set @pRetValue='Total Return Qty: ' + convert(varchar,@pReturnQty/@pRuRtio) + ' Exceeds Sold Qty: ' + " +
                    "			convert(varchar,@pSoldQty/@pRuRtio) + ' [Check Previous Returns from this Bill. Ensure this Item appears in the Sale Bill]" +
                    "' "+
                    "end end select @pRetValue";

                checkAndRemoveProc("check_salesReturn_exceeds_qty", xtraDb);
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // Returns only xtraName for the product, and no row when the product has none.
                qry = "ALTER proc get_XtraName_on_IgId_ItemId(@pProdId int) as " +
                "select xtraName from itemsXtranames where prodId=@pProdId";

                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // Purchase-side twin of the sales check. It validates invoice and supplier the
                // same way but compares purReturnSub with purchaseSub, and reports raw quantities
                // without a unit ratio.
                qry = "CREATE PROC " + xtraDb + "check_purchaseReturn_exceeds_qty(@pProdId INT,@pBillNo varchar(40)='NA',@pAccId INT) AS declare @pSoldQty float,@pReturnQty float," +
                    "@pRetValue varchar(200);set @pRetValue='N'; declare @pSrcId int;set @pSrcId=(select srcId from purchaseMaster where entryNo=@pBillNo); " +
                    "if @pSrcId is null begin set @pRetValue='Invalid Bill No' end else if @pSrcId>0 begin " +
                    " declare @pCustId int;set @pCustId=(select accId from purchaseMaster where srcId=@pSrcId); " +
                    "if @pCustId<>@pAccId set @pRetValue='Purchase Invoice not Received from the Selected Supplier' end if @pRetValue='N' " +
                    "begin  " +
                    "  set @pSoldQty=(select sum(quantity) from purchaseSub where prodId=@pProdId and srcId=@pSrcId) " +
                    " set @pReturnQty=(select sum(quantity) from purReturnSub where prodId=@pProdId and billNo=@pBillNo) " +
                    " if @pSoldQty is null set @pSoldQty =0; if @pReturnQty is null set @pReturnQty =0; if @pSoldQty=0 OR @pSoldQty<@pReturnQty " +
                    "begin set @pRetValue='Total Return Qty: ' + convert(varchar,@pReturnQty) + ' Exceeds Purchase Qty: ' + convert(varchar,@pSoldQty) + ' " +
                    "[Check Previous Returns from this Invoice. Ensure this Item appears in the Invoice]" +
                    "' "+
                    "end end select @pRetValue;";

                checkAndRemoveProc("check_purchaseReturn_exceeds_qty", xtraDb);
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery(); 
                
                // Saves a purchase return line and takes its full quantity out of stock.
                // itemsStock is matched on product and location. The batch is matched on batchId,
                // or on remoteBatchId when @pRemoteSrcId is non-zero.
                qry = "create PROC "+xtraDb+"add_purReturnSub_edit_itemsBatchStock_edit_itemstock" +
                "(@pSrcId INT=0,@pProdId INT,@pQuantity FLOAT, @pRate FLOAT,@pDiscountRs FLOAT,@pGift FLOAT,@pSlNo SMALLINT," +
                "@pLocationId SMALLINT,@pDamage FLOAT,@pTaxRs FLOAT, @pBatchId INTEGER,@pRemoteSrcId int=0,@pTaxRate float=0,@pBillNo VARCHAR(40)='NA') AS " +
                "INSERT INTO purReturnSub(srcId,prodId,quantity,rate,discountRs,gift,slNo,locationId,damage,taxRs,batchId,taxRate,billNo) VALUES " +
                "(@pSrcId,@pProdId,@pQuantity,@pRate,@pDiscountRs,@pGift,@pSlNo,@pLocationId,@pDamage,@pTaxRs,@pBatchId,@pTaxRate,@pBillNo) " +
                " UPDATE itemsStock SET stockA=stockA-@pQuantity where prodId=@pProdId AND locationId=@pLocationId " +
                " if @pRemoteSrcId=0 " +
                "   UPDATE itemsBatchStock SET stockA=stockA-@pQuantity where batchId=@pBatchId AND locationId=@pLocationId " +
                " else " +
                "   UPDATE itemsBatchStock SET stockA=stockA-@pQuantity where remoteBatchId=@pBatchId AND locationId=@pLocationId";


                checkAndRemoveProc("add_purReturnSub_edit_itemsBatchStock_edit_itemstock",xtraDb);
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // Builds the category stock report for one location and finyear in four branches:
                // all commodities or one, ordered by code or by category. Any other @pOrderBy
                // returns no result set. Current stock is stockA divided by ruRatio, summed per
                // category. Its value uses pr, pra or prLc depending on @pPrType, with 2 decimals
                // when @pDc is 2 and 3 otherwise. Categories with no itemsopStock row for the year
                // are dropped by the inner joins.
                qry = "CREATE PROC " + xtraDb + "select_itemsGroup_all_on_commodity_for_itemsGroup_report(@pCommodity VARCHAR(50)='-Select One-',@pOrderBy varchar(20)='Code', " +
                "@pLocation varchar(40),@pPrType VarChar(2)='LC',@pFinYear smallint=1920,@pDc tinyint=2) AS " +
                "declare @pCyId smallint,@pLocationId smallint;set @pCyId=0;" +
                "set @pLocationId=(select locationId from locationMaster where location=@pLocation) " +
                "if @pCommodity<>'-Select One-'  begin set @pCyId=(select cyId from commodities where commodity=@pCommodity) end " +
                "if @pCyId=0 BEGIN if @pOrderBy='Code'  SELECT 0 'S#',ig.igId,itemGroup 'Category',igCode 'Code'," +
                "CAST(ig2.salesTax AS DECIMAL(5,2)) 'Tax[%]',ik.curStock 'Current Stock'," +
                "case when @pDc=2 then convert(varchar,CAST(ik.stockValue AS DECIMAL(12,2))) else convert(varchar,CAST(ik.stockValue AS DECIMAL(12,3))) end 'Stock Value'" +
                " FROM itemsGroup ig  join (select im.igId,CAST(sum(ik.stockA/im.ruRatio) AS DECIMAL(10,2)) 'curStock',sum((ik.stockA/im.ruRatio)*CASE WHEN @pPrType='PR' then pr " +
                "WHEN @pPrType='LR' then pra ELSE prLc END)  'stockValue'  " +
                "from itemsStock ik join itemsMaster im on ik.prodId=im.prodId " +
                "join itemsopStock ok on ik.prodId=ok.prodId and ik.locationId=ok.locationId where ok.finyear=@pFinYear " +
                "and ik.locationid=@pLocationId group by im.igId)ik on ig.igId=ik.igId left join(select igId,salesTax from schedulesWef wf join schedules sh on wf.scheduleId=sh.scheduleId " +
                "WHERE convert(varchar,wf.IgId)+':'+convert(varchar,wef,103) in " +
                "(select convert(varchar,IgId)+':'+convert(varchar,max(wef),103) from scheduleswef group by igId))ig2 on ik.igId=ig2.igId ORDER BY igCode else if @pOrderBy='Category'  " +
                "SELECT 0 'S#',ig.igId,itemGroup 'Category',igCode 'Code'," +
                "CAST(ig2.salesTax AS DECIMAL(5,2)) 'Tax[%]',ik.curStock 'Current Stock'," +
                "case when @pDc=2 then convert(varchar,CAST(ik.stockValue AS DECIMAL(12,2))) else convert(varchar,CAST(ik.stockValue AS DECIMAL(12,3))) end 'Stock Value'" +
                " FROM itemsGroup ig join " +
                "(select im.igId,CAST(sum(ik.stockA/im.ruRatio) AS DECIMAL(10,2)) 'curStock',sum((ik.stockA/im.ruRatio)*CASE WHEN @pPrType='PR' then pr " +
                "WHEN @pPrType='LR' then pra ELSE prLc END)  'stockValue'  " +
                "from itemsStock ik join itemsMaster im on ik.prodId=im.prodId " +
                "join itemsopStock ok on ik.prodId=ok.prodId and ik.locationId=ok.locationId where ok.finyear=@pFinYear " +
                "and ik.locationid=@pLocationId group by im.igId)ik on ig.igId=ik.igId " +
                "left join(select igId,salesTax from schedulesWef wf join schedules sh on wf.scheduleId=sh.scheduleId " +
                "WHERE convert(varchar,wf.IgId)+':'+convert(varchar,wef,103) in " +
                " (select convert(varchar,IgId)+':'+convert(varchar,max(wef),103) from scheduleswef group by igId))ig2 on ik.igId=ig2.igId ORDER BY itemGroup END ELSE BEGIN " +
                "if @pOrderBy='Code'  SELECT 0 'S#',ig.igId,itemGroup 'Category',igCode 'Code',CAST" +
                "(ig2.salesTax AS DECIMAL(5,2)) 'Tax[%]',ik.curStock 'Current Stock',case when @pDc=2 then convert(varchar,CAST(ik.stockValue AS DECIMAL(12,2))) else convert(varchar,CAST(ik.stockValue AS DECIMAL(12,3))) end 'Stock Value' " +
                " FROM itemsGroup ig join (select im.igId,CAST(sum(ik.stockA/im.ruRatio) AS DECIMAL(10,2)) 'curStock',sum((ik.stockA/im.ruRatio)*CASE WHEN @pPrType='PR' then pr " +
                "WHEN @pPrType='LR' then pra ELSE prLc END)  'stockValue'   " +
                "from itemsStock ik join itemsMaster im on ik.prodId=im.prodId " +
                "join itemsopStock ok on ik.prodId=ok.prodId and ik.locationId=ok.locationId where ok.finyear=@pFinYear " +
                "and ik.locationid=@pLocationId group by im.igId)ik on ig.igId=ik.igId " +
                "   left join(select igId,salesTax from schedulesWef wf join schedules sh on wf.scheduleId=sh.scheduleId " +
                "WHERE convert(varchar,wf.IgId)+':'+convert(varchar,wef,103) in  " +
                " (select convert(varchar,IgId)+':'+convert(varchar,max(wef),103) from scheduleswef group by igId))ig2 on ik.igId=ig2.igId WHERE cyId=@pCyId ORDER BY igCode " +
                "else if @pOrderBy='Category' SELECT 0 'S#',ig.igId,itemGroup 'Category',igCode 'Code'," +
                "CAST(ig2.salesTax AS DECIMAL(5,2)) 'Tax[%]',ik.curStock 'Current Stock'," +
                "case when @pDc=2 then convert(varchar,CAST(ik.stockValue AS DECIMAL(12,2))) else convert(varchar,CAST(ik.stockValue AS DECIMAL(12,3))) end 'Stock Value'" +
                " FROM itemsGroup ig join " +
                "(select im.igId,CAST(sum(ik.stockA/im.ruRatio) AS DECIMAL(10,2)) 'curStock',sum((ik.stockA/im.ruRatio)*CASE WHEN @pPrType='PR' then pr " +
                "WHEN @pPrType='LR' then pra ELSE prLc END)  'stockValue'  " +
                "from itemsStock ik join itemsMaster im on ik.prodId=im.prodId " +
                "join itemsopStock ok on ik.prodId=ok.prodId and ik.locationId=ok.locationId " +
                "where ok.finyear=@pFinYear " +
                "and ik.locationid=@pLocationId group by im.igId)ik on ig.igId=ik.igId " +
                "   left join(select igId,salesTax from schedulesWef wf join schedules sh on wf.scheduleId=sh.scheduleId " +
                "WHERE convert(varchar,wf.IgId)+':'+convert(varchar,wef,103) in  " +
                " (select convert(varchar,IgId)+':'+convert(varchar,max(wef),103) from scheduleswef group by igId))ig2 on ik.igId=ig2.igId WHERE cyId=@pCyId ORDER BY itemGroup END";


                // The report's tax column finds each category's latest schedule by matching
                // strings made of igId, a colon and the wef date in style 103 against the same
                // string built from max(wef) per igId.
                checkAndRemoveProc("select_itemsGroup_all_on_commodity_for_itemsGroup_report", xtraDb);
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // Adds bhEntries, the number of batches per category whose batchNo is not 'NA',
                // shown as 0 when there are none. Because sw groups by both igId and scheduleId, a
                // category linked to several schedules returns one row per schedule.
                qry = "ALTER PROC " + xtraDb + "select_itemsGroup_all_on_commodity(@pCommodity VARCHAR(50)) AS SELECT 0 'S#',ig.igId,commodity 'Commodity',itemGroup 'Category',igCode 'Code'" +
                ",CAST(ig.discount AS DECIMAL(12,2)) 'Discount', CAST(ig.discountM AS DECIMAL(12,2)) 'DiscountM',scheduleWithEntryNo " +
                "'Schedule',CAST(salesTax AS DECIMAL(12,2)) " +
                "'Taxes',CONVERT(VARCHAR,wef,103) 'wef', case when mrpSale=1 then 'Y' else 'N' end 'MrpSale',case when taxOnMrp=1 then " +
                "'Y' else 'N' end 'Mp',bhMust,case when ik.bhEntries is null then 0 else ik.bhEntries end 'bhEntries',updateLbr FROM itemsGroup ig JOIN commodities cm ON ig.cyId=cm.cyId " +
                "join (select igId,scheduleId, max(wef) 'wef' from " +
                " schedulesWef  group by igId,scheduleId) sw  ON ig.igId=sw.igId JOIN schedules s ON sw.scheduleId=s.scheduleId " +
                "left join(select igId,count(*) 'bhEntries' from itemsbatchStock ik join itemsMaster im on ik.prodId=im.prodId where batchNo<>'NA' group by igId)ik on ig.igId=ik.IgId " +
                "WHERE commodity=@pCommodity ORDER BY ig.itemGroup";

                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // Same columns as the commodity listing, filtered by category name prefix and
                // ordered by commodity, then category.
                qry = "ALTER PROC " + xtraDb + "select_itemsGroup_all_on_itemGroup(@pItemGroup VARCHAR(75)) AS SELECT 0 'S#',ig.igId,commodity 'Commodity',itemGroup 'Category'" +
                ",igCode 'Code', CAST(ig.discount AS DECIMAL(12,2)) 'Discount', CAST(ig.discountM AS DECIMAL(12,2)) 'DiscountM'" +
                ",scheduleWithEntryNo 'Schedule',CAST(salesTax AS DECIMAL(12,2)) 'Taxes'," +
                "CONVERT(VARCHAR,wef,103) 'wef', case when mrpSale=1 then 'Y' else 'N' end 'MrpSale',case when taxOnMrp=1 then 'Y' else 'N' end 'Mp', bhMust,case when ik.bhEntries is null then 0 else ik.bhEntries end 'bhEntries',updateLbr FROM itemsGroup ig JOIN commodities cm ON ig.cyId=cm.cyId  " +
                "join (select igId,scheduleId, max(wef) 'wef' from " +
                " schedulesWef  group by igId,scheduleId) sw  ON ig.igId=sw.igId JOIN schedules s ON sw.scheduleId=s.scheduleId " +
                "left join(select igId,count(*) 'bhEntries' from itemsbatchStock ik join itemsMaster im on ik.prodId=im.prodId where batchNo<>'NA' group by igId)ik on ig.igId=ik.IgId " +
                "WHERE itemGroup like @pItemGroup+'%' ORDER BY commodity,ig.itemGroup";


                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // Same columns again, filtered by code prefix. @pIgCode is VARCHAR(6), so longer
                // input is cut to six characters before the LIKE.
                qry = "ALTER PROC " + xtraDb + "select_itemsGroup_all_on_igCode(@pIgCode VARCHAR(6)) AS SELECT 0 'S#',ig.igId,commodity 'Commodity',itemGroup 'Category'," +
                "igCode 'Code',CAST(ig.discount AS DECIMAL(12,2)) 'Discount', CAST(ig.discountM AS DECIMAL(12,2)) 'DiscountM',scheduleWithEntryNo 'Schedule',CAST(salesTax AS DECIMAL(12,2)) 'Taxes' " +
                ",CONVERT(VARCHAR,wef,103) 'wef', case when mrpSale=1 then 'Y' else 'N' end 'MrpSale',case when" +
                " taxOnMrp=1 then 'Y' else 'N' end 'Mp',bhMust,case when ik.bhEntries is null then 0 else ik.bhEntries end 'bhEntries',updateLbr FROM itemsGroup ig JOIN commodities cm ON ig.cyId=cm.cyId " +
                "join(select igId,scheduleId, max(wef) 'wef' from schedulesWef group by igId,scheduleId)sw ON ig.igId=sw.igId  JOIN schedules s ON sw.scheduleId=s.scheduleId " +
                "left join(select igId,count(*) 'bhEntries' from itemsbatchStock ik join itemsMaster im on ik.prodId=im.prodId where batchNo<>'NA' group by igId)ik on ig.igId=ik.IgId " +
                "WHERE igCode like @pIgCode+'%' ORDER BY commodity,ig.itemGroup";

                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // Removes a product from every listed table keyed by prodId. itemsMaster is
                // deleted last, after all the other rows for that product.
                qry = "create PROC "+xtraDb+"delete_itemsDetails(@pProdId int) " +
                "AS DELETE FROM itemsStock WHERE prodId=@pProdId;DELETE FROM itemsOpStock WHERE prodId=@pProdId; DELETE FROM " +
                "itemsBatchStock WHERE prodId=@pProdId;DELETE FROM itemsVsSupplier WHERE prodId=@pProdId; DELETE from bundleSub WHERE prodId=@pProdId;DELETE from " +
                "consumptionSub WHERE prodId=@pProdId; DELETE from finishedProductsSub WHERE prodId=@pProdId;DELETE from itemsRemarks WHERE prodId=@pProdId; DELETE FROM " +
                "itemsXtraNames WHERE prodId=@pProdId;DELETE from itemsVsPurOrderByDr WHERE prodId=@pProdId; DELETE from materialReturnSub WHERE prodId=@pProdId;DELETE from " +
                "mfgTripParentSub WHERE prodId=@pProdId; DELETE from pOrderSub WHERE prodId=@pProdId;DELETE from prescriptionSub WHERE prodId=@pProdId; DELETE from " +
                "receiptSub WHERE prodId=@pProdId;DELETE from tempPrescriptionSub WHERE prodId=@pProdId; DELETE from transferSub WHERE prodId=@pProdId;DELETE from " +
                "WoMaterialRequestSub WHERE prodId=@pProdId;DELETE from WoPurchaseRequestSub WHERE prodId=@pProdId;DELETE FROM itemsSub WHERE prodId=@pProdId;DELETE " +
                "FROM itemsMaster WHERE prodId=@pProdId";

                checkAndRemoveProc("delete_itemsDetails", xtraDb);
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // Returns the batch id for a product, location and batch number, or 0 when none
                // matches. More than one match makes the subquery assignment raise an error.
                qry = "create proc "+xtraDb+"get_batchId_on_batchNo" +
                "(@pProdId INT,@pLocationId SMALLINT,@pBatchNo VARCHAR(20))as" +
                " declare @pBatchId int;set @pBatchId=(select batchId FROM itemsBatchStock where prodId=@pProdId and locationId=@pLocationId AND " +
                " batchNo=@pBatchNo) if @pBatchId is null begin set @pBatchId=0 end select @pBatchId";

                checkAndRemoveProc("get_batchId_on_batchNo", xtraDb);
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // Returns how many batch rows a product has at a location.
                qry = "create proc "+ xtraDb + "get_batch_count_itemId_igId_locationId" +
                "(@pProdId INT,@pLocationId SMALLINT)" +
                " as declare @pEntries smallint;set @pEntries=(select count(*) from itemsbatchStock where prodId=@pProdId " +
                "and locationId=@pLocationId) " +
                "if @pEntries is null begin set @pEntries=0 end select @pEntries";

                checkAndRemoveProc("get_batch_count_itemId_igId_locationId", xtraDb);
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // Sets a product's stockA at one location to an absolute value rather than
                // adjusting it.
                qry = "create proc " + xtraDb + "update_current_stock_itemsStock(@pProdId int,@pLocationId smallint,@pStock float) as " +
                    "update itemsStock set stocka=@pStock where prodId=@pProdId and locationId=@pLocationId";

                checkAndRemoveProc("update_current_stock_itemsStock", xtraDb);
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // Runs after every procedure is in place; its result decides whether the upgrade
                // is kept.
                removeAddressTable = masterUpdateQry(xtraDb);

                if (removeAddressTable == false)
                {
                    // A false result discards every change made above in this call, and the
                    // caller's registry entry is not written.
                    transaction.Rollback();
                    result = "N";
                    return result;
                }

                // The caller's key is passed as a parameter, so quotes in it are sent as data, not
                // as SQL.
                qry = "INSERT INTO registrytable values(@pRegTableEntry,'1')";

                cmdT.CommandText = qry;
                cmdT.Parameters.AddWithValue("@pRegTableEntry", regTableEntry ?? "");
                cmdT.ExecuteNonQuery();
                // cmdT is shared, so the parameter is removed before the command is reused;
                // otherwise later statements would carry a stray @pRegTableEntry.
                cmdT.Parameters.Clear();

                // The commit comes after the marker row, so the schema changes and the record of
                // them are saved together.
                transaction.Commit();
            }
            catch (System.Exception excep)
            {
                // Undoes all work of this call, even when the failure came late in the procedure
                // list.
                transaction.Rollback();
                // The leading "Q" lets the caller tell an exception apart from "Y" and "N"; the
                // text after it is the exception message.
                result = "Q"+excep.Message.ToString();
                // Single quotes are removed from the exception text because it is concatenated
                // inside a SQL string literal, where a quote would end the literal early.
                qry = "INSERT INTO configureDatabaseErrMsg values(1,'"+ excep.ToString().Replace("'","") + "')"; 
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                return result;
            }
            return result;
        }

    }
}
