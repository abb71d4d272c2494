/*
 * Applies a run of schema, data and stored-procedure upgrades to the SQL Server database on
 * DbModule.con. It returns "Y", or "Q" followed by an error message. Two groups of column
 * additions run first, each guarded by a check that one of its columns is missing. Six further
 * blocks run only when the matching string argument is empty. Each block runs its main statements
 * in its own transaction and ends by inserting a registrytable row named after its flag. Blocks
 * run in a fixed order, and a failing block is rolled back, logged to configureDatabaseErrMsg and
 * ends the method, while blocks committed before it stay in place.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    public static partial class DbModule3
    {
        /// <summary>
        /// Each of the six arguments is a pending-step flag: only the empty string runs its block,
        /// and any other value skips it. A null argument throws at Equals, and the outer catch
        /// reports that failure.
        /// </summary>
        public static string configureDatabase38(string phoneNoSearchInSales,string purMasterOK,string cleanUpOK,string hotelMgmntOk,string customerPageInSale,string openingBankBalanceOK)
        {
            // retValue starts as "Y" and changes only on failure. rString holds the SQL text of
            // the current batch, and the error handlers reuse it for the log insert.
            string retValue = "Y",rString="";
            // When DbModule.online is set, onl becomes the "dbo." schema prefix. It is put in
            // front of procedure names in CREATE and ALTER statements and passed to
            // checkAndRemoveProc. Table names are not prefixed with it.
            string onl = DbModule.online ? "dbo." : "";
            try
            {
                cmdT = new SqlCommand();
                cmdT.Connection = DbModule.con;                
                // The whole group is keyed on the single column commodities.discountMr. Once that
                // column exists, none of these five ALTER statements is run again, so the group
                // runs once per database.
                if (!DbModule2.fieldExists("commodities", "discountMr"))
                {
                    rString = "alter table commodities add discountMr float default 0,discountM3 float default 0,discountMr3 float default 0;"
                      + "alter table itemsgroup add discountMr float default 0,discountM3 float default 0,discountMr3 float default 0,updateLbr char(1) default 'N';"
                      + "alter table itemsMaster add sp4 float,discountM3 float;"
                      + "alter table itemsSub add sp4 float,discountM3 float;"
                      + "alter table itemsBatchStock add sp2 float default 0,sp3 float default 0,sp4 float default 0,spw2 float default 0,spw3 float default 0,spw4 float default 0,active char(1) default 'Y';";
                    // The ALTERs go in their own batch because SQL Server compiles a whole batch
                    // before running it. An UPDATE naming a column that is added in the same batch
                    // fails with an invalid column name.
                    cmdT.CommandText = rString;cmdT.ExecuteNonQuery();

                    // New nullable columns with a DEFAULT get that default only on later inserts,
                    // and existing rows hold NULL. This batch fills them: for example, an
                    // itemsBatchStock row with sp1=12.5 ends with sp2, sp3 and sp4 all at 12.5,
                    // and the new sp4 of items copies sp3.
                    rString = "update itemsgroup set discountMr=0,discountM3=0,discountMr3=0,updateLbr='N';"
                        +"update commodities set discountMr=0,discountM3=0,discountMr3=0;"
                        + "update itemsMaster set sp4=sp3,discountM3=0;"
                        +"update itemsSub set sp4=sp3,discountM3=0;"
                        +"update itemsBatchStock set sp2=sp1,sp3=sp1,sp4 =sp1,spw2 =spw1,spw3 =spw1,spw4=spw1,active='Y';";
                    cmdT.CommandText = rString; cmdT.ExecuteNonQuery();
                }
                // Same two-step pattern as above: patients.drId and patients.coverage are added in
                // one batch and set to 0 for existing rows in a second batch.
                if (!DbModule2.fieldExists("patients","drId"))
                {
                    rString = "alter table patients add drId int,coverage float";
                    cmdT.CommandText = rString; cmdT.ExecuteNonQuery();

                    rString = "update patients set drId=0,coverage=0"; ;
                    cmdT.CommandText = rString; cmdT.ExecuteNonQuery();

                }

                // One transaction variable is reused by every block. Each block begins a new
                // transaction on the connection and attaches it to cmdT, which SqlClient requires
                // while a local transaction is open on that connection.
                SqlTransaction tr;
                if (phoneNoSearchInSales.Equals(""))
                {
                    tr = DbModule.con.BeginTransaction();
                    cmdT.Transaction = tr;
                    try
                    {
                        // SQL Server will not drop a column while a default constraint is bound to
                        // it, so the default constraint on patients.vacant is dropped first. Its
                        // name is read from the catalog, since the server generates it for each
                        // database. Dropping roomcategories discards its rows, and
                        // the recreated table has no identity, so ids come from the caller.
                        rString = "DROP TABLE roomcategories;declare @pVacantDf sysname;set @pVacantDf=(select name from sys.default_constraints where parent_object_id=object_id('patients') and parent_column_id=(select column_id from sys.columns where object_id=object_id('patients') and name='vacant'));if @pVacantDf is not null exec('alter table patients drop constraint ['+@pVacantDf+']'); CREATE TABLE roomcategories(categoryId smallint PRIMARY KEY,category varchar(50) UNIQUE,rent float,treatment char(1)); alter table demandRegister add taxRate float,taxRs float,ast float default 0;";
                        // This batch also adds taxRate, taxRs and ast to demandRegister. They are
                        // set to 0 in the next batch for the same compile-time reason as above.
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();

                        // The re-added patients.vacant holds NULL for existing rows until the
                        // final statement of this block sets every patient to 'Y'. roomStayMaster
                        // is created with an identity key, so its rows get ids from the server,
                        // unlike roomcategories.
                        rString ="alter table patients drop column vacant;alter table patients add vacant char(1) default 'Y';update demandRegister set taxRate=0,taxRs=0,ast=0;"
                            + "CREATE TABLE roomStayMaster(rsmId int IDENTITY,guestId int,admittedDate smalldatetime,admittedTime int, dischargeDate smalldatetime DEFAULT '2031-01-01',dischargeTime int DEFAULT 0,remarks varchar(200) DEFAULT 'NA',\t lmyUserId smallint,lmyDateId int,vacated char(1) DEFAULT 'N')";
                        cmdT.CommandText =rString; cmdT.ExecuteNonQuery();

                        // ALTER PROC fails if the procedure does not already exist. CREATE and
                        // ALTER PROC must each be the only statement in their batch, so every
                        // procedure here gets its own ExecuteNonQuery. The procedure returns one
                        // row per bedregister entry of the given ipId. @pDc=2 selects two decimals
                        // and any other value selects three: an amount of 150.5 becomes '150.50'
                        // or '150.500'. taxRate always uses two decimals.
                        rString = "ALTER PROC select_accomadation_detail_on_ipId(@pIpId VARCHAR(15),@pDc TINYINT)AS "
                            +"SELECT 0 'S#',br.brId,convert(varchar,fromdate,103)+':'+ convert(varchar,fromTime) 'From Date',fromTime 'Time', "
                            +"convert(varchar,todate,103)+':'+ convert(varchar,toTime) 'To Date',(toTime) 'Time',roomNo + '-' + convert(varchar,bedNo) 'Room#', "
                            + "block 'Block',rc.category 'Category',rc.Treatment,br.Vacated, "
                            + "case when @pDc=2 then convert(varchar,CAST(dr.Amount AS DECIMAL(12,2))) "
                            +"else convert(varchar,CAST(dr.Amount AS DECIMAL(12,3))) end 'Rent', "
                            +"case when @pDc=2 then convert(varchar,CAST(dr.Discount AS DECIMAL(12,2))) "
                            +"else convert(varchar,CAST(dr.Discount AS DECIMAL(12,3))) end 'Discount', "
                            + "case when @pDc=2 then convert(varchar,CAST(cr.amount AS DECIMAL(12,2))) "
                            + "else convert(varchar,CAST(cr.amount AS DECIMAL(12,3))) end 'Paid', "
                            + "case when @pDc=2 then convert(varchar,CAST(dr.cAmount AS DECIMAL(12,2))) "
                            + "else convert(varchar,CAST(dr.cAmount AS DECIMAL(12,3))) end 'Ins.Fee', "
                            +"CASE WHEN cr.crId IS NULL THEN convert(varchar,getDate(),103) ELSE convert(varchar,collectionDate,103) END 'Coll.Date', "
                            +"br.bedId,b.roomId, CASE WHEN dr.drId IS NULL THEN 0 ELSE dr.drId END 'drId',CASE WHEN cr.crId IS NULL THEN 0 ELSE cr.crId END 'crId', "
                            +"CASE WHEN dr.drId IS NULL THEN '0.00' else dr.cAmountRate END 'cAmountRate',"
                            + "convert(varchar,CAST(dr.taxrate AS DECIMAL(12,2))) 'taxRate', "
                            + "case when @pDc=2 then convert(varchar,CAST(dr.taxRs AS DECIMAL(12,2))) "
                            + "else convert(varchar,CAST(dr.taxRs AS DECIMAL(12,3))) end 'taxRs', "
                            + "case when @pDc=2 then convert(varchar,CAST(dr.ast AS DECIMAL(12,2))) "
                            + "else convert(varchar,CAST(dr.ast AS DECIMAL(12,3))) end 'Ast' "
                            +"from bedregister br "
                            +"LEFT JOIN demandregister dr ON br.brId=dr.refId and typeId=5   "
                            +"LEFT JOIN beds b ON br.bedId=b.bedId "
                            +"LEFT JOIN rooms r ON b.roomId=r.roomId "
                            +"LEFT JOIN blocks bl ON bl.blockId=r.blockId "
                            +"LEFT JOIN roomcategories rc ON rc.categoryId=r.categoryId "
                            +"LEFT  JOIN collectionregister cr ON dr.drId=cr.drId where br.ipId=@pIpId";
                        // Because of the LEFT JOINs, a bed entry without a matching demand row
                        // still appears, with drId 0 and cAmountRate '0.00'. A demand row without
                        // a collection gets crId 0 and today's date as Coll.Date.
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();
                       
                        // An @pRsmId of 0 inserts a new stay and takes max(rsmId) as its id. It
                        // then marks that guest's patients row as not vacant and stores the new id
                        // in ipid. Any other id updates only the admission fields and remarks.
                        // Both paths select the id as the result.
                        rString ="create proc add_edit_roomStayMaster(@pRsmId int,@pGuestId int,@pAdmittedDate smalldatetime, @pAdmittedTime int,@pRemarks varchar(200),@pLmyUserId smallint,@pLmyDateId int)as "
                        + "if @pRsmId=0  begin   insert into roomStayMaster(guestId,admittedDate,admittedTime,remarks,lmyUserId,lmyDateId) values(@pGuestId,@pAdmittedDate,@pAdmittedTime,@pRemarks,@pLmyUserId,@pLmyDateId)   set @pRsmId=(select max(rsmId)from roomStayMaster) update patients set vacant='N',ipid=@pRsmId where patientId=@pGuestId end "
                        + "ELSE begin update roomStayMaster set admittedDate=@pAdmittedDate,admittedTime=@pAdmittedTime,remarks=@pRemarks,      lmyUserId=@pLmyUserId,lmyDateId=@pLmyDateId  WHERE rsmId=@pRsmId; end select @pRsmId";
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();

                        // The bed is found in two steps: first the room, by roomNo within the
                        // block named @pBlock, then the bed, by bedNo within that room. On insert,
                        // the bed and the patient with that ipId are marked occupied. @@IDENTITY
                        // is returned only when that patients update touched exactly one row. An
                        // edit changes dates, times, fee status and booking fields, but never the
                        // bed.
                        rString = "ALTER proc add_edit_bedRegister(@pBrId int,@pBedNo int,@pRoomNo varchar(15),@pBlock varchar(25),@pIpId int, "
                        +"@pFromDate smalldatetime,@pFromtime int,@pToDate smalldatetime,@pToTime int,@pFeestatus tinyInt,"
                        +"@pLmyUserId SMALLINT, @pBookingDate smalldatetime,@pBookingTime varchar(5),@pLmyDateId int)as "
                        +"declare @pBedId smallint,@pRoomId smallint "
                        +"set @pRoomId=(select roomId from rooms where roomNo=@pRoomNo and blockId=(select blockId from blocks where block=@pBlock)) "
                        +"set @pBedId=(select bedId from beds where bedNo=@pBedNo and roomId=@pRoomId) "
                        +"if @pBrId=0 "
                        +"begin "
                        +" insert into bedRegister(bedId,ipId,fromDate,fromtime,toDate,toTime,feestatus,lmyUserId,bookingDate,bookingTime,lmyDateId) "
                        + " values(@pBedId,@pIpId,@pFromDate,@pFromtime,@pToDate,@pToTime,@pFeestatus,@pLmyUserId,@pBookingDate,@pBookingTime, "
                        + " @pLmyDateId);UPDATE beds SET vacant='N' WHERE bedId=@pBedId;update patients set vacant='N' where ipId=@pIpId "
                        +" IF @@ROWCOUNT=1 SELECT @@IDENTITY "
                        +" end "
                        +"else "
                        +"begin "
                        +" update bedRegister set fromDate=@pFromDate,fromtime=@pFromtime,toDate=@pToDate,toTime=@pToTime,feestatus=@pFeestatus, "
                        +" lmyUserId=@pLmyUserId,bookingDate=@pBookingDate,bookingTime=@pBookingTime,lmyDateId=@pLmyDateId where brId=@pBrId "
                        +" select @pBrId "
                        +"end";
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();
                        
                        // roomcategories has no identity, so both the insert and the update use
                        // the caller's @pCategoryId. @pAdd='Y' inserts and any other value
                        // updates. Because category is UNIQUE, an insert or rename to an existing
                        // name fails.
                        rString = "ALTER PROC add_edit_roomcategories(@pCategoryId smallint,@pCategory VARCHAR(50),@pRent float,@pTreatment char(1),@pAdd char(1)) as if @pAdd='Y' " 
                        +" INSERT INTO roomcategories(categoryId,category,rent,treatment)VALUES(@pCategoryId,@pCategory,@pRent,@pTreatment) ELSE "
                        +"  update roomcategories set category=@pCategory,rent=@pRent,treatment=@pTreatment where categoryId=@pCategoryId "
                        +"   ";
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();
                        
                        // The inner join to itemsGroup on categoryId=igId lists only categories
                        // that have an itemsGroup row with the same id. Rent follows the same @pDc
                        // decimal rule as the accommodation procedure.
                        rString = "ALTER PROC select_all_room_category(@pDc tinyInt) AS SELECT  0 'S#',categoryId,Category,ig.igCode, " 
                        +"case when @pDc=2 then convert(varchar,CAST(Rent AS DECIMAL(12,2)))  else convert(varchar,CAST(Rent AS DECIMAL(12,3))) end 'Rent',"
                        +"Treatment 'Treatment Room' FROM roomcategories rc join itemsGroup ig on rc.categoryId=ig.igId order by category";
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();

                        // The three semicolon-separated lists are paired by position and hold
                        // fifteen entries each. For example, the fourth entry links the patientId
                        // column of coverages to the message 'Coverages'. Adding a table means
                        // adding one entry at the same position in all three lists.
                        rString = "update deletions set ids='patientId;patientId;patientId;patientId;patientId;patientId;patientId;patientId;patientId;patientId;patientId;patientId;patientId;patientId;patientId'" +
                        ",foreigntable='birthRegister;collectionRegister;consultRegister;coverages;deathRegister;demandRegister;insuranceRegister;ipRegister;labMaster;prescriptionMaster;salesMaster;serviceRegister;serviceRequest;surgeryMaster;tockenRegister'" +
                        ",msgs='Birth Register;Collection Register;Consult Register;Coverages;Death Register;Demand Register;Insurance Register;Ip Register;Laboratory;  Prescription;Sales;Service Register;Service Request;Surgery Master;Tocken Register' where tablename='patients'";
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();
                        
                        
                        // Whatever payment mode is passed, @pModeId is reset to 1. @pAdd='Y'
                        // inserts with the caller's crId. Otherwise, when @pJournalAlso='Y',
                        // journal rows whose srcId equals the crId are deleted before the row is
                        // updated. For typeId 9, the procedure returns 'Y' when more than one
                        // collection of that type shares @pEntryNo. For example, an entry number
                        // already used once, plus this row, counts 2 and returns 'Y'; every other
                        // case returns 'N'.
                        rString ="create PROC "+ onl + "add_edit_collectionRegister(@pCrId INT=0,@pDrId int=0,@pCollectionDate SMALLDATETIME,@pPatientId INT,"
                        +" @pAmount FLOAT,@pParticulars VARCHAR(200),@pModeId smallInt=1,@pDiscount FLOAT=0,@pLmyUserId smallINT, @pLmyDateId int,@pCollectiontime FLOAT,@pRemarks VARCHAR(200)='NA',@pEntryNo varchar(40),@pTypeId smallint, @pEntry varchar(25)='NA',"
                        +"@pLocationId smallint=1,@pJournalAlso char(1)='Y',@pAdd char(1))"
                        +"AS DECLARE @pRetValue char(1),@pEntries tinyint; set @pModeId=1;set @pRetValue='N'; if @pAdd='Y' "+
                        "    INSERT INTO collectionRegister(crId,drId,collectionDate,patientId,amount,particulars,PaymentModeId,discount, "+
                        "    lmyUserId,lmyDateId,collectiontime,Remarks,entryNo,typeId)  "+
                        "    VALUES(@pCrId,@pDrId,@pCollectionDate,@pPatientId,@pAmount,@pParticulars,@pModeId,@pDiscount,  "+
                        "    @pLmyUserId,@pLmyDateId,@pCollectionTime,@pRemarks,@pEntryNo,@pTypeId)\t"+
                        "      else "+
                        "     begin "+
                        "  if @pJournalAlso='Y' DELETE FROM journal where srcId=@pCrId " +
                                "  update collectionRegister set collectionDate=@pCollectionDate,amount=@pAmount,"+
                                "  particulars=@pParticulars,PaymentModeId=@pModeId,discount=@pDiscount,lmyUserId=@pLmyUserId,"+
                                "  lmyDateId=@pLmyDateId,remarks=@pRemarks,entryNo=@pEntryNo where crId=@pCrId " +
                     "     end "+
                        "if @pEntry<>'NA' " +
                        "begin " +
                        "update locations set entryvalue=@pEntryNo where fentry=@pEntry and locationId=@pLocationId " +
                        "end " +
                        "if @pTypeId=9 " +
                        "begin " +
                        "set @pEntries=(select count(*) from collectionRegister where entryNo=@pEntryNo and typeId=@pTypeId) if @pEntries is null set @pEntries=0 " +
                        " if @pEntries>1 set @pRetValue='Y' " +
                        "end "+
                       "select @pRetValue";
                        // CREATE PROC fails if a procedure of that name already exists.
                        // checkAndRemoveProc is called with the same name and schema prefix before
                        // the CREATE runs.
                        checkAndRemoveProc("add_edit_collectionRegister",onl);
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery(); 
                        
                        
                        
                        // Setting vacant='Y' for all patients fills the column re-added earlier in
                        // this block. The two registrytable inserts commit only with the rest of
                        // the block, so a rollback leaves phoneNoSearchInSales unmarked and the
                        // block pending.
                        rString = "update patients set vacant='Y';INSERT INTO registrytable values('xtraPageInReceiptPayment','0');INSERT INTO registrytable values('phoneNoSearchInSales','0');";
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();

                        tr.Commit();
                    }
                    catch (Exception e)
                    {
                        // The rollback undoes every statement of this block, including the drop of
                        // roomcategories. The log insert then runs after the rollback, so it
                        // persists. Single quotes are stripped from the exception text because the
                        // text is pasted inside a quoted SQL literal. Returning here skips all
                        // later blocks.
                        tr.Rollback();
                        retValue = "Q" + e.Message.ToString();
                        rString = "INSERT INTO configureDatabaseErrMsg values(1,'" + e.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();
                        return retValue;
                    }
                }

                if (purMasterOK.Equals(""))
                {
                    //add yournals to delete acc
                    if (DbModule.getSingleFieldT("deletions","COUNT(*) 'entries'","tablename='accounts'") == "0")
                    {
                        // Here too the lists pair by position: the debitAccId and creditAccId
                        // columns of journal, each with the same message.
                        rString = "insert into deletions values('accounts','debitAccId;creditAccId','journal;journal','Journal/Receipt/Payment;Journal/Receipt/Payment');";
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();
                    }

                    tr = DbModule.con.BeginTransaction();
                    cmdT.Transaction = tr;
                    try
                    {
                        // Delete order matters. The sources rows are found through journal, so
                        // they must be deleted while the journal rows still exist. The account's
                        // category links and the account row itself go last.
                        rString = "ALTER PROC " + onl + "delete_accountsDetails_on_accId (@pAccId SMALLINT)AS DELETE FROM sources where srcId in (select srcId FROM journal WHERE debitAccId=@pAccId OR creditAccId=@pAccId); DELETE FROM journal WHERE debitAccId=@pAccId OR  creditAccId=@pAccId;Delete From accountVsCategory where accId=@pAccId; Delete From accounts where accId=@pAccId";
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();

                        // Returns the itemGroup of every itemsGroup row whose cyId matches the
                        // commodity with the given name. A name with no match returns no rows.
                        rString = "create PROC " + onl + "select_itemsGroup_all_on_commodity_distinct(@pCommodity VARCHAR(50)) AS SELECT itemGroup 'Category' FROM itemsGroup where cyId=(select cyId from commodities where commodity=@pCommodity)";
                        checkAndRemoveProc("select_itemsGroup_all_on_commodity_distinct", onl);
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();
                        
                        // Rows with mainheadid 64 and balancetype 1 are changed to balancetype 2
                        // in both similaraccounts and accounts, so the two tables stay alike.
                        rString = "update similaraccounts set balancetype=2 where mainheadid=64 and balancetype=1;update accounts set balancetype=2 where mainheadid=64 and balancetype=1;INSERT INTO registrytable values('purMasterOK','0');";
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();
                        
                        tr.Commit();
                    }
                    catch (Exception e)
                    {
                        tr.Rollback();
                        retValue = "Q" + e.Message.ToString();
                        rString = "INSERT INTO configureDatabaseErrMsg values(1,'" + e.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();
                        // A failure here returns "Q" and the message, leaving the cleanUp, hotel,
                        // customer-page and bank blocks unapplied.
                        return retValue;
                    }
                }
                if (cleanUpOK.Equals(""))
                {
                    tr = DbModule.con.BeginTransaction();
                    cmdT.Transaction = tr;
                    try
                    {
                        // routes gets an identity key with the default seed of 1. 'Route 1'
                        // therefore receives routeId 1 and 'Route 2' receives routeId 2, which the
                        // later update of customers relies on.
                        rString = "alter table customers add routeId smallint default 0;create table routes(routeId smallint identity,froute varchar(50) unique);insert into routes values('Route 1');insert into routes values('Route 2')";
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();

                        // Lists every menuBarParent entry with its permission remarks. 'yn' is 'Y'
                        // when menuBar has an entry with the same displayorder and '' otherwise.
                        rString = "alter proc select_menuBarParent_for_cleanUp as select 0 'S#',mp.mainMenu,mp.submenua,mp.displayorder,"
                            + "case when m.displayorder is null then '' else 'Y' end 'yn',mp.formname,permission,mp.toolBarId,mp.menuBarId,mp.typeId, "
                            +"mp.permissionId,p.remarks from menuBarParent mp left join permissionssParent p on mp.permissionId=p.permissionId left join "
                            + "menuBar m on mp.displayorder=m.displayorder order by mp.displayorder";
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();

                        // This separate batch can use the new customers.routeId column. It points
                        // every existing customer at routeId 1, whose existing rows were NULL. The
                        // routes master is registered identically in mastersParent and masters.
                        // The entry at displayOrder 12085 is removed from both menu tables.
                        rString ="insert into mastersParent(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1) "
                        +"values('ROUTE NAMES','routes','routeId','froute',500,'customers',1,1,'Route Name [Ex., Route 1]');"
                        +"insert into masters(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1) "
                        +"values('ROUTE NAMES','routes','routeId','froute',500,'customers',1,1,'Route Name [Ex., Route 1]');"
                        +"update customers set routeId=1;"
                        +"delete FROM MENUBARPARENT where displayOrder=12085;"
                        +"delete FROM MENUBAR where displayOrder=12085;"
                        +"INSERT INTO registrytable values('cleanUpOK','1');";
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();

                        tr.Commit();

                    }
                    catch (Exception e)
                    {
                        tr.Rollback();
                        retValue = "Q" + e.Message.ToString();
                        rString = "INSERT INTO configureDatabaseErrMsg values(1,'" + e.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();
                        return retValue;
                    }

                }

                if (hotelMgmntOk.Equals(""))
                {
                    // As in the accounts check above, the careofs master is registered outside the
                    // transaction, and only when masters2LocalParent has no row for careofs. The
                    // same values go into both masters2Local tables in one batch.
                    if (DbModule.getSingleFieldT("masters2LocalParent", "COUNT(*) 'entries'", "tablename='careofs'") == "0")
                    {
                        rString = "insert into masters2LocalParent(discription,tableNAme,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin,caption1,subfield,subfieldType,subfieldMinSize,subfieldMaxSize,caption2) values "
                            + "('C/o Names','careofs','careofId','careof',50,'salesMaster',0,1,'Name [of Electrician/Plumber Etc]','careofcode','T',3,10,'C/o Code[3-10 Chars]')"
                            +"insert into masters2Local(discription,tableNAme,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin,caption1,subfield,subfieldType,subfieldMinSize,subfieldMaxSize,caption2) values "
                            + "('C/o Names','careofs','careofId','careof',50,'salesMaster',0,1,'Name [of Electrician/Plumber Etc]','careofcode','T',3,10,'C/o Code[3-10 Chars]')";
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();
                    }

                    tr = DbModule.con.BeginTransaction();
                    cmdT.Transaction = tr;
                    try
                    {
                        // Names for country, state, purpose and payment mode are turned into ids.
                        // Unset values fall back to 0 for country and state, 1 for mode and NULL
                        // for purpose. A missing @pDepdate takes @pRegDate. A new patient's id is
                        // taken as max(patientId). When @pFromHotel='Y', guestSub and a first
                        // guestSub2 row are also written or updated, with fname built as patient,
                        // comma, guardian, for example 'Ravi,NA'.
                        rString = "create PROC "+ onl + "add_Edit_Patients_from_Lab(@pPatientId int, @pRegDate SMALLDATETIME,@pRegTime VARCHAR(10),@pRemarks varchar(200)='NA',"
                        + "@pPhoneNo VARCHAR(15)='NA',@pPatientNo varchar(25),@pPatient VARCHAR(50),@pDob SMALLDATETIME, @pSex VARCHAR(1),@pDoctorId SMALLINT,@pGuardian varchar(50)='NA',"
                        +"@pAdress varchar(200)='NA',@pMobileNo VARCHAR(15)='NA',@pUserId smallint,@pEntry varchar(15)='NA',@pLocationId smallint=1,@pCountry VARCHAR(50)='NA',"
                        +"@pState VARCHAR(50)='NA',@pAge smallint=0,@pCompany varchar(100)='NA',@pPurpose varchar(50)='NA',@pFrom varchar(50)='NA',@pTo vaRCHAR(50)='NA',@pRcNo varchar(25)='NA',"
                        +"@pBookedby varchar(50)='NA',@pDepdate smalldatetime=NULL,@pMode varchar(50)='CASH',@pForin char(1)='N',@pFromHotel char(1)='N')"
                        +" as declare @pCountryId smallint,@pStateId smallint,@pModeId smallint,@pPurposeId smallint;set @pCountryId=0;set @pStateId=0;set @pModeId=1; if @pDepdate is null set @pDepdate=@pRegDate; "
                        +"if @pCountry<>'NA' set @pCountryId=(select countryId from countries where country=@pCountry); "
                        +"if @pState<>'NA' set @pStateId=(select stateId from states where fstate=@pState); "
                        +"if @pPurpose<>'NA' set @pPurposeId=(select purposeId from purposes where purpose=@pPurpose); "
                        +"if @pMode<>'CASH' set @pModeId=(select paymentModeId from paymentModes where paymentMode=@pMode); "
                        +"if @pPatientId=0 BEGIN "
                        +"INSERT INTO patients(regDate,regTime,phoneNo,patientNo,patient,dob,sex,doctorId,caseId,guardian, "
                        +" relationId,adress,cityId,placeId,stateId,countryId,categoryId,pin,remarks,patientType,statusId,cyUserId, "
                        +" feeStatus,drId,coverage,weight,mobileNo) "
                        +"VALUES(@pRegDate,@pRegTime,@pPhoneNo,@pPatientNo,@pPatient,@pDob,@pSex,@pDoctorId,1, "
                        +"@pGuardian,0,@pAdress,0,0,@pStateId,@pCountryId,1,'NA',@pRemarks,'E',10,@pUserId,1,0,0,0,@pMobileNo) "	
                        +"set @pPatientId=(select max(patientId) from patients) if @pFromHotel='Y'  "
                        +"  begin "
	                    +"     INSERT INTO guestSub(guestId,fcompany,purposeId,afrom,pto,rcNo,bookedby,depdate,modeId,forin) values( "
                        +"           @pPatientId,@pCompany,@pPurposeId,@pFrom,@pTo,@pRcNo,@pBookedby,@pDepdate,@pModeId,@pForin);"
                        +"     INSERT INTO guestSub2(guestId,slNo,fname,age,gender) values(@pPatientId,1,@pPatient+','+@pGuardian,@pAge,@pSex); "
                        +"  end END "
                        +"else "
                        +"BEGIN "
                        +"UPDATE patients SET regDate=@pRegDate,regTime=@pRegTime,phoneNo=@pPhoneNo,patient=@pPatient,"
                        +"dob=@pDob, sex=@pSex,doctorId=@pDoctorId,guardian=@pGuardian,adress=@pAdress,mobileNo=@pMobileNo,remarks=@pRemarks, "
                        +"lmyUserId=@pUserId,lmydate=getDate(),stateId=@pStateId,countryId=@pCountryId WHERE patientId=@pPatientId "
                        +"if @pFromHotel='Y'  "
                        +"  begin "
	                    +"     update guestSub set fcompany=@pCompany,purposeId=@pPurposeId,afrom=@pFrom,pto=@pTo,rcNo=@pRcNo, "
                        +"    bookedby=@pBookedby,depdate=@pDepdate,modeId=@pModeId,forin=@pForin where guestId=@pPatientId "
	                    +"    update guestSub2 set fname=@pPatient+','+@pGuardian,age=@pAge,gender=@pSex where guestId=@pPatientId and slNo=1 "
                        +"  end END "
                        +"if @pEntry<>'NA' "
                        +"begin " +
                        "update locations set entryValue=@pPatientNo where fentry=@pEntry and locationId=@pLocationId " +
                        "end "+
                        "SELECT @pPatientId";
                        // Same remove-then-CREATE order as for add_edit_collectionRegister.
                        checkAndRemoveProc("add_Edit_Patients_from_Lab", onl);
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();

                        // The marker is inserted in the same transaction as the procedure, so it
                        // is written only if the CREATE succeeded.
                        rString = "INSERT INTO registryTable VALUES ('hotelMgmntOk','1')";
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();

                        tr.Commit();

                    }
                    catch (Exception e)
                    {
                        tr.Rollback();
                        retValue = "Q" + e.Message.ToString();
                        rString = "INSERT INTO configureDatabaseErrMsg values(1,'" + e.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();
                        return retValue;
                    }

                }
                if (customerPageInSale.Equals(""))
                {
                    tr = DbModule.con.BeginTransaction();
                    cmdT.Transaction = tr;
                    try
                    {
                        // A single call links the account to the category in both
                        // customerVsCategory and AccountVsCategory, with rpAccount 'N' and dp 0.
                        // Unless @pFEntry is 'NA', it also stores @pEntryValue as that location's
                        // entry value. No existence check is made before either insert.
                        rString = "create PROC " + onl + "add_customerVscategory_accountVsCategory_update_entryNo_combo(@pAccId smallint,@pCatId smallint,"
                            +" @pFEntry VARCHAR(25),@pEntryValue VARCHAR(40),@pLocationId smallINT)as insert into customerVsCategory(accId,catId) "
                            +"values(@pAccId,@pCatId) insert into AccountVsCategory(accId,catId,rpAccount,dp) values(@pAccId,@pCatId,'N',0) "
                            +"if @pFEntry<>'NA' begin "
                            +"UPDATE locations SET entryValue=@pEntryValue WHERE fentry=@pFEntry AND locationId=@pLocationId end";
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();

                        // Two markers are written here: simpleItemsMgmnt as well as this block's
                        // own customerPageInSale.
                        rString = "INSERT INTO registrytable values('simpleItemsMgmnt','0');INSERT INTO registryTable VALUES ('customerPageInSale','0')";
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();

                        tr.Commit();

                    }
                    catch (Exception e)
                    {
                        tr.Rollback();
                        retValue = "Q" + e.Message.ToString();
                        rString = "INSERT INTO configureDatabaseErrMsg values(1,'" + e.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();
                        return retValue;
                    }
                   
                }

                if (openingBankBalanceOK.Equals(""))
                {
                    tr = DbModule.con.BeginTransaction();
                    cmdT.Transaction = tr;
                    try
                    {
                        // Unqualified table names resolve to the login's default schema. When
                        // DbModule.online is set, the two tables are also created under dbo.
                        rString = "create table itemsOpStock(finyear smallint,itemId int,igId int,locationId smallint,opStocka float);create table itemsBatchOpStock(finyear smallint,batchId int,opStocka float)";
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();
                        if (DbModule.online)
                        {
                            rString = "create table dbo.itemsOpStock(finyear smallint,itemId int,igId int,locationId smallint,opStocka float);create table dbo.itemsBatchOpStock(finyear smallint,batchId int,opStocka float)";
                            cmdT.CommandText = rString;cmdT.ExecuteNonQuery();
                        }
                        // The bank sub-head is found by name among heads of type 'U', and its
                        // accounts are summed for firm @pCatId. With @pOpEntry='Y', only opening
                        // entries dated @pOpDate count, meaning entries whose other side is
                        // account 0. Otherwise, all movements from @pOpDate to @pDate count, and a
                        // missing @pOpDate makes that a single day. Missing sums become 0. For
                        // example, debits of 5000 and credits of 1200 return an opBalance of 3800.
                        rString = "create proc " + onl + "get_openingbalance_bank(@pBankSubHead varchar(50),@pDate smalldatetime,@pOpDate smalldatetime=NULL,@pOpEntry char(1)='N',@pCatId smallint=0) as if @pOpDate is null set @pOpDate=@pDate; "
                        +"declare @pDebitBalance float,@pCreditBalance float; set @pCreditBalance=0;set @pDebitBalance=0;  declare @pCashAtBankSubheadId smallint;set @pCashAtBankSubheadId=(select headId from heads where head=@pBankSubHead AND headType='U') "
                        +"IF @pOpEntry='Y'   BEGIN   set @pDebitBalance=(select sum(amount) from journal j join sources s on j.srcId=s.srcId where debitAccId in(select accId from accounts where subHeadId=@pCashAtBankSubheadId) and   creditAccId=0 and firmId=@pCatId and fdate=@pOpDate) "
                        +" set @pCreditBalance=(select sum(amount) from journal j join sources s on j.srcId=s.srcId where debitAccId=0 and   creditAccId in(select accId from accounts where subHeadId=@pCashAtBankSubheadId) and firmId=@pCatId and fdate=@pOpDate)   END   ELSE  BEGIN "
                        +" set @pDebitBalance=(select sum(amount) from journal j join sources s on j.srcId=s.srcId where debitAccId in(select accId from accounts where subHeadId=@pCashAtBankSubheadId) and fdate between @pOpDate and @pDate and firmId=@pCatId)  "
                        +" set @pCreditBalance=(select sum(amount) from journal j join sources s on j.srcId=s.srcId where creditAccId in(select accId from accounts where subHeadId=@pCashAtBankSubheadId) and fdate between @pOpDate and @pDate and firmId=@pCatId)  END "
                        +" if @pDebitBalance is null  set @pDebitBalance=0 if @pCreditBalance is null set @pCreditBalance=0 select @pDebitBalance-@pCreditBalance 'opBalance';";
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();

                        // The link row is inserted only when no row exists for that account and
                        // category, so repeated calls add no duplicate. accounts.catId is updated
                        // on every call.
                        rString = "alter proc add_AccountVsCategory(@pAccId smallint,@pCatId smallint,@pRpAccount char(1),@pDp smallint=0) as declare @pEntries smallint;"
                        +"set @pEntries=(select accId from AccountVsCategory where accId=@pAccId and catId=@pCatId) if @pEntries is null begin  "
                        +" insert into AccountVsCategory(accId,catId,rpAccount,dp) values(@pAccId,@pCatId,@pRpAccount,@pDp) end update accounts set catId=@pCatId where accId=@pAccId";
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();

                        // Items get three finyear rows each. The 1718 row copies the current
                        // opStocka from itemsStock, and the 1819 and 1920 rows start at 0. Batches
                        // copy their current opStocka into all three finyear rows. Every location
                        // row is then set to typeId 1.
                        rString = "insert into itemsOpStock select 1718,itemId,igId,locationId,opStocka from itemsStock;"
                        + "insert into itemsOpStock select 1819,itemId,igId,locationId,0 from itemsStock;"
                        + "insert into itemsOpStock select 1920,itemId,igId,locationId,0 from itemsStock;"
                        + "insert into itemsBatchOpStock select 1718,batchId,opStocka from itemsBatchStock;"
                        + "insert into itemsBatchOpStock select 1819,batchId,opStocka from itemsBatchStock;"
                        + "insert into itemsBatchOpStock select 1920,batchId,opStocka from itemsBatchStock;"
                        + "update locations set typeId=1;update locationsparent set typeId=1;INSERT INTO registryTable VALUES ('openingBankBalanceOK','0')";
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();

                        // Committing here makes the two new tables, both procedures, the copied
                        // stock rows and the openingBankBalanceOK marker permanent together.
                        tr.Commit();

                    }
                    catch (Exception e)
                    {
                        tr.Rollback();
                        retValue = "Q" + e.Message.ToString();
                        rString = "INSERT INTO configureDatabaseErrMsg values(1,'" + e.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = rString; cmdT.ExecuteNonQuery();
                        // This is the last block, so returning early here leaves only this block's
                        // work undone.
                        return retValue;
                    }

                }
                            
            }
            catch (Exception e)
            {
                // Failures outside the per-block handlers (the column additions, a transaction
                // that cannot begin) are shown and returned as "Q" and the message; a "Q" a
                // block already set is kept.
                MessageBox.Show(e.Message.ToString());
                if (retValue == "Y")
                    retValue = "Q" + e.Message.ToString();
            }
            // "Y" means every block that was asked for completed. With every flag non-empty and
            // both column groups already present, no statement runs apart from the two
            // column-existence checks, and "Y" is returned.
            return retValue;
        }

    }
}
