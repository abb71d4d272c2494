/*
 * Applies a fixed sequence of one-time database upgrades, each run only when the caller passes an
 * empty string for that step's registry marker. Each step sends batches of SQL through the shared
 * command cmdT on DbModule.con, and the step's last statement inserts its marker into
 * registrytable. In most steps that marker is written in the same transaction as the step's
 * changes, so either both land or neither does. A failing transactional step rolls back, logs the
 * exception to configureDatabaseErrMsg and returns "Q" plus the message at once, so no later step
 * runs. Two steps have no transaction and only show a message box on error. The order matters
 * because later steps use tables that earlier steps create, such as itemCessRate.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Net.Mail;
using System.Management;

namespace Welsaren
{
    public static partial class DbModule3
    {

        /// <summary>
        /// Each argument is the current registry value of one step's marker: an empty string runs
        /// that step, and any other value, even "0", skips it. Returns "Y" when nothing failed,
        /// otherwise "Q" followed by the first exception message.
        /// </summary>
        public static string configureDatabase39(string menuExpansionNdx,
                                                 string rentLeaseQtyOK,
                                                 string rentLeaseQtyOK2,
                                                 string eyePhotoHeight,
                                                 string salesmasterB2bOK,
                                                 string barCodeRateType,
                                                 string bar2NextLineGap,
                                                 string changeTaxInPurchase,
                                                 string mfgWidthSales,
                                                 string routeInCoTableSms)
        { 
            
            // retvalue stays "Y" unless a catch block replaces it; qry holds each SQL batch before
            // it is assigned to cmdT.
            string retvalue = "Y",qry="",tbl="";
            try
            {
                // A new command bound to the shared connection is stored in the static cmdT field
                // and reused by every step below, which only swap its CommandText and Transaction.
                cmdT = new SqlCommand();
                cmdT.Connection = DbModule.con;
                // tbl is "dbo." when DbModule.online is set and empty otherwise; only some CREATE
                // and DROP statements use it, and the rest name tables without a schema.
                tbl=(DbModule.online)?"dbo.":"";

                // One variable is reused for each step's transaction; each step begins, commits or
                // rolls back its own.
                SqlTransaction SqlTran;
                if (menuExpansionNdx.Equals(""))
                {
                    // ADO.NET refuses to run a command on a connection with a pending local
                    // transaction unless the command's Transaction points at it, so each step
                    // assigns it right after BeginTransaction.
                    SqlTran = DbModule.con.BeginTransaction();
                    cmdT.Transaction = SqlTran;
                    try 
                    { 
                    // Creates the rent tables in one batch: categories, items, stock with a unique
                    // code, issue headers keyed by (srcId, locationId) and issue lines. It then
                    // adds two 'Rent A Tool' menu entries to menubarParent.
                    qry = "create table rentcategory(catId smallint identity,fcategory varchar(50) unique,rentfor char(1))";
                    qry += "; create table rentitems(itemId smallint identity,fitem varchar(100) unique,rent float,"; 
                    qry += "remarks varchar(200),catId smallint)";
                    qry += "; create table rentitemsStock(stockId int identity,itemId smallint,code varchar(40) unique," ;
                    qry += "rent float,remarks varchar(200),fstatus char(1), locationId smallint) ";
                    qry += "; CREATE TABLE rentIssueMaster(srcId int,"; 
                    qry += "	entryNo varchar(40) unique,advance float,issueDate smalldatetime, "; 
                    qry += "	accId smallint,employeeId smallint,discount float default 0,expenses float default 0,"; 
                    qry += "	rounded float default 0,locationId smallint,";
                    qry += "	 account tinyint default 1,careOfId smallint default 1,issueTime float,";
                    qry += "	amount float default 0,payment float default 0, paymentDate smalldatetime default getdate(),"; 
                    qry += "	pmtSrcId int default 0,pmtEntryNo varchar(40) default 'NA',"; 
                    qry += "	lmyUserId smallint,lmyDateId int,"; 
                    qry += "	remarks varchar(200),"; 
                    qry += "	PRIMARY KEY(srcId,locationId)) ";
                    
                    qry += "; CREATE table rentIssueSub(srcId int,stockId int,returnDate smalldatetime default getdate(),"; 
                    qry += " returnTime float default 0,rent float default 0,qty float default 0,slNo smallint,"; 
                    qry += " fstatus char(1) default 'W') "; 
                    qry += "; insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,"; 
                    // formName packs several semicolon-separated values into one quoted column
                    // value.
                    qry += "menuBarId,typeId,permissionId) values('Rent A Tool','Category Master',11250,'Manage Rent Category/Items;"; 
                    qry += "RentCategoryMaster;6;menu',0,0,0,6) "; 
                    qry += "; insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,"; 
                    // The doubled ampersand is how a Windows Forms menu shows a literal '&', since
                    // a single one marks an access key.
                    qry += "toolbarId,menuBarId,typeId,permissionId) values('Rent A Tool','Issue & Returns',11255,'Issue && "; 
                    qry += "Return of Items;RentIssueMaster;6;menu',0,0,0,6) ";
                    cmdT.CommandText = qry;
                    cmdT.ExecuteNonQuery();
// CREATE or ALTER PROCEDURE must be the only statement in its SQL Server batch, so this runs as
// its own ExecuteNonQuery. The procedure returns the lowest displayorder in menubar for the given
// main menu.
qry = "ALTER proc get_menubar_displayOrder_on_mainMenu(@pMainMenu varchar(40)) as ";
qry += " select top 1 displayorder ";
qry += " from menubar where mainMenu=@pMainMenu order by displayorder";
cmdT.CommandText = qry;
cmdT.ExecuteNonQuery();

                    // Adds the 'rentIssueNo' row to locationsParent and renames the 'Customers'
                    // submenu to 'New Customer' in both menu tables. It then writes this step's
                    // marker before the commit.
                    qry = "insert into locationsParent values('rentIssueNo','R0',1,'RENT & LEASE ISSUE Ref No',1)";
                    qry += ";update menubarParent set submenua='New Customer' where  submenua='Customers'";
                    qry += ";update menubar set submenua='New Customer' where  submenua='Customers'";
                    qry += ";INSERT INTO registrytable values('menuExpansionNdx','0');";

                    cmdT.CommandText = qry;
                    cmdT.ExecuteNonQuery();
                    // One commit covers all three batches, so the marker exists only if the rent
                    // tables and menu rows were created too.
                    SqlTran.Commit();
                    }
                    catch (Exception ex)
                    {
                        // Rollback also discards the marker, so the step runs again on the next
                        // call. Single quotes are stripped from the exception text so it fits
                        // inside the quoted literal of the log insert.
                        SqlTran.Rollback();
                        retvalue = "Q" + ex.Message.ToString();
                        qry = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();
                        return retvalue;
                    }

                }  //if (menuExpansionNdx.Equals(""))

                // Rebuilds rentitemsStock and rentIssueSub so stock and issues track quantities,
                // and moves return data into a separate rentReturnSub table. The rebuild works by
                // copying into staging tables, dropping the old table, recreating it and copying
                // the rows back.
                if (rentLeaseQtyOK.Equals(""))
                {
                     SqlTran = DbModule.con.BeginTransaction();
                    cmdT.Transaction = SqlTran;
                    try
                    {
                        // The staging copy has no identity column, so existing stockId values are
                        // kept unchanged. New opstock and curstock columns start at 0 before the
                        // original table is dropped.
                        qry = "create table "+tbl+"rentitemsStock2(stockId int,itemId smallint,code varchar(40)," ; 
                        qry += "rent float,remarks varchar(200),fstatus char(1), locationId smallint,opstock smallint,"; 
                        qry += "curstock smallint); insert into rentitemsStock2(stockId,itemId,code,rent,remarks,fstatus,"; 
                        qry += "locationId,opstock,curstock)";
                        qry += "select stockId,itemId,code,rent,remarks,fstatus,locationId,0,0 from rentitemsStock;";
                        qry += "drop table rentitemsStock;";
                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();

                        // The new key is (code, locationId) instead of a unique code, so the same
                        // code can exist at different locations.
                        qry = "create table "+tbl+"rentitemsStock(stockId int identity,itemId smallint,code varchar(40),";
                        qry += "rent float,remarks varchar(200),fstatus char(1), locationId smallint,opstock smallint,";
                        qry += "curstock smallint,primary key(code,locationId))";
                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();

                        // IDENTITY_INSERT lets old stockId values be written back, so issue lines
                        // that refer to them still match. select * depends on the staging columns
                        // being in the same order as the insert list.
                        qry = "SET IDENTITY_INSERT rentitemsStock ON;";
                        qry += "insert into rentitemsStock(stockId,itemId,code,rent,remarks,fstatus,locationId,opstock,";
                        qry += "curstock) select * from rentitemsStock2";
                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();

                        // Reseeds the identity to the highest copied stockId, falling back to 1
                        // when the table is empty. For example, if the largest copied id is 57,
                        // the next generated stockId is 58 rather than colliding with a copied
                        // row.
                        qry = "SET IDENTITY_INSERT rentitemsStock Off;declare @pStockId smallint;set @pStockId=(select max(stockId) from rentitemsStock); if @pStockId is null set @pStockId=1 dbcc checkident('rentitemsStock', reseed, @pStockId)";
                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();

                        // rentReturnSub holds return rows with duration, returned quantity and the
                        // returning employee.
                        qry = "CREATE table "+tbl+"rentReturnSub(srcId int,stockId int,returnDate smalldatetime default getdate(),";
                        qry += "returnTime float default 0,rent float default 0,duration float default 0,rtnqty smallint default 0,rtnEmpId smallint default 0)"; 
                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();

                        qry = "CREATE table "+tbl+"rentIssueSub2(srcId int,stockId int,returnDate smalldatetime default getdate(),";
                        qry += "returnTime float default 0,rent float default 0,qty float default 0,slNo smallint,fstatus char(1)";
                        qry += " default 'W',rtnqty smallint default 0)"; 
                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();

                        // Every issue line is staged with rtnqty 0. Lines with fstatus 'U' also
                        // become return rows with rtnqty 1 and rtnEmpId 2, and their old qty value
                        // goes into duration.
                        qry = "insert into rentIssueSub2(srcId,stockId,returnDate,returnTime,rent,qty,slNo,fstatus,rtnqty) select";
                        qry += " srcId,stockId,returnDate,returnTime,rent,qty,slNo,fstatus,0 from rentIssueSub";
                        qry += ";insert into rentReturnSub(srcId,stockId,returnDate,returnTime,rent,duration,rtnqty,rtnEmpId)" ; 
                        qry += " select srcId,stockId,returnDate,returnTime,rent,qty,1,2 from rentIssueSub where fstatus='U'"; 
                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();

                        // rentIssueSub is recreated without the return columns; it now stores
                        // issue quantity, issuing employee and returned quantity.
                        qry = "drop table "+tbl+"rentIssueSub;CREATE table "+tbl+"rentIssueSub(srcId int,stockId int,slNo smallint,fstatus char(1) default 'W', ";
                        qry += "isuqty smallint,isuEmpId smallint,rtnqty smallint default 0);";
                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();

                        // Restores each line with isuqty 1 and isuEmpId 2. It then sets rtnQty to
                        // the sum of rentReturnSub quantities for the same (srcId, stockId); lines
                        // with no return rows keep the default 0. For example, two return rows of
                        // 1 for one pair give rtnQty 2.
                        qry = "insert into rentIssueSub(srcId,stockId,slNo,fstatus,isuqty,isuEmpId) select srcId,stockId,slNo,";
                        qry += "fstatus,1,2  from rentIssueSub2;";
                        qry += "update sb set sb.rtnQty=sb2.rtnQty  from rentIssueSub sb join ";
                        qry += "(select srcId,stockId,sum(rtnQty) 'rtnQty' from rentReturnSub group by srcId,stockId)sb2 ";
                        qry += "on sb.srcId=sb2.srcId and sb.stockId=sb2.stockId;";
                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();

                        // The staging tables are dropped and the marker written inside the same
                        // transaction, so a failure here leaves the old tables in place.
                        qry = "drop table "+tbl+"rentIssueSub2;drop table "+tbl+"rentitemsStock2;INSERT INTO registrytable values('rentLeaseQtyOK','0');";
                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();

                        SqlTran.Commit();
                    }
                    catch (Exception ex)
                    {
                        SqlTran.Rollback();
                        retvalue = "Q" + ex.Message.ToString();
                        qry = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();
                        return retvalue;
                    }
                }
                
                // Rebuilds itemsOpStock rows for every location other than 1 from itemsStock,
                // using the literals 1920 and 0 for the first and last columns.
                if (rentLeaseQtyOK2.Equals(""))
                {
                     SqlTran = DbModule.con.BeginTransaction();
                    cmdT.Transaction = SqlTran;
                    try
                    {
                        // Deleting first keeps a rerun from doubling the rows; location 1 is not
                        // touched.
                        qry = "delete from itemsOpStock where locationid>1;insert into itemsOpStock";
                        qry += " select 1920,itemId,igId,locationId,0 from itemsStock where locationid>1";
                        qry += "INSERT INTO registrytable values('rentLeaseQtyOK2','0');";

                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();
                        SqlTran.Commit();
                    }
                    catch (Exception ex)
                    {
                        SqlTran.Rollback();
                        retvalue = "Q" + ex.Message.ToString();
                        qry = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();
                        return retvalue;
                    }
                }
                
                // Adds patient and eye-examination tables, the duplicate-contact check procedure
                // and the related print settings.
                if (eyePhotoHeight.Equals(""))
                {
                     SqlTran = DbModule.con.BeginTransaction();
                    cmdT.Transaction = SqlTran;
                    try
                    {
                        // The procedure returns 'N' or a duplicate message. It checks the phone
                        // first and the mobile only if the phone passed, and 'NA' skips either
                        // check. When @pAdd is 'Y' it counts all patients; otherwise it excludes
                        // @pPatientNo, so a patient being edited never matches their own number.
                        // It runs alone because it is a procedure definition.
                        qry = "ALTER proc check_duplicate_phone_or_mobile_no_in_patients(@pPhoneNo varchar(15),@pMobileNo varchar(15),@pAdd char,@pPatientNo varchar(25)) as ";
                        qry += "declare @pEntries smallint, @pRetValue varchar(50); set @pRetValue='N' if @pPhoneNo<>'NA' BEGIN ";
                        qry += " 	if @pAdd='Y' ";
                        qry += " 	begin ";
                        qry += " 		set @pEntries=(select count(*) from patients where phoneNo=@pPhoneNo) ";
                        qry += " 		if @pEntries > 0 set @pRetValue='Duplicate Phone No: ' + @pPhoneNo  ";
                        qry += " 	end ";
                        qry += " 	else ";
                        qry += " 	begin ";
                        qry += " 		set @pEntries=(select count(*) from patients where phoneNo=@pPhoneNo and patientNo <> @pPatientNo) ";
                        qry += " 		if @pEntries > 0 set @pRetValue='Duplicate Phone No: ' + @pPhoneNo ";
                        qry += " 	end";
                        qry += "	 END ";
                        qry += " if @pMobileNo<>'NA' and @pRetValue='N' BEGIN ";
                        qry += " 	if @pAdd='Y' ";
                        qry += " 	begin ";
                        qry += " 		set @pEntries=(select count(*) from patients where mobileNo=@pMobileNo) ";
                        qry += " 		if @pEntries > 0 set @pRetValue='Duplicate Mobile No: ' + @pMobileNo ";
                        qry += " 	end ";
                        qry += " 	else ";
                        qry += " 	begin ";
                        qry += " 		set @pEntries=(select count(*) from patients where mobileNo=@pMobileNo and patientNo <> @pPatientNo) ";
                        qry += " 		if @pEntries > 0 set @pRetValue='Duplicate Mobile No: ' + @pMobileNo ";
                        qry += " 	end ";
                        qry += " END ";
                        qry += " SELECT @pRetValue";
                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();

                        // Creates the rhfactors lookup and registers it in both mastersParent and
                        // masters. It also creates patientSub, patientEyeSub keyed by (patientId,
                        // re) and patientEyeSub2, with one row per patient.
                        qry = "create table rhfactors(rhfId smallint identity,rhfactor varchar(50) unique)";

                        qry += "; insert into mastersParent(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,";
                        qry += "editmin,deletemin,caption1) values('BLOOD RH FACTOR','rhfactorS','rhfId','rhfactor',50,";
                        qry += "'patientSub',1,1,'BLOOD RH FACTOR [Ex., Own Compny Name]')";

                        qry += "; insert into masters(discription,tablename,keyfield,mainfield,fieldsize,";
                        qry += "foreigntable,editmin,deletemin,caption1) values('BLOOD RH FACTOR',";
                        qry += "'rhfactorS','rhfId','rhfactor',50,'patientSub',1,1,'BLOOD RH FACTOR [Ex., Own Compny Name]')";

                        qry += "; CREATE TABLE patientSub(patientId int primary key,adress2 varchar(200),";
                        qry += "idMark varchar(200),idMark2 varchar(200),rhfId smallint)";

                        qry += "; CREATE TABLE patientEyeSub(patientId int,re char(1),unaided varchar(40),";
                        qry += "corrected varchar(40),sph varchar(40),";
                        qry += "cyl varchar(40),axis varchar(40),binocular varchar(40),primary key(patientId,re))";

                        qry += "; CREATE TABLE patientEyeSub2(patientId int primary key,nightblid varchar(60),";
                        qry += "squint varchar(60),fieldhoz varchar(60),";
                        qry += "fieldver varchar(60),funduz varchar(60),funduzLe varchar(60),funduzRe varchar(60),";
                        qry += "anyother varchar(100),fit char(1),reason char(1))";

                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();

                        // Adds the acuity column and seeds five print and photo settings; the
                        // eyePhotoHeight row, value '145', is also this step's marker.
                        qry = "alter table patientSub add acuity varchar(40);";
                        qry += "INSERT INTO registrytable values('printHiphenInBlankColm','1');";
                        qry += "INSERT INTO registrytable values('eyePhotoHeight','145');";
                        qry += "INSERT INTO registrytable values('printEyeFitOnly','0');";
                        qry += "INSERT INTO registrytable values('printEyeAgeRightAlign','1');";
                        qry += "INSERT INTO registrytable values('eyePhotoWidth','145');";

                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();

                        SqlTran.Commit();

                    }
                    catch (Exception ex)
                    {
                        SqlTran.Rollback();
                        retvalue = "Q" + ex.Message.ToString();
                        qry = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();
                        return retvalue;
                    }
                }
                
                // Adds cess columns and the itemCessRate table, marks existing sales rows as
                // non-B2B and uncessed, and points the Hospital Settings menu at its form.
                if (salesmasterB2bOK.Equals(""))
                {
                    // patientNoFit4Sorting is inserted only when the count returned as a string is
                    // "0". This insert runs before the transaction begins, so it stays even if the
                    // rest of the step rolls back.
                    if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='patientNoFit4Sorting'") == "0")
                    {
                        qry = "INSERT INTO registrytable values('patientNoFit4Sorting','0');";
                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();
                    }

                     SqlTran = DbModule.con.BeginTransaction();
                    cmdT.Transaction = SqlTran;
                    try
                    {
                        // Updates the menu row at displayOrder 12440 in both menu tables, creates
                        // itemCessRate keyed by (igId, wef), and adds b2b, cessed, cessRate and
                        // cessRs to the sales tables.
                        qry = "update menubar set formName='Hospital Settings;HospitalSettings;9;menu',permissionId=9 where displayOrder=12440;update menubarParent set formName='Hospital Settings;HospitalSettings;9;menu',permissionId=9 where displayOrder=12440;";
                        qry += "create table "+tbl+"itemCessRate(igId int,rate float,wef smalldatetime,primary key(igId,wef));";
                        qry += "alter table salesmaster add b2b char(1),cessed char(1);";
                        qry += "alter table salesReturnMaster add cessed char(1);";
                        qry += "alter table salesSub add cessRate float,cessRs float;";
                        qry += "alter table salesReturnSub add cessRate float,cessRs float;";

                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();

                        // SQL Server compiles a whole batch before running it, so the columns
                        // added above can only be filled in a later batch like this one. distinct
                        // gives one rate-1 row per item group, matching the (igId, wef) key.
                        qry = "insert into itemCessRate select distinct igId,1,'2019-08-01' from itemsgroup;";
                        qry += "update salesmaster set b2b='N',cessed='N';";
                        qry += "update salesReturnMaster set cessed='N';";
                        qry += "update salesSub set cessRate=0,cessRs=0;";
                        qry += "update salesReturnSub set cessRate=0,cessRs=0;";
                        qry += "INSERT INTO registrytable values('salesmasterB2bOK','1');";
                        qry += "INSERT INTO registrytable values('printWatermark','0');";
                        qry += "INSERT INTO registrytable values('strikeoutMedCertificate','1');";
                        qry += "INSERT INTO registrytable values('collectCess','0')";

                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();
                        SqlTran.Commit();
                    }
                    catch (Exception ex)
                    {
                        SqlTran.Rollback();
                        retvalue = "Q" + ex.Message.ToString();
                        qry = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();
                        return retvalue;
                    }
                }
                
                // Writes only the marker, with no transaction. A failure shows a message box and
                // leaves retvalue as "Y", so later steps still run.
                if (barCodeRateType.Equals(""))
                {  
                    try
                    {
                    
                        qry = "INSERT INTO registrytable values('barCodeRateType','1')";
                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                }
                
                // Recalculates cess rates from tax schedules and seeds the barcode label settings.
                if (bar2NextLineGap.Equals(""))
                {
                     SqlTran = DbModule.con.BeginTransaction();
                    cmdT.Transaction = SqlTran;
                    try
                    {
                        // Resets every cess rate to 0, then sets it to 1 for item groups whose
                        // latest schedules row has salesTax above 5. The latest row is found by
                        // matching the "igId:date" text, with the date in style 103, against each
                        // group's max(wef). For example, group 7 whose newest schedule has
                        // salesTax 12 gets rate 1.
                        qry = "update itemCessRate set rate=0;";
                        qry += "update cs set rate=1 from itemCessRate cs join ";
                        qry += "(select igId,salesTax from schedulesWef wf join schedules sh on wf.scheduleId=sh.scheduleId  ";
                        qry += "WHERE   convert(varchar,wf.IgId)+':'+convert(varchar,wef,103) in ";
                        qry += "(select convert(varchar,IgId)+':'+convert(varchar,max(wef),103) from scheduleswef group by igId))ig ";
                        qry += "on cs.igId=ig.igId where ig.salesTax>5 ";

                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();

                        // Fifteen label and font settings go in alongside the marker; the marker
                        // value '1' is written last, in the same transaction.
                        qry = "INSERT INTO registrytable values('barUseLabelSize','1');";
                        qry += "INSERT INTO registrytable values('barLabelSize','100,25');";
                        qry += "INSERT INTO registrytable values('barLabelGap','0,0');";
                        qry += "INSERT INTO registrytable values('barProdFont','2');";
                        qry += "INSERT INTO registrytable values('barCoFont','2');";
                        qry += "INSERT INTO registrytable values('1stLine2BarGap','20');";
                        qry += "INSERT INTO registrytable values('barPrintMfgExp','0');";
                        qry += "INSERT INTO registrytable values('barMfgDate','10/10/2015');";
                        qry += "INSERT INTO registrytable values('barExpDate','30/10/2015');";
                        qry += "INSERT INTO registrytable values('barPrintFudSafety','0');";
                        qry += "INSERT INTO registrytable values('barFudSafetyNo','FSSAI:xxxxxxx');";
                        qry += "INSERT INTO registrytable values('bar3rLineFont','1');";
                        qry += "INSERT INTO registrytable values('bar3rLineHeight','10');";
                        qry += "INSERT INTO registrytable values('bar3rLineWidth','10');";
                        qry += "INSERT INTO registrytable values('bar3rd4thLineGap','20');";
                        qry += "INSERT INTO registrytable values('bar2NextLineGap','1')";

                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();
                        SqlTran.Commit();
                    }
                    catch (Exception ex)
                    {
                        SqlTran.Rollback();
                        retvalue = "Q" + ex.Message.ToString();
                        qry = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();
                        return retvalue;
                    }
                }

                // Seeds token and part-number captions when absent, then adds bank-detail text and
                // two purchase settings.
                if (changeTaxInPurchase.Equals(""))
                {
                    // Only partNoCaption is checked, and the four inserts run outside the
                    // transaction, so they stay even if the transactional part below fails.
                    if (DbModule.getSingleFieldT("registryTable", "COUNT(*) 'entries'", "fentry='partNoCaption'") == "0")
                    {
                        qry = "INSERT INTO registrytable values('tokenProdName','Mix Vegetables');";
                        qry += "INSERT INTO registrytable values('tokenProdPrice','70.00');";
                        qry += "INSERT INTO registrytable values('tokenDateInDigit','0');";
                        qry += "INSERT INTO registrytable values('partNoCaption','Part No')";

                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();
                    }

                     SqlTran = DbModule.con.BeginTransaction();
                    cmdT.Transaction = SqlTran;
                    try
                    {
                        qry = "insert into companytable values('bankDetails','A/c No:xxxxxxxxxxxxx  Bank:SBI,Kollam Main,  IFSC:SBIN0070054');";
                        qry += "INSERT INTO registrytable values('sRateFromPurchaseAlert','0');";
                        qry += "INSERT INTO registrytable values('changeTaxInPurchase','0')";

                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();
                        SqlTran.Commit();
                    }
                    catch (Exception ex)
                    {
                        SqlTran.Rollback();
                        retvalue = "Q" + ex.Message.ToString();
                        qry = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();
                        return retvalue;
                    }
                }

                // Adds sales print settings and backfills null sales columns.
                if (mfgWidthSales.Equals(""))
                {
                     SqlTran = DbModule.con.BeginTransaction();
                    cmdT.Transaction = SqlTran;
                    try
                    { 
                        qry = "update registrytable set fentry='showDiscountSales' where fentry='showDiscountSales';";
                        // Sales rows and lines whose b2b or prLc is still null get the same
                        // defaults the cess step gave to rows that existed then.
                        qry += "update salesmaster set b2b='N',cessed='N' where b2b is null;";
                        qry += "update salesSub set prLc=0,cessrate=0,cessRs=0 where prLc is null;";
                        qry += "INSERT INTO registrytable values('savedAfterPaidBalance','0');";
                        qry += "INSERT INTO registrytable values('printedByCaption','Clerk');";
                        qry += "INSERT INTO registrytable values('batchAfterParticulars','0');";
                        qry += "INSERT INTO registrytable values('mfgWidthSales','3');";
                        qry += "INSERT INTO registrytable values('showVerticalLine','0');";
                        qry += "INSERT INTO registrytable values('changeCategoryLessFromMrp','0');";

                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();
                        SqlTran.Commit();
                    }
                    catch (Exception ex)
                    {
                        SqlTran.Rollback();
                        retvalue = "Q" + ex.Message.ToString();
                        qry = "INSERT INTO configureDatabaseErrMsg values(1,'" + ex.ToString().Replace("'", "") + "')";
                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();
                        return retvalue;
                    }
                }

                // The last step has no transaction: all statements go in one batch, and an error
                // only shows a message box and leaves retvalue unchanged.
                if (routeInCoTableSms.Equals(""))
                {
                    try
                    {
                        // Adds three companytablesms rows, each with 14 in its third column. It
                        // also adds permission 856 to permissionssParent and then copies it into
                        // permissionss.
                        qry = "insert into companytablesms values('route','T',14);";
                        qry += "insert into companytablesms values('routeCap','route',14);";
                        qry += "insert into companytablesms values('countryCode','NA',14);";
                        qry += "insert into permissionssParent values(856,'View Purchase Rate','Allow to View Purchase Rate OR Landing Cost [L/c]');";
                        qry += "insert into permissionss select * from permissionssParent where permissionId=856;";
                        qry += "update registrytable set fentry='showDiscountSales' where fentry='showDiscountSales';";
                        // Replaces the text of the two invoice declaration lines.
                        qry += "update registrytable set entryvalue='We declare that this Invoice shows the actual Price of the Goods described' where fentry='declarationLine1M';";
                        qry += "update registrytable set entryvalue='and that all particulars are true and correct as per Our belief' where fentry='declarationLine2M';";
                        qry += "INSERT INTO registrytable values('routeInCoTableSms','1');";

                        cmdT.CommandText = qry;
                        cmdT.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                }
                
            }
            catch (Exception ex)
            {
                // retvalue is kept if it already holds "Q"; that happens when an inner catch set
                // it and then its error-log insert threw, so the first failure is the one
                // reported.
                MessageBox.Show(ex.Message.ToString());
                if (retvalue == "Y")
                    retvalue = "Q" + ex.Message.ToString();
            }
            // Reached with "Y" when every requested step succeeded or only a message-box step
            // failed, or with "Q…" from the outer catch.
            return retvalue;
        }


        
    }
}
