/*
 * Runs one schema-upgrade step on the shared DbModule.con. All of its work goes through the shared
 * command cmdT inside a single SqlTransaction. First it reads which marker keys already exist, in
 * registryTable plus one in locations, and turns each into a local flag. Then it runs only the DDL
 * and data batches whose marker is missing, each batch writing its own marker in the same
 * transaction. After that it drops and recreates, or alters, a fixed set of stored procedures on
 * every call, and finally records the caller's key and commits. Column steps must come before the
 * procedure section, because those procedures name the new columns; any exception rolls everything
 * back and logs the error text to configureDatabaseErrMsg.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Security.Principal;
using System.Linq;
using System.Drawing.Printing;

namespace Welsaren
{
    public static partial class DbModule3
    {
        /// <summary>
        /// Brings the schema up to this step in one transaction: it adds missing registry keys,
        /// columns, tables and menu rows, then recreates or alters stored procedures. It returns
        /// "Y" on success, or "Q" followed by the exception message after rolling back. Each
        /// optional step is guarded by its own registry key, so a rerun after a rollback repeats
        /// only the steps still missing.
        /// </summary>
        public static string configureDatabase47(string regTableEntry)
        {
            // Each of these strings is a per-step flag. It stays "" when the opening query did not
            // return its marker, and the reader loop sets it otherwise. So each later Equals("")
            // test reads as "this step has not been applied yet on this database".
            string printCrateInBill = "";
            string mrp2NetRate = "";
            string custStateCodeOk = "";
            string mrp2GrandTotal = "";
            string taxReportHBC = "";
            string shipAdressCap = "";
            string lottery = "";
            string stockReportLNSPL = "";
            string repeatBillDetails = "";
            string lotteryPrTrBrPuPkRu = "";
            string perQtyDiscountOK = "";
            // This flag pairs with the key 'waitCursor@DiscRs', whose stored name differs from the
            // variable's. Both the reader match and the later insert use the '@' form of the key.
            string waitCursoratDiscount = "";
            string showTaxSeperateNbox = "";
            string stockTaking = "";
            string barRateCap = "";
            string ewayBiller = "";
            string purSubCess = "";
            string thermalTaxHorizontal = "";
            string printQrCode = "";
            string patientRegnBookMust = "";
            string yearEndMsg = "";
            string hospital = "";
            string retailWsaleMenu = "";
            string typeNetRateInWcolumn = "";
            string unitArabicOK = "";
            string wsale2ndCheck = "";
            string woInvCaptionOK = "";
            string doctorDeskMsg = "";
            string printBillSupKOT = "";
            // This is the only flag fed from the locations table. It can be set only by the second
            // branch of the opening UNION.
            string saleOrderNo = "";
            string svcTaxReportPage = "";
            string doctorDeskMrNo = "";
            // query holds one batch text at a time and is copied into cmdT.CommandText before each
            // execution. Nothing reads it after that copy.
            string query = "";
            
            // The transaction is opened on the shared DbModule.con, and cmdT is bound to it.
            // SqlClient rejects a command that runs on a connection with a pending local
            // transaction unless the command's Transaction is set.
            SqlTransaction trnT = DbModule.con.BeginTransaction();
            // Every ExecuteNonQuery below runs under this one transaction, so a failure at any
            // later step also undoes every earlier step of this call.
            cmdT.Transaction = trnT;

            // cc starts as "Y" and is changed only in the catch block. Reaching the final return
            // therefore means the commit went through.
            string cc = "Y";
            // When DbModule.online is true, each procedure name built with cb is qualified with
            // the dbo schema. The same prefix is passed to checkAndRemoveProc, so the drop and the
            // create address the same name.
            string cb = DbModule.online ? "dbo." : "";
            // Everything from the marker read to the commit sits in one try block. Any exception
            // from any batch ends in the single catch below, and no later step runs after it.
            try
            {
                // UNION also drops duplicate rows. Each key only needs to appear once for its flag
                // to be set.
                query = "select fentry,entryvalue from registryTable where fentry in('wsale2ndCheck','printCrateInBill','mrp2NetRate','custStateCodeOk','mrp2GrandTotal','showTaxSeperateNbox','stockTaking'," +
                    "'barRateCap','ewayBiller','purSubCess','printQrCode','thermalTaxHorizontal','taxReportHBC','shipAdressCap','lottery','stockReportLNSPL'," +
                    "'repeatBillDetails','lotteryPrTrBrPuPkRu','perQtyDiscountOK','doctorDeskMsg','doctorDeskMrNo','woInvCaptionOK'," +
                    "'svcTaxReportPage','printBillSupKOT','waitCursor@DiscRs','patientRegnBookMust','yearEndMsg','hospital','retailWsaleMenu'," +
                    "'unitArabicOK','typeNetRateInWcolumn') " +
                    "UNION select fentry,entryvalue from locations where fentry='saleOrderNo'";
                // The query lists every marker name the method knows. A name with no row in the
                // result simply leaves its flag empty.
                cmdT.CommandText = query;
                // The read runs inside trnT because cmdT carries the transaction. It comes before
                // any write, so the flags reflect the database as it was when this call started.
                SqlDataReader myRs = cmdT.ExecuteReader();
                // Rows can arrive in any order, so each row is matched by its fentry text through
                // the chain below rather than by position.
                while (myRs.Read())
                {
                    // A key counts as done as soon as its row exists, whatever its value, so a
                    // stored "0" still skips the step. Only hospital keeps its actual value,
                    // because the menu step below tests it.
                    if (myRs[0].ToString().Equals("wsale2ndCheck"))
                        wsale2ndCheck = "Y";
                    else if (myRs[0].ToString().Equals("printCrateInBill"))
                        printCrateInBill = "Y";
                    else if (myRs[0].ToString().Equals("mrp2NetRate"))
                        mrp2NetRate = "Y";
                    else if (myRs[0].ToString().Equals("custStateCodeOk"))
                        custStateCodeOk = "Y";
                    else if (myRs[0].ToString().Equals("taxReportHBC"))
                        taxReportHBC = "Y";
                    else if (myRs[0].ToString().Equals("shipAdressCap"))
                        shipAdressCap = "Y";
                    else if (myRs[0].ToString().Equals("lottery"))
                        lottery = "Y";
                    else if (myRs[0].ToString().Equals("stockReportLNSPL"))
                        stockReportLNSPL = "Y";
                    else if (myRs[0].ToString().Equals("repeatBillDetails"))
                        repeatBillDetails = "Y";
                    else if (myRs[0].ToString().Equals("lotteryPrTrBrPuPkRu"))
                        lotteryPrTrBrPuPkRu = "Y";
                    else if (myRs[0].ToString().Equals("perQtyDiscountOK"))
                        perQtyDiscountOK = "Y";
                    else if (myRs[0].ToString().Equals("waitCursor@DiscRs"))
                        waitCursoratDiscount = "Y";
                    else if (myRs[0].ToString().Equals("mrp2GrandTotal"))
                        mrp2GrandTotal = "Y";
                    else if (myRs[0].ToString().Equals("showTaxSeperateNbox"))
                        showTaxSeperateNbox = "Y";
                    else if (myRs[0].ToString().Equals("stockTaking"))
                        stockTaking = "Y";
                    else if (myRs[0].ToString().Equals("barRateCap"))
                        barRateCap = "Y";
                    else if (myRs[0].ToString().Equals("ewayBiller"))
                        ewayBiller = "Y";
                    else if (myRs[0].ToString().Equals("purSubCess"))
                        purSubCess = "Y";
                    else if (myRs[0].ToString().Equals("thermalTaxHorizontal"))
                        thermalTaxHorizontal = "Y";
                    else if (myRs[0].ToString().Equals("printQrCode"))
                        printQrCode = "Y";
                    else if (myRs[0].ToString().Equals("patientRegnBookMust"))
                        patientRegnBookMust = "Y";
                    else if (myRs[0].ToString().Equals("yearEndMsg"))
                        yearEndMsg = "Y";
                    else if (myRs[0].ToString().Equals("hospital"))
                        hospital = myRs[1].ToString();
                    else if (myRs[0].ToString().Equals("retailWsaleMenu"))
                        retailWsaleMenu = "Y";
                    else if (myRs[0].ToString().Equals("typeNetRateInWcolumn"))
                        typeNetRateInWcolumn = "Y";
                    else if (myRs[0].ToString().Equals("unitArabicOK"))
                        unitArabicOK = "Y";
                    else if (myRs[0].ToString().Equals("woInvCaptionOK"))
                        woInvCaptionOK = "Y";
                    else if (myRs[0].ToString().Equals("doctorDeskMsg"))
                        doctorDeskMsg = "Y";
                    else if (myRs[0].ToString().Equals("printBillSupKOT"))
                        printBillSupKOT = "Y";
                    else if (myRs[0].ToString().Equals("saleOrderNo"))
                        saleOrderNo = "Y";
                    else if (myRs[0].ToString().Equals("svcTaxReportPage"))
                        svcTaxReportPage = "Y";
                    else if (myRs[0].ToString().Equals("doctorDeskMrNo"))
                        doctorDeskMrNo = "Y";
                }
                // The reader has to be closed before cmdT runs anything else. A SqlConnection
                // without multiple active result sets refuses a second command while a reader is
                // open.
                myRs.Close();

                // The first value of each VALUES pair is the key the opening query looks for in
                // fentry, and the second is its default entryvalue.
                if (wsale2ndCheck.Equals(""))
                {
                    query = "INSERT INTO registrytable values('wsale2ndCheck','0');";
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }
                if (printCrateInBill.Equals(""))
                {
                    // The change to tockenRegister.tockenId is bundled with the printCrateInBill
                    // key, so it runs only once.
                    query = "ALTER TABLE tockenRegister ALTER COLUMN tockenId int;" +
                        "INSERT INTO registrytable values('printCrateInBill','0');";
                    // If the ALTER fails, the catch rolls back the whole transaction. The marker
                    // in the same batch never survives a failed column change.
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }
                if (mrp2NetRate.Equals(""))
                {
                    query = "INSERT INTO registrytable values('mrp2NetRate','0');";
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }
                // Only this branch adds customers.statecode. add_edit_customers and the three
                // customer selects further down all name that column.
                if (custStateCodeOk.Equals(""))
                {

                    // The column is added in its own ExecuteNonQuery, before the UPDATE that fills
                    // it. SQL Server compiles a whole batch first, so an UPDATE naming a column
                    // added in the same batch fails with an invalid column name. The same split is
                    // used for every add-then-backfill step below.
                    query = "alter table customers add statecode varchar(10);";

                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                    // Existing customers of type C or B get state code '32', and those of type S
                    // get 'NA'. Rows with any other csb keep NULL.
                    query = "update customers set statecode='32' where csb='C' or csb='B';update customers set statecode='NA' where csb='S';" +
                        "INSERT INTO registrytable values('custStateCodeOk','1');";
                    // This batch runs in the same transaction as the ALTER above. The new column
                    // is visible to it even though nothing has been committed yet.
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }
                if (taxReportHBC.Equals(""))
                {
                    // This step also adds showCustXdiscount. That key has no flag of its own, so
                    // it depends on taxReportHBC to avoid a duplicate.
                    query = "INSERT INTO registrytable values('taxReportHBC','000');" +
                        "INSERT INTO registrytable values('showCustXdiscount','0');";
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }


                if (shipAdressCap.Equals(""))
                {
                    // Several keys with no flag of their own ride on shipAdressCap; the same
                    // pattern is used for mrp2GrandTotal, ewayBiller, printQrCode and
                    // printBillSupKOT.
                    query = "INSERT INTO registrytable values('shipAdressCap','Shipping Address');" +
                        "INSERT INTO registrytable values('authorisedCaption2','NA');" +
                        "INSERT INTO registrytable values('customer2ShipAdress','0');" +
                        "INSERT INTO registrytable values('stockReportNSPL','S');";
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }

                if (lottery.Equals(""))
                {

                    // purchasesub gains its xtra column only here. The lottery marker is what
                    // keeps this ALTER, and the permission inserts that follow, from running
                    // twice.
                    query = "alter table purchasesub add xtra varchar(20);";

                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                    // Permission 899 is added to both permissionssParent and permissionss so the
                    // two tables stay in step. The new xtra column is filled with 'NA' for
                    // existing purchase rows.
                    query = "insert into permissionssParent values(899,'SALES EDIT & PRINT without SAVE','SALES EDIT & PRINT without SAVE CHANGES" +
                        "[Create Seperate user with this Permission]');" +
                        "insert into permissionss values(899,'SALES EDIT & PRINT without SAVE','SALES EDIT & PRINT without SAVE CHANGES" +
                        "[Create Seperate user with this Permission]');" +
                        "update purchasesub set xtra ='NA';" +
                        "INSERT INTO registrytable values('lottery','0');";
                    // Both permission inserts give three values positionally: the number 899 and
                    // two text values, one of which extends the other with a bracketed note. Both
                    // tables must therefore accept that layout.
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }

                if (stockReportLNSPL.Equals(""))
                {
                    // stockReportLNSPL and the stockReportNSPL key added with shipAdressCap are
                    // separate keys, with the separate defaults '1S' and 'S'.
                    query = "INSERT INTO registrytable values('stockReportLNSPL','1S');";
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }
                if (lotteryPrTrBrPuPkRu.Equals(""))
                {
                    // The value is six fields separated by semicolons in one registry string.
                    // Readers split it by position, so the order must stay.
                    query = "INSERT INTO registrytable values('lotteryPrTrBrPuPkRu','800;34;835;BOOK;25;TICKET');";
                    // Split on ';', the default gives 800, 34, 835, BOOK, 25 and TICKET, in that
                    // order.
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }
                if (repeatBillDetails.Equals(""))
                {
                    query = "INSERT INTO registrytable values('repeatBillDetails','0');";
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }
                if (perQtyDiscountOK.Equals(""))
                {

                    // The new discount columns are set to 0 in the next batch, so existing rows do
                    // not carry NULL into arithmetic.
                    query = "alter table itemsMaster add discountRs float;" +
                        "alter table itemsSub add discountRs float;" +
                        "alter table salesSub add discRsPerQty float;";

                    // The three ALTERs share one batch because none of them refers to a column
                    // added by another. The UPDATEs that name the new columns wait for the next
                    // batch.
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                    // Once these zeros are in place, old rows return 0 rather than NULL for
                    // discountRs and discRsPerQty. Those columns are read by add_edit_itemsSub and
                    // the item selects below.
                    query = "update itemsMaster set discountRs=0;" +
                        "update itemsSub set discountRs=0;" +
                        "update salesSub set discRsPerQty=0;" +
                        "INSERT INTO registrytable values('perQtyDiscountOK','0');";

                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }
                // The '@' sits inside a string literal, so T-SQL stores it as plain text and does
                // not treat it as a variable.
                if (waitCursoratDiscount.Equals(""))
                {
                    query = "INSERT INTO registrytable values('waitCursor@DiscRs','0');";
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }
                if (mrp2GrandTotal.Equals(""))
                {
                    query = "INSERT INTO registrytable values('mrp2GrandTotal','0');INSERT INTO registrytable values('custPrevRateInRC','0');";
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }
                if (showTaxSeperateNbox.Equals(""))
                {
                    query = "INSERT INTO registrytable values('showTaxSeperateNbox','0');";
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }
                if (stockTaking.Equals(""))
                {
                    // The Taxes/VAT menu is renamed in both the parent and working menu tables,
                    // keeping them consistent.
                    query = "INSERT INTO registrytable values('stockTaking','0');" +
                        "INSERT INTO registrytable values('stockTakingDate','01-04-2021');" +
                        "update MENUBARparent set mainmenu='Taxes Report' where mainmenu='Taxes/VAT';" +
                        "update MENUBAR set mainmenu='Taxes Report' where mainmenu='Taxes/VAT'";
                    // If the menu was already renamed, both UPDATEs match no rows and change
                    // nothing. The batch still succeeds and writes the two keys.
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }
                if (barRateCap.Equals(""))
                {
                    // Cess collection and display are switched off, and the net amount caption is
                    // reset, when barRateCap is first added.
                    query = "update registrytable set entryvalue='0' where fentry='collectCess';" +
                        "update registrytable set entryvalue='0' where fentry='cessVisible';" +
                        "update registrytable set entryvalue='0' where fentry='printCessColumn';" +
                        "update registrytable set entryvalue='Taxable Amount' where fentry='netAmountCap';" +
                        "INSERT INTO registrytable values('barRateCap','Rate');";
                    // These UPDATEs change only rows that already exist. If any of those keys is
                    // absent, that statement touches nothing and no row is created for it.
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }
                if (ewayBiller.Equals(""))
                {

                    // salesSub2 is keyed on srcId, so it holds at most one row of delivery details
                    // per sale.
                    query = "create table salesSub2(srcId int primary key,ewayNo varchar(50),destination varchar(50),lrNo varchar(50)," +
                        "weighPlace varchar(100));" +
                        "INSERT INTO registrytable values('showHSNwiseInPrint','0');" +
                        "INSERT INTO registrytable values('taxRateDelivery','0');" +
                        "INSERT INTO registrytable values('detailedDelivery','0');" +
                        "INSERT INTO registrytable values('ewayBiller','0');" +
                        "INSERT INTO registrytable values('deliveryRemarks','1. If it is not suitable, and not confirm our specifications," +
                        "  return back to Party');" +
                        "INSERT INTO registrytable values('deliveryRemarks2','2. After the Weighment, the Original Invoice and Eway Bill will" +
                        " be arised, as per the Weight');";
                    // CREATE TABLE fails when salesSub2 already exists, and that failure would
                    // roll back the whole upgrade. The ewayBiller marker is what keeps this batch
                    // to a single run.
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }
                if (purSubCess.Equals(""))
                {
                    // Both cess columns are added by one ALTER statement, so they exist together
                    // or not at all.
                    query = "alter table purchaseSub add cessRate float,cessRs float;";

                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                    // The new cess columns are set to 0 for existing purchase rows.
                    query = "update purchaseSub set cessRate=0,cessRs=0;" +
                        "INSERT INTO registrytable values('purSubCess','0');";
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }
                if (printQrCode.Equals(""))
                {
                    // qrHeightWidth holds two numbers separated by a semicolon.
                    query = "INSERT INTO registrytable values('printQrCode','0');" +
                        "INSERT INTO registrytable values('qrHeightWidth','50;50');";
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }
                if (thermalTaxHorizontal.Equals(""))
                {
                    query = "INSERT INTO registrytable values('thermalTaxHorizontal','0');";
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }
                if (patientRegnBookMust.Equals(""))
                {
                    query = "INSERT INTO registrytable values('patientRegnBookMust','0');";
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }

                if (typeNetRateInWcolumn.Equals(""))
                {
                    query = "INSERT INTO registrytable values('typeNetRateInWcolumn','0');";
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }

                // The netTotalAreaRightAlign reset rides on the yearEndMsg marker. Once that
                // marker exists, a later change to netTotalAreaRightAlign is left alone by reruns.
                if (yearEndMsg.Equals(""))
                {
                    query = "INSERT INTO registrytable values('yearEndMsg','1');" +
                        "update registrytable set entryvalue='0' where fentry='netTotalAreaRightAlign'";
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }
                if (doctorDeskMsg.Equals(""))
                {
                    query = "INSERT INTO registrytable values('doctorDeskMsg','1');";
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }
                // doctorDeskMsg and doctorDeskMrNo are separate markers, each with the default
                // '1'. Either one can be missing without the other.
                if (doctorDeskMrNo.Equals(""))
                {
                    query = "INSERT INTO registrytable values('doctorDeskMrNo','1');";
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }
                if (svcTaxReportPage.Equals(""))
                {
                    query = "INSERT INTO registrytable values('svcTaxReportPage','0');";
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }
                // hospital stays "" when the key is missing, so the menu rows are added only when
                // the key exists with the value "0". The retailWsaleMenu key is written only in
                // this branch, so other databases test this step again on every run.
                if (hospital.Equals("0") && retailWsaleMenu.Equals(""))
                {
                    // Both menu rows are written to menubarParent first, with displayOrder 10201
                    // and 10251. menubar then copies every menubarParent row at those two orders,
                    // so the working table receives the same column values as the parent.
                    query = "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) " +
                            "values('Retail Sales','','10201','','0','0','0','0');" +
                            "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) " +
                            "values('Whole Sales','','10251','','0','0','0','0');" +

                            "insert into menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) " +
                            "select mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId from menubarParent where " +
                            "displayOrder in(10201,10251);INSERT INTO registrytable values('retailWsaleMenu','1');";
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }

                if (unitArabicOK.Equals(""))
                {
                    // nunit is declared nvarchar, so it stores Unicode text. The update that
                    // follows seeds it from unit.
                    query = "alter table Units add nunit nvarchar(80);";

                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                    // nunit starts as a copy of unit, so existing units have a value in both
                    // columns.
                    query = "update units set nunit=unit;INSERT INTO registrytable values('unitArabicOK','1');";
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }
                if (printBillSupKOT.Equals(""))
                {
                    // Supplier names are renamed only where they still hold the old A/B/C form.
                    // todaySupplyNo starts at 0.
                    query = "update EMPLOYEES set EMPLOYEE='SUPPLIER 1' where EMPLOYEE='SUPPLIER A';" +
                        "update EMPLOYEES set EMPLOYEE='SUPPLIER 2' where EMPLOYEE='SUPPLIER B';" +
                        "update EMPLOYEES set EMPLOYEE='SUPPLIER 3' where EMPLOYEE='SUPPLIER C';" +
                        "INSERT INTO registrytable values('printBillSupKOT','0');" +
                        "INSERT INTO registrytable values('todaySupplyNo','0');";
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }

                if (saleOrderNo.Equals(""))
                {
                    // saleOrderNo sits in locations, not registryTable, which is why the first
                    // query adds it through UNION. The missing row is copied from locationsParent.
                    query = "insert into locations select * from locationsParent where fentry='saleOrderNo'";
                    // select * copies every column by position, so locations and locationsParent
                    // need matching column lists. Every locationsParent row with this fentry is
                    // copied. If locations already holds any saleOrderNo row, the flag is set and
                    // nothing is copied.
                    cmdT.CommandText = query;
                    cmdT.ExecuteNonQuery();
                }
                if (woInvCaptionOK.Equals(""))
                {
                    // The new woInvCaptions table is also registered in the masters tables so it
                    // can be maintained as a master list. woInvTaxRate is given a default of 10.
                    query = "alter table woInvoiceMaster add taxrate float,taxrs float;" +
                        "create table woInvCaptions(captionId smallint identity, caption nvarchar(400));" +
                    "delete from  itemsbatchopstock where batchId not in(select batchId from itemsbatchstock);" +
                    "delete from itemcessrate where igId not in(select igId from itemsGroup);" +

                    "declare @pMasterId smallint;set @pMasterId=(select max(masterId)+1 from masters2LocalParent);" +
                    "insert into masters2LocalParent(masterId,discription,tableNAme,keyField,mainField,fieldSize,foreignTable,editMin," +
                    "deleteMin,caption1,subfield,subfieldType,subfieldMinSize,subfieldMaxSize,caption2) values (@pMasterId,'WORK TYPES','worktypes'," +
                    "'typeId','worktype',50,'workorders',0,1,'WORK TYPE [in WorkOrder]','worktypex','T',1,50,'WORK TYPE [repeat here]');" +

                    "insert into masters2Local(discription,tableNAme,keyField,mainField,fieldSize,foreignTable,editMin,deleteMin,caption1," +
                    "subfield,subfieldType,subfieldMinSize,subfieldMaxSize,caption2) values ('WORK TYPES','worktypes','typeId','worktype',50," +
                    "'workorders',0,1,'WORK TYPE [in WorkOrder]','worktypex','T',1,50,'WORK TYPE [repeat here]');" +

                        "insert into mastersParent(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1) " +
                    "values ('Work Order Invoice Particulars','woInvCaptions','captionId','caption',100,'NA',0,1,'Invoice Particulars');" +

                     "insert into masters(discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1) " +
                    "values ('Work Order Invoice Particulars','woInvCaptions','captionId','caption',100,'NA',0,1,'Invoice Particulars');" +

                    "INSERT INTO registrytable values('woInvCaptionOK','1');" +
                        "INSERT INTO registrytable values('woInvTaxRate','10');";
                    // @pMasterId is max(masterId)+1 from masters2LocalParent, so the new WORK
                    // TYPES row takes the next number there. For example, a highest masterId of 41
                    // gives 42. If that table is empty, max returns NULL, and so does @pMasterId.
                    cmdT.CommandText = query;
                    // The two deletes in this batch remove itemsbatchopstock rows whose batchId
                    // has no match in itemsbatchstock, and itemcessrate rows whose igId has no
                    // itemsGroup row. Like the rest of the batch, they run only once, with this
                    // marker.
                    cmdT.ExecuteNonQuery();
                }

                // This procedure reads woInvoiceMaster.taxRate and taxRs, which the woInvCaptionOK
                // step adds. SQL Server checks columns of existing tables when a procedure is
                // created or altered, so every column step has to run before the procedure
                // section.
                query = "CREATE PROC " + cb + "add_edit_woInvoiceMaster(@pSrcId int=0,@pEntryNo varchar(40),@pDate smalldatetime,@pAmount float," +
                    "@pStatus varchar(40),@pStatusdate smalldatetime, @pEmpNo varchar(15),@pRemarks varchar(200),@pLmyuserId smallint," +
                    "@pLmydateId int,@pWoSrcId int,@pLocationId smallint=0,@pEntryNoName varchar(40)='NA',@pTaxRate float=0,@pTaxRs float=0,@pAdd char(1)) AS " +
                       "declare @pEmpId smallint,@pStatusId smallint;set @pEmpId=0;set @pStatusId=(SELECT statusId FROM wostatus WHERE fstatus2=@pStatus) " +
                       "if @pEmpNo<>'NA' begin set @pEmpId=(SELECT employeeId FROM employees WHERE employeeNo=@pEmpNo) end " +
                   "if @pAdd='Y' begin insert into woInvoiceMaster(srcId,entryNo,fdate,amount,statusId,statusdate,empId,remarks,lmyuserId," +
                   "lmydateId,woSrcId,taxRate,taxRs) " +
                    " values(@pSrcId,@pEntryNo,@pDate,@pAmount,@pStatusId,@pStatusdate,@pEmpId,@pRemarks,@pLmyuserId,@pLmydateId,@pWoSrcId," +
                    "@pTaxRate,@pTaxRs) if @pEntryNoName<>'NA' begin update locations set entryvalue=@pEntryNo where fentry=@pEntryNoName " +
                    "and locationId=@pLocationId end end else begin delete from woInvoiceSub where srcId=@pSrcId;" +
                    "delete from journal where srcId=@pSrcId " +
                    "update woInvoiceMaster set fdate=@pDate,amount=@pAmount,statusId=@pStatusId,statusdate=@pStatusdate,empId=@pEmpId,remarks=@pRemarks," +
                    " lmyuserId=@pLmyuserId,lmydateId=@pLmydateId,taxRate=@pTaxRate,taxRs=@pTaxRs " +
                    "where srcId=@pSrcId end " +
                    "update WorkOrders set statusId=@pStatusId,statusdate=@pStatusdate where srcId=@pWoSrcId";
                // CREATE PROC fails when a procedure of that name already exists. For every CREATE
                // in this method, this call runs before the create.
                checkAndRemoveProc("add_edit_woInvoiceMaster", cb);
                // Every step from here on runs on each call, whatever the markers say. Each is a
                // CREATE preceded by a drop, or an ALTER of a procedure that must already exist.
                cmdT.CommandText = query;
                // The procedure maps @pStatus to a statusId through wostatus.fstatus2 and @pEmpNo
                // to an employeeId, and @pEmpNo 'NA' keeps 0. With @pAdd 'Y' it inserts the
                // invoice and, unless @pEntryNoName is 'NA', writes @pEntryNo into the matching
                // locations row. Otherwise it deletes the invoice's woInvoiceSub and journal rows
                // before updating the master row. In both cases the linked WorkOrders row gets the
                // same status.
                cmdT.ExecuteNonQuery();

                // nUnit comes from the unitArabicOK step above; on a database where that step
                // never ran, this ALTER would fail and roll back the whole upgrade. ALTER PROC
                // also needs the procedure to exist already.
                query = "ALTER PROC " + cb + "select_units_all AS SELECT 0 'S#',unitId,Unit,upn 'Unit in Print',nUnit 'Unit in HIndi/Arabic' " +
                    "FROM units ORDER BY unit";
                // Units are listed in unit-name order, each with a constant 0 column named 'S#'
                // first.
                cmdT.CommandText = query;
                cmdT.ExecuteNonQuery();

                query = "ALTER proc get_patientPhotoSub_on_patientId (@pPatientId int) as " +
                        "select photofile from patientPhotoSub where patientId=@pPatientId";
                // This procedure returns the photofile column of every patientPhotoSub row for
                // @pPatientId, with no ordering imposed.
                cmdT.CommandText = query;
                cmdT.ExecuteNonQuery();

                query = "create PROC " + cb + "add_edit_clinicalFindingsStages(@pConsultId int,@pCvs VarChar(200),@pPs VarChar(200)," +
                    "@pCnf VarChar(200),@pPa VarChar(200),@pOthers VarChar(200)) as " +
                    "delete from clinicalFindingsStages where consultId=@pConsultId;insert into " +
                    "clinicalFindingsStages (consultId,cvs,ps,cnf,pa,others) " +
                    "values(@pConsultId,@pCvs,@pPs,@pCnf,@pPa,@pOthers)";
                // The findings are replaced wholesale: every row for @pConsultId is deleted, then
                // one row is inserted. After a successful call, that consultation has a single
                // row.
                checkAndRemoveProc("add_edit_clinicalFindingsStages", cb);
                cmdT.CommandText = query;
                cmdT.ExecuteNonQuery();

                query = "create PROC " + cb + "get_subHeads_under_mainhead(@pMainhead varchar(50)) as " +
                    "select head from heads where headtype='U' and headId in (select subheadId from headsVsMainSub where mainHeadId=(select " +
                    "headId from heads where head=@pMainhead and headtype='M')) order by head";
                // The lookup takes two hops. The main head's id is found by name with headtype
                // 'M', headsVsMainSub maps it to sub-head ids, and only heads of type 'U' among
                // those are listed by name. A main-head name matching several 'M' rows makes the
                // scalar subquery raise an error.
                checkAndRemoveProc("get_subHeads_under_mainhead", cb);
                cmdT.CommandText = query;
                cmdT.ExecuteNonQuery();

                // discountRs comes from the perQtyDiscountOK step. The final select returns 'N'
                // when @pPartNo is used by more than one itemsSub row and 'Y' otherwise; 'NA'
                // never counts. For example, two rows with part number AB1 give 'N'. On edit,
                // every itemsSub row for @pProdId is overwritten.
                query = "ALTER PROC " + cb + "add_edit_itemsSub(@pInsert CHAR(1)='Y',@pProdId INT," +
                       "@pIgId INT=0,@pUnit VARCHAR(50),@pMrp FLOAT=0,@pSp1 FLOAT=0,@pDiscount FLOAT=0,@pSp2 FLOAT=0," +
                       "@pSp3 FLOAT=0,@pDeDiscount float=0,@pDiscountM float=0,@pSp4 FLOAT=0,@pDiscountM3 FLOAT=0,@pPartNo varchar(20)='NA'," +
                     "@pDiscountRs FLOAT=0) AS " +
                    "declare @pUnitId smallint,@pEntries smallint,@pIgCode char(6);set @pUnitId=0;" +
                    "set @pUnitId=(select unitId from units where unit=@pUnit) update itemsgroup set deDiscount=@pDeDiscount where igId=@pIgId " +
                    "IF @pInsert='Y' BEGIN INSERT INTO itemsSub(prodId,unitId,mrp,sp1,discount,sp2,sp3,discountM,sp4,discountM3,partNo,discountRs)\t" +
                    "VALUES(@pProdId,@pUnitId,@pMrp,@pSp1,@pDiscount,@pSp2,@pSp3,@pDiscountM,@pSp4,@pDiscountM3,@pPartNo,@pDiscountRs) " +
                    "END ELSE BEGIN UPDATE itemsSub SET unitId=@pUnitId,mrp=@pMrp,sp1=@pSp1,discount=@pDiscount,sp2=@pSp2,sp3=@pSp3,discountM=@pDiscountM,sp4=@pSp4, " +
                    "discountM3=@pDiscountM3,partNo=@pPartNo,discountRs=@pDiscountRs wHERE prodId=@pProdId END " +
                    "set @pEntries=(select count(*) from itemsSub where partNo=@pPartNo and partNo<>'NA') if @pEntries>1 select 'N' else select 'Y'";
                // @pUnit is resolved to unitId by name, and a name with no match sets @pUnitId to
                // NULL. The itemsgroup deDiscount update runs on both insert and edit, before the
                // branch.
                cmdT.CommandText = query;
                cmdT.ExecuteNonQuery();

                // The old displayOrder is read before menubar is changed, because userFunctionKeys
                // is matched on it. If menubar were updated first, the function-key mapping could
                // no longer be found. Every menubar row with the old order moves to @pDisplayOrder
                // and @pMainMenuNew.
                query = "CREATE PROC " + cb + "update_menubar_position_on_mainmenu_subMenu(@pMainMenu varchar(40),@pSubMenu varchar(40),@pMainMenuNew varchar(40),@pDisplayOrder int) as " +
                    "declare @pOldDisplayOrder int;set @pOldDisplayOrder=(select displayOrder from menubar where mainMenu=@pMainMenu and subMenua=@pSubMenu);" +
                    "update userFunctionKeys set mbdisplayOrder=@pDisplayOrder where mbdisplayOrder=@pOldDisplayOrder;" +
                    "update menubar set mainMenu=@pMainMenuNew,displayOrder=@pDisplayOrder where displayOrder=@pOldDisplayOrder;";
                checkAndRemoveProc("update_menubar_position_on_mainmenu_subMenu", cb);
                // The drop and create above the ALTERs follow the same order used for every CREATE
                // here. checkAndRemoveProc first, then the statement, all on the same transaction.
                cmdT.CommandText = query;
                cmdT.ExecuteNonQuery();

                // @pIsPartNo 'Y' matches itemsSub.partNo exactly. Otherwise the match is on
                // hsnCode, and the registry key itemOrderBy decides the order: 'C' sorts by group
                // and item id, 'N' by name. With any other itemOrderBy value, the HSN search
                // returns no result set.
                query = "CREATE PROC " + cb + "select_items_details_on_partNo_or_hsn(@pEntry VARCHAR(50),@pDc tinyInt,@pFinYear smallint=1920," +
                    "@pIsPartNo char(1)='Y') " +
                    "AS " +

                    "declare @pOrderBy char(1);set @pOrderBy=(select entryValue from registrytable where fentry='itemOrderBy'); " +
                    "IF @pIsPartNo='Y' " +
                     "SELECT 0 'S#',im.prodId,im.itemId,igCode+CONVERT(varchar,im.itemId),im.igId,item, " +
                     "case when @pDc=2 then convert(varchar,CAST(im.pr AS DECIMAL(12,2))) else convert(varchar,CAST(im.pr AS DECIMAL(12,3))) end 'pr', " +
                     " case when @pDc=2 then convert(varchar,CAST(im.mwp AS DECIMAL(12,2))) else convert(varchar,CAST(im.mwp AS DECIMAL(12,3))) end 'mwp', " +
                     " case when @pDc=2 then convert(varchar,CAST(im.sp1 AS DECIMAL(12,2))) else convert(varchar,CAST(im.sp1 AS DECIMAL(12,3))) end 'wsp1', " +
                      "case when @pDc=2 then convert(varchar,CAST(im.sp2 AS DECIMAL(12,2))) else convert(varchar,CAST(im.sp2 AS DECIMAL(12,3))) end 'wsp2', " +
                      "case when @pDc=2 then convert(varchar,CAST(im.sp3 AS DECIMAL(12,2))) else convert(varchar,CAST(im.sp3 AS DECIMAL(12,3))) end 'wsp3', " +
                     "CAST(im.discount AS DECIMAL(12,2)) 'Discount [%]',pu.unit,im.ruRatio 'Ratio', " +
                   "case when @pDc=2 then convert(varchar,CAST(ib.mrp AS DECIMAL(12,2))) else convert(varchar,CAST(ib.mrp AS DECIMAL(12,3))) end 'mrp', " +
                   "case when @pDc=2 then convert(varchar,CAST(ib.sp1 AS DECIMAL(12,2))) else convert(varchar,CAST(ib.sp1 AS DECIMAL(12,3))) end 'sp1', " +
                    "case when @pDc=2 then convert(varchar,CAST(ib.sp2 AS DECIMAL(12,2))) else convert(varchar,CAST(ib.sp2 AS DECIMAL(12,3))) end 'sp2', " +
                     "case when @pDc=2 then convert(varchar,CAST(ib.sp3 AS DECIMAL(12,2))) else convert(varchar,CAST(ib.sp3 AS DECIMAL(12,3))) end 'sp3',  " +
                    "CAST(ib.discount AS DECIMAL(12,2)) 'Discount [%]', " +
                    "case when im.ruRatio=1 then case when ok.opStockA is null then 0 else ok.opStockA end " +
                    "else CONVERT(INT,case when ok.opStockA is null then 0 else ok.opStockA end/im.ruRatio) end 'Op Stock', " +
                   "case when im.ruRatio=1 then 0 else case when ok.opStockA is null then 0 else ok.opStockA end-(im.ruRatio*" +
                   "(CONVERT(INT,case when ok.opStockA is null then 0 else ok.opStockA end/im.ruRatio))) end 'Op Stock Sub', " +
                    "ik.reOrder/im.ruRatio 'Reorder',ru.unit ,sz.sise,ib.partNo 'partNo',ty.tipe,mr.maker,cr.colour, " +
                   "cs.fcontent,sl.shelfLocation,im.coCommissionRate,bn.brandName, " +
                   "case im.schDrug when 1 then 'Y' else 'N' END as schDrug,case im.exFromRol when 1 then 'Y' else 'N' END as exFromRol, " +
                    "case im.exempted when 1 then 'Y' else 'N' END as exempted, case im.medical when 1 then 'Y' else 'N' END as medical, " +
                    "case im.stockOk when 1 then 'Y' else 'N' END as stockOk,  " +
                   "case WHEN im.ruRatio=1 then convert(varchar,ik.stockA) " +
                   "ELSE convert(varchar,CONVERT(INT,ik.stockA/im.ruRatio)) + '/' + convert(varchar, ik.stockA-(im.ruRatio*(CONVERT(INT,ik.stockA/im.ruRatio)))) " +
                   "END 'Cur Stock', cm.commodity,cm.code,ec.eleCode,ix.XtraName," +
                    "wa.warranty,im.ruRatio,im.hsnCode,im.discountM,ib.discountM 'discountMr',ig.itemGroup,im.discountM3,ib.discountM3 'discountMr3'," +
                    "im.sp4,ib.sp4 'rr4',im.prLc,ix.XtraName2,im.bagRatio,ik.reOrder2/im.ruRatio 'Reorder2',ik.reOrder3/im.ruRatio 'Reorder3'," +
                    "im.discountRs 'discountWRs',ib.discountRs,ig.bhMust,im.expdays " +
                "FROM itemsMaster im join itemsSub ib ON im.prodId=ib.prodId INNER join itemsGroup ig ON im.igId=ig.igId " +
                "INNER join units pu ON im.unitId=pu.unitId INNER join units ru ON ib.unitId=ru.unitId " +
                "INNER join commodities cm ON cm.cyId=ig.cyId LEFT JOIN sizes sz ON im.sizeId=sz.sizeId " +
                "LEFT JOIN types ty ON im.typeId=ty.typeId LEFT JOIN makers mr ON im.makerId=mr.makerId " +
                "LEFT JOIN colors cr ON im.colorId=cr.colorId LEFT JOIN contents cs ON im.contentId=cs.contentId " +
                " LEFT JOIN brandNames bn ON im.brandId=bn.brandId " +
                "LEFT JOIN eleCodes ec ON im.eleCodeId=ec.eleCodeId " +
                " LEFT JOIN itemsStock ik ON im.prodId=ik.prodId and ik.locationId=1 " +
                "LEFT JOIN itemsOpStock ok ON im.prodId=ok.prodId and ok.locationId=1 and ok.finyear=@pFinYear "+
                "LEFT JOIN itemsshelflocations sl ON ik.shelflocationId=sl.shelflocationId " +
                "LEFT JOIN itemsXtraNames ix ON im.prodId=ix.prodId  " +
                "LEFT JOIN warranties wa ON im.warrantyId=wa.warrantyId WHERE ib.partNo=@pEntry " +
                    "ELSE " +
                    "IF @pOrderBy='C' " +
                    "SELECT 0 'S#',im.prodId,im.itemId,igCode+CONVERT(varchar,im.itemId),im.igId,item, " +
                     "case when @pDc=2 then convert(varchar,CAST(im.pr AS DECIMAL(12,2))) else convert(varchar,CAST(im.pr AS DECIMAL(12,3))) end 'pr', " +
                     " case when @pDc=2 then convert(varchar,CAST(im.mwp AS DECIMAL(12,2))) else convert(varchar,CAST(im.mwp AS DECIMAL(12,3))) end 'mwp', " +
                     " case when @pDc=2 then convert(varchar,CAST(im.sp1 AS DECIMAL(12,2))) else convert(varchar,CAST(im.sp1 AS DECIMAL(12,3))) end 'wsp1', " +
                      "case when @pDc=2 then convert(varchar,CAST(im.sp2 AS DECIMAL(12,2))) else convert(varchar,CAST(im.sp2 AS DECIMAL(12,3))) end 'wsp2', " +
                      "case when @pDc=2 then convert(varchar,CAST(im.sp3 AS DECIMAL(12,2))) else convert(varchar,CAST(im.sp3 AS DECIMAL(12,3))) end 'wsp3', " +
                     "CAST(im.discount AS DECIMAL(12,2)) 'Discount [%]',pu.unit,im.ruRatio 'Ratio', " +
                   "case when @pDc=2 then convert(varchar,CAST(ib.mrp AS DECIMAL(12,2))) else convert(varchar,CAST(ib.mrp AS DECIMAL(12,3))) end 'mrp', " +
                   "case when @pDc=2 then convert(varchar,CAST(ib.sp1 AS DECIMAL(12,2))) else convert(varchar,CAST(ib.sp1 AS DECIMAL(12,3))) end 'sp1', " +
                    "case when @pDc=2 then convert(varchar,CAST(ib.sp2 AS DECIMAL(12,2))) else convert(varchar,CAST(ib.sp2 AS DECIMAL(12,3))) end 'sp2', " +
                     "case when @pDc=2 then convert(varchar,CAST(ib.sp3 AS DECIMAL(12,2))) else convert(varchar,CAST(ib.sp3 AS DECIMAL(12,3))) end 'sp3',  " +
                    "CAST(ib.discount AS DECIMAL(12,2)) 'Discount [%]', " +
                    "case when im.ruRatio=1 then case when ok.opStockA is null then 0 else ok.opStockA end else CONVERT(INT,case when ok.opStockA is null then 0 else ok.opStockA end/im.ruRatio) end 'Op Stock', " +
                    "case when im.ruRatio=1 then 0 else case when ok.opStockA is null then 0 else ok.opStockA end-(im.ruRatio*" +
                    "(CONVERT(INT,case when ok.opStockA is null then 0 else ok.opStockA end/im.ruRatio))) end 'Op Stock Sub', " +
                    "ik.reOrder/im.ruRatio 'Reorder',ru.unit ,sz.sise,ib.partNo 'partNo',ty.tipe,mr.maker,cr.colour, " +
                   "cs.fcontent,sl.shelfLocation,im.coCommissionRate,bn.brandName, " +
                   "case im.schDrug when 1 then 'Y' else 'N' END as schDrug,case im.exFromRol when 1 then 'Y' else 'N' END as exFromRol, " +
                   "case im.exempted when 1 then 'Y' else 'N' END as exempted, case im.medical when 1 then 'Y' else 'N' END as medical, " +
                   "case im.stockOk when 1 then 'Y' else 'N' END as stockOk,  " +
                   "case WHEN im.ruRatio=1 then convert(varchar,ik.stockA) " +
                   "ELSE convert(varchar,CONVERT(INT,ik.stockA/im.ruRatio)) + '/' + convert(varchar, ik.stockA-(im.ruRatio*(CONVERT(INT,ik.stockA/im.ruRatio)))) " +
                   "END 'Cur Stock', cm.commodity,cm.code,ec.eleCode,ix.XtraName," +
                    "wa.warranty,im.ruRatio,im.hsnCode,im.discountM,ib.discountM 'discountMr',ig.itemGroup,im.discountM3,ib.discountM3 'discountMr3'," +
                    "im.sp4,ib.sp4 'rr4',im.prLc,ix.XtraName2,im.bagRatio,ik.reOrder2/im.ruRatio 'Reorder2',ik.reOrder3/im.ruRatio 'Reorder3'," +
                    "im.discountRs 'discountWRs',ib.discountRs,ig.bhMust,im.expdays " +
                "FROM itemsMaster im join itemsSub ib ON im.prodId=ib.prodId INNER join itemsGroup ig ON im.igId=ig.igId " +
                "INNER join units pu ON im.unitId=pu.unitId " +
                "INNER join units ru ON ib.unitId=ru.unitId INNER join commodities cm ON cm.cyId=ig.cyId " +
                "LEFT JOIN sizes sz ON im.sizeId=sz.sizeId LEFT JOIN types ty ON im.typeId=ty.typeId " +
                "LEFT JOIN makers mr ON im.makerId=mr.makerId " +
                "LEFT JOIN colors cr ON im.colorId=cr.colorId LEFT JOIN contents cs ON im.contentId=cs.contentId " +
                " LEFT JOIN brandNames bn ON im.brandId=bn.brandId " +
                "LEFT JOIN eleCodes ec ON im.eleCodeId=ec.eleCodeId LEFT JOIN itemsStock ik ON im.prodId=ik.prodId and ik.locationId=1 " +
                " LEFT JOIN itemsOpStock ok ON im.prodId=ok.prodId and ok.locationId=1 and ok.finyear=@pFinYear "+
                "LEFT JOIN itemsshelflocations sl ON ik.shelflocationId=sl.shelflocationId " +
                "LEFT JOIN itemsXtraNames ix ON im.prodId=ix.prodId  LEFT JOIN warranties wa ON im.warrantyId=wa.warrantyId WHERE im.hsncode=@pEntry ORDER BY ig.itemGroup,im.itemId " +
                    "else IF @pOrderBy='N' " +

                 "SELECT 0 'S#',im.prodId,im.itemId,igCode+CONVERT(varchar,im.itemId),im.igId,item, " +
                     "case when @pDc=2 then convert(varchar,CAST(im.pr AS DECIMAL(12,2))) else convert(varchar,CAST(im.pr AS DECIMAL(12,3))) end 'pr', " +
                     " case when @pDc=2 then convert(varchar,CAST(im.mwp AS DECIMAL(12,2))) else convert(varchar,CAST(im.mwp AS DECIMAL(12,3))) end 'mwp', " +
                     " case when @pDc=2 then convert(varchar,CAST(im.sp1 AS DECIMAL(12,2))) else convert(varchar,CAST(im.sp1 AS DECIMAL(12,3))) end 'wsp1', " +
                      "case when @pDc=2 then convert(varchar,CAST(im.sp2 AS DECIMAL(12,2))) else convert(varchar,CAST(im.sp2 AS DECIMAL(12,3))) end 'wsp2', " +
                      "case when @pDc=2 then convert(varchar,CAST(im.sp3 AS DECIMAL(12,2))) else convert(varchar,CAST(im.sp3 AS DECIMAL(12,3))) end 'wsp3', " +
                     "CAST(im.discount AS DECIMAL(12,2)) 'Discount [%]',pu.unit,im.ruRatio 'Ratio', " +
                   "case when @pDc=2 then convert(varchar,CAST(ib.mrp AS DECIMAL(12,2))) else convert(varchar,CAST(ib.mrp AS DECIMAL(12,3))) end 'mrp', " +
                   "case when @pDc=2 then convert(varchar,CAST(ib.sp1 AS DECIMAL(12,2))) else convert(varchar,CAST(ib.sp1 AS DECIMAL(12,3))) end 'sp1', " +
                    "case when @pDc=2 then convert(varchar,CAST(ib.sp2 AS DECIMAL(12,2))) else convert(varchar,CAST(ib.sp2 AS DECIMAL(12,3))) end 'sp2', " +
                     "case when @pDc=2 then convert(varchar,CAST(ib.sp3 AS DECIMAL(12,2))) else convert(varchar,CAST(ib.sp3 AS DECIMAL(12,3))) end 'sp3',  " +
                    "CAST(ib.discount AS DECIMAL(12,2)) 'Discount [%]', " +
                    "case when im.ruRatio=1 then case when ok.opStockA is null then 0 else ok.opStockA end else CONVERT(INT,case when ok.opStockA is null then 0 else ok.opStockA end/im.ruRatio) end 'Op Stock', " +
                    "case when im.ruRatio=1 then 0 else case when ok.opStockA is null then 0 else ok.opStockA end-(im.ruRatio*" +
                    "(CONVERT(INT,case when ok.opStockA is null then 0 else ok.opStockA end/im.ruRatio))) end 'Op Stock Sub',ik.reOrder/im.ruRatio 'Reorder', " +
                    "ru.unit ,sz.sise,ib.partNo 'partNo',ty.tipe,mr.maker,cr.colour, " +
                   "cs.fcontent,sl.shelfLocation,im.coCommissionRate,bn.brandName, " +
                   "case im.schDrug when 1 then 'Y' else 'N' END as schDrug, case im.exFromRol when 1 then 'Y' else 'N' END as exFromRol, " +
                   "case im.exempted when 1 then 'Y' else 'N' END as exempted, case im.medical when 1 then 'Y' else 'N' END as medical, " +
                   "case im.stockOk when 1 then 'Y' else 'N' END as stockOk,  " +
                   "case WHEN im.ruRatio=1 then convert(varchar,ik.stockA) " +
                   "ELSE convert(varchar,CONVERT(INT,ik.stockA/im.ruRatio)) + '/' + convert(varchar, ik.stockA-(im.ruRatio*(CONVERT(INT,ik.stockA/im.ruRatio)))) " +
                   "END 'Cur Stock', cm.commodity,cm.code,ec.eleCode,ix.XtraName," +
                    "wa.warranty,im.ruRatio,im.hsnCode,im.discountM,ib.discountM 'discountMr',ig.itemGroup,im.discountM3,ib.discountM3 'discountMr3'," +
                    "im.sp4,ib.sp4 'rr4',im.prLc,ix.XtraName2,im.bagRatio,ik.reOrder2/im.ruRatio 'Reorder2',ik.reOrder3/im.ruRatio 'Reorder3'," +
                    "im.discountRs 'discountWRs',ib.discountRs,ig.bhMust,im.expdays " +
                "FROM itemsMaster im join itemsSub ib ON im.prodId=ib.prodId INNER join itemsGroup ig ON im.igId=ig.igId " +
                "INNER join units pu ON im.unitId=pu.unitId " +
                "INNER join units ru ON ib.unitId=ru.unitId INNER join commodities cm ON cm.cyId=ig.cyId " +
                "LEFT JOIN sizes sz ON im.sizeId=sz.sizeId LEFT JOIN types ty ON im.typeId=ty.typeId " +
                "LEFT JOIN makers mr ON im.makerId=mr.makerId " +
                "LEFT JOIN colors cr ON im.colorId=cr.colorId LEFT JOIN contents cs ON im.contentId=cs.contentId " +
                " LEFT JOIN brandNames bn ON im.brandId=bn.brandId " +
                "LEFT JOIN eleCodes ec ON im.eleCodeId=ec.eleCodeId LEFT JOIN itemsStock ik ON im.prodId=ik.prodId and ik.locationId=1 " +
                " LEFT JOIN itemsOpStock ok ON im.prodId=ok.prodId and ok.locationId=1 and ok.finyear=@pFinYear "+
                "LEFT JOIN itemsshelflocations sl ON ik.shelflocationId=sl.shelflocationId " +
                "LEFT JOIN itemsXtraNames ix ON im.prodId=ix.prodId  " +
                "LEFT JOIN warranties wa ON im.warrantyId=wa.warrantyId where im.hsncode=@pEntry ORDER BY im.item";

                // All three branches show stock in packs and loose units using ruRatio. For
                // example, stockA 25 with ruRatio 12 gives 'Cur Stock' '2/1', since 25/12 converts
                // to 2 and 25-12*2 is 1. With ruRatio 1 the plain figure is shown. @pDc 2 formats
                // prices to two decimals, and any other value to three.
                checkAndRemoveProc("select_items_details_on_partNo_or_hsn", cb);
                // Current stock comes from locationId 1 only, and opening stock from the
                // location-1 row for @pFinYear, which defaults to 1920 when omitted. An item with
                // no opening-stock row shows 0 there.
                cmdT.CommandText = query;
                cmdT.ExecuteNonQuery();
            
                // The procedure of this name is removed here and is not created again in this
                // method.
                checkAndRemoveProc("select_items_details_on_catelogcode_in_full_part", cb);

                // An inner join to itemsStock at @pLocationId lists only items that have a stock
                // row at that location. An unknown @pLocation gives a NULL id and no rows. Like
                // the item search above, nothing is returned when itemOrderBy is neither 'C' nor
                // 'N'.
                query = "ALTER PROC select_items_details_on_itemGroup_on_location(@pItemGroup VARCHAR(50),@pDc tinyInt,@pLocation varchar(50),@pFinYear smallint=1920) " +
                    "AS declare @pOrderBy char(1);set @pOrderBy=(select entryValue from registrytable where fentry='itemOrderBy'); " +
                    "declare @pLocationId smallint;set @pLocationId =(select locationId from locationMaster where location=@pLocation) " +
                    "IF @pOrderBy='C' sELECT 0 'S#', im.prodId,igCode+ CONVERT(varchar,im.itemId) 'Code',im.igId,item, " +
                   "case when sl.shelfLocation IS NULL THEN '' ELSE sl.shelfLocation END 'shelfLocation', " +
                    "case WHEN case when ok.opStockA is null then 0 else ok.opStockA end is null THEN 0 ELSE " +
                    "case when im.ruRatio=1 then case when ok.opStockA is null then 0 else ok.opStockA end else convert(int,case when ok.opStockA is null then 0 else ok.opStockA end " +
                    "/im.ruRatio) end END 'Op Stock', " +
                    "case when im.ruRatio=1 then 0 else case when ok.opStockA is null then 0 else ok.opStockA end-(im.ruRatio*(convert(int,case when ok.opStockA is null then 0 else ok.opStockA end/im.ruRatio))) end 'Sub',0 'Value', " +
                      "(ik.reOrder/im.ruRatio) 'Reorder',pu.unit 'P/Unit',im.ruRatio 'Pack',ru.unit 'R/Unit',ib.partNo 'MIC/Part No', " +
                    "      case WHEN im.ruRatio=1 " +
                    "       then convert(varchar,ik.stockA) " +
                    "       ELSE convert(varchar,convert(int,ik.stockA/im.ruRatio)) + '/' + " +
                    "    convert(varchar,ik.stockA-(im.ruRatio*(convert(int,ik.stockA/im.ruRatio)))) " +
                    "    END 'Cur Stock',im.discountRs 'discountWRs',ib.discountRs " +
                    "    FROM itemsMaster im join itemsSub ib ON im.prodId=ib.prodId INNER join itemsGroup ig ON im.igId=ig.igId  " +
                    "    INNER join units pu ON im.unitId=pu.unitId INNER join units ru ON ib.unitId=ru.unitId  JOIN itemsStock ik ON im.prodId=ik.prodId and ik.locationId=@pLocationId "+
                    "    LEFT JOIN itemsOpStock ok ON im.prodId=ok.prodId and ok.locationId=@pLocationId and ok.finyear=@pFinYear "+
                    "    LEFT JOIN itemsshelflocations sl ON ik.shelflocationId=sl.shelflocationId " +
                    "    WHERE ig.itemGroup=@pItemGroup ORDER BY im.itemId " +
                    "ELSE IF @pOrderBy='N' sELECT 0 'S#', im.prodId,igCode+ CONVERT(varchar,im.itemId) 'Code',im.igId,item, " +
                    "case when sl.shelfLocation IS NULL THEN '' ELSE sl.shelfLocation END 'shelfLocation', " +
                    "case WHEN case when ok.opStockA is null then 0 else ok.opStockA end is null THEN 0 ELSE " +
                    "case when im.ruRatio=1 then case when ok.opStockA is null then 0 else ok.opStockA end else convert(int,case when ok.opStockA is null then 0 else ok.opStockA end" +
                    "/im.ruRatio) end END 'Op Stock', " +
                     "case when im.ruRatio=1 then 0 else case when ok.opStockA is null then 0 else ok.opStockA end-(im.ruRatio*(convert(int,case when ok.opStockA is null then 0 else ok.opStockA end/im.ruRatio))) end 'Sub',0 'Value', " +
                     "(ik.reOrder/im.ruRatio) 'Reorder',pu.unit 'P/Unit',im.ruRatio 'Pack',ru.unit 'R/Unit',ib.partNo 'MIC/Part No', " +
                    "      case WHEN im.ruRatio=1 " +
                    "       then convert(varchar,ik.stockA) " +
                    "       ELSE convert(varchar,convert(int,ik.stockA/im.ruRatio)) + '/' + " +
                    "    convert(varchar,ik.stockA-(im.ruRatio*(convert(int,ik.stockA/im.ruRatio)))) " +
                    "    END 'Cur Stock',im.discountRs 'discountWRs',ib.discountRs " +
                    "    FROM itemsMaster im join itemsSub ib ON im.prodId=ib.prodId INNER join itemsGroup ig ON im.igId=ig.igId  " +
                    "    INNER join units pu ON im.unitId=pu.unitId INNER join units ru ON ib.unitId=ru.unitId  JOIN itemsStock ik ON im.prodId=ik.prodId and ik.locationId=@pLocationId "+
                    "    LEFT JOIN itemsOpStock ok ON im.prodId=ok.prodId and ok.locationId=@pLocationId and ok.finyear=@pFinYear "+
                    "    LEFT JOIN itemsshelflocations sl ON ik.shelflocationId=sl.shelflocationId " +
                   "    WHERE ig.itemGroup=@pItemGroup ORDER BY im.item";

                // Both branches return the same columns and differ only in their ORDER BY: item id
                // for 'C' and item name for 'N'. 'Value' is always the constant 0, and a missing
                // shelf location is shown as ''.
                cmdT.CommandText = query;
                // For example, an item with stockA 7 shows 'Cur Stock' '7' and 'Sub' 0 when
                // ruRatio is 1. With ruRatio 5 it shows '1/2', since 7/5 converts to 1 and 7-5 is
                // 2.
                cmdT.ExecuteNonQuery();

                // Opening balances are journal rows dated @pDate where one side of the entry is
                // account 0. A debit with creditAccId 0 is the debit opening, and the reverse
                // gives the credit. Accounts with no such row show 0.
                query = "CREATE PROC " + cb + "get_openingBalance_of_accounts_under_mainHead_subhead(@pCategory varchar(50),@pDate smalldatetime,@pDc tinyint,@pMainHead varchar(50)," +
                    "@pSubHead varchar(50)) as " +
                    "Declare @pCatId smallint,@pMainHeadId smallint,@pSubHeadId smallint; set @pSubHeadId=0;" +
                    "set @pCatId=(select catId from accountcategories where fcategory=@pCategory) " +
                    "set @pMainHeadId=(select headId from heads where head=@pMainHead and headType='M');" +
                    "if @pSubHead<>'NA' begin set @pSubHeadId=(select headId from heads where head=@pSubHead and headType='U') end " +
                    "select 0 'S#',a.accId,@pCatId 'catId',a.account 'Name of Account [A/c Name]', " +
                    "case when @pDc=2 then convert(varchar,CAST(case when j.amount is null then 0 else j.amount end AS DECIMAL(12,2))) else " +
                    "convert(varchar,CAST(case when j.amount is null then 0 else j.amount end AS " +
                    "DECIMAL(12,3))) end 'debitAmount',case when @pDc=2 then convert(varchar,CAST(case when j2.amount is null then 0 else " +
                    "j2.amount end AS DECIMAL(12,2))) else convert(varchar,CAST(case when j2.amount is null then 0 else j2.amount end AS DECIMAL(12,3))) end 'creditAmount' " +
                "from accounts a left join(select debitAccId,amount from journal j join sources s on j.srcId=s.srcId where " +
                "s.fdate=@pDate and j.creditAccId=0)j on a.accId=j.debitAccId " +
                "left join(select creditAccId,amount from journal j join sources s on j.srcId=s.srcId where s.fdate=@pDate and j.debitAccId=0)j2 " +
                "on a.accId=j2.creditAccId  where  a.mainHeadId=@pMainHeadId and a.subHeadId=@pSubHeadId and a.accId in " +
                "(select accId from accountVsCategory where catId=@pCatId) order by a.account";
                // @pSubHead 'NA' leaves @pSubHeadId at 0, so only accounts with subHeadId 0 are
                // listed. Each listed account must also be linked to the category in
                // accountVsCategory. For example, a journal row on @pDate with debitAccId 12,
                // creditAccId 0 and amount 500 shows '500.00' as debitAmount for account 12 when
                // @pDc is 2.
                checkAndRemoveProc("get_openingBalance_of_accounts_under_mainHead_subhead", cb);
                cmdT.CommandText = query;
                cmdT.ExecuteNonQuery();

                // stateCode comes from the custStateCodeOk step. Lookups given the '-Select One-'
                // or 'NA' defaults keep id 0, and a name that is not found gives NULL.
                query = "alter PROC " + cb + "add_edit_customers(@pAccId int,@pCustNo varchar(25),@pCustomer VARCHAR(200),@pPlace VARCHAR(50)='-Select One-', " +
                    "@pState VARCHAR(50)='-Select One-',@pPhone VARCHAR(50),@pMobile VARCHAR(50),@pEmailId VARCHAR(50)," +
                     "@pFax VARCHAR(50),@pWebsite VARCHAR(50),@pAdress VARCHAR(200),@pAccount CHAR(1),@pCentralStNo VARCHAR(50)," +
                    "@pLocalStNo VARCHAR(50),@pDistrict VARCHAR(50)='-Select One-',@pCountry VARCHAR(50)='-Select One-',@pCsb char(1)," +
                    "@pContactName VARCHAR(200),@pContactdsgn VARCHAR(100)='-Select One-',@pRemarks VARCHAR(200)," +
                     "@pRateType char(1),@pGuardian VARCHAR(100)='NA',@pUg char(1)='N',@pDiscount float=0,@pLicNo VARCHAR(50)='NA',@pRoute VARCHAR(50)='NA'," +
                    "@pCreditLimit float=0,@pOldCurrency VARCHAR(40)='NA',@pCurrency VARCHAR(40)='NA',@pInterState tinyint=0,@pBankAcNo varchar(50)='NA'," +
                    "@pBankName varchar(200)='NA',@pBankIfsc varchar(50)='NA',@pStateCode varchar(10)='NA',@pAdd CHAR(1)) AS " +
               "declare @pDistrictId smallint,@pPlaceId SMALLINT,@pStateId SMALLINT,@pCountryId SMALLINT,@pContactdsgnId SMALLINT,@pRouteId SMALLINT," +
                    "@pCurrencyId SMALLINT,@pRetValue int;set @pRetValue=0;SET @pDistrictId=0;SET @pPlaceId=0;SET @pStateId=0;SET @pCountryId=0;SET @pRouteId=0; " +
                    "Set @pContactdsgnId=0;Set @pCurrencyId=0; if @pState<>'-Select One-' set @pStateId=(SELECT stateId FROM states WHERE fstate=@pState) if @pDistrict<>'-Select One-' set @pDistrictId=(SELECT DistrictId FROM Districts WHERE " +
                    "District=@pDistrict) if @pPlace<>'-Select One-' set @pPlaceId=(SELECT placeId FROM places WHERE place=@pPlace) " +
                    "if @pCountry<>'-Select One-' set @pCountryId=(SELECT countryId FROM countries WHERE country=@pCountry) " +
                   "if @pContactdsgn<>'-Select One-' set @pContactdsgnId=(SELECT designationId FROM designations WHERE designation=@pContactdsgn) " +
                   "if @pRoute<>'NA' set @pRouteId=(SELECT routeId FROM routes WHERE froute=@pRoute) " +
                   "if @pCurrency<>'NA' set @pCurrencyId=(SELECT currencyId FROM currencies WHERE currency=@pCurrency) " +
                   "IF @pAdd='Y' " +
                   "BEGIN " +
                   "INSERT INTO customers(accId,custNo,customer,placeId,stateId,phone,mobile,emailId,fax,website,adress,openingTrays,account,centralStNo,localStNo,districtId,countryId,csb,contactName,ContactdsgnId,remarks,rateType,guardian,discount,licNo,routeId,creditLimit,currencyId,interState,bankAcNo,bankName,bankIfsc,stateCode) " +
                    "VALUES(@pAccId,@pCustNo,@pCustomer,@pPlaceId,@pStateId,@pPhone,@pMobile,@pEmailId,@pFax,@pWebsite,@pAdress,0,@pAccount,@pCentralStNo,@pLocalStNo,@pDistrictId,@pCountryId,@pCsb,@pContactName,@pContactdsgnId,@pRemarks,@pRateType,@pGuardian,@pDiscount,@pLicNo,@pRouteId,@pCreditLimit,@pCurrencyId,@pInterState,@pBankAcNo,@pBankName,@pBankIfsc,@pStateCode) " +
                   "END ELSE BEGIN " +
                   " if @pOldCurrency<>@pCurrency begin set @pRetValue=(select count(*) from journal where debitaccId=@pAccId or creditaccId=@pAccId) end " + 
                "update customers set customer=@pCustomer,placeId=@pPlaceId,stateId=@pStateId,phone=@pPhone,mobile=@pMobile,emailId=@pEmailId,fax=@pFax,website=@pWebsite," +
                "adress=@pAdress,account=@pAccount,centralStNo=@pCentralStNo,localStNo=@pLocalStNo,districtId=@pDistrictId,countryId=@pCountryId,csb=@pCsb,contactName=@pContactName," +
                "contactdsgnId=@pContactdsgnId,remarks=@pRemarks,rateType=@pRateType,discount=@pDiscount,licNo=@pLicNo,routeId=@pRouteId,creditLimit=@pCreditLimit,currencyId=@pCurrencyId," +
                "interState=@pInterState, bankAcNo=@pBankAcNo,bankName=@pBankName,bankIfsc=@pBankIfsc,stateCode=@pStateCode where accId=@pAccId " +
                            "if @pUg='Y' begin " +
                                   "update customers set guardian=@pGuardian where accId=@pAccId " +
                                   "end " +
                               "END select @pRetValue";

                 // On edit, @pRetValue becomes the count of journal rows touching the account, but
                 // only when @pOldCurrency differs from @pCurrency. In every other case it stays
                 // 0, and the procedure always ends by selecting it. Guardian is written directly
                 // on insert and on edit only with @pUg 'Y'. openingTrays is set to 0 on insert,
                 // and custNo is not changed on edit.
                 cmdT.CommandText = query;
                cmdT.ExecuteNonQuery();

                // With @pCheckPhone 'Y', the same @pCustNo value is matched against phone instead
                // of custNo, so several customers can come back.
                query = "create PROC " + cb + "select_customer_details_on_custNo(@pCustNo varchar(30),@pCheckPhone char(1)='N')as " +
                 "IF @pCheckPhone='N' " +
                 "SELECT accId,custNo,customer,CASE WHEN place IS NULL THEN 'NA' ELSE place END 'Place',fstate 'State',phone 'Phone', " +
                 "mobile 'Mobile',emailId 'EmailId',fax 'Fax',website 'Website',adress 'Address',openingTrays, " +
                 " account 'Account', centralStNo 'CentralStNo',localStNo 'LocalStNo',district 'District',country 'Country',csb 'CSB',contactName 'Contact Name', " +
                 "designation 'Designation',c.remarks 'Remark',ratetype,discount,licNo,e.employee,creditLimit,c.currencyId,cy.abvr,cy.exgrate, " +
                 "c.interState,c.bankAcNo,bankName,bankIfsc,stateCode " +
                 "FROM customers c LEFT JOIN places p ON p.placeId=c.placeId " +
                 "LEFT JOIN currencies cy ON c.currencyId=cy.currencyId LEFT JOIN states s ON s.stateId=c.stateId " +
                 "LEFT JOIN districts d ON d.districtId=c.districtId LEFT JOIN countries ct ON ct.countryId=c.countryId " +
                 "LEFT JOIN designations dg ON dg.designationId=c.ContactdsgnId " +
                 "LEFT JOIN employees e ON c.saleManId=e.employeeId where custNo=@pCustNo " +
                 "ELSE " +
                 " SELECT accId,custNo,customer,CASE WHEN place IS NULL THEN 'NA' ELSE place END 'Place',fstate 'State',phone 'Phone', " +
                 "mobile 'Mobile',emailId 'EmailId',fax 'Fax',website 'Website',adress 'Address',openingTrays, " +
                 " account 'Account', centralStNo 'CentralStNo',localStNo 'LocalStNo',district 'District',country 'Country',csb 'CSB',contactName 'Contact Name', " +
                 "designation 'Designation',c.remarks 'Remark',ratetype,discount,licNo,e.employee,creditLimit,c.currencyId,cy.abvr,cy.exgrate, " +
                 "c.interState,c.bankAcNo,bankName,bankIfsc,stateCode " +
                "   FROM customers c LEFT JOIN places p ON p.placeId=c.placeId " +
                 "LEFT JOIN currencies cy ON c.currencyId=cy.currencyId LEFT JOIN states s ON s.stateId=c.stateId " +
                 "LEFT JOIN districts d ON d.districtId=c.districtId LEFT JOIN countries ct ON ct.countryId=c.countryId " +
                 "LEFT JOIN designations dg ON dg.designationId=c.ContactdsgnId " +
                 "LEFT JOIN employees e ON c.saleManId=e.employeeId where phone=@pCustNo ";
                // Both branches return the same columns, stateCode included, and use LEFT JOINs. A
                // customer with no place, state or salesman still appears, and a NULL place is
                // shown as 'NA'.
                checkAndRemoveProc("select_customer_details_on_custNo" , cb);
                cmdT.CommandText = query;
                cmdT.ExecuteNonQuery();

                // Customers whose csb is 'B' are listed for any @pCsb. accId>=@pFromAccId lets a
                // caller skip low account ids, and the smallint parameter caps the start at 32767.
                query = "create PROC " + cb + "select_customers_all_on_letter(@pLetter varchar(3),@pCsb char(1)='S',@pFromAccId smallint=1) " +
                    "AS SELECT  0 'S#',accId,custNo 'Cust#',customer 'Customer Name',place 'Place',fstate 'State',phone 'Phone', " +
                    " mobile 'Mobile',  emailId 'Email',fax 'Fax',website 'Website',adress 'Address',openingTrays,  account 'Account'," +
                    "centralStNo 'CentralStNo',  localStNo 'LocalStNo',district 'District',country 'Country',csb 'CSB',contactName 'Contact Name',  " +
                    "designation 'Designation',remarks 'Remark',rateType,discount,licNo,froute,creditLimit,c.currencyId,cy.abvr,cy.exgrate, " +
                    "c.interState,c.bankAcNo,bankName,bankIfsc,stateCode " +
                    "FROM customers c LEFT JOIN places p ON p.placeId=c.placeId  LEFT JOIN currencies cy ON c.currencyId=cy.currencyId " +
                    "LEFT JOIN states s ON s.stateId=c.stateId  LEFT JOIN districts d ON d.districtId=c.districtId LEFT JOIN countries ct ON ct.countryId=c.countryId " +
                    "LEFT JOIN designations dg ON dg.designationId=c.ContactdsgnId LEFT JOIN routes r ON r.routeId=c.routeId " +
                    " where customer like @pLetter+'%' and (c.csb=@pCsb or c.csb='B') and accId>=@pFromAccId ORDER BY customer";
                 // For example, @pLetter 'AB' with @pCsb 'C' lists customers whose names start
                 // with AB and whose csb is C or B, in name order. Any LIKE wildcard in @pLetter
                 // also acts as a pattern.
                 checkAndRemoveProc("select_customers_all_on_letter" , cb);
                cmdT.CommandText = query;
                cmdT.ExecuteNonQuery();

                // This procedure has the same column list, joins and csb/accId filter as the
                // letter search above, without the name prefix.
                query = "create PROC " + cb + "select_customers_all(@pCsb char(1)='S',@pFromAccId smallint=1) AS SELECT  0 'S#',accId,custNo 'Cust#',customer 'Customer Name', " +
                    "place 'Place',fstate 'State',phone 'Phone',mobile 'Mobile', " +
                    " emailId 'Email',fax 'Fax',website 'Website',adress 'Address',openingTrays,   account 'Account',centralStNo 'CentralStNo', " +
                    "localStNo 'LocalStNo',district 'District',country 'Country',csb 'CSB',contactName 'Contact Name', " +
                    "designation 'Designation',remarks 'Remark',rateType,discount,licNo,froute,creditLimit,c.currencyId,cy.abvr,cy.exgrate, " +
                    "c.interState,c.bankAcNo,bankName,bankIfsc,stateCode " +
                    "FROM customers c LEFT JOIN places p ON p.placeId=c.placeId  LEFT JOIN currencies cy ON c.currencyId=cy.currencyId " +
                    "LEFT JOIN states s ON s.stateId=c.stateId  LEFT JOIN districts d ON d.districtId=c.districtId LEFT JOIN countries ct ON ct.countryId=c.countryId " +
                    "LEFT JOIN designations dg ON dg.designationId=c.ContactdsgnId LEFT JOIN routes r ON r.routeId=c.routeId " +
                    " where (c.csb=@pCsb or c.csb='B') and accId>=@pFromAccId ORDER BY customer";
                
                checkAndRemoveProc("select_customers_all", cb);
                cmdT.CommandText = query;
                cmdT.ExecuteNonQuery();

                // The caller-supplied key records that this whole upgrade finished. It is written
                // last, just before the commit, so it is never left behind for a failed run. A
                // null key is stored as "".
                query = "INSERT INTO registrytable values(@pRegTableEntry,'1')";
                cmdT.CommandText = query;
                // cmdT is shared, so parameters left on it would be sent with the next command
                // text. They are cleared before and after each use.
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@pRegTableEntry", regTableEntry ?? "");
                cmdT.ExecuteNonQuery();
                cmdT.Parameters.Clear();
                // Commit is the last step of the try block. Only from here do the schema changes,
                // the markers and the rebuilt procedures become permanent together.
                trnT.Commit();
            }
            catch (Exception e)
            {
                // Rollback comes first so the error row below is written outside the undone work
                // and is kept. All registry keys added in this run are undone too, so every
                // unfinished step runs again next time.
                trnT.Rollback();
                // Callers tell failure from success by the first character: "Y" on success, "Q"
                // plus the message here.
                cc = "Q" + e.Message.ToString();

                // The error row takes two values positionally: the constant 1, then the message.
                query = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                cmdT.CommandText = query;
                cmdT.Parameters.Clear();
                // The full exception text, stack included, is stored with single quotes stripped.
                // It goes in as a parameter.
                cmdT.Parameters.AddWithValue("@pErrMsg", e.ToString().Replace("'", ""));
                // If this insert itself throws, that exception leaves the method, and cc is not
                // returned.
                cmdT.ExecuteNonQuery();
                cmdT.Parameters.Clear();
                return cc;
            }

            // This return is reached only after a successful Commit, with cc still "Y".
            return cc;
        }

    }
}
