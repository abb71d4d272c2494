/*
 * Converts items from the composite key (itemId, igId) to a single identity key, prodId, and
 * recreates stored procedures that read the new layout. masterUpdateTables runs the table
 * migration on the shared connection DbModule.con in one transaction. It rebuilds itemsMaster with
 * an identity column, stages the new key in a temporary prodId2 column of each detail table,
 * renames itemId to prodId and drops the old columns, then reports "Y" or "N". masterUpdateQry
 * drops and recreates three procedures, calling checkAndRemoveProc before each CREATE. All three
 * methods drive the shared command cmdT, so each step overwrites its CommandText and parameters,
 * and masterUpdateTables replaces cmdT itself with a command bound to its transaction.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    public static partial class DbModule3
    {
        /// <summary>
        /// Drops a stored procedure if it exists, so that a following CREATE PROC with the same
        /// name does not fail. The name goes to the catalog lookup as a parameter and is wrapped
        /// with QUOTENAME for the DROP. The dbo argument is pasted into the SQL text in front of it
        /// with no separator added, so a dbo value of "dbo." produces DROP PROCEDURE
        /// dbo.[delete_receiptDetails].
        /// </summary>
        private static void checkAndRemoveProc( string procname, string dbo)
        {
            // The existence test looks only at routines of type PROCEDURE in schema 'dbo',
            // whatever the dbo argument holds. The DROP is built as a string inside T-SQL and run
            // with EXEC because a DROP PROCEDURE target cannot be given as a variable.
            string query = @"IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME=@pProcName AND ROUTINE_SCHEMA='dbo' AND ROUTINE_TYPE='PROCEDURE') BEGIN DECLARE @pDrop nvarchar(400); SET @pDrop=N'DROP PROCEDURE " + dbo + "' + QUOTENAME(@pProcName); EXEC (@pDrop) END";
            cmdT.CommandText = query;
            // cmdT is shared, so parameters left by an earlier use are cleared first; otherwise
            // they would be sent along with this query or clash with @pProcName.
            cmdT.Parameters.Clear();
            // A null name is sent as DBNull, and ROUTINE_NAME=NULL is never true, so nothing is
            // dropped.
            cmdT.Parameters.AddWithValue("@pProcName", (object)procname ?? DBNull.Value);
            cmdT.ExecuteNonQuery();
            // Clearing again hands cmdT back with no parameters, because the CREATE PROC text the
            // caller runs next declares none.
            cmdT.Parameters.Clear();
        
        }
        /// <summary>
        /// Returns "Y" when the migration commits, or when it fails because
        /// itemsVsPurchaseOrderOnDoctor is missing, and "N" for any other failure inside the
        /// transaction. The order of steps matters: new keys must be written into prodId2 while
        /// itemsMaster and the detail tables both still hold itemId and igId. The old columns can
        /// be dropped only after their values are copied and the blocking constraints are removed.
        /// </summary>
        public static string masterUpdateTables(string dbo)
        {
            string madeOk = "N";
            string qry = "";
            try {
                // mfgTripParentSub is created up front when missing, because the transaction below
                // adds, fills, renames and drops columns in it, and a missing table there would
                // roll back the whole migration.
                if (!DbModule2.tableExists("mfgTripParentSub"))
                {

                    // Created with itemId and igId like the other detail tables, so the later
                    // mapping and renames apply to it unchanged.
                    qry = "CREATE TABLE mfgTripParentSub(tripId smallint,itemId int,igid smallint,qty float,slNo smallint)";
                    cmdT.CommandText = qry;
                    cmdT.ExecuteNonQuery();
                }

            } catch (Exception nx) {
                // A failure here is only shown in a message box; the method still goes on to the
                // transaction. This block runs on cmdT as earlier code left it, not on the command
                // created below.
                MessageBox.Show(nx.Message.ToString());
            }
            // A fresh command replaces the shared cmdT, dropping any parameters or transaction
            // left on the old one. Later calls to checkAndRemoveProc and masterUpdateQry use this
            // command, with its Transaction still set to trns.
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;            
            // BeginTransaction is outside the try. If it throws, for example on a closed
            // connection or one already running a transaction, the exception reaches the caller
            // instead of becoming "N".
            SqlTransaction  trns = DbModule.con.BeginTransaction();
            cmdT.Transaction = trns;
      try {
                // The rename runs first and doubles as the already-applied test. When the old
                // table name is gone, sp_rename raises an error, nothing else in the try runs, and
                // the catch below decides the result.
                qry = "sp_rename 'itemsVsPurchaseOrderOnDoctor','itemsVsPurOrderByDr'";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // The rows of itemsMaster are parked in itemsMaster2, a copy without prodId, so
                // that itemsMaster can be dropped and rebuilt with prodId as its first column.
                qry = "CREATE TABLE itemsMaster2(itemId int,item varchar(200),igId int,unitId int,ruRatio int,pr float,mwp float,sp1 float,discount float,sp2 float,sp3 float,sizeId smallint,colorId smallint,typeId smallint,makerId smallint,schemeMinimum smallint, free smallint,prA float,account tinyint,coCommissionRate float,schDrug tinyint,exFromRol tinyint,exempted tinyint,medical tinyint,stockOk tinyint,brandId int,contentId int,warrantyId smallint,eleCodeId smallint,prLc float, hsnCode varchar(20),inStock char(1) DEFAULT ('Y'),discountM float,sp4 float,discountM3 float,bagRatio float)";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // The SELECT names each column of the old itemsMaster explicitly; if any of them
                // is absent, this batch fails and the transaction rolls back.
                qry = "insert into itemsMaster2 select itemId ,item,igId ,unitId ,ruRatio ,pr ,mwp ,sp1 ,discount ,sp2 ,sp3 ,sizeId ,colorId ,typeId ,makerId ,schemeMinimum,free ,prA ,account ,coCommissionRate ,schDrug ,exFromRol ,exempted ,medical ,stockOk ,brandId ,contentId ,warrantyId ,eleCodeId ,prLc ,hsnCode,inStock,discountM ,sp4 ,discountM3 ,bagRatio from itemsMaster;drop TABLE itemsMaster";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                // The rebuilt table puts an identity prodId in front of the same columns, in the
                // same order as itemsMaster2, and adds defaults of 0 or 'Y' to several of them.
                qry = "CREATE TABLE " + dbo  + "itemsMaster(prodId int identity,itemId int,item varchar(200),igId int,unitId int,ruRatio int,pr float,mwp float,sp1 float,discount float,sp2 float,sp3 float,sizeId smallint,colorId smallint,typeId smallint,makerId smallint,schemeMinimum smallint DEFAULT 0,free smallint DEFAULT 0,prA float,account tinyint,coCommissionRate float,schDrug tinyint,exFromRol tinyint,exempted tinyint,medical tinyint,stockOk tinyint,brandId int DEFAULT 0,contentId int DEFAULT 0,warrantyId smallint,eleCodeId smallint,prLc float DEFAULT 0,hsnCode varchar(20),inStock char(1) DEFAULT 'Y',discountM float,sp4 float,discountM3 float,bagRatio float DEFAULT 0)";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // INSERT ... SELECT * with no column list skips the identity column, so the copied
                // columns line up by position. Each row gets a new prodId from the default seed
                // and increment: the first row copied gets 1, the next 2, in whatever order the
                // SELECT returns them. itemsVsLocation and itemsCatelogOldcode are dropped in the
                // same batch and not rebuilt.
                qry = "insert into itemsMaster select * from itemsMaster2;drop TABLE itemsMaster2;drop TABLE itemsVsLocation;drop TABLE itemsCatelogOldcode";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                // prodId2 is a staging column in each detail table. It receives the new key while
                // itemId and igId are still there to look it up, and it is removed again near the
                // end.
                qry = "alter table itemsSub add prodId2 int;alter table itemsStock add prodId2 int ;alter table itemsBatchStock add prodId2 int;alter table itemsVsSupplier add prodId2 int;alter table itemsCatelogCode add prodId2 int;alter table itemsXtraNames add prodId2 int;alter table bundleSub add prodId2 int;alter table consumptionSub add prodId2 int;alter table finishedProductsSub add prodId2 int;alter table itemsRemarks add prodId2 int;alter table itemsVsPurOrderByDr add prodId2 int;alter table materialReturnSub add prodId2 int;alter table mfgTripParentSub add prodId2 int;alter table pOrderSub add prodId2 int;alter table prescriptionSub add prodId2 int;alter table receiptSub add prodId2 int;alter table tempPrescriptionSub add prodId2 int;alter table transferSub add prodId2 int;alter table WoMaterialRequestSub add prodId2 int;alter table WoPurchaseRequestSub add prodId2 int;alter table itemsOpStock add prodId2 int;alter table salesSub add prodId2 int;alter table salesReturnSub  add prodId2 int;alter table purchaseSub add prodId2 int;alter table purReturnSub  add prodId2 int;alter table materialIssuesub add prodId2 int;";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                // Each detail row finds its master row by the old pair. A row with itemId 12 and
                // igId 3 gets the prodId of the itemsMaster row with itemId 12 and igId 3; a row
                // with no such master row keeps prodId2 NULL. If several master rows share a pair,
                // SQL Server writes one of their prodIds without saying which.
                qry= "update b set b.prodId2=m.prodId from itemsMaster m join itemsSub b on m.itemId=b.itemId and m.igId=b.igId;update b set b.prodId2=m.prodId from itemsMaster m join itemsStock b on m.itemId=b.itemId and m.igId=b.igId;update b set b.prodId2=m.prodId from itemsMaster m join itemsBatchStock b on m.itemId=b.itemId and m.igId=b.igId;update b set b.prodId2=m.prodId from itemsMaster m join itemsVsSupplier b on m.itemId=b.itemId and m.igId=b.igId;update b set b.prodId2=m.prodId from itemsMaster m join itemsCatelogCode b on m.itemId=b.itemId and m.igId=b.igId;update b set b.prodId2=m.prodId from itemsMaster m join itemsXtraNames b on m.itemId=b.itemId and m.igId=b.igId;update b set b.prodId2=m.prodId from itemsMaster m join bundleSub b on m.itemId=b.itemId and m.igId=b.igId;update b set b.prodId2=m.prodId from itemsMaster m join consumptionSub b on m.itemId=b.itemId and m.igId=b.igId;update b set b.prodId2=m.prodId from itemsMaster m join finishedProductsSub b on m.itemId=b.itemId and m.igId=b.igId;update b set b.prodId2=m.prodId from itemsMaster m join itemsRemarks b on m.itemId=b.itemId and m.igId=b.igId;update b set b.prodId2=m.prodId from itemsMaster m join itemsVsPurOrderByDr b on m.itemId=b.itemId and m.igId=b.igId;update b set b.prodId2=m.prodId from itemsMaster m join materialReturnSub b on m.itemId=b.itemId and m.igId=b.igId;update b set b.prodId2=m.prodId from itemsMaster m join mfgTripParentSub b on m.itemId=b.itemId and m.igId=b.igId;update b set b.prodId2=m.prodId from itemsMaster m join pOrderSub b on m.itemId=b.itemId and m.igId=b.igId;";               

                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // The remaining detail tables are mapped the same way. salesSub is left out of
                // this batch and handled in ranges below.
                qry = "update b set b.prodId2=m.prodId from itemsMaster m join prescriptionSub b on m.itemId=b.itemId and m.igId=b.igId;update b set b.prodId2=m.prodId from itemsMaster m join receiptSub b on m.itemId=b.itemId and m.igId=b.igId;update b set b.prodId2=m.prodId from itemsMaster m join tempPrescriptionSub b on m.itemId=b.itemId and m.igId=b.igId;update b set b.prodId2=m.prodId from itemsMaster m join transferSub b on m.itemId=b.itemId and m.igId=b.igId;update b set b.prodId2=m.prodId from itemsMaster m join WoMaterialRequestSub b on m.itemId=b.itemId and m.igId=b.igId;update b set b.prodId2=m.prodId from itemsMaster m join WoPurchaseRequestSub b on m.itemId=b.itemId and m.igId=b.igId;update b set b.prodId2=m.prodId from itemsMaster m join itemsOpStock b on m.itemId=b.itemId and m.igId=b.igId;update b set b.prodId2=m.prodId from itemsMaster m join salesReturnSub  b on m.itemId=b.itemId and m.igId=b.igId;update b set b.prodId2=m.prodId from itemsMaster m join purchaseSub b on m.itemId=b.itemId and m.igId=b.igId;update b set b.prodId2=m.prodId from itemsMaster m join purReturnSub b on m.itemId=b.itemId and m.igId=b.igId;update b set b.prodId2=m.prodId from itemsMaster m join materialIssuesub b on m.itemId=b.itemId and m.igId=b.igId;";

                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();


                // salesSub is mapped in four statements split on srcId: below 50000, 50000 to
                // 100000, 100001 to 150000, and above 150000. A row with srcId 120000 falls in the
                // third; a row whose srcId is NULL matches none and keeps prodId2 NULL.
                qry = "update b set b.prodId2=m.prodId from itemsMaster m join salesSub b on m.itemId=b.itemId and m.igId=b.igId where srcId<50000;";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "update b set b.prodId2=m.prodId from itemsMaster m join salesSub b on m.itemId=b.itemId and m.igId=b.igId where srcId between 50000 and 100000;";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "update b set b.prodId2=m.prodId from itemsMaster m join salesSub b on m.itemId=b.itemId and m.igId=b.igId where srcId between 100001 and 150000;";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "update b set b.prodId2=m.prodId from itemsMaster m join salesSub b on m.itemId=b.itemId and m.igId=b.igId where srcId>150000;";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                // With prodId2 filled, each detail table's itemId column is renamed to prodId. It
                // still holds the old itemId values until the updates below overwrite them.
                qry = "sp_rename 'itemsSub.itemId','prodId','column'";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "sp_rename 'itemsStock.itemId','prodId','column' ";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "sp_rename 'itemsBatchStock.itemId','prodId','column' ";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "sp_rename 'itemsVsSupplier.itemId','prodId','column' ";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "sp_rename 'itemsCatelogCode.itemId','prodId','column' ";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "sp_rename 'itemsXtraNames.itemId','prodId','column' ";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "sp_rename 'bundleSub.itemId','prodId','column' ";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "sp_rename 'consumptionSub.itemId','prodId','column' ";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "sp_rename 'finishedProductsSub.itemId','prodId','column' ";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "sp_rename 'itemsRemarks.itemId','prodId','column' ";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "sp_rename 'itemsVsPurOrderByDr.itemId','prodId','column' ";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "sp_rename 'materialReturnSub.itemId','prodId','column' ";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "sp_rename 'mfgTripParentSub.itemId','prodId','column' ";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "sp_rename 'pOrderSub.itemId','prodId','column' ";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "sp_rename 'prescriptionSub.itemId','prodId','column' ";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "sp_rename 'receiptSub.itemId','prodId','column' ";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "sp_rename 'tempPrescriptionSub.itemId','prodId','column' ";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "sp_rename 'transferSub.itemId','prodId','column' ";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "sp_rename 'WoMaterialRequestSub.itemId','prodId','column' ";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "sp_rename 'WoPurchaseRequestSub.itemId','prodId','column' ";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "sp_rename 'itemsOpStock.itemId','prodId','column' ";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "sp_rename 'salesSub.itemId','prodId','column' ";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "sp_rename 'salesReturnSub .itemId','prodId','column' ";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "sp_rename 'purchaseSub.itemId','prodId','column' ";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "sp_rename 'purReturnSub.itemId','prodId','column' ";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "sp_rename 'materialIssuesub.itemId','prodId','column' ";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                // For each table, rows whose old item number (now in prodId) is NULL are deleted,
                // and prodId then takes the value of prodId2. A row whose pair had no master match
                // therefore ends with prodId NULL. The exceptions are itemsBatchStock, where the
                // delete tests prodId2 and so removes such rows, and prescriptionSub in the next
                // batch, which deletes rows where either column is NULL.
                qry = "delete from itemsSub where prodId is null;update itemsSub set prodId=prodId2;delete from itemsStock where prodId is null;update itemsStock set prodId=prodId2;delete from itemsBatchStock where prodId2 is null;update itemsBatchStock set prodId=prodId2;delete from itemsVsSupplier where prodId is null;update itemsVsSupplier set prodId=prodId2;delete from itemsCatelogCode where prodId is null;update itemsCatelogCode set prodId=prodId2;delete from itemsXtraNames where prodId is null;update itemsXtraNames set prodId=prodId2;delete from bundleSub where prodId is null;update bundleSub set prodId=prodId2;delete from consumptionSub where prodId is null;update consumptionSub set prodId=prodId2;delete from finishedProductsSub where prodId is null;update finishedProductsSub set prodId=prodId2;delete from itemsRemarks where prodId is null;update itemsRemarks set prodId=prodId2;delete from itemsVsPurOrderByDr where prodId is null;update itemsVsPurOrderByDr set prodId=prodId2;delete from materialReturnSub where prodId is null;update materialReturnSub set prodId=prodId2;delete from mfgTripParentSub where prodId is null;update mfgTripParentSub set prodId=prodId2;";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "delete from pOrderSub where prodId is null;update pOrderSub set prodId=prodId2;delete from prescriptionSub where prodId is null or  prodId2 is null;update prescriptionSub set prodId=prodId2;delete from receiptSub where prodId is null;update receiptSub set prodId=prodId2;delete from tempPrescriptionSub where prodId is null;update tempPrescriptionSub set prodId=prodId2;delete from transferSub where prodId is null;update transferSub set prodId=prodId2;delete from WoMaterialRequestSub where prodId is null;update WoMaterialRequestSub set prodId=prodId2;delete from WoPurchaseRequestSub where prodId is null;update WoPurchaseRequestSub set prodId=prodId2;delete from itemsOpStock where prodId is null;update itemsOpStock set prodId=prodId2;delete from salesSub where prodId is null;";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // salesSub is copied in the same four srcId ranges used for its mapping, after its
                // NULL-prodId rows were deleted at the end of the previous batch.
                qry = "update salesSub set prodId=prodId2 where srcId<50000;";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "update salesSub set prodId=prodId2 where srcId between 50000 and 100000;";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "update salesSub set prodId=prodId2 where srcId between 100001 and 150000;";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "update salesSub set prodId=prodId2 where srcId>150000;";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "delete from salesReturnSub where prodId is null;update salesReturnSub set prodId=prodId2;delete from purchaseSub where prodId is null;update purchaseSub set prodId=prodId2;delete from purReturnSub where prodId is null;update purReturnSub set prodId=prodId2;delete from materialIssuesub where prodId is null;update materialIssuesub set prodId=prodId2;";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                // These default and primary-key constraints have to go before igId and prodId2 can
                // be dropped, because SQL Server refuses to drop a column that a constraint still
                // uses. The defaults are found by their columns in the catalog; the primary keys are
                // named exactly, and if one of them is not present in the target database, the
                // whole transaction rolls back.
                qry = "declare @pDf sysname;set @pDf=(select name from sys.default_constraints where parent_object_id=object_id('itemsStock') and parent_column_id=(select column_id from sys.columns where object_id=object_id('itemsStock') and name='igId'));if @pDf is not null exec('alter table itemsStock drop constraint ['+@pDf+']');alter table itemsBatchStock drop constraint PK__itemsBatchStock__42EDA74D;alter table itemsVsSupplier drop constraint PK__itemsVsSupplier__7DF95E82;alter table bundleSub drop constraint PK__bundleSub__16E507DD;alter table itemsRemarks drop constraint pqr;alter table prescriptionSub drop constraint PK__prescriptionSub__26074FDC;declare @pDf2 sysname;set @pDf2=(select name from sys.default_constraints where parent_object_id=object_id('salesReturnSub') and parent_column_id=(select column_id from sys.columns where object_id=object_id('salesReturnSub') and name='igId'));if @pDf2 is not null exec('alter table salesReturnSub drop constraint ['+@pDf2+']');";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                // Dropping igId removes the last copy of the old pair from the detail tables; from
                // here on, a detail row reaches its item group only through prodId and
                // itemsMaster.
                qry = "alter table itemsSub drop column prodId2;alter table itemsSub drop column igId;alter table itemsStock drop column prodId2;alter table itemsStock drop column igId;alter table itemsBatchStock drop column prodId2;alter table itemsBatchStock drop column igId;alter table itemsVsSupplier drop column prodId2;alter table itemsVsSupplier drop column igId;alter table itemsCatelogCode drop column prodId2;alter table itemsCatelogCode drop column igId;alter table itemsXtraNames drop column prodId2;alter table itemsXtraNames drop column igId;alter table bundleSub drop column prodId2;alter table bundleSub drop column igId;alter table consumptionSub drop column prodId2;alter table consumptionSub drop column igId;alter table finishedProductsSub drop column prodId2;alter table finishedProductsSub drop column igId;alter table itemsRemarks drop column prodId2;alter table itemsRemarks drop column igId;alter table itemsVsPurOrderByDr drop column prodId2;alter table itemsVsPurOrderByDr drop column igId;alter table materialReturnSub drop column prodId2;alter table materialReturnSub drop column igId;";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                qry = "alter table mfgTripParentSub drop column prodId2;alter table mfgTripParentSub drop column igId;alter table pOrderSub drop column prodId2;alter table pOrderSub drop column igId;alter table prescriptionSub drop column prodId2;alter table prescriptionSub drop column igId;alter table receiptSub drop column prodId2;alter table receiptSub drop column igId;alter table tempPrescriptionSub drop column prodId2;alter table tempPrescriptionSub drop column igId;alter table transferSub drop column prodId2;alter table transferSub drop column igId;alter table woMaterialRequestSub drop column prodId2;alter table WoMaterialRequestSub drop column igId;alter table woPurchaseRequestSub drop column prodId2;alter table WoPurchaseRequestSub drop column igId;alter table itemsOpStock drop column prodId2;alter table itemsOpStock drop column igId;alter table salesSub drop column prodId2;alter table salesSub drop column igId;alter table salesReturnSub drop column prodId2;alter table salesReturnSub drop column igId;alter table purchaseSub drop column prodId2;alter table purchaseSub drop column igId;alter table purReturnSub drop column prodId2;alter table purReturnSub drop column igId;alter table materialIssuesub drop column prodId2;alter table materialIssuesub drop column igId;";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                // With the schema change, permission 5 is renamed, and menu entries that pointed
                // at permission 4 move to 5. The deletions row for itemsMaster gets a
                // semicolon-separated list naming prodId for each entry; the catch repeats this
                // deletions update for databases that skip the rest.
                qry = "update permissionss set permission='Stock Transfer/Receipt',remarks ='To Run Stock Transfer/Receipt and Reports Pages' where permissionid=5;update menubarParent set permissionid=5 where permissionid=4;update menubar set permissionid=5 where permissionid=4;update deletions set ids='prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId' where tableName='itemsMaster';";
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();
                // madeOk becomes "Y" only after Commit returns, so a failing commit lands in the
                // catch with madeOk still "N".
                trns.Commit();
                madeOk = "Y";
            } catch (Exception ex)
            {
                // The rollback undoes every step of the try, including the table rebuild, renames
                // and column drops, since SQL Server DDL and sp_rename take part in the
                // transaction.
                trns.Rollback();
                madeOk = "N";
                // A missing itemsVsPurchaseOrderOnDoctor is taken to mean the upgrade was already
                // applied. In that case only the deletions row is rewritten, outside the
                // transaction, and the method reports "Y". The match is on the full message text,
                // which includes the database name 'welsaren', so the same error in a database with
                // another name still returns "N".
                if (ex.ToString().Contains("No item by the name of 'itemsVsPurchaseOrderOnDoctor' could be found in the current database 'welsaren'"))
                {
                    // This runs on cmdT after the rollback. An exception from it is not caught
                    // here and leaves the method.
                    qry = "update deletions set ids='prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId;prodId' where tableName='itemsMaster';";
                    cmdT.CommandText = qry;
                    cmdT.ExecuteNonQuery();
                    madeOk = "Y";
                } 
            }

            // The result is the string flag "Y" or "N", not a bool like masterUpdateQry returns.
            return madeOk;
        }
        /// <summary>
        /// Recreates three stored procedures, each by dropping any existing copy through
        /// checkAndRemoveProc and then running its CREATE PROC text. Returns true only when all
        /// three succeed. An exception at any step ends the sequence, leaves the later procedures
        /// untouched and yields false.
        /// </summary>
        private static bool masterUpdateQry(string dbo)
        {
            bool madeOk = false;
            string qry = "";
            try
            {
                // Lists purchase lines for a date range and location. @pCommodity 'NA' takes all
                // items; otherwise @pItemGroup 'NA' takes every group of that commodity; otherwise
                // it takes one group with an itemId range, where @pItemId 0 gives 0 through 999999
                // and 15 gives 15 through 15. @pCustomer 'NA' spans accId 1 to 32000. @pDc 2
                // formats money to two decimals, any other value to three, so rate 12, quantity 5,
                // tax 3 and discount 2 show Amount 61.00 or 61.000.
                qry = "CREATE proc " + dbo + "get_stock_purchase_itemwise_search(@pCommodity varchar(60)='NA',@pItemGroup varchar(60)='NA',@pItemId int, @pCatelogCode varchar(25)='NA',@pFrom smalldatetime,@pTo smalldatetime,@pLocationId smallint,@pDc TINYINT=2, @pCustomer varchar(60)='NA',@pAkt1 char(1)=1,@pAkt2 char(1),@pShowHsn char(1)='Y') as declare @pTin varchar(40);set @pTin=(SELECT entryvalue FROM registryTable WHERE fentry='customerTINcaption') Declare @pItemId2 int,@pIgId smallint;set @pIgId=(select igId from itemsGroup where itemGroup=@pItemGroup) Declare @pAccId smallint,@pAccId2 smallint;set @pAccId=1;set @pAccId2=32000; if @pCustomer<>'NA' begin set @pAccId=(select accId from customers where customer=@pCustomer);set @pAccId2=@pAccId; end if @pItemId=0 begin set @pItemId2=999999 end else begin set @pItemId2=@pItemId end IF @pCommodity='NA' select '0' 'S#',sm.entryNo + '-' + convert(varchar,purchaseDate,103) 'Ref No', ig.igCode+convert(varchar,im.itemId) 'Code', im.item + CASE WHEN @pShowHsn='Y' THEN ' [HSN:' + case When im.hsnCode='NA' Then case when hs.hsnCode is null then '' else hs.hsnCode end Else im.hsnCode End ELSE '' END + ']' 'Item',   c.customer + ' [' + @pTin + ':' + localStNo + ']' 'SaleTo',   case when @pDc=2 then convert(varchar,CAST(sm.amount-sm.discount AS DECIMAL(12,2))) else convert(varchar,CAST(sm.amount-sm.discount AS DECIMAL(12,3)))  end 'N.Bill Amt',   quantity/im.ruRatio 'Qty',gift/im.ruRatio 'Free',case when @pDc=2 then convert(varchar,CAST(sb.rate AS DECIMAL(12,2))) else convert(varchar,CAST(sb.rate AS DECIMAL(12,3)))  end 'Rate',   case when @pDc=2 then convert(varchar,CAST(sb.discountRs AS DECIMAL(12,2))) else convert(varchar,CAST(sb.discountRs AS DECIMAL(12,3)))  end 'Discount',   case when @pDc=2 then convert(varchar,CAST(sb.taxRs AS DECIMAL(12,2))) else convert(varchar,CAST(sb.taxRs AS DECIMAL(12,3)))  end 'Taxes',       case when @pDc=2 then convert(varchar,CAST(sb.rate*sb.quantity+sb.taxRs-sb.discountRs AS DECIMAL(12,2))) else convert(varchar,CAST(sb.rate*sb.quantity+sb.taxRs-sb.discountRs AS DECIMAL(12,3))) end 'Amount',u.unit 'Unit',im.ruRatio 'Pack'\t \tfrom purchaseSub sb join purchaseMaster sm on sm.srcId=sb.srcId JOIN itemsMaster im on sb.prodId=im.prodId join itemsgroup ig ON im.igId=ig.igId\t   join units u ON im.unitId=u.unitId JOIN customers  c ON sm.accId=c.accId LEFT JOIN hsnCodes hs ON ig.hsnId=hs.hsnId left join employees em on sm.receivedById=em.employeeId where sm.purchaseDate between @pFrom and @pTo and sm.account in(@pAkt1,@pAkt2) and sm.accId between @pAccId and @pAccId2 and sm.locationId=@pLocationId ORDER BY sm.purchaseDate,sb.slNo else IF @pItemGroup='NA' select '0' 'S#',sm.entryNo + '-' + convert(varchar,purchaseDate,103) 'Ref No', ig.igCode+convert(varchar,im.itemId) 'Code', im.item + CASE WHEN @pShowHsn='Y' THEN ' [HSN:' + case When im.hsnCode='NA' Then case when hs.hsnCode is null then '' else hs.hsnCode end Else im.hsnCode End ELSE '' END + ']' 'Item',   c.customer + ' [' + @pTin + ':' + localStNo + ']' 'SaleTo',   case when @pDc=2 then convert(varchar,CAST(sm.amount-sm.discount AS DECIMAL(12,2))) else convert(varchar,CAST(sm.amount-sm.discount AS DECIMAL(12,3)))  end 'N.Bill Amt',   quantity/im.ruRatio 'Qty',gift/im.ruRatio 'Free',case when @pDc=2 then convert(varchar,CAST(sb.rate AS DECIMAL(12,2))) else convert(varchar,CAST(sb.rate AS DECIMAL(12,3)))  end 'Rate',   case when @pDc=2 then convert(varchar,CAST(sb.discountRs AS DECIMAL(12,2))) else convert(varchar,CAST(sb.discountRs AS DECIMAL(12,3)))  end 'Discount',   case when @pDc=2 then convert(varchar,CAST(sb.taxRs AS DECIMAL(12,2))) else convert(varchar,CAST(sb.taxRs AS DECIMAL(12,3)))  end 'Taxes',       case when @pDc=2 then convert(varchar,CAST(sb.rate*sb.quantity+sb.taxRs-sb.discountRs AS DECIMAL(12,2))) else convert(varchar,CAST(sb.rate*sb.quantity+sb.taxRs-sb.discountRs AS DECIMAL(12,3))) end 'Amount',u.unit 'Unit',im.ruRatio 'Pack'\t from purchaseSub sb join purchaseMaster sm on sm.srcId=sb.srcId JOIN itemsMaster im on sb.prodId=im.prodId join itemsgroup ig ON im.igId=ig.igId\t join units u ON im.unitId=u.unitId JOIN customers  c ON sm.accId=c.accId LEFT JOIN hsnCodes hs ON ig.hsnId=hs.hsnId left join employees em on sm.receivedById=em.employeeId where im.igId IN(SELECT igId from itemsGroup where cyId=(select cyId from commodities where commodity=@pCommodity)) and sm.purchaseDate between @pFrom and @pTo and sm.account in(@pAkt1,@pAkt2) and sm.accId between @pAccId and @pAccId2 and sm.locationId=@pLocationId ORDER BY sm.purchaseDate,sb.slNo else  select '0' 'S#',sm.entryNo + '-' + convert(varchar,purchaseDate,103) 'Ref No', ig.igCode+convert(varchar,im.itemId) 'Code', im.item + CASE WHEN @pShowHsn='Y' THEN ' [HSN:' + case When im.hsnCode='NA' Then case when hs.hsnCode is null then '' else hs.hsnCode end Else im.hsnCode End ELSE '' END + ']' 'Item',   c.customer + ' [' + @pTin + ':' + localStNo + ']' 'SaleTo',case when @pDc=2 then convert(varchar,CAST(sm.amount-sm.discount AS DECIMAL(12,2))) else convert(varchar,CAST(sm.amount-sm.discount AS DECIMAL(12,3)))  end 'N.Bill Amt',   quantity/im.ruRatio 'Qty',gift/im.ruRatio 'Free',case when @pDc=2 then convert(varchar,CAST(sb.rate AS DECIMAL(12,2))) else convert(varchar,CAST(sb.rate AS DECIMAL(12,3)))  end 'Rate', case when @pDc=2 then convert(varchar,CAST(sb.discountRs AS DECIMAL(12,2))) else convert(varchar,CAST(sb.discountRs AS DECIMAL(12,3)))  end 'Discount', case when @pDc=2 then convert(varchar,CAST(sb.taxRs AS DECIMAL(12,2))) else convert(varchar,CAST(sb.taxRs AS DECIMAL(12,3)))  end 'Taxes',     case when @pDc=2 then convert(varchar,CAST(sb.rate*sb.quantity+sb.taxRs-sb.discountRs AS DECIMAL(12,2))) else convert(varchar,CAST(sb.rate*sb.quantity+sb.taxRs-sb.discountRs AS DECIMAL(12,3))) end 'Amount',u.unit 'Unit',im.ruRatio 'Pack'\t from purchaseSub sb join purchaseMaster sm on sm.srcId=sb.srcId JOIN itemsMaster im on sb.prodId=im.prodId join itemsgroup ig ON im.igId=ig.igId\t join units u ON im.unitId=u.unitId JOIN customers  c ON sm.accId=c.accId LEFT JOIN hsnCodes hs ON ig.hsnId=hs.hsnId left join employees em on sm.receivedById=em.employeeId where im.itemId between @pItemId and @pItemId2 and im.igId=@pIgId and sm.purchaseDate between @pFrom and @pTo and sm.account in(@pAkt1,@pAkt2) and  sm.accId between @pAccId and @pAccId2 and sm.locationId=@pLocationId ORDER BY sm.purchaseDate,sb.slNo";
                // The old procedure is dropped after the new text is built but before it runs,
                // because CREATE PROC fails when the name already exists. This procedure joins
                // purchaseSub and itemsMaster on prodId, matching the layout masterUpdateTables
                // produces.
                checkAndRemoveProc("get_stock_purchase_itemwise_search", dbo);
                // CommandText is set again because checkAndRemoveProc left its own DROP query in
                // cmdT. CREATE PROC must also be the first statement in its batch, so it runs as a
                // command of its own.
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // Deletes one receipt's master and detail rows for a srcId and location. When
                // @pEntryNoName is given and the stored entryvalue for that name and location
                // equals @pEntryNo, it is set to @pDownEntryNo: for example 105 becomes 104 when
                // entry 105 is the one deleted. If the stored value has moved on to 107, it is
                // left alone.
                qry = "CREATE proc " + dbo + "delete_receiptDetails(@pSrcId INT,@pLocationId smallint,@pEntryNoName varchar(40)='NA',@pEntryNo varchar(40)='NA',@pDownEntryNo varchar(40)='NA') AS IF @pEntryNoName<>'NA' BEGIN if (select entryvalue from locations where fentry=@pEntryNoName and locationId=@pLocationId)=@pEntryNo  begin update locations set entryvalue=@pDownEntryNo where fentry=@pEntryNoName and locationId=@pLocationId end END DELETE FROM receiptMaster WHERE srcId=@pSrcId and locationId=@pLocationId DELETE FROM receiptSub WHERE srcId=@pSrcId and locationId=@pLocationId";
                checkAndRemoveProc("delete_receiptDetails", dbo);
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                // Follows the same entryvalue rule as delete_receiptDetails, but for transfers,
                // and deletes the detail rows before the master row.
                qry = "CREATE proc "  + dbo  + "delete_transferDetails(@pSrcId INT,@pLocationId smallint,@pEntryNoName varchar(40)='NA',@pEntryNo varchar(40)='NA',@pDownEntryNo varchar(40)='NA') AS IF @pEntryNoName<>'NA' BEGIN if (select entryvalue from locations where fentry=@pEntryNoName and locationId=@pLocationId)=@pEntryNo  begin update locations set entryvalue=@pDownEntryNo where fentry=@pEntryNoName and locationId=@pLocationId end END DELETE FROM transferSub WHERE srcId=@pSrcId AND locationId=@pLocationId DELETE FROM transferMaster WHERE srcId=@pSrcId AND locationId=@pLocationId";
                checkAndRemoveProc("delete_transferDetails", dbo);
                cmdT.CommandText = qry;
                cmdT.ExecuteNonQuery();

                madeOk = true;

            }
            catch (Exception)
            {
                // The exception is discarded, so the caller learns only that a step failed, not
                // which one or why.
                madeOk = false;
            }

            return madeOk;
        }
    }
}
