/*
 * Upgrades the open SQL Server database by one schema level, running each conditional step only
 * when its marker row is missing. A first block outside any transaction creates the purposes table
 * and drops contents.IgId, showing any error without stopping. One UNION query then reads all
 * marker rows at once into local string flags. After that, a single transaction runs each unmarked
 * step, recreates or alters a set of stored procedures and records regTableEntry as the final
 * marker. Each statement shown here runs through the shared command cmdT, whose CommandText every
 * step overwrites before executing. A failure inside the transaction rolls everything back, logs
 * the error to configureDatabaseErrMsg and returns "Q" plus the message.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ExcelLibrary;
using ExcelLibrary.SpreadSheet;
namespace Welsaren
{
    public static partial class DbModule3
    {
        /// <summary>
        /// Brings the open database up to this schema level. Returns "Y" when the transactional
        /// part commits, even when the first part outside it failed and was only shown to the
        /// user. Returns "Q" plus the error message when the transactional part fails and is
        /// rolled back, or when the marker read or the transaction's begin fails. regTableEntry is
        /// stored last as a registry key with value '1'.
        /// </summary>
        public static string configureDatabase48(string regTableEntry)
        {
            // onlineDbo is "dbo." when DbModule.online is true and empty otherwise. It is prefixed
            // to the names in the CREATE statements and passed to checkAndRemoveProc, while three
            // of the ALTER PROC statements further down use bare names.
            string onlineDbo = (DbModule.online == true ? "dbo." : "");
            // r starts as success and is overwritten with "Q" plus a message only in the two catch
            // blocks; the outer catch leaves a value the inner catch already set alone.
            string r = "Y";
            // Every step reuses cmdText and assigns it a fresh string, except the roomstay2OK
            // step, which clears it and then appends to it.
            string cmdText = "";

            // trans1 is assigned by BeginTransaction just before the inner try opens, so the inner
            // catch that rolls it back never sees it null.
            SqlTransaction trans1 = null;

            // Each flag below stays "" until the marker query returns a row whose first column
            // equals its name, and then becomes "Y"; "" means the matching step still has to run.
            string printCompany2InQRCode = "";
            // du is set when accounts holds any accId more than once.
            string du = "";
            string duplicateAcSecured = "";
            string mrpInSalesSub = "";
            string finYearBeginDay = "";
            string roomstay2OK = "";
            string auditorium = "";
            string orderAdvReceived = "";
            string opticalShop = "";
            string custTradeDisc = "";
            string paymentAlert = "";
            string salarySlipIdentityON = "";
            string expInRoomStay = "";
            string contentOK = "";
            string transferAddOK = "";
            string enableSaleReportCs = "";
            string userLockDateOK = "";
            string codeFontSize = "";
            string purchasePrintAuto = "";
            string auctionSale = "";
            string xtraWidthNcursor = "";
            string restoreFromBackup = "";
            string qrCodeInBox = "";
            string maxTranValue = "";
            // PCS through SQF are set when units already has a row with exactly that unit name, in
            // which case the matching rename below is skipped.
            string PCS = "";
            string BAG = "";
            string DOZ = "";
            string GMS = "";
            string KGS = "";
            string MTR = "";
            string PAC = "";
            string SQF = "";
            // lb is set when mastersParent already lists the localBodies table; the lb step
            // inserts that row itself, so the row serves as the step's marker.
            string lb = "";
            // pinCode is read from companytable, not registrytable; the pinCode step inserts that
            // row, so it marks its own completion.
            string pinCode = "";

            // This block runs outside any transaction, so whatever succeeds here stays even if the
            // later transaction rolls back, and a failure here does not stop the upgrade.
            try
            {
                // purposes is created once with ten fixed purpose names; purposeId is an identity
                // column, so ids follow insert order from 1. The booking table created later
                // carries a matching purposeId column.
                if (DbModule2.tableExists("purposes") == false)
                {
                    cmdText = "create table purposes(purposeId smallint identity,purpose varchar(100) unique); "
                        + "insert into purposes values('Marriage Function');"
                        + "insert into purposes values('Marriage Reception'); "
                        + "insert into purposes values('Marriage Engagement');"

                        + "insert into purposes values('Public Meeting'); "
                        + "insert into purposes values('Cinema Shooting');"
                        + "insert into purposes values('Art Festival'); "
                        + "insert into purposes values('School Festival');"
                        + "insert into purposes values('School Function'); "
                        + "insert into purposes values('Family Meeting');"
                        + "insert into purposes values('Other Programme');";

                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                }

                // The column is dropped only when fieldExists reports it, so a second run skips
                // the statement instead of failing on a missing column.
                if (DbModule2.fieldExists("contents", "IgId") == true)
                {
                    cmdText = "alter table contents drop column igId;";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                }
            }
            catch (Exception e1)
            {
                // The error is only displayed; r stays "Y" and execution moves on to the marker
                // read.
                MessageBox.Show(e1.Message.ToString());
            }

            // Exceptions from the marker read or from BeginTransaction land in the outer catch at
            // the end, not in the inner one.
            try
            {
                // The three key renames run in the same batch as the marker read, ahead of it and
                // outside the transaction, so they stay applied even if the upgrade later rolls
                // back; once renamed, the old keys no longer match, so repeating them changes
                // nothing. UNION needs the same column count in every branch, so select * from
                // registrytable must yield exactly two columns, key then value. Only the key is
                // used: the presence of a row is what counts.
                cmdText = "update registrytable set fentry='netTotalAreaRalign' where fentry='netTotalAreaRightAlign';"
                    + "update registrytable set fentry='netTotalRalign' where fentry='netTotalInColum';"
                    + "update registrytable set fentry='netTotalAreaInBorder' where fentry='netTotalAreaInColum';"

                    + "select * from registrytable where fentry in('printCompany2InQRCode','duplicateAcSecured','mrpInSalesSub','finYearBeginDay','roomstay2OK',"
                    + "'auditorium','orderAdvReceived','opticalShop','custTradeDisc','paymentAlert','salarySlipIdentityON',"
                    + "'expInRoomStay','contentOK','transferAddOK','enableSaleReportCs','userLockDateOK',"
                    + "'codeFontSize','purchasePrintAuto','auctionSale','xtraWidthNcursor','qrCodeInBox','maxTranValue') "
                    + "UNION select fentry,entryvalue from companytable where fentry='pinCode' "
                    + "UNION select unit 'fentry','Y' 'entryvalue' from units where unit in('PCS','BAG','DOZ','GMS','KGS','MTR','PAC','SQF') "
                    + "UNION select 'lb' 'fentry',tablename 'entryvalue' from mastersParent where tablename='localBodies' "
                    + "UNION select 'restoreFromBackup' 'fentry','Y' 'entryvalue' from permissionssParent where permission='Restore Data from Backup' "
                    + "UNION select 'du' 'fentry',convert(varchar,count(*)) 'entryvalue' from accounts group by accId having count(accId)>1";

                cmdT.CommandText = cmdText;
                // The update statements return no result set, so the reader's rows are those of
                // the UNION select.
                SqlDataReader dr = cmdT.ExecuteReader();
                // Each row's first column is compared with the marker names. An unmatched key is
                // ignored, and a key found twice just sets the same flag again. Example: a
                // registrytable row ('auditorium','0') sets auditorium to "Y", so the auditorium
                // step is skipped whatever value is stored.
                while (dr.Read() == true)
                {
                    if (dr[0].ToString().Equals("printCompany2InQRCode"))
                    {
                        printCompany2InQRCode = "Y";
                    }
                    else if (dr[0].ToString().Equals("duplicateAcSecured"))
                    {
                        duplicateAcSecured = "Y";
                    }
                    else if (dr[0].ToString().Equals("mrpInSalesSub"))
                    {
                        mrpInSalesSub = "Y";
                    }
                    else if (dr[0].ToString().Equals("finYearBeginDay"))
                    {
                        finYearBeginDay = "Y";
                    }
                    else if (dr[0].ToString().Equals("transferAddOK"))
                    {
                        transferAddOK = "Y";
                    }
                    else if (dr[0].ToString().Equals("enableSaleReportCs"))
                    {
                        enableSaleReportCs = "Y";
                    }
                    else if (dr[0].ToString().Equals("userLockDateOK"))
                    {
                        userLockDateOK = "Y";
                    }
                    else if (dr[0].ToString().Equals("codeFontSize"))
                    {
                        codeFontSize = "Y";
                    }
                    else if (dr[0].ToString().Equals("auctionSale"))
                    {
                        auctionSale = "Y";
                    }
                    else if (dr[0].ToString().Equals("roomstay2OK"))
                    {
                        roomstay2OK = "Y";
                    }
                    else if (dr[0].ToString().Equals("auditorium"))
                    {
                        auditorium = "Y";
                    }
                    else if (dr[0].ToString().Equals("opticalShop"))
                    {
                        opticalShop = "Y";
                    }
                    else if (dr[0].ToString().Equals("custTradeDisc"))
                    {
                        custTradeDisc = "Y";
                    }
                    else if (dr[0].ToString().Equals("orderAdvReceived"))
                    {
                        orderAdvReceived = "Y";
                    }
                    else if (dr[0].ToString().Equals("purchasePrintAuto"))
                    {
                        purchasePrintAuto = "Y";
                    }
                    else if (dr[0].ToString().Equals("paymentAlert"))
                    {
                        paymentAlert = "Y";
                    }
                    else if (dr[0].ToString().Equals("contentOK"))
                    {
                        contentOK = "Y";
                    }
                    else if (dr[0].ToString().Equals("expInRoomStay"))
                    {
                        expInRoomStay = "Y";
                    }
                    else if (dr[0].ToString().Equals("xtraWidthNcursor"))
                    {
                        xtraWidthNcursor = "Y";
                    }
                    else if (dr[0].ToString().Equals("restoreFromBackup"))
                    {
                        restoreFromBackup = "Y";
                    }
                    else if (dr[0].ToString().Equals("qrCodeInBox"))
                    {
                        qrCodeInBox = "Y";
                    }
                    else if (dr[0].ToString().Equals("maxTranValue"))
                    {
                        maxTranValue = "Y";
                    }
                    else if (dr[0].ToString().Equals("salarySlipIdentityON"))
                    {
                        salarySlipIdentityON = "Y";
                    }
                    else if (dr[0].ToString().Equals("du"))
                    {
                        // The du branch returns one row per duplicated accId, carrying its count;
                        // any such row sets du, and the count is never read. Example: accId 7
                        // present twice gives the row ('du','2').
                        du = "Y";
                    }
                    else if (dr[0].ToString().Equals("lb"))
                    {
                        lb = "Y";
                    }
                    else if (dr[0].ToString().Equals("PCS"))
                    {
                        PCS = "Y";
                    }
                    else if (dr[0].ToString().Equals("BAG"))
                    {
                        BAG = "Y";
                    }
                    else if (dr[0].ToString().Equals("DOZ"))
                    {
                        DOZ = "Y";
                    }
                    else if (dr[0].ToString().Equals("GMS"))
                    {
                        GMS = "Y";
                    }
                    else if (dr[0].ToString().Equals("KGS"))
                    {
                        KGS = "Y";
                    }
                    else if (dr[0].ToString().Equals("MTR"))
                    {
                        MTR = "Y";
                    }
                    else if (dr[0].ToString().Equals("PAC"))
                    {
                        PAC = "Y";
                    }
                    else if (dr[0].ToString().Equals("SQF"))
                    {
                        SQF = "Y";
                    }
                    else if (dr[0].ToString().Equals("pinCode"))
                    {
                        pinCode = "Y";
                    }
                }
                // Without MARS, a SqlConnection allows one open reader at a time, so the reader is
                // closed before BeginTransaction or any further command on this connection.
                dr.Close();

                // From here on, every step runs inside trans1; SQL Server DDL is transactional, so
                // a rollback also undoes the tables, columns and procedures created below.
                trans1 = DbModule.con.BeginTransaction();
                // SqlClient refuses to execute a command on a connection with a pending local
                // transaction unless the command's Transaction is set to it, so cmdT is attached
                // before the first step.
                cmdT.Transaction = trans1;

                // Steps run in code order, and later steps lean on earlier ones: the booking
                // procedures need roomStayMaster2 and its added columns, and the enableOrderNo
                // update in the xtraWidthNcursor step needs the row the custTradeDisc step
                // inserts. Any exception here aborts the whole set.
                try
                {
                    // Each guarded step writes its marker, mostly in the batch with its last
                    // change, so a committed step is skipped on the next run and a rolled-back one
                    // is repeated.
                    if (printCompany2InQRCode.Equals(""))
                    {
                        // T-SQL accepts the two statements without a separator; the update changes
                        // the osAmountCaption text, and the insert writes the marker with value
                        // '0'.
                        cmdText = "update registrytable set entryvalue='O/s Balance Excluding this Bill' where fentry='osAmountCaption'" +
                                "INSERT INTO registrytable values('printCompany2InQRCode','0')";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    // The unique constraint on accounts.accId is added only when no accId is
                    // duplicated, because adding it over duplicates fails and would roll back
                    // everything. While duplicates remain, both the step and its marker are
                    // skipped, so the step is tried again on each run.
                    if (duplicateAcSecured.Equals("") && du.Equals(""))
                    {
                        // The same batch removes tranPaymentSub rows whose srcId has no row in
                        // sources, then writes the marker.
                        cmdText = "alter table accounts add constraint no_duplicate_acId unique(accId);"

                        +"delete from tranPaymentSub where srcId not in(select srcId from sources);"

                        +"INSERT INTO registrytable values('duplicateAcSecured','1');";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    // SQL Server compiles a whole batch before running it, so the new mrp column
                    // gets its own batch; an update naming it in the same batch would be rejected.
                    if (mrpInSalesSub.Equals(""))
                    {
                        // DEFAULT 0 on an added nullable column applies to new rows only. Existing
                        // salesSub rows hold NULL until the updates below fill them, and lines
                        // without matching itemsMaster and itemsSub rows keep NULL.
                        cmdText = "alter table salesSub add mrp float default 0;";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // Each line takes itemsSub.mrp when utt is 'R' and itemsMaster.mwp
                        // otherwise. Example: a line with utt 'W' for a product whose mwp is 50
                        // gets mrp 50.
                        cmdText = "update sb set mrp=case when sb.utt='R' then ib.mrp else im.mwp end"
                            +" from salesSub sb join itemsMaster im on sb.prodId=im.prodId join itemsSub ib on sb.prodId=ib.prodId where sb.srcId<50000;";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // The backfill is cut into four srcId ranges: below 50000, 50000 to
                        // 100000, 100001 to 150000, and above 150000. Together they cover every
                        // integer srcId, and each statement rewrites only part of salesSub.
                        cmdText = "update sb set mrp=case when sb.utt='R' then ib.mrp else im.mwp end"
                            +" from salesSub sb join itemsMaster im on sb.prodId=im.prodId join itemsSub ib on sb.prodId=ib.prodId where sb.srcId between 50000 and 100000;";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        cmdText = "update sb set mrp=case when sb.utt='R' then ib.mrp else im.mwp end"
                            +" from salesSub sb join itemsMaster im on sb.prodId=im.prodId join itemsSub ib on sb.prodId=ib.prodId where sb.srcId between 100001 and 150000;";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        cmdText = "update sb set mrp=case when sb.utt='R' then ib.mrp else im.mwp end"
                            +" from salesSub sb join itemsMaster im on sb.prodId=im.prodId join itemsSub ib on sb.prodId=ib.prodId where sb.srcId>150000;";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // Purchases with paid above zero and no tranPaymentSub row get one, with
                        // srcId in both id positions and type 'SP'. The next statement does the
                        // same for sales with received above zero, typed 'CR'. The not-in subquery
                        // keeps a repeated run from adding a second row.
                        cmdText = "insert into tranPaymentSub "
                            +"select srcId,paid,srcId,'SP' from purchaseMaster where paid>0 and srcId not in(select srcId from tranPaymentSub);";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        cmdText = "insert into tranPaymentSub "
                            +"select srcId,received,srcId,'CR' from salesMaster where received>0 and srcId not in(select srcId from tranPaymentSub);";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // Rows for purchases with paid above zero are retyped 'SP', including rows
                        // that existed before this step.
                        cmdText = "update tranPaymentSub set ftype='SP' where srcId in(select srcId from purchaseMaster where paid>0);";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // Rows whose srcId belongs to a source with tt 'S' are also set to 'SP',
                        // and the marker follows in the same batch.
                        cmdText = "update tranPaymentSub set ftype='SP' where srcId in(select srcId from sources where tt='S');"

                            +"INSERT INTO registrytable values('mrpInSalesSub','1');";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (finYearBeginDay.Equals(""))
                    {
                        // finYearBeginDay is stored as day-month-year text; this step writes a
                        // fixed default and nothing else.
                        cmdText = "INSERT INTO registrytable values('finYearBeginDay','01-04-2005')";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (transferAddOK.Equals(""))
                    {
                        // addRs and lessRs are added without a default, so existing transfers hold
                        // NULL until the next batch sets both to 0. That update is a separate
                        // batch because it names the new columns. add_edit_transferMaster and
                        // select_transferMasterDetails_on_entryNo below use these columns.
                        cmdText = "alter table transfermaster add addRs float,lessRs float";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        cmdText = "update transfermaster set addRs=0,lessRs=0;"

                            + "INSERT INTO registrytable values('transferAddOK','0');";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    // The lookup matches the default constraint by both table and column id. When
                    // cocommissionRs has none, @pDf stays NULL, the exec is skipped and only the
                    // drop column runs.
                    if (enableSaleReportCs.Equals(""))
                    {
                        // SQL Server refuses to drop a column while a default constraint depends
                        // on it, so the constraint goes first, by the name the catalog gives it.
                        cmdText = "declare @pDf sysname;set @pDf=(select name from sys.default_constraints where parent_object_id=object_id('salesSub') and parent_column_id=(select column_id from sys.columns where object_id=object_id('salesSub') and name='cocommissionRs'));if @pDf is not null exec('alter table salesSub drop constraint ['+@pDf+']');"

                            +"alter table salesSub drop column cocommissionRs;";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // formName packs four semicolon-separated parts. The row adds a Sales
                        // Return Register entry under Taxes Report with displayOrder 30712 and
                        // permissionId 615, and the marker follows in the same batch.
                        cmdText = "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId)"
                            +" values('Taxes Report','Sales Return Register',30712,'Sales Return Register[Bill Wise];VatSalesReport;615;salereturn','999','999','1',615);"

                            +"INSERT INTO registrytable values('enableSaleReportCs','0');";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (userLockDateOK.Equals(""))
                    {
                        // Because the new column is nullable, DEFAULT fills only rows added later.
                        // The next batch stamps every existing user with the same value and writes
                        // the marker.
                        cmdText = "alter table users add lockdate datetime default '2005-01-01'";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        cmdText = "update users set lockdate='2005-01-01';"

                            + "INSERT INTO registrytable values('userLockDateOK','0');";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    // This step and purchasePrintAuto only seed registry values, '9' and '0'; the
                    // key itself is the marker.
                    if (codeFontSize.Equals(""))
                    {
                        cmdText = "INSERT INTO registrytable values('codeFontSize','9');";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (purchasePrintAuto.Equals(""))
                    {
                        cmdText = "INSERT INTO registrytable values('purchasePrintAuto','0');";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (auctionSale.Equals(""))
                    {
                        // The deletions row for customers holds three semicolon lists matched by
                        // position, nine entries each: id column, table and message. Example:
                        // position 6 pairs debitaccId with journal and the message Payment. The
                        // same batch adds the Re Packing menu entry, the rePackNo counter seeded
                        // with 'P100', two registry settings and the marker.
                        cmdText = "update deletions set ids='accId;accId;accId;accId;accId;debitaccId;creditaccId;accId;makerId',"

                            +" foreigntable='salesMaster;salesReturnMaster;purchaseMaster;purReturnMaster;pOrderMaster;journal;journal;nonCashSources;purchaseSub',"

                            +" msgs='Sale;Sales Return;Purchase;Purchase Return;Purchase Order;Payment;Payment;Payment-Check etc;Farmer Purchase Entry'"

                            +" where tableName='customers';"

                            + "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values"
                            + "('Store','Re Packing',10484,'Bulk Product to Repacking;StockTransfer;4;repack:4','999','999','1',605);"

                            + "insert into locationsparent values('rePackNo','P100',1,'REPACKING NO',1);"

                            + "INSERT INTO registrytable values('purchaseSize','10');"

                            + "INSERT INTO registrytable values('supplierInBill','0');"

                            + "INSERT INTO registrytable values('auctionSale','0');";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (roomstay2OK.Equals(""))
                    {
                        // cmdText still holds the previous step's text, so it is cleared before
                        // the optional patientStatus statements are put in front.
                        cmdText = "";
                        // When DbModule.medimate is false, patientStatus is cut to statusId 0 to
                        // 3, and ids 0, 1 and 2 are relabelled Vacant, Booked and Occupied;
                        // statusId 3 keeps its label.
                        if (DbModule.medimate == false)
                        {
                            cmdText = "delete from patientStatus where statusId>3;"

                                + "update patientStatus set fstatus='Vacant' where statusId=0;"
                                + "update patientStatus set fstatus='Booked' where statusId=1;"
                                + "update patientStatus set fstatus='Occupied' where statusId=2;";
                        }

                        // This creates a three-column roomStayMaster2; the auditorium step drops
                        // it and recreates it with the full column set. On a database where
                        // neither marker exists, both steps run in this order inside the same
                        // transaction.
                        cmdText = cmdText + "CREATE TABLE " + onlineDbo + "roomStayMaster2(srcId int primary key,entryNo varchar(25) unique, guestId int);"

                            + "INSERT INTO registrytable values('roomstay2OK','0');"

                            + "INSERT INTO registrytable values('pmodeInSpecialPdf','CASH');";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (auditorium.Equals(""))
                    {
                        // The drop discards whatever roomStayMaster2 holds, so rows entered
                        // between a committed roomstay2OK step and this step are not carried into
                        // the new table.
                        cmdText = "drop TABLE " + onlineDbo + "roomStayMaster2;";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // The recreated table carries the booking and payment columns that
                        // add_edit_roomStayMaster2 below writes. bookingStatus lists six states,
                        // and statusId 5 (Cancelled) is the value
                        // delete_roomStayMaster2_details_on_SrcId sets on cancel. Two menu rows,
                        // the bookingNo counter 'B100', the audiSettings value and the marker go
                        // in the same batch.
                        cmdText = "CREATE TABLE " + onlineDbo + "roomStayMaster2(srcId int primary key,entryNo varchar(25) unique,guestId int,checkInDate smalldatetime,checkInTime float,"
                            + "hours float,remarks varchar(200),lmyUserId smallint,lmyDateId int,purposeId smallint,"
                            + "statusId smallint,statusDate smalldatetime,bookingDate smalldatetime,bookingTime int,"
                            + "amount float,discount float,taxes float,received float,modeId smallint,bankId smallint,fromUseDate int,toUseDate int);"

                        +"create TABLE " + onlineDbo + "bookingStatus(statusId smallint primary key,fstatus varchar (50) unique);"
                        +"insert into bookingStatus values(1,'Under Booking');"
                        +"insert into bookingStatus values(2,'Date Changed');"
                        +"insert into bookingStatus values(3,'Under Use');"
                        +"insert into bookingStatus values(4,'Function Over');"
                        +"insert into bookingStatus values(5,'Cancelled');"
                        +"insert into bookingStatus values(6,'Date Over-No Function');"

                        + "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values"
                        + "('Store','Booking',10401,'Auditorium Booking;RoomAllotment2;4;auditorium:4','999','999','1',605);"

                        + "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values"
                        + "('Booking Office','Booking Register',10402,'Auditorium Booking Register;RoomAllotment2;4;report:4','999','999','1',605);"

                        + "insert into locationsparent values('bookingNo','B100',1,'BOOKING NO',1);"

                        + "INSERT INTO registrytable values('audiSettings','6;24;6;10');"

                        + "INSERT INTO registrytable values('auditorium','0');";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (orderAdvReceived.Equals(""))
                    {
                        // Adds tranSummaryEntry id 41 with flag 'N', together with the marker.
                        cmdText = "insert into tranSummaryEntry values(41,'Suspense A/c [Advance Collection in Sale Order]','N');"

                            + "INSERT INTO registrytable values('orderAdvReceived','0');";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (opticalShop.Equals(""))
                    {
                        // salesmaster.stamped is widened to varchar(100), and the
                        // seperateAddressLine setting is seeded in the same batch as the marker.
                        cmdText = "alter table salesmaster alter column stamped varchar(100);"

                            + "INSERT INTO registrytable values('seperateAddressLine','0');"

                            + "INSERT INTO registrytable values('opticalShop','0');";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (custTradeDisc.Equals(""))
                    {
                        // Adds tranSummaryEntry id 42 and seeds enableOrderNo as '1;0'. The
                        // xtraWidthNcursor step below rewrites this to '1;0;0', and its update
                        // matches nothing if this row is absent.
                        cmdText = "insert into tranSummaryEntry values(42,'Other Expenses [by Non-Cash]','Y');"

                            + "INSERT INTO registrytable values('custTradeDisc','1');"

                            + "INSERT INTO registrytable values('custmerMember','0');"

                            + "INSERT INTO registrytable values('enableOrderNo','1;0');";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (xtraWidthNcursor.Equals(""))
                    {
                        // Widens salessub.xtra and the entryValue columns of companyTable and
                        // captionsSub, seeds five display settings, and rewrites enableOrderNo to
                        // three parts. Example: a row holding '1;0' becomes '1;0;0'; a row holding
                        // any other value is overwritten too.
                        cmdText = "alter table salessub alter column xtra varchar(200);"

                            + "INSERT INTO registrytable values('xtraWidthNcursor','8;0');"

                            + "INSERT INTO registrytable values('customerCapPrint','Customer/Buyer/Consignee');"

                            + "INSERT INTO registrytable values('serviceOnly','0');"

                            + "INSERT INTO registrytable values('dateCaption','Date');"

                            + "alter table companyTable alter column entryValue nvarchar(300);"
                            + "alter table captionsSub alter column entryValue nvarchar(300);"

                            + "INSERT INTO registrytable values('panInQRcode','0');"

                            + "update registrytable set entryvalue='1;0;0' where fentry='enableOrderNo';";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (paymentAlert.Equals(""))
                    {
                        // The fentry widening and the new fdate column run as their own batch,
                        // because the next batch sets transEditHistory.fdate, which must exist
                        // when that batch is compiled. The booking and purchase procedures below
                        // fill fdate with date-range text.
                        cmdText = "alter table tranSummaryEntry alter column fentry varchar(100);"

                            + "alter table transEditHistory add fdate varchar(25);";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // Relabels three summary entries, adds ids 44, 45, 91 and 92, removes
                        // every permission of userId 3 not in the listed ids, and sets fdate to
                        // 'NA' on history rows written before the column existed.
                        cmdText = "update tranSummaryEntry set fentry='Sales Returns [Cash Sales]' where typeid=26;"
                            + "update tranSummaryEntry set fentry='Other Expenses [Paid in Cash]' where typeid=37;"
                            + "update tranSummaryEntry set fentry='Other Incomes [Received in Cash]' where typeid=38;"
                            + "insert into tranSummaryEntry values(44,'Other Expenses [C/Discount etc already Adjusted in Bill]','Y');"
                            + "insert into tranSummaryEntry values(45,'Other Incomes [C/Discount etc already Adjusted in Bill]','Y');"
                            + "insert into tranSummaryEntry values(91,'Transactions Edited/Removed [Sales/Receipts]','Y');"
                            + "insert into tranSummaryEntry values(92,'Transactions Edited/Removed [Purchases/Payment]','Y');"

                            + "delete from userpermissions where userId=3 and permissionId not in"
                            + "(160,171,857,71,605,6,614,603,165,164,615,23,7,814,813,168,821,2,610,609,59,860,1,612,163,606,859,5,22,36,856,166);"

                            + "update transEditHistory set fdate='NA';"

                            + "INSERT INTO registrytable values('paymentAlert','1;0');";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (salarySlipIdentityON.Equals(""))
                    {
                        // The batch changes only the IDENTITY_INSERT option for salarySlipMaster
                        // on the current session, and writes the marker.
                        cmdText = "SET IDENTITY_INSERT salarySlipMaster Off;"
                            + "INSERT INTO registrytable values('salarySlipIdentityON','1');";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (restoreFromBackup.Equals(""))
                    {
                        // The new permission id is one above the current maximum, so 860 becomes
                        // 861; on an empty permissionssParent, max() yields NULL and so does @pId.
                        // The row is copied into permissionss, and its name matches the marker
                        // query's permission branch, so this row is the step's own marker.
                        cmdText = "declare @pId smallint;set @pId=(select max(permissionId)+1 from permissionssParent);"
                            +"insert into permissionssParent values(@pId,'Restore Data from Backup','Perform Restore from Backup, Highly Risky, Developer Function..');"

                            +"insert into permissionss select * from permissionssParent where permissionId=@pId;";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (expInRoomStay.Equals(""))
                    {
                        // expenses is added to roomStayMaster2, which must exist by now;
                        // add_edit_roomStayMaster2 below writes this column.
                        cmdText = "alter table roomStayMaster2 add expenses float;"

                            + "INSERT INTO registrytable values('expInRoomStay','0');";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (lb.Equals(""))
                    {
                        // The five marriage columns are added in this batch and filled in the
                        // next, since a batch cannot name columns added inside it. The localBodies
                        // entries go to both mastersParent and masters, with roomStayMaster2 as
                        // the foreign table.
                        cmdText = "alter table roomStayMaster2 add bodyId smallint,mgdate smalldatetime,mgtime float,groom varchar(250),bride varchar(250);"

                            + "insert into mastersParent(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin)"
                            + " values ('Local Body Names','localBodies','bodyId','fname',200,'roomStayMaster2',0,1);"

                            + "insert into masters(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin)"
                            + " values ('Local Body Names','localBodies','bodyId','fname',200,'roomStayMaster2',0,1);";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        // localBodies is created here, after mastersParent already lists it.
                        // Existing bookings get bodyId 0, mgdate copied from checkInDate, mgtime 0
                        // and 'NA' for both names.
                        cmdText = "create table localBodies(bodyId smallint identity,fname varchar(200) unique);"
                            + "update roomStayMaster2 set bodyId=0,mgdate=checkInDate,mgtime=0,groom='NA',bride='NA';"

                            + "INSERT INTO registrytable values('letterCaption','Marriage Certificate;Edava');";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (contentOK.Equals(""))
                    {
                        // Registers contents as a master list in mastersParent and masters, with
                        // itemsMaster as the foreign table, then writes the marker.
                        cmdText = "insert into mastersParent(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin)"
                            + " values ('Medicine Contents/Generic Names','contents','contentId','fcontent',50,'itemsMaster',0,1);"

                            + "insert into masters(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin)"
                            + " values ('Medicine Contents/Generic Names','contents','contentId','fcontent',50,'itemsMaster',0,1);"

                            + "INSERT INTO registrytable values('contentOK','1');";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (qrCodeInBox.Equals(""))
                    {
                        // profit is added with DEFAULT 0, which leaves existing groups NULL; the
                        // next batch sets every group to 10 and writes the marker.
                        cmdText = "alter table itemsgroup add profit float default 0;";
                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        cmdText = "update itemsgroup set profit=10;"

                        +"INSERT INTO registrytable values('qrCodeInBox','0');";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (maxTranValue.Equals(""))
                    {
                        // Strips one trailing semicolon from formname in menubar and
                        // menubarParent; for example, 'A;B;C;' becomes 'A;B;C'. This runs before
                        // the pinCode step, so that step's semicolon count sees the trimmed text.
                        cmdText = "update MENUBAR set formname=substring(formname,1,len(formname)-1) where substring(formname,len(formname),1)=';'"
                            +"update MENUBARPARENT set formname=substring(formname,1,len(formname)-1) where substring(formname,len(formname),1)=';'"

                            + "INSERT INTO registrytable values('maxTranValue','100000');";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (pinCode.Equals(""))
                    {
                        // Inserts stateCode and pinCode defaults with the value in two columns. It
                        // then appends ';menu' to formName values with exactly two semicolons and
                        // more than five characters. Example: 'Sales;Form;12' is 13 characters
                        // long, 11 without semicolons, so the difference is 2 and it becomes
                        // 'Sales;Form;12;menu'. 'a;b;c' has length 5 and is left alone.
                        cmdText = "insert into companytable values('stateCode','32','32');"
                            + "insert into companytable values('pinCode','600000','600000');"

                            + "update menubar set formName=formName+';menu' where len(formName) - len(replace(formName,';',''))=2 and LEN(formName)>5;"
                            + "update menubarParent set formName=formName+';menu' where len(formName) - len(replace(formName,';',''))=2 and LEN(formName)>5;";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (PCS.Equals(""))
                    {
                        // 'PIECES' or 'PIECE' is renamed to 'PCS'. In the next batch, after the
                        // rename, items whose unitId points at the 'NO' unit are moved to the PCS
                        // unit in both itemsMaster and itemsSub.
                        cmdText = "update units set unit='PCS' where unit='PIECES' OR unit='PIECE';";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();

                        cmdText = "update itemsMaster set unitId=(select unitId from units where unit='PCS') where unitId=(select unitId from units where unit='NO');"
                            + "update itemsSub set unitId=(select unitId from units where unit='PCS') where unitId=(select unitId from units where unit='NO')";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (BAG.Equals(""))
                    {
                        // Each of these steps renames one spelling of a unit to its short code;
                        // when no row has the long spelling, the update touches nothing.
                        cmdText = "update units set unit='BAG' where unit='BAGS';";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (DOZ.Equals(""))
                    {
                        cmdText = "update units set unit='DOZ' where unit='DOZEN';";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (GMS.Equals(""))
                    {
                        cmdText = "update units set unit='GMS' where unit='GM';";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (KGS.Equals(""))
                    {
                        cmdText = "update units set unit='KGS' where unit='KG';";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (MTR.Equals(""))
                    {
                        cmdText = "update units set unit='MTR' where unit='METER';";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (PAC.Equals(""))
                    {
                        cmdText = "update units set unit='PAC' where unit='PACKET';";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    if (SQF.Equals(""))
                    {
                        // SQF accepts two spellings of square feet.
                        cmdText = "update units set unit='SQF' where unit='SQ FEET' OR unit='SQ. FEET';";

                        cmdT.CommandText = cmdText;
                        cmdT.ExecuteNonQuery();
                    }

                    // When @pAdd is 'Y', the procedure copies classification columns from the
                    // similarAccounts row named @pSimilarName into a new account. It returns the
                    // new identity when exactly one row was inserted and -1 otherwise, for example
                    // -1 when no template has that name. Any other @pAdd renames account @pAccId
                    // and returns that id.
                    cmdText = "CREATE proc " + onlineDbo + "add_account_details_from_similarAccount(@pAccId int,@pAccount varchar(100)"
                    + ",@pFormalName varchar(100),@pSimilarName varchar(50),@pAdd char(1))"
                    +" as if @pAdd='Y' begin INSERT INTO accounts(account,mainHeadId,subheadId,balancePeriod,balanceNature,balanceType,accountType,"
                    +"closingBalance,parentaccId, formalName,lmyUserId,lmyDate,rpb) "
                    +"SELECT @pAccount AS account,mainHeadId,subheadId,balancePeriod,balanceNature,balanceType,accountType, closingBalance,parentaccId,@pFormalName AS "
                    +"formalName,1,getdate(),'B' "
                    +"FROM similarAccounts WHERE account=@pSimilarName IF @@ROWCOUNT=1 SELECT @@IDENTITY ELSE SELECT -1 end else begin UPDATE accounts "
                    +"SET account=@pAccount,formalName=@pFormalName WHERE accId=@pAccId; select @pAccId; end";
                    // CREATE PROC fails when the name already exists, which would roll back the
                    // whole upgrade, so checkAndRemoveProc is called with the same name and prefix
                    // first. CommandText is assigned only after that call returns.
                    checkAndRemoveProc("add_account_details_from_similarAccount", onlineDbo);
                    cmdT.CommandText = cmdText;
                    // CREATE and ALTER PROCEDURE must be the first statement of a batch, so each
                    // procedure gets its own ExecuteNonQuery.
                    cmdT.ExecuteNonQuery();

                    // With @pEntryNo 'NA', every slip whose statusId lies between @pStatusId1 and
                    // @pStatusId2 is listed, newest fdate first; otherwise only slips with that
                    // entryNo in the range are listed. @pDc 2 formats money to two decimals and
                    // any other value to three, so 1234.5678 gives '1234.57' or '1234.568'. The
                    // last column falls back to @pCompany when wcompanyId is 0.
                    cmdText = "create proc " + onlineDbo + "select_salarySlipMaster_on_statusId_range_or_entryNo(@pStatusId1 smallint=1,@pStatusId2 smallint,@pDc tinyint=2,@pEntryNo varchar(25)='NA',@pCompany varchar(100)='NA') as"
                    +" if @pEntryNo='NA' select 0 'S#',srcId,entryNo + '-' + convert(varchar,fdate,103) 'Ref#', case when sm.ftype='L' then '[Labourer]' when sm.ftype='S' then '[Staff]' when sm.ftype='D' then d.designation end 'Cadre', convert(varchar,sm.paidUpto,103) 'Salary Upto',case when dwm='W' then 'Weekly' when dwm='W' then 'Monthly' end 'Paid In', sm.employeeId,employeeNo,employee,sm.remarks,"
                    +"st.fstatus + ' on ' + convert(varchar,sm.statusdate,103) 'Status',case when @pDc=2 then convert(varchar,CAST(sm.grossBill AS DECIMAL(12,2))) else convert(varchar,CAST(sm.grossBill AS DECIMAL(12,3))) end 'Gross Bill',"
                    +"case when @pDc=2 then convert(varchar,CAST(sm.grossBill-sm.netbill AS DECIMAL(12,2))) else convert(varchar,CAST(sm.grossBill-sm.netbill AS DECIMAL(12,3))) end 'Total Deductions',"
                    +"case when @pDc=2 then convert(varchar,CAST(sm.netbill AS DECIMAL(12,2))) else convert(varchar,CAST(sm.netbill AS DECIMAL(12,3))) end 'Net Bill', u.usar 'Created',u2.usar 'Modified',sm.lmydateId,monthYear 'Salary For',sm.ftype,"
                    +"sm.dwm,sm.staff,case when sm.wcompanyId=0 then @pCompany else wc.company end from  salarySlipMaster sm"
                    +" join employees e on sm.employeeId=e.employeeId join prstatus st on sm.statusId=st.statusId "
                    +"join users u on sm.cyUserId=u.userId join users u2 on sm.lmyUserId=u2.userId left join wocompanies wc on sm.wcompanyId=wc.wcompanyId left join designations d on sm.fId=d.designationId where sm.statusId between @pStatusId1 and @pStatusId2 order by fdate desc else "
                    +" select 0 'S#',srcId,entryNo + '-' + convert(varchar,fdate,103) 'Ref#', case when sm.ftype='L' then '[Labourer]' when sm.ftype='S' then '[Staff]' when sm.ftype='D' then d.designation end 'Cadre', convert(varchar,sm.paidUpto,103) 'Salary Upto',case when dwm='W' then 'Weekly' when dwm='W' then 'Monthly' end 'Paid In',sm.employeeId,employeeNo,employee,sm.remarks,"
                    +"st.fstatus + ' on ' + convert(varchar,sm.statusdate,103) 'Status', case when @pDc=2 then convert(varchar,CAST(sm.grossBill AS DECIMAL(12,2))) else convert(varchar,CAST(sm.grossBill AS DECIMAL(12,3))) end 'Gross Bill', case when @pDc=2 then convert(varchar,CAST(sm.grossBill-sm.netbill AS DECIMAL(12,2))) else convert(varchar,CAST(sm.grossBill-sm.netbill AS DECIMAL(12,3))) end 'Total Deductions',"
                    +"case when @pDc=2 then convert(varchar,CAST(sm.netbill AS DECIMAL(12,2))) else convert(varchar,CAST(sm.netbill AS DECIMAL(12,3))) end"
                    +"  'Net Bill', u.usar 'Created',u2.usar 'Modified',sm.lmydateId,monthYear 'Salary For',sm.ftype,sm.dwm,sm.staff,"
                    +"case when sm.wcompanyId=0 then @pCompany else wc.company end from  salarySlipMaster sm join employees e on sm.employeeId=e.employeeId join "
                    +"prstatus st on sm.statusId=st.statusId  join users u on sm.cyUserId=u.userId join users u2"
                    +" on sm.lmyUserId=u2.userId left join wocompanies wc on sm.wcompanyId=wc.wcompanyId left join designations d on sm.fId=d.designationId  "
                    +"where sm.statusId between @pStatusId1 and @pStatusId2 and sm.entryNo=@pEntryNo";
                    checkAndRemoveProc("select_salarySlipMaster_on_statusId_range_or_entryNo",onlineDbo);
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // When @pUserId is above 0, that user's rows in salarySlipSubTemp and
                    // salarySlipSub2Temp are replaced with copies of the slip's lines before the
                    // list is returned. Gross sums amounts of heads with payment 'Y' and
                    // deductions those with 'N'; a missing sum counts as 0. Example: heads of
                    // 15000 and 2000 marked 'Y' and 1200 marked 'N' give 17000.00, 1200.00 and net
                    // 15800.00.
                    cmdText = "CREATE proc " + onlineDbo +"select_salarySlipEmployee_List_on_srcId" 
                    +"(@pSrcId int,@pDc tinyint=2,@pUserId smallint=0)"
                    +"as declare @pTo smalldatetime;set @pTo=(select paidUpto from salarySlipMaster where srcId=@pSrcId) "
                    +"if @pUserId>0 "
                    +"begin "
                    +"delete from salarySlipSubTemp where usarId=@pUserId;"
                    +"delete from salarySlipSub2Temp where usarId=@pUserId; "
                    +"insert into salarySlipSubTemp(employeeId,wef,usarId,smId,duty,overtime) "
                    +"select employeeId,wef,@pUserId,smId,duty,overtime from salarySlipSub where srcId=@pSrcId; "
                    +"insert into salarySlipSub2Temp(employeeId,shId,amount,usarId) select employeeId,shId,amount,@pUserId from salarySlipSub2 "
                    +"where srcId=@pSrcId; "
                    +"end "
                    +"select 0 'S#',sm.smId,'Y' 'yn',sm.employeeId,e.employeeNo 'Emp#',e.employee+"
                    +"  case when e.lastName='NA' then '' Else ' '+ e.lastName End+';'+designation 'Name & Designation', "
                    +"convert(varchar,sm.wef,103) 'Wef', case when @pDc=2 then convert(varchar,CAST(case when sb.grossBill is null then 0 else sb.grossBill end AS DECIMAL(12,2))) else convert(varchar,CAST(case "
                    +"when sb.grossBill is null then 0 else sb.grossBill end AS DECIMAL(12,3))) end 'Gross Salary', case when @pDc=2 then convert(varchar,CAST(case when sb2.netBill is null then 0 else sb2.netBill end AS DECIMAL(12,2))) else "
                    +"convert(varchar,CAST(case when sb2.netBill is null then 0 else sb2.netBill end AS DECIMAL(12,3))) end 'Total Deductions', "
                    +"case when @pDc=2 then convert(varchar,CAST(case when sb.grossBill is null then 0 else sb.grossBill end-case when sb2.netBill is null then 0 else sb2.netBill end AS DECIMAL(12,2))) else "
                    +"convert(varchar,CAST(case when sb.grossBill is null then 0 else sb.grossBill end-case when sb2.netBill is null then 0 else sb2.netBill end AS DECIMAL(12,3))) end 'Net Salary', sm.Duty,sm.overtime 'Over Time',"
                    +"0 'Leave',0 'Absent',d.ftype FROM salarySlipSub sm "
                    +"join employees e on e.employeeId=sm.employeeId  JOIN designations d ON e.designationId=d.designationId JOIN departments dt on e.deptId=dt.deptId JOIN divisions dv on dt.divisionId=dv.divisionId "
                    +"left join (select srcId,employeeId,sum(amount) 'grossBill' from salarySlipSub2 sb join salaryHeads sh on sb.shId=sh.shId "
                    +"    where sh.payment='Y' group by srcId,employeeId)sb on sm.srcId=sb.srcId and sm.employeeId=sb.employeeId "
                    +"left join (select srcId,employeeId,sum(amount) 'netbill' from salarySlipSub2 sb join salaryHeads sh on sb.shId=sh.shId "
                    +"    where sh.payment='N' group by srcId,employeeId)sb2 on sm.srcId=sb2.srcId and sm.employeeId=sb2.employeeId "
                    +"where sm.srcId=@pSrcId  order by e.slNo asc";
                    checkAndRemoveProc("select_salarySlipEmployee_List_on_srcId",onlineDbo);
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // ALTER PROC requires the procedure to exist and keeps its permissions. The
                    // new body deletes the nonCashSources, journal and tranPaymentSub rows for
                    // @pSrcId.
                    cmdText = "ALTER PROC " + onlineDbo + "delete_nonCashSources(@pSrcId int,@pSourceAlso char(1)='N')"
                    +" as delete from nonCashSources where srcId=@pSrcId;delete from journal where srcId=@pSrcId; delete "
                    +"from tranPaymentSub where srcId=@pSrcId; if @pSourceAlso='Y' begin delete from journal where srcId=@pSrcId end"; 
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Sets second selling prices to @pDiscountM percent off the base price for
                    // products in group @pIgId whose own discountM is 0. itemsMaster.sp2 comes
                    // from mwp, itemsSub.sp2 from mrp, and batch spw2 and sp2 from the batch's mwp
                    // and mrp. Example: mwp 200 with @pDiscountM 10 gives 180.
                    cmdText = "create PROC " + onlineDbo +"update_salerate_from_categorywise_less" 
                    +"(@pIgId int,@pDiscountM float=0) as update im set im.sp2=im.mwp-(im.mwp*@pDiscountM)/100 "
                    +"from itemsMaster im where im.igId=@pIgId and im.discountM=0; update ib set ib.sp2=ib.mrp-(ib.mrp*@pDiscountM)/100 from itemsSub ib "
                    +"join itemsMaster im on ib.prodId=im.prodId where im.igId=@pIgId and ib.discountM=0; update ib set ib.spw2=ib.mwp-(ib.mwp*@pDiscountM)/100,ib.sp2=ib.mrp-(ib.mrp*@pDiscountM)/100 "
                    +"from itemsBatchstock ib join itemsMaster im on ib.prodId=im.prodId where im.igId=@pIgId and im.discountM=0;";
                    checkAndRemoveProc("update_salerate_from_categorywise_less", onlineDbo);
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // When @pRuRatio differs from @pRuRatioOld, @pEntries sums opening stock,
                    // purchased and sold quantity; the posting block runs only when it is 0, and
                    // the final select returns it. A tax-exclusive price is
                    // 100*inclusive/(100+tax), so sp2 118 at 18 gives sp1 100. MRP discounts give
                    // (mrp-mrp*disc/100)/ruRatio when MRP is per purchase unit: mrp 120, 10
                    // percent and ruRatio 12 give 9. A zero discount leaves the price 0, which the
                    // updates treat as keep-existing.
                    cmdText = "create proc " + onlineDbo +"add_purchasesub_add_edit_itemsBatchStock_edit_itemstock"
                    +"(@pProdId INT,@pIgId INT=0,@pLocationId SMALLINT=1,@pQty FLOAT,@pBatchId INT=1,@pBatchNo VARCHAR(20)='NA',@pExpiry SMALLDATETIME='2031/12/31',@pMrp FLOAT=0,@pMakerId smallint=0, @pDiscountR float=0,@pDiscountW float=0, @pSrcId INT,@pRate FLOAT,"
                    +"@pDiscountRs FLOAT=0,@pGift FLOAT=0,@pSlNo SMALLINT,@pTaxRs float=0, @pExciseDutyRs float=0,@pRuRatio float=1,@pDiscountMr float=0, "
                    +"@pTaxRate float=0,@pMwp float=0,@pDiscountMw float=0, @pPrLc float=0,@pDiscRateP float=0,@pDiscountMr3 float=0, @pDiscountMw3 float=0, @pUpdateSR tinyint=0,@pPurMrpInPunit tinyint=0, @pUpdateSp2 tinyint=0,@pSp2 float=0, @pUpdateRr1FromRr2 tinyint=0,"
                    +"@pRuRatioOld float=1,@pChangeCategoryLess tinyint=0,@pSpw2 float=0,@pCessRate float=0, @pFinYear smallint=1920,@pDamage FLOAT=0,@pExgRate FLOAT=1,@pXtra VARCHAR(20)='NA',@pCessRs float=0) "
                    +"AS declare @pSp1 float,@pSp3 float,@pSp4 float,@pMrp2 float,@pSpw1 float,@pSpw3 float,@pSpw4 float, @pEntries int "
                    +"set @pSp1=0;set @pSp3=0;set @pSp4=0;set @pMrp2=@pMrp;set @pSpw1=0;set @pSpw3=0;set @pSpw4=0;set @pEntries=0; "
                    +"IF @pRuRatio<>@pRuRatioOld  "
                    +"        BEGIN set @pEntries=(select sum(opstocka) from itemsStock where prodId=@pProdId) " 
                    +"        set @pEntries=@pEntries+(select sum(quantity) from purchaseSub where prodId=@pProdId) " 
                    +"        set @pEntries=@pEntries+(select sum(quantity) from salesSub where prodId=@pProdId) " 
                    +"        if @pEntries is null set @pEntries=0 END "
                    +"IF @pEntries=0  BEGIN "
                    +"if @pUpdateSp2=1 and @pSpw2>0 and @pUpdateRr1FromRr2=1 "
                    +"   begin set @pSpw1=(100*@pSpw2)/(100+@pTaxRate) end "
                    +"IF @pUpdateSp2=1 and @pSp2>0 BEGIN "
                    +"if @pSpw2=0 and @pUpdateRr1FromRr2=1 and @pRuRatio=@pRuRatioOld and @pRuRatio=1 "
                    +"   begin set @pSpw2=@pSp2; set @pSpw1=(100*@pSpw2)/(100+@pTaxRate) end "
                    +"if @pUpdateRr1FromRr2=1 "
                    +"   begin set @pSp1=(100*@pSp2)/(100+@pTaxRate+@pCessRate) end "
                    +"if @pMrp>0 AND @pPurMrpInPunit=1 and @pRuRatio>1 "
                    +"   begin set @pMrp2=@pMrp/@pRuRatio; end END "
                    +"ELSE IF @pUpdateSR=1 and @pPurMrpInPunit=1 BEGIN "
                    +"if @pMrp>0 "
                    +"begin set @pSp2=case when @pDiscountMr=0 then 0 else (@pMrp-((@pMrp*@pDiscountMr)/100))/@pRuRatio end; "
                    +"set @pSp1=(100*@pSp2)/(100+@pTaxRate); "
                    +"set @pSp4=case when @pDiscountMr3=0 then 0 else (@pMrp-((@pMrp*@pDiscountMr3)/100))/@pRuRatio end;"
                    +"set @pSp3=(100*@pSp4)/(100+@pTaxRate); set @pMrp2=@pMrp/@pRuRatio; end "
                    +"if @pMwp>0 and @pSpw2=0 begin set @pSpw2=case when @pDiscountMw=0 then 0 else @pMwp-((@pMwp*@pDiscountMw)/100) end; "
                    +"set @pSpw1=(100*@pSpw2)/(100+@pTaxRate); "
                    +"set @pSpw4=case when @pDiscountMw3=0 then 0 else @pMwp-((@pMwp*@pDiscountMw3)/100) end;"
                    +"set @pSpw3=(100*@pSpw4)/(100+@pTaxRate); end END "
                    +"ELSE IF @pUpdateSR=1 and @pPurMrpInPunit=0 BEGIN "
                    +"if @pMrp>0 begin set @pSp2=case when @pDiscountMr=0 then 0 else @pMrp-((@pMrp*@pDiscountMr)/100) end; "
                    +"set @pSp1=(100*@pSp2)/(100+@pTaxRate); "
                    +"set @pSp4=case when @pDiscountMr3=0 then 0 else @pMrp-((@pMrp*@pDiscountMr3)/100) end;set @pSp3=(100*@pSp4)/(100+@pTaxRate); end "
                    +"if @pMwp>0 and @pSpw2=0 begin set @pSpw2=case when @pDiscountMw=0 then 0 else @pMwp-((@pMwp*@pDiscountMw)/100) end; "
                    +"set @pSpw1=(100*@pSpw2)/(100+@pTaxRate); "
                    +"set @pSpw4=case when @pDiscountMw3=0 then 0 else @pMwp-((@pMwp*@pDiscountMw3)/100) end;"
                    +"set @pSpw3=(100*@pSpw4)/(100+@pTaxRate); end END "
                    +"IF @pBatchId=0 begin set @pBatchId=(select batchId  FROM itemsBatchStock where prodId=@pProdId AND locationId=@pLocationId AND batchNo=@pBatchNo) "
                    +"if @pBatchId is null set @pBatchId=0 end IF @pBatchId=0 BEGIN INSERT INTO itemsBatchStock(prodId,locationId,stockA,batchNo,expiryDate,mrp,sp1,MakerId,discountR, discountW,origin,srcId,"
                    +"mwp,spw1,sp2,sp3,sp4,spw2,spw3,spw4,pr) VALUES(@pProdId,@pLocationId,(@pQty+@pGift-@pDamage),@pBatchNo, @pExpiry,@pMrp2,@pSp1,@pMakerId,@pDiscountR,@pDiscountW,'P',@pSrcId,@pMwp,@pSpw1,@pSp2,@pSp3,@pSp4,@pSpw2,@pSpw3,@pSpw4,0) "
                    +"set @pBatchId=(select max(batchId) from itemsBatchStock);insert into itemsbatchOpstock values(@pFinYear,@pBatchId,0); END ELSE BEGIN"
                    +"		UPDATE itemsBatchStock SET stockA=stockA+(@pQty+@pGift-@pDamage),expiryDate=@pExpiry,batchNo=@pBatchNo,mrp=case when @pMrp2>0 then @pMrp2 else mrp end,"
                    +"sp1=case when @pSp1>0 then @pSp1 else sp1 end, makerId=case when @pMakerId>0 then @pMakerId else makerId end,"
                    +"discountR=case when @pDiscountR>0 then @pDiscountR else discountR end, discountW=case when @pDiscountW>0 then @pDiscountW else discountW end,"
                    +"origin='P',srcId=@pSrcId,mwp=case when @pMwp>0 then @pMwp else mwp end,spw1=case when @pSpw1>0 then @pSpw1 else spw1 end, "
                    +"sp2=case when @pSp2>0 then @pSp2 else sp2 end,sp3=case when @pSp3>0 then @pSp3 else sp3 end,sp4=case when @pSp4>0 then @pSp4 else sp4 end,spw2=case when @pSpw2>0 then @pSpw2 else spw2 end, "
                    +"spw3=case when @pSpw3>0 then @pSpw3 else spw3 end,spw4=case when @pSpw4>0 then @pSpw4 else spw4 end "
                    +"WHERE batchId=@pBatchId END INSERT INTO purchaseSub(srcId,prodId,quantity,rate,discountRs,gift,slNo,locationId,damage,taxRs,batchId,exciseDutyRs,"
                    +"mrp,MakerId,taxRate,discRate,prLc,xtra,cessRate,cessRs) "
                    +"VALUES(@pSrcId,@pProdId,@pQty,@pRate/@pExgRate,@pDiscountRs/@pExgRate,@pGift,@pSlNo,@pLocationId,@pDamage,@pTaxRs/@pExgRate,@pBatchId,@pExciseDutyRs,@pMrp,@pMakerId,@pTaxRate,@pDiscRateP,@pPrLc,@pXtra,@pCessRate,@pCessRs); "
                    +"UPDATE itemsStock SET stockA=stockA+(@pQty+@pGift-@pDamage) where prodId=@pProdId AND locationId=@pLocationId; "
                    +"update itemsmaster set sp1=case when @pSpw1>0 then @pSpw1 else sp1 end,mwp=case when @pMwp>0 then @pMwp else mwp end,"
                    +"makerId=case when @pMakerId>0 then @pMakerId else makerId end,ruRatio=@pRuRatio, discount=case when @pDiscountW>0 then @pDiscountW else discount end,prA=@pRate/@pExgRate,prLc=@pPrLc,sp2=case when @pSpw2>0 then @pSpw2 "
                    +"else sp2 end,sp3=case when @pSpw3>0 then @pSpw3 else sp3 end, sp4=case when @pSpw4>0 then @pSpw4 else sp4 end where prodId=@pProdId; "
                    +"update itemssub set discount=case when @pDiscountR>0 then @pDiscountR else discount end,sp1=case when @pSp1>0 then @pSp1 else sp1 end"
                    +",mrp=case when @pMrp2>0 then @pMrp2 else mrp end, sp2=case when @pSp2>0 then @pSp2 else sp2 end,sp3=case when @pSp3>0 then @pSp3 else sp3 end,"
                    +"sp4=case when @pSp4>0 then @pSp4 else sp4 end where prodId=@pProdId; update salesSub set prLc=@pPrLc where prodId=@pProdId and prLc=0; "
                    +"if @pChangeCategoryLess=1 begin update itemsgroup set discountM=case when @pDiscountMr>0 then @pDiscountMr else "
                    +"discountM end where igId=@pIgId; end "
                    +"END if @pExgRate<>1 begin INSERT INTO purchaseSub2(srcId,rate,discountRs,slNo,taxRs) values(@pSrcId,@pRate,@pDiscountRs,@pSlNo,@pTaxRs) end "
                    +"select @pEntries";
                    // In the procedure text above, @pBatchId 0 is resolved by product, location
                    // and batchNo. If none is found, a batch is inserted with stock
                    // qty+gift-damage plus an opening row for @pFinYear, and its id is read back
                    // as max(batchId). Otherwise the quantity is added to the batch, and only
                    // positive new prices replace old ones. purchaseSub rate, discount and tax are
                    // divided by @pExgRate, so rate 100 at 2 stores 50. purchaseSub2 keeps the
                    // undivided values whenever @pExgRate is not 1.
                    checkAndRemoveProc("add_purchasesub_add_edit_itemsBatchStock_edit_itemstock",onlineDbo);
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // @pTt 'ST' resolves @pToName to a location id, 0 when unknown, and 'MI'
                    // resolves it to a work order srcId. @pSrcId 0 inserts a transfer, moves the
                    // named entry counter in locations to @pEntryNo, and returns the new id read
                    // as max(srcId). Any other id deletes that transfer's transferSub lines and
                    // updates the master. For 'ST', the destination name is also kept in registry
                    // key stockTransferTo.
                    cmdText = "create proc " + onlineDbo +"add_edit_transferMaster(@pSrcId INT,@pEntryNo VARCHAR(25),@pDate "
                    +"SMALLDATETIME,@pAmount FLOAT,"
                    +"@pLocationId SMALLINT,@pLmyUserId smallint,@pLmyDateId int,@pRemarks nvarchar(400),@pToName varchar(50)='NA',@pRateType FLOAT, "
                    +"@pTt char(2),@pViaSrcId INT=0,@pEntryNoName VARCHAR(25)='NA',@pAddRs float=0,@pLessRs float=0) AS declare @pToId SMALLINT; "
                    +"if @pTt='ST' begin set @pToId=(select locationId from locationMaster where location=@pToName); if @pToId is null set @pToId=0; "
                    +"end else if @pTt='MI' begin set @pToId=(select srcId from workorders where entryNo=@pToName); end if @pSrcId=0 begin "
                    +"INSERT INTO transferMaster(entryNo,toId,fdate,amount,locationId,lmyuserId,lmydateId,remarks,toname,rateType,tt,viaSrcId,addRs,lessRs)"
                    +"	VALUES (@pEntryNo,@pToId,@pDate,@pAmount,@pLocationId,@pLmyUserId,@pLmyDateId,@pRemarks,@pToname,@pRateType,@pTt,@pViaSrcId,@pAddRs,@pLessRs) "
                    +"if @pEntryNoName<>'NA' begin update locations set entryvalue=@pEntryNo where fentry=@pEntryNoName and locationId=@pLocationId end "
                    +"set @pSrcId=(select max(SrcId)from transferMaster) end  else BEGIN  DELETE FROM transferSub WHERE srcId=@pSrcId  update transferMaster set "
                    +"toId=@pToId,fdate=@pDate,amount=@pAmount,lmyUserId=@pLmyUserId,lmyDateId=@pLmyDateId,  remarks=@pRemarks,toname=@pToname,"
                    +"rateType=@pRateType,viaSrcId=@pViaSrcId,addRs=@pAddRs,lessRs=@pLessRs WHERE srcId=@pSrcId END if @pTt='ST' "
                    +"begin update registrytable set entryvalue=@pToName where fentry='stockTransferTo'; end SELECT @pSrcId ";
                    checkAndRemoveProc("add_edit_transferMaster",onlineDbo);
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Stock shows current stock plus this line's quantity, split into whole packs
                    // and loose units when ruRatio is not 1: stock 20, quantity 5 and ruRatio 12
                    // give '2/1'. Expiry takes characters 4 to 8 of style 3 (dd/mm/yy), leaving
                    // mm/yy. Quantity and Gift are divided by ruRatio for lines with utt 'W', and
                    // Amount divides quantity by ruRatio when the bill's wSale is 'Y'.
                    cmdText = "ALTER PROC "+ onlineDbo + "select_salesSubDetails_on_SrcId_locationId(@pSrcId INT,@plocationId smallint,@pDc TINYINT,@pDate smalldatetime,@pAkount TINYINT=0,@pSaleSrcId INT=0,@pViaSrcId INT=0) AS "
                    +"declare @pWSale char(1);set @pWSale=(select wSale from salesMaster WHERE srcId=@pSrcId); "
                    +"SELECT slNo 'S#',cm.code 'ComCode', "
                    +"igCode+CONVERT(VARCHAR(10),im.itemId) 'ProdCode',CASE WHEN pb.utt='W' THEN quantity/ruRatio ELSE quantity END 'Quantity',"
                    +"case when @pDc=2 then convert(varchar,CAST(pb.rate AS DECIMAL(12,2))) else convert(varchar,CAST(pb.rate AS DECIMAL(12,3))) end 'Rate',"
                    +"ibk.batchNo 'BatchNo',substring(CONVERT(varchar,ibk.expiryDate,3),4,5) 'Expiry', case when @pDc=2 then convert(varchar,CAST(pb.discountRs AS DECIMAL(12,2))) else convert(varchar,CAST(pb.discountRs AS DECIMAL(12,3))) end 'DiscountRs',"
                    +"case when @pDc=2 then convert(varchar,CAST(taxRs AS DECIMAL(12,2))) else convert(varchar,CAST(taxRs AS DECIMAL(12,3))) end 'TaxRs', case when @pDc=2 then convert(varchar,CAST(pb.exciseDutyRs AS DECIMAL(12,2))) else convert(varchar,CAST(pb.exciseDutyRs AS DECIMAL(12,3))) end "
                    +"'EDutyRs',CASE WHEN @pWSale='Y' THEN case when @pDc=2 then convert(varchar,CAST(((Quantity/ruRatio)*pb.rate)-pb.discountRs+pb.taxRs+pb.exciseDutyRs AS DECIMAL(12,2))) else convert(varchar,CAST(((Quantity/ruRatio)*pb.rate)-pb.discountRs+pb.taxRs+pb.exciseDutyRs AS DECIMAL(12,3))) end "
                    +"ELSE case when @pDc=2 then convert(varchar,CAST(((Quantity)*pb.rate)-pb.discountRs+pb.taxRs+pb.exciseDutyRs  AS DECIMAL(12,2))) "
                    +"else convert(varchar,CAST(((Quantity)*pb.rate)-pb.discountRs+pb.taxRs+pb.exciseDutyRs AS DECIMAL(12,3))) end END 'Amount',pb.mrp,"
                    +"CASE WHEN pb.utt='W' THEN gift/ruRatio ELSE gift END 'Gift',item 'Product',CASE WHEN pb.utt='W' THEN pu.unit ELSE "
                    +"ru.unit END 'Unit',CASE WHEN im.ruRatio=1 then convert(varchar,(case when ig.bhMust='N' then ik.stockA else ibk.stockA"
                    +" end+pb.Quantity)) ELSE convert(varchar,convert(int,(case when ig.bhMust='N' then ik.stockA else ibk.stockA"
                    +" end+pb.Quantity)/im.ruRatio)) + '/' +"
                    +"convert(varchar,(case when ig.bhMust='N' then ik.stockA else ibk.stockA end+pb.Quantity)-(im.ruRatio*(convert(int,"
                    +"(case when ig.bhMust='N' then ik.stockA else ibk.stockA end+pb.Quantity)/im.ruRatio)))) END 'Stock',im.igId,im.prodId,"
                    +"m.code 'makerCode',ruRatio,cm.profit,pb.batchId,CASE WHEN pb.utt='W' THEN pu.upn ELSE ru.upn END 'upn',"
                    +"pb.accId,ig.bhMust,pb.utt,pu.unit 'pUnit', convert(varchar,CAST(pb.taxRate  AS DECIMAL(7,2))) 'taxRate',convert(varchar,CAST(pb.discountRate  AS DECIMAL(7,2)))'discountRate',"
                    +"xtra, case when ib.partNo='NA' then '' else ib.partNo end 'partNo',CASE WHEN im.hsnCode='NA' THEN case when hs.hsnCode is null"
                    +" then '' else hs.hsnCode end ELSE im.hsnCode END 'hsnCode', case when im.sizeId=0 then'NA' else sz.sise end 'sise',bt.ftype 'btype', case"
                    +" when im.schemeMinimum>0 then im.schemeMinimum else ig.schemeMinimum end 'wMin',case when im.free>0 then im.free "
                    +"else ig.free end 'wFree', case when ib.schemeMinimum>0 then ib.schemeMinimum else ig.schemeMinimum end 'rMin',case when ib.free>0 then ib.free else ig.free end 'rFree' "
                    +",pb.prLc, case when @pDc=2 then convert(varchar,CAST(cessRs AS DECIMAL(12,2))) else convert(varchar,CAST(cessRs AS DECIMAL(12,3))) end 'CessRs',cessRate,ru.unit 'rUnit',im.bagratio,pb.bag,im.pr,"
                    +"convert(varchar,CAST(s.salesTax AS DECIMAL(7,2))) 'curTaxRate', case when pb2.qty is null then 0 else pb2.qty/ruRatio end 'd/sQty',"
                    +"case when pb3.qty is null then 0 else pb3.qty/ruRatio end 'u/bdQty',case when pb4.qty is null then 0 else pb4.qty/ruRatio end 'odrQty', "
                    +"case when pb5.qty is null then 0 else pb5.qty/ruRatio end 'tdQty',pb.discRsPerQty,pb.cancel FROM salesSub pb JOIN itemsMaster im ON pb.prodId=im.prodId "
                    +"JOIN itemsSub ib ON pb.prodId=ib.prodId JOIN itemsGroup ig ON im.igId=ig.igId JOIN commodities cm ON ig.cyId=cm.cyId "
                    +"join billingTypes bt on pb.btypeId=bt.btypeId "
                    +"join (select igId, scheduleId from schedulesWef where convert(varchar,igId)+'-'+convert(varchar,wef,3) in (select convert(varchar,igId)+'-'+convert(varchar,max(wef),3) from schedulesWef where wef<=@pDate group by igId))sw "
                    +"ON ig.igId=sw.igId JOIN schedules s ON sw.scheduleId=s.scheduleId "
                    +"JOIN units pu ON im.unitId=pu.unitId JOIN units ru ON ib.unitId=ru.unitId LEFT JOIN itemsStock ik ON pb.prodId=ik.prodId "
                    +"and pb.locationId=ik.locationId LEFT JOIN itemsBatchStock ibk ON pb.batchId=ibk.batchId "
                    +"left join makers m on im.makerId=m.makerId LEFT JOIN hsnCodes hs ON ig.hsnId=hs.hsnId LEFT JOIN sizes sz ON im.sizeId=sz.sizeId "
                    +"left join(select prodId,sum(quantity) 'qty' from salesSub where srcId in(select srcId from salesMaster where viaSrcId=case when @pAkount=1 then @pViaSrcId else @pSrcId end and account=@pAkount)"
                    +"group by prodId)pb2 on pb.prodId=pb2.prodId "
                    +"left join(select prodId,sum(quantity) 'qty' from salesSub where srcId in(select srcId from salesMaster where viaSrcId=case when @pAkount=1 then @pViaSrcId else @pSrcId end and account=4 and saleSrcId=@pSaleSrcId)"
                    +"group by prodId)pb3 on pb.prodId=pb3.prodId "
                    +"left join(select prodId,sum(quantity) 'qty' from salesSub where srcId in(select srcId from salesMaster where srcId=@pViaSrcId and account=3)"
                    +"group by prodId)pb4 on pb.prodId=pb4.prodId "
                    +"left join(select prodId,sum(quantity) 'qty' from salesSub where srcId in(select srcId from salesMaster where viaSrcId=@pViaSrcId and account=4)"
                    +"group by prodId)pb5 on pb.prodId=pb5.prodId "
                    +"WHERE pb.srcId=@pSrcId ORDER BY pb.slNo";
                    // curTaxRate comes from each group's schedulesWef row with the latest wef on
                    // or before @pDate, matched as 'igId-date' text. The four derived quantities
                    // sum linked sales lines per product, picking bills by viaSrcId, account code
                    // and saleSrcId; a product with no linked lines gets 0.
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Employee, payment mode and carrier names become ids, with '-Select One-'
                    // giving 0 and an unknown name giving NULL. @pAdd 'Y' inserts the return. Any
                    // other value deletes its salesReturnSub and journal rows for that srcId and
                    // location, then updates the master row.
                    cmdText = "ALTER PROC add_edit_salesReturnMaster(@pSrcId int,@pEntryNo VARCHAR(40),@pAmount float,@pReturnDate SMALLDATETIME, "
                    +"@pCustomerId smallint,@pEmployee varchar(75),@pWSale char(1)='N',@pDiscount float,@pExpenses float,@pRounded FLOAT=0, @pLocationId SMALLINT,"
                    +"@pPaymentMode varchar(50),@pCarrierCo varchar(50)='-Select One-',@pTraysIn smallint=0,@pTraysOut smallint=0, @pAccount tinyint=1,"
                    +"@pCstSale smallint=0,@pCareOfId smallint,@pCoCommissionRs float=0,@pAst float,@pSuspenseStatus smallint=0, @pSuspenseAmount float=0,"
                    +"@pCancel smallint=0,@pSalesTime varchar(5),@pFittings float,@pEmailStatus int, @pVehicleNo varchar(25),@pEstimateNo varchar(25),"
                    +"@pPatientId int,@pLmyUserId smallint,@pLmyDateId int,	@pSaleSrcId int=0,@pPaid float=0,@pSa char(1),@pDamageTotal float,@pCessed char(1)='N',@pAdd char(1)) "
                    +"AS declare @pEmployeeId smallint,@pPaymentModeId SMALLINT,@pCarrierId smallint set @pEmployeeId=0;set @pPaymentModeId=0;set @pCarrierId=0; "
                    +"if @pEmployee <>'-Select One-'  begin set @pEmployeeId=(SELECT employeeId FROM employees WHERE employee=@pEmployee ) end "
                    +"if @pPaymentMode <>'-Select One-'  begin set @pPaymentModeId=(SELECT paymentModeId FROM paymentModes WHERE paymentMode=@pPaymentMode ) end "
                    +"if @pCarrierCo <>'-Select One-'  begin set @pCarrierId =(SELECT carrierId FROM carriers WHERE carrier=@pCarrierCo ) end "
                    +"if @pAdd='Y' "
                    +"		INSERT INTO salesReturnMaster(srcId,entryNo,amount,returnDate,accId,employeeId,wSale,discount,expenses,rounded, "
                    +"      locationId,paymentModeId,carrierId,traysIn,traysOut,account,cstSale,careOfId,coCommissionRs,ast, "
                    +"    suspenseStatus,suspenseAmount,cancel,salesTime,fittings,emailStatus,vehicleNo,estimateNo,patientId,"
                    +"    lmyUserId,lmyDateId,saleSrcId,paid,sa,damageTotal,cessed) "
                    +"		VALUES (@pSrcId,@pEntryNo,@pAmount,@pReturnDate,@pCustomerId ,@pEmployeeId,@pWSale,@pDiscount,@pExpenses,@pRounded, "
                    +"		@pLocationId,@pPaymentModeId,@pCarrierId,@pTraysIn,@pTraysOut,@pAccount,@pCstSale,@pCareOfId,"
                    +"      @pCoCommissionRs,@pAst,@pSuspenseStatus,@pSuspenseAmount,@pCancel,@pSalesTime,@pFittings,@pEmailStatus, "
                    +"	@pVehicleNo,@pEstimateNo,@pPatientId,@pLmyUserId,@pLmyDateId,@pSaleSrcId,@pPaid,@pSa,@pDamageTotal,@pCessed) else BEGIN "
                    +"      delete from salesReturnSub WHERE srcId=@pSrcId and locationId=@pLocationId "             
                    +"      delete from journal WHERE srcId=@pSrcId and locationId=@pLocationId "                     
                    +"      update salesReturnMaster set amount=@pAmount,returnDate=@pReturnDate,accId=@pCustomerId ,employeeId=@pEmployeeId, "
                    +"            wSale=@pWSale,discount=@pDiscount,expenses=@pExpenses,rounded=@pRounded,paymentModeId=@pPaymentModeId,"
                    +"  carrierId=@pCarrierId,traysIn=@pTraysIn,traysOut=@pTraysOut,account=@pAccount,cstSale=@pCstSale,  "
                    +"  careOfId=@pCareOfId,coCommissionRs=@pCoCommissionRs,ast=@pAst,suspenseStatus=@pSuspenseStatus,"
                    +" suspenseAmount=@pSuspenseAmount,cancel=@pCancel,salesTime=@pSalesTime,fittings=@pFittings,"
                    +" emailStatus=@pEmailStatus,vehicleNo=@pVehicleNo,estimateNo=@pEstimateNo,patientId=@pPatientId,"
                    +" lmyUserId=@pLmyUserId,lmyDateId=@pLmyDateId,saleSrcId=@pSaleSrcId,paid=@pPaid,sa=@pSa,damageTotal=@pDamageTotal, "
                    +"cessed=@pCessed WHERE srcId=@pSrcId and locationId=@pLocationId          END";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Payment mode 'CASH' keeps modeId 0, other modes are looked up, and a bank
                    // name other than '-Select One-' becomes an accounts id. @pSlNo is the next
                    // journal serial for the check-in date, or 1 when there is none. @pAdd 'Y'
                    // inserts the booking and moves the entry counter; otherwise the booking is
                    // updated and a transEditHistory row with action 1 is added.
                    cmdText = "CREATE proc " + onlineDbo + "add_edit_roomStayMaster2(@pSrcId int,@pEntryNo VARCHAR(25),@pGuestId int,@pCheckInDate smalldatetime,@pCheckInTime float,@pHours float,@pRemarks varchar(200),"
                    +"@pLmyUserId smallint,@pLmyDateId int,@pPurposeId smallint,@pPmode varchar(50),@pStatusId smallint,@pBookingDate smalldatetime,@pBookingTime float,"
                    +"@pAmount float, @pDiscount float,@pTaxes float,@pReceived float,@pLocationid smallint=1,@pEntryNoName VARCHAR(25)='NA',@pMainIncAccId smallint,@pDiscountAllowedId smallint,"
                    +"@pExpenses float,@pFreightCollectedAcId smallint,@pBank varchar(50),@pFromUseDate int,@pToUseDate int,@pEntryNo2 VARCHAR(50)='NA',@pMgDate smalldatetime,@pMgtime float,@pBodyId smallint,"
                    +"@pGroom varchar(250),@pBride varchar(250), @pAdd char(1)) AS declare @pSlNo smallint,@pModeId SMALLINT,@pBankId smallint;set @pModeId=0;set @pBankId=0; "
                    +"if @pPmode<>'CASH' begin set @pModeId=(SELECT paymentModeId FROM paymentModes WHERE paymentMode=@pPmode) end if @pBank<>'-Select One-' begin set @pBankId=(SELECT accId FROM accounts WHERE account=@pBank) "
                    +"end set @pSlNo=(select case when max(slNo) is null then 1 else max(slNo)+1 end from journal j left join sources s on j.srcid=s.srcId WHERE fdate=@pCheckInDate) "
                    +"IF @pAdd='Y'  BEGIN insert into roomStayMaster2(srcId,entryNo,guestId,checkInDate,checkInTime,hours,remarks,lmyUserId,lmyDateId,purposeId,statusId, "
                    +"statusDate,bookingDate,bookingTime,amount,discount,taxes,received,modeId,bankId,fromUseDate,toUseDate,expenses,mgDate,mgtime,bodyId, "
                    +"groom,bride) values(@pSrcId,@pEntryNo,@pGuestId,@pCheckInDate,@pCheckInTime,@pHours,@pRemarks,@pLmyUserId,@pLmyDateId,@pPurposeId, "
                    +"@pStatusId,@pBookingDate,@pBookingDate,@pBookingTime,@pAmount,@pDiscount,@pTaxes,@pReceived,@pModeId,@pBankId,@pFromUseDate, "
                    +"@pToUseDate,@pExpenses,@pMgDate,@pMgtime,@pBodyId,@pGroom,@pBride); "
                    +"if @pEntryNoName<>'NA' begin update locations set entryvalue=@pEntryNo where fentry=@pEntryNoName and locationId=@pLocationId end END ELSE BEGIN "
                    +"update roomStayMaster2 set checkInDate=@pCheckInDate,checkInTime=@pCheckInTime,remarks=@pRemarks,lmyUserId=@pLmyUserId, "
                    +"lmyDateId=@pLmyDateId,purposeId=@pPurposeId,statusId=@pStatusId,statusDate=getdate(),bookingDate=@pBookingDate,bookingTime=@pBookingTime, "
                    +"hours=@pHours,amount=@pAmount,discount=@pDiscount,taxes=@pTaxes,received=@pReceived,modeId=@pModeId,bankId=@pBankId, "
                    +"fromUseDate=@pFromUseDate,toUseDate=@pToUseDate,expenses=@pExpenses,mgDate=@pMgDate,mgtime=@pMgtime,bodyId=@pBodyId,groom=@pGroom, "
                    +"bride=@pBride WHERE srcId=@pSrcId; "
                    +"insert into transEditHistory select @pSrcId,'BK',@pEntryNo,@pEntryNo2,amount,@pAmount,1,@plmyUserId,@plmyDateId, "
                    +" convert(varchar,bookingDate,103) + ' - ' + convert(varchar,@pBookingDate,103) from roomStayMaster2 WHERE srcId=@pSrcId; END "
                    +"INSERT INTO journal VALUES(@pGuestId,@pMainIncAccId,@pSrcId,@pAmount,@pSlNo,@plmyuserId,@pLocationId,@pGuestId,1,@pLmyDateId,1,0) "
                    +"if @pDiscount>0 begin SET @pSlNo=@pSlNo+1; INSERT INTO journal VALUES(@pDiscountAllowedId,@pGuestId,@pSrcId,@pDiscount,@pSlNo,@plmyuserId,@pLocationId,"
                    +"@pGuestId,1,@pLmyDateId,1,0) end if @pExpenses>0 begin SET @pSlNo=@pSlNo+1; INSERT INTO journal VALUES(@pGuestId,@pFreightCollectedAcId,@pSrcId,@pExpenses,@pSlNo,"
                    +"@plmyuserId,@pLocationId,@pGuestId,1,@pLmyDateId,1,0) end if @pReceived>0 begin SET @pSlNo=@pSlNo+1; INSERT INTO journal VALUES(1,@pGuestId,@pSrcId,@pReceived,"
                    +"@pSlNo,@plmyuserId,@pLocationId,1,1,@pLmyDateId,1,0) end if @pReceived>0 and @pPmode<>'CASH' begin SET @pSlNo=@pSlNo+1; INSERT INTO journal VALUES(@pBankId,1,@pSrcId,"
                    +"@pReceived,@pSlNo,@plmyuserId,@pLocationId,1,1,@pLmyDateId,1,0) end";
                    // After either path, the journal gets the amount row, then one row each for
                    // discount, expenses and received when they are above zero, and one more
                    // received row when the mode is not CASH, each taking the next serial.
                    // Example: starting at serial 5, with a discount, no expenses and a card
                    // receipt, the rows get serials 5, 6, 7 and 8.
                    checkAndRemoveProc("add_edit_roomStayMaster2",onlineDbo);
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // @pEntries counts the guest's bookings before anything is deleted, so a guest
                    // whose only booking this is gives 1 and is removed along with the account,
                    // customer and category links. @pCancel 'N' writes history action 2 and
                    // deletes the booking, payment links, journal and source. The entry counter
                    // steps back to @pDownEntryNo only if it still equals this entry's number.
                    // @pCancel 'Y' keeps the row, sets statusId 5 and writes action 3.
                    cmdText = "create proc " + onlineDbo +"delete_roomStayMaster2_details_on_SrcId(@pSrcId int,@pCancel char(1)='N',@pLocationId smallint=1,@pEntryNoName varchar(40)='NA',@pEntryNo varchar(40)='NA',"
                    +"@pDownEntryNo varchar(40)='NA',@pEntryNo2 VARCHAR(200)='NA',@pLmyUserId smallint=1,@pLmyDateId int=111111,@pGuestId smallint=0) AS declare @pEntries smallint;"
                    +"set @pEntries=(select count(*) from roomStayMaster2 where guestId=@pGuestId);"
                    +"IF @pCancel='N' BEGIN "
                    +"insert into transEditHistory select @pSrcId,'BK',@pEntryNo,@pEntryNo2,amount,0,2,@plmyUserId,@plmyDateId, "
                    +" convert(varchar,bookingDate,103) + ' - ' + convert(varchar,getdate(),103) from roomStayMaster2 WHERE srcId=@pSrcId; "
                    +"DELETE FROM roomStayMaster2 WHERE srcId=@pSrcId;delete from tranPaymentSub where tranSrcId=@pSrcId; DELETE FROM journal WHERE srcId=@pSrcId;DELETE FROM "
                    +"sources WHERE srcId=@pSrcId; if @pEntryNoName<>'NA' begin  if (select entryvalue from locations where fentry=@pEntryNoName and locationId=@pLocationId)=@pEntryNo"
                    +" begin update locations set entryvalue=@pDownEntryNo where fentry=@pEntryNoName and locationId=@pLocationId end end if @pEntries<2 begin delete from accounts where accId=@pGuestId;delete from customers where accId=@pGuestId; delete from customerVscategory where accId=@pGuestId end "
                    +"END ELSE IF @pCancel='Y' BEGIN update roomStayMaster2 set statusId=5,statusDate=getdate() WHERE srcId=@pSrcId;delete from tranPaymentSub where tranSrcId=@pSrcId; "
                    +"insert into transEditHistory select @pSrcId,'BK',@pEntryNo,@pEntryNo2,amount,0,3,@plmyUserId,@plmyDateId, "
                    +" convert(varchar,bookingDate,103) + ' - ' + convert(varchar,getdate(),103) from roomStayMaster2 WHERE srcId=@pSrcId; END";
                    checkAndRemoveProc("delete_roomStayMaster2_details_on_SrcId",onlineDbo);
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // @pPurge 'N' logs history action 2 and removes the purchase's journal, source
                    // and payment links. It keeps the purchaseMaster row, with entryNo prefixed by
                    // a fixed tag and account set to 9. @pPurge 'Y' deletes the purchaseSub,
                    // purchaseMaster2 and purchaseMaster rows. Both paths then step the entry
                    // counter back when it still equals @pEntryNo.
                    cmdText = "ALTER proc remove_purchaseMaster_on_srcId(@pSrcId int,@pLocationId int,@pEntryNo varchar(40)='NA',@pEntryNo2 VARCHAR(200)='NA',"
                    +"@pPage CHAR(3)='NA',@pLmyUserId smallint=1,@pLmyDateId int=111111,@pPurge char(1)='N',@pEntryNoName varchar(40)='NA',@pDownEntryNo varchar(40)='NA') as if "
                    +"@pPurge='N' begin insert into transEditHistory select @pSrcId,@pPage,@pEntryNo,@pEntryNo2,amount,0,2,@plmyUserId,@plmyDateId, "
                    +" convert(varchar,purchaseDate,103) + ' - ' + convert(varchar,getdate(),103) from purchaseMaster WHERE srcId=@pSrcId;delete from journal where srcId=@pSrcId;"
                    +"delete from sources where srcId=@pSrcId;delete from tranPaymentSub where tranSrcId=@pSrcId;update purchaseMaster set entryNo='M4R'+entryNo,"
                    +"account=9 where srcId=@pSrcId end else begin delete from purchaseSub where srcId=@pSrcId;delete from purchaseMaster2  where srcId=@pSrcId;"
                    +" delete from purchaseMaster where srcId=@pSrcId; end if @pEntryNoName <>'NA' begin  if (select entryvalue from locations where "
                    +"fentry=@pEntryNoName and locationId=@pLocationId)=@pEntryNo begin update locations set entryvalue=@pDownEntryNo where fentry=@pEntryNoName "
                    +"and locationId=@pLocationId  end  end";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // A @pReturnedByEmpNo other than '-Select One-' becomes an employee id, or
                    // NULL when unknown. @pAdd 'Y' inserts the return; otherwise the purReturnSub
                    // and journal rows for that srcId and location are deleted before the master
                    // row is updated.
                    cmdText = "ALTER  PROC add_edit_purReturnMaster (@pSrcId INT,@pEntryNo VARCHAR(15),@pAmount float,@pReturnDate SMALLDATETIME, "
                    +"@pAccId SMALLINT,@pUsarId SMALLINT,@pInterState CHAR(1),@pDiscount FLOAT=0,@pExpenses FLOAT,@pReceived float, "
                    +" @pLocationId SMALLINT,@pPaymentModeId SMALLINT=1,@pPurSrcId INT=0,@plmyuserId smallint,@pCtId smallint=1,@plmyDateId int, "
                    +" @pReturnedByEmpNo varchar(25),@pRemoteSrcId int=0,@pExpenses2 float=0,@pExpFromParty FLOAT=0, @pAccount smallint,"
                    +" @pTaxesAsSum float=0,@pAdd char(1)) AS declare @pReturnedById int;set @pReturnedById=0 "
                    +"if @pReturnedByEmpNo <> '-Select One-'  "
                    +" Begin set @pReturnedById=(select employeeId from employees where employeeNo=@pReturnedByEmpNo) end "
                    +" if @pAdd='Y' begin	"
                    +" INSERT INTO purReturnMaster(srcId,entryNo,amount,returnDate,accId,usarId,interState,discount,expenses, received,locationId,"
                    +" paymentModeId,account,purSrcId,lmyuserId,lmydateId,ctId,remoteSrcId,returnedById,expenses2, expFromParty,taxesAsSum) "
                    +"                 VALUES (@pSrcId,@pEntryNo,@pAmount,@pReturnDate,@pAccId,@pUsarId,@pInterState,"
                    +"    @pDiscount, @pExpenses,@pReceived,@pLocationId,@pPaymentModeId,@pAccount,@pPurSrcId,@plmyuserId,@plmydateId,@pCtId,@pRemoteSrcId, "
                    +"    @pReturnedById,@pExpenses2,@pExpFromParty,@pTaxesAsSum) end  else  BEGIN"
                    +" DELETE from  purReturnSub WHERE srcId=@pSrcId and locationId=@pLocationId "
                    +"DELETE from  JOURNAL WHERE srcId=@pSrcId and locationId=@pLocationId "
                    +" update purReturnMaster set amount=@pAmount,returnDate=@pReturnDate,accId=@pAccId,usarId=@pUsarId,"
                    +" interState=@pInterState,discount=@pDiscount,expenses=@pExpenses,received=@pReceived, "
                    +"    paymentModeId=@pPaymentModeId,purSrcId=@pPurSrcId,lmyuserId=@plmyuserId,lmydateId=@plmydateId, remoteSrcId=@pRemoteSrcId, "
                    +" returnedById=@pReturnedById,expenses2=@pExpenses2,expFromParty=@pExpFromParty,taxesAsSum=@pTaxesAsSum WHERE srcId=@pSrcId and locationId=@pLocationId  "
                    +" END";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // @pInterState 3 keeps all of 0, 1 and 2; a smaller value sets all three to
                    // itself, so 1 gives in(1,1,1). The supplier column appends the
                    // customerTINcaption registry text and localStNo in brackets. Only returns
                    // with account 1 are listed. tcs is a constant 0 here, while the purchase
                    // version returns the stored column.
                    cmdText = "CREATE proc " + onlineDbo + "get_purReturn_Master_for_tax_report_between_dates(@pFromDate smalldatetime,@pToDate smalldatetime,"
                    +"@pInterState tinyint=3) as declare @p0 tinyint,@p1 tinyint,@p2 tinyint;set @p0=0;set @p1=1;set @p2=2; if @pInterState<3 begin set @p0=@pInterState;"
                    +"set @p1=@p0;set @p2=@p0 end; declare @pTin varchar(40);set @pTin=(SELECT entryvalue FROM registryTable WHERE fentry='customerTINcaption') "
                    +"select 0 'S#', pm.srcId,entryNo,convert(varchar,returnDate,103) 'Date',c.customer + ' [' + @pTin + ':' + localStNo + ']' 'Purchasefrom',"
                    +"pm.interState,0 'tcs',taxesAsSum,ast "
                    +"from purReturnMaster pm "
                    +"JOIN customers c ON pm.accId=c.accId where pm.returnDate between @pFromDate and @pToDate and pm.account=1 and pm.interState in(@p0,@p1,@p2) "
                    +"order by pm.returnDate,pm.entryNo";
                    checkAndRemoveProc("get_purReturn_Master_for_tax_report_between_dates", onlineDbo);
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Applies the same date, account and interState filter to purchaseMaster; rows
                    // are ordered by purchaseDate alone.
                    cmdText = "CREATE proc " + onlineDbo +"get_purchases_Master_for_tax_report_between_dates(@pFromDate smalldatetime,@pToDate smalldatetime,@pInterState tinyint=3) as declare @p0 tinyint,@p1 tinyint,@p2 tinyint;"
                    +"set @p0=0;set @p1=1;set @p2=2; if @pInterState<3 begin set @p0=@pInterState;set @p1=@p0;set @p2=@p0 end; declare @pTin varchar(40);set @pTin=(SELECT entryvalue FROM registryTable WHERE fentry='customerTINcaption') "
                    +"select 0 'S#', pm.srcId,entryNo,convert(varchar,purchaseDate,103) 'Date',c.customer + ' [' + @pTin + ':' + localStNo + ']' 'Purchasefrom',"
                    +"pm.interState,tcs,taxesAsSum,ast "
                    +"from purchaseMaster pm "
                    +"JOIN customers c ON pm.accId=c.accId where pm.purchaseDate between @pFromDate and @pToDate and pm.account=1 and pm.interState in(@p0,@p1,@p2) "
                    +"order by pm.purchaseDate";
                    checkAndRemoveProc("get_purchases_Master_for_tax_report_between_dates", onlineDbo);
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // toname is the stored name when toId is 0; otherwise it is the destination
                    // location for 'ST' and the work order entryNo for other types.
                    cmdText = "create proc " + onlineDbo + "select_transferMasterDetails_on_entryNo(@pEntryNo VARCHAR(25),@pTt char(2)) "
                    +"AS"
                    +"	SELECT tm.srcId,tm.amount,convert(varchar,tm.fdate,103) 'fdate',ratetype,tm.locationId,lm.Location,tm.remarks,tm.viaSrcId, "
                    +"	CASE WHEN tm.toId=0 THEN tm.toname ELSE case when tm.tt='ST' then lm2.Location else wo.entryNo end END 'toname',pm.entryNo 'pmEntryNo', addRs,lessRs"
                    +"	FROM transferMaster tm join locationMaster lm on tm.locationId=lm.locationId left join locationMaster lm2 on tm.toId=lm2.locationId left join workOrders wo on tm.toId=wo.srcId left join purchaseMaster pm"
                    +" on tm.viaSrcId=pm.srcId WHERE tm.entryNo=@pEntryNo and tt=@pTt";
                    checkAndRemoveProc("select_transferMasterDetails_on_entryNo", onlineDbo);
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // This is the last statement in the transaction, so the key exists only if
                    // every step above succeeded. A null becomes an empty key and single quotes
                    // are doubled: a'b becomes the literal 'a''b' and is stored as a'b.
                    cmdText = "INSERT INTO registrytable values('" + (regTableEntry ?? "").Replace("'", "''") + "','1')";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();

                    // Commit makes every step and marker of this run permanent together, and r
                    // stays "Y".
                    trans1.Commit();
                }
                catch (Exception e2)
                {
                    // Rollback undoes every step of this run, markers included, so the next run
                    // repeats them all.
                    trans1.Rollback();
                    r = "Q" + e2.Message.ToString();
                    // e2.ToString() carries the exception type, message and stack trace; quotes
                    // are removed so the text stays inside the literal. If this insert throws, the
                    // outer catch shows the error and keeps the r set just above.
                    cmdText = "INSERT INTO configureDatabaseErrMsg values(1,'" + e2.ToString().Replace("'", "") + "')";
                    cmdT.CommandText = cmdText;
                    cmdT.ExecuteNonQuery();
                    // Returning here skips the outer catch and the final return.
                    return r;
                }
            }
            catch (Exception e1)
            {
                // Errors from the marker read or BeginTransaction end up here. They are shown and
                // returned as "Q" and the message, unless the inner catch already set r.
                MessageBox.Show(e1.ToString());
                // r is still "Y" only when the failure came before the inner try; a failure inside
                // the inner catch keeps the message that catch set.
                if (r == "Y")
                    r = "Q" + e1.Message.ToString();
            }
            // Reached after a commit, with r "Y", or after the outer catch.
            return r;
        }
    }
}
