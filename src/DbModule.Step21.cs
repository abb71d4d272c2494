/*
 * Applies a run of one-time database changes through the shared connection con and the shared
 * command cmdT, and reports "Y" or "Q" plus an error message. Most steps are guarded by a
 * registryTable entry that the same step inserts last, so a committed step is skipped on later
 * calls and a rolled-back one is tried again on the next call. Transactional steps begin a
 * transaction on con and bind it to cmdT before running any SQL. On failure they roll back, write
 * the exception text to configureDatabaseErrMsg and return at once, so no later step runs in that
 * call. A few steps run without a transaction and either discard their errors or let them reach
 * the outer catch, which also ends the run. Steps run in source order, and some need earlier ones,
 * such as the blood group registration needing the bloodGroup table created just before it.
 */
using System;
using System.Data;

#region Package.Area.Deporment.Level2

namespace Welsaren
{
    public static partial class DbModule
    {
        /// <summary>
        /// Runs every schema step whose flag is absent. It returns "Y" when no block fails, or "Q"
        /// followed by the error message of the first block that rolled back or of the first step
        /// outside the blocks that failed.
        /// </summary>
        static String configureDatabase21()
        {
            // Stays "Y" unless a step fails. Each failing path sets it to "Q" plus the message
            // before returning, and the outer catch only overwrites it while it still reads "Y",
            // so the first recorded failure is the one reported.
            string lRetValue = "Y";
            // Reused as the text of every batch, including the error-log inserts in the catch
            // blocks, so after a failure it holds the log insert rather than the batch that
            // failed.
            string lCommand = "";
            try
            {
                // The value is not used, and getSingleFieldT catches its own errors.
                getSingleFieldT("registryTable", "entryValue", "fentry='hospital'"); // TO CHECK WHETHER cmdT IS THERE NOT
                /* START 04-OCT-18 */
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='fittingChargesAcIdOK'") == "0")
                {
                    // Everything from here to Commit, including the flag insert in the last batch,
                    // commits or rolls back together. The flag can therefore exist only when all
                    // five batches of this block succeeded.
                    System.Data.SqlClient.SqlTransaction trnsctn = con.BeginTransaction();
                    // SqlClient requires a command on a connection with a pending local
                    // transaction to carry that transaction, so cmdT is bound before any statement
                    // of the block runs.
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // Two updates in one batch copy the registry value fittingChargesAcId into
                        // otherAccId and then creditAccId of journal rows. A row qualifies when
                        // its srcId matches a salesmaster row whose fittings is above 0 and equals
                        // the journal amount. Only rows where that account is still 0 are touched.
                        // If the registry entry is missing, the scalar subquery yields NULL and
                        // the qualifying accounts become NULL.
                        lCommand = "update j set j.otherAccId=(select entryvalue from registryTable where fentry='fittingChargesAcId') from journal j join salesmaster s " +
                        " on j.srcId=s.srcId where (s.fittings>0 and s.fittings=j.amount) and j.otherAccId=0; " +
                        " update j set j.creditAccId=(select entryvalue from registryTable where fentry='fittingChargesAcId') from journal j join salesmaster s " +
                        "  on j.srcId=s.srcId where (s.fittings>0 and s.fittings=j.amount) and j.creditAccId=0";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // The procedure lists sources rows with tt 'T' whose srcId appears in none
                        // of the four master tables and whose entryNo starts with @pType. CREATE
                        // PROC must be the only statement in its batch, which is why each
                        // procedure in this method gets its own ExecuteNonQuery.
                        lCommand = "create proc get_orphan_transaction_entries(@pType varchar(2)) as "+
                        " select * from sources where tt='T' and srcId not in "+
                        " (select srcId from purchaseMaster union select srcId from salesMaster union "+
                        " select srcId from purReturnMaster union select srcId from salesReturnMaster) AND entryNo like  @pType + '%'";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // Each of the five tables gets the same rewrite of lmydateid as text s. It
                        // keeps characters 3 to 6, then appends everything from character 7 on,
                        // left-padded with zeros to four characters. For example, 1234567 gives
                        // "3456" + "0007" = 34560007, and 1234567890 gives 34567890. A tail of
                        // five or more characters is kept whole, and a value shorter than six
                        // digits gives SUBSTRING a negative length, which raises an error and
                        // rolls the block back.
                        lCommand = "UPDATE journal SET lmydateid="+
                        "substring(convert(varchar,lmydateid),3,4) +  "+
                        "CASE WHEN LEN(substring(convert(varchar,lmydateid),7,len(convert(varchar,lmydateid))-6))=1 "+
                        "THEN '000' + substring(convert(varchar,lmydateid),7,len(convert(varchar,lmydateid))-6) "+
                        "   WHEN LEN(substring(convert(varchar,lmydateid),7,len(convert(varchar,lmydateid))-6))=2 "+
                        "THEN '00' +  substring(convert(varchar,lmydateid),  7,len(convert(varchar,lmydateid))-6) "+
                        " WHEN LEN(substring(convert(varchar,lmydateid),7,len(convert(varchar,lmydateid))-6))=3 "+
                        "THEN '0' +   substring(convert(varchar,lmydateid),7, len(convert(varchar,lmydateid))-6) "+
                        "ELSE substring(convert(varchar,lmydateid),7,len(convert(varchar,lmydateid))-6) END; "+
                        "UPDATE purchaseMaster SET lmydateid=substring(convert(varchar,lmydateid),3,4) +  "+
                        "CASE WHEN LEN(substring(convert(varchar,lmydateid),7,len(convert(varchar,lmydateid))-6))=1 "+
                        "THEN '000' + substring(convert(varchar,lmydateid),7,len(convert(varchar,lmydateid))-6) "+
                        "WHEN LEN(substring(convert(varchar,lmydateid),7,len(convert(varchar,lmydateid))-6))=2 "+
                        "THEN '00' +  substring(convert(varchar,lmydateid),  7,len(convert(varchar,lmydateid))-6) "+
                        "WHEN LEN(substring(convert(varchar,lmydateid),7,len(convert(varchar,lmydateid))-6))=3 "+
                        "THEN '0' +   substring(convert(varchar,lmydateid),7, len(convert(varchar,lmydateid))-6) "+
                        "ELSE substring(convert(varchar,lmydateid),7,len(convert(varchar,lmydateid))-6) END; "+
                        "UPDATE salesMaster SET lmydateid=substring(convert(varchar,lmydateid),3,4) +  "+
                        "CASE WHEN LEN(substring(convert(varchar,lmydateid),7,len(convert(varchar,lmydateid))-6))=1 "+
                        "THEN '000' + substring(convert(varchar,lmydateid),7,len(convert(varchar,lmydateid))-6) "+
                        "WHEN LEN(substring(convert(varchar,lmydateid),7,len(convert(varchar,lmydateid))-6))=2 "+
                        "THEN '00' +  substring(convert(varchar,lmydateid),  7,len(convert(varchar,lmydateid))-6) "+
                        "WHEN LEN(substring(convert(varchar,lmydateid),7,len(convert(varchar,lmydateid))-6))=3 "+
                        "THEN '0' +   substring(convert(varchar,lmydateid),7, len(convert(varchar,lmydateid))-6)   "+
                        "ELSE substring(convert(varchar,lmydateid),7,len(convert(varchar,lmydateid))-6) END; "+
                        "UPDATE salesReturnMaster SET lmydateid=substring(convert(varchar,lmydateid),3,4) +  "+
                        "CASE WHEN LEN(substring(convert(varchar,lmydateid),7,len(convert(varchar,lmydateid))-6))=1 "+
                        "THEN '000' + substring(convert(varchar,lmydateid),7,len(convert(varchar,lmydateid))-6) "+
                        "WHEN LEN(substring(convert(varchar,lmydateid),7,len(convert(varchar,lmydateid))-6))=2 "+
                        "THEN '00' +  substring(convert(varchar,lmydateid),  7,len(convert(varchar,lmydateid))-6) "+
                        "WHEN LEN(substring(convert(varchar,lmydateid),7,len(convert(varchar,lmydateid))-6))=3 "+
                        "THEN '0' +   substring(convert(varchar,lmydateid),7, len(convert(varchar,lmydateid))-6) "+
                        "ELSE substring(convert(varchar,lmydateid),7,len(convert(varchar,lmydateid))-6) END; "+
                        "UPDATE purReturnMaster SET lmydateid=substring(convert(varchar,lmydateid),3,4) +  "+
                        "CASE WHEN LEN(substring(convert(varchar,lmydateid),7,len(convert(varchar,lmydateid))-6))=1 "+
                        "THEN '000' + substring(convert(varchar,lmydateid),7,len(convert(varchar,lmydateid))-6) "+
                        "WHEN LEN(substring(convert(varchar,lmydateid),7,len(convert(varchar,lmydateid))-6))=2 "+
                        "THEN '00' +  substring(convert(varchar,lmydateid),  7,len(convert(varchar,lmydateid))-6) "+
                        "WHEN LEN(substring(convert(varchar,lmydateid),7,len(convert(varchar,lmydateid))-6))=3 "+
                        "THEN '0' +   substring(convert(varchar,lmydateid),7, len(convert(varchar,lmydateid))-6) "+
                        "ELSE substring(convert(varchar,lmydateid),7,len(convert(varchar,lmydateid))-6) END;";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // The procedure reads lmyDateId and the user id for srcId @pKeyId from the
                        // table named in @pTablename, taking the first journal row for 'journal'.
                        // The last four digits become @pTimeId and the rest @pDateId. For 1000750,
                        // the time is 750, which prints as 12:30 (750/60 and 750%60), and the date
                        // is 100 days after @pBasedate in style 3. Any other table name leaves the
                        // variables NULL, the employee lookup matches nothing, and the result set
                        // is empty.
                        lCommand = "CREATE proc get_datetime_from_datetimeId(@pKeyId int,@pTablename varchar(40),@pBasedate smalldatetime='2010-12-31') as "+
                            "declare @pDateTimeId int,@pDateId int,@pTimeId smallint,@pUserId smallint;  "+
                            "if @pTablename='purchaseMaster'  "+
                            "begin "+
                            "set @pDateTimeId=(select lmyDateId from purchaseMaster where srcId=@pKeyId);"+
                            "     set @pUserId    =(select lmyUserId from purchaseMaster where srcId=@pKeyId); "+
                            "     end "+
                            "else if @pTablename='salesMaster'  "+
                            "begin "+
                            "set @pDateTimeId=(select lmyDateId from salesMaster where srcId=@pKeyId);"+
                            "     set @pUserId    =(select lmyUserId from salesMaster where srcId=@pKeyId); " +
                            "     end "+
                            "else if @pTablename='salesReturnMaster'  "+
                            "begin "+
                            "set @pDateTimeId=(select lmyDateId from salesReturnMaster where srcId=@pKeyId);"+
                            "     set @pUserId    =(select lmyUserId from salesReturnMaster where srcId=@pKeyId); " +
                            "     end "+
                            "else if @pTablename='purReturnMaster'  "+
                            "begin "+
                            "set @pDateTimeId=(select lmyDateId from purReturnMaster where srcId=@pKeyId);"+
                            "     set @pUserId    =(select lmyUserId from purReturnMaster where srcId=@pKeyId); " +
                            "     end "+
                            "else if @pTablename='journal'  "+
                            "begin "+
                            "set @pDateTimeId=(select TOP 1 lmyDateId from journal where srcId=@pKeyId);"+
                            "     set @pUserId    =(select TOP 1 usarId from journal where srcId=@pKeyId); " +
                            "     end "+
                            "set @pTimeId=substring(convert(varchar, @pDateTimeId),len(convert(varchar,@pDateTimeId))-3,4); "+
                            "set @pDateId=substring(convert(varchar, @pDateTimeId),1,len(convert(varchar,@pDateTimeId))-4); "+
                            #region select_query

 "select convert(varchar,dateadd(day,@pDateId,@pBasedate),3) + '@' +  "+
   "case when (@pTimeId/60)<10 then '0' else '' end + convert(varchar,(@pTimeId/60))+':'+    "+
   "case when (@pTimeId%60)<10 then '0' else '' end + convert(varchar,(@pTimeId%60))+  "+
   "' by ' + employee from employees where employeeId=(select accId from users where userId=@pUserId)";

                            #endregion
                        // The region directives sit on their own lines inside the string
                        // concatenation, and the compiler ignores them there, so the batch text is
                        // continuous. This DDL runs inside the transaction and is undone by a
                        // rollback, so a retry can create the procedure again without a name
                        // clash.
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // NULL elecodeid values become 0, and the flag row is inserted in this
                        // last batch so it commits only with the rewrites above. The lmydateid
                        // rewrite changes values again if repeated: 34567890 would become
                        // 56780090. This flag is what keeps it to a single run.
                        lCommand = "update itemsMaster set elecodeid=0 where elecodeid is null;" +
                            "INSERT INTO registryTable VALUES ('fittingChargesAcIdOK','1')";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (System.Exception e2)
                    {
                        // Rollback undoes every batch of the block, created procedures included,
                        // and leaves the flag absent, so the block is attempted again from its
                        // first batch on the next call.
                        trnsctn.Rollback();
                        // The caller gets only the short Message after the "Q" marker, while the
                        // full ToString text, with its stack trace, goes to the log table.
                        lRetValue = "Q" + e2.Message.ToString();
                        // Apostrophes are removed because the exception text is spliced between
                        // single quotes in the SQL literal. The first value, 2, is what every
                        // block here logs except the service management block, which logs 1.
                        lCommand = "INSERT INTO configureDatabaseErrMsg values(2,'" + e2.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // Returning here skips every later step for this call. They are checked
                        // again from the top on the next call, after this block.
                        return lRetValue;
                    }
                }
                /* END */
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='showPurchaseDiscount'") == "0")
                {
                    System.Data.SqlClient.SqlTransaction trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // The column drop and the flag insert share one batch and one transaction.
                        // If purchaseSub has no discRateW column, the ALTER fails, both are rolled
                        // back, and each call returns "Q" at this point with the flag still
                        // absent.
                        lCommand = "alter table purchaseSub drop column discRateW;"+ //TO REMOVE UNWANTED COLUMN DURING DEVELOPMENT'
                        "INSERT INTO registryTable VALUES ('showPurchaseDiscount','1')";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (System.Exception e2)
                    {
                        trnsctn.Rollback();
                        lRetValue = "Q" + e2.Message.ToString();
                        lCommand = "INSERT INTO configureDatabaseErrMsg values(2,'" + e2.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        return lRetValue;
                    }
                }
                // There is no transaction and no separate flag here. The inserted row is the entry
                // being counted, so once it exists the step is skipped. The empty catch discards
                // any failure, which leaves the entry absent for another try and does not affect
                // the return value.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='workSiteCaption'") == "0")
                {
                    try
                    {
                        lCommand = "INSERT INTO registrytable values('workSiteCaption','Work Site')";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                    }
                    catch (System.Exception) { }
                }
                // This follows the same pattern as the caption entry above. The inserted value,
                // 75, serves as its own guard, and errors are discarded rather than reported.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='upLoadFileSize'") == "0")
                {
                    try
                    {
                        lCommand = "INSERT INTO registrytable values('upLoadFileSize','75')";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                    }
                    catch (System.Exception) { }
                }
                // This step is guarded on companyTableSms rather than registryTable. The inserted
                // row carries the very fentry that is counted, so it guards itself. Unlike the
                // two-value registry rows, it has three values, the last being 14. Errors are
                // discarded.
                if (getSingleFieldT("companyTableSms", "COUNT(*) 'entries'", "fentry='phoneNoInSms'") == "0")
                {
                    // START 06-NOV-18
                    try
                    {
                        lCommand = "insert into companytablesms values('phoneNoInSms','5550100000555010000055501000005550100000555010000055501000005550100000',14)";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                    }
                    catch (System.Exception) { }
                    // END
                }
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='customerfromexcelXtra2'") == "0")
                {
                    // START 06-NOV-18
                    System.Data.SqlClient.SqlTransaction trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // Widening itemsMaster.item to 75 characters keeps existing values. The
                        // ALTER and the flag insert run as one batch inside the transaction, so a
                        // failure leaves neither in place and the call returns "Q".
                        lCommand = "alter TABLE itemsMaster alter column item varchar(75);" +
                        "INSERT INTO registrytable values('customerfromexcelXtra2','1');";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (System.Exception e2)
                    {
                        trnsctn.Rollback();
                        lRetValue = "Q" + e2.Message.ToString();
                        lCommand = "INSERT INTO configureDatabaseErrMsg values(2,'" + e2.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        return lRetValue;
                    }
                    // END
                }
                /* START 12-AUG-17 */
                if (getSingleFieldT("permissionssParent", "COUNT(*) 'entries'", "permission='Estimates'") == "0")
                {
                    System.Data.SqlClient.SqlTransaction trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        #region
                        // This batch adds permission 700 to permissionssParent and copies it into
                        // permissionss by selecting it back. It adds billNo to salesReturnSub and
                        // copies creditAccid into otheraccId for journal rows with debitAccId 1,
                        // creditAccid above 100 and otheraccId still 1. It also sets every journal
                        // row's slNo to its journalId.
                        lCommand = "INSERT INTO permissionssParent(permissionId,permission,remarks) "+
                        "values(700,'ESTIMATES','To Issue an Estimate before Sales..');"+
                        "INSERT INTO permissionss(permissionId,permission,remarks) "+
                        "select permissionId,permission,remarks from permissionssParent where permissionId in(700);"+
                        "ALTER TAbLE salesReturnSub ADD billNo varchar(40);"+
                        "update journal set otheraccId=creditAccid where debitAccId=1 and creditAccid>100 and otheraccId=1;"+
                        "update journal set slNo=journalId;";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // Each listed menu position gets the same change in both MENUBARPARENT and
                        // MENUBAR. The formName value has four semicolon-separated parts, the
                        // third of which is 700, matching the permissionId set alongside it.
                        // Positions 12272 and 12274 receive identical values.
                        lCommand = "update MENUBARPARENT set formName='Retails Sales Estimate;RetailSales;700;normalSalesEstimate', permissionId=700 where displayorder=11105; "+
                        "update MENUBARPARENT set formName='Whole Sales Estimate;RetailSales;700;normalSalesWsEstimate', permissionId=700 where displayorder=11107; "+
                        "update MENUBARPARENT set formName='Returns [R/S] Estimate;RetailSales;700;normalReturnsEstimate', permissionId=700 where displayorder=11109; "+
                        "update MENUBARPARENT set formName='Returns [W/S] Estimate;RetailSales;700;normalReturnsWsEstimate', permissionId=700 where displayorder=11111; "+
                        "update MENUBARPARENT set formName='E/Billing [Retail Sales - FORM 8B];RetailSales;700;normalSalesE2RB', permissionId=700 where displayorder=11113; "+
                        "update MENUBARPARENT set formName='E/Billing [Whole Sales - FORM 8];RetailSales;700;normalSalesWsE2WB', permissionId=700 where displayorder=11114; "+
                        "update MENUBARPARENT set formName='Estimate Report;SalesReport;700;menuSalesEstimate', permissionId=700 where displayorder=12272; "+
                        "update MENUBARPARENT set formName='Estimate Report;SalesReport;700;menuSalesEstimate', permissionId=700 where displayorder=12274; "+
                        "update MENUBAR set formName='Retails Sales Estimate;RetailSales;700;normalSalesEstimate', permissionId=700 where displayorder=11105; "+
                        "update MENUBAR set formName='Whole Sales Estimate;RetailSales;700;normalSalesWsEstimate', permissionId=700 where displayorder=11107; "+
                        "update MENUBAR set formName='Returns [R/S] Estimate;RetailSales;700;normalReturnsEstimate', permissionId=700 where displayorder=11109; "+
                        "update MENUBAR set formName='Returns [W/S] Estimate;RetailSales;700;normalReturnsWsEstimate', permissionId=700 where displayorder=11111; "+
                        "update MENUBAR set formName='E/Billing [Retail Sales - FORM 8B];RetailSales;700;normalSalesE2RB', permissionId=700 where displayorder=11113; "+
                        "update MENUBAR set formName='E/Billing [Whole Sales - FORM 8];RetailSales;700;normalSalesWsE2WB', permissionId=700 where displayorder=11114; "+
                        "update MENUBAR set formName='Estimate Report;SalesReport;700;menuSalesEstimate', permissionId=700 where displayorder=12272; "+
                        "update MENUBAR set formName='Estimate Report;SalesReport;700;menuSalesEstimate', permissionId=700 where displayorder=12274;";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // The procedure returns 'Y' when salesMaster has a row with that entryNo,
                        // wsale and account. Otherwise it describes the row with that entryNo, so
                        // B1 stored with wsale 'N' and account 2 yields "B1 is R/Sale Estimate,
                        // cannot be Returned here..". When no row has that entryNo, the subquery
                        // gives NULL, the concatenation is NULL, and the invalid-reference message
                        // is returned.
                        lCommand = "CREATE PROC check_salesReturn_matches_Sales(@pBillNo varchar(40)='NA',@pWsale char(1),@pAccount tinyint=1) AS "+
                        "declare @pRetValue varchar(100);set @pRetValue='Y'; "+
                        "if (select srcId from salesMaster where entryNo=@pBillNo and wsale=@pWsale and account=@pAccount) is null "+
                        "begin "+
                        "   set @pRetValue=@pBillNo + ' is ' +"+
                        "(select case when wsale='Y' then 'W/Sale' else 'R/Sale' end + ' ' +"+
                        "      case when account=1 then 'Bill' else 'Estimate' end + ', cannot be Returned here..' from salesMaster where entryNo=@pBillNo) end " +
                        "if @pRetValue is null set @pRetValue=@pBillNo + ' is not a Valid Sale/Estimate Ref No..' select @pRetValue";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // The procedure returns the sale date of the entry in style 3, or 'NA'
                        // when no salesmaster row has that entryNo.
                        lCommand = "create proc get_salesdate_on_entryNo(@pBillNo varchar(40))as "+
                        "declare @pRet varchAR(10);SET @pRet=(SELECT convert(varchar,salesdate,3)"+
                        " from salesmaster where entryNo=@pBillNo) if @pRet is null set @pRet='NA' select @pRet";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // billNo can be filled here because the batch that added it has already
                        // run, and existing return lines get 'NA'. The registry inserts that
                        // follow seed layout widths and caption lines, and none of them is this
                        // block's guard.
                        lCommand =  "update salesReturnSub set billNo ='NA';"+
                        "INSERT INTO registrytable values('showVerticalLineDos','1');"+
                        "INSERT INTO registrytable values('codeWidthPdf','10');"+
                        "INSERT INTO registrytable values('rateWidthPdf','12');"+
                        "INSERT INTO registrytable values('batchWidthPdf','12');"+
                        "INSERT INTO registrytable values('totalWidthPdf','17');"+
                        "INSERT INTO registrytable values('qtyWidthPdf','10');"+
                        "INSERT INTO registrytable values('vatColumnCaption','VAT');"+
                        "INSERT INTO registrytable values('debitNoteLine1',' This is to certify that, we have Credited your account with the Value of Goods Sold together');"+
                        "INSERT INTO registrytable values('debitNoteLine2','with taxes related thereto as specified hereunder and that similar document has not been');"+
                        "INSERT INTO registrytable values('debitNoteLine3','issued before in respect of similar transaction(s).');"+
                        "INSERT INTO registrytable values('qtyWidthRdos','7');"+
                        "INSERT INTO registrytable values('amountWidthRdos','10');"+
                        "INSERT INTO registrytable values('billNoWidthRdos','20');"+
                        "INSERT INTO registrytable values('itemWidthRdos','40');";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                        #endregion
                    }
                    catch (System.Exception e2)
                    {
                        trnsctn.Rollback();
                        lRetValue = "Q" + e2.Message.ToString();
                        lCommand = "INSERT INTO configureDatabaseErrMsg values(2,'" + e2.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        return lRetValue;
                    }
                }
                // This block runs only while both the flag and the column are absent. If the
                // column exists without the flag, nothing here runs and the flag stays unwritten.
                // It runs outside any transaction, and an error here goes to the outer catch,
                // which returns "Q" and its message. The ALTER and the update are separate
                // batches because a newly added column cannot be referenced in the batch that adds
                // it.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='showDamageInSaleReturn'") == "0" &&
                        !DbModule2.fieldExists("salesreturnMaster", "damageTotal"))
                {
                    lCommand = "ALTER TABLE salesreturnMaster ADD damageTotal float";
                    cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                    lCommand = "update salesreturnMaster set damageTotal=0;"+
                        "INSERT INTO registrytable values('showDamageInSaleReturn','0');";
                    cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                }
                /* END */
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='autoBackupMedia'") == "0")
                {
                    /* START 17-OCT-17 */
                    System.Data.SqlClient.SqlTransaction trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // The batch first points two pharmacy menu entries at new forms and
                        // deletes five positions from both menu tables. It then inserts the five
                        // BACK UP rows at 40000 to 40040 into menubarParent and copies exactly
                        // those positions into menubar. It also seeds the backup and batch
                        // registry values.
                        lCommand = "UPDATE MENUBARPARENT SET formname='Pharmacy - Sales Returns [I];RetailSales;606;hosIntReturns;menu' where displayorder=10467;" +
                        "UPDATE MENUBARPARENT SET SUBMENUA='Sales Returns [E]',formname='Pharmacy - Sales Returns [E];RetailSales;606;hosExtReturns;menu' where displayorder=10475;" +
                        "delete from menubarParent where displayorder in(12490,12500,12510,12520,12525);" +
                        "delete from menubar where displayorder in(12490,12500,12510,12520,12525);" +
                        "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) " +
                        "values('BACK UP','',40000,'',0,0,0,0);" +
                        "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) " +
                        "values('BACK UP','Company Details',40010,'Company Details;Companies;38;menu',0,0,0,38);" +
                        "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) " +
                        "values('BACK UP','Register Now',40020,'Register Now;RegisterNow;38;menu',0,0,0,38);" +
                        "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) " +
                        "values('BACK UP','Clean Up',40030,'Clean Up Data Developers Only;CleanUpData;31;menu',0,0,0,31);" +
                        "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) " +
                        "values('BACK UP','Back Up',40040,'Backup & Restore;BackupAndRestore;160;menu',0,0,0,160);" +
                        "insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) " +
                        "select mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId " +
                        "from menubarparent where displayOrder in(40000,40010,40020,40030,40040);" +
                        "insert into registrytable values('autoBackup','N');" +
                        "insert into registrytable values('backupTimeOut','500');" +
                        "insert into registrytable values('autoBackupMedia','D:');" +
                        "INSERT INTO registrytable values('showBatchExpiredB4Month','0');" +
                        "INSERT INTO registrytable values('showBatchWithStock','-100');";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (System.Exception e2)
                    {
                        trnsctn.Rollback();
                        lRetValue = "Q" + e2.Message.ToString();
                        lCommand = "INSERT INTO configureDatabaseErrMsg values(2,'" + e2.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        return lRetValue;
                    }
                    /* END */
                }
                /* START 14-DEC-17 */
                if (!DbModule2.tableExists("bloodGroup"))
                {
                    // This step is gated on the table's existence rather than a registry flag and
                    // runs outside any transaction, so a failure reaches the outer catch and ends
                    // the call with "Q". The three groups get identity values 1 to 3 in insertion
                    // order.
                    lCommand = "create table bloodGroup(groupId smallint identity,fgroup varchar(40) unique);" +
                        "insert into bloodGroup values('O Positive');" +
                        "insert into bloodGroup values('B Positive');" +
                        "insert into bloodGroup values('A Positive');" +
                        "alter table patients add groupId smallint default 0";
                    cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                }
                // This block runs only when the registry entry hospital reads "1" and bloodGroupOk
                // is absent. For any other hospital value nothing here runs and the flag is never
                // written, so both lookups repeat on each call.
                if (getSingleFieldT("registryTable", "entryValue", "fentry='hospital'") == "1" &&
                     getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='bloodGroupOk'") == "0")
                {
                    System.Data.SqlClient.SqlTransaction trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // Existing patients hold NULL in the groupId column added above, because a
                        // nullable column added with a default but without WITH VALUES keeps
                        // existing rows NULL. This update sets them to 0, and the two inserts
                        // register bloodGroup in mastersParent and masters with identical values.
                        lCommand = "update patients set groupId=0;" +
                        "insert into mastersParent(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1) " +
                        " values ('BLOOD GROUPS','bloodGroup','groupId','fgroup',40,'patients',0,1,'Blood Group');" +
                        "insert into masters(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1) " +
                        " values ('BLOOD GROUPS','bloodGroup','groupId','fgroup',40,'patients',0,1,'Blood Group')";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        lCommand = "create proc get_bloodGroup_all as select fgroup from bloodGroup order by fgroup";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // The flag goes in its own final batch, after the procedure batch, so it
                        // exists only when the data, the registrations and the procedure all
                        // committed.
                        lCommand = "INSERT INTO registrytable values('bloodGroupOk','1')";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (System.Exception e2)
                    {
                        trnsctn.Rollback();
                        lRetValue = "Q" + e2.Message.ToString();
                        lCommand = "INSERT INTO configureDatabaseErrMsg values(2,'" + e2.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        return lRetValue;
                    }
                }
                /* END */
                /* START 28-JAN-18 */
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='finalBalancesOk'") == "0")
                {
                    // The table is created outside the transaction, so it survives a rollback of
                    // the rest of the block. The existence check stops a retry from creating it
                    // twice.
                    if (!DbModule2.tableExists("finalBalances"))
                    {
                        lCommand = "CREATE TABLE finalBalances(fdate smalldatetime PRIMARY KEY,clStock float DEFAULT 0,trading float DEFAULT 0,pandL float DEFAULT 0)";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                    }
                    System.Data.SqlClient.SqlTransaction trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // The DROP runs through EXEC inside the IF, so this batch succeeds whether
                        // or not the procedure exists, and the CREATE that follows cannot clash
                        // with an older copy. The same drop-then-create pair is used for each
                        // procedure that carries the dbo prefix.
                        lCommand = "IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME="+
                        "'update_balanceType_mainHead_from_trialBalances' AND ROUTINE_SCHEMA='dbo' AND ROUTINE_TYPE='PROCEDURE') "+
                        "BEGIN EXEC ('DROP PROCEDURE "+dbo+"update_balanceType_mainHead_from_trialBalances') END";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // The procedure sets balanceType and, through the heads join, replaces the
                        // account's mainHeadId with that head's dualHeadId for the account matched
                        // by name. Calling it twice for one account moves it through dualHeadId
                        // twice.
                        lCommand = "create proc "+dbo+"update_balanceType_mainHead_from_trialBalances(@pAccount varchar(75),@pBalanceType smallint)as "+
                        "update a set a.balanceType=@pBalanceType,mainHeadId=h.dualHeadId from accounts a join heads h on a.mainHeadId=h.headId "+
                        "where a.account=@pAccount";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        lCommand = "IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME="+
                        "'get_finalBalances' AND ROUTINE_SCHEMA='dbo' AND ROUTINE_TYPE='PROCEDURE') "+
                        "BEGIN EXEC ('DROP PROCEDURE "+dbo+"get_finalBalances') END";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // The procedure returns one column of the finalBalances row for @pDate.
                        // Both a missing row and an unrecognised @pField leave the value NULL,
                        // which is returned as 0.
                        lCommand = "CREATE proc "+dbo+"get_finalBalances(@pDate smalldatetime, @pField varchar(10))as "+
                            "declare @pRetValue float "+
                            "if @pField='clStock' begin "+
                            "set @pRetValue = (select clStock from finalBalances where fdate=@pDate) end " +
                            "     else if @pField='trading' begin set @pRetValue = (select trading from finalBalances where fdate=@pDate) end "+
                            "else if @pField='pandL' begin set @pRetValue = (select pandL from finalBalances where fdate=@pDate) end "+
                            "if @pRetValue is null set @pRetValue=0 select @pRetValue";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        lCommand = "IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME="+
                        "'add_edit_finalBalances' AND ROUTINE_SCHEMA='dbo' AND ROUTINE_TYPE='PROCEDURE') "+
                        "BEGIN EXEC ('DROP PROCEDURE "+dbo+"add_edit_finalBalances') END";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // The procedure inserts or updates the named field for one date. A first
                        // call (d, 500, 'trading') inserts a row whose clStock and pandL take
                        // their default 0, and a later call (d, 80, 'pandL') only updates pandL.
                        // An unrecognised @pField changes nothing in either branch.
                        lCommand = "CREATE proc "+dbo+"add_edit_finalBalances(@pDate smalldatetime, @pValue float,@pField varchar(10))as "+
                        "declare @pEntries smallint; "+
                        "set @pEntries =(select count(*) from finalBalances where fdate=@pDate) "+
                        "if @pEntries is null or @pEntries=0 set @pEntries=0 "+
                        "if @pEntries=0 begin "+
                        "if @pField='clStock'    begin "+
                        "insert into finalBalances(fdate,clStock) values(@pDate,@pValue) end "+
                        "     else if @pField='trading'    begin insert into finalBalances(fdate,trading)  values(@pDate,@pValue) end "+
                        "     else if @pField='pandL'   begin insert into finalBalances(fdate,pandL)  values(@pDate,@pValue) end "+
                        "     end   "+
                        " else begin "+
                        "if @pField='clStock'    begin "+
                        "update finalBalances set clStock=@pValue where fdate=@pDate end "+
                        "     else if @pField='trading'   begin update finalBalances set trading=@pValue where fdate=@pDate end "+
                        "     else if @pField='pandL'   begin update finalBalances set pandL=@pValue where fdate=@pDate end "+
                        "     end  ";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();


    // START 04-03-18 FOR CARRIERS FIELD IN SALESMASTER
                        lCommand = "CREATE TABLE carriers(carrierId smallint identity,carrier varchar(50) unique);"+
                        "INSERT INTO registrytable values('showCarrierInSale','0');"+
                        "INSERT INTO registrytable values('trialBalanceFrom','01-04-2016');"+
                        "INSERT INTO registrytable values('trialBalanceTo','31-03-2017');"+
                        "insert into mastersParent(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1) "+
                        " values ('COURIER COMPANIES','carriers','carrierId','carrier',60,'salesMaster',0,1,'COURIER COMPANY');"+
                        "insert into masters(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1) "+
                        " SELECT discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1 "+
                        " FROM mastersParent WHERE tablename='carriers';"+
                        " update menubarParent set formname='MAIN LEDGER;LedgerReport;167;menu' where displayorder=12835;"+
                        "update menubar set formname='MAIN LEDGER;LedgerReport;167;menu' where displayorder=12835;"+
                        "delete from menubarParent where displayorder=12841;"+
                        "delete from menubar where displayorder=12841;"+
                        "update accounts set mainHeadId=64 where accId=78;"+
                        "update accounts set mainHeadId=63 where accId=73;"+
                        "update accounts set mainHeadId=64 where accId=82;"+
                        "update accounts set mainHeadId=63 where accId=81;"+
                        "update accounts set mainHeadId=64 where accId=76;"+
                        "update accounts set mainHeadId=63 where accId=77;"+
                        "update employees set employee='LAB USR' WHERE employeeid=115;"+
                        "delete from employees where employeeid not in(select accId from users);"+
                        "delete from employeeAddressSub  where employeeid not in(select employeeid from employees);" +
                        "delete from EmployeeExpirySub  where employeeid not in(select employeeid from employees);"+
                        "delete from employeeDependentsSub  where employeeid not in(select employeeid from employees);" +
                        "delete from employeePhotoSub where employeeid not in(select employeeid from employees);"+
                        "UPDATE MENUBARPARENT SET mainmenu='Laboratory', displayorder=10560 where displayorder=12558;" +
                        "UPDATE MENUBAR SET mainmenu='Laboratory', displayorder=10560 where displayorder=12558;";
                        // This batch creates carriers and registers it as a master, moves menu
                        // entries, reassigns six accounts' mainHeadId and cleans employees.
                        // Employees whose id is not any users.accId are deleted before the four
                        // child tables are purged, so children of just-deleted employees go too.
                        // If users.accId holds a NULL, the NOT IN matches nothing and no employee
                        // is deleted.
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // The carriers are listed in carrierId order, which is the order they were
                        // entered, not alphabetical order.
                        lCommand = "create proc get_carriers_all as select carrier from carriers order by carrierId";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // The procedure answers 'Y' only when more than one employee has that
                        // exact name. A name held by a single employee, which is what an existing
                        // record being re-saved looks like, gives 'N'.
                        lCommand = "create proc check_duplicate_employee_in_employees(@pEmployee varchar(75))as "+
                        "declare @pRetValue char(1);set @pRetValue='N' "+
                        "if (select count(*) from employees where employee=@pEmployee)>1 begin "+
                        "set @pRetValue='Y' end select @pRetValue";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // The flag shares the last batch with the dealsIn reset, so it commits
                        // only after every procedure and data change above.
                        lCommand = "update companytable set entryvalue='NA' where fentry='dealsIn';"+
                            "INSERT INTO registrytable values('finalBalancesOk','1')";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (System.Exception e2)
                    {
                        trnsctn.Rollback();
                        lRetValue = "Q" + e2.Message.ToString();
                        lCommand = "INSERT INTO configureDatabaseErrMsg values(2,'" + e2.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        return lRetValue;
                    }
                }
                /* END */
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='taxBillCaptionR1'") == "0")
                {
                    System.Data.SqlClient.SqlTransaction trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        lCommand = "IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME="+
                        "'update_companytable_sms' AND ROUTINE_SCHEMA='dbo' AND ROUTINE_TYPE='PROCEDURE') "+
                        "BEGIN EXEC ('DROP PROCEDURE "+dbo+"update_companytable_sms') END";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // This replaces the companytablesms update procedure, which takes an
                        // nvarchar(2000) value for the row with the given fEntry.
                        lCommand = "create PROC "+dbo+"update_companytable_sms(@pFEntry VARCHAR(40),@pEntryValue NVARCHAR(2000)) AS "+
                        "update companytablesms set entryValue=@pEntryValue WHERE fEntry=@pFEntry";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // This batch seeds four caption texts and their four show switches set to
                        // '1', and rewrites two existing bill captions. If those captions are
                        // absent, their updates affect no rows without failing.
                        lCommand = "INSERT INTO registrytable values('taxBillCaptionR1','The Kerala Value Added Tax Rules 2005 Form No 8B');"+
                        "INSERT INTO registrytable values('taxBillCaptionR2','(For Customers when Input Tax Credit is not Required [See Rule 58(10)])');"+
                        "INSERT INTO registrytable values('taxBillCaptionW1','The Kerala Value Added Tax Rules 2005 Form No 8');" +
                        "INSERT INTO registrytable values('taxBillCaptionW2','(For Dealers other than Manufactures [See Rule 58(10)])');"+
                        "INSERT INTO registrytable values('showTaxBillCaptionR1','1');"+
                        "INSERT INTO registrytable values('showTaxBillCaptionR2','1');"+
                        "INSERT INTO registrytable values('showTaxBillCaptionW1','1');"+
                        "INSERT INTO registrytable values('showTaxBillCaptionW2','1');"+
                        "update registrytable set entryvalue= 'Retail Invoice [CASH/CREDIT]' where fentry ='retailBillCaption';"+
                        "update registrytable set entryvalue= 'INVOICE [CASH/CREDIT]' where fentry ='wSaleBillCaption';";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (System.Exception e2)
                    {
                        trnsctn.Rollback();
                        lRetValue = "Q" + e2.Message.ToString();
                        lCommand = "INSERT INTO configureDatabaseErrMsg values(2,'" + e2.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        return lRetValue;
                    }
                }
                //CHANGE1
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='companytableStateOK'") == "0")
                {
                    System.Data.SqlClient.SqlTransaction trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {
                        // ALTER PROC needs the procedure to exist already. If it does not, this
                        // first batch fails and the whole block rolls back with the flag
                        // unwritten.
                        lCommand = "ALTER proc get_purchaseFileDetails_on_srcId_locationId(@pSrcId int,@pLocationId smallint,@pPr char(1)) as "+
                        "select imagefile,fFilename from purchaseFile where srcId=@pSrcId and locationId=@pLocationId and pr=@pPr";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // The entry is renamed from placeId to stateId before its value is set, so
                        // the second statement finds it. If no state matches the literal name,
                        // entryValue becomes NULL.
                        lCommand = "update companytable set fentry='stateId' where fentry='placeId';"+
                        "update companytable set entryValue=(select stateId from states where fstate='KERALA') where fentry='stateId'";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // Places take the state of their customer. Purchases are then marked
                        // interstate '1' or '0' by comparing the supplier's stateId with the named
                        // state. A customer with NULL stateId matches neither IN nor NOT IN, so
                        // that customer's purchases keep their old interstate value.
                        lCommand = "update p set p.stateId=c.stateId from customers c join places p on c.placeid=p.placeId;"+
                        "update pm set pm.interstate='1' from customers c join purchaseMaster pm on c.accId=pm.accId "+
                        "where c.stateId not in(select stateId from states where fstate='KERALA');"+
                        "update pm set pm.interstate='0' from customers c join purchaseMaster pm on c.accId=pm.accId "+
                        "where c.stateId in(select stateId from states where fstate='KERALA');"+
                        "UPDATE MENUBARPARENT SET mainmenu='Voucher Entries',displayorder=12630,formname='Transaction Summary;TransactionSummary;36;menu'  where displayorder=11810;"+
                        "UPDATE MENUBAR SET mainmenu='Voucher Entries',displayorder=12630,formname='Transaction Summary;TransactionSummary;36;menu'  where displayorder=11810;"+
                        "delete from MENUBARPARENT where displayOrder in(11800);"+
                        "delete from MENUBAR where displayOrder in(11800);"+
                        "INSERT INTO registrytable values('companytableStateOK','1')";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        trnsctn.Commit();
                    }
                    catch (System.Exception e2)
                    {
                        trnsctn.Rollback();
                        lRetValue = "Q" + e2.Message.ToString();
                        lCommand = "INSERT INTO configureDatabaseErrMsg values(2,'" + e2.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        return lRetValue;
                    }
                }
                // END CHANGE1
                /* START SERVICE MANAGEMENT 28-08-18 */


                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='svcMgmnt'") == "0")
                {
                    System.Data.SqlClient.SqlTransaction trnsctn = con.BeginTransaction();
                    cmdT.Transaction = trnsctn;
                    try
                    {

                        // bldId is supplied by add_edit_buildingMaster rather than generated by
                        // identity, and fname is unique, so two buildings cannot share a name.
                        lCommand = "create table buildingMaster(bldId int primary key,ownerId int,fdate smalldatetime,fname varchar(100) unique, "+
                        "fdescription varchar(200),faddress varchar(200),statusId smallint default 1,statusDate smalldatetime default getdate(), typeId smallint,"+
                        "sqfeet int,frate float,amount float, svcTypeId smallint,frequencyId smallint,nextSvcDate smalldatetime, svcSmsb4 smallint,"+
                        "mobile varchar(15),amc varchar(500),remarks varchar(200),cyUserid smallint,lmyUserid smallint,lmyDateId int,firmId smallint) ";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // Type, service type and frequency names are resolved to ids, and an
                        // unmatched name stores NULL. With @pAdd 'Y', the owner is looked up by
                        // customer name and the id becomes the current maximum plus one, so 8
                        // follows 7 and an empty table gives 1. Both cyUserid and lmyUserid take
                        // @pLmyUserid. Any other @pAdd updates by @pBldId without changing the
                        // owner. Both paths return @pBldId.
                        lCommand = "CREATE proc add_edit_buildingMaster(@pBldId int,@pOwner varchar(100),@pDate smalldatetime,@pName varchar(100), "+
                        "@pDescription varchar(200)='NA',@pAddress varchar(200),@pType varchar(100),@pSqfeet int,@pRate float,@pAmount float, "+
                        "@pSvcType varchar(100),@pFrequency varchar(100),@pNextSvcDate smalldatetime,@pSvcSmsb4 smallint=14,@pMobile varchar(15),@pAmc varchar(500), "+
                        "@pRemarks varchar(200),@pLmyUserId smallint,@pLmyDateId int,@pFirmId smallint,@pAdd char(1)) AS "+
                        "DECLARE @pTypeId smallint, @pSvcTypeId smallint,@pFrequencyid smallint,@pOwnerId smallint "+
                        "set @pTypeId=(select typeid from buildingTypes where ftype=@pType) "+
                        "set @pSvcTypeId=(select svcTypeid from serviceTypes where ftype=@pSvcType) "+
                        "set @pFrequencyId=(select frequencyid from serviceFrequency where frequency=@pFrequency) "+
                        "if @pAdd='Y'  "+
                        "BEGIN  " +
                        " SET @pOwnerId=(SELECT accId from customers where customer=@pOwner) "+
                        " SET @pBldId=(SELECT max(bldId) from buildingMaster);"+
                        "if @pBldId is null set @pBldId=0;set @pBldId=@pBldId+1;"+
                        "   INSERT INTO buildingMaster(bldId,ownerId,fdate,fname,fdescription,faddress,typeId,sqfeet,frate,amount,svcTypeId,"+
                        "   frequencyId, nextSvcDate,svcSmsb4,mobile,amc,remarks,cyUserid,lmyUserid,lmyDateId,firmId) "+
                        "values(@pBldId,@pOwnerId,@pDate,@pName,@pDescription,@pAddress,@pTypeId,@pSqfeet,@pRate,@pAmount,@pSvcTypeId, "+
                        "@pFrequencyId,@pNextSvcDate,@pSvcSmsb4,@pMobile,@pAmc,@pRemarks,@pLmyUserid,@pLmyUserid,@pLmyDateId,@pFirmId) "+
                        " END ELSE BEGIN  "+
                        "    update buildingMaster set fname=@pName,fdescription=@pDescription,faddress=@pAddress,fdate=@pDate,"+
                        "typeId=@pTypeId,sqfeet=@pSqfeet,frate=@pRate,amount=@pAmount,svcTypeId=@pSvcTypeId,frequencyId=@pFrequencyId," +
                        "   nextSvcDate=@pNextSvcDate,svcSmsb4=@pSvcSmsb4,mobile=@pMobile,amc=@pAmc,remarks=@pRemarks,"+
                        "lmyUserid=@pLmyUserid,lmyDateId=@pLmyDateId where bldId=@pBldId"+
                        " END select @pBldId";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // Inner joins drop buildings whose owner, type, service type or frequency
                        // has no match. @pDc 2 formats rate and amount with two decimals, and any
                        // other value uses three. 'S#' is always 0 in the result.
                        lCommand = "create proc get_buildingMaster_between_dates(@pFrom smalldatetime,@pTo smalldatetime,@pDc tinyint=2,@pFirmId smallint) "+
                            "as select 0 'S#',bldId,Customer,convert(varchar,fdate,103) 'Reg/Date',fname 'Building Name',fdescription 'Description', "+
                            "faddress 'Address',bt.ftype 'Building Type',sqfeet 'SQ Feet', case when @pDc=2 then convert(varchar,CAST(bm.frate AS DECIMAL(12,2))) "+
                            "else convert(varchar,CAST(bm.frate AS DECIMAL(12,3))) end 'Rate', case when @pDc=2 then convert(varchar,CAST(bm.amount AS DECIMAL(12,2))) "+
                            "else convert(varchar,CAST(bm.amount AS DECIMAL(12,3))) end 'Amount', st.ftype 'Service Type',Frequency, "+
                            "convert(varchar,nextSvcDate,103)  'Next Svc Date',svcSmsb4 'Send SMS B4',bm.mobile 'Mobile#',AMC,bm.Remarks  "+
                            "from buildingMaster bm join customers c on bm.ownerId=c.accId join buildingTypes bt on bm.typeId=bt.typeId "+
                            "join serviceTypes st on bm.svcTypeId=st.svcTypeId join serviceFrequency fr on bm.frequencyId=fr.frequencyId "+
                            "where fdate between @pFrom and @pTo and bm.firmId=@pFirmId order by fdate,bldId";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // The primary key on bldId and fdate allows at most one service entry per
                        // building per date, and entryNo must be unique.
                        lCommand = "create table buildingSvcSub(srcId int,entryNo varchar(25) unique,bldId int,fdate smalldatetime,fdescription varchar(500),"+
                        "feedbakId smallint, amount float,svcTypeId smallint,nextSvcDate smalldatetime,statusId smallint,employeeId smallint, "+
                        "remarks varchar(200),cyUserId smallint,lmyUserid smallint,lmyDateId int,primary key(bldId,fdate)) ";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // Names are resolved to ids first, and an unmatched name stores NULL.
                        // Adding inserts the entry and copies its next date and status onto the
                        // building. Editing deletes journal rows for @pSrcId and updates the
                        // entry, but leaves buildingMaster unchanged.
                        lCommand = "CREATE proc add_edit_buildingSvcSub(@pSrcId int,@pEntryNo varchar(25),@pBldId int,@pDate smalldatetime,@pDescription varchar(500), "+
                        "@pFeedbak VARCHAR(100),@pAmount float=0,@pSvcType varchar(100),@pNextSvcDate smalldatetime,@pStatus varchar(100), "+
                        "@pRemarks varchar(200),@pLmyUserid smallint,@pLmyDateId int,@pEmpNo varchar(20),@pAdd char(1))"+
                        "as declare @pFeedBakId smallint;set @pFeedBakId=(select feedbakId from svcFeedBaks where feedbak=@pFeedbak) "+
                        "declare @pEmployeeId smallint;set @pEmployeeId=(SELECT employeeId FROM employees WHERE employeeNo=@pEmpNo) "+
                        "DECLARE @pSvcTypeId smallint;set @pSvcTypeId=(select svctypeId from serviceTypes where ftype=@pSvcType) "+
                        "DECLARE @pStatusId smallint;set @pStatusId=(select statusId from serviceStatus where fstatus=@pStatus) "+
                        "if @pAdd='Y' begin insert into buildingSvcSub(srcId,entryNo,bldId,fdate,fdescription,feedbakId,amount,svcTypeId,nextSvcDate,statusId, "+
                        "employeeId,remarks,cyUserid,lmyUserid,lmyDateId) values(@pSrcId,@pEntryNo,@pBldId,@pDate,@pDescription,@pFeedbakId, "+
                        "@pAmount,@pSvcTypeId,@pNextSvcDate,@pStatusId,@pEmployeeId,@pRemarks,@pLmyUserid,@pLmyUserid,@pLmyDateId) "+
                        "update buildingMaster set nextSvcDate=@pNextSvcDate,statusId=@pStatusId,statusdate=@pDate where bldId=@pBldId  end else  "+
                        "begin delete from journal where srcId=@pSrcId update buildingSvcSub set fdate=@pDate,fdescription=@pDescription,feedbakId=@pFeedbakId, "+
                        "amount=@pAmount,svcTypeId=@pSvcTypeId,nextSvcDate=@pNextSvcDate,statusId=@pStatusId, " +
                        " employeeId=@pEmployeeId,remarks=@pRemarks,lmyUserId=@pLmyUserId,lmyDateId=@pLmyDateId where srcId=@pSrcId end";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // The middle row lists two tables and two labels, each separated by
                        // semicolons, while the other two rows name one of each.
                        lCommand = "insert into deletions values('buildingMaster','bldId','buildingSvcSub','Service');"+
                        "insert into deletions values('workorders','srcId;woSrcId','workOrderdesigns;WoJobMaster','Project Design;Assignment');"+
                        "insert into deletions values('WoJobMaster','srcId','WoWorkInProgress','Work-in-Progress');";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // The procedure removes the building's smsSub links that belong to
                        // messages of type @pTypeId, default 1, and then the building. Its
                        // buildingSvcSub rows are not deleted.
                        lCommand = "create proc delete_buildingMaster(@pBldId int,@pTypeId smallint=1)as "+
                        "delete from smsSub where smId in(select smId from smsMaster where typeId=@pTypeId) and fId=@pBldId "+
                        "delete from buildingMaster where bldId=@pBldId";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // The procedure removes journal, sources and buildingSvcSub rows for one
                        // srcId, in that order.
                        lCommand = "create proc delete_buildingSvcSub(@pSrcId int) as "+
                        "delete from journal where srcId=@pSrcId;delete from sources where srcId=@pSrcId delete buildingSvcSub where srcId=@pSrcId";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        lCommand = "create table svcFeedBaks(feedBakId smallint identity,feedBak varchar(100) unique); "+
                        "insert into svcFeedBaks values('Good');insert into svcFeedBaks values('Satified'); "+
                        "insert into svcFeedBaks values('Very Good');insert into svcFeedBaks values('Others');";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        lCommand = "create proc get_svcFeedBaks_all as select feedBak from svcFeedBaks order by feedBak";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // No semicolon separates the last seed insert from the mastersParent
                        // insert, which T-SQL accepts. Building types are registered only in
                        // mastersParent.
                        lCommand = "create table buildingTypes(typeId smallint identity,ftype varchar(60) unique); "+
                        "insert into buildingTypes values('HOME');insert into buildingTypes values('FLAT');insert into buildingTypes values('VILLA'); "+
                        "insert into buildingTypes values('COMMERCIAL BUILDING');insert into buildingTypes values('GOVT BUILDING'); "+
                        "insert into buildingTypes values('OTHERS')"+
                        "insert into mastersParent(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1) "+
                        "values ('BUILDING TYPES','buildingTypes','typeId','ftype',60,'buildingMaster',0,1,'Building Type')";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // Ordering by typeid lists the types in seeding order, with HOME first and
                        // OTHERS last.
                        lCommand = "create proc get_buildingTypes_all as select ftype from buildingTypes order by typeid";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        lCommand = "create table serviceTypes(svcTypeId smallint identity,ftype varchar(70) unique); "+
                        "insert into serviceTypes values('ELECTRICAL');insert into serviceTypes values('PLUMBING'); "+
                        "insert into serviceTypes values('CIVIL WORKS');insert into serviceTypes values('FLOORING'); "+
                        "insert into serviceTypes values('ROOFING');insert into serviceTypes values('OTHERS');"+
                        "insert into mastersParent(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1) "+
                        "values ('SERVICE TYPES','serviceTypes','svcTypeId','ftype',60,'buildingMaster',0,1,'Service Type')";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // Service types, unlike building types, are listed alphabetically.
                        lCommand = "create proc get_serviceTypes_all as select ftype from serviceTypes order by ftype";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        lCommand = "create table serviceFrequency(frequencyId smallint identity,frequency varchar(50) unique,months smallint); "+
                        "insert into serviceFrequency values('HALF YEARLY',6);insert into serviceFrequency values('YEARLY',12); "+
                        "insert into serviceFrequency values('BI-YEARLY',24);insert into serviceFrequency values('TRI-YEARLY',36); "+
                        "insert into serviceFrequency values('FIVE YEARLY',60);";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // Ordering by the months column lists HALF YEARLY (6) first and FIVE
                        // YEARLY (60) last, rather than alphabetically.
                        lCommand = "create proc get_serviceFrequency_all as select frequency from serviceFrequency order by months";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        lCommand = "CREATE TABLe smsMaster(smId int identity,smsId smallint,fdate smalldatetime,remarks varchar(200),"+
                        "lmyUserid smallint, lmyDateId int,typeId smallint);"+
                        "CREATE TABLe smsSub(smId int,fId int, primary key(smId,fId))";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // With @pSmId 0, the template id is looked up by its short sms name, and
                        // the procedure inserts a row and returns the new identity, or -1 when not
                        // exactly one row was inserted. Any other @pSmId updates remarks and audit
                        // fields and echoes the id back. smservices is created later in this
                        // block, and SQL Server resolves table names in a procedure at run time.
                        lCommand = "create proc add_edit_smsMaster(@pSmId int=0,@pSms varchar(200),@pDate smalldatetime,@pRemarks varchar(200)='NA', " +
                        "@pLmyUserid smallint,@pLmyDateId int,@pTypeId smallint=1) as " +
                            "if @pSmId=0 begin "+
                        "DECLARE @pSmsId smallint;set @pSmsId=(select smsId from smservices where sms=@pSms) " +
                        "insert into smsMaster(smsId,fdate,remarks,lmyUserid,lmyDateId,typeId) "+
                        "  values(@pSmsId,@pDate,@pRemarks,@pLmyUserid,@pLmyDateId,@pTypeId) "+
                        "IF @@ROWCOUNT=1 SELECT @@IDENTITY ELSE SELECT -1 end else begin "+
                        "\tupdate smsMaster set remarks=@pRemarks,lmyUserid=@pLmyUserid,lmyDateId=@pLmyDateId where smId=@pSmId     "+
                        "\tselect @pSmId end";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // Status ids are fixed rather than identity values, and get_buildingList
                        // compares them as ranges. The gaps keep related states together, with 25
                        // to 30 for work and 49 for Closed.
                        lCommand = "create table serviceStatus(statusId smallint primary key, fstatus varchar(100) unique);"+
                        "insert into serviceStatus values(1,'Created'); insert into serviceStatus values(11,'Service not Due'); "+
                        "insert into serviceStatus values(12,'SMS not Sent'); insert into serviceStatus values(13,'SMS Sent'); "+
                        "insert into serviceStatus values(14,'Customer not Ready'); insert into serviceStatus values(25,'Customer Ready'); "+
                        "insert into serviceStatus values(26,'Work Authorised'); insert into serviceStatus values(27,'Work Started'); "+
                        "insert into serviceStatus values(28,'Work in Progress'); insert into serviceStatus values(29,'Work Abandoned'); "+
                        "insert into serviceStatus values(30,'Work Finished'); insert into serviceStatus values(49,'Closed');";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        lCommand = "create proc get_serviceStatus_all as select fstatus from serviceStatus order by statusId";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // Inner joins drop service entries whose type, status, feedback or
                        // employee has no match.
                        lCommand = "create proc get_buildingSvcSub_on_buildingId(@pBldId int,@pDc tinyint=2)as "+
                        "select 0 'S#',sb.srcId, entryNo+'-'+convert(varchar,sb.fdate,3) 'Ref#',st.ftype 'Svc Type',fstatus 'Status', "+
                        "feedbak 'Feedback',employeeNo,employee 'In Charge', convert(varchar,sb.nextSvcDate,103) 'Next Svc/Date', "+
                        "case when @pDc=2 then convert(varchar,CAST(sb.amount AS DECIMAL(12,2))) else convert(varchar,CAST(sb.amount AS DECIMAL(12,3))) end 'Amount', "+
                        "sb.fdescription,sb.remarks,entryNo,convert(varchar,sb.fdate,103) 'Date' from buildingSvcSub sb join serviceTypes st on sb.svcTypeId=st.svctypeId "+
                        "join serviceStatus ss on sb.statusId=ss.statusId join svcFeedBaks fb on sb.feedbakId=fb.feedbakId "+
                        "join employees e on sb.employeeId=e.employeeId where sb.bldId=@pBldId order by fdate             ;";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // The two status names are turned into ids and used as a range. The
                        // defaults 'Created' (1) and 'Closed' (49) cover every seeded status, and
                        // an unmatched name gives NULL, so no building is returned.
                        lCommand = "create proc get_buildingList(@pStatus1 varchar(50)='Created',@pStatus2 varchar(50)='Closed') as "+
                        "declare @pStatusId1 smallint;set @pStatusId1=(select statusId from serviceStatus where fstatus=@pStatus1) "+
                        "declare @pStatusId2 smallint;set @pStatusId2=(select statusId from serviceStatus where fstatus=@pStatus2) "+
                        "select fname from buildingMaster where statusId between @pStatusId1 and @pStatusId2 order by fname";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();

                        // Both tables are created in one batch. The sms short names are unique,
                        // which add_edit_smsMaster and get_content_on_sms rely on when they look a
                        // template up by that name.
                        lCommand = "CREATE TABLE smsevents(eventId smallint IDENTITY,smsEvent varchar(50) UNIQUE,fevent char(1)) "+
                        "CREATE TABLE smServices(smsId smallint IDENTITY,fcontent varchar(300) UNIQUE,sms varchar(50) UNIQUE,common char(1))";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // Each template row holds the full text with placeholder words, a unique
                        // short name and 'Y' in common. The short name is what the lookup
                        // procedures match on.
                        lCommand = "insert into smServices values('Dear Sir, EVENT1 due on DATE1, and our Service EVENT2 on DATE2. " +
                        "If any inconvenience, please contact us immediately. Ph:Mobile.', 'Next Service Date due on DATE','Y'); "+
                            "insert into smServices values('Dear Sir, as REMINDER, EVENT1 due on DATE1, and our Service EVENT2 on DATE1. " +
                        "If any inconvenience, please contact us immediately. Ph:Mobile.', 'REMINDER, Next Service Date due on DATE','Y'); "+
                            "insert into smServices values('Dear Sir, EVENT1 will be held on DATE1, at hh-mm pm at our Office. Kindly attend.', " +
                        "'Event will be held on DATE','Y'); "+
                            "insert into smServices values('Dear Sir, DATE1 will be a holiday for the company due to EVENT1.', " +
                            "'DATE will be holiday for the company','Y');";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();

                        // All seven seeded events have fevent 'Y'. The masters2Local row registers
                        // smsevents with fevent as a one-character text subfield.
                        lCommand = "insert into smsevents values('Next Service Date','Y'); insert into smsevents values('Next Roofing Work Date','Y'); "+
                        "insert into smsevents values('Next Civil Work Date','Y'); insert into smsevents values('Next Plumbing Work Date','Y'); "+
                        "insert into smsevents values('Next Electric Work Date','Y'); insert into smsevents values('Hartal/General Strike','Y'); "+
                        "insert into smsevents values('Personnal will come to the site','Y'); "+
                            "insert into masters2Local(discription,tableNAme,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin, "+
                            "caption1,subfield,subfieldType,subfieldMinSize,subfieldMaxSize,caption2) values "+
                            "('SMS EVENTS','smsevents', 'eventId','smsEvent',50,'NA',0,1,'SMS EVENT','fevent','T',1,1,'Event?[Type Y]');";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();

                        // The procedure returns the full template text for a short sms name.
                        lCommand = "CREATE proc get_content_on_sms(@pSms varchar(50))as select fcontent from smservices where sms=@pSms";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        // The procedure lists the events whose fevent equals the given flag. With
                        // the seed data, only 'Y' returns rows.
                        lCommand = "CREATE PROC smsEvents_all_on_fevent(@pEvent char(1)) as select smsEvent from smsEvents where fevent=@pEvent ORDER BY smsEvent";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        lCommand = "CREATE PROC smsEvents_all as select * from smsEvents ORDER BY smsEvent";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        lCommand = "CREATE PROC select_sms_all as select * from smServices order by sms";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();

                        // The location row and the flag share the last batch, so the service
                        // management setup counts as done only when every table and procedure
                        // above was created.
                        lCommand = "insert into locationsParent values('svcRefNo','S100',1,'Service [AMC] Reference No',1);"+
                            "INSERT INTO registryTable VALUES ('svcMgmnt','0')";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();





                        trnsctn.Commit();
                    }
                    catch (System.Exception e2)
                    {
                        trnsctn.Rollback();
                        lRetValue = "Q" + e2.Message.ToString();
                        // This block logs 1 as the first value where the others log 2. Everything
                        // else matches the other rollback paths.
                        lCommand = "INSERT INTO configureDatabaseErrMsg values(1,'" + e2.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = lCommand; cmdT.ExecuteNonQuery();
                        return lRetValue;
                    }

                }

                /* END SERVICE MANAGEMENT */
            }
            
            catch (System.Exception ex)
            {
                // Errors from steps outside transactions, such as the bloodGroup creation or the
                // damageTotal column, land here and end the call without any log row. Steps after
                // the failing one do not run until the next call.
                if (lRetValue == "Y")
                    lRetValue = "Q" + ex.Message.ToString();
            }
            // A block's "Q" stays when logging its error threw.
            return lRetValue;
        }
    }
}

#endregion
