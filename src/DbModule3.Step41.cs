/*
 * Brings an existing database schema and its registryTable settings up to this step, as an
 * idempotent upgrade. It first reads which marker rows already exist, then runs two transactional
 * blocks, each gated by one argument being empty. Inside a block, every sub-step runs only when
 * its marker is missing, and each sub-step writes that marker itself, so a rerun skips finished
 * work. A failing block is rolled back, logged to configureDatabaseErrMsg and ends the method with
 * a "Q"-prefixed message; otherwise "Y" is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Dynamic;
using System.Windows;

namespace Welsaren
{
    public static partial class DbModule3
    {
        /// <summary>
        /// An empty argument means its block is still pending. The first block ends by inserting a
        /// 'setMrpWrate2' registry row and the second by inserting a 'waitCursoratBag' row, so both
        /// blocks are keyed to the registry entries of the same names.
        /// </summary>
        public static string configureDatabase41(string setMrpWrate2, string waitCursoratBag)
        {
            // Stays "Y" unless a block fails, in which case it becomes "Q" followed by the
            // exception message and is returned at once.
            string returnMsg = "Y";
            string sql = "";
            string dboStr = "";
            // Each of these flags is set to "Y" when its marker row is found, and an empty flag
            // means that sub-step still has to run.
            string customerFontSize = "";
            string xtraName2Visible = "";
            string printPaymentMode = "";
            string orderCaption = "";
            string showVATreport = "";
            string currency2 = "";
            string barPrintMic = "";
            string barXtraPage = "";
            string taxSumCaption = "";
            string printUnitColumn = "";
            string showTimeInSaleReport = "";
            string OrderMenuMAkeUpQtn = "";
            string b2bTickInWsale = "";
            string waitCursoratRate = "";
            string cessInProductPage = "";
            string printMrpThermal = "";
            string printStaNonPkt = "";
            string sGSTcGSTinColumnThermal = "";
            string stockInTradeAccId = "";
            string cbAdjustAccId = "";
            string salesManMust = "";
            string contentFontSizeThermal = "";
            string prodNameSizeA4 = "";
            string unitWidthW = "";
            string alertWrongBagEntry = "";

            SqlDataReader cursor;
            try
            {
                // cmdT is shared at class level and reused for every statement below, so its
                // CommandText is overwritten per step and its Transaction is reassigned for each
                // block.
                cmdT = new SqlCommand();
                cmdT.Connection = DbModule.con;

                // Only used as the schema prefix passed to checkAndRemoveProc in the cbAdjustAccId
                // step.
                dboStr = (DbModule.online == true) ? "dbo." : "";//online
                // The marker query is skipped when both blocks are already done, since no flag
                // would then be consulted.
                if (setMrpWrate2.Equals("") || waitCursoratBag.Equals(""))
                {
                    // The UNION adds a synthetic row whose fentry is '10496' when a menubarParent
                    // row with displayOrder 10496 exists. This lets the same loop detect the
                    // quotation menu entry, which has no registry marker.
                    sql = "select fentry,entryvalue from registryTable where fentry in('customerFontSize','xtraName2Visible','printPaymentMode','orderCaption','showVATreport','currency2','barPrintMic','barXtraPage','taxSumCaption','printUnitColumn','showTimeInSaleReport','b2bTickInWsale','waitCursoratRate','cessInProductPage','printMrpThermal','sGSTcGSTinColumnThermal','printStaNonPkt','stockInTradeAccId','cbAdjustAccId','salesManMust','contentFontSizeThermal','prodNameSizeA4','unitWidthW','alertWrongBagEntry') UNION select '10496' 'fentry','ok' 'entryvalue' from menubarParent where displayOrder in(10496)";
                    cmdT.CommandText = sql;
                    cursor = cmdT.ExecuteReader();
                    while (cursor.Read())
                    {
                        // Each row's fentry decides which flag to set, and entryvalue is never
                        // read, so a marker counts as present whatever value it holds.
                        if (cursor[0].ToString().Equals("customerFontSize"))
                        {
                            customerFontSize = "Y";
                        }
                        else if (cursor[0].ToString().Equals("xtraName2Visible"))
                        {
                            xtraName2Visible = "Y";
                        }
                        else if (cursor[0].ToString().Equals("printPaymentMode"))
                        {
                            printPaymentMode = "Y";
                        }
                        else if (cursor[0].ToString().Equals("orderCaption"))
                        {
                            orderCaption = "Y";
                        }
                        else if (cursor[0].ToString().Equals("showVATreport"))
                        {
                            showVATreport = "Y";
                        }
                        else if (cursor[0].ToString().Equals("currency2"))
                        {
                            currency2 = "Y";
                        }
                        else if (cursor[0].ToString().Equals("barPrintMic"))
                        {
                            barPrintMic = "Y";
                        }
                        else if (cursor[0].ToString().Equals("barXtraPage"))
                        {
                            barXtraPage = "Y";
                        }
                        else if (cursor[0].ToString().Equals("taxSumCaption"))
                        {
                            taxSumCaption = "Y";
                        }
                        else if (cursor[0].ToString().Equals("printUnitColumn"))
                        {
                            printUnitColumn = "Y";
                        }
                        else if (cursor[0].ToString().Equals("showTimeInSaleReport"))
                        {
                            showTimeInSaleReport = "Y";
                        }
                        else if (cursor[0].ToString().Equals("10496"))
                        {
                            OrderMenuMAkeUpQtn = "Y";
                        }
                        else if (cursor[0].ToString().Equals("b2bTickInWsale"))
                        {
                            b2bTickInWsale = "Y";
                        }
                        else if (cursor[0].ToString().Equals("waitCursoratRate"))
                        {
                            waitCursoratRate = "Y";
                        }
                        else if (cursor[0].ToString().Equals("cessInProductPage"))
                        {
                            cessInProductPage = "Y";
                        }
                        else if (cursor[0].ToString().Equals("printMrpThermal"))
                        {
                            printMrpThermal = "Y";
                        }
                        else if (cursor[0].ToString().Equals("printStaNonPkt"))
                        {
                            printStaNonPkt = "Y";
                        }
                        else if (cursor[0].ToString().Equals("sGSTcGSTinColumnThermal"))
                        {
                            sGSTcGSTinColumnThermal = "Y";
                        }
                        else if (cursor[0].ToString().Equals("stockInTradeAccId"))
                        {
                            stockInTradeAccId = "Y";
                        }
                        else if (cursor[0].ToString().Equals("cbAdjustAccId"))
                        {
                            cbAdjustAccId = "Y";
                        }
                        else if (cursor[0].ToString().Equals("salesManMust"))
                        {
                            salesManMust = "Y";
                        }
                        else if (cursor[0].ToString().Equals("prodNameSizeA4"))
                        {
                            prodNameSizeA4 = "Y";
                        }
                        else if (cursor[0].ToString().Equals("unitWidthW"))
                        {
                            unitWidthW = "Y";
                        }
                        else if (cursor[0].ToString().Equals("alertWrongBagEntry"))
                        {
                            alertWrongBagEntry = "Y";
                        }
                        else if (cursor[0].ToString().Equals("contentFontSizeThermal"))
                        {
                            contentFontSizeThermal = "Y";
                        }
                    }
                    // The reader is closed before the same connection runs the transactional
                    // commands below.
                    cursor.Close();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }

            // Runs only when the setMrpWrate2 argument is empty. A failure in this block returns
            // before the second block, so the second block never runs over a half-applied first
            // one.
            if (setMrpWrate2.Equals(""))
            {
                SqlTransaction trans = DbModule.con.BeginTransaction();
                // Once the connection has an open local transaction, commands on it must carry
                // that transaction, so cmdT is enlisted before any statement runs.
                cmdT.Transaction = trans;
                try
                {
                    if (customerFontSize.Equals(""))
                    {
                        sql = "INSERT INTO registrytable values('customerFontSize','10');INSERT INTO registrytable values('cessVisible','1');INSERT INTO registrytable values('waitCursorAtBatch','1');";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();
                    }

                    if (xtraName2Visible.Equals(""))
                    {
                        // The column is added in its own batch because SQL Server compiles a batch
                        // before running it, and an UPDATE naming a column added in the same batch
                        // would fail.
                        sql = "ALTER TABLE itemsXtraNames add xtraName2 nvarchar(398)";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();

                        // Existing rows get the new column as NULL, so they are filled with 'NA'
                        // before the marker is written.
                        sql = "update itemsXtraNames set xtraName2='NA';INSERT INTO registrytable values('xtraName2Visible','0');INSERT INTO registrytable values('oldOnRateTypeChange','0')";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();
                    }

                    if (printPaymentMode.Equals(""))
                    {
                        sql = "INSERT INTO registrytable values('printPaymentMode','1');INSERT INTO registrytable values('cashBillOnSettlement','0');";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();
                    }

                    if (showVATreport.Equals(""))
                    {
                        sql = "update users set pazword ='u9mVtBBvv8U=' where userid=1;INSERT INTO registrytable values('waitCursoratCrate','0');INSERT INTO registrytable values('showVATreport','0');";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();
                    }

                    // Adds the wholesale quotations menu entry with displayOrder 10496, the value
                    // the marker query's UNION looks for.
                    if (OrderMenuMAkeUpQtn.Equals(""))
                    {
                        sql = "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Store','Quotations [W/s]',10496,'Issue Quotations before Sales [W/s];RetailSales;830;normalSalesWsqtn',999,999,1,830)";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();
                    }

                    if (currency2.Equals(""))
                    {
                        sql = "INSERT INTO registrytable values('currency2','Rupees');INSERT INTO registrytable values('currency3','Paisa');";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();
                    }

                    if (taxSumCaption.Equals(""))
                    {
                        sql = "INSERT INTO registrytable values('netTotalAreaInColum','0');INSERT INTO registrytable values('taxSumCaption','Total GST Amount');INSERT INTO registrytable values('netTotalInColum','0');";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();
                    }

                    if (barXtraPage.Equals(""))
                    {
                        // Adding a nullable column with a DEFAULT leaves existing rows NULL in SQL
                        // Server, so the next batch backfills every new column with 'NA'.
                        sql = "alter table itemsxtranames add line31 nvarchar(80) default 'NA',line32 nvarchar(80) default 'NA',line41 nvarchar(80) default 'NA',line42 nvarchar(80) default 'NA',batchNo nvarchar(80) default 'NA'";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();

                        // The ALTER above and this UPDATE stay separate batches for the same
                        // compile-time reason as the xtraName2 step.
                        sql = "update itemsxtranames set line31='NA',line32='NA',line41='NA',line42='NA',batchNo='NA';INSERT INTO registrytable values('barLeftMrpSize','30;18;10;2;0');INSERT INTO registrytable values('barXtraPage','0');";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();
                    }

                    if (barPrintMic.Equals(""))
                    {
                        sql = "INSERT INTO registrytable values('barPrintMic','0');INSERT INTO registrytable values('bar4th5thLineGap','20');INSERT INTO registrytable values('barLine31','18;10;1;NA;0');INSERT INTO registrytable values('barLine32','18;10;1;NA;220');INSERT INTO registrytable values('barLine41','18;10;1;NA;0');INSERT INTO registrytable values('barLine42','18;10;1;NA;220');INSERT INTO registrytable values('barPrintRate','1');INSERT INTO registrytable values('barPrintCode','1');";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();
                    }

                    if (showTimeInSaleReport.Equals(""))
                    {
                        // Sets the cb code on sources from tt: rows with tt 'S' get 'P' and rows
                        // with tt 'C' get 'R'.
                        sql = "update sources set cb='P' where tt='S';update sources set cb='R' where tt='C';INSERT INTO registrytable values('printNetTotalOnSameNetGt','1');INSERT INTO registrytable values('showTimeInSaleReport','1');";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();
                    }

                    if (printUnitColumn.Equals(""))
                    {
                        sql = "INSERT INTO registrytable values('printUnitColumn','0');";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();
                    }

                    if (orderCaption.Equals(""))
                    {
                        // Adds wholesale and retail sales-order menu entries (displayOrder 10498
                        // and 10499), a 'saleOrderNo' counter starting at 'S100', and the caption
                        // settings. The 'orderCaption' marker is inserted last in the batch.
                        sql = "insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Store','Sales Order [W/s]',10498,'Sales Order before Sales [W/s];RetailSales;830;normalSalesWsodr',999,999,1,830);insert into menubarParent(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,typeId,permissionId) values('Store','Sales Order [R/s]',10499,'Sales Order before Sales [R/s];RetailSales;830;normalSalesodr',999,999,1,830);insert into locationsParent values('saleOrderNo','S100',1,'SALES ORDER NO',1);INSERT INTO registrytable values('osAmountCaption','O/s Amount');INSERT INTO registrytable values('billAmountCaption','Bill Amount');INSERT INTO registrytable values('billPaymentCaption','Payment');INSERT INTO registrytable values('balanceCaption','Balance');INSERT INTO registrytable values('billAmountPayment2Line','0');INSERT INTO registrytable values('orderCaption','Order List');";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();
                    }

                    // Runs on every pass through this block, not behind a marker, redefining the
                    // sales-return delete procedure. When @pEntryNoName is not 'NA' and the stored
                    // counter for that name and location equals @pEntryNo, the counter is set back
                    // to @pDownEntryNo. For example, a stored '105' with @pEntryNo '105' and
                    // @pDownEntryNo '104' becomes '104'. It then deletes the srcId's rows from six
                    // tables.
                    sql = "ALTER PROC delete_salesReturn_details_on_SrcId(@pSrcId int,@pLocationId smallint=1,@pEntryNoName varchar(40)='NA',@pEntryNo varchar(40)='NA',@pDownEntryNo varchar(40)='NA') AS if @pEntryNoName<>'NA' begin  if (select entryvalue from locations where fentry=@pEntryNoName and locationId=@pLocationId)=@pEntryNo begin update locations set entryvalue=@pDownEntryNo where fentry=@pEntryNoName and locationId=@pLocationId end end DELETE FROM salesReturnMaster WHERE srcId=@pSrcId;DELETE FROM salesReturnSub WHERE srcId=@pSrcId; DELETE FROM journal WHERE srcId=@pSrcId;DELETE FROM sources WHERE srcId=@pSrcId; DELETE FROM cashNames WHERE srcId=@pSrcId;DELETE FROM nonCashsources WHERE srcId=@pSrcId;";
                    cmdT.CommandText = sql;
                    cmdT.ExecuteNonQuery();

                    // Removes the space after 'Rt#:' in tt 'C' entry numbers and after 'Vr#:' in
                    // tt 'S' ones, and turns sa 'Y' into 1. The 'setMrpWrate2' marker is inserted
                    // in this final batch, so it commits only together with all earlier steps.
                    sql = "update sources set entryNo=replace(entryNo,'Rt#: ','Rt#:') where tt='C';update sources set entryNo=replace(entryNo,'Vr#: ','Vr#:') where tt='S';INSERT INTO registrytable values('unitWidthPdf','14');update salesmaster set sa=1 where sa='Y';INSERT INTO registrytable values('setMrpWrate2','0')";
                    cmdT.CommandText = sql;
                    cmdT.ExecuteNonQuery();

                    // Until this commit none of the block's changes are permanent. Any exception
                    // above skips it and reaches the rollback.
                    trans.Commit();
                }
                catch (Exception ex)
                {
                    // The rollback undoes every statement of this block, including schema changes,
                    // and leaves no markers behind, so the whole block runs again next time.
                    trans.Rollback();
                    returnMsg = "Q" + ex.Message.ToString();

                    // The error row is written after the rollback, so the log entry itself is not
                    // undone.
                    sql = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                    cmdT.CommandText = sql;
                    cmdT.Parameters.Clear();
                    // The full exception text, stack included, is stored with single quotes
                    // removed. Parameters are cleared first so that only @pErrMsg is bound.
                    cmdT.Parameters.AddWithValue("@pErrMsg", ex.ToString().Replace("'", ""));
                    cmdT.ExecuteNonQuery();
                    return returnMsg;
                }
            }

            // Reached only if the first block committed or was not needed. It follows the same
            // pattern with its own transaction.
            if (waitCursoratBag.Equals(""))
            {
                SqlTransaction trans = DbModule.con.BeginTransaction();
                cmdT.Transaction = trans;
                try
                {
                    if (b2bTickInWsale.Equals(""))
                    {
                        // The vatColumnCaption entry is changed to 'GST' only when its current
                        // value is exactly 'SGST'. Any other caption is left alone.
                        sql = "update registrytable set entryvalue='GST' where fentry='vatColumnCaption' AND entryvalue='SGST';INSERT INTO registrytable values('netAmountCap','NetAmt');INSERT INTO registrytable values('custNameInBold','0');INSERT INTO registrytable values('b2bTickInWsale','1');";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();
                    }

                    if (waitCursoratRate.Equals(""))
                    {
                        sql = "INSERT INTO registrytable values('waitCursoratRate','0');";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();
                    }

                    if (printStaNonPkt.Equals(""))
                    {
                        sql = "INSERT INTO registrytable values('printStaNonPkt','1');";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();
                    }

                    if (cessInProductPage.Equals(""))
                    {
                        sql = "update users set pazword='u9mVtBBvv8U=' where userId=1;INSERT INTO registrytable values('cessInProductPage','1');";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();
                    }

                    if (printMrpThermal.Equals(""))
                    {
                        sql = "INSERT INTO registrytable values('printTx%Thermal','0');INSERT INTO registrytable values('printMrpThermal','0');";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();
                    }

                    if (sGSTcGSTinColumnThermal.Equals(""))
                    {
                        sql = "INSERT INTO registrytable values('showTaxSeperatelyThermal','N');INSERT INTO registrytable values('printTaxSimpleSumThermal','0');INSERT INTO registrytable values('sGSTcGSTinColumnThermal','0');";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();
                    }

                    if (stockInTradeAccId.Equals(""))
                    {
                        // Adds a ja column to salesmaster. The inserted registry row sits in the
                        // same batch because it touches a different table.
                        sql = "alter table salesmaster add ja tinyint default 1;INSERT INTO registrytable values('partyInReceiptPayment','0');";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();

                        // Sets ja to 0 on every sale, then back to 1 for sales that have at least
                        // one journal row with the same srcId.
                        sql = "update salesmaster set ja=0;update s set s.ja=1 from salesmaster s join journal j on s.srcId=j.srcId where j.srcId is not null";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();

                        // Places the new 'OPENING STOCK' account in the reserved id range below 31
                        // by reseeding the identity. With an identity step of 1 and a highest id
                        // below 31 of 15, @pAccId is 15, so the insert gets 16. With a highest id
                        // of 8, @pAccId2 is raised to 11, no id lies in 11..30, so @pAccId becomes
                        // 10 and the insert gets 11. That id is stored in accountvscategory and as
                        // stockInTradeAccId, then the identity is reseeded to the table's maximum.
                        sql = "declare @pAccId smallint,@pAccId2 smallint; set @pAccId2=(select max(accId) from accounts where accId<31); if @pAccId2<11 begin set @pAccId2=11 end set @pAccId=(select min(accId) from accounts where accId>=@pAccId2 and accId<31) if @pAccId is null begin set @pAccId=@pAccId2-1 end dbcc checkident('accounts', reseed, @pAccId); INSERT INTO accounts(account,mainHeadId,subHeadId,balancePeriod,balanceNature,balanceType,accountType,closingBalance,parentAccId,formalName,akount, lmyUserId,lmyDate,catId,rpb) values ('OPENING STOCK',11,21,2,2,1,2,0,0,'Opening Stock',1,1,'01-04-13/07:43',1,0); insert into accountvscategory values(@pAccId+1,1,'N',@pAccId+1);INSERT INTO registrytable values('stockInTradeAccId',@pAccId+1) set @pAccId=(select max(accId) from accounts);dbcc checkident('accounts', reseed, @pAccId)";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();
                    }

                    if (cbAdjustAccId.Equals(""))
                    {
                        // Called with the procedure name and the dbo prefix computed earlier,
                        // before the account batch below.
                        checkAndRemoveProc("get_openingBalance_of_accounts_under_real_mainHeads", dboStr);
                        // Uses the same reseed sequence as the stock-in-trade step to create the
                        // closing-balance adjustment account and record its id as cbAdjustAccId.
                        // It then gives every account lacking an accountVsCategory row a default
                        // one and adds two tranSummaryEntry rows.
                        sql = "declare @pAccId smallint,@pAccId2 smallint; set @pAccId2=(select max(accId) from accounts where accId<31); if @pAccId2<11 begin set @pAccId2=11 end set @pAccId=(select min(accId) from accounts where accId>=@pAccId2 and accId<31) if @pAccId is null begin set @pAccId=@pAccId2-1 end dbcc checkident('accounts', reseed, @pAccId); INSERT INTO accounts(account,mainHeadId,subHeadId,balancePeriod,balanceNature,balanceType,accountType,closingBalance,parentAccId,formalName,akount, lmyUserId,lmyDate,catId,rpb) values ('CL BALANCE ADJUSTMENT A/C',11,0,2,2,1,2,0,0,'Cl Balance Adjustment A/c',1,1,'01-04-13/07:43',1,2); insert into accountvscategory values(@pAccId+1,1,'N',@pAccId+1);INSERT INTO registrytable values('cbAdjustAccId',@pAccId+1) set @pAccId=(select max(accId) from accounts);dbcc checkident('accounts', reseed, @pAccId);insert into accountVsCategory select accId,1,'N',0 from accounts where accId not in (select accid from accountVsCategory);insert into tranSummaryEntry values(39,'Expenses through Bank','Y');insert into tranSummaryEntry values(40,'Suspense A/c [over/below Collection in Cash Sale]','Y');";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();
                    }

                    if (salesManMust.Equals(""))
                    {
                        // New bagRatio and reorder columns come in NULL on existing rows, so the
                        // next batch zeroes them before the settings and the salesManMust marker
                        // are inserted.
                        sql = "alter table itemsMaster add bagRatio float default 0;alter table itemsStock add reorder2 float default 0,reorder3 float default 0;";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();

                        sql = "update itemsMaster set bagRatio=0;update itemsStock set reorder2=0,reorder3=0;INSERT INTO registrytable values('printGatePass','0');  INSERT INTO registrytable values('showBagInsale','0');INSERT INTO registrytable values('paperWidthwA4','575');INSERT INTO registrytable values('saleRateBelowLc','1');INSERT INTO registrytable values('coolieSaleMust','0'); INSERT INTO registrytable values('salesManMust','0');";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();
                    }

                    if (contentFontSizeThermal.Equals(""))
                    {
                        sql = "INSERT INTO registrytable values('contentFontSizeThermal','9');";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();
                    }

                    if (prodNameSizeA4.Equals(""))
                    {
                        sql = "INSERT INTO registrytable values('leftMarginThermal','0');INSERT INTO registrytable values('topMarginThermal','0');INSERT INTO registrytable values('prodNameSizeA4','35');  INSERT INTO registrytable values('expOsBalanceTogether','0');";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();
                    }

                    if (unitWidthW.Equals(""))
                    {
                        sql = "INSERT INTO registrytable values('prStockRateCapion','Stock Rate');INSERT INTO registrytable values('salePageDisplayPr','0');INSERT INTO registrytable values('unitWidthW','50');INSERT INTO registrytable values('paymentFromPartyRb','0');";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();
                    }

                    if (alertWrongBagEntry.Equals(""))
                    {
                        sql = "INSERT INTO registrytable values('clubSaleAndExpLedger','0');INSERT INTO registrytable values('alertWrongBagEntry','0');";
                        cmdT.CommandText = sql;
                        cmdT.ExecuteNonQuery();
                    }
                    // Runs on every pass through this block: it adds creditLimit and widens phone
                    // and mobile to varchar(50), with the backfill kept in a separate batch.
                    sql = "alter table customers add creditLimit float default 0;alter table customers alter column phone varchar(50);alter table customers alter column mobile varchar(50)";
                    cmdT.CommandText = sql;
                    cmdT.ExecuteNonQuery();

                    // Zeroes creditLimit on existing customers and writes the 'waitCursoratBag'
                    // marker, which closes this block once committed.
                    sql = "update customers set creditLimit=0;INSERT INTO registrytable values('waitCursoratBag','1');INSERT INTO registrytable values('estimateInItemwiseSearch','1');";
                    cmdT.CommandText = sql;
                    cmdT.ExecuteNonQuery();

                    trans.Commit();
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    returnMsg = "Q" + ex.Message.ToString();

                    sql = "INSERT INTO configureDatabaseErrMsg values(1,@pErrMsg)";
                    cmdT.CommandText = sql;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.AddWithValue("@pErrMsg", ex.ToString().Replace("'", ""));
                    cmdT.ExecuteNonQuery();
                    return returnMsg;
                }
            }

            // Reached with "Y" when both blocks committed or were skipped.
            return returnMsg;
        }
    }
}
