/*
 * Runs a one-way schema and settings upgrade against the SQL Server database behind DbModule.con,
 * in four stages that each run only while their own marker is missing. The stages are gated by two
 * string arguments, a missing accounts.rpb column and a third string argument, and each stage
 * writes its marker as its last step. Each stage reads which registry entries or columns already
 * exist, then applies only the missing pieces inside a transaction on the shared command cmdT. The
 * first stage that fails rolls back and returns "Q" plus the error text, so the later stages wait
 * for the next call.
 */
using System;
using System.Linq;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Security.Principal;
using System.Management;
using System.Security.Cryptography;
using System.Configuration;
using System.ComponentModel;
namespace Welsaren
{
    public static partial class DbModule3
    {
        /// <summary>
        /// The three arguments act only as gates: an empty string runs the matching stage. Stage
        /// one ends by inserting batchStockNewFormat, stage two colTotalCap and stage four
        /// taxComment, so a caller passing the stored registry values gets each stage at most once.
        /// Stage three is gated by the rpb column instead. Stages run in the order shown, and a
        /// success in one does not depend on the others.
        /// </summary>
        public static string configureDatabase40(string batchStockNewFormat, string colTotalCap, string taxComment)
        {
            // retStr stays "Y" unless a stage fails. On failure it becomes "Q" followed by the
            // exception message, so a caller can test the first character and show the rest.
            // serverPrefix is put in front of procedure and table names in the CREATE and DROP
            // statements below.
            string retStr = "Y", sql = "", serverPrefix = "";
            //retStr="Y":everything ok,"Q" DB err
            try
            {
                // A fresh command is stored in the shared cmdT field and every statement in the
                // method reuses it by changing CommandText and Transaction. ExecuteNonQuery needs
                // an open connection, so DbModule.con must already be open when this method is
                // called.
                cmdT = new SqlCommand();
                cmdT.Connection = DbModule.con;

                // When DbModule.online is true, the names created below get a "dbo." schema
                // prefix. Otherwise they are left unqualified.
                if (DbModule.online == true) { serverPrefix = "dbo."; }
                else { serverPrefix = ""; }
                // Stage one runs only when the caller passes an empty batchStockNewFormat. The
                // marker of that name is inserted at the end of the stage's transaction.
                if (batchStockNewFormat.Equals(""))
                {

                    // getSingleFieldT returns the count as text, so "0" means the entry is absent.
                    // These two checks and their inserts run before any transaction is begun, so
                    // each batch is committed on its own and is not undone if the later
                    // transaction fails.
                    if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry=\'netTotalAreaRightAlign'").Equals("0"))
                    {
                        // The batch also replaces NULL sizeId values in itemsmaster with 0,
                        // together with the three new registry entries.
                        sql = "INSERT INTO registrytable values('netTotalAreaRightAlign','1');"
                              + "INSERT INTO registrytable values('showRrate2InPurchase','0');INSERT INTO registrytable values('taxRateWidthPdf','12');"
                              + "update itemsmaster set sizeId=0 where sizeId is null;";
                        cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                    }

                    // Only exchangePartNo2Code is tested, but all three entries in the next batch
                    // are inserted together when it is missing.
                    if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry=\'exchangePartNo2Code'").Equals("0"))
                    {
                        sql = "INSERT INTO registrytable values('showRate34InBatchPage','0');INSERT INTO registrytable values('showFreshInBatchPage','0');"
                            + "INSERT INTO registrytable values('exchangePartNo2Code','0');";
                        cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                    }


                    // Once a local transaction is pending on the connection, SqlClient refuses to
                    // run a command that is not enlisted in it. That is why cmdT.Transaction is
                    // assigned straight after BeginTransaction here and in each later stage.
                    SqlTransaction trns;
                    trns = DbModule.con.BeginTransaction();
                    cmdT.Transaction = trns;
                    try
                    {
                        // When the ratio grows, quantities are multiplied by new/old; for example,
                        // old 2 and new 6 give a factor of 3, and old 2 and new 3 a factor of 1.5
                        // (the ratios are taken as float, so the factor keeps its fraction).
                        // Otherwise they are divided by old/new; for example, old 6 and new 2
                        // divide by 3, and old 6 and new 4 by 1.5. Equal ratios take the
                        // ELSE branch with a factor of 1 and change nothing, and a zero ratio
                        // raises a divide-by-zero error. ALTER fails if the procedure does not
                        // exist, which rolls back this stage.
                        sql = "ALTER proc recalculate_stock_transaction_qty_on_unitRatio_change(@pItemId int,@pIgId int,@pOldRatio float,@pNewRatio float) as if @pOldRatio<@pNewRatio "
                            + "BEGIN SET @pNewRatio=@pNewRatio/@pOldRatio "
                            + "update itemsOpStock set opStockA=opStockA*@pNewRatio where itemId=@pItemId and igId=@pIgId "
                            + "update itemsStock set opStockA=opStockA*@pNewRatio,opStock=opStock*@pNewRatio,StockA=StockA*@pNewRatio,    Stock=Stock*@pNewRatio,damageA=damageA*@pNewRatio,damage=damage*@pNewRatio where itemId=@pItemId and igId=@pIgId "
                            + "update itemsbatchStock set opStockA=opStockA*@pNewRatio,opStock=opStock*@pNewRatio,StockA=StockA*@pNewRatio,    Stock=Stock*@pNewRatio,damageA=damageA*@pNewRatio,damage=damage*@pNewRatio where itemId=@pItemId and igId=@pIgId  "
                            + "update salesSub set quantity=quantity*@pNewRatio,gift=gift*@pNewRatio where itemId=@pItemId and igId=@pIgId "
                            + "update purchaseSub set quantity=quantity*@pNewRatio,gift=gift*@pNewRatio where itemId=@pItemId and igId=@pIgId "
                            + "update transferSub set quantity=quantity*@pNewRatio where itemId=@pItemId and igId=@pIgId "
                            + "update receiptSub set quantity=quantity*@pNewRatio where itemId=@pItemId and igId=@pIgId "
                            + "update materialIssueSub set quantity=quantity*@pNewRatio where itemId=@pItemId and igId=@pIgId "
                            + "update salesReturnSub set quantity=quantity*@pNewRatio,gift=gift*@pNewRatio where itemId=@pItemId and igId=@pIgId "
                            + "update purReturnSub set quantity=quantity*@pNewRatio,gift=gift*@pNewRatio where itemId=@pItemId and igId=@pIgId "
                            + "update pOrderSub set quantity=quantity*@pNewRatio where itemId=@pItemId and igId=@pIgId "
                            + "update WoPurchaseRequestSub set quantity=quantity*@pNewRatio where itemId=@pItemId and igId=@pIgId "
                            + "END "
                            + "ELSE BEGIN SET @pOldRatio=@pOldRatio/@pNewRatio "
                            + "update itemsStock set opStockA=opStockA/@pOldRatio,opStock=opStock/@pOldRatio,StockA=StockA/@pOldRatio,    Stock=Stock/@pOldRatio,damageA=damageA/@pOldRatio,damage=damage/@pOldRatio where itemId=@pItemId and igId=@pIgId "
                            + "update itemsOpStock set opStockA=opStockA/@pOldRatio where itemId=@pItemId and igId=@pIgId "
                            + "update itemsbatchStock set opStockA=opStockA/@pOldRatio,opStock=opStock/@pOldRatio,StockA=StockA/@pOldRatio,    Stock=Stock/@pOldRatio,damageA=damageA/@pOldRatio,damage=damage/@pOldRatio where itemId=@pItemId and igId=@pIgId  "
                            + "update salesSub set quantity=quantity/@pOldRatio,gift=gift/@pOldRatio where itemId=@pItemId and igId=@pIgId "
                            + "update purchaseSub set quantity=quantity/@pOldRatio,gift=gift/@pOldRatio where itemId=@pItemId and igId=@pIgId "
                            + "update transferSub set quantity=quantity/@pOldRatio where itemId=@pItemId and igId=@pIgId "
                            + "update receiptSub set quantity=quantity/@pOldRatio where itemId=@pItemId and igId=@pIgId "
                            + "update materialIssueSub set quantity=quantity/@pOldRatio where itemId=@pItemId and igId=@pIgId "
                            + "update salesReturnSub set quantity=quantity/@pOldRatio,gift=gift/@pOldRatio where itemId=@pItemId and igId=@pIgId "
                            + "update purReturnSub set quantity=quantity/@pOldRatio,gift=gift/@pOldRatio where itemId=@pItemId and igId=@pIgId "
                            + "update pOrderSub set quantity=quantity/@pOldRatio where itemId=@pItemId and igId=@pIgId "
                            + "update WoPurchaseRequestSub set quantity=quantity/@pOldRatio where itemId=@pItemId and igId=@pIgId END";
                        // SQL Server needs CREATE or ALTER PROCEDURE to be the only statement in
                        // its batch. So every procedure definition in this method is sent as a
                        // separate ExecuteNonQuery.
                        cmdT.CommandText = sql; cmdT.ExecuteNonQuery();

                        // The stage marker is written inside the same transaction as the procedure
                        // change, so the two are committed or rolled back together.
                        sql = "INSERT INTO registrytable values('batchStockNewFormat','0');"; cmdT.CommandText = sql; cmdT.ExecuteNonQuery();

                        trns.Commit();
                    }
                    catch (Exception e)
                    {
                        // The rollback comes first, and the error row is written after it, so the
                        // logged message survives the rollback.
                        trns.Rollback();
                        // The returned text carries only the message, while the logged row below
                        // stores the full exception text.
                        retStr = "Q" + e.Message.ToString();
                        // Single quotes are removed from the exception text so that it can sit
                        // inside the SQL string literal without ending it early.
                        sql = "INSERT INTO configureDatabaseErrMsg values(1,'" + e.ToString().Replace("\'", "") + "')";
                        cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        // Returning here skips every later stage, even those whose gates would
                        // have let them run.
                        return retStr;
                    }
                }



                // Stage two runs only when colTotalCap is empty. The colTotalCap registry entry is
                // inserted by the last batch of its transaction.
                if (colTotalCap.Equals(""))
                {
                    // Each flag becomes "Y" when the matching row is found by the query below. An
                    // empty flag means the item still has to be added.
                    string billCaptionCashCreditVary = "", duplicateAlertInSales = "", billNoCaption = "", billingTypes = "";
                    try
                    {
                        // The UNION adds a made-up row named billingTypes, but only when
                        // masters3LocalParent already holds that table name. This lets one reader
                        // loop detect a registry entry and a master-table row together.
                        sql = "select fentry,entryvalue from registryTable where fentry in('billCaptionCashCreditVary','duplicateAlertInSales','billNoCaption') "
                        + "UNION select 'billingTypes' 'fentry','ok' 'entryvalue' from masters3LocalParent where tablename in('billingTypes')";
                        cmdT.CommandText = sql; SqlDataReader dr = cmdT.ExecuteReader();
                        while (dr.Read())
                        {
                            if (dr[0].ToString().Equals("billCaptionCashCreditVary"))
                            {
                                billCaptionCashCreditVary = "Y";
                            }
                            else if (dr[0].ToString().Equals("duplicateAlertInSales"))
                            {
                                duplicateAlertInSales = "Y";
                            }
                            else if (dr[0].ToString().Equals("billNoCaption"))
                            {
                                billNoCaption = "Y";
                            }
                            else if (dr[0].ToString().Equals("billingTypes"))
                            {
                                billingTypes = "Y";
                            }
                        }
                        dr.Close();
                    }
                    catch (Exception e) { MessageBox.Show(e.Message.ToString()); }
                    SqlTransaction trns;
                    trns = DbModule.con.BeginTransaction();
                    cmdT.Transaction = trns;
                    try
                    {
                        if (billCaptionCashCreditVary.Equals("")) { sql = "INSERT INTO registrytable values('billCaptionCashCreditVary','0')"; cmdT.CommandText = sql; cmdT.ExecuteNonQuery(); }
                        if (duplicateAlertInSales.Equals("")) { sql = "INSERT INTO registrytable values('duplicateAlertInSales','0')"; cmdT.CommandText = sql; cmdT.ExecuteNonQuery(); }
                        // A missing billNoCaption also brings in the quotationName entry, since
                        // both are inserted in one batch.
                        if (billNoCaption.Equals("")) { sql = "INSERT INTO registrytable values('quotationName','Quotation');INSERT INTO registrytable values('billNoCaption','Bill/Inv No')"; cmdT.CommandText = sql; cmdT.ExecuteNonQuery(); }
                        if (billingTypes.Equals(""))
                        {
                            // The six caption columns are widened to 75 characters before the
                            // billing-types rows are inserted. The description caption in those
                            // rows runs past fifty characters.
                            sql = "alter table masters3LocalParent alter column caption1 varchar(75);alter table masters3LocalParent alter column caption2 varchar(75);"
                                + "alter table masters3LocalParent alter column caption3 varchar(75);alter table masters3Local alter column caption1 varchar(75);"
                                + "alter table masters3Local alter column caption2 varchar(75);alter table masters3Local alter column caption3 varchar(75);";
                            cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                            // The same billing-types definition goes into both masters3LocalParent
                            // and masters3Local. The parent row carries an extra leading value of
                            // 4.
                            sql = "insert into masters3LocalParent values(4,'BILLING TYPES [PAYABLE/NOT]','billingTypes','btypeId','ftype','25','salesSub',2,3,'BILLING TYPE [Ex:Pybl,Rpmt,1/Fs]','fdescription','T',5,50,'Description [Ex:Payable,"
                                + "Replacement,1st Free Service]','rate','F',0,0,'Rate');insert into masters3Local values('BILLING TYPES [PAYABLE/NOT]','billingTypes','btypeId','ftype','25','salesSub',2,3,'BILLING TYPE [Ex:Pybl,Rpmt,1/Fs]','fdescription','T',5,50,"
                                + "'Description [Ex:Payable,Replacement,1st Free Service]','rate','F',0,0,'Rate')";
                            cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        }
                        // itemCessRate is rebuilt from scratch. First each distinct item group
                        // gets one row with rate 0. Then rate 1 is set where the group's latest
                        // schedule has a salesTax above 5. The latest schedule is chosen by
                        // matching the text "igId:dd/mm/yyyy" against each group's maximum wef in
                        // the same format. For example, a group whose latest schedule has salesTax
                        // 12 gets 1, while salesTax 5 keeps 0 because the test is strict.
                        sql = "delete from itemCessRate;insert into itemCessRate select distinct igId,0,'2019-07-01' from itemsgroup; "
                        + "update cs set rate=1 from itemCessRate cs join  (select igId,salesTax from schedulesWef wf join schedules sh on wf.scheduleId=sh.scheduleId  WHERE   "
                        + "convert(varchar,wf.IgId)+':'+convert(varchar,wef,103) in (select convert(varchar,IgId)+':'+convert(varchar,max(wef),103) from scheduleswef group by igId))ig "
                        + "on cs.igId=ig.igId where ig.salesTax>5"; cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        sql = "create PROC " + serverPrefix + "delete_menuBar_on_displayOrder(@pDisplayOrder int) as delete from menubar where displayOrder=@pDisplayOrder";
                        // The helper is given the same name and prefix as the CREATE and is called
                        // before it runs. SQL Server's CREATE PROC raises an error when a
                        // procedure of that name already exists.
                        checkAndRemoveProc("delete_menuBar_on_displayOrder", serverPrefix);
                        cmdT.CommandText = sql; cmdT.ExecuteNonQuery();

                        // The procedure returns the entries of location 1 flagged "Y". It also
                        // returns the entries of locationsParent that location 1 does not have
                        // yet, flagged with an empty string, all sorted by particulars.
                        sql = "ALTER PROC select_masterEntries_for_cleanup AS SELECT 0 'S#',fentry,particulars,'Y' 'yn',entryValue,typeId"
                        + " FROM locations where locationId=1 UNION SELECT 0 'S#',fentry,particulars,'' 'yn',entryValue,typeId"
                        + " FROM locationsParent where locationId=1 AND fentry not in (SELECT fentry FROM locations where locationId=1)"
                        + " ORDER BY particulars";
                        cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        // DROP TABLE raises an error when vehicles does not exist, and that rolls
                        // back the whole stage. The recreated table makes rcNo and dmsNo unique
                        // and gives billSrcId a default of 0.
                        sql = "drop table " + serverPrefix + "vehicles";
                        cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        sql = "create table " + serverPrefix + "vehicles(vehicleId int identity,engineNo varchar(40),chasisNo varchar(40),rcNo varchar(40) unique,modelId smallint,"
                        + "custId int,mobileNo varchar(15),bateryNo varchar(50),finId smallint,insId smallint,vin varchar(50),insExprydate smalldatetime,kms int,"
                        + "outDate smalldatetime,outTime varchar(5),billSrcId int default 0,chkdEmpId smallint,cyUserId smallint,lmyUserId smallint,datetimeId int,"
                        + "statusId smallint,statusdate smalldatetime,remarks varchar(400),dmsNo varchar(40) unique,nextSvcDate smalldatetime)";
                        cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        sql = "ALTER table itemsMaster ALTER column item VARCHAR(200);";
                        cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        // With @pIgId 0 the procedure inserts a group and takes max(igId) as its
                        // new id. Otherwise it updates that group. It then inserts or updates the
                        // schedulesWef row for that group and @pWef, copies @pWef into the
                        // taxRateWef registry entry, and returns the id.
                        sql = "ALTER PROC " + serverPrefix + "add_edit_itemsGroup(@pIgId int,@pItemGroup VARCHAR(50),@pIgcode VARCHAR(50),"
                        + "@pDiscount FLOAT, @pCommodity VARCHAR(50),@pMedical tinyint=0,@pTaxOnMrp tinyint,@pBhMust char(1)='N',@pSchedule VARCHAR(50), "
                        + "@pWef smalldatetime,@pDiscountM FLOAT,@pMrpSale tinyint,@pUpdateLbr char(1)='N')"
                        + "AS declare @pCyId smallint;set @pCyId=(select cyId from commodities where commodity=@pCommodity) "
                        + " declare @pScheduleId smallint;set @pScheduleId=(select scheduleId from schedules where scheduleWithEntryNo=@pSchedule) "
                        + " if @pIgId=0 begin   "
                        + " INSERT INTO itemsGroup(itemGroup,igcode,discount,cyId,medical,taxOnMrp,bhMust,discountM,mrpSale,updateLbr) "
                        + " VALUES(@pItemGroup,@pIgcode,@pDiscount,@pCyId,@pMedical,@pTaxOnMrp,@pBhMust,@pDiscountM,@pMrpSale,@pUpdateLbr) "
                        + " set @pIgId=(select max(igId) from itemsGroup) " + " end else begin  "
                        + " update itemsGroup set itemGroup=@pItemGroup,igcode=@pIgcode,discount=@pDiscount,cyId=@pCyId, "
                        + " medical=@pMedical,taxOnMrp=@pTaxOnMrp,bhMust=@pBhMust,discountM=@pDiscountM,mrpSale=@pMrpSale, "
                        + " updateLbr=@pUpdateLbr where igId=@pIgId end if (select count(*) from schedulesWef where igId=@pIgId and wef=@pWef)=0 "
                        + "begin INSERT INTO schedulesWef(igId,scheduleId,wef) VALUES(@pIgId,@pScheduleId,@pWef) "
                        + "end ELSE  BEGIN UPDATE schedulesWef SET scheduleId=@pScheduleId where igId=@pIgId and wef=@pWef END "
                        + "update registrytable set entryvalue=@pWef where fentry='taxRateWef' select @pIgId";
                        cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        // The relation and state ids default to 0 and are looked up only when the
                        // caller passes something other than "-Select One-" or "NA". The procedure
                        // then inserts or updates the single address row for each pair of
                        // employeeId and ksa.
                        sql = "ALTER PROC " + serverPrefix + "add_employeeAddressSub(@pEmployeeId smallint,@pAddress VARCHAR(200),@pPhone VARCHAR(15),"
                        + "@pMobile VARCHAR(15),@pEmail VARCHAR(40),@pContactName VARCHAR(50),@pRelation VARCHAR(50),@pContactPhone VARCHAR(15),"
                        + "@pContactMobile VARCHAR(15),@pKsa char(1),@pState varchar(50)='NA') as declare @pRelationId smallint,@pStateId smallint,@pEntries tinyint;SET @pRelationId=0;SET @pStateId=0 if @pRelation<>'-Select One-' "
                        + "set @pRelationId=(SELECT relationId FROM relations WHERE relation=@pRelation) if @pState<>'NA' set @pStateId=(SELECT stateId FROM states WHERE fstate=@pState)"
                        + "set @pEntries=(SELECT count(*) FROM employeeAddressSub WHERE employeeId=@pEmployeeId and ksa=@pKsa) if @pEntries is null or "
                        + "@pEntries=0 BEGIN INSERT INTO employeeAddressSub(employeeId,faddress,phone,mobile,email,contactName,relationId,"
                        + "contactphone,contactmobile,ksa,stateId) VALUES(@pEmployeeId,@pAddress,@pPhone,@pMobile,@pEmail,@pContactName,"
                        + " @pRelationId,@pContactPhone,@pContactMobile,@pKsa,@pStateId) END else BEGIN  update employeeAddressSub set "
                        + "faddress=@pAddress,phone=@pPhone,mobile=@pMobile,email=@pEmail,contactName=@pContactName,"
                        + "relationId=@pRelationId,contactphone=@pContactPhone,contactmobile=@pContactMobile,stateId=@pStateId "
                        + "WHERE employeeId=@pEmployeeId and ksa=@pKsa END";
                        cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        // colTotalCap is the last value in this batch and serves as the stage-two
                        // marker. It is committed only if every earlier statement in the
                        // transaction succeeded.
                        sql = "INSERT INTO registrytable values('qtyDecimals','1');INSERT INTO registrytable values('todaySalesDay','08/11/2019');"
                        + "INSERT INTO registrytable values('todayTokenNo','0');INSERT INTO registrytable values('custPrevRateDays','0');"
                        + "INSERT INTO registrytable values('qtyB4Rate','0');INSERT INTO registrytable values('code++qty++','0');"
                        + "INSERT INTO registrytable values('colTotalCap','Total')";
                        cmdT.CommandText = sql; cmdT.ExecuteNonQuery();

                        trns.Commit();
                    }
                    catch (Exception e)
                    {
                        trns.Rollback();
                        retStr = "Q" + e.Message.ToString();
                        sql = "INSERT INTO configureDatabaseErrMsg values(1,'" + e.ToString().Replace("\'", "") + "')";
                        cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }


                // Stage three runs only while accounts has no rpb column. That column is added in
                // this stage's second transaction, so the stage stops repeating once that
                // transaction commits.
                if (!DbModule2.fieldExists("accounts", "rpb"))
                {
                    string showDiscountSales = "", svcSeperate = "", bypassMrp = ""; bool vehicleCustomer = false;
                    try
                    {
                        sql = "select fentry,entryvalue from registryTable where fentry in('showDiscountSales','svcSeperate','bypassMrp')";
                        cmdT.CommandText = sql; SqlDataReader dr = cmdT.ExecuteReader();
                        while (dr.Read())
                        {
                            if (dr[0].ToString().Equals("showDiscountSales"))
                            {
                                showDiscountSales = "Y";
                            }
                            else if (dr[0].ToString().Equals("svcSeperate"))
                            {
                                svcSeperate = "Y";
                            }
                            else if (dr[0].ToString().Equals("bypassMrp"))
                            {
                                bypassMrp = "Y";
                            }
                        }
                        dr.Close();
                        // vehicleCustomer records whether vehicles already has the customer
                        // column. The copying batch further down runs only when it does not.
                        vehicleCustomer = DbModule2.fieldExists("vehicles", "customer");
                    }
                    catch (Exception e) { MessageBox.Show(e.Message.ToString()); }

                    SqlTransaction trns;
                    trns = DbModule.con.BeginTransaction();
                    cmdT.Transaction = trns;
                    try
                    {
                        if (showDiscountSales.Equals("")) { sql = "INSERT INTO registrytable values('showDiscountSales','0');"; cmdT.CommandText = sql; cmdT.ExecuteNonQuery(); }
                        if (svcSeperate.Equals(""))
                        {
                            sql = "INSERT INTO registrytable values('svcSeperate','0');INSERT INTO registrytable values('printBillType','0')"; cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        }
                        if (bypassMrp.Equals(""))
                        {
                            // This batch creates vehiclesSvcSub, drops several columns from
                            // sponserCompanies and vehicles, and registers insurance companies in
                            // both masters tables. The tables are registered with insId as the key
                            // field, and the column rename below makes that name real.
                            sql = "create table vehiclesSvcSub(vehicleId int,svcNo smallint,months smallint,dueDate smalldatetime,kms int,statusId smallint,statusdate smalldatetime,rkms int, remarks varchar(200));alter table sponserCompanies drop column adress,emailid,website,ic,contactperson,mobile;alter table vehicles drop column nextSvcDate;insert into mastersParent(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1)  values('INSURANCE COMPANIES','sponserCompanies','insId','companyname',100,'vehicles',0,1,'Company Name');insert into masters(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1)  values('INSURANCE COMPANIES','sponserCompanies','insId','companyname',100,'vehicles',0,1,'Company Name')";
                            cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                            // sp_rename is sent as its own command. It renames the key column to
                            // insId, which is the key field registered in the masters rows above.
                            sql = "sp_rename 'sponserCompanies.companyId','insId','COLUMN'";
                            cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                            // The new column is added in its own batch and filled in the next one.
                            // A column added by ALTER TABLE cannot be referenced later in the same
                            // batch, because SQL Server compiles the whole batch before running
                            // it.
                            sql = "alter table vehicles add nextSvcDate smalldatetime default getdate();";
                            cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                            sql = "update vehicles set nextSvcDate=getdate();INSERT INTO registrytable values('bypassMrp','0')";
                            cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        }
                        if (!vehicleCustomer)
                        {
                            // The customer and adress columns get their own batch before the
                            // update that fills them, for the same compile-time reason.
                            sql = "alter table vehicles add customer varchar(100),adress varchar(200);";
                            cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                            // The three updates run in this order for a reason. Both salesMaster
                            // updates join on salesMaster.accId equal to vehicles.custId, so
                            // patientId must be copied before accId is overwritten with the
                            // vehicle id. Once accId changes, the join no longer matches those
                            // rows.
                            sql = "update v set customer=c.customer,adress=c.adress from vehicles v join customers c on c.accId=v.custId;"
                            + "update sm set patientId=v.vehicleId from vehicles v join salesMaster sm on v.custId=sm.accId;"
                            + "update salesMaster set accId=v.vehicleId from vehicles v join salesMaster sm on v.custId=sm.accId;";
                            cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        }
                        
                        trns.Commit();
                    }
                    catch (Exception e)
                    {
                        trns.Rollback();
                        // Unlike the other failure paths in this method, this one returns without
                        // writing a row to configureDatabaseErrMsg.
                        retStr = "Q" + e.Message.ToString(); return retStr;
                    }

                    // This second transaction only starts after the first one has committed. If it
                    // fails, rpb is not added and the stage runs again on the next call. By then
                    // the flags show the work the first transaction already did.
                    trns = DbModule.con.BeginTransaction();
                    cmdT.Transaction = trns;
                    try
                    {
                        // vehiclesSvcSub is dropped and recreated with a unique jcNo, a wider
                        // remarks column and a composite primary key on vehicleId and svcNo. That
                        // is the table's final shape after this stage.
                        sql = "alter table accounts add rpb char(1);drop table vehiclesSvcSub;create table vehiclesSvcSub(vehicleId int,svcNo smallint,months smallint,dueDate smalldatetime,kms int,statusId smallint,statusdate smalldatetime,jcNo varchar(25) unique,rkms int, remarks varchar(400),primary key(vehicleId,svcNo));";
                        cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        // The suspense account is inserted with an explicit id equal to the
                        // current maximum plus 11, and its id is stored under suspenseAcId. The
                        // identity is then reseeded to the new maximum plus 1. For example, with a
                        // maximum of 240 the account gets 251 and the next identity becomes 252.
                        // @pAccId is a smallint, so it bounds the ids this can produce.
                        sql = "SET IDENTITY_INSERT accounts On;"
                        + "declare @pAccId smallint;set @pAccId=(select max(accId)+11 from accounts);INSERT INTO accounts(accId,account,mainHeadId,subHeadId,balancePeriod,balanceNature,balanceType,"
                        + "accountType,closingBalance,parentAccId,formalName,akount,lmyUserId,lmyDate,catId,rpb) "
                        + "values (@pAccId,\'SUSPENSE A/C\',65,0,2,2,1,2,0,0,\'Suspense A/c\',1,1,\'01-04-13/07:43\',1,'B');"
                        + "INSERT INTO accountvscategory  values(@pAccId,1,\'Y\',@pAccId);INSERT INTO registrytable values(\'suspenseAcId\',@pAccId);"
                        + "set @pAccId=(select max(accId)+1 from accounts);"
                        + "dbcc checkident('accounts', reseed, @pAccId);SET IDENTITY_INSERT accounts Off";
                        cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        // rpb becomes R for balance type 2 and P for balance type 1. Then accounts
                        // under the two bank heads are set to B. Because this update runs last, it
                        // overrides R or P for bank accounts.
                        sql = "update accounts set rpb='R' where balancetype=2;update accounts set rpb='P' where balancetype=1;update accounts set rpb='B' where SUBHEADID IN(SELECT HEADID FROM HEADS where head in('CASH AT BANK','BANK WITH OVERDRAFT'))";
                        cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        // With @pAccId 0 the procedure inserts and returns @@IDENTITY, or -1 when
                        // no row was inserted. Otherwise it updates that account and returns the
                        // id it was given. A missing @pRpb is stored as B.
                        sql = "ALTER PROC add_edit_accounts(@pAccId SMALLINT,@pAccount VARCHAR(60),@pMainHeadId TINYINT, @pSubHeadId TINYINT,@pBalancePeriod TINYINT,@pBalanceNature TINYINT,"
                        + "@pBalanceType TINYINT, @pAccountType TINYINT,@pParentAccId TINYINT,"
                        + "@pFormalName VARCHAR(60),@pAkount TINYINT=1, @pLmyUserId smallint,@pLmyDate VARCHAR(15),@pCatId smallint,@pRpb CHAR(1)='B') AS "
                        + "if @pAccId=0 "
                        + " BEGIN 	 INSERT INTO accounts(account ,mainHeadId, subHeadId ,balancePeriod,balanceNature,balanceType, "
                        + "	 accountType,parentAccId,formalName,	akount,LmyUserId,lmyDate,catId,rpb) VALUES "
                        + "	 (@pAccount,@pMainHeadId,@pSubHeadId,@pBalancePeriod,@pBalanceNature,@pBalanceType, @pAccountType, "
                        + "	  @pParentAccId,@pFormalName,@pAkount,@pLmyUserId,@pLmyDate,@pCatId,@pRpb) "
                        + "	 IF @@ROWCOUNT=1 SELECT @@IDENTITY ELSE SELECT -1  "
                        + " END "
                        + "ELSE  "
                        + "BEGIN "
                        + "	update accounts set account=@pAccount ,mainHeadId=@pMainHeadId, "
                        + "	subHeadId=@pSubHeadId ,balancePeriod=@pBalancePeriod,balanceNature=@pBalanceNature, "
                        + "	balanceType=@pBalanceType,accountType=@pAccountType,parentAccId=@pParentAccId, "
                        + "	formalName=@pFormalName,akount=@pAkount,LmyUserId=@pLmyUserId,lmyDate=@pLmyDate,catId=@pCatId,rpb=@pRpb "
                        + "	WHERE accId=@pAccId  "
                        + "	SELECT @pAccId  "
                        + "END";
                        cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        // When the charity or medicalStore registry entry equals 1, the list
                        // leaves out only customer accounts. Otherwise it also leaves out team
                        // accounts. In both branches the numeric period, nature and balance-type
                        // codes are turned into words, and subHeadId 0 and parentAccId 0 are shown
                        // as NA.
                        sql = "ALTER PROC select_accounts_all AS "
                        + "declare @pCharity char(1),@pMedicalStore char(1) "
                        + "set @pCharity=(select entryvalue from registrytable where fentry='charity') "
                        + "set @pMedicalStore=(select entryvalue from registrytable where fentry='medicalStore') "
                        + "if @pCharity=1 or @pMedicalStore=1 "
                        + "	select 0 'S#', "
                        + " a1.accId,a1.account,mh.head 'mainHead', case when a1.subHeadId=0  "
                        + "	then 'NA' else sh.head end as 'subHead', case when a1.parentAccId=0 then 'NA' "
                        + "	else a2.account  "
                        + "	end as 'parentAccount',a1.formalName,case a1.balancePeriod "
                        + "	when 1 then 'Daily' "
                        + "	when 2 then 'Monthly' "
                        + "	when 3 then 'Annually' end "
                        + "	 as balancePeriod,"
                        + " case a1.balanceNature "
                        + "	when 1"
                        + "	then 'Balanced' "
                        + "	when 2 then 'Totaled' "
                        + "	end as balanceNature, "
                        + " case a1.balanceType "
                        + "	when 1 then 'Debit' "
                        + "	when 2 then 'Credit' "
                        + "	end as balanceType,"
                        + "a1.accountType,a1.akount,a1.rpb from accounts a1 	"
                        + "LEFT JOIN accounts a2 ON a1.parentAccId=a2.accId "
                        + "INNER JOIN heads mh "
                        + "on a1.mainHeadId=mh.headId "
                        + "and mh.headType='M' 	 "
                        + "LEFT JOIN heads sh "
                        + "on a1.subHeadId=sh.headId "
                        + "and sh.headType='U' "
                        + "where a1.accid not in (select accId from customers) "
                        + "order by a1.account "
                        + "else "
                        + "select 0 'S#', "
                        + " a1.accId,a1.account,mh.head 'mainHead', case when a1.subHeadId=0  "
                        + "	then 'NA' else sh.head end as 'subHead', case when a1.parentAccId=0 then 'NA' else a2.account "
                        + "	end as 'parentAccount',a1.formalName, "
                        + "	case a1.balancePeriod "
                        + "	when 1 then 'Daily' "
                        + "	when 2 then 'Monthly' "
                        + "	when 3 then 'Annually' end "
                        + "	as balancePeriod, case a1.balanceNature "
                        + "	when 1  "
                        + "	then 'Balanced' "
                        + "	when 2 then 'Totaled' "
                        + "	end as balanceNature,"
                        + "case a1.balanceType when 1 then 'Debit' "
                        + "when 2 then 'Credit' end as balanceType, "
                        + "a1.accountType,a1.akount,a1.rpb from accounts a1 LEFT JOIN accounts a2 ON"
                        + " a1.parentAccId=a2.accId   "
                        + "INNER JOIN heads mh on a1.mainHeadId=mh.headId  "
                        + "and mh.headType='M'"
                        + " LEFT JOIN heads sh  "
                        + "on a1.subHeadId=sh.headId "
                        + "and sh.headType='U' "
                        + "where a1.accId not in (select accId from customers UNION select accId from teams) "
                        + "order by a1.account ";
                        cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        // This version has the same two branches and decoding as
                        // select_accounts_all. It also keeps only the accounts linked through
                        // accountVsCategory to the category named by @pCategory.
                        sql = "ALTER PROC select_accounts_all_on_account_Category(@pCategory varchar(50)) AS "
                        + "declare @pCharity char(1),@pMedicalStore char(1) "
                        + "set @pCharity=(select entryvalue from registrytable where fentry='charity') "
                        + "set @pMedicalStore=(select entryvalue from registrytable where fentry='medicalStore') "
                        + "if @pCharity=1 or @pMedicalStore=1 "
                        + "select 0 'S#',"  + "a1.accId,a1.account,mh.head 'mainHead', case when a1.subHeadId=0 then 'NA' else sh.head end as 'subHead', case when a1.parentAccId=0 then 'NA' else a2.account end as 'parentAccount',a1.formalName, "
                        + " case a1.balancePeriod when 1 then 'Daily' when 2 then 'Monthly' when 3 then 'Annually' end as balancePeriod, "
                        + " case a1.balanceNature when 1 then 'Balanced' when 2 then 'Totaled' end as balanceNature,"
                        + "case a1.balanceType when 1 then 'Debit' when 2 then 'Credit' end as balanceType,a1.accountType,a1.akount,a1.rpb  from accounts a1 " 
                        + " LEFT JOIN accounts a2 ON a1.parentAccId=a2.accId INNER JOIN heads mh on a1.mainHeadId=mh.headId and mh.headType='M' "
                        + "LEFT JOIN heads sh on a1.subHeadId=sh.headId and sh.headType='U' where a1.accId in(select accId from accountVsCategory av join accountCategories ac "
                        + " on av.catId=ac.catId where ac.fcategory=@pCategory) and a1.accid not in (select accId from customers) "
                        + " order by a1.account ELSE select 0 'S#',a1.accId,a1.account,mh.head 'mainHead', case when a1.subHeadId=0 then 'NA' else sh.head end as 'subHead', "
                        + " case when a1.parentAccId=0 then 'NA' else a2.account end as 'parentAccount',a1.formalName,"
                        + " case a1.balancePeriod when 1 then 'Daily' when 2 then 'Monthly' when 3 then 'Annually' end as balancePeriod, "
                        + " case a1.balanceNature when 1 then 'Balanced' when 2 then 'Totaled' end as balanceNature, "
                        + " case a1.balanceType when 1 then 'Debit' when 2 then 'Credit' end as balanceType,a1.accountType,a1.akount,a1.rpb "
                        + " from accounts a1 "
                        + " LEFT JOIN accounts a2 ON a1.parentAccId=a2.accId "
                        + " INNER JOIN heads mh on a1.mainHeadId=mh.headId and mh.headType='M' "
                        + " LEFT JOIN heads sh on a1.subHeadId=sh.headId and sh.headType='U' where a1.accId in(select accId from accountVsCategory av "
                        + " join accountCategories ac on av.catId=ac.catId where ac.fcategory=@pCategory) and a1.accid not in (select accId from customers UNION select accId from teams) "
                        + " order by a1.account";
                        cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        trns.Commit();
                    }
                    catch (Exception e)
                    {
                        // The rollback here discards the rpb column as well. That leaves the gate
                        // open, so stage three runs again on the next call.
                        trns.Rollback();
                        retStr = "Q" + e.Message.ToString();
                        sql = "INSERT INTO configureDatabaseErrMsg values(1,'" + e.ToString().Replace("\'", "") + "')";
                        cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
                
                // Stage four runs only when taxComment is empty. That entry is inserted at the end
                // of its second transaction.
                if (taxComment.Equals(""))
                {
                    // Each of the letter flags a to g becomes "Y" when the registry entry or error
                    // row in the same position of the query below is found. h and i record whether
                    // two columns already exist.
                    string a = "", b = "", c = "", d = "", e = "", f = "", g = "";
                    bool h = false; bool i = false;
                    try
                    {
                        // The UNION gives back a made-up row named errors11 when
                        // errorsAndSolutions already holds row 11. This lets flag g show whether
                        // the help rows have been loaded.
                        sql = "select fentry,entryvalue from registryTable where fentry in('collectTaxQtn','mrp2CustRate','backupTime',"
                              + "'printVegToken','grandTotalFontSize','editQtyRateOnRow') "
                              + "UNION select 'errors11' 'fentry','ok' 'entryvalue' from errorsAndSolutions where slNo in(11)";
                        cmdT.CommandText = sql; SqlDataReader dr = cmdT.ExecuteReader();
                        while (dr.Read())
                        {
                            if (dr[0].ToString().Equals("collectTaxQtn")) { a = "Y"; }
                            else if (dr[0].ToString().Equals("mrp2CustRate")) { b = "Y"; }
                            else if (dr[0].ToString().Equals("backupTime")) { c = "Y"; }
                            else if (dr[0].ToString().Equals("printVegToken")) { d = "Y"; }
                            else if (dr[0].ToString().Equals("grandTotalFontSize")) { e = "Y"; }
                            else if (dr[0].ToString().Equals("editQtyRateOnRow")) { f = "Y"; }
                            else if (dr[0].ToString().Equals("errors11")) { g = "Y"; }
                        }
                        dr.Close();
                        h = DbModule2.fieldExists("companies", "ncompanyname");
                        i = DbModule2.fieldExists("salesMaster", "bankId");
                    }
                    catch (Exception exc) { MessageBox.Show(exc.Message.ToString()); }

                    SqlTransaction trns;
                    trns = DbModule.con.BeginTransaction();
                    cmdT.Transaction = trns;
                    try
                    {
                        // A missing collectTaxQtn also brings in the taxParamsEstimate and
                        // taxParamsQtn entries, because all three are inserted in one batch.
                        if (a.Equals("")) { sql = "INSERT INTO registrytable values('collectTaxQtn','1');INSERT INTO registrytable values('taxParamsEstimate','0');INSERT INTO registrytable values('taxParamsQtn','1')"; cmdT.CommandText = sql; cmdT.ExecuteNonQuery(); }
                        if (b.Equals(""))
                        {
                            sql = "INSERT INTO registrytable values('mrp2CustRate','0');INSERT INTO registrytable values('eyeCertPlace','Sampletown');"; cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        }
                        if (c.Equals(""))
                        {
                            sql = "INSERT INTO registrytable values('backupTime','0')"; cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        }
                        if (d.Equals(""))
                        {
                            // Several text columns are widened to nvarchar(398), and custXtraNames
                            // is created with a starting row for accId 1. The N prefix on that
                            // name's literal keeps its non-Latin characters as Unicode.
                            // registryTable.entryValue is also made nvarchar, in the same batch
                            // that writes the printVegToken marker.
                            sql = "ALTER TABLE itemsXtraNames ALTER COLUMN xtraName nvarchar(398);CREATE TABLE custXtraNames(accId int primary key,xtraName nvarchar (398),xtradress nvarchar (398));ALTER TABLE cashNames ALTER COLUMN fname nvarchar(398);"
                                + "insert into custXtraNames values(1,N'السيولة النقدية','NA');ALTER TABLE registryTable ALTER COLUMN entryValue nvarchar(398);INSERT INTO registrytable values('printVegToken','0');";
                        cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        }

                        if (e.Equals(""))
                        {
                            sql = "INSERT INTO registrytable values('grandTotalFontSize','12');INSERT INTO registrytable values('runningTotalFontSize','14');"; cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        }
                        if (f.Equals(""))
                        {
                            sql = "INSERT INTO registrytable values('editQtyRateOnRow','0');"; cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        }
                        if (!h)
                        {
                            // The three nvarchar columns are added in one batch and copied from
                            // their existing columns in the next, since new columns cannot be
                            // referenced within the batch that adds them.
                            sql = "alter table companyTable  add nentryvalue nvarchar(300);"
                                + "alter table companies add ncompanyname nvarchar(300);"
                                + "alter table captionsSub add nentryvalue nvarchar(300);";
                            cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                            sql = "update companyTable set nentryvalue=entryvalue;"
                                + "update companies set ncompanyname=companyname;"
                                + "update captionsSub set nentryvalue=entryvalue;";
                            cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        }
                        if (g.Equals(""))
                        {
                            // These statements load help rows 11 to 14 into errorsAndSolutions.
                            // The table-rebuild SQL in rows 12 to 14 is stored only as text for a
                            // user to follow, and it is not run here.
                            sql = "insert into errorsAndSolutions values(11,'Client is not Connecting to the Server SQL2008','Ensure Server is configured to allow remote connections','Start->Programs->Sql Server "
                                + "Configuration Manager->;Select (i)Sql Server Services->Sql Server Browser->;Select Service->Set STARTMODE=Automatic->OK;"
                                + "(ii)Sql Network Configuration->set ENABLED against all Protocols;(iii)Sql Native Client Configuration->Client Protocols->;set ENABLED against all Protocols');"
                                + "insert into errorsAndSolutions values(12,'Severe Server [Occurs when Table Structure Corrupted]','Find the Tables in "
                                + "the Query and Recreate as follows PART 1','CREATE TABLE tockenRegister2(tockenId int,tockenNo smallint,dutyDate smalldatetime,sessionId smallint,"
                                + "doctorId smallint,patientId int,patientType char(1),feeStatus smallint,bookingDate smalldatetime,consulted char(1),emergencyy char(1),"
                                + "bookingTime varchar(5),lmyUserId smallint,refDoctorId smallint,olb char(1));INSERT INTO tockenRegister2 SELECT * FROM tockenRegister;"
                                + "DROP TABLE tockenRegister');insert into errorsAndSolutions values(13,'Severe Server [Occurs when Table Structure Corrupted]','Find the Tables in the Query and Recreate as "
                                + "follows PART 2','CREATE TABLE tockenRegister(tockenId int IDENTITY(1,1),tockenNo smallint,dutyDate smalldatetime,sessionId smallint "
                                + ",doctorId smallint,patientId int,patientType char(1),feeStatus smallint,bookingDate smalldatetime,consulted char(1) default N,"
                                + "emergencyy char(1),bookingTime varchar(5),lmyUserId smallint,refDoctorId smallint,olb char(1),PRIMARY KEY(dutyDate "
                                + "ASC,doctorId ASC,tockenNo ASC,patientType ASC);SET IDENTITY_INSERT tockenRegister ON;'); "
                                + " insert into errorsAndSolutions values(14,'Severe Server [Occurs when Table Structure Corrupted]','Find the Tables in the Query and Recreate as follows "
                                + "PART 3','INSERT INTO tockenRegister(tockenId,tockenNo,dutyDate,sessionId,doctorId,patientId,patientType,feeStatus,bookingDate,consulted,emergencyy,bookingTime,"
                                + "lmyUserId,refDoctorId,olb);SELECT * FROM tockenRegister2;SET IDENTITY_INSERT tockenRegister OFF;DROP TABLE tockenRegister2')";
                            cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        }

                        if (!i)
                        {
                            // The bank columns are added first, and the batch below fills them.
                            sql = "alter table salesMaster add bankId smallint, bankcharges float,bankcharges2 float";
                            cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                            // salesMaster.amount is recomputed only where it is 0, from its lines
                            // as the sum of rate times quantity, minus discountRs, plus taxrs and
                            // cessrs. For example, rate 50, quantity 2, discount 10, tax 9 and
                            // cess 1 give 100. The three bank columns are then set to 0 on every
                            // row.
                            sql = "update sm set amount=amt from salesMaster sm join (select srcId,sum(rate*quantity-discountRs+taxrs+cessrs) 'amt' from salesSub group by srcId)sb"
                            + " on sm.srcId=sb.srcId where sm.amount=0;update salesMaster set  bankId =0,bankcharges=0,bankcharges2=0";
                            cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        }
                        trns.Commit();
                    }
                    catch (Exception exc)
                    {
                        trns.Rollback();
                        // Only the first transaction of stage four has been tried at this point,
                        // so nothing from this stage is kept. This path also returns without
                        // logging the error.
                        retStr = "Q" + exc.Message.ToString(); return retStr;
                    }

                    trns = DbModule.con.BeginTransaction();
                    cmdT.Transaction = trns;
                    try
                    {
                        // Lookups are made only for values other than their NA or CASH defaults.
                        // The country and state ids default to 0, the mode id to 1, and the
                        // departure date to the registration date. With @pPatientId 0 the
                        // procedure inserts a patient and takes max(patientId) as the new id.
                        // Otherwise it updates that patient. When @pFromHotel is "Y", it also
                        // writes or updates guestSub and slot 1 of guestSub2, whose name is stored
                        // as patient, comma, guardian.
                        sql = "create PROC "+serverPrefix+"add_Edit_Patients_from_Lab(@pPatientId int, @pRegDate SMALLDATETIME,@pRegTime VARCHAR(10),@pRemarks varchar(200)='NA',"
                        + "@pPhoneNo VARCHAR(15)='NA',@pPatientNo varchar(25),@pPatient VARCHAR(50),@pDob SMALLDATETIME, @pSex VARCHAR(1),"
                        + "@pDoctorId SMALLINT,@pGuardian varchar(50)='NA',@pAdress varchar(200)='NA',@pMobileNo VARCHAR(15)='NA',@pUserId smallint,"
                        + "@pEntry varchar(15)='NA',@pLocationId smallint=1,@pCountry VARCHAR(50)='NA',@pState VARCHAR(50)='NA',@pAge smallint=0,"
                        + "@pCompany varchar(100)='NA',@pPurpose varchar(50)='NA',@pFrom varchar(50)='NA',@pTo vaRCHAR(50)='NA',@pRcNo varchar(25)='NA',"
                        + "@pBookedby varchar(50)='NA',@pDepdate smalldatetime=NULL,@pMode varchar(50)='CASH',@pForin char(1)='N',@pFromHotel char(1)='N') "
                        + "as declare @pCountryId smallint,@pStateId smallint,@pModeId smallint,@pPurposeId smallint;if @pDepdate is null set @pDepdate=@pRegDate;set @pCountryId=0;set @pStateId=0;set @pModeId=1;"
                        + "if @pCountry<>'NA' set @pCountryId=(select countryId from countries where country=@pCountry); "
                        + "if @pState<>'NA' set @pStateId=(select stateId from states where fstate=@pState);"
                        + "if @pPurpose<>'NA' set @pPurposeId=(select purposeId from purposes where purpose=@pPurpose);"
                        + "if @pMode<>'CASH' set @pModeId=(select paymentModeId from paymentModes where paymentMode=@pMode); if @pPatientId=0 BEGIN "
                        + "INSERT INTO patients(regDate,regTime,phoneNo,patientNo,patient,dob,sex,doctorId,caseId,guardian, "
                        + " relationId,adress,cityId,placeId,stateId,countryId,categoryId,pin,remarks,patientType,statusId,cyUserId, "
                        + " feeStatus,drId,coverage,weight,mobileNo) VALUES(@pRegDate,@pRegTime,@pPhoneNo,@pPatientNo, "
                        + " @pPatient,@pDob,@pSex,@pDoctorId,1,@pGuardian,0 ,@pAdress,0,0,@pStateId,@pCountryId,1, "
                        + " 'NA',@pRemarks,'E',10,@pUserId,1,0,0,0,@pMobileNo) "
                        + "set @pPatientId=(select max(patientId) from patients) "
                        + "if @pFromHotel='Y'    "
                        + "begin      INSERT INTO guestSub(guestId,fcompany,purposeId,afrom,pto,rcNo,bookedby,depdate,modeId,forin) values(  "
                        + "          @pPatientId,@pCompany,@pPurposeId,@pFrom,@pTo,@pRcNo,@pBookedby,@pDepdate,@pModeId,@pForin);     "
                        + "INSERT INTO guestSub2(guestId,slNo,fname,age,gender) values(@pPatientId,1,@pPatient  "
                        + "+','+@pGuardian,@pAge,@pSex);   end END else BEGIN  UPDATE patients SET regDate=@pRegDate,regTime=@pRegTime,phoneNo=@pPhoneNo, "
                        + "patient=@pPatient,dob=@pDob, sex=@pSex,doctorId=@pDoctorId,guardian=@pGuardian,adress=@pAdress,mobileNo=@pMobileNo,remarks=@pRemarks, "
                        + "lmyUserId=@pUserId,lmydate=getDate(),stateId=@pStateId,countryId=@pCountryId WHERE patientId=@pPatientId "
                        + "if @pFromHotel='Y'   "
                        + " begin     "
                        + " update guestSub set fcompany=@pCompany,purposeId=@pPurposeId,afrom=@pFrom,pto=@pTo,rcNo=@pRcNo,    "
                        + " bookedby=@pBookedby,depdate=@pDepdate,modeId=@pModeId,forin=@pForin where guestId=@pPatientId    "
                        + " update guestSub2 set fname=@pPatient+','+@pGuardian,age=@pAge,gender=@pSex where guestId=@pPatientId and slNo=1   end END "
                        + "if @pEntry<>'NA' begin update locations set entryValue=@pPatientNo where fentry=@pEntry and locationId=@pLocationId end "
                        + "SELECT @pPatientId";
                        // The helper runs before the CREATE with the same name and prefix, just as
                        // it does for the menu-bar procedure in stage two.
                        checkAndRemoveProc("add_Edit_Patients_from_Lab", serverPrefix);
                        cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        // An empty phone is stored as NA. The new employee number is the
                        // location's tEmployeeNo plus 1, for example 41 becomes 42, and it is
                        // written back to that location. The procedure then adds employees,
                        // employeeAddressSub and doctors rows, fills default values, and returns
                        // the new employeeId.
                        sql = "CREATE PROC "+serverPrefix+"add_tempDoctors(@pDoctor VARCHAR(50),@pPhone VARCHAR(15),@pLocationId smallint,@pLmyDateId int=111111) "
                        + "AS  DECLARE @pDesignationId smallint,@pEmployeeNo varchar(15),@pEmployeeId smallint   if @pPhone=''  BEGIN "
                        + "SET @pPhone='NA' END   set @pDesignationId=(select designationId from designations where designation='TEMP DOCTOR')   set @pEmployeeNo=(select entryValue from "
                        + "locations where fentry='tEmployeeNo' and locationId=@pLocationId)+1   INSERT INTO employees(employeeNo,employee,designationId) "
                        + "VALUES(@pEmployeeNo,@pDoctor,@pDesignationId) "
                        + "  set @pEmployeeId=(select employeeId from employees where employeeNo=@pEmployeeNo)   INSERT INTO "
                        + "employeeAddressSub(employeeId,phone,ksa) values(@pEmployeeId,@pPhone,'N')  INSERT INTO doctors(doctorId) "
                        + "values(@pEmployeeId)   update locations set entryvalue=@pEmployeeNo where fentry='tEmployeeNo' and locationId=@pLocationId  "
                        + "update doctors set categoryId=1,opDays=15 where doctorId=@pEmployeeId "
                        + " update employees set joiningDate=getdate(),experienceId=0,gender='M', " 
                        + "dob=getdate(),lmyDateId=@pLmyDateId,remarks='NA',cvFile='NA',countryId=1,religionId=1, "
                        + "lastname='NA',mgStatusId=1,pobId=1,citizenid=1,civilStatusId=1,specialisationId=1,deptId=1,dependents=0, "
                        + "sLNo=0,middleName='NA',SwefAm='N',relationId=1,Salarywef=getdate() where employeeId=@pEmployeeId "
                        + " update employeeAddressSub set faddress='NA',mobile='NA',email='NA',contactName='NA',contactphone='NA', "
                        + "contactmobile='NA' where employeeId=@pEmployeeId  SELECT @pEmployeeId ";
                        checkAndRemoveProc("add_tempDoctors", serverPrefix);
                        cmdT.CommandText = sql; cmdT.ExecuteNonQuery();

                        // taxComment is inserted last, as the stage-four marker. It is committed
                        // together with both procedures, so if either procedure fails the whole
                        // stage runs again.
                        sql = "INSERT INTO registrytable values('taxComment','Rate inclusive of all Taxes & Cess');INSERT INTO registrytable values('taxCommentPrint','0')"; cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        trns.Commit();
                    }
                    catch (Exception exc)
                    {
                        trns.Rollback();
                        retStr = "Q" + exc.Message.ToString();
                        sql = "INSERT INTO configureDatabaseErrMsg values(1,'" + exc.ToString().Replace("\'", "") + "')";
                        cmdT.CommandText = sql; cmdT.ExecuteNonQuery();
                        return retStr;
                    }
                }
            }
            catch (Exception e) { MessageBox.Show(e.Message.ToString()); if (retStr.Equals("Y")) { retStr = "Q" + e.Message.ToString(); } }

            // Reaching this line means every stage that ran has committed, or a failure was caught
            // by the outer handler. In the first case the result is still "Y".
            return retStr;

        }

    }
}
