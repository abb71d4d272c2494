/*
 * Brings an existing SQL Server database up to a later schema and settings level, one step at a
 * time. Each step counts rows in registryTable for its own marker key and runs only when the count
 * is "0". The marker is usually the step's last statement, so a finished step is skipped on later
 * calls. Most steps run inside a transaction on the shared DbModule.con connection and the shared
 * cmdT command. On failure they roll back, log to configureDatabaseErrMsg and return early, so the
 * next call retries that step. Steps run in the listed order, and later ones use objects that
 * earlier ones create, such as billingTypes.
 */
using System;
using System.Linq;
using System.Data.Sql;
using System.Data.SqlClient;

namespace Welsaren
{
    public static partial class DbModule2
    {
        /// <summary>
        /// Callers can tell success from failure by the first character of the result. After a
        /// leading Q comes only the exception's Message; the full exception text goes to the log
        /// table.
        /// </summary>
        public static string configureDatabase33()
        {
            // msg stays "Y" unless a step fails. An exception outside those handlers reaches the
            // outer catch, writes no log row, and returns "Q" plus its message.
            string msg = "Y", str = "";
            bool online = DbModule.online;
            // cmdT is a class-level command shared by the step methods. Assigning a fresh
            // SqlCommand here drops any text, parameters or transaction left on it by an earlier
            // call.
            cmdT = new SqlCommand(); 
            try
                {
                // All steps run on the shared DbModule.con connection. SqlClient throws when a
                // command runs on a closed connection, and that exception reaches the outer catch.
                cmdT.Connection = DbModule.con;
                //---check if registry doesnot contain ndkraDataUpload try to alter
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='ndkraDataUpload'") == "0")
                {
                    // No transaction wraps this batch; if one statement fails, the outer catch
                    // gets the exception and this code does not undo statements that already ran.
                    // The last update sets each group's lastItemId to its highest itemsMaster
                    // itemId: a group with items 3, 7 and 12 gets 12. A group with no items is
                    // left unchanged because of the inner join.
                    str = "update menubarparent set formname='Add/Edit Brand Names;ItemGroupManagement;6;menu' where displayOrder=11158;update menubar set formname='Add/Edit Brand Names;ItemGroupManagement;6;menu' where displayOrder=11158;update ig set lastItemId=im.itemId from itemsGroup ig  join (select max(itemId) 'itemId',igId from itemsMaster group by igId) im on ig.igId=im.igId;INSERT INTO registryTable VALUES('ndkraDataUpload','1')";
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();
                }
                //---check if registry doesnot contain ndkraDataUpload try to alter
                //---check if registry doesnot contain showCustTinSeperate try to alter
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='showCustTinSeperate'") == "0")
                {
                    // The setting key is its own marker, so this one insert both adds the setting
                    // with value '0' and records the step.
                    str = "INSERT INTO registryTable VALUES('showCustTinSeperate','0')";
                    cmdT.CommandText = str;
                    cmdT.ExecuteNonQuery();
                }
                //---check if registry doesnot contain showCustTinSeperate try to alter
                SqlTransaction myTransSvc;
                //---check if registry doesnot contain svcVehicleMgmnt and no table billingTypes try to alter
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='svcVehicleMgmnt'") == "0" && tableExists("billingTypes") == false)
                {
                    // SqlClient requires every command on a connection with a pending local
                    // transaction to carry that transaction, so cmdT.Transaction is set before any
                    // ExecuteNonQuery.
                    myTransSvc = DbModule.con.BeginTransaction();
                    cmdT.Transaction = myTransSvc;
                    try
                    {
                        // billingTypes is new and btypeId uses the default identity seed and step
                        // of 1, so the five seeded rows get ids 1 to 5 in insert order: Payable is
                        // 1 and Replacement is 2. The btypeId columns added to the two sub tables
                        // are read only in later batches, because SQL Server compiles a whole
                        // batch before running it.
                        str = "create table billingTypes(btypeId smallint identity,ftype varchar(10) unique,fdescription varchar(50));ALTER TABLE salesSub ADD btypeId smallint;ALTER TABLE salesreturnSub ADD btypeId smallint;insert into billingTypes(ftype,fdescription) values('Pybl','Payable');insert into billingTypes(ftype,fdescription) values('Rpmt','Replacement');insert into billingTypes(ftype,fdescription) values('1/Fs','1st Free Service');insert into billingTypes(ftype,fdescription) values('2/Fs','2nd Free Service');insert into billingTypes(ftype,fdescription) values('3/Fs','3rd Free Service')";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();
                        // SQL Server requires CREATE PROC to be the first statement of its batch,
                        // which is why each procedure is sent by its own ExecuteNonQuery.
                        str = "create proc get_billingTypes_all as select ftype from billingTypes order by ftype";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();

                        // The procedure resolves the group id from the group name. It updates sp2
                        // only when @pSp is above 0 and mrp only when @pMrp is above 0. It adds an
                        // itemscatelogcode row unless @pBarcode is 'NA', and it always renames the
                        // item. With all defaults, a call changes only the item name. An unknown
                        // group name leaves the id NULL, so no row matches.
                        str = "create proc update_itemsMaster_sub_catelogcode_fromExceldata(@pItemgroup varchar(60),@pItemId int, @pItem varchar(100),@pMrp float=0,@pSp float=0,@pBarcode varchar(20)='NA')as Declare @pIgId smallint;set @pIgId=(select igid from itemsgroup where itemgroup=@pItemgroup) if @pSp>0 begin update itemsSub set sp2=@pSp where igId=@pIgId  and itemId=@pItemId end if @pMrp>0 begin update itemsSub set mrp=@pMrp where igId=@pIgId  and itemId=@pItemId end if @pMrp>0 begin update itemsSub set mrp=@pMrp where igId=@pIgId  and itemId=@pItemId end if @pBarcode<>'NA' begin insert into itemscatelogcode values (@pItemId,@pIgId,@pBarcode) end update itemsmaster set item=@pItem where igId=@pIgId  and itemId=@pItemId";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();

                        // Existing sales rows get type 1 and sales return rows type 2, matching
                        // the seeded Payable and Replacement ids. Four display settings follow,
                        // and the marker comes last.
                        str = "update salesSub set btypeId=1;update salesreturnSub set btypeId=2;INSERT INTO registrytable values('showMrpNearRateInSp','0');INSERT INTO registrytable values('updateMrpInSp','0');INSERT INTO registrytable values('updateRateInSp','0');INSERT INTO registrytable values('showSvcSeperateInPrint','0');INSERT INTO registryTable VALUES('svcVehicleMgmnt','0');";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();

                        // Commit makes the new table, procedures, columns, seed rows and marker
                        // visible together. A failure before this point leaves none of them.
                        myTransSvc.Commit();
                    }
                    catch (Exception e1)
                    {
                        // Rollback runs before the log insert, so the log row is not undone along
                        // with the failed work.
                        myTransSvc.Rollback();
                        msg = "Q" + e1.Message.ToString();
                        str = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.CommandText = str;
                        cmdT.Parameters.Clear();
                        // Single quotes are stripped from the logged text. Parameters are cleared
                        // before and after, so the shared cmdT carries no leftover @pErrMsg into
                        // its next use.
                        cmdT.Parameters.AddWithValue("@pErrMsg", e1.ToString().Replace("'", ""));
                        cmdT.ExecuteNonQuery();
                        cmdT.Parameters.Clear();
                        // Returning here skips every later step. Their markers stay missing, so
                        // they run on the next call.
                        return msg;
                    }
                }
                //---check if registry doesnot contain svcVehicleMgmnt and no table billingTypes try to alter
                //---check if registry doesnot contain svcVehicleMgmnt2 
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='svcVehicleMgmnt2'") == "0")
                {
                    myTransSvc = DbModule.con.BeginTransaction();
                    cmdT.Transaction = myTransSvc;
                    try
                    {
                        // The rate column is added in its own batch, so the update that uses it
                        // compiles after the column exists.
                        str = "ALTER TABLE billingTypes ADD rate float;";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();
                        // ALTER PROC must also start its batch. The procedure now returns rate
                        // next to ftype.
                        str = "alter proc get_billingTypes_all as select ftype,rate from billingTypes order by ftype";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();
                        // Every rate is set to 0, then btypeId 1 gets 100, which is Payable when
                        // the seeded ids are in place. The marker is written in the same command.
                        str = "update billingTypes set rate=0;update billingTypes set rate=100 where btypeId=1INSERT INTO registryTable VALUES('svcVehicleMgmnt2','0')";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();
                        myTransSvc.Commit();
                    }
                    catch (Exception e1)
                    {
                        myTransSvc.Rollback();
                        msg = "Q" + e1.Message.ToString();
                        str = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.CommandText = str;
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.AddWithValue("@pErrMsg", e1.ToString().Replace("'", ""));
                        cmdT.ExecuteNonQuery();
                        cmdT.Parameters.Clear();
                        return msg;
                    }
                }
                //---check if registry doesnot contain svcVehicleMgmnt2 ---
                //---check if registry doesnot contain svcVehicleMgmnt20 
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='svcVehicleMgmnt20'") == "0")
                {
                    // A new transaction is started for this step, and cmdT is pointed at it again
                    // because the one from the previous step has already ended.
                    myTransSvc = DbModule.con.BeginTransaction();
                    cmdT.Transaction = myTransSvc;
                    try
                    {
                        // Adds two menubarParent entries, three permissionssParent rows and one
                        // locationsParent row. It creates vehicleModels with a unique model name
                        // and one seed model, then registers that table in mastersParent with
                        // modelId as key field and model as main field.
                        str = "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Show Room','Sales[Spare/Service]',10414,'Billing [Sales - Spares/Services];RetailSales;824;normalSalesSvc',0,0,0,824); insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('BACK UP','About',40037,'About [Copyright & Distributor Co];AboutBox1;1;about',0,0,0,1); insert into permissionssParent values(824,'SPARE & SERVICE','Permission to Access Spares & Services Sales Page'); insert into permissionssParent values(822,'CUSTOMER RELATIONS','Permission to Handle Vehicle Owners'); insert into permissionssParent values(823,'VEHICLE FINAL CHECKING','Permission to Check Vehicle on Deliver'); insert into locationsParent values('jCardNo','JB0',1,'Job Card Ref No',1); CREATE TABLE vehicleModels(modelId smallint identity,model varchar(70) unique); insert into vehicleModels values('TVS SUZUKI 2012'); insert into mastersParent(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1)  values('Vehicle Models','vehicleModels','modelId','model',70,'vehicles',0,1,'Model Name && in Full');";
                        cmdT.CommandText = str; 
                        cmdT.ExecuteNonQuery();
                        // Returns model names in sorted order; it is sent alone because of the
                        // CREATE PROC batch rule.
                        str = "CREATE PROC vehicleModels_all as select model from vehicleModels order by model";
                        cmdT.CommandText = str; 
                        cmdT.ExecuteNonQuery();
                        // jobCardNo and rcNo are unique, so inserting a repeated job card number
                        // or registration number fails. billSrcId starts at 0 and is set only by
                        // the status procedure below.
                        str = "create table vehiclejobCards(srcId int identity,jobCardNo varchar(50) unique,vehicleId int,inDate smalldatetime, inTime varchar(5),reqdDate smalldatetime,reqdTime float,outDate smalldatetime,outTime varchar(5),insId smallint, vin varchar(50),insExprydate smalldatetime,svcTypeId smallint,kms smallint,billSrcId int default 0,crEmpId smallint,wsEmpId smallint,chkdEmpId smallint,statusId smallint,statusDate smalldatetime,cyUserId smallint,lmyUserId smallint,datetimeId int,remarks varchar(400));create table vehicles(vehicleId int identity,engineNo varchar(40),chasisNo varchar(40),rcNo varchar(40) unique,modelId smallint,custId int,nextSvcDate smalldatetime,mobileNo varchar(15))";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();
                        // Lists job cards whose status id lies between the ids of two named
                        // statuses, inclusive. Vehicle, customer and model use inner joins, so a
                        // job card missing any of them is left out. Place, status, service type,
                        // sponsor company and the three employees are optional. Phone/Mob shows
                        // the vehicle's mobileNo unless it is 'NA', otherwise the customer's
                        // phone. Dates use style 103, dd/mm/yyyy.
                        str = "CREATE proc get_jobcard_list_between_status(@pStatus1 varchar(40),@pStatus2 varchar(40))as declare @pStatusId1 smallint;set @pStatusId1=(select statusId from serviceStatus where fstatus=@pStatus1) declare @pStatusId2 smallint;set @pStatusId2=(select statusId from serviceStatus where fstatus=@pStatus2) select 0 'S#', jc.srcId 'srcId',jc.jobCardNo 'Job Card No',v.rcNo 'Rc No',c.custNo,c.customer 'Customer name',st.fstatus 'Status', case when v.mobileNo<>'NA' then v.mobileNo else c.phone end 'Phone/Mob', sv.ftype 'Work Type',c.adress 'Customer Address',p.place 'Place',v.vehicleId 'vehicleId',c.accId,convert(varchar,jc.inDate,103) 'inDate', jc.intime,convert(varchar,jc.reqdDate,103) 'reqdDate',jc.reqdTime,convert(varchar,jc.outDate,103) 'outDate',jc.outTime, e.employeeNo 'crEmpNo',e.employee 'crEmployee',e2.employeeNo 'wsEmpNo',e2.employee 'wsEmployee', e3.employeeNo 'chkdEmpNo',e3.employee 'chkdEmployee',  v.engineNo 'engineNo',v.chasisNo 'chasisNo',vm.model 'model', convert(varchar,v.nextSvcDate,103) 'nextSvcDate',jc.vin 'vin',ic.companyName,convert(varchar,jc.insExprydate,103) 'insExprydate',  jc.kms 'kms',jc.remarks,jc.crEmpId,jc.wsEmpId,jc.chkdEmpId from vehiclejobCards jc join vehicles v on jc.vehicleId=v.vehicleId join customers c on v.custId=c.accId  join vehicleModels vm on v.modelId=vm.modelId left join places p on c.placeId=p.placeId  left join serviceStatus st on jc.statusid=st.statusId left join servicetypes sv on jc.svcTypeId=sv.svcTypeId  left join sponserCompanies ic on jc.insId=ic.companyId left join employees e on jc.crEmpId=e.employeeId    left join employees e2 on jc.wsEmpId=e2.employeeId left join employees e3 on jc.chkdEmpId=e3.employeeId where jc.statusid between @pStatusId1 and @pStatusId2";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();
                        // The status id is looked up by name. Only when @pBillSrcId is above 0 is
                        // the bill source id stored too, so the default 0 never clears an existing
                        // link.
                        str = "create proc update_vehiclejobCards_status(@pSrcId int,@pStatus varchar(50),@pBillSrcId int=0)as declare @pStatusId smallint;set @pStatusId=(select statusId from serviceStatus where fstatus=@pStatus) if @pBillSrcId>0   begin update vehiclejobCards set statusId=@pStatusId,billSrcId=@pBillSrcId where srcId=@pSrcId end else  begin update vehiclejobCards set statusId=@pStatusId where srcId=@pSrcId end";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();
                        // With @pAdd='Y' the procedure inserts a row; any other value updates the
                        // row with @pSrcId. Status, service type and sponsor company arrive as
                        // names and become ids, and a name with no match gives NULL. On insert,
                        // both cyUserId and lmyUserId receive @pLmyUserId.
                        str = "CREATE proc add_edit_vehiclejobCards(@pSrcId int,@pJobCardNo varchar(50),@pVehicleId int,@pInDate smalldatetime, @pInTime varchar(5),@pReqdDate smalldatetime,@pReqdTime float,@pOutDate smalldatetime,@pOutTime varchar(5), @pInsCo Varchar(100),@pInsExprydate smalldatetime,@pVin varchar(50),@pSvcType varchar(70),@pKms smallint, @pCrEmpId smallint,@pWsEmpId smallint,@pChkdEmpId smallint,@pStatus varchar(50),@pStatusDate smalldatetime, @pLmyUserId smallint,@pLmyDateId int,@pRemarks varchar(400), @pAdd char(1))AS declare @pStatusId smallint;set @pStatusId=(select statusId from serviceStatus where fstatus=@pStatus) declare @pSvcTypeId smallint;set @pSvcTypeId=(select svcTypeId from servicetypes where ftype=@pSvcType) declare @pInsId smallint; set @pInsId=(select companyId from sponserCompanies where companyName=@pInsCo) if @pAdd='Y' insert into vehiclejobCards(jobCardNo,vehicleId,indate,intime,reqddate,reqdtime,outdate,outtime,svcTypeId,insId,vin, insExprydate,kms,crEmpId,wsEmpId,chkdEmpId,statusId,statusdate,cyUserId,lmyUserId,datetimeId,remarks) values(@pJobCardNo,@pVehicleId,@pInDate,@pIntime,@pReqdDate,@pReqdTime,@pOutdate,@pOuttime,@pSvcTypeId,@pInsId,@pVin, @pInsExprydate,@pKms,@pCrEmpId,@pWsEmpId,@pChkdEmpId,@pStatusId, @pStatusdate,@pLmyUserId,@pLmyUserId, @pLmyDateId,@pRemarks) else  update vehiclejobCards set vehicleId=@pVehicleId,indate=@pInDate,intime=@pIntime,reqddate=@pReqdDate,reqdTime=@preqdTime, outdate=@pOutdate,outtime=@pOuttime,svcTypeId=@pSvcTypeId,insId=@pInsId,vin=@pVin,insExprydate=@pInsExprydate,kms=@pKms, crEmpId=@pCrEmpId,wsEmpId=@pWsEmpId,chkdEmpId=@pChkdEmpId,statusId=@pStatusId,statusdate=@pStatusdate, lmyUserId=@pLmyUserId,datetimeId=@pLmyDateId,remarks=@pRemarks where srcId=@pSrcId ";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();
                
                        // The marker goes in last, so a failure in any earlier statement rolls it
                        // back with the rest.
                        str = "INSERT INTO registryTable VALUES('svcVehicleMgmnt20','0')";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();
                        
                        myTransSvc.Commit();
                    }
                    catch (Exception e1)
                    {
                        myTransSvc.Rollback();
                        msg = "Q" + e1.Message.ToString();
                        str = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.CommandText = str;
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.AddWithValue("@pErrMsg", e1.ToString().Replace("'", ""));
                        cmdT.ExecuteNonQuery();
                        cmdT.Parameters.Clear();
                        return msg;
                    }
                }
                //---check if registry doesnot contain svcVehicleMgmnt20 ---

                //---check if registry doesnot contain registryTable in list --when field not present create 1st
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='showCustTinSeperate7'") == "0")
                {
                    //create field if not
                    if (fieldExists("itemsMaster", "inStock")==false)
                    { 
                        // The column is added before the transaction begins, and errors are
                        // swallowed, so a failed add does not stop the step. The update below then
                        // fails on the missing column, and that failure is logged. The add is
                        // skipped when fieldExists reports the column present.
                        try
                        {
                            // The default 'Y' applies only to rows inserted later. Existing rows
                            // get NULL, which the update below replaces.
                            str = "alter table itemsMaster ADD inStock char(1) default 'Y'";
                            cmdT.CommandText = str;
                            cmdT.ExecuteNonQuery();
                        }
                        catch (Exception)
                        {
                        }
                    }
                    //---create field if not
                    myTransSvc = DbModule.con.BeginTransaction();
                    cmdT.Transaction = myTransSvc;
                    try
                    {
                        // Every existing item is set to 'Y', and the marker is written in the same
                        // transaction.
                        str = "update itemsMaster set instock='Y';INSERT INTO registryTable VALUES('showCustTinSeperate7','0')";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();
                        myTransSvc.Commit();
                    }
                    catch (Exception e1)
                    {
                        myTransSvc.Rollback();
                        msg = "Q" + e1.Message.ToString();
                        str = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.CommandText = str;
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.AddWithValue("@pErrMsg", e1.ToString().Replace("'", ""));
                        cmdT.ExecuteNonQuery();
                        cmdT.Parameters.Clear();
                        return msg;
                    }
                }
                //---check if registry doesnot contain registryTable in list --when field not present create 1st

                //---check if registry doesnot contain registryTable in list 
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='okButtonCaption'") == "0")
                    {
                        // Sets showPartNo to '0', adds productListOnEnterkey as '1', and writes
                        // the okButtonCaption marker last. No transaction wraps this batch, so a
                        // failure goes straight to the outer catch.
                        str = "update registryTable set entryvalue='0' WHERE fentry = 'showPartNo';INSERT INTO registrytable values('productListOnEnterkey','1');INSERT INTO registryTable VALUES('okButtonCaption','OK')";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();
                    }
                //---check if registry doesnot contain registryTable in list 

                //---check if registry doesnot contain registryTable in list 
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='xtraProdNoEnabled'") == "0")
                    {
                        // The key doubles as the marker, so a single insert with value '0'
                        // completes the step.
                        str = "INSERT INTO registrytable values('xtraProdNoEnabled','0');";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();
                    }
                //---check if registry doesnot contain registryTable in list 

                //---check if registry doesnot contain registryTable in list 
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='grandTotalFont'") == "0")
                    {
                        // Same pattern: the key is the marker, and its value is a font name stored
                        // as text.
                        str = "INSERT INTO registrytable values('grandTotalFont','Bauhaus 93');";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();
                    }
                //---check if registry doesnot contain registryTable in list 
                
                //---check if registry doesnot contain registryTable in list -- delete chances when in sales return 
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='deleteSalesReturnOK'") == "0")
                {
                    myTransSvc = DbModule.con.BeginTransaction();
                    cmdT.Transaction = myTransSvc;
                    try {
                        // Dropping and re-adding btypeId discards its stored values and gives the
                        // column a default of 1. The add is sent as a separate batch after the
                        // drop.
                        str = "ALTER TABLE salesreturnSub drop column btypeId";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();
                        // The default covers only later inserts, so the batch below sets every
                        // existing return row to 1.
                        str = "ALTER TABLE salesreturnSub ADD btypeId smallint default 1;";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();
                        // Inserts five companytablesms rows with type 6 and rewrites the three
                        // debitNote lines of registryTable. It then resets salesReturnSub.btypeId
                        // to 1 and writes the marker last.
                        str = "insert into companytablesms values('SMSUserIdCap','uname',6);insert into companytablesms values('SMSPwdCap','pwd',6);insert into companytablesms values('senderIdCap','senderId',6);insert into companytablesms values('toCap','to',6);insert into companytablesms values('msgCap','msg',6);update registryTable set entryvalue='This is to certify that, we have Credited your account with the Value of Goods Returned as per the details given below.' WHERE fentry = 'debitNoteLine1';update registryTable set entryvalue='Further certify that, we have not issued Credit Notes before in respect of the same transaction(s).' WHERE fentry = 'debitNoteLine2';update registryTable set entryvalue='NA' WHERE fentry = 'debitNoteLine3';update salesReturnSub set btypeId=1;INSERT INTO registryTable VALUES('deleteSalesReturnOK','1')";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();

                        myTransSvc.Commit();
                    }
                    catch (Exception e1)
                    {
                        myTransSvc.Rollback();
                        msg = "Q" + e1.Message.ToString();
                        str = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.CommandText = str;
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.AddWithValue("@pErrMsg", e1.ToString().Replace("'", ""));
                        cmdT.ExecuteNonQuery();
                        cmdT.Parameters.Clear();
                        return msg;
                    }
                }
                //---check if registry doesnot contain registryTable in list -- delete chances when in sales return

                //---check if registry doesnot contain registryTable in list -- show item not attached to barcode
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='noStartIsBarcodeInNameSearch'") == "0")
                {
                    myTransSvc = DbModule.con.BeginTransaction();
                    cmdT.Transaction = myTransSvc;
                    try {
                        // This repeats the first step's recalculation inside this step's
                        // transaction. Each group's lastItemId becomes its highest itemsMaster
                        // itemId, and groups without items are untouched.
                        str = "update ig set lastItemId=im.itemId from itemsGroup ig join (select igId,max(itemId) 'itemId' from itemsmaster group by igId)im on ig.igId=im.igId";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();

                        str = "INSERT INTO registryTable VALUES('noStartIsBarcodeInNameSearch','0')";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();

                        myTransSvc.Commit();
                    }
                    catch (Exception e1)
                    {
                        myTransSvc.Rollback();
                        msg = "Q" + e1.Message.ToString();
                        str = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.CommandText = str;
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.AddWithValue("@pErrMsg", e1.ToString().Replace("'", ""));
                        cmdT.ExecuteNonQuery();
                        cmdT.Parameters.Clear();
                        return msg;
                    }
                }
                //---check if registry doesnot contain registryTable in list -- show item not attached to barcode

                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='dfVatReportMailId'") == "0")
                {
                    myTransSvc = DbModule.con.BeginTransaction();
                    cmdT.Transaction = myTransSvc;
                    try
                    {
                        // Here the marker is inserted first and a second setting after it. Both
                        // are inside the transaction, so a failure on the second also rolls back
                        // the marker.
                        str = "INSERT INTO registrytable values('dfVatReportMailId','contact@vendor.example');INSERT INTO registrytable values('taxRateWef','2017-07-01')";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();

                        myTransSvc.Commit();
                    }
                    catch (Exception e1)
                    {
                        myTransSvc.Rollback();
                        msg = "Q" + e1.Message.ToString();
                        str = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.CommandText = str;
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.AddWithValue("@pErrMsg", e1.ToString().Replace("'", ""));
                        cmdT.ExecuteNonQuery();
                        cmdT.Parameters.Clear();
                        return msg;
                    }
                }

                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='printResultItemOnlyLab'") == "0")
                {
                    myTransSvc = DbModule.con.BeginTransaction();
                    cmdT.Transaction = myTransSvc;
                    try
                    {
                        // The procedure formats fees by @pDc. The default 2 gives two decimals and
                        // any other value gives three, so an opFee of 12.5 becomes '12.50' or
                        // '12.500'.
                        str = "ALTER PROC select_testGroup_all(@pDc tinyint=2) AS SELECT 0 'S#',tgId, testGroup,case when @pDc=2 then convert(varchar,CAST(opFee AS DECIMAL(12,2))) else convert(varchar,CAST(opFee AS DECIMAL(12,3))) end 'OP Fee', case when @pDc=2 then convert(varchar,CAST(ipFee AS DECIMAL(12,2))) else convert(varchar,CAST(ipFee AS DECIMAL(12,3))) end 'IP Fee' FROM labTestGroupMaster ORDER BY testGroup";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();
                        // Removes menubar rows with displayOrder 10550 and writes the marker with
                        // value '1'.
                        str = "delete FROM MENUBAR where displayOrder in(10550);INSERT INTO registrytable values('printResultItemOnlyLab','1')";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();

                        myTransSvc.Commit();
                    }
                    catch (Exception e1)
                    {
                        myTransSvc.Rollback();
                        msg = "Q" + e1.Message.ToString();
                        str = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.CommandText = str;
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.AddWithValue("@pErrMsg", e1.ToString().Replace("'", ""));
                        cmdT.ExecuteNonQuery();
                        cmdT.Parameters.Clear();
                        return msg;
                    }
                }

                //----------sms in master sub
                if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='checkRateMRPConflict'") == "0")
                {
                    myTransSvc = DbModule.con.BeginTransaction();
                    cmdT.Transaction = myTransSvc;
                    try
                    {
                        // Discount columns are added to four tables in one batch and filled in the
                        // next, because new columns cannot be referenced in the batch that adds
                        // them.
                        str = "alter table commodities add discount float,discountM float;alter table itemsGroup add discountM float;alter table itemsMaster add discountM float;alter table itemsSub add discountM float";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();
                        // Existing rows get 0 in place of the NULL the new columns start with.
                        str = "update commodities set discount=0,discountM=0;update itemsGroup set discount=0,discountM=0;update itemsMaster set discountM=0;update itemsSub set discountM=0";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();
                        // When @pCyId is 0, the procedure inserts a commodity and selects
                        // @@IDENTITY if exactly one row was added, else -1. Any other id updates
                        // that commodity and selects the same id back. Both discount parameters
                        // default to 0.
                        str = "ALTER PROC add_edit_commodity(@pCyId smallint,@pCommodity VARCHAR(50),@pCode VARCHAR(3), @pProfit float,@pCcMust char(1),@pInventory char(1),@pDiscount float=0,@pDiscountM float=0) AS if @pCyId=0 begin  INSERT INTO commodities(commodity,code,profit,ccMust,inventory,discount,discountM)      VALUES(@pCommodity,@pCode,@pProfit,@pCcMust,@pInventory,@pDiscount,@pDiscountM) IF @@ROWCOUNT=1 SELECT @@IDENTITY ELSE SELECT -1 end else begin  UPDATE commodities SET commodity=@pCommodity,code=@pCode,profit=@pProfit,ccMust=@pCcMust,        inventory=@pInventory,discount=@pDiscount,discountM=@pDiscountM WHERE cyId=@pCyId SELECT @pCyId end";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();
                        // @pInventory 'A' returns every commodity; any other value filters on the
                        // inventory column. Both branches now return Discount and DiscountM.
                        str = "ALTER PROC select_Commodities_All(@pInventory char(1)) AS if @pInventory='A'  SELECT 0 'S#',cyId,code 'Code',commodity 'Commodity',profit,ccMust 'Catelog',Inventory,Discount,DiscountM  FROM commodities order by code else SELECT 0 'S#',cyId,code 'Code',commodity 'Commodity',profit,ccMust 'Catelog',Inventory,Discount,DiscountM FROM commodities where inventory=@pInventory order by code";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();
                        // The drop sits inside EXEC behind an IF EXISTS check, so this batch runs
                        // whether or not the procedure exists. The CREATE then goes in its own
                        // batch.
                        str = "IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.ROUTINES WHERE ROUTINE_NAME='add_edit_smsMaster_smsSub' AND ROUTINE_SCHEMA='dbo' AND ROUTINE_TYPE='PROCEDURE') BEGIN  EXEC ('DROP PROCEDURE add_edit_smsMaster_smsSub') END";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();
                        // The procedure resolves smsId from the service name and inserts a
                        // smsMaster row. It takes max(smId) as that row's id and inserts the
                        // matching smsSub row. The caller's @pSmId value is replaced by that max.
                        str = "create proc add_edit_smsMaster_smsSub(@pSmId int=0,@pSms varchar(200),@pDate smalldatetime,@pRemarks varchar(200)='NA',@pLmyUserid smallint,@pLmyDateId int,@pTypeId smallint=1,@pId int=0) as DECLARE @pSmsId smallint;set @pSmsId=(select smsId from smservices where sms=@pSms) insert into smsMaster(smsId,fdate,remarks,lmyUserid,lmyDateId,typeId)  values(@pSmsId,@pDate,@pRemarks,@pLmyUserid,@pLmyDateId,@pTypeId) set @pSmId=(select max(smId) from smsMaster) insert into smsSub(smId,fid) values(@pSmId,@pId)";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();

                        // The marker is the last statement of the step, so it commits only
                        // together with the column, procedure and data changes above.
                        str = "INSERT INTO registrytable values('checkRateMRPConflict','0')";
                        cmdT.CommandText = str;
                        cmdT.ExecuteNonQuery();

                        myTransSvc.Commit();
                    }
                    catch (Exception e1)
                    {
                        myTransSvc.Rollback();
                        msg = "Q" + e1.Message.ToString();
                        str = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                        cmdT.CommandText = str;
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.AddWithValue("@pErrMsg", e1.ToString().Replace("'", ""));
                        cmdT.ExecuteNonQuery();
                        cmdT.Parameters.Clear();
                        return msg;
                    }
                }
                //----------sms in master sub
            }
            catch (Exception ex)
            {
                // This catch also receives exceptions thrown while an inner handler writes its log
                // row. msg is then replaced by that later message.
                msg = "Q" + ex.Message.ToString();
            }
            // This is reached when every pending step ran, when none was pending, or after the
            // outer catch recorded an error in msg.
            return msg;
        }
    }
}
