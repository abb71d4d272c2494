/*
 * Applies a one-time database schema upgrade through the shared command cmdT, guarded by a marker
 * row in registryTable. When the marker is absent, it creates hsnCodes, drops and recreates
 * pledgeMaster and pledgePayment, and adds and backfills new columns on the item and sales tables.
 * It then inserts the marker so later calls skip the work. Any failure shows the error with the
 * last SQL text and returns "N"; otherwise it returns "Y".
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    public static partial class DbModule
    {
        private static string configureDatabase10()
        {
            string functReturn = "Y";
            // Holds the last statement assigned, so the error dialog shows which SQL failed; it
            // stays empty if the marker lookup itself throws.
            string query = "";
            try
            {
                // The count comes back as a string, so the step runs only when exactly "0" marker
                // rows exist.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='inventorySp3OK0.0'") == "0")
                {
                    if (!DbModule2.tableExists("hsnCodes"))
                    {

                        // Both statements run in one batch, so itemsGroup.hsnId is added only when
                        // hsnCodes is created here.
                        query = "CREATE TABLE hsnCodes(hsnId smallint identity,hsnCode varchar(40) unique);alter table itemsGroup add hsnId smallint default 0;";
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();
                    }
                    // Errors from the drop, such as the table not existing, are swallowed so the
                    // create below still runs; any existing pledge rows are discarded.
                    try
                    {
                        query = "drop TABLE pledgeMaster;";
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();

                    }
                    catch (Exception ex)
                    {
                    }

                    // srcId is the primary key and entryNo must be unique; statusId defaults to 1
                    // and statusDate to the server time.
                    query = "CREATE TABLE pledgeMaster(srcId int primary key,entryNo varchar(40) unique,amount float," +
                " pledgeDate smalldatetime,pledgeTime float,custId int,userId smallint,lmyDateId int,lmyUserId smallint,svcCharges float,svcCollected char(1)," +
                "locationId tinyint,statusId smallint default 1,statusDate smalldatetime DEFAULT getdate(),loanPeriod varchar(200) default 'NA',remarks varchar(200),schemeId tinyint,lastPaymentDate smalldatetime" +
                ",typeId tinyint,gmRate float,interest float,gc char(1),colnStartDate smalldatetime, colnDay tinyint)";
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();

                    try
                    {
                        query = "drop TABLE pledgePayment;";
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();

                    }
                    catch (Exception ex)
                    { 
                    
                    }

                    query = "CREATE tABLE pledgePayment(srcId int,entryNo varchar(40) unique,paymentDate smalldatetime,paymenttime float,principalDue float,principalPaid float," +
                        "interestDue float,interestPaid float,expenseDue float,expensePaid float,svcCharges float,rounded float,userId smallint,lmyDateId int,lmyUserId smallint," +
                        "locationId smallint,loanSrcId int,remarks varchar(200),disposed char(1))";
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();

                    // Each column addition is guarded by fieldExists, so a rerun after a partial
                    // failure does not try to add the same column twice.
                    if (!DbModule2.fieldExists("itemsMaster", "hsnCode"))
                    {
                        query = "ALTER TABLE itemsMaster add hsnCode varchar(20)";
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();
                        // Runs as a separate command after the ALTER, filling existing rows with
                        // the placeholder 'NA'.
                        query = "update itemsMaster set hsnCode='NA'";
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();

                    }
                    if (!DbModule2.fieldExists("salesMaster", "sa"))
                    {
                        query = "ALTER TABLE salesMaster add sa char(1);ALTER TABLE salesReturnMaster add sa char(1)";
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();
                        query = "update salesMaster set sa='1';update salesReturnMaster set sa='1'";
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();

                    }
                    if (!DbModule2.fieldExists("salesSub", "xtra"))
                    {
                        query = "ALTER TABLE salesSub add xtra varchar(100);ALTER TABLE salesReturnSub add xtra varchar(100)";
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();
                        query = "update salesSub set xtra='NA';update salesReturnSub set xtra='NA'";
                        cmdT.CommandText = query;
                        cmdT.ExecuteNonQuery();

                    }




                    // Inserted last, so if any earlier statement throws, the whole step repeats on
                    // the next call, including dropping the pledge tables again.
                    query = "INSERT INTO registrytable values('inventorySp3OK0.0','1')";
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }


            }
            catch (Exception ex)
            {
                // Errors are reported in a message box rather than rethrown; the caller sees only
                // the "N" result.
                functReturn = "N";
                MessageBox.Show(ex.Message + "\n" + query);
            }
            return functReturn;



        }

    }
}
