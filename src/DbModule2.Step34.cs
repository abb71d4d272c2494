/*
 * Applies one-time schema and data upgrades to the SQL Server database over the shared connection
 * DbModule.con, using the class-level command cmdT. Each step is guarded by a marker row in
 * registryTable and runs only while getSingleFieldT counts zero rows for that fentry; the marker
 * is inserted in the same transaction as the changes, so a committed step is skipped on later
 * runs. Steps run in a fixed order, each in its own transaction. When a step fails, its
 * transaction is rolled back, an error row is attempted in configureDatabaseErrMsg, and the method
 * returns "Q" plus the message. It returns "Y" when every step either ran or was skipped.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.IO.Ports;
using Microsoft.Win32;
using System.Resources;
using System.Management;

#region experimental
using System.Configuration.Assemblies;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Runtime.Versioning;
using System.Net.Mail;
#endregion


using System.Data.SqlClient;
namespace Welsaren
{
    public static partial class DbModule2
    {
        #region updates



        public static string configureDatabase34()
        {
            // retStr stays "Y" unless a failure replaces it with "Q" followed by the exception
            // message, so callers can test the first character.
            string retStr = "Y"; string query = "";
            var onlinel = DbModule.online;




            // cmdT is shared state of the partial class, and this replaces any earlier command.
            // Every step reuses it by changing only CommandText and Transaction.
            cmdT = new SqlCommand();
            try
            {
                // While a transaction is open on this connection, SqlClient requires each command
                // to be enlisted in it. That is why every step assigns cmdT.Transaction
                // immediately after BeginTransaction.
                cmdT.Connection = DbModule.con;





                // getSingleFieldT returns the count as a string. If the labMasterTestGroupOK row
                // exists, it yields "1" and the whole step is skipped.
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='labMasterTestGroupOK'") == "0")
                {
                    System.Data.SqlClient.SqlTransaction trans222;
                    // BeginTransaction needs DbModule.con to be open already; the method never
                    // opens it.
                    trans222 = DbModule.con.BeginTransaction();
                    cmdT.Transaction = trans222;
                    try
                    {





                        // The new column is added in its own batch. SQL Server rejects a batch
                        // that refers to a column added earlier in that same batch, so the
                        // backfill below runs separately.
                        query = "alter table labmaster add testGroup2 varchar(100)";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();

                        // Existing rows get 'NA'. The marker commits together with the column, so
                        // a failed step leaves no marker and is retried on the next run.
                        query = "update labmaster set testGroup2='NA';INSERT INTO registrytable values('labMasterTestGroupOK','1')";
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();


                        trans222.Commit();
                    }
                    catch (Exception ex)
                    {
                        // SQL Server DDL is transactional, so this rollback also removes the
                        // column added above.
                        trans222.Rollback();
                        retStr = "Q" + ex.Message.ToString();
                        // Single quotes are removed from the exception text because it is spliced
                        // into a quoted SQL literal.
                        query = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();
                        // Returning here stops all later steps. Their markers are still absent, so
                        // they run on the next call.
                        return retStr;
                    }
                }




                // The guard checks the last key inserted by the batch below, so the step counts as
                // done only after every insert in that batch succeeds.
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='showLessRate2Mrp'") == "0")
                {
                    System.Data.SqlClient.SqlTransaction trans222;
                    trans222 = DbModule.con.BeginTransaction();
                    cmdT.Transaction = trans222;
                    try
                    {

                        // Twelve settings rows are seeded in one batch, with values stored as
                        // strings. The final row is the guard's marker.
                        query = "INSERT INTO registryTable values('showLessRate2Mwp','0');"
                        + "INSERT INTO registryTable values('showPackInPurPage','0');"
                       + "INSERT INTO registryTable values('updateSaleRateFromPurPage','0');"
                        + "INSERT INTO registryTable values('hsnCodeCaption','HSN Code');"
                        + "INSERT INTO registryTable values('particularsCaption','Particulars');"
                        + "INSERT INTO registryTable values('spaceB4VerticalLine','0');"
                        + "INSERT INTO registryTable values('showMfgInPrint','1');"
+ "INSERT INTO registryTable values('showTaxRatewiseInPrint','0');"
+ "INSERT INTO registryTable values('headerLeftAlign','0');"
+ "INSERT INTO registryTable values('drugLicNo2','NA');"
 + "INSERT INTO registryTable values('printXtraCheckingSale','0');"
 + "INSERT INTO registryTable VALUES ('showLessRate2Mrp','0')"

                        ;


                        // One ExecuteNonQuery sends the whole batch. Any failing INSERT throws and
                        // the catch rolls back all of them.
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();



                        trans222.Commit();
                    }
                    catch (Exception ex)
                    {
                        trans222.Rollback();
                        retStr = "Q" + ex.Message.ToString();
                        query = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }





                // This step depends on the previous one having run, because it resets registry
                // rows that the previous step inserted.
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='freeInSaleEnabled'") == "0")
                {
                    System.Data.SqlClient.SqlTransaction trans222;
                    trans222 = DbModule.con.BeginTransaction();
                    cmdT.Transaction = trans222;
                    try
                    {



                        // In SQL Server, a DEFAULT on an added nullable column does not fill
                        // existing rows, which is why a later batch sets them to 0. The menu
                        // statements add a 'Batch Master' parent at displayOrder 11140 and move
                        // four existing entries, found by their old displayOrder, under it at
                        // 11141 to 11147.
                        query = "alter table itemsGroup add schemeMinimum float default 0,free float default 0;"



                            + "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) "
                            + "select 'Batch Master','',11140,'',0,0,0,0;"
                            + "update menubarParent set mainmenu='Batch Master',subMenua='Batch Expiry',displayOrder=11141 where displayOrder=10440;"
                            + "update menubarParent set mainmenu='Batch Master',displayOrder=11143 where displayOrder=11172;"
                            + "update menubarParent set mainmenu='Batch Master',displayOrder=11145 where displayOrder=11174;"
                            + "update menubarParent set mainmenu='Batch Master',displayOrder=11147 where displayOrder=11169;"
                            ;

                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();


                        // The guard looks only for whether the marker exists, not its value, so
                        // inserting freeInSaleEnabled as '0' still marks the step done.
                        query = "update registryTable set entryvalue='0' WHERE fentry = 'updateSaleRateFromPurPage';"
                        + "update registryTable set entryvalue='0' WHERE fentry = 'headerLeftAlign';"
                        + "update registryTable set entryvalue='0' WHERE fentry = 'showLessRate2Mrp';"
                            + "update itemsGroup set schemeMinimum=0,free=0;"
                            + "INSERT INTO registrytable values('freeInSaleEnabled','0');"
                            ;
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();



                        trans222.Commit();
                    }
                    catch (Exception ex)
                    {
                        trans222.Rollback();
                        retStr = "Q" + ex.Message.ToString();
                        query = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }




                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='purchaseReturnsOK2'") == "0")
                {
                    System.Data.SqlClient.SqlTransaction trans222;
                    trans222 = DbModule.con.BeginTransaction();
                    cmdT.Transaction = trans222;
                    try
                    {


                        // The column is added alone, for the same reason as the other steps: the
                        // 'NA' backfill needs a separate batch.
                        query = "ALTER TABLE purReturnSub add billNo varchar(40)";

                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();


                        // CREATE PROC must be the only statement in its batch. The procedure
                        // selects 'Y' when a purchaseMaster row matches both bill and account and
                        // has a non-null srcId. For example, with 'P12' and account 1 where only
                        // an account 2 row exists, it returns "P12 is Estimate, cannot be Returned
                        // here..". When no row exists, the subquery is NULL, the concatenation
                        // becomes NULL, and the "not a Valid" message is used instead.
                        query = "CREATE PROC check_purReturn_matches_purchase"
                                                + "(@pBillNo varchar(40)='NA',@pAccount tinyint=1) AS"
                                                + " declare @pRetValue varchar(100);"
                                                + "set @pRetValue='Y';"
                                                + " if (select srcId from purchaseMaster where entryNo=@pBillNo and account=@pAccount) is null"
                                                + " begin "
                                                + " set @pRetValue=@pBillNo + ' is ' "
                                                + "+(select case when account=1 then 'Tax Invoice' else 'Estimate' end +"
                                                + "        ', cannot be Returned here..' from purchaseMaster where entryNo=@pBillNo)"


                                                + " end"
                                                + " if @pRetValue is null"
                                                + " set @pRetValue=@pBillNo + ' is not a Valid Tax Invoice/Estimate Ref No..'"

                                                + " select @pRetValue;"
                                                ;

                        // If the procedure already exists, this throws and the step is rolled
                        // back.
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();



                        // ALTER requires the procedure to exist already. It deletes the source's
                        // rows from journal, sources, purReturnSub and purReturnMaster, in that
                        // order, for one srcId and location.
                        query = "ALTER proc remove_purReturnMaster_on_srcId"
                                                + "(@pSrcId int,@pLocationId smallint) as "
                                                + "delete from journal where srcId=@pSrcId and LocationId=@pLocationId "
                                                + "delete from sources where srcId=@pSrcId and LocationId=@pLocationId "


                                                + " delete from purReturnSub where srcId=@pSrcId and LocationId=@pLocationId "
                                                + "delete from purReturnMaster where srcId=@pSrcId and LocationId=@pLocationId"

                            ;
                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();



                        // The billNo backfill and the marker share one batch and commit with the
                        // column and both procedures.
                        query = "update purReturnSub set billNo='NA';INSERT INTO registrytable values('purchaseReturnsOK2','1')";

                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();



                        trans222.Commit();
                    }
                    catch (Exception ex)
                    {
                        trans222.Rollback();
                        retStr = "Q" + ex.Message.ToString();
                        query = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }





                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='purchaseReturnsOK5'") == "0")
                {
                    System.Data.SqlClient.SqlTransaction trans222;
                    trans222 = DbModule.con.BeginTransaction();
                    cmdT.Transaction = trans222;
                    try
                    {


                        // Each return line takes taxrate from a purchaseSub line with the same
                        // itemId and igId. Return lines with no match keep their current taxrate.
                        query = "update rb set rb.taxrate=pb.taxrate from purReturnSub rb join purchaseSub pb on rb.itemId=pb.itemId and rb.igId=pb.igId";

                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();




                        // Four width settings are seeded as strings, followed by the step's
                        // marker.
                        query = "INSERT INTO registrytable values('amountWidthRpdf','15');"
                                                + "INSERT INTO registrytable values('qtyWidthRpdf','10');"
+ "INSERT INTO registrytable values('billNoWidthRpdf','30');"
+ "INSERT INTO registrytable values('itemWidthRpdf','40');"
+ "INSERT INTO registrytable values('purchaseReturnsOK5','1');"
                            ;

                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();



                        trans222.Commit();
                    }
                    catch (Exception ex)
                    {
                        trans222.Rollback();
                        retStr = "Q" + ex.Message.ToString();
                        query = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }


                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='purchaseInvSize26'") == "0")
                {
                    System.Data.SqlClient.SqlTransaction trans222;
                    trans222 = DbModule.con.BeginTransaction();
                    cmdT.Transaction = trans222;
                    try
                    {


                        // This adds a nullable column, which is filled with 'NA' in the next
                        // batch.
                        query = "alter table customers add guardian varchar(100)";

                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();




                        // The backfill and the marker commit together, so the column is not added
                        // a second time on a later run.
                        query = "update customers set guardian= 'NA';INSERT INTO registryTable values('purchaseInvSize26','1');";

                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();



                        trans222.Commit();
                    }
                    catch (Exception ex)
                    {
                        trans222.Rollback();
                        retStr = "Q" + ex.Message.ToString();
                        query = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }



                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='QuotationsOk'") == "0")
                {
                    System.Data.SqlClient.SqlTransaction trans222;
                    trans222 = DbModule.con.BeginTransaction();
                    cmdT.Transaction = trans222;
                    try
                    {


                        // Permission 830 is written three times: as the permissionssParent row, as
                        // the menu row's permissionId, and inside the semicolon-separated
                        // formName. All three must change together.
                        query = "insert into locationsParent values('quotnRefNo','Q0',1,'Quotation Ref No',1);"
+ "insert into permissionssParent values(830,'Issue Quotations','Permission to Issue Quotations before Sales');"
+ "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId)"
+ " values('Store','Quotations',10483,'Issue Quotations before Sales;RetailSales;830;normalSalesRqtn',0,0,0,830);"
+ "INSERT INTO registryTable values('QuotationsOk','1');";

                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();



                        trans222.Commit();
                    }
                    catch (Exception ex)
                    {
                        trans222.Rollback();
                        retStr = "Q" + ex.Message.ToString();
                        query = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }





                // As with freeInSaleEnabled, this marker is inserted with value '0'. Its presence
                // alone is what skips the step.
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='directCustDisc2Mrp'") == "0")
                {
                    System.Data.SqlClient.SqlTransaction trans222;
                    trans222 = DbModule.con.BeginTransaction();
                    cmdT.Transaction = trans222;
                    try
                    {


                        // The defaults do not reach existing rows, so the next batch sets discount
                        // and licNo on every row.
                        query = "alter table customers add discount float default 0,licNo varchar(50) default 'NA'";

                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();




                        // Existing customers receive the same values the defaults give to new
                        // rows.
                        query = "update customers set discount=0,licNo='NA';INSERT INTO registrytable values('directCustDisc2Mrp','0');";

                        cmdT.CommandText = query; cmdT.ExecuteNonQuery();



                        trans222.Commit();
                    }
                    catch (Exception ex)
                    {
                        trans222.Rollback();
                        retStr = "Q" + ex.Message.ToString();
                        query = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }



            }




            catch (Exception ex)

            {
                // The exception is not rethrown, so the caller learns of the failure only through
                // the returned string.
                if (retStr == "Y") retStr = "Q" + ex.Message.ToString();
            }


            // Exceptions outside a step's own try, such as a failing guard query or a failing log
            // insert, are caught by the outer catch. In that case retStr starts with "Q", and an
            // error a step already recorded is kept.
            return retStr;
        }







        #endregion







    }
}
