/*
 * Brings an existing database up to a newer schema and settings layout in one pass, returning "Y"
 * when every step succeeds or "Q" followed by the error text when one fails. Each step is guarded
 * by a marker row in registryTable: the step runs only while COUNT(*) for its fentry is "0", and
 * the marker is inserted inside the same transaction as the changes, so a commit makes the step
 * permanent and a rollback leaves it to be retried on the next run. Steps run in a fixed order
 * over the shared connection con and command cmdT, and the first failing transactional step logs
 * its exception to configureDatabaseErrMsg and returns, so no later step runs. Stored procedures
 * are replaced, columns are added and backfilled, chart-of-account ids are renumbered, obsolete
 * registry and menu rows are removed, and a trigger is recreated.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;


namespace Welsaren
{
    public static partial class DbModule
    {
        private static string configureDatabase14()
        {

            // Stays "Y" unless a step fails; every failure path turns it into "Q" plus the
            // exception message, and the outer catch only sets it if no inner path has already
            // done so.
            string result = "Y";
            // Holds the SQL text of the statement or batch being run; cmdT.CommandText is assigned
            // from it before each ExecuteNonQuery.
            string tmpStr = "";
            
            try
            {
                // One variable reused for every transactional step; each block starts a fresh
                // transaction from con and points cmdT.Transaction at it, so later statements in
                // that block enlist in it.
                SqlTransaction sqlTran;
                // getSingleFieldT returns the count as text, so the check is against the string
                // "0"; any other value, including "1" or more, means this step already ran.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='tranSummarySub23'") == "0")
                {
                    sqlTran = con.BeginTransaction();
                    cmdT.Transaction = sqlTran;
                    try
                    {

                        // This step has no change of its own beyond recording its marker.
                        tmpStr = "INSERT INTO registryTable VALUES ('tranSummarySub23','')";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();
                        sqlTran.Commit();
                    }
                    catch (Exception eq1)
                    {
                        sqlTran.Rollback();
                        // The rollback comes first so the marker insert is undone, then the
                        // message is kept for the caller.
                        result = "Q" + eq1.Message.ToString();
                        // Apostrophes are stripped from the full exception text because it is
                        // placed inside a single-quoted SQL literal; the row is written after the
                        // rollback, outside the undone work.
                        tmpStr = "INSERT INTO configureDatabaseErrMsg values(1,'" + eq1.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();
                        // Returning here stops every later step, so a failed step blocks all steps
                        // after it until it succeeds.
                        return result;

                    }
                }
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='tranSummarySub2'") == "0")
                {
                    sqlTran = con.BeginTransaction();
                    cmdT.Transaction = sqlTran;
                    try
                    {

                        // The procedure finds the two bank sub-heads by name with headType 'U' and
                        // lists accounts under either, sorted by name; if one head row is absent
                        // its variable is NULL and the IN list simply matches nothing for it.
                        tmpStr = "ALTER PROC get_bank_accounts as " +
                            "declare @pCashAtBankSubheadId smallint,@pBankWithOverDraftSubHeadId smallint " +
                            "set @pCashAtBankSubheadId=(select headId from heads where head='CASH AT BANK' AND headType='U') " +
                            "set @pBankWithOverDraftSubHeadId=(select headId from heads where head='BANK WITH OVERDRAFT' AND headType='U') " +
                           "SELECT account FROM accounts WHERE subHeadId in(@pCashAtBankSubheadId,@pBankWithOverDraftSubHeadId) " +
                           "ORDER BY ACCOUNT";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();


                        // Lists a customer's cylinders that are still out: sale-cylinder rows with
                        // rtnSrcId 0 on uncancelled sales for the customer's accId. Days counts
                        // from the sale date to @pDate, so a sale ten days before @pDate gives 10.
                        // rent is returned as 0, and the rate columns come from a left join on the
                        // grade with custRent 'Y', so they are NULL where no such rate exists.
                        tmpStr = "ALTER proc get_unreceived_cylinder_on_customer(@pCustomer varchar(100),@pDate smalldatetime)" +
                    "as select cb.slNo,cm.cylNo,cg.fgrade,DATEDIFF(DAY,salesdate," +
                    "@pDate) 'Days',0 as rent,cr.capRate, im.item,pb.quantity,pm.entryNo + '-' + convert(varchar,salesdate,3) 'entryNo'," +
                    "convert(varchar,salesdate,3) 'salesdate',   cr.norent,cr.days1,cr.rent1,cr.days2,cr.rent2," +
                    "cr.days3,cr.rent3,cr.capRate,cb.srcId,cb.cylId,st.fstatus,cm.statusId from saleCylinderSub cb" +
                    " join cylinderMaster cm on cb.cylId=cm.cylId left join cylinderGrades cg" +
                    " on cm.gradeId=cg.gradeId join cylinderStatus st on cm.statusId=st.statusId left join" +
                    " cylinderRent cr on cg.gradeId=cr.gradeId and cr.custRent='Y' join salessub pb" +
                    " on cb.srcId=pb.srcId and cb.slNo=pb.slNo join salesMaster" +
                    " pm on cb.srcId=pm.srcId join itemsMaster im on pb.itemId=im.itemId" +
                    " and pb.igId=im.igId  where cb.rtnSrcId=0 and pm.accId=(select accId from customers" +
                    " where customer=@pCustomer)  and pm.cancel=0 and sa=1 order by cm.cylNo";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();

                        // Adds the two discount-rate columns and renames old entry numbers in one
                        // batch. 'Vr No: ' and 'Rt No: ' are seven characters, so substring from
                        // position 8 keeps the next four: 'Vr No: 0123' becomes 'Vr#: 0123'.
                        tmpStr="alter table  purchaseSub add discRate float,discRateW float;"+
                        "UPDATE sources set entryNo='Vr#: ' + substring(entryno,8,4) where entryNo like 'Vr No:%';" +
                        "UPDATE sources set entryNo='Rt#: ' + substring(entryno,8,4) where entryNo like 'Rt No:%';";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();


                        // CREATE rather than ALTER, so this succeeds only where the procedure does
                        // not exist yet; it returns main heads (headtype 'M') with headId up to
                        // 50, in headId order since the type is fixed.
                        tmpStr = "create proc get_real_mainHeads as select head from heads where " +
                        "headtype='M' and headId<=50 order by headtype, headId";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();

                        // The new columns are filled in a later command, after the ALTER batch has
                        // run, because SQL Server compiles a whole batch first and would reject an
                        // UPDATE naming columns that do not exist yet.
                        tmpStr = "update purchaseSub set discRate=0,discRateW=0;" +
                         "INSERT INTO registryTable VALUES ('tranSummarySub2','')";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();
                        sqlTran.Commit();
                    }
                    catch (Exception eq1)
                    {
                        sqlTran.Rollback();
                        result = "Q" + eq1.Message.ToString();
                        tmpStr = "INSERT INTO configureDatabaseErrMsg values(1,'" + eq1.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();
                        return result;

                    }
                }
                // This step renumbers the cash-at-bank sub-head and replaces the category account
                // selector, among other cleanups.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='tranSummarySub3'") == "0")
                {
                    sqlTran = con.BeginTransaction();
                    cmdT.Transaction = sqlTran;
                    try
                    {

                        // The head is moved to id 3 first, then accounts and similar accounts
                        // still pointing at sub-head 1 are moved to 3, keeping them under the same
                        // head; get_bank_accounts looks the head up by name, so it keeps working
                        // after the change.
                        tmpStr = "update heads set headId=3 where headtype='U' and head='CASH AT BANK';" +
                        "update accounts set subheadId=3 where subheadId=1;" +
                        "update similarAccounts set subheadId=3 where subheadId=1";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();

                        // Only sources joined to a journal row with a zero debit or credit account
                        // get the new date. The setting is written dd/mm/yyyy, the layout the start
                        // reads it in (mended: it was written yyyy-mm-dd, which no start could read).
                        tmpStr = "update registrytable set entryvalue='01/04/2016' where fentry ='osBalanceCutoffDate';" +
                        "update s set s.fdate='2016-04-01' from sources s join journal j on s.srcId=j.srcId where j.debitAccId=0 or j.creditAccId=0";
                        // The setting and the source dates are changed in one batch, so a later
                        // failure in this block rolls both back together.
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();

                        // Returns a category's accounts in three orderings: 'H' by main then sub
                        // head, 'N' by account name and 'D' by the SL column, which is the stored
                        // dp for linked accounts and 0 otherwise. Each branch unions accounts
                        // linked to the category (yn 'Y') with those not linked (yn ''), always
                        // leaving out accId 1. When @pShowAll is not 'Y', accounts belonging to
                        // customers or teams are also dropped. Any other @pOrderByClause value
                        // runs no SELECT and returns no rows.
                        tmpStr = "ALTER proc select_accounts_on_category(@pCategory varchar(50),@pShowAll char(1)='Y',@pOrderByClause char(1)='H') as " +
                        "DECLARE @pCatId smallint   set  @pCatId=(select catId from accountCategories where fcategory=@pCategory)  " +
                        "IF @pOrderByClause='H'  " +
                        "BEGIN " +
                        "if @pShowAll='Y'   " +
                        "begin  " +
                        "select aw.dp 'SL',a.accId,account 'Income/Expense Head','Y' 'yn',aw.rpAccount,a.mainHeadId,a.subHeadId   " +
                        "from accounts a join AccountVsCategory aw on a.accId=aw.accId and aw.catId=@pCatId where a.accId>1 UNION " +
                        "select 0 'SL',accId,account 'Income/Expense Head','' 'yn','' 'rpAccount',a.mainHeadId,a.subHeadId " +
                        "from accounts a where accId not in  " +
                        " (select accId from AccountVsCategory aw where aw.catId=@pCatId UNION select 1 'accId') " +
                        " ORDER BY mainHeadId,subHeadId   end " +
                        " else  " +
                        "begin    " +
                        "select aw.dp 'SL',a.accId,account 'Income/Expense Head','Y' 'yn',aw.rpAccount,a.mainHeadId,a.subHeadId " +
                        " from accounts a join AccountVsCategory aw on a.accId=aw.accId and aw.catId=@pCatId   " +
                       "         where a.accId not in(select accId from customers UNION select accId from teams  UNION select 1 'accId') UNION " +
                       "select 0 'SL',accId,account 'Income/Expense Head','' 'yn','' 'rpAccount',a.mainHeadId,a.subHeadId from accounts a where " +
                       "accId not in(select accId from customers UNION select accId  from teams  UNION select 1 'accId'  " +
                        "UNION select accId from AccountVsCategory aw where aw.catId=@pCatId) " +
                         "ORDER BY mainHeadId,subHeadId end " +
                        " END " +
                        "ELSE IF @pOrderByClause='N' " +
                        " BEGIN   " +
                        "if @pShowAll='Y'    " +
                        "begin        " +
                        "select aw.dp 'SL',a.accId,account 'Income/Expense Head','Y' 'yn',aw.rpAccount,a.mainHeadId,a.subHeadId " +
                        "      from accounts a join AccountVsCategory aw on a.accId=aw.accId and aw.catId=@pCatId where a.accId>1 " +
                        "      UNION  " +
                        "select 0 'SL',accId,account 'Income/Expense Head','' 'yn','' 'rpAccount',a.mainHeadId,a.subHeadId " +
                        "from accounts a where accId not in  " +
                        "(select accId from AccountVsCategory aw where aw.catId=@pCatId UNION select 1 'accId') " +
                        "ORDER BY account " +
                        " end " +
                        "else " +
                       "begin    " +
                        "select aw.dp 'SL',a.accId,account 'Income/Expense Head','Y' 'yn',aw.rpAccount,a.mainHeadId,a.subHeadId " +
                      "from accounts a join AccountVsCategory aw on a.accId=aw.accId and aw.catId=@pCatId " +
                      "      where a.accId not in(select accId from customers UNION select accId from teams  " +
                      "        UNION select 1 'accId') UNION " +
                      "select 0 'SL',accId,account 'Income/Expense Head','' 'yn','' 'rpAccount',a.mainHeadId,a.subHeadId " +
                      "from accounts a where accId not in(select accId from customers UNION select accId " +
                      "      from teams  UNION select 1 'accId'  UNION select accId from AccountVsCategory aw where aw.catId=@pCatId) " +
                      " ORDER BY account end " +
                        " END " +
                        "ELSE IF @pOrderByClause='D' " +
                        " BEGIN    " +
                        "if @pShowAll='Y'   " +
                        "begin     " +
                        "select aw.dp 'SL',a.accId,account 'Income/Expense Head','Y' 'yn',aw.rpAccount,a.mainHeadId,a.subHeadId  " +
                       "from accounts a join AccountVsCategory aw on a.accId=aw.accId and aw.catId=@pCatId where a.accId>1 UNION " +
                        "select 0 'SL',accId,account 'Income/Expense Head','' 'yn','' 'rpAccount',a.mainHeadId,a.subHeadId " +
                        "from accounts a where accId not in  " +
                        " (select accId from AccountVsCategory aw where aw.catId=@pCatId UNION select 1 'accId')  " +
                      " ORDER BY SL   end " +
                       " else     " +
                       "begin    " +
                       "select aw.dp 'SL',a.accId,account 'Income/Expense Head','Y' 'yn',aw.rpAccount,a.mainHeadId,a.subHeadId " +
                        "from accounts a join AccountVsCategory aw on a.accId=aw.accId and aw.catId=@pCatId   " +
                       "where a.accId not in(select accId from customers UNION " +
                      "select accId from teams  UNION select 1 'accId') UNION select 0 'SL',accId,account 'Income/Expense Head','' 'yn'" +
                      ",'' 'rpAccount',a.mainHeadId,a.subHeadId  " +
                        "from accounts a where accId not in(select accId from customers UNION select accId " +
                       "      from teams  UNION select 1 'accId'  UNION select accId from AccountVsCategory aw where aw.catId=@pCatId) " +
                      "ORDER BY SL end " +
                       " END";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();

                        // The account is deleted only when both registry flags are exactly '0' and
                        // the row has accId 3; if either flag row is absent its variable is NULL,
                        // the comparison is not true, and nothing is deleted.
                        tmpStr = "declare @pHospital char(1),@pMedicalStore char(1);" +
                        "set @pHospital=(SELECT entryvalue FROM registrytable WHERE fentry='Hospital');" +
                        "set @pMedicalStore=(SELECT entryvalue FROM registrytable WHERE fentry='medicalStore'); " +
                        "if @pHospital='0' and @pMedicalStore='0' begin delete from accounts WHERE account='HOSPITAL FEE COLLECTED' and accId=3 end";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();


                        // Removes six registry settings and the menu rows at two display orders
                        // from both menubarparent and menubar, then records the marker in the same
                        // batch.
                        tmpStr = "delete from registrytable WHERE fentry='cashDiscountRecievedId';" +
                        "delete from registrytable WHERE fentry='bankAcctId';" +
                        "delete from registrytable WHERE fentry='businessBankId';" +
                        "delete from registrytable WHERE fentry='bankChargesId';" +
                        "delete from registrytable WHERE fentry='cashDiscountAllowedId';" +
                        "delete from registrytable WHERE fentry='chequeDDbankId';" +
                        "delete from menubarparent where displayOrder in(12630,12635);" +
                        "delete from menubar where displayOrder in(12630,12635);" +
                        "INSERT INTO registryTable VALUES ('tranSummarySub3','')";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();
                        sqlTran.Commit();
                    }
                    catch (Exception eq1)
                    {
                        sqlTran.Rollback();
                        result = "Q" + eq1.Message.ToString();
                        tmpStr = "INSERT INTO configureDatabaseErrMsg values(1,'" + eq1.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();
                        return result;

                    }
                }

                // Adds the setting with value '1' only on databases that do not have it; an
                // existing value is left as it is.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='purchaseSubTaxRate'") == "0")
                {
                    sqlTran = con.BeginTransaction();
                    cmdT.Transaction = sqlTran;
                    try
                    {

                        tmpStr = "INSERT INTO registryTable VALUES ('purchaseSubTaxRate','1')";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();
                        sqlTran.Commit();
                    }
                    catch (Exception eq1)
                    {
                        sqlTran.Rollback();
                        result = "Q" + eq1.Message.ToString();
                        tmpStr = "INSERT INTO configureDatabaseErrMsg values(1,'" + eq1.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();
                        return result;

                    }
                }
                // These steps run without a transaction of their own, so each statement takes
                // effect on its own; if one fails, the earlier ones stay applied, and their own
                // checks make a rerun skip them.
                try
                {
                    // Unlike the marker steps, these renames are guarded by the count of old-style
                    // rows, so they run on every start while any 'Vr No:' or 'Rt No:' entry
                    // remains, including rows added after the earlier rename.
                    if (int.Parse(getSingleFieldT("sources", "COUNT(*) 'entries'", "entryNo like 'Vr No:%'")) > 0)
                    {

                        tmpStr = "UPDATE sources set entryNo='Vr#: ' + substring(entryno,8,4) where entryNo like 'Vr No:%'";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();

                    }

                    if (int.Parse(getSingleFieldT("sources", "COUNT(*) 'entries'", "entryNo like 'Rt No:%'")) > 0)
                    {
                        tmpStr = "UPDATE sources set entryNo='Rt#: ' + substring(entryno,8,4) where entryNo like 'Rt No:%'";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();

                    }
                    // Each of the following settings is inserted with its default only when its
                    // fentry is absent, so values already set by the user are never overwritten.
                    if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='defaultIpNo'") == "0")
                    {
                        tmpStr = "INSERT INTO registryTable VALUES ('defaultIpNo','2015/')";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();

                    }
                    if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='salesWinPrint'") == "0")
                    {
                        tmpStr = "INSERT INTO registryTable VALUES ('salesWinPrint','1')";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();

                    }
                    if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='paymentWinPrint'") == "0")
                    {
                        tmpStr = "INSERT INTO registryTable VALUES ('paymentWinPrint','1')";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();

                    }


                    if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='regdVersion'") == "0")
                    {
                        tmpStr = "INSERT INTO registryTable VALUES ('regdVersion','0')";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();

                    }
                    if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='labBillHeader'") == "0")
                    {
                        tmpStr = "INSERT INTO registryTable VALUES ('labBillHeader','Laboratory DEPT')";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();

                    }
                    if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='fixedLinesLab'") == "0")
                    {
                        tmpStr = "INSERT INTO registryTable VALUES ('fixedLinesLab','2')";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();

                    }
                    // All employeeAddressSub rows are deleted once; the marker inserted after it
                    // keeps the deletion from running again.
                    if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='employeeAddressSubOk'") == "0")
                    {
                        tmpStr = "delete  from employeeAddressSub";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();
                        tmpStr = "INSERT INTO registryTable VALUES ('employeeAddressSubOk','1')";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();

                    }
                }
                catch (Exception eq1)
                {
                    // No rollback here because this group runs outside a transaction; the error is
                    // logged and the method returns as in the other steps.
                    result = "Q" + eq1.Message.ToString();
                    tmpStr = "INSERT INTO configureDatabaseErrMsg values(1,'" + eq1.ToString().Replace("'", "") + "')";
                    cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();
                    return result;

                }
                // Recreates the demandRegister trigger and replaces the service-register delete
                // procedure under one marker.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='salesMasterTriggerOk'") == "0")
                {
                    sqlTran = con.BeginTransaction();
                    cmdT.Transaction = sqlTran;
                    try
                    {

                        // DROP TRIGGER without an existence check throws when the trigger is
                        // absent, which rolls this block back and returns the "Q" result.
                        tmpStr = "drop trigger delete_demandRegister_entry_on_salesMaster_delete";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();

                        // CREATE TRIGGER must be the only statement in its batch, so it runs as
                        // its own command; it removes demandRegister rows whose drId appears in
                        // the deleted salesMaster rows.
                        tmpStr = "create TRIGGER delete_demandRegister_entry_on_salesMaster_delete " +
                            "On salesMaster AFTER delete AS " +
                            "DELETE FROM demandRegister WHERE drId IN (SELECT drId FROM deleted)";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();


                        // serviceSub rows are removed before their serviceRegister row, so the
                        // child rows go first.
                        tmpStr = "ALTER PROC delete_serviceRegister_on_srId(@pSrId INT) " +
                        "AS " +
                        "DELETE FROM serviceSub WHERE srId=@pSrId " +
                        "DELETE FROM serviceRegister WHERE srId=@pSrId";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();

                        tmpStr = "INSERT INTO registryTable VALUES ('salesMasterTriggerOk','1')";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();

                        sqlTran.Commit();
                    }
                    catch (Exception eq1)
                    {
                        sqlTran.Rollback();
                        result = "Q" + eq1.Message.ToString();
                        tmpStr = "INSERT INTO configureDatabaseErrMsg values(1,'" + eq1.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();
                        return result;

                    }
                }

                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='firstLabUser'") == "0")
                {
                    sqlTran = con.BeginTransaction();
                    cmdT.Transaction = sqlTran;
                    try
                    {

                        // Resets two miselanias entries to 'NA', sets the currency from a
                        // parameter and fixes two print settings, all with the marker in one
                        // batch.
                        tmpStr = "update miselanias set entryvalue = 'NA' where entries='greetings';" +
                        "update miselanias set entryvalue = 'NA' where entries='newArrival';" +
                        "update registrytable set entryvalue = @pCurrency where fentry='currency';" +
                        "update registrytable set entryvalue = '5' where fentry='linesBetweenHeaderBody';" +
                        "update registrytable set entryvalue = '0' where fentry='printHeader';" +
                        "INSERT INTO registryTable VALUES ('firstLabUser','1')";
                        cmdT.CommandText = tmpStr;
                        // A null gCurrency is sent as an empty string.
                        cmdT.Parameters.AddWithValue("@pCurrency", gCurrency ?? "");
                        cmdT.ExecuteNonQuery();
                        // The parameter is removed right after use because cmdT is shared; left in
                        // place it would be sent with every later command.
                        cmdT.Parameters.RemoveAt("@pCurrency");
                        sqlTran.Commit();
                    }
                    catch (Exception eq1)
                    {
                        sqlTran.Rollback();
                        // The same cleanup on failure, checked with Contains since the failure may
                        // have happened before the parameter was added.
                        if (cmdT.Parameters.Contains("@pCurrency")) cmdT.Parameters.RemoveAt("@pCurrency");
                        result = "Q" + eq1.Message.ToString();
                        tmpStr = "INSERT INTO configureDatabaseErrMsg values(1,'" + eq1.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();
                        return result;

                    }
                }
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='labDisplayOrder'") == "0")
                {

                    sqlTran = con.BeginTransaction();
                    cmdT.Transaction = sqlTran;
                    try
                    {
                        // Each ALTER TABLE runs as its own command before the UPDATEs that fill
                        // the new columns, so those columns exist when the UPDATEs are compiled.
                        tmpStr = "ALTER TABLE LabTestgroupSub ADD displayOrder smallint";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();

                        // The insert procedure now takes the display order so new group rows carry
                        // one.
                        tmpStr = "ALTER PROC add_testGroupSub(@pTgId INT,@pLabTestId INT,@pDisplayOrder smallINT) " +
                    "AS INSERT INTO labTestGroupSub(tgId,labTestId,displayOrder) VALUES(@pTgId,@pLabTestId,@pDisplayOrder)";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();

                        // Every existing group row gets display order 1.
                        tmpStr = "UPDATE LabTestgroupSub SET displayOrder=1";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();

                        tmpStr = "ALTER TABLE labSub add unit varchar(50)";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();

                        tmpStr = "ALTER TABLE labSub add normalValue varchar(50)";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();

                        tmpStr = "ALTER TABLE labSub add slNo smallint";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();


                        // Existing lab rows get 'NA' for unit and normal value and serial number
                        // 1.
                        tmpStr = "UPDATE LabSub SET unit='NA',normalValue='NA',slNo=1";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();
                        tmpStr = "INSERT INTO registryTable VALUES('labDisplayOrder','1')";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();
                        sqlTran.Commit();

                    }
                    catch (Exception eq1)
                    {
                        sqlTran.Rollback();
                        result = "Q" + eq1.Message.ToString();
                        tmpStr = "INSERT INTO configureDatabaseErrMsg values(1,'" + eq1.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = tmpStr; cmdT.ExecuteNonQuery();
                        return result;

                    }
                }
            }
            catch (Exception eq2)
            {
                // Reached when a call outside the inner handlers throws, such as getSingleFieldT,
                // BeginTransaction or the error-log insert inside an inner catch; in that last
                // case the message already set there is kept.
                if (result == "Y")
                    result = "Q" + eq2.Message.ToString();
            }
            // "Y" only when every step either ran and committed or was skipped by its check.
            return result;
        }

    }
}
