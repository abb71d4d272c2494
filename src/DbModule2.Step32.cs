/*
 * Runs a chain of one-time schema and settings upgrades on the application's SQL Server database
 * and reports the result as a status string. Each step counts rows for a marker key in
 * registryTable (or permissionssParent) through DbModule.getSingleFieldT. A step runs only when
 * that count is "0". Most steps write their marker as their last statement, so a later call skips
 * any step that already committed. Steps run in file order on the shared command cmdT over
 * DbModule.con, and many run inside their own SqlTransaction. The method returns "Y" when no step
 * fails, or "Q" followed by the exception message of the first step that fails.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace Welsaren
{
    public static partial class DbModule2
    {
        /// <summary>
        /// A failing step returns at once, so the steps after it run only on a later call, once the
        /// failing step's marker condition is met again. Steps without their own try/catch rely on
        /// the outer catch. When that happens, nothing is rolled back or logged by this method.
        /// </summary>
        public static String configureDatabase32()
        {

            // goodLuck holds the status string: "Y" unless a catch block replaces it with "Q" plus
            // an exception message. editSql holds the batch text of the current step.
            String goodLuck = "Y", editSql = "";
            // When DbModule.online is true, xF prefixes every schema-qualified procedure name in
            // this method with "dbo."; otherwise the name is left unqualified. For example, online
            // gives "create PROC dbo.update_companyTable_on_entryValue".
            String xF = DbModule.online ? "dbo." : "";
            // One command object serves every step. Each step overwrites its CommandText and,
            // where it opens a transaction, its Transaction.
            cmdT = new SqlCommand();
            try
            {
                cmdT.Connection = DbModule.con;
                SqlTransaction txN;


                // getSingleFieldT returns the count as text, so the comparison is against the
                // string "0". Any existing 'pharma30queries5' row makes the count "1" or more, and
                // the whole block is skipped.
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='pharma30queries5'") == "0")
                {
                    txN = DbModule.con.BeginTransaction();
                    // ADO.NET requires a command on a connection with a pending local transaction
                    // to carry that transaction, so cmdT.Transaction is set right after
                    // BeginTransaction in every transactional step.
                    cmdT.Transaction = txN;

                    try
                    {
                        editSql = "INSERT INTO registrytable values('companyTINcaption','TIN');"
                            + "INSERT INTO registrytable values('customerTINcaption','TIN');"
                            + "INSERT INTO registrytable values('companyCSTcaption','CST');"
                            + ";INSERT INTO registrytable values('showsGSTcGST','1');"
                            + "INSERT INTO registrytable values('sGSTshare','50');"
                            + "INSERT INTO registrytable values('pharma30queries5','1');";

                        txN.Commit();

                    }
                    catch (Exception ex)
                    {
                        // Rollback comes first so that the log insert below runs outside the
                        // failed transaction and stays in the database. Single quotes are stripped
                        // from the exception text so it cannot end the SQL string literal early.
                        // If the log insert itself throws, the outer catch replaces goodLuck with
                        // that newer message.
                        txN.Rollback();
                        goodLuck = "Q" + ex.Message.ToString();
                        editSql = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();
                        return goodLuck;
                    }
                }

                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='showSalePrintingTime'") == "0")
                {
                    txN = DbModule.con.BeginTransaction();
                    cmdT.Transaction = txN;

                    try
                    {
                        // The HSN code master is registered in both mastersParent and masters with
                        // the same column values. Then every itemsGroup row gets hsnId 0. Two
                        // display flags are added along with the step's marker,
                        // 'showSalePrintingTime', which is the last statement in the batch.
                        editSql = "insert into mastersParent(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1) "
                               + "values ('HSN CODES','hsnCodes','hsnId','hsnCode',40,'itemsGroup',0,1,'HSN Code[Harmonized System of Nomenclature]');"
                               + "insert into masters(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1) "
                               + "values ('HSN CODES','hsnCodes','hsnId','hsnCode',40,'itemsGroup',0,1,'HSN Code[Harmonized System of Nomenclature]');"
                               + "update itemsGroup set hsnId=0;"
                               + "INSERT INTO registrytable values('showPagenofnInPdfBill','1');INSERT INTO registrytable values('sales2Excel','0');"
                               + "INSERT INTO registrytable values('showSalePrintingTime','1');";

                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();
                        txN.Commit();
                    }
                    catch (Exception ex)
                    {
                        txN.Rollback();
                        goodLuck = "Q" + ex.Message.ToString();
                        editSql = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();
                        return goodLuck;
                    }
                }

                // This step runs without a transaction. Its only statement inserts the key it
                // checks, so the key acts as its own marker.
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='itemWidthInScreen'") == "0")
                {
                    editSql = "INSERT INTO registrytable values('itemWidthInScreen','180');";
                    cmdT.CommandText = editSql;
                    cmdT.ExecuteNonQuery();
                }

                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='vatRateCaption'") == "0")
                {
                    // Any empty dealsIn value in companytable is set to 'NA' before the
                    // 'vatRateCaption' marker is added.
                    editSql = "update companytable set entryValue='NA' where fentry='dealsIn' and entryValue='';"
                              + "INSERT INTO registrytable values('vatRateCaption','Tx');";
                    cmdT.CommandText = editSql;
                    cmdT.ExecuteNonQuery();
                }


                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='showsGSTcGSTinColumn'") == "0")
                {
                    // The existing 'showsGSTcGST' key is renamed to 'showsGSTcGSTAsSum', which
                    // keeps its stored value. The new 'showsGSTcGSTinColumn' flag, with value 0,
                    // doubles as this step's marker.
                    editSql = "update registryTable set fentry='showsGSTcGSTAsSum' WHERE fentry = 'showsGSTcGST';"
                            + "INSERT INTO registrytable values('showsGSTcGSTinColumn','0');";
                    cmdT.CommandText = editSql;
                    cmdT.ExecuteNonQuery();
                }

                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='getstockmultiitemwise'") == "0")
                {
                    txN = DbModule.con.BeginTransaction();
                    cmdT.Transaction = txN;

                    try
                    {
                        // Every row of itemsMaster has its hsnCode overwritten with 'NA', with no
                        // WHERE clause. The marker insert sits in the same transaction, so the
                        // marker and the update commit or roll back together.
                        editSql = "update itemsMaster set hsnCode ='NA';"
                            + "INSERT INTO registrytable values('getstockmultiitemwise','0');";

                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();
                        txN.Commit();
                    }
                    catch (Exception ex)
                    {
                        txN.Rollback();
                        goodLuck = "Q" + ex.Message.ToString();
                        editSql = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();
                        return goodLuck;
                    }
                }

                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='multipleApprovalsOK'") == "0")
                {
                    txN = DbModule.con.BeginTransaction();
                    cmdT.Transaction = txN;

                    try
                    {
                        // The procedure picks the lowest srcId among status-5 request lines that
                        // match the account, the request type and the exact amount. A null result
                        // from the subquery is turned into 0. On 0, it sets statusId 8 and the
                        // date on every status-5 line for that account and type, whatever the
                        // amount. Otherwise it updates all paymentRequestSub rows with the chosen
                        // srcId. Example: lines with srcId 12 and 15, both for 500, and @pAmount
                        // 500 give srcId 12, so only srcId 12 rows change.
                        editSql = "create PROC " + xF + "update_passed_payment_status_on_prTypeId(@pAccId smallint,@pPrTypeId smallint=1,@pDate smalldatetime,@pAmount float=0) as "
                                + "declare @pSrcId int;"

                                + "set @pSrcId=(select top 1 sb.srcId from paymentRequestMaster pm "
                                + "join paymentRequestSub sb on pm.srcId=sb.srcId " 
                                + " where pm.prTypeId=@pPrTypeId and sb.accId=@pAccId and sb.statusId=5 and sb.amount=@pAmount order by sb.srcId) "
                                + " if @pSrcId is null set @pSrcId=0 "

                                + " if @pSrcId=0 " 
                                + " update sb set statusId=8,statusDate=@pDate from paymentRequestMaster pm  " 
                                + " join paymentRequestSub sb on pm.srcId=sb.srcId" 
                                + " where pm.prTypeId=@pPrTypeId and sb.accId=@pAccId and sb.statusId=5 "
                                + " else "
                                + " update paymentRequestSub set statusId=8,statusDate=@pDate where srcId=@pSrcId";

                        // checkAndRemoveProc is called with the same name and prefix used in the
                        // CREATE PROC that follows, before that statement runs.
                        checkAndRemoveProc("update_passed_payment_status_on_prTypeId", xF);
                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();

                        // The marker is inserted only after the procedure is created, inside the
                        // same transaction. A failed CREATE therefore leaves no marker, and the
                        // step runs again on the next call.
                        editSql = "INSERT INTO registrytable values('multipleApprovalsOK','1');";
                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();

                        txN.Commit();
                    }
                    catch (Exception ex)
                    {
                        txN.Rollback();
                        goodLuck = "Q" + ex.Message.ToString();
                        editSql = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();
                        return goodLuck;
                    }
                }

                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='productNameInCap'") == "0")
                {
                    txN = DbModule.con.BeginTransaction();
                    cmdT.Transaction = txN;

                    try
                    {
                        // This step creates update_passed_payment_status_on_prTypeId again, with
                        // the same body as the 'multipleApprovalsOK' step, before adding
                        // get_approved_amount_on_creditorType.
                        editSql = "create PROC " + xF + "update_passed_payment_status_on_prTypeId(@pAccId smallint,@pPrTypeId smallint=1,@pDate smalldatetime,@pAmount float=0) as "
                                + "declare @pSrcId int;"

                                + "set @pSrcId=(select top 1 sb.srcId from paymentRequestMaster pm "
                                + "join paymentRequestSub sb on pm.srcId=sb.srcId "
                                + " where pm.prTypeId=@pPrTypeId and sb.accId=@pAccId and sb.statusId=5 and sb.amount=@pAmount order by sb.srcId) "
                                + " if @pSrcId is null set @pSrcId=0 "

                                + " if @pSrcId=0 "
                                + " update sb set statusId=8,statusDate=@pDate from paymentRequestMaster pm  "
                                + " join paymentRequestSub sb on pm.srcId=sb.srcId"
                                + " where pm.prTypeId=@pPrTypeId and sb.accId=@pAccId and sb.statusId=5 "
                                + " else "
                                + " update paymentRequestSub set statusId=8,statusDate=@pDate where srcId=@pSrcId";

                        checkAndRemoveProc("update_passed_payment_status_on_prTypeId", xF);
                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();

                        // The procedure lists status-5 lines of request type 1 for the given firm
                        // and csb value. Each line shows the request number, its date in style 3
                        // (dd/mm/yy) and the employee number. Debit and credit totals come only
                        // from journal sources dated before @pDate, with null totals read as 0.
                        // Due is their absolute difference. @pDc 2 gives two decimals and any
                        // other value gives three. For example, debits of 300 and credits of 1000
                        // give Due 700.00 and 'Y'. If either total is null, the comparison is not
                        // true and 'Due?[Y/N]' shows 'N'.
                        editSql = "create PROC " + xF + "get_approved_amount_on_creditorType(@pDate smalldatetime,@pCsb char(1),@pFirmId smallint=1,@pDc smallint=2) as "
                                + "select 0 'S#',c.accId,pm.entryNo+'-'+convert(varchar,pm.fdate,3) + ' by ' + e.employeeNo  'Req Ref#',"
                                + "c.custNo+','+c.customer 'Name of Supplier', "
                                + "case when @pDc=2 then convert(varchar,CAST(sb.amount AS DECIMAL(12,2))) else convert(varchar,CAST(sb.amount AS DECIMAL(12,3))) end 'Apvd Amount', "
                                + "convert(varchar,j3.lastPaidOn,3) 'Last Payment Date', "
                                + "case when @pDc=2 then convert(varchar,CAST(ABS(case when j.debitAmount is null then 0 else j.debitAmount end - "
                                + "case when j2.creditAmount is null then 0 else j2.creditAmount end) AS DECIMAL(12,2)))  else convert(varchar,CAST(ABS(case when j.debitAmount is null then 0 else j.debitAmount end - "
                                + "case when j2.creditAmount is null then 0 else j2.creditAmount end) AS DECIMAL(12,3))) end 'Due', "
                                + "case when j.debitAmount<j2.creditAmount then 'Y' else 'N' end 'Due?[Y/N]' "
                                + "from paymentRequestMaster pm join paymentRequestSub sb on pm.srcId=sb.srcId join customers c on sb.accId=c.accid join employees e on pm.employeeid=e.employeeId  "
                                + "LEFT JOIN (select j.debitAccId,sum(j.amount) 'debitAmount' from journal j join sources s on j.srcId=s.srcId  where s.fdate<@pDate group by j.debitAccId)j on c.accId=j.debitAccId "
                                + "LEFT JOIN (select j.creditAccId,sum(j.amount) 'creditAmount' from journal j join sources s on j.srcId=s.srcId  where s.fdate<@pDate group by j.creditAccId)j2 on c.accId=j2.creditAccId "
                                + "LEFT JOIN (select j.debitAccId,max(s.fdate) 'lastPaidOn' from journal j join sources s on j.srcId=s.srcId "
                                + "  where s.fdate<@pDate group by j.debitAccId)j3 on c.accId=j3.debitAccId     "
                                + "where c.csb=@pCsb and pm.prTypeId=1 and pm.firmId=@pFirmId and sb.statusId=5";

                        checkAndRemoveProc("get_approved_amount_on_creditorType", xF);
                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();

                        editSql = "INSERT INTO registrytable values('productNameInCap','1');";
                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();

                        txN.Commit();
                    }
                    catch (Exception ex)
                    {
                        txN.Rollback();
                        goodLuck = "Q" + ex.Message.ToString();
                        editSql = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();
                        return goodLuck;
                    }
                }

                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='authorisedCaption'") == "0")
                {
                    txN = DbModule.con.BeginTransaction();
                    cmdT.Transaction = txN;

                    try
                    {
                        // The 'authorisedCaption' marker is the second of the three inserts, so
                        // the batch commits or rolls back as a whole.
                        editSql = "INSERT INTO registrytable values('rateAsRateAfterTaxInSp','0');"
                                + "INSERT INTO registrytable values('authorisedCaption','Authorised Signatory [with Status & Seal]');"
                                + "INSERT INTO registrytable values('salesToCaption','Customer');";

                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();

                        txN.Commit();
                    }
                    catch (Exception ex)
                    {
                        txN.Rollback();
                        goodLuck = "Q" + ex.Message.ToString();
                        editSql = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();
                        return goodLuck;
                    }
                }

                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='vatReportTinNoOk'") == "0")
                {
                    txN = DbModule.con.BeginTransaction();
                    cmdT.Transaction = txN;

                    try
                    {
                        // The insert is both the step's setting and its marker. It runs in its own
                        // transaction.
                        editSql = "INSERT INTO registrytable values('vatReportTinNoOk','1');";

                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();

                        txN.Commit();
                    }
                    catch (Exception ex)
                    {
                        txN.Rollback();
                        goodLuck = "Q" + ex.Message.ToString();
                        editSql = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();
                        return goodLuck;
                    }
                }

                // Permission 821 is checked only in permissionssParent but inserted into both
                // permissionssParent and permissionss, without a transaction.
                if (DbModule.getSingleFieldT("permissionssParent", "COUNT(*) 'entries'", "permissionId=821") == "0")
                {
                    editSql = "INSERT INTO permissionssParent(permissionId,permission,remarks) values(821,'PURCHASE EDIT AFTER SAVE','Permission to Edit/Remove Purchases');"
                            + "INSERT INTO permissionss(permissionId,permission,remarks) values(821,'PURCHASE EDIT AFTER SAVE','Permission to Edit/Remove Purchases')";

                    cmdT.CommandText = editSql;
                    cmdT.ExecuteNonQuery();
                }


                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='captionSub101'") == "0")
                {
                    txN = DbModule.con.BeginTransaction();
                    cmdT.Transaction = txN;

                    try
                    {

                        // update_captionsSub_on_entryValue sets entryValue for rows matching both
                        // fEntry and captionId. update_companyTable_on_entryValue below matches on
                        // fEntry alone. The 'captionSub101' marker is written only after both
                        // procedures are created.
                        editSql = "create PROC " + xF + "update_captionsSub_on_entryValue(@pFEntry VARCHAR(50),@pEntryValue VARCHAR(100), @pCaptionId smallint) "
                                + "AS UPDATE captionsSub SET entryValue=@pEntryValue WHERE fEntry=@pFEntry and captionId=@pCaptionId";

                        checkAndRemoveProc("update_captionsSub_on_entryValue", xF);
                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();

                        editSql = "create PROC " + xF + "update_companyTable_on_entryValue(@pFEntry VARCHAR(50),@pEntryValue VARCHAR(100)) "
                                + "AS UPDATE companyTable SET entryValue=@pEntryValue WHERE fEntry=@pFEntry";

                        checkAndRemoveProc("update_companyTable_on_entryValue", xF);
                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();

                        editSql = "INSERT INTO registryTable VALUES ('captionSub101','1')";
                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();

                        txN.Commit();
                    }
                    catch (Exception ex)
                    {
                        txN.Rollback();
                        goodLuck = "Q" + ex.Message.ToString();
                        editSql = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();
                        return goodLuck;
                    }
                }


                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='tranSummaryProdCost'") == "0")
                {
                    txN = DbModule.con.BeginTransaction();
                    cmdT.Transaction = txN;

                    try
                    {
                        // The menu label and formname change only on rows whose submenua still
                        // holds the old label. formname packs several values separated by
                        // semicolons, and both new values follow the same layout.
                        editSql = "update menubar set submenua='R/Sales [GST Billing]',formname='Billing [Retail Sales - GST Billing];RetailSales;1;normalSales' where submenua='R/Sales [Form 8B]';"
                                + "update menubar set submenua='W/Sales [GST Billing]',formname='Billing [Whole Sales - GST Billing];RetailSales;1;normalSalesWs' where submenua='W/Sales [Form 8]'";

                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();

                        // The three duplicate-allowed flags are set to '0' only where those keys
                        // already exist. An UPDATE that matches no rows does not raise an error.
                        // The 'tranSummaryProdCost' marker is inserted after them.
                        editSql = "update registryTable set entryvalue='0' WHERE fentry = 'duplicateAllowedInStockTransfer';" 
                                + "update registryTable set entryvalue='0' WHERE fentry = 'duplicateAllowedInSales';"
                                + "update registryTable set entryvalue='0' WHERE fentry = 'duplicateAllowedInPurchases';"
                                + "INSERT INTO registryTable VALUES ('tranSummaryProdCost','Prod/Cost')";


                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();

                        txN.Commit();
                    }
                    catch (Exception ex)
                    {
                        txN.Rollback();
                        goodLuck = "Q" + ex.Message.ToString();
                        editSql = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();
                        return goodLuck;
                    }
                }

                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='categoryChangeAfterTrans'") == "0")
                {
                    // The colour table and its read procedure are created only when tableExists
                    // reports the table missing, and these statements run before this step's
                    // transaction is opened. colorId is the primary key and fcolor is unique,
                    // which gives three seed rows with ids 1 to 3. The procedure name has no xF
                    // prefix.
                    if (tableExists("pdfColorNames") == false)
                    {
                        editSql = "CREATE TABLE pdfColorNames(colorId smallint primary key,fcolor varchar(40) unique);"
                                + "insert into pdfColorNames values(1,'RED');insert into pdfColorNames values(2,'GREEN');insert into pdfColorNames values(3,'BLUE');"; 
                            cmdT.CommandText = editSql;
                            cmdT.ExecuteNonQuery();

                            editSql = "create proc get_pdfColorNames_all as select * from pdfColorNames order by colorId";
                            cmdT.CommandText = editSql;
                            cmdT.ExecuteNonQuery();
                    }

                    // endDow has its own existence check, so a rerun of this step after a failed
                    // transaction does not insert it twice.
                    if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='endDow'") == "0")
                    {
                        editSql = "INSERT INTO registryTable VALUES('endDow','Saturday')";
                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();
                    }

                    txN = DbModule.con.BeginTransaction();
                    cmdT.Transaction = txN;

                    try
                    {
                        // Adding the deDiscount column and writing the 'categoryChangeAfterTrans'
                        // marker share one transaction. A failure rolls both back, and on the next
                        // call the whole step runs again, including the column add.
                        editSql = "alter table itemsgroup add deDiscount float default 0";
                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();
                        // deDiscount is set to 0 on every existing row. The three registry inserts
                        // are joined without separators, which T-SQL accepts as separate
                        // statements in one batch. The marker is the last of them.
                        editSql = "update itemsgroup set deDiscount=0;"
                                + "INSERT INTO registryTable VALUES('mrpB4Rate467Inch','1')"
                                + "INSERT INTO registryTable VALUES('todaysOpCashBalance','0')"
                                + "INSERT INTO registryTable VALUES('categoryChangeAfterTrans','0')";
                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();

                        txN.Commit();
                    }
                    catch (Exception ex)
                    {
                        txN.Rollback();
                        goodLuck = "Q" + ex.Message.ToString();
                        editSql = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = editSql;
                        cmdT.ExecuteNonQuery();
                        return goodLuck;
                    }
                }

            }
            catch (Exception ex)
            {
                goodLuck = "Q" + ex.Message.ToString();
            }

            // An exception outside the per-step handlers is caught by the outer catch and not
            // logged. Its message is returned after a "Q" prefix.
            return goodLuck;
        }
    }
}
