/*
 * Brings an existing SQL Server database up to a later set of tables, procedures and settings
 * through a chain of guarded upgrade steps, all sent over the shared connection con and command
 * cmdT. Before running, each step checks a marker: whether a table or column exists, or whether a
 * registryTable entry is present. Steps that already ran are therefore skipped on the next start.
 * Most steps open a transaction, run several batches, write their marker inside it and commit. On
 * failure a step rolls back, writes the exception text to configureDatabaseErrMsg and returns at
 * once, leaving later steps for the next run. Later steps read tables and registry values that
 * earlier ones create, so their order matters.
 */
using System;
using System.Linq;
using System.Data.OleDb;

using System.Windows.Forms;

using System.Data.SqlClient;
using System.Security.Cryptography;

using ExcelLibrary;

namespace Welsaren
{
    public static partial class DbModule
    {
        /// <summary>
        /// Returns "Y" when every tracked step either ran or was skipped, or "Q" followed by the
        /// message of the first exception caught. The con, cmdT and dbo members and the helpers
        /// getSingleFieldT, checkAndRemoveProc and DbModule2 are shared by the class. con must
        /// already be open, because SqlConnection.BeginTransaction needs an open connection.
        /// </summary>
        private static string configureDatabase13()
        {
            // Only catch blocks change this. Each catch either returns straight away or falls
            // through to the final return, so "Y" reaches the end only when nothing was caught.
            // The blocks with empty catches never touch it.
            string status = "Y";
            // Holds each SQL batch in turn, and the catch blocks reuse it for their error-log
            // insert.
            string cmdText = "";

            // Wraps every step. An exception thrown outside the inner try blocks, or by an
            // error-log insert inside an inner catch, lands in the catch at the end of the method.
            try
            {
                // Guarded by the existence of mastersParent. Creates three parent tables whose
                // column lists match masters, masters2Frn and masters2Local, and fills each with a
                // full copy of its live table. The copies use select *, so they succeed only while
                // each live table has the same columns in the same order as its parent.
                if (DbModule2.tableExists("mastersParent") == false)
                {
                    // The transaction is bound to cmdT so every ExecuteNonQuery below joins it.
                    // SqlClient refuses to run a command whose Transaction is unset on a
                    // connection with a pending local transaction.
                    SqlTransaction transaction;
                    transaction = con.BeginTransaction();
                    cmdT.Transaction = transaction;
                    try
                    {
                        cmdText = "CREATE TABLE mastersParent"
                            + "("
                            + "masterId smallint,"
                            + "discription varchar(50) ,"
                            + "tableName varchar(25) ,"
                            + "keyField varchar(25) ,"
                            + "mainField varchar(25) ,"
                            + "fieldSize smallint ,"
                            + "foreignTable varchar(200) ,"
                            + "editMin tinyint ,"
                            + "deleteMin tinyint ,"
                            + "caption1 varchar(50)"
                            + ");"
                            + "CREATE TABLE masters2FrnParent"
                            + "("
                            + "masterId smallint,"
                            + "discription varchar(50) ,"
                            + "tableName varchar(25) ,"
                            + "keyField varchar(25) ,"
                            + "mainField1 varchar(25) ,"
                            + "fieldSize1 smallint ,"
                            + "foreignTable varchar(50) ,"
                            + "editMin tinyint ,"
                            + "deleteMin tinyint ,"
                            + "notes varchar(100) ,"
                            + "caption1 varchar(50) ,"
                            + "foreignKeyField varchar(25) ,"
                            + "foreignKeyMainField varchar(50) ,"
                            + "foreignKeyTable varchar(50) ,"
                            + "caption2 varchar(50)"
                            + ");"
                            + "CREATE TABLE masters2LocalParent"
                            + "("
                            + "masterId smallint,"
                            + "discription varchar(50) ,"
                            + "tableName varchar(25) ,"
                            + "keyField varchar(25) ,"
                            + "mainField varchar(25) ,"
                            + "fieldSize smallint ,"
                            + "foreignTable varchar(200) ,"
                            + "editMin tinyint ,"
                            + "deleteMin tinyint ,"
                            + "caption1 varchar(50) ,"
                            + "subfield varchar(25) ,"
                            + "subfieldType char(1) ,"
                            + "subfieldMinSize smallint ,"
                            + "subfieldMaxSize smallint ,"
                            + "caption2 varchar(50)"
                            + ");"
                            + "insert into mastersParent select * from masters;"
                            + "insert into masters2FrnParent select * from masters2Frn;"
                            + "insert into masters2LocalParent select * from masters2Local;";
                        // The three CREATE TABLE statements and the inserts that fill them go as
                        // one batch. No procedure is involved, so they can share it.
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // Each create proc is sent as its own batch because SQL Server requires
                        // CREATE PROCEDURE to be the only statement in a batch. This one lists
                        // every masters row flagged 'Y', adds parent rows whose tablename is not
                        // yet in masters with a blank flag, and sorts by description. S# is 0 in
                        // every row, and the union drops exact duplicate rows.
                        cmdText="create proc get_mastersParent_vs_masters "
                        +"as "
                        +"select 0 'S#',discription 'Description',tablename 'Table Name', 'Y' '[Y/N]' from masters "
                        +"union "
                        +"select 0 'S#',discription 'Description',tablename 'Table Name', '' '[Y/N]' from mastersParent "
                        +"      where tablename not in (select tablename from masters) "
                        +"order by discription";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // Same comparison for masters2Frn against masters2FrnParent: live rows
                        // flagged 'Y', missing parent rows flagged blank.
                        cmdText="create proc get_masters2FrnParent_vs_masters "
                        +"as "
                        +"select 0 'S#',discription 'Description',tablename 'Table Name', 'Y' '[Y/N]' from masters2Frn "
                        +"union "
                        +"select 0 'S#',discription 'Description',tablename 'Table Name', '' '[Y/N]' from masters2FrnParent "
                        +"   where tablename not in (select tablename from masters2Frn) "
                        +"order by discription";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // Same comparison for masters2Local against masters2LocalParent.
                        cmdText="create proc get_masters2LocalParent_vs_masters "
                        +"as "
                        +"select 0 'S#',discription 'Description',tablename 'Table Name', 'Y' '[Y/N]' from masters2Local "
                        +"union "
                        +"select 0 'S#',discription 'Description',tablename 'Table Name', '' '[Y/N]' from masters2LocalParent    "
                        +" where tablename not in (select tablename from masters2Local) "
                        +"order by discription";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // Empties masters and reseeds its identity to 0. On a table that has held
                        // rows, with an increment of one, the next insert then gets 1.
                        cmdText="create proc clear_masters_and_reset " 
                        +"as "
                        +"delete from masters;"
                        +"dbcc checkident('masters', reseed, 0)";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // Same empty-and-reseed for masters2Frn.
                        cmdText="create proc clear_masters2Frn_and_reset "
                        +"as "
                        +"delete from masters2Frn;"
                        +"dbcc checkident('masters2Frn', reseed, 0)";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // Same empty-and-reseed for masters2Local.
                        cmdText="create proc clear_masters2Local_and_reset " 
                        +"as "
                        +"delete from masters2Local;"
                        +"dbcc checkident('masters2Local', reseed, 0)";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // Copies the parent rows with the given tablename into masters, and copies
                        // all of them if several share that name. masterId is left out of both
                        // column lists, so masters assigns it. With the clear and comparison
                        // procedures above, this lets a chosen set of parent rows be rebuilt into
                        // the live table.
                        cmdText="create proc insert_masters_on_tablename(@pTableName varchar(50))"
                        +"as  "
                        +"insert into masters("
                        +" discription,tableName,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin,caption1)  "
                        +"select "
                        +" discription,tableName,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin,caption1 "
                        +"from mastersParent where tablename=@pTableName";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // Same copy for masters2Frn; mainField1 and fieldSize1 are the column
                        // names this pair of tables uses.
                        cmdText="create proc insert_masters2Frn_on_tablename(@pTableName varchar(50))"
                        +"as "
                        +"insert into masters2Frn( "
                        +" discription,tableName,keyField,mainField1,fieldSize1,foreignTable,editMin,deleteMin,"
                        +" notes,caption1,foreignKeyField,foreignKeyMainField,foreignKeyTable,caption2"
                        +")"
                        +"select "
                        +" discription,tableName,keyField,mainField1,fieldSize1,foreignTable,editMin,deleteMin,"
                        +" notes,caption1,foreignKeyField,foreignKeyMainField,foreignKeyTable,caption2 "
                        +"from  masters2FrnParent where tablename=@pTableName";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // Same copy for masters2Local, including the subfield columns.
                        cmdText="create proc insert_masters2Local_on_tablename(@pTableName varchar(50))"
                        +"as "
                        +"insert into masters2Local( "
                        +" discription,tableName,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin,"
                        +" caption1,subfield,subfieldType,subfieldMinSize,subfieldMaxSize,caption2) "
                        +"select "
                        +" discription,tableName,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin,"
                        +" caption1,subfield,subfieldType,subfieldMinSize,subfieldMaxSize,caption2 "
                        +"from masters2LocalParent where tablename=@pTableName";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // Reached only after all ten commands in this step succeed, so the tables
                        // and procedures appear together or not at all.
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        // Rollback undoes the partly made tables and procedures, so the
                        // tableExists check stays false and the whole step reruns next time.
                        // Single quotes are stripped from the exception text so it cannot close
                        // the string literal it is placed in. Every catch in the method writes 1
                        // to the first column.
                        transaction.Rollback();
                        status = "Q" + ex.Message.ToString();
                        cmdText = "INSERT INTO configureDatabaseErrMsg values("
                                    + "1,'"+ex.ToString().Replace("'","")+"')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        return status;
                    }
                }
                
                // Guarded by the existence of headsVsMainSub. The composite primary key lets each
                // (mainHeadId, subHeadId) pair appear only once, while one subHeadId may sit under
                // both main heads, as 73 and 55 do below. Also creates cashCounterCaptions with
                // one caption and registers it in both mastersParent and masters, so the
                // comparison procedure reports it with 'Y'. The mastersParent insert needs the
                // previous step to have run.
                if (DbModule2.tableExists("headsVsMainSub") == false)
                {
                    SqlTransaction transaction;
                    transaction = con.BeginTransaction();
                    cmdT.Transaction = transaction;
                    try
                    {
                        cmdText = "CREATE TABLE headsVsMainSub"
                            + "("
                            + "mainHeadId smallint,"
                            + "subHeadId smallint,"
                            + " primary key(mainHeadId,subHeadId)"
                            + ");"
                            +"CREATE TABLE cashCounterCaptions"
                            +"("
                                +"captionId smallint identity,"
                                +"caption varchar(60) unique"
                                +");"
                            +"insert into CAshCounterCaptions(caption) values('CLEANING');"
                            +"insert into mastersParent(discription,tablename,keyfield,"
                                +"mainfield,fieldsize,foreigntable,editmin,deletemin)"
                                +"values ('Cash Counter Particulars','cashCounterCaptions','captionId',"
                                +"'caption',60,'NA',0,1);"
                            +"insert into masters(discription,tablename,keyfield,"
                                +"mainfield,fieldsize,foreigntable,editmin,deletemin)"
                                +"values ('Cash Counter Particulars','cashCounterCaptions','captionId',"
                                +"'caption',60,'NA',0,1)";

                        // The table definitions and the rows that depend on them go as one batch,
                        // since no procedure is among them.
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // Seeds fixed pairs: fifteen subheads under main head 11 and twelve under
                        // 12, twenty-seven rows in all. A repeated pair would break the primary
                        // key and roll back the whole step, including the tables created above.
                        cmdText="INSERT INTO headsVsMainSub VALUES(11,81);"
        +"INSERT INTO headsVsMainSub VALUES(11,20);"
        +"INSERT INTO headsVsMainSub VALUES(11,21);"
        +"INSERT INTO headsVsMainSub VALUES(11,11);"
        +"INSERT INTO headsVsMainSub VALUES(11,12);"
        +"INSERT INTO headsVsMainSub VALUES(11,14);"
        +"INSERT INTO headsVsMainSub VALUES(11,73);"
        +"INSERT INTO headsVsMainSub VALUES(11,13);"
        +"INSERT INTO headsVsMainSub VALUES(11,75);"
        +"INSERT INTO headsVsMainSub VALUES(11,55);"
        +"INSERT INTO headsVsMainSub VALUES(11,1); "
        +"INSERT INTO headsVsMainSub VALUES(11,2);"
        +"INSERT INTO headsVsMainSub VALUES(11,32);"
        +"INSERT INTO headsVsMainSub VALUES(11,38);"
        +"INSERT INTO headsVsMainSub VALUES(11,5);"
        +"INSERT INTO headsVsMainSub VALUES(12,71);"
        +"INSERT INTO headsVsMainSub VALUES(12,51);"
        +"INSERT INTO headsVsMainSub VALUES(12,52);"
        +"INSERT INTO headsVsMainSub VALUES(12,72);"
        +"INSERT INTO headsVsMainSub VALUES(12,54);"
        +"INSERT INTO headsVsMainSub VALUES(12,88);"
        +"INSERT INTO headsVsMainSub VALUES(12,53);"
        +"INSERT INTO headsVsMainSub VALUES(12,73);"
        +"INSERT INTO headsVsMainSub VALUES(12,74);"
        +"INSERT INTO headsVsMainSub VALUES(12,55);"
        +"INSERT INTO headsVsMainSub VALUES(12,65);"
        +"INSERT INTO headsVsMainSub VALUES(12,61)";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // The dbo prefix is put in front of the procedure name. checkAndRemoveProc
                        // is called with the same name before the create runs; it shares the
                        // transaction only as far as its own code uses cmdT.
                        cmdText = "create proc " + dbo + "get_cashCounterCaptions "
                            + "as select caption from cashCounterCaptions order by caption";
                        checkAndRemoveProc("get_cashCounterCaptions", dbo);
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // The headsVsMainSubOk marker is written inside the transaction, although
                        // this step's own guard is the table check.
                        cmdText = "INSERT INTO registryTable VALUES ('headsVsMainSubOk','1')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        status = "Q" + ex.Message.ToString();
                        cmdText = "INSERT INTO configureDatabaseErrMsg values("
                                    + "1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        return status;
                    }
                    
                }

                // Guarded by the existence of mfgTripNames. Creates the trip name list with one
                // starting trip, a master table keyed by tripId and a sub table with no key. The
                // name list is registered in mastersParent only, so the comparison procedure shows
                // it with a blank flag until insert_masters_on_tablename copies it into masters.
                if (DbModule2.tableExists("mfgTripNames") == false)
                {
                    SqlTransaction transaction;
                    transaction = con.BeginTransaction();
                    cmdT.Transaction = transaction;
                    try
                    {
                        cmdText = "CREATE TABLE mfgTripNames"
                            + "("
                            + "tripId smallint identity,"
                            + "mfgTrip varchar(60) unique"
                            + ");"
                            + "insert into mfgTripNames(mfgTrip) values('TUBE SET40 ASSEMBLY');"
                            + "CREATE TABLE mfgTripParentMaster"
                            + "("
                                + "tripId smallint primary key,"
                                + "lmyUserId smallint,"
                                + "lmyDateId int,"
                                + "cutoff float, "
                                + "itemId int,"
                                + "igId int,"
                                + "qty float"
                            + ");"
                            + "CREATE TABLE mfgTripParentSub"
                            + "("
                                + "tripId smallint,"
                                + "itemId int,"
                                + "igid smallint,"
                                + "qty float,"
                                + "slNo smallint"
                            + ");"
                            + "insert into mastersParent(discription,tablename,keyfield,"
                                +"mainfield,fieldsize,foreigntable,editmin,deletemin,caption1)"
                                +"values ('MFG TRIP NAMES','mfgTripNames','tripId',"
                                +"'mfgTrip',60,'mfgTripMaster',0,1,'Trip Name')";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // Sets mfgTripRateType to '1' in the same transaction, so it exists only
                        // if the tables do.
                        cmdText = "INSERT INTO registryTable VALUES('mfgTripRateType','1')";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        status = "Q" + ex.Message.ToString();
                        cmdText = "INSERT INTO configureDatabaseErrMsg values("
                                    + "1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        return status;
                    }
                    
                }
                // This group opens no transaction, so statements that succeed before a failure
                // stay in place. A failure here is logged and returns "Q". Each check looks for a
                // different registry or menu entry that its own batch inserts, so each batch runs
                // only while its entry is absent.
                try
                {
                    // Here the stored entryValue is read, not a count. Whenever the hospital entry
                    // holds "0", the menubar row with displayOrder 12826 is deleted, on every run.
                    if (getSingleFieldT("registryTable", "entryValue", "fentry='hospital'") == "0")
                    {
                        cmdText = "delete from menubar where displayOrder=12826";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    // Guarded by the menubarParent row 10592, which this batch inserts first. Adds
                    // a Mfg Trips heading and a Trip Master item, then moves four existing entries
                    // under the heading by rewriting displayOrder: 10491 to 10594, 10492 to 10595,
                    // 12286 to 10596 and 12288 to 10597. The last two updates apply to every row
                    // now at 10596 or 10597, including any that held those orders before.
                    if (getSingleFieldT("menubarParent", "COUNT(*) 'entries'", "displayOrder=10592") == "0")
                    {
                        cmdText = "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) "
                            + "values('Mfg Trips','',10592,'',0,0,0,0);"
                            + "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId)"
                            + "values('Mfg Trips','Trip Master',10593,'Trip Master [New Mfg Trip Etc];BakeTripMaster;164;master',0,0,0,164);"
                            + "update menubarparent set "
                            + "mainMenu='Mfg Trips',displayOrder=10594 where displayOrder=10491;"
                            + "update menubarparent set "
                            + "mainMenu='Mfg Trips',displayOrder=10595 where displayOrder=10492;"
                            + "update menubarparent set "
                            + " mainMenu='Mfg Trips',submenua='Consumption Reports', displayOrder=10596 where displayOrder=12286;"
                            + "update menubarparent set "
                            + " mainMenu='Mfg Trips',submenua='F/Products Reports',displayOrder=10597 where displayOrder=12288;"
                            + "update menubarparent set "
                            + " mainMenu='Mfg Trips',submenua='Consumption Reports' where displayOrder=10596;"
                            + "update menubarparent set "
                            + " mainMenu='Mfg Trips',submenua='F/Products Reports' where displayOrder=10597";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }
                    // Inserts one consumptionNo row for each locationMaster row, with the same
                    // fixed values apart from locationId. An empty locationMaster adds nothing, so
                    // the check repeats on the next run.
                    if (getSingleFieldT("locationsparent", "COUNT(*) 'entries'", "fentry='consumptionNo'") == "0")
                    {
                        cmdText = "insert into locationsParent select 'consumptionNo','C100',locationId,"
                        +"'RAW MATERIAL TO MFG UNIT REF#',2 from locationMaster";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }
                    // Adds an Items - Qty Report heading with a sales item and a purchase item
                    // that use the same form name and differ in the last part of formName. Guarded
                    // by the heading's displayOrder 12760.
                    if (getSingleFieldT("menubarParent", "COUNT(*) 'entries'", "displayOrder=12760") == "0")
                    {
                        cmdText = "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) "
                        + "values('Items - Qty Report','',12760,'',0,0,0,0);"
                        + "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) "
                        + "values('Items - Qty Report','Sales [Multi Item Wise]',12763,'Sales [Multi Item Quantity Wise Report];"
                        + "ItemMultiWiseReport;164;sales',0,0,0,164);"
                        + "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) "
                        + "values('Items - Qty Report','Purchases [Multi Item Wise]',12766,"
                        + "'Purchases [Multi Item Quantity Wise Report];ItemMultiWiseReport;164;purchase',0,0,0,164)";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }
                    // Only the entry's presence is tested, so a value changed later from '0' is
                    // kept.
                    if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='showRegnInConsultation'") == "0")
                    {
                        cmdText = "INSERT INTO registryTable VALUES ('showRegnInConsultation','0')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }
                    // The guard looks for mfgUnit, the last of the eight entries in the batch. A
                    // batch that stops part way leaves it absent, and the batch is tried again on
                    // the next run.
                    if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='mfgUnit'") == "0")
                    {
                        cmdText = "INSERT INTO registrytable values('mfgInputCommodityId','2');"
                        +"INSERT INTO registrytable values('mfgOutputCommodityId','3');"
                        +"INSERT INTO registrytable values('mfgProcessName','Mfg Trip');"
                        +"INSERT INTO registrytable values('mfgDfOutputQty','0');"
                        +"INSERT INTO registrytable values('mfgDfStatusId','1');"
                        +"INSERT INTO registrytable values('mfgDfTripId','1');"
                        +"INSERT INTO registrytable values('singleStageMfgProcess','0');"
                        +"INSERT INTO registrytable values('mfgUnit','0')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }
                }
                
                catch (Exception ex)
                {
                    // Nothing is rolled back here, because this group opened no transaction.
                    status = "Q" + ex.Message.ToString();
                    cmdText = "INSERT INTO configureDatabaseErrMsg values("
                                + "1,'" + ex.ToString().Replace("'", "") + "')";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                    return status;
                }
                

                // Guarded by the showRateInPorderPrint marker, which is inserted at the end of the
                // same transaction. Creates the purchase order number procedure and resets the
                // default supplier and customer categories to 1. Rebuilds customerVscategory so
                // each customer with csb 'C' or 'S' is in category 1, and rewrites the four
                // invoice declaration lines.
                if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='showRateInPorderPrint'") == "0")
                {
                    SqlTransaction transaction;
                    transaction = con.BeginTransaction();
                    cmdT.Transaction = transaction;
                    try
                    {
                        cmdText = "create proc get_purchase_order_entryNo_list(@pLocationId smallint)"
                            + "as "
                            + "select entryNo from porderMaster where locationId=@pLocationId";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // Emptying customerVscategory leaves only the rows the next batch inserts.
                        // The delete and the insert share the transaction, so a failed insert
                        // brings the old rows back.
                        cmdText = "update registrytable set entryvalue= '1' "
                        + "where fentry ='dfSupplierCatId';"
                        + "update registrytable set entryvalue= '1' "
                        + "where fentry ='dfCustomerCatId';"
                        + "delete from customerVscategory;";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // Customers whose csb is anything other than 'C' or 'S' are left with no
                        // category row.
                        cmdText = "insert into customerVscategory "
                        + "select accId,1 from customers "
                        + "where csb in('C','S');"
                        + "update registrytable set entryvalue= 'Certified that all the particulars shown in the above Tax Invoice are true and correct in all respects' "
                        + "where fentry ='declarationLine1';"
                        + "update registrytable set entryvalue= 'and the goods on which the Tax charged and collected are in accordance with the provisions of the KVAT' "
                        + "where fentry ='declarationLine2';"
                        + "update registrytable set entryvalue= 'ACT 2003 and the Rules made there under. It is also certified that My/Our Registration under KVAT Act' "
                        + "where fentry ='declarationLine3';"
                        + "update registrytable set entryvalue= '2003 is not subject to any Suspension/Cancellation, and it is valid as on the date of this Bill.' "
                        + "where fentry ='declarationLine4';"
                        + "INSERT INTO registryTable VALUES('showRateInPorderPrint','1')";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                        transaction.Commit();
                    }
                        catch (Exception ex)
                        {
                            transaction.Rollback();
                            status = "Q" + ex.Message.ToString();
                            cmdText = "INSERT INTO configureDatabaseErrMsg values("
                                        + "1,'" + ex.ToString().Replace("'", "") + "')";
                            cmdT.CommandText = cmdText;
                            cmdT.ExecuteNonQuery();
                            return status;
                        }
                }
            //entering workSite in Sales----
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='showWorkSiteInSale'") == "0")
            {
                SqlTransaction transaction;
                transaction = con.BeginTransaction();
                cmdT.Transaction = transaction;
                try
                {
                    cmdText = "ALTER table SALESMASTER add workSite varchar(100);"
                    + "alter table purchaseMaster add expenses2 float";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Returns the workSite of the customer's most recent sale by salesDate, or
                    // 'NA' when there is no sale or that workSite is null. Sales on the same
                    // salesDate leave the choice between them to the server.
                    cmdText = " create proc get_last_workSite_on_accId(@pAccId smallint)"
                    +"as "
                    +"declare @pRetValue VARCHAR(100); "
                    +"set @pRetValue=(select top 1 workSite from salesMaster where accId=@pAccId order by salesDate desc) "
                    +"if @pRetValue is null set @pRetValue='NA' "
                    +"select @pRetValue";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Existing rows get 'NA' and 0, so older sales and purchases have values in
                    // the new columns. The marker value is '0', but the guard counts rows, so the
                    // entry's presence alone stops a rerun.
                    cmdText = "update SALESMASTER set workSite='NA';"
                        + "update purchaseMaster set expenses2 =0;"
                    + "INSERT INTO registryTable VALUES ('showWorkSiteInSale','0')";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    status = "Q" + ex.Message.ToString();
                    cmdText = "INSERT INTO configureDatabaseErrMsg values("
                                + "1,'" + ex.ToString().Replace("'", "") + "')";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                    return status;
                }
            }
            // The next four inserts swallow any error and leave status unchanged. A failure there
            // neither stops the method nor is logged, and the count check tries again on the next
            // run.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='discountAllowedId'") == "0")
            {
                try
                {
                    cmdText = "INSERT INTO registryTable VALUES ('discountAllowedId','71')";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                }
                catch (Exception) { }
            }
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='loadUnloadChargedId'") == "0")
            {
                try
                {
                    cmdText = "INSERT INTO registrytable values('loadUnloadChargedId','78')";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                }
                catch (Exception) { }
            }
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='fittingChargesAcId'") == "0")
            {
                try
                {
                    cmdText = "INSERT INTO registrytable values('fittingChargesAcId','76')";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                }
                catch (Exception) { }
            }
            // Adds the city KOTTAYAM with stateId 5 unless a row with that name already exists.
            if (getSingleFieldT("cities", "COUNT(*) 'entries'", "city='KOTTAYAM'") == "0")
            {
                try
                {
                    cmdText = "INSERT INTO cities(city,stateId) values('KOTTAYAM',5)";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                }
                catch (Exception) { }
            }

            // Guarded by pdfFontName, which is inserted near the end of this transaction. The
            // first batch reseeds the accounts identity to 75, sets discountAllowedId and
            // loadUnloadChargedId, and repoints journal rows from account 31 to 71 in the debit,
            // credit and other account columns. It also sets the default nationality, state and
            // place ids.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='pdfFontName'") == "0")
            {
                SqlTransaction transaction;
                transaction = con.BeginTransaction();
                cmdT.Transaction = transaction;
                try
                {
                    cmdText = "dbcc checkident('accounts', reseed, 75);"
                        + "update registrytable set entryvalue=71 where fentry='discountAllowedId';"
                        + "update registrytable set entryvalue=78 where fentry='loadUnloadChargedId';"
                        + "update journal set debitaccId=71 where debitaccId=31;"
                        + "update journal set creditaccId=71 where creditaccId=31;"
                        + "update journal set otheraccId=71 where otheraccId=31"
                        + "update registrytable set entryvalue=1 where fentry='dfNationalityId';"
                        + "update registrytable set entryvalue=5 where fentry='dfStateId';"
                        + "update registrytable set entryvalue=5 where fentry='dfPlaceId'";

                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                        
                    // Worked example: with the identity reseeded to 75 on a table that already
                    // holds rows and an increment of one, these three accounts get 76, 77 and 78.
                    // Those are the values that registry entries elsewhere in this method hold.
                    // The inserts must stay in this order and come straight after the reseed for
                    // the ids to line up.
                    cmdText = "INSERT INTO accounts(account,mainHeadId,subHeadId,balancePeriod,balanceNature,balanceType,accountType,"
                        + "closingBalance,parentAccId,formalName,akount,lmyUserId,lmyDate,catId)"
                        + " values ('TRANSPORTING EXP COLLECTED',66,0,3,2,2,2,0,0,'Transporting Exp Collected',1,1,'01-04-13/07:43',1);"
                        + "INSERT INTO accounts(account,mainHeadId,subHeadId,balancePeriod,balanceNature,balanceType,accountType,"
                        + "closingBalance,parentAccId,formalName,akount,lmyUserId,lmyDate,catId)"
                        + " values ('TRANSPORTING EXP PAID',65,0,2,2,1,2,0,0,'Transporting Exp Paid',1,1,'01-04-13/07:43',1);"
                        + "INSERT INTO accounts(account,mainHeadId,subHeadId,balancePeriod,balanceNature,balanceType,accountType,"
                        + "closingBalance,parentAccId,formalName,akount,lmyUserId,lmyDate,catId) "
                        + "values ('LOAD/UNLOAD COLLECTED',66,0,3,2,2,2,0,0,'Load/Unload Collected',1,1,'01-04-13/07:43',1)";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Moves the seed to 500, so the next account gets 501 with an increment of
                    // one. The later returnExpCollectedId step reseeds down to 80 again for its
                    // own two accounts.
                    cmdText = "dbcc checkident('accounts', reseed, 500)";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Sets any workSite still null to 'NA' and adds the remaining settings,
                    // including the pdfFontName marker that guards this step.
                    cmdText = "update SALESMASTER set workSite='NA' where workSite is null;"
                    + "INSERT INTO registrytable values('freightPaidAcId','77');"
                    + "INSERT INTO registrytable values('pdfFontName','TIMES_BOLD');"
                    + "INSERT INTO registryTable VALUES ('autoCalculatePurchasesTax','1')"
                    +"INSERT INTO registrytable values('finYear','2016-2017');"; 
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    status = "Q" + ex.Message.ToString();
                    cmdText = "INSERT INTO configureDatabaseErrMsg values("
                                + "1,'" + ex.ToString().Replace("'", "") + "')";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                    return status;
                }

            }


            // Guarded by horizontalLinesSales. Copies each sale's and each purchase's customer
            // name into sources.entryno2, matching on srcId. Sets tt from the entryNo prefix: 'Vr
            // No:' gives 'S' and 'Rt No:' gives 'C', while rows with tt 'R' are left as they are.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='horizontalLinesSales'") == "0")
            {
                SqlTransaction transaction;
                transaction = con.BeginTransaction();
                cmdT.Transaction = transaction;
                try
                {
                    cmdText = 
                         "update sources set entryno2=c.customer from sources s "
                         +"join salesMaster sm on s.srcId=sm.srcId "
                         + "join customers c on sm.accId=c.accId; "
                         + "update sources set entryno2=c.customer from sources s "
                         +"join purchaseMaster sm on s.srcId=sm.srcId "
                         + "join customers c on sm.accId=c.accId;"
                        +"update sources set tt='S' where entryNo like 'Vr No:%' and tt<>'R';"
                        +"update sources set tt='C' where entryNo like 'Rt No:%' and tt<>'R'";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                    // nonCashSources is dropped and created again further down with the column
                    // list shown there, so its existing rows are discarded. SQL Server DDL is
                    // transactional, so a failure in this step brings the old table back. Also
                    // creates chequeStatus with five fixed statuses.
                    cmdText = "drop TABLE nonCashSources;"
                        + "create table chequeStatus(statusId smallint primary key,fstatus varchar(40) unique);"
                        + "insert into chequeStatus values(1,'Pending');"
                        + "insert into chequeStatus values(2,'Cashed');"
                        + "insert into chequeStatus values(3,'Bounced');"
                        + "insert into chequeStatus values(4,'Re-Submitted');"
                        + "insert into chequeStatus values(5,'Cancelled');";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Lists the cheque statuses in statusId order, so Pending comes first and
                    // Cancelled last.
                    cmdText = "create proc get_chequeStatus_all as select fstatus from chequeStatus order by  statusId";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    cmdText = "CREATE TABLE nonCashSources"
                        + "("
                        + "srcId int primary key,"
                        + "entryNo varchar(100) unique,"
                        + "modeId int,"
                        + "insdate smalldatetime,"
                        + "trandate smalldatetime,"
                        + "bankAccId smallint,"
                        + "insAmount float,"
                        + "cashDiscount float,"
                        + "charges float,"
                        + "charges2 float,"
                        + "debitCustomer char(1),"
                        + "accId smallint,"
                        + "statusId smallint,"
                        + "statusDate smalldatetime,"
                        + "locationId smallint,"
                        + "account smallint,"
                        + "tranType char(2),"
                        + "remarks varchar(300),"
                        + "lmyUserId smallint,"
                        + "lmyDateId int"
                        + ")";

                    // The new nonCashSources keys on srcId and keeps entryNo unique.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    cmdText = "INSERT INTO registryTable VALUES ('horizontalLinesSales','0')";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    status = "Q" + ex.Message.ToString();
                    cmdText = "INSERT INTO configureDatabaseErrMsg values("
                                + "1,'" + ex.ToString().Replace("'", "") + "')";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                    return status;
                }
            }


            // Guarded by showBorderInLogoPdf. Creates the PDF font list, which includes
            // TIMES_BOLD, the value the earlier step stored as pdfFontName, and a procedure that
            // lists the fonts by name. Rewrites the declaration text as three longer lines with
            // the fourth set to 'NA'. Deletes menu entries 12092, 12155 and 12615 from both
            // menubarparent and menubar, and puts every account in category 1.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='showBorderInLogoPdf'") == "0")
            {
                SqlTransaction transaction;
                transaction = con.BeginTransaction();
                cmdT.Transaction = transaction;
                try
                {
                    cmdText = "create table pdfFontNames(fname varchar(40) unique); "
                        + "insert into pdfFontNames values('TIMES_BOLD');"
                        + "insert into pdfFontNames values('COURIER_BOLD'); "
                        + "insert into pdfFontNames values('COURIER');"
                        + "insert into pdfFontNames values('HELVETICA'); "
                        + "insert into pdfFontNames values('HELVETICA_BOLD');"
                        + "insert into pdfFontNames values('TIMES_ROMAN')";

                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    cmdText = "create proc get_pdfFontNames_all as select fname from pdfFontNames order by fname;";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    cmdText = "update registrytable set entryvalue= 'Certified that all the particulars shown in the above Tax Invoice are true and correct in all respects and the goods on which the Tax' "
                        + "where fentry ='declarationLine1';"
                        + "update registrytable set entryvalue= 'charged and collected are in accordance with the provisions of the KVAT ACT 2003 and the Rules made there under. It is also certified' "
                        + "where fentry ='declarationLine2';"
                        + "update registrytable set entryvalue= 'that My/Our Registration under KVAT Act 2003 is not subject to any Suspension/Cancellation, and it is valid as on the date of this Bill.' "
                        + "where fentry ='declarationLine3';"
                        + "update registrytable set entryvalue= 'NA' "
                        + "where fentry ='declarationLine4';"
                    + "delete from menubarparent where displayorder in(12092,12155,12615);"
                    + "delete from menubar where displayorder in(12092,12155,12615);"
                    + "update accounts set catId=1 where catId<>1;"
                    + "delete from AccountVsCategory"
                    ;

                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Rebuilds AccountVsCategory from scratch, since the previous batch emptied
                    // it. Each account gets one row in category 1 with 'Y' in the third column and
                    // its own accId in the fourth. rpAccount is then set to 'N' for the listed ids
                    // and for each account that also appears in customers.
                    cmdText = "insert into AccountVsCategory select accid,1,'Y',accId from accounts;"
                        + "update AccountVsCategory set rpAccount='N' where accId in(1,3,7,8,9,10,40,42);"
                        +"update AccountVsCategory set rpAccount='N' where accId in(select accId from customers);"
                    + "INSERT INTO registryTable VALUES ('showBorderInLogoPdf','0')";

                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    status = "Q" + ex.Message.ToString();
                    cmdText = "INSERT INTO configureDatabaseErrMsg values("
                                + "1,'" + ex.ToString().Replace("'", "") + "')";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                    return status;
                }
            }



            // Guarded by returnExpCollectedId. The reseed to 80 and the new purReturnMaster
            // columns go in their own batch so the update below can name those columns.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='returnExpCollectedId'") == "0")
            {
                SqlTransaction transaction;
                transaction = con.BeginTransaction();
                cmdT.Transaction = transaction;
                try
                {
                    cmdText = "dbcc checkident('accounts', reseed, 80); "
                    +"alter table purReturnMaster add expenses2 float,expFromParty float";

                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Worked example: after the reseed to 80, with rows present and an increment
                    // of one, the two accounts get 81 and 82, the ids the accountVsCategory rows
                    // and registry entries refer to. The seed then moves to the larger of the
                    // highest accId and 500. If the highest is 503, the seed becomes 503 and the
                    // next account gets 504. If the highest is 82, the seed becomes 500 and the
                    // next account gets 501.
                    cmdText = "update purReturnMaster set expenses2=0,expFromParty=0; "
                        + "INSERT INTO accounts(account,mainHeadId,subHeadId,balancePeriod,balanceNature,balanceType,accountType, "
                        + "closingBalance,parentAccId,formalName,akount,lmyUserId,lmyDate,catId) values ('RETURN EXP COLLECTED',66,0,3,2,2,2,0, "
                        + "0,'Return Exp Collected',1,1,'01-04-13/07:43',1); "
                        + "INSERT INTO accounts(account,mainHeadId,subHeadId,balancePeriod,balanceNature,balanceType,accountType, "
                        + "closingBalance,parentAccId,formalName,akount,lmyUserId,lmyDate,catId) values ('RETURN EXP PAID',65,0,2,2,1,2,0, "
                        + "0,'Return Exp Paid',1,1,'01-04-13/07:43',1); "
                    +"declare @pAccId smallint;"
                    +"set @pAccId = (select max(accId) from accounts);"
                    +"if @pAccId < 500 set @pAccId = 500;"
                    +"dbcc checkident('accounts', reseed, @pAccId);"
                    +"insert into accountVsCategory values(81,1,'N',81); "
                    +"insert into accountVsCategory values(82,1,'N',82);";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Drops get_unreceived_cylinder_on_customer if it already exists in schema
                    // dbo, because the create below fails on a name that is already taken.
                    cmdText = "IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.ROUTINES WHERE "
                        + "ROUTINE_NAME='get_unreceived_cylinder_on_customer' "
                        + "AND ROUTINE_SCHEMA='dbo' AND ROUTINE_TYPE='PROCEDURE') "
                        + "   BEGIN "
                        + "       EXEC ('DROP PROCEDURE " + dbo + "get_unreceived_cylinder_on_customer') "
                        + "   END";

                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Lists cylinders from uncancelled sales to the named customer that have no
                    // return recorded (rtnSrcId 0) and have sa = 1, ordered by cylinder number.
                    // Days counts from the sale to @pDate, so a sale ten days earlier shows 10.
                    // rent is always 0, with the rate tiers returned beside it. Left joins keep
                    // cylinders that have no grade or no customer rent row. entryNo adds the sale
                    // date in style 3, dd/mm/yy. An unknown customer name returns no rows.
                    cmdText = "create proc " + dbo
                            + "get_unreceived_cylinder_on_customer(@pCustomer varchar(100),@pDate smalldatetime)"
                              + "as "
                              + "select cb.slNo,cm.cylNo,cg.fgrade,DATEDIFF(DAY,salesdate,@pDate) 'Days',0 as rent,cr.capRate, "
                              + "im.item,pb.quantity,pm.entryNo + '-' + convert(varchar,salesdate,3) 'entryNo',convert(varchar,salesdate,3) 'salesdate', "
                              + "cr.norent,cr.days1,cr.rent1,cr.days2,cr.rent2,cr.days3,cr.rent3,cr.capRate,cb.srcId,cb.cylId,st.fstatus,cm.statusId "
                              + "from saleCylinderSub cb "
                              + "join cylinderMaster cm on cb.cylId=cm.cylId "
                              + "left join cylinderGrades cg on cm.gradeId=cg.gradeId "
                              + "join cylinderStatus st on cm.statusId=st.statusId "
                              + "left join cylinderRent cr on cg.gradeId=cr.gradeId and cr.custRent='Y' "
                              + "join salessub pb on cb.srcId=pb.srcId and cb.slNo=pb.slNo "
                              + "join salesMaster pm on cb.srcId=pm.srcId "
                              + "join itemsMaster im on pb.itemId=im.itemId and pb.igId=im.igId "
                              + "where cb.rtnSrcId=0 and pm.accId=(select accId from customers where customer=@pCustomer) "
                              + "and pm.cancel=0 and sa=1 "
                              + "order by cm.cylNo";

                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // The registry entries 81 and 82 point at the two accounts added above, and
                    // returnExpCollectedId also serves as this step's marker.
                    cmdText = "INSERT INTO registrytable values('returnExpCollectedId','81');"
                        + "INSERT INTO registrytable values('returnExpPaidId','82')";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    status = "Q" + ex.Message.ToString();
                    cmdText = "INSERT INTO configureDatabaseErrMsg values("
                                + "1,'" + ex.ToString().Replace("'", "") + "')";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                    return status;
                }
            }
            // Guarded by DECIMAL9to12InSPRs, which this block never inserts, so the check runs
            // every time. fieldExists keeps damage from being added twice. The ALTER and the
            // update are separate batches for the compile reason given earlier. Without a
            // transaction, a failed update leaves the column in place and the next run skips both
            // statements.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='DECIMAL9to12InSPRs'") == "0")
            {
                try
                {
                    if (DbModule2.fieldExists("salesReturnSub", "damage") == false)
                    {
                        cmdText = "ALTER table salesReturnSub ADD damage float";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        cmdText = "update salesReturnSub set damage=0";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    status = "Q" + ex.Message.ToString();
                    cmdText = "INSERT INTO configureDatabaseErrMsg values(" +
                    "1,'" + ex.ToString().Replace("'", "") + "')";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                    return status;
                }
            }

            // Has no try of its own. A failure goes to the outer catch, which logs it and returns
            // "Q" without reaching the last step.
            if (DbModule2.fieldExists("demandregister","lmyUserId")==false)
            {
                cmdText = "alter table demandregister add lmyUserId smallint, lmydateId int";
                cmdT.CommandText = cmdText;
                cmdT.ExecuteNonQuery();
            }

            // Guarded by tranSummaryMaster18. The table work below runs outside any transaction;
            // only the marker insert at the end is transactional. If something fails before the
            // marker, the work already done stays, and the table and count checks below decide
            // what repeats.
            if (getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='tranSummaryMaster18'") == "0")
            {
                // When tranSummaryEntry is missing, creates feePaymentMaster and tranSummaryEntry
                // together and fills the latter with twenty rows, typeIds 1 to 3 and 22 to 38.
                // feePaymentMaster is created only on this path.
                if (DbModule2.tableExists("tranSummaryEntry") == false)
                {
                    cmdText = "CREATE TABLE feePaymentMaster"
                            + "("
                            + "srcId int,"
                            + "entryNo varchar(15),"
                            + "studId smallint,"
                            + "paymentDate smalldatetime,"
                            + "fineDue float, "
                            + "finePaid float,"
                            + "discount float,"
                            + "totalPaid float,"
                            + "lmyUserId smallint,"
                            + "lmyDate smalldatetime,"
                            + "locationId smallint,"
                            + "suspense float, "
                            + "principalDue float,"
                            + "smId smallint,"
                            + "instalmentFrom smallint,"
                            + "instalmentTo smallint,"
                            + "divisionId smallint,"
                            + "feeType char(1),"
	                        + "remarks varchar(50),"
	                        + "oldBalance float,"
	                        + "ob char(1)"
                            + ");"
                            + "create table tranSummaryEntry(typeId smallint,fentry varchar(50),show char(1));"
                            + "insert into tranSummaryEntry values(1,'Fee Collection','N');"
                            + "insert into tranSummaryEntry values(2,'Fees [Bill Generated]','N');"
                            + "insert into tranSummaryEntry values(3,'Fees Collection','N');"
                            + "insert into tranSummaryEntry values(22,'Sales [Cash]','Y');"
                            + "insert into tranSummaryEntry values(23,'Sales [Credit/Customer]','Y');"
                            + "insert into tranSummaryEntry values(24,'Purchases [Cash]','Y');"
                            + "insert into tranSummaryEntry values(25,'Purchases [Credit/Supplier]','Y');"
                            + "insert into tranSummaryEntry values(26,'Sales Returns [Cash/Credit]','Y');"
                            + "insert into tranSummaryEntry values(27,'Purchase Returns [Cash/Credit]','Y');"
                            + "insert into tranSummaryEntry values(28,'Payment to Supplier','Y');"
                            + "insert into tranSummaryEntry values(29,'Payment from Customer','Y');"
                            + "insert into tranSummaryEntry values(30,'Payment to Sub Contractor','N');"
                            + "insert into tranSummaryEntry values(31,'Loan from Creditors','N');"
                            + "insert into tranSummaryEntry values(32,'Repayment to Creditors','N');"
                            + "insert into tranSummaryEntry values(33,'Advance/Loan to Debtors','N');"
                            + "insert into tranSummaryEntry values(34,'Repayment by Debtors','N');"
                            + "insert into tranSummaryEntry values(35,'Withdrawals from Bank','Y');"
                            + "insert into tranSummaryEntry values(36,'Deposits to Bank','Y');"
                            + "insert into tranSummaryEntry values(37,'Other Expenses','Y');"
                            + "insert into tranSummaryEntry values(38,'Other Incomes','Y');";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                }
                else if (getSingleFieldT("tranSummaryEntry", "COUNT(*) 'entries'", "typeId>0") == "18")
                {
                    cmdText = "update tranSummaryEntry set typeId=typeId+20 where typeId>1;"
                     + "insert into tranSummaryEntry values(2,'Fees [Bill Generated]','N');"
                     + "insert into tranSummaryEntry values(3,'Fees Collection','N');";

                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                }

                    // Runs on either path, and also when the table exists with some other row
                    // count. Adds the gold loan rows 6 and 7 unless typeId 6 is already present.
                    if (getSingleFieldT("tranSummaryEntry", "COUNT(*) 'entries'", "typeId=6") == "0")
                    {
                        cmdText = "insert into tranSummaryEntry values(6,'Advances [Gold Loan]','N');"
                        + "insert into tranSummaryEntry values(7,'Redemption [Gold Loan]','N');";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                SqlTransaction transaction;
                transaction = con.BeginTransaction();
                cmdT.Transaction = transaction;
                try
                {
                    // The marker goes in last and alone, so it is written only after the table
                    // work above succeeded.
                    cmdText = "INSERT INTO registryTable VALUES ('tranSummaryMaster18','1')";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    status = "Q" + ex.Message.ToString();
                    cmdText = "INSERT INTO configureDatabaseErrMsg values("
                                + "1,'" + ex.ToString().Replace("'", "") + "')";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                    return status;
                }
            }
            }
            catch (Exception ex)
            {
                // Here the exception text is passed as the @errMsg parameter. Parameters are
                // cleared first so no earlier parameter goes along, and again afterwards so cmdT
                // has no @errMsg for its next use. Control then falls to the return below with the
                // "Q" status. If this insert also throws, the exception leaves the method.
                status = "Q" + ex.Message.ToString();
                cmdText = "INSERT INTO configureDatabaseErrMsg values(1,@errMsg)";
                cmdT.CommandText = cmdText;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@errMsg", ex.ToString().Replace("'", ""));
                cmdT.ExecuteNonQuery();
                cmdT.Parameters.Clear();
            }
            // Returns "Y" or the "Q" text that the outer catch set. Every inner failure has
            // already returned.
            return status;
        }
    }
}
