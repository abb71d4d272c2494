/*
 * Applies one fixed round of changes to an existing SQL Server database: registry settings,
 * columns, accounts, permissions, menu entries and stored procedures. configureDatabase12 runs its
 * steps in a fixed order over the shared connection con and command cmdT. Most steps first ask
 * getSingleFieldT for a count of a registryTable key, an account name or a permission id, and run
 * only when it comes back "0", so a rerun skips work already in place. The larger steps run inside
 * their own SqlTransaction and write their marker key inside it. A failure stops the remaining
 * steps; most handlers log the exception text to configureDatabaseErrMsg, and the method returns
 * "Q" plus the message, or "Y" when nothing failed.
 */
using System;
using System.Data.SqlClient;

namespace  Welsaren
{
    public static partial class DbModule
    {
        /// <summary>
        /// Returns "Y" when every step either ran or was skipped as already done, and "Q" followed
        /// by the exception message as soon as any step fails. Every handler returns or falls
        /// through to the end, so no step after a failing one is tried in the same call.
        /// </summary>
        private static string configureDatabase12()
        { string rv = "Y", myQ = "";
            

            // One variable is reused for every transaction: each guarded block begins a fresh one
            // on con, attaches it to cmdT, then commits or rolls it back before the next block
            // starts.
            SqlTransaction myTran;
            // This first group runs without a transaction, so any statement that succeeds before a
            // failure stays applied; each registry check guards only its own insert.
            try
            {
                // getSingleFieldT returns the count as a string, so the guard compares it with
                // "0". The showSavedRsInSaleBill key is inserted by the same batch as the other
                // changes, so once that batch has run it is not run again.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='showSavedRsInSaleBill'") == "0")
                {
                    // Dropping and re-adding extraId2 discards any values it held. Because no WITH
                    // VALUES is given, the default 0 is used only for rows inserted later, and
                    // rows already in serviceRequest get NULL. The batch also seeds the
                    // saved-amount caption, the grand-total-in-words flag and the two total row
                    // captions.
                    myQ = "INSERT INTO registrytable values('showSavedRsInSaleBill','0');INSERT INTO registrytable values('savedRsInSaleBillCaption','You have saved');" +
                        "ALTER TABLE serviceRequest drop column extraId2;ALTER TABLE serviceRequest add extraId2 smallint default 0;INSERT INTO registrytable values('showGrandTotalInWords','1');"+
                    "INSERT INTO registrytable values('gtRowParticularsCaption','SUB TOTAL');INSERT INTO registrytable values('gtParticularsCaption','NET TOTAL')";
                    // All statements go to the server as one batch in one call with no
                    // transaction; showSavedRsInSaleBill is inserted first, so it is committed
                    // before the drop and re-add of extraId2 runs.
                    cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                }
                // This check asks DbModule2.fieldExists about the column itself instead of a
                // registry key, so op is added on any run where it is missing.
                if (!DbModule2.fieldExists("serviceRequest", "op"))
                {
                    myQ = "ALTER TABLE serviceRequest ADD op char(1);";
                    cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                }
                // The registry key is its own marker: the insert runs only while no
                // defaultPatientNo row exists, so a value changed later is never overwritten here.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='defaultPatientNo'") == "0")
                {
                    myQ = "INSERT INTO registryTable VALUES ('defaultPatientNo','2015/')";
                    cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                }
                // barCodeProductInPrint starts at '0'; like the keys around it, it is inserted
                // once and never updated by this method.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='barCodeProductInPrint'") == "0")
                {
                    myQ = "INSERT INTO registryTable VALUES ('barCodeProductInPrint','0')";
                    cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                }
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='barCodeCompany'") == "0")
                {
                    myQ = "INSERT INTO registryTable VALUES ('barCodeCompany','NA')";
                    cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                }


            }
            catch (Exception ex)
            {
                // Single quotes are stripped from the exception text because it is spliced
                // straight into a SQL string literal; a quote left in would end the literal early
                // and make the log insert fail.
                rv = "Q" + ex.Message.ToString();
                myQ = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                // This handler sits outside every other try, so if writing the log row throws,
                // that exception leaves the method instead of becoming a "Q" result.
                cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                // Returning here skips every later step; rv already carries "Q" and the message.
                return rv;
            }
            // Every remaining step sits inside this try. Its catch at the end turns any exception
            // that escapes the inner handlers into a "Q" result, including one thrown while an
            // inner handler writes its log row.
            try
            {
                // This step is guarded by the account name instead of a registry key; it runs only
                // while no DISCOUNT ALLOWED account exists.
                if (getSingleFieldT("accounts", "COUNT(*) 'entries'", "account='DISCOUNT ALLOWED'") == "0")
                {
                    // SqlClient requires a command on a connection with a pending local
                    // transaction to be enlisted in it, so cmdT.Transaction is set before any
                    // statement runs. The account inserts, registry updates, journal change and
                    // reseed then commit or roll back together.
                    myTran = con.BeginTransaction(); cmdT.Transaction = myTran;
                    try
                    {
                        // The registry updates write the fixed ids 71, 72 and 73 for
                        // cashDiscountAllowedId, discountRcvdId and loadUnloadPaidId, in the same
                        // order as the three inserts, and journal rows that debited account 11 are
                        // moved to 71. DBCC CHECKIDENT then reseeds the accounts identity to 270,
                        // so with an increment of 1 and rows already present the next account
                        // inserted gets id 271.
                        myQ = "INSERT INTO accounts(account,mainHeadId,subHeadId,balancePeriod,balanceNature,balanceType,accountType,closingBalance,"+
                        "parentAccId,formalName,akount,lmyUserId,lmyDate,catId) values ('DISCOUNT ALLOWED',65,0,2,2,1,2,0,0,'Discount Allowed',1,1,'01-04-13/07:43',1);"+
                        "INSERT INTO accounts(account,mainHeadId,subHeadId,balancePeriod,balanceNature,balanceType,accountType,closingBalance,parentAccId,formalName,"+
                        "akount,lmyUserId,lmyDate,catId) values ('DISCOUNT RECEIVED',66,0,3,2,2,2,0,0,'Discount Received',1,1,'01-04-13/07:43',1);"+
                        "INSERT INTO accounts(account,mainHeadId,subHeadId,balancePeriod,balanceNature,balanceType,accountType,closingBalance,parentAccId,formalName,"+
                        "akount,lmyUserId,lmyDate,catId)  values ('LOAD/UNLOAD PAID',65,0,2,2,1,2,0,0,'Load/Unload Paid',1,1,'01-04-13/07:43',1);"+

                        "update registrytable set entryvalue='71' where fentry='cashDiscountAllowedId';update registrytable set entryvalue='72' where fentry='discountRcvdId';"+
                        "update registrytable set entryvalue='73' where fentry='loadUnloadPaidId';update journal set debitAccId=71 where debitAccId=11;"+
                        "dbcc checkident('accounts', reseed, 270);";
                        // The whole batch runs in one call inside the transaction; if any
                        // statement fails, the rollback below also undoes the statements that had
                        // already succeeded, including the account inserts.
                        cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                        myTran.Commit();
                    }
                    catch (Exception ex)
                    {
                        // The rollback comes before the log insert so that the error row is
                        // written after the transaction has ended and is not undone with the
                        // failed step.
                        myTran.Rollback();
                        rv = "Q" + ex.Message.ToString();
                        myQ = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                        return rv;
                    }


                }

                // 4tyreFrom23File is this step's marker and is written in the same transaction as
                // the permission rename, so the two commit or roll back together.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='4tyreFrom23File'") == "0")
                {
                    myTran = con.BeginTransaction(); cmdT.Transaction = myTran;
                    try
                    {  myQ = "update permissionssparent set permission='CLEANUP DATA' where permission='CUSTOMERS MANAGEMENT'";
                        cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                      
                        myQ = "INSERT INTO registryTable VALUES ('4tyreFrom23File','0')"; cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                        myTran.Commit();
                    }
                    catch (Exception ex)
                    {
                        myTran.Rollback();
                        rv = "Q" + ex.Message.ToString();
                        myQ = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                        return rv;
                    }
                }
                // This step has its own handler but no transaction: the column add, the updates
                // and the marker are separate calls, so after a failure the earlier ones stay
                // applied, the marker is missing and the whole step runs again on the next call.
                try
                {
                    if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='sourcesOKtt0'") == "0")
                    {
                        // The sys.columns check inside the SQL lets this statement run more than
                        // once. The column is added in its own batch because SQL Server compiles a
                        // whole batch before running it and would reject an UPDATE on a column
                        // that does not yet exist.
                        myQ = "IF NOT EXISTS(SELECT * FROM sys.columns WHERE Name= N'tt' AND Object_ID=Object_ID(N'sources')) " +
                        "BEGIN ALTER TABLE sources ADD tt char(1) default 'T' END"; cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                    
                        // Every source is first set to 'R', then each one whose srcId appears in
                        // salesMaster, purchaseMaster, salesreturnMaster or purReturnMaster, or as
                        // a crId in collectionRegister, is set back to 'T'. Example: a source
                        // referenced only by journal rows ends as 'R', while one referenced by
                        // salesMaster ends as 'T'. This also fills in the rows that got NULL when
                        // the column was added.
                        myQ = "UPDATE sources SET tt='R';UPDATE sources SET tt='T' where srcId in (select srcId from salesMaster UNION select srcId from purchaseMaster " +
                        "UNION select srcId from salesreturnMaster UNION select srcId from purReturnMaster UNION select crId from collectionRegister)";
                        cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                        // The marker is written last, so it exists only after both updates have
                        // succeeded.
                        myQ = "INSERT INTO registryTable VALUES ('sourcesOKtt0','1')"; cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    rv = "Q" + ex.Message.ToString();
                    myQ = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                    cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                    return rv;
                }
                // Creates six reporting procedures over journal rows joined to accounts, sources
                // and users. Each one filters on sources.tt and on the category, keeping rows
                // whose debit or credit account is linked to the category in accountVsCategory
                // with rpAccount='Y'.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='sourcesOKtt1'") == "0")
                {
                    myTran = con.BeginTransaction(); cmdT.Transaction = myTran;
                    try
                    {
                        // Returns one number: how many rows the matching list procedure would
                        // return for the same dates, category and tt. @pCatId is looked up in
                        // accountCategories by name; if no category matches it stays NULL, the IN
                        // lists match nothing, and the result is 0.
                        myQ = "CREATE PROC " + dbo + "count_select_journal_entries_between_dates(@pFrom smalldatetime,@pTo smalldatetime,@pCategory varchar(75),@pTt char(1))as " +
                        "declare @pCatId smallint,@pEntries int  set @pCatId=(select catId from accountCategories where fcategory=@pCategory) set @pEntries=(select count(*) from journal j left join accounts da on j.debitAccId =da.accId " +
                        " left join accounts ca on j.creditAccId =ca.accId left join sources s on j.srcId=s.srcId left join users u on j.usarId=u.userId " +
                        "where s.tt=@pTt and s.fdate between @pFrom and @pTo and (j.debitAccId in(select accId from accountVsCategory where catId=@pCatId and rpAccount='Y') " +
                        "OR j.creditAccId in(select accId from accountVsCategory where catId=@pCatId and rpAccount='Y'))) if @pEntries is null set @pEntries=0 select @pEntries";
                        // checkAndRemoveProc is called with the same name just before each CREATE
                        // PROC. CREATE PROC fails when a procedure of that name already exists,
                        // and it must be the first statement in its batch, which is why each
                        // procedure gets its own ExecuteNonQuery call.
                        checkAndRemoveProc("count_select_journal_entries_between_dates",dbo);
                        cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                        // particulars shows the credit account name when the debit account is 1
                        // and the debit account name otherwise, and receipt is 'Y' exactly when
                        // the debit account is 1. Dates use CONVERT style 3 (dd/mm/yy), and rows
                        // are ordered by date and then by journal slNo.
                        myQ = "CREATE PROC " + dbo + "select_journal_entries_between_dates(@pFrom smalldatetime,@pTo smalldatetime,@pCategory varchar(75),@pTt char(1))as " +
                        " declare @pCatId smallint;set @pCatId=(select catId from accountCategories where fcategory=@pCategory) " +
                        "select j.srcId,journalId,CASE WHEN debitAccId=1 THEN ca.account ELSE da.account END 'particulars',s.entryNo, s.entryNo2, " +
                        "convert(varchar,fdate,3) 'tranDate',amount, CASE WHEN debitAccId=1 THEN 'Y' ELSE 'N' END 'receipt', u.usar,j.lmyDateId " +
                        "from journal j left join accounts da on j.debitAccId =da.accId  left join accounts ca on j.creditAccId =ca.accId  " +
                        "left join sources s on j.srcId=s.srcId left join users u on j.usarId=u.userId " +
                        "where s.tt=@pTt and s.fdate between @pFrom and @pTo and (j.debitAccId in(select accId from accountVsCategory where catId=@pCatId and rpAccount='Y') " +
                        "OR j.creditAccId in(select accId from accountVsCategory where catId=@pCatId and rpAccount='Y')) " +
                        " ORDER BY fdate,j.slNo";
                        checkAndRemoveProc("select_journal_entries_between_dates",dbo);
                        cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();


                        // Matches receipt numbers as a substring with LIKE '%'+@pEntryNo+'%', so
                        // '12' matches '12', 'A120' and 'Inv#: 312'; a % or _ inside @pEntryNo
                        // also acts as a wildcard. The date uses style 103 (dd/mm/yyyy), unlike
                        // the date-range list.
                        myQ = "CREATE PROC " + dbo + "select_journal_entries_on_receiptNo(@pEntryNo varchar(25),@pCategory varchar(75),@pTt char(1))as" +
                        " declare @pCatId smallint; set @pCatId=(select catId from accountCategories where fcategory=@pCategory) " +
                        "select j.srcId,journalId,CASE WHEN debitAccId=1 THEN ca.account ELSE da.account END " +
                        " 'particulars', s.entryNo,s.entryNo2,convert(varchar,fdate,103) 'tranDate',amount, CASE WHEN debitAccId=1 " +
                        " THEN 'Y' ELSE 'N' END 'receipt',u.usar,j.lmyDateId from journal j " +
                        " left join accounts da on j.debitAccId =da.accId  left join accounts ca on  j.creditAccId =ca.accId" +
                        "  left join sources s on j.srcId=s.srcId left join users u  on j.usarId=u.userId" +
                        "  where s.tt=@pTt and s.entryNo like '%'+@pEntryNo+'%' and (j.debitAccId " +
                        " in(select accId from accountVsCategory where catId=@pCatId and rpAccount='Y') " +
                        "OR j.creditAccId in (select accId from accountVsCategory where catId=@pCatId " +
                        " and rpAccount='Y')) ORDER BY fdate,j.slNo";
                        checkAndRemoveProc("select_journal_entries_on_receiptNo",dbo);
                        cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();


                        // Counts the rows select_journal_entries_on_receiptNo lists for the same
                        // arguments, using the same substring match and category filter.
                        myQ = "CREATE PROC " + dbo + "count_select_journal_entries_on_receiptNo(@pEntryNo varchar (25),@pCategory varchar(75),@pTt char(1))as " +
                        " declare @pCatId smallint,@pEntries int; " +
                        " set @pCatId=(select catId from accountCategories "+
                        "  where fcategory=@pCategory) set @pEntries=(select count(*) from journal j left join accounts da " +
                        "  on j.debitAccId =da.accId left join accounts ca on j.creditAccId =ca.accId left join sources s" +
                        "  on j.srcId=s.srcId left join users u on j.usarId=u.userId " +
                        "  where s.tt=@pTt and s.entryNo like '%'+@pEntryNo+'%' and (j.debitAccId in (select accId from accountVsCategory" +
                        "  where catId=@pCatId and rpAccount='Y') OR j.creditAccId in (select accId from accountVsCategory " +
                        "  where catId=@pCatId and rpAccount='Y'))) if @pEntries is null set @pEntries=0 " +
                        "  select @pEntries"; checkAndRemoveProc("count_select_journal_entries_on_receiptNo",dbo);
                        cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();


                        // The 4journal variants return both sides of each entry: particulars is
                        // the debit account and particulars2 the credit account, each blank when
                        // its id is 0, instead of picking one side by whether the debit account is
                        // 1.
                        myQ = "create PROC " + dbo + "select_journal_entries_between_dates_4journal(@pFrom smalldatetime,@pTo smalldatetime, @pCategory varchar(75),@pTt char(1))as " +
                        "declare @pCatId smallint;set @pCatId=(select catId from accountCategories where fcategory=@pCategory) " +
                        "select j.srcId,journalId,CASE WHEN debitAccId=0 THEN '' else da.account END 'particulars', CASE WHEN creditAccId=0 THEN '' else ca.account END 'particulars2',s.entryNo,s.entryNo2, " +
                        "convert(varchar,fdate,3) 'tranDate',amount, CASE WHEN debitAccId=1 THEN 'Y' ELSE 'N' END 'receipt', u.usar,j.lmyDateId " +
                        "from journal j left join accounts da on j.debitAccId =da.accId  left join accounts ca on j.creditAccId =ca.accId  " +
                        "left join sources s on j.srcId=s.srcId left join users u on j.usarId=u.userId " +
                        "where s.tt=@pTt and s.fdate between @pFrom and @pTo and (j.debitAccId in(select accId from accountVsCategory where catId=@pCatId and rpAccount='Y') " +
                        "OR j.creditAccId in(select accId from accountVsCategory where catId=@pCatId and rpAccount='Y')) " +
                        " ORDER BY fdate,j.slNo";
                        checkAndRemoveProc("select_journal_entries_between_dates_4journal",dbo);
                        cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();

                        // Same search as select_journal_entries_on_receiptNo, but with separate
                        // debit and credit names as in the date-range 4journal list.
                        myQ = "create PROC " + dbo + "select_journal_entries_on_receiptNo_4journal(@pEntryNo varchar(25),@pCategory varchar(75),@pTt char(1))as" +
                        " declare @pCatId smallint; set @pCatId=(select catId from accountCategories where fcategory=@pCategory) " +
                        "select j.srcId,journalId,CASE WHEN debitAccId=0 THEN '' else da.account END 'particulars', CASE WHEN creditAccId=0 THEN '' else ca.account END 'particulars2', s.entryNo,s.entryNo2,convert(varchar,fdate,103) 'tranDate',amount, CASE WHEN debitAccId=1 " +
                        " THEN 'Y' ELSE 'N' END 'receipt',u.usar,j.lmyDateId from journal j " +
                        " left join accounts da on j.debitAccId =da.accId  left join accounts ca on  j.creditAccId =ca.accId" +
                        "  left join sources s on j.srcId=s.srcId left join users u  on j.usarId=u.userId" +
                        "  where s.tt=@pTt and s.entryNo like '%'+@pEntryNo+'%' and (j.debitAccId " +
                        " in(select accId from accountVsCategory where catId=@pCatId and rpAccount='Y') " +
                        "OR j.creditAccId in (select accId from accountVsCategory where catId=@pCatId " +
                        " and rpAccount='Y')) ORDER BY fdate,j.slNo";
                        checkAndRemoveProc("select_journal_entries_on_receiptNo_4journal",dbo);
                        cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();


                        // The sourcesOKtt1 marker commits together with the procedures, so a
                        // failure in any create rolls back the creates already run in this
                        // transaction, and the set is built again on the next call.
                        myQ = "INSERT INTO registryTable VALUES ('sourcesOKtt1','1')"; cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                        myTran.Commit();
                    }
                    catch (Exception ex)
                    {
                        myTran.Rollback();
                        rv = "Q" + ex.Message.ToString();
                        myQ = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                        return rv;
                    }
                }
                // Adds a list and count pair that searches entryNo2 instead of entryNo. It has its
                // own marker, so it is also applied to databases where sourcesOKtt1 was already
                // set.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='sourcesOKtt2'") == "0")
                {
                    myTran = con.BeginTransaction(); cmdT.Transaction = myTran;
                    try
                    {
                        // @pEntryNo2 is matched as a substring of sources.entryNo2 and may be up
                        // to 100 characters long; the category, tt, output columns and ordering
                        // follow the receipt-number search.
                        myQ = "CREATE PROC " + dbo + "select_journal_entries_on_particulars(@pEntryNo2 varchar(100),@pCategory varchar(75),@pTt char(1))as" +
                        " declare @pCatId smallint; set @pCatId=(select catId from accountCategories where fcategory=@pCategory) " +
                        "select j.srcId,journalId,CASE WHEN debitAccId=1 THEN ca.account ELSE da.account END " +
                        " 'particulars', s.entryNo,s.entryNo2,convert(varchar,fdate,103) 'tranDate',amount, CASE WHEN debitAccId=1 " +
                        " THEN 'Y' ELSE 'N' END 'receipt',u.usar,j.lmyDateId from journal j " +
                        " left join accounts da on j.debitAccId =da.accId  left join accounts ca on  j.creditAccId =ca.accId" +
                        "  left join sources s on j.srcId=s.srcId left join users u  on j.usarId=u.userId" +
                        "  where s.tt=@pTt and s.entryNo2 like '%'+@pEntryNo2+'%' and (j.debitAccId " +
                        " in(select accId from accountVsCategory where catId=@pCatId and rpAccount='Y') " +
                        "OR j.creditAccId in (select accId from accountVsCategory where catId=@pCatId " +
                        " and rpAccount='Y')) ORDER BY fdate,j.slNo"; 
                        checkAndRemoveProc("select_journal_entries_on_particulars",dbo);
                        cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();


                        // Returns the row count for the same entryNo2 filter, and 0 when nothing
                        // matches.
                        myQ = "create PROC " + dbo + "count_select_journal_entries_on_particulars(@pEntryNo2 varchar (100),@pCategory varchar(75),@pTt char(1))as " +
                        " declare @pCatId smallint,@pEntries int; " +
                        " set @pCatId=(select catId from accountCategories "+
                        "  where fcategory=@pCategory) set @pEntries=(select count(*) from journal j left join accounts da " +
                        "  on j.debitAccId =da.accId left join accounts ca on j.creditAccId =ca.accId left join sources s" +
                        "  on j.srcId=s.srcId left join users u on j.usarId=u.userId " +
                        "  where s.tt=@pTt and s.entryNo2 like '%'+@pEntryNo2+'%' and (j.debitAccId in (select accId from accountVsCategory" +
                        "  where catId=@pCatId and rpAccount='Y') OR j.creditAccId in (select accId from accountVsCategory " +
                        "  where catId=@pCatId and rpAccount='Y'))) if @pEntries is null set @pEntries=0 " +
                        "  select @pEntries"; checkAndRemoveProc("count_select_journal_entries_on_particulars",dbo);
                        cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();


                        myQ = "INSERT INTO registryTable VALUES ('sourcesOKtt2','1')"; cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                        myTran.Commit();
                    }
                    catch (Exception ex)
                    {
                        myTran.Rollback();
                        rv = "Q" + ex.Message.ToString();
                        myQ = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                        return rv;
                    }
                }
                // The blankLineAfterBillNo marker guards a step that adds a display-order column
                // dp to accountvscategory and rewrites two procedures to use it; the marker itself
                // is inserted by the last statement, with the value '0'.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='blankLineAfterBillNo'") == "0")
                {
                    myTran = con.BeginTransaction(); cmdT.Transaction = myTran;
                    try
                    {
                        // The column is added in its own call before the ALTER PROC statements
                        // that read aw.dp, because the server checks column names against existing
                        // tables when a procedure is altered.
                        myQ = "ALTER TABLE accountvscategory add dp smallint default 100"; cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();

                        // Accounts linked to the category come back with SL set to their dp and yn
                        // 'Y', and the rest come back with SL 0 and a blank yn and rpAccount. With
                        // @pShowAll 'Y', linked accounts need an accId above 1 and unlinked ones
                        // exclude accId 1; otherwise both halves leave out accounts listed in
                        // customers. @pOrderByClause 'H' sorts by mainHeadId and then subHeadId,
                        // 'N' by account name and 'D' by SL; any other letter returns no result
                        // set.
                        myQ = "ALTER proc select_accounts_on_category(@pCategory varchar(50),@pShowAll char(1)='Y',@pOrderByClause char(1)='H') as " +
                        "DECLARE @pCatId smallint  " +
                        "set @pCatId=(select catId from accountCategories where fcategory=@pCategory)  IF @pOrderByClause='H'  " +
                        "BEGIN if @pShowAll='Y'   begin  " +
                        "select aw.dp 'SL',a.accId,account 'Income/Expense Head','Y' 'yn',aw.rpAccount,a.mainHeadId,a.subHeadId  " +
                        "from accounts a join AccountVsCategory aw on a.accId=aw.accId and aw.catId=@pCatId where a.accId>1 UNION " +
                        "\tselect 0 'SL',accId,account 'Income/Expense Head','' 'yn','' 'rpAccount',a.mainHeadId,a.subHeadId " +
                        "\tfrom accounts a where accId not in  " +
                        "\t \t(select accId from AccountVsCategory aw where aw.catId=@pCatId UNION select 1 'accId')  " +
                        "\t\tORDER BY mainHeadId,subHeadId   end " +
                        "\t else  begin    " +
                        "\tselect aw.dp 'SL',a.accId,account 'Income/Expense Head','Y' 'yn',aw.rpAccount,a.mainHeadId,a.subHeadId  " +
                        "\t\tfrom accounts a join AccountVsCategory aw on a.accId=aw.accId and aw.catId=@pCatId            " +
                        "where a.accId not in(select accId from customers) UNION " +
                        "select 0 'SL',accId,account 'Income/Expense Head','' 'yn','' 'rpAccount',a.mainHeadId,a.subHeadId " +
                        "from accounts a where accId not in(select accId from customers UNION select 1 'accId'  UNION select accId from AccountVsCategory aw where aw.catId=@pCatId) " +
                        " ORDER BY mainHeadId,subHeadId end " +
                        " END ELSE IF @pOrderByClause='N' " +
                        " BEGIN   if @pShowAll='Y'    begin    " +
                        "    select aw.dp 'SL',a.accId,account 'Income/Expense Head','Y' 'yn',aw.rpAccount,a.mainHeadId,a.subHeadId  " +
                        "     from accounts a join AccountVsCategory aw on a.accId=aw.accId and aw.catId=@pCatId where a.accId>1 " +
                        "      UNION  " +
                        "\t\tselect 0 'SL',accId,account 'Income/Expense Head','' 'yn','' 'rpAccount',a.mainHeadId,a.subHeadId " +
                        "\t from accounts a where accId not in  " +
                        "\t (select accId from AccountVsCategory aw where aw.catId=@pCatId UNION select 1 'accId') " +
                        " ORDER BY account end " +
                        "\t else  begin    " +
                        "\tselect aw.dp 'SL',a.accId,account 'Income/Expense Head','Y' 'yn',aw.rpAccount,a.mainHeadId,a.subHeadId " +
                        "\tfrom accounts a join AccountVsCategory aw on a.accId=aw.accId and aw.catId=@pCatId       " +
                        "where a.accId not in(select accId from customers)  UNION " +
                        "\tselect 0 'SL',accId,account 'Income/Expense Head','' 'yn','' 'rpAccount',a.mainHeadId,a.subHeadId " +
                        "\tfrom accounts a where accId not in(select accId from customers UNION select 1 'accId'  UNION select accId from AccountVsCategory aw where aw.catId=@pCatId)  " +
                        "\tORDER BY account end " +
                        " END ELSE IF @pOrderByClause='D'  " +
                        " BEGIN    if @pShowAll='Y'   begin     " +
                        "select aw.dp 'SL',a.accId,account 'Income/Expense Head','Y' 'yn',aw.rpAccount,a.mainHeadId,a.subHeadId  " +
                        "from accounts a join AccountVsCategory aw on a.accId=aw.accId and aw.catId=@pCatId where a.accId>1 UNION " +
                        "\t\tselect 0 'SL',accId,account 'Income/Expense Head','' 'yn','' 'rpAccount',a.mainHeadId,a.subHeadId " +
                        "\t\tfrom accounts a where accId not in  " +
                        "\t \t\t(select accId from AccountVsCategory aw where aw.catId=@pCatId UNION select 1 'accId')  " +
                        "\t\tORDER BY SL   end " +
                        "\t else     begin    " +
                        "\tselect aw.dp 'SL',a.accId,account 'Income/Expense Head','Y' 'yn',aw.rpAccount,a.mainHeadId,a.subHeadId " +
                        "\tfrom accounts a join AccountVsCategory aw on a.accId=aw.accId and aw.catId=@pCatId       " +
                        "where a.accId not in(select accId from customers) UNION " +
                        "select 0 'SL',accId,account 'Income/Expense Head','' 'yn','' 'rpAccount',a.mainHeadId,a.subHeadId " +
                        " from accounts a where accId not in(select accId from customers UNION select 1 'accId'  UNION select accId from AccountVsCategory aw where aw.catId=@pCatId) " +
                        "\tORDER BY SL end  END"; cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();

                        // With @pCatId 0, lists every account except CASH, DEPRECIATION and PROFIT
                        // & LOSS ACCOUNT, by name. Otherwise the inner join keeps only accounts
                        // that have link rows, an account whose own catId matches is listed once
                        // for each of its link rows, and rows are sorted by aw.dp.
                        myQ = "ALTER proc get_transaction_summary_accounts(@pCatId smallint) as if @pCatId=0   select accId,account from accounts where account not in('CASH','DEPRECIATION','PROFIT & LOSS ACCOUNT') " +
                        "order by account  else   select a.accId,account from accounts a join AccountVsCategory aw on a.accId=aw.accId where account not in('CASH','DEPRECIATION','PROFIT & LOSS ACCOUNT') " +
                        "   and (aw.catId=@pCatId OR a.catId=@pCatId) " +
                        "order by aw.dp"; cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();

                        // Existing rows got NULL in dp because the default applies only to rows
                        // inserted later, so dp is set to accId. Until dp is edited, the 'D' order
                        // follows account ids; for example, accounts 12, 40 and 7 are listed as 7,
                        // 12, 40.
                        myQ = "update accountvscategory set dp=accId;INSERT INTO registryTable VALUES ('blankLineAfterBillNo','0')"; cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                        myTran.Commit();
                    }
                    catch (Exception ex)
                    {
                        myTran.Rollback();
                        rv = "Q" + ex.Message.ToString();
                        myQ = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                        return rv;
                    }
                }
                // barProdHeight marks a step that, in one transaction, adds the bulk purchase
                // procedure, the estimate-to-bill columns, procedures and menu entries, and the
                // barcode size settings.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='barProdHeight'") == "0")
                {
                    myTran = con.BeginTransaction(); cmdT.Transaction = myTran;
                    try
                    {
                        // Records one purchase line for itemId 1, igId 1. Tax is
                        // qty*rate*taxRate/100 rounded to 2 places, and amount is qty*rate plus
                        // that tax; for example, qty 10, rate 25.5 and taxRate 5 give tax 12.75
                        // and amount 267.75. The procedure inserts a source, takes max(srcId) as
                        // its id, finds the supplier by name in customers, writes the
                        // purchaseMaster and purchaseSub rows, and adds @pQty to stockA at
                        // @pLocationId. If no customer has the name @pAccount, accId is written as
                        // NULL.
                        myQ = "create PROC " + dbo + "add_purchase_from_excel_sheet_4bulk_purchase_entry(@pAccount varchar(100),@pEntryNo varchar(10), "+
                        "@pDate smalldatetime,@pLocationId SMALLINT=1,@pQty float,@pRate float,@pTaxRate FLOAT, @plmyUserId smallint,@plmyDateId int) " +
                        "AS  declare @pSrcId int,@pCustomerId smallint,@pTaxRs varchar(15),@pAmount varchar(15); "+
                        "SET @pTaxRs=convert(varchar,CAST(((@pQty*@pRate)*@pTaxRate)/100 AS DECIMAL(12,2))); "+
                        "SET @pAmount=convert(varchar,CAST(@pQty*@pRate+convert(float,@pTaxRs) AS DECIMAL(12,2))); "+
                        "INSERT INTO sources(entryNo,fdate,locationId,entryNo2) VALUES('Inv#: '+@pEntryNo,@pDate,@pLocationId,'NA') " +
                        "set @pSrcId=(select max(srcId) from sources);"+
                        "set @pCustomerId=(select accId from customers where customer=@pAccount);" +
                        " iNSERT INTO purchaseMaster(srcId,entryNo,amount,purchaseDate,accId,interState,discount,"+
                        "\texpenses,paid,locationId,paymentModeId,cSales,traysIn,traysOut,account,ast,lmyuserId,lmydateId,taxesAsSum,ctId,"+
                        "    receivedById)"+
                        "\tVALUES (@pSrcId,@pEntryNo,@pAmount,@pDate,@pCustomerId,'N',0,0,0,@pLocationId," +
                        "   1,0,0,0,1,0,@plmyUserId,@plmyDateId,0,0,0) "+
                        "INSERT INTO purchaseSub(srcId,itemId,igId,quantity,rate,discountRs,gift,slNo,locationId,taxRs,batchId," +
                        "        exciseDutyRs,mrp,MakerId,taxRate) "+
                        "VALUES (@pSrcId,1,1,@pQty,@pRate,0,0,1,@pLocationId,@pTaxRs,0,"+
                        "       0,0,0,@pTaxRate) "+
                        "UPDATE itemsStock SET stockA=stockA+(@pQty) where itemId=1 AND igId=1 AND locationId=@pLocationId"; checkAndRemoveProc("add_purchase_from_excel_sheet_4bulk_purchase_entry",dbo);
                        cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();


                        // The two columns are added with defaults, but the ALTER leaves existing
                        // rows NULL, so the next call fills them in: e2bRate becomes 100 for every
                        // item group and e2bOk becomes 'N' for every sale.
                        myQ = "alter table itemsgroup add e2bRate float default 100;alter table salesMaster add e2bOk char(1) default 'N'"; cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                        // This runs as a separate call because the new columns cannot be
                        // referenced in the same batch that adds them.
                        myQ = "update itemsgroup set e2bRate = 100;update salesMaster set e2bOk='N'"; cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();

                        // Sets e2bRate for one item group by igId. This procedure and the next are
                        // created without the dbo prefix or a prior checkAndRemoveProc, so only
                        // the step's marker stops them from being created twice.
                        myQ = "create proc update_itemsgroup_e2bRate(@pIgId int,@pE2bRate float) as "+
                        "update itemsgroup set e2bRate=@pE2bRate where igId =@pIgId"; cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();

                        // Sets e2bOk to 'Y' on every salesMaster row with the given entryNo; if
                        // the number repeats, more than one row is updated.
                        myQ = "create proc update_salesMaster_e2bOk(@pEntryNo varchar(15)) as "+
                        "update salesMaster set e2bOk='Y' where entryNo=@pEntryNo"; cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();

                        // Adds a Daily Stock menu entry under permission 164, creates permission
                        // 632 ESTIMATE TO BILL, and adds two Estimates menu entries that use it.
                        // Each formName packs several values separated by semicolons, and the
                        // third one repeats the entry's permissionId.
                        myQ = "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) "+
                        "values('Stock - Report','Daily Stock',12713,'Daily Stock Position;DailyWayStockReport;164;menu',0,0,0,164);"+
                        "insert into permissionssParent(permissionId,permission,remarks) values(632,'ESTIMATE TO BILL','Permission to convert ESTIMATE TO TAX BILL');"+
                        "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Estimates','E To Bill [R/S]',11113,'E/Billing [Retail Sales - FORM 8B];RetailSales;632;normalSalesE2RB',0,0,0,632);" +
                        "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Estimates','E To Bill [W/S]',11114,'E/Billing [Whole Sales - FORM 8];RetailSales;632;normalSalesWsE2WB',0,0,0,632)";
                        cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();

                        // The product and company barcode heights and widths all default to 10.
                        // barProdHeight, this step's marker, is one of these rows, so it commits
                        // only together with the rest.
                        myQ = "INSERT INTO registrytable values('barProdHeight','10');INSERT INTO registrytable values('barProdWidth','10');" +
                        "INSERT INTO registrytable values('barCoHeight','10');INSERT INTO registrytable values('barCoWidth','10')"; cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                        myTran.Commit();
                    }
                    catch (Exception ex)
                    {
                        myTran.Rollback();
                        rv = "Q" + ex.Message.ToString();
                        myQ = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                        return rv;
                    }
                }
                // Guarded by permission 607 in permissionssParent. The delete before the insert
                // means permissionss ends with exactly one 607 row, even if it already had one.
                if (getSingleFieldT("permissionssParent", "COUNT(*) 'entries'", "permissionId=607") == "0")
                {
                    myTran = con.BeginTransaction(); cmdT.Transaction = myTran;
                    try
                    {
                        myQ = "INSERT INTO permissionssParent(permissionId,permission,remarks) values(607,'Gross Profit Report','To Access Gross Profit Report..');"+
                        "delete from permissionss where permissionId=607;INSERT INTO permissionss(permissionId,permission,remarks) values(607,'Gross Profit Report','To Access Gross Profit Report..')";
                        cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                        myTran.Commit();
                    }
                    catch (Exception ex)
                    {
                        myTran.Rollback();
                        rv = "Q" + ex.Message.ToString();
                        myQ = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                        return rv;
                    }

                }
               
                // This procedure and update_userPassword have no guard and are rebuilt on every
                // call. The procedure returns the employee whose employeeId equals the accId
                // stored in users for the given name; an unknown name returns no row, and a name
                // that appears twice in users makes the subquery, and so the call, fail.
                myQ = "create PROC " + dbo + "select_employeeDetails_on_UserNo (@pUsername VARCHAR(30)) " +
                "AS SELECT em.employeeId,em.employeeNo,em.employee,convert(varchar,em.joiningDate,103) 'joiningDate', " +
                "designation,statuse,convert(varchar,em.statusDate,103) 'statusDate' FROM employees em " +
                "left JOIN designations d ON em.designationId=d.designationId " +
                "left JOIN departments dp ON em.deptId=dp.deptId " +
                "LEFT JOIN empStatus es ON em.statusId=es.statusId  " +
                "LEFT JOIN locationMaster lm ON em.locationId=lm.locationId " +
                "LEFT JOIN employees e2 ON em.supervisorId=e2.employeeId "+
                "  WHERE em.employeeId=(select accId from users where usar=@pUsername)";
                checkAndRemoveProc("select_employeeDetails_on_UserNo", dbo);
                cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();

                // Writes @pPassword into pazword, exactly as passed, for every users row whose
                // usar matches @pUsername.
                myQ = "create PROC " + dbo + "update_userPassword(@pUsername varchar(20),@pPassword varchar(200))" +
                "as update users set pazword=@pPassword where usar=@pUsername";
                checkAndRemoveProc("update_userPassword", dbo);
                cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();

                // These seeds run without a transaction, and each one is guarded by its own count,
                // so after a failure the earlier inserts stay in place and are skipped on the next
                // call.
                try
                {
                    if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='prescriptionCaption'") == "0")
                    {
                        myQ = "INSERT INTO registryTable VALUES ('prescriptionCaption','NA')";
                        cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                    }
                    if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='addressInPrescriptionPrint'") == "0")
                    {
                        myQ = "INSERT INTO registrytable values('addressInPrescriptionPrint','1')";
                        cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                    }
                    if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='cashCounterEntriesFrom'") == "0")
                    {
                        myQ = "INSERT INTO registrytable values('cashCounterEntriesFrom','365')";
                        cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                    }
                    // Permission 622 and its OP Room menu entry go in as one batch; the guard
                    // checks only permissionssParent, so the menubarParent row is added only when
                    // the permission is new.
                    if (getSingleFieldT("permissionssParent", "COUNT(*) 'entries'", "permissionId=622") == "0")
                    {
                        myQ = "INSERT INTO permissionssParent(permissionId,permission,remarks) values(622,'Service Request','To Access Service Request page..');" +
                        "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('OP Room','Service Request',10325,'Service Request [Lab/X-Ray/ECG Etc];ServiceRequest;622;menu',0,0,0,622)";
                        cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    rv = "Q" + ex.Message.ToString();
                    myQ = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                    cmdT.CommandText = myQ; cmdT.ExecuteNonQuery();
                    return rv;
                }
            }
            catch (Exception ex)
            {
                // Reached only by exceptions that escape the inner handlers, such as a failure in
                // the unguarded procedure creates or in an inner handler's own log insert; unlike
                // the other handlers, this one writes no log row.
                rv = "Q" + ex.Message.ToString();
                
            }

            
            // rv is still "Y" here unless the outer catch replaced it.
            return rv;
        }

    }
}
