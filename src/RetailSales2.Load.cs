using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.IO.Ports;
using System.ComponentModel;
using System.IO;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Configuration;
namespace Welsaren
{
    public partial class RetailSales2 : Form
    {
        /// <summary>
        /// Load handler, run once per form instance. The work is split into several try blocks: an
        /// exception shows its message and skips the rest of that block only, so later blocks still
        /// run and may find controls or Tags left as the designer set them.
        /// </summary>
        private void Sales_Load(object sender, System.EventArgs e)
        {

            // The main window is looked up by name in Application.OpenForms and its controls by
            // name; item 3 of the status strip is cast to a progress bar. A missing form or
            // control, or an item of another type, throws, and the catch only shows the message.
            try // to get access to status strip for Mainform
            {
                mainFom = Application.OpenForms["MainForm"];
                mainStatus = (StatusStrip)mainFom.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)mainStatus.Items[3];
                mainStrip = (ToolStrip)mainFom.Controls["toolStrip1"];
            }
            catch (Exception excp) { MessageBox.Show(excp.Message.ToString()); }


            // The bar runs on a 0–200 scale and is moved to fixed marks (25, 100, 150, 195) as
            // stages finish; it is hidden again at the very end of this method.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            // Every command shares the single DbModule.con connection, runs a stored procedure and
            // gets a 180-second timeout. Because they share one connection, each SqlDataReader in
            // this method is closed before the next ExecuteReader.
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
            cmdW.CommandTimeout = 180;
            cmdIc.Connection = DbModule.con;
            cmdIc.CommandType = CommandType.StoredProcedure;
            cmdIc.CommandTimeout = 180;
            cmdBhId.Connection = DbModule.con;
            cmdBhId.CommandType = CommandType.StoredProcedure;
            cmdBhId.CommandTimeout = 180;
            cmdMfg.Connection = DbModule.con;
            cmdMfg.CommandType = CommandType.StoredProcedure;
            cmdMfg.CommandTimeout = 180;
            cmdBhNos.Connection = DbModule.con;
            cmdBhNos.CommandType = CommandType.StoredProcedure;
            cmdBhNos.CommandTimeout = 180;
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdR.CommandTimeout = 180;
            cmdCc.Connection = DbModule.con;
            cmdCc.CommandType = CommandType.StoredProcedure;
            cmdCc.CommandTimeout = 180;
            cmdCgc.Connection = DbModule.con;
            cmdCgc.CommandType = CommandType.StoredProcedure;
            cmdCgc.CommandTimeout = 180;

            cmdItem.Connection = DbModule.con;
            cmdItem.CommandType = CommandType.StoredProcedure;
            cmdItem.CommandTimeout = 180;
            cmdItemMrp.Connection = DbModule.con;
            cmdItemMrp.CommandType = CommandType.StoredProcedure;
            cmdItemMrp.CommandTimeout = 180;
            // cmdT keeps the default Text command type, because it runs the ad-hoc SELECT
            // statements built further down rather than a stored procedure.
            cmdT.Connection = DbModule.con;
            cmdT.CommandTimeout = 180;
            // One reader variable is reused for every query here, so the catch at the end of the
            // settings block can close whichever reader was left open.
            SqlDataReader dr = null;

            // txtCyl suggests and appends matches from colorList, which gets one entry for each
            // 'cl' row of the lookup query further down.
            txtCyl.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtCyl.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtCyl.AutoCompleteCustomSource = colorList;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            // Both rounding flags stay false unless their registry rows are found; together they
            // are packed into txtCustNo.Tag after the read loop.
            bool cashSalesRounded = false, customerSalesRounded = false;

            lvwPrescription.Visible = false;
            lvwPrescription.Height = 110;
            // Locals below hold defaults for values that only registry rows can change; if a row
            // is absent the default given here stays in force.
            string showDiscountRateInSales = "0";
            string salesTag = this.Tag.ToString(), showDamageInSaleReturn = "0";
            // rateType starts as "1" but is overwritten with a registry key name in the settings
            // block, and that name is then used to match one row in the read loop.
            string rateType = "1";
            string orderOrSaleOrQtn = "";
            // These numbering seeds come from the per-location rows of the first query and are
            // later passed to DbModule.getEntryNo to show the next entry number.
            string billNo = "", estimateNo = "", billNoWs = "", quotnRefNo = "", saleOrderNo = "", deliveryNo = "";
            bool bundleSales = false, pPrAllowed = false;
            bool customerFull = false;
            string dfTaxCalcWBMode = "1";
            string dfNationalityId = "0";
            string x = "";
            // The Tag may look like "pageType:billNo". It is split now, while salesTag keeps the
            // whole string, so every later Contains test on salesTag also sees the bill-number
            // part.
            string[] tagParts = salesTag.Split(':');

            // With loginLocationId 0 the control panel is disabled and the log-on label replaces
            // the help label; the location id is also used in several queries and parameters
            // below.
            if (DbModule.loginLocationId == 0)
            {
                gpbControlPanel1.Enabled = false;
                lblLogOn.Visible = true;
                lblHelp.Visible = false;
            }

            // Deleting old output files is optional; a missing deleteOldPdf key gives null, and
            // the Equals call then throws into this catch.
            try // to delete old pdf
            {
                string del = ConfigurationManager.AppSettings["deleteOldPdf"];
                if (del.Equals("Y"))
                {
                    // printingMedia is joined to the file name with no separator, so the setting
                    // must end with a path separator. File.Delete does not throw when the file
                    // does not exist.
                    string filePath = ConfigurationManager.AppSettings["printingMedia"];
                    File.Delete(filePath + "RetailBill.pdf");
                    File.Delete(filePath + "CreditNote.pdf");
                }
            }
            catch (Exception excp) { MessageBox.Show(excp.Message.ToString()); }

            // This try covers all settings reading, both database queries and the whole top-panel
            // layout. A missing app setting (null before Equals or ToString) or a value that fails
            // to parse skips everything after it up to the catch at the end of the block.
            try // to get settings
            {
                // For these flags only the exact string "1" counts as on; any other value,
                // including an empty one, leaves the flag off.
                x = ConfigurationManager.AppSettings["askb4SavingIm"];
                askB4SavingIm = x.Equals("1");
                x = ConfigurationManager.AppSettings["printContinously"];
                chkPrint.Checked = x.Equals("1");
                x = ConfigurationManager.AppSettings["receiptPaymentTo"];
                chkBankBold.Checked = x.Equals("1");
                // dfQtyInSales sets the quantity a new line starts with: "0" becomes an empty
                // string so txtQy starts blank, and any other value such as "1" is written into
                // the box as it is.
                txtQy.Tag = ConfigurationManager.AppSettings["dfQtyInSales"];
                int qtyDecimals = 1;
                txtQy.Tag = txtQy.Tag.ToString().Equals("0") ? "" : txtQy.Tag.ToString();
                txtQy.Text = txtQy.Tag.ToString();
                // The Tag decides which key is read: a Tag containing "Ws" reads
                // showFreeInWholeSales, any other reads showFreeInRetailSales.
                x = this.Tag.ToString().Contains("Ws") ? "showFreeInWholeSales" : "showFreeInRetailSales";
                x = ConfigurationManager.AppSettings[x];
                showFree = x.Equals("1");
                // packetSeperate is read from the ledgerReportFrom key; near the end of this
                // method it moves lnkHelp and shows the Kg and Pkt labels.
                x = ConfigurationManager.AppSettings["ledgerReportFrom"];
                packetSeperate = x.Equals("1");
                tabBottom.Tag = ConfigurationManager.AppSettings["showCurrencyAsGT"];
                // salesPrintInDwp decides which print button is placed in tabBottom further down:
                // "D", "W" or "S", with any other value leaving btnPdfPrint in place for sales
                // pages.
                orderOrSaleOrQtn = ConfigurationManager.AppSettings["salesPrintInDwp"];
                string cm = "";
                string collectTaxKey = "collectTax";
                // refreshPatientListMints later sets the minutes between timer ticks on
                // hosIntSales pages; "0" keeps the timer off.
                refreshPatientListMints = ConfigurationManager.AppSettings["refreshPatientListPharmaMints"];
                string journalAffectedKey = "";
                x = ConfigurationManager.AppSettings["showCodeInBill"];
                // showCode becomes "N" for both "0" and "1"; any other value, for example "2", is
                // kept as it is.
                showCode = x.Equals("0") || x.Equals("1") ? "N" : x;
                // Page size comes from wBillPageSize for Tags containing "Ws" and from
                // rBillPageSize for all others.
                x = this.Tag.ToString().Contains("Ws") ? "wBillPageSize" : "rBillPageSize";
                txtBillPageSize.Text = ConfigurationManager.AppSettings[x];
                string unAfctCap = "";
                string cessCaption = "";
                string taxParamsKey = "";
                string stockAffectedKey = "";

                // Estimate pages and any Tag containing "qtn" in any case read
                // stockAffectedEstimate; all other pages read stockAffectedBill. The chosen name
                // is matched in the read loop to fill stockAffected.
                stockAffectedKey = this.Tag.ToString().Contains("Estimate") || this.Tag.ToString().ToLower().Contains("qtn") ? "stockAffectedEstimate" : "stockAffectedBill";
                // Only Tags containing "Estimate" read journalAffectedEstimate; all others read
                // journalAffectedBill. Quotation, order and delivery pages get journalAffected
                // forced to "0" after the read loop.
                journalAffectedKey = this.Tag.ToString().Contains("Estimate") ? "journalAffectedEstimate" : "journalAffectedBill";

                // Picks which registry rows supply taxParamsEstQtn and collectTax. A Tag
                // containing "odr" reads taxParamsOrder and keeps collectTax; one containing
                // "Estimate" reads taxParamsEstimate and collectTaxEstimate; qtn and delivery Tags
                // read taxParamsQtn and collectTaxQtn. Other Tags leave taxParamsKey empty and
                // collectTaxKey as "collectTax".
                if (this.Tag.ToString().Contains("Estimate") || this.Tag.ToString().ToLower().Contains("qtn") || this.Tag.ToString().ToLower().Contains("odr")
                    || this.Tag.ToString().ToLower().Contains("delivery"))
                {
                    taxParamsKey = this.Tag.ToString().ToLower().Contains("odr") ? "taxParamsOrder" : this.Tag.ToString().Contains("Estimate") ? "taxParamsEstimate" : "taxParamsQtn";
                    collectTaxKey = this.Tag.ToString().ToLower().Contains("odr") ? collectTaxKey : ((this.Tag.ToString().Contains("Estimate")) ? "collectTaxEstimate" : "collectTaxQtn");
                    collectTaxKey = this.Tag.ToString().ToLower().Contains("delivery") ? "collectTaxQtn" : collectTaxKey;
                }
                // Rate-type key, worked through: a Tag containing "WsEstimate" reads rateTypeWB,
                // another Estimate Tag reads rateTypeB, a non-estimate Tag containing "Ws" reads
                // rateTypeW, and anything else reads rateType. The matching row's value becomes
                // cmbRate.Tag.
                if (this.Tag.ToString().Contains("Estimate")) rateType = this.Tag.ToString().Contains("WsEstimate") ? "rateTypeWB" : "rateTypeB";
                else rateType = this.Tag.ToString().Contains("Ws") ? "rateTypeW" : "rateType";

                // Sale pages map the two expense boxes to loadUnloadChargedId and
                // freightCollectedAcId; return pages map them to returnExpCollectedId and
                // returnExpPaidId and lock cmbMode. These names decide which rows become
                // txtExpense.Tag and txtExpense2.Tag, the account ids later bound as @pExpenseId
                // and @pExpense2Id.
                if (!this.Tag.ToString().ToLower().Contains("returns"))
                {
                    unAfctCap = "loadUnloadChargedId";
                    cessCaption = "freightCollectedAcId";
                    cm = this.Tag.ToString().Contains("Estimate") ? "twoRestimates" : "twoRsales";
                }
                else
                {
                    unAfctCap = "returnExpCollectedId";
                    cessCaption = "returnExpPaidId";
                    cmbMode.Enabled = false;
                }

                // Fixed-lines text is chosen by the first matching test: Estimate or odr, then
                // qtn, then SalesWs, then sales. A Tag that matches none leaves txtFixedLines as
                // the designer set it.
                if (this.Tag.ToString().Contains("Estimate") || this.Tag.ToString().Contains("odr"))
                    txtFixedLines.Text = ConfigurationManager.AppSettings["fixedLinesEstimate"];
                else if (this.Tag.ToString().ToLower().Contains("qtn"))
                    txtFixedLines.Text = ConfigurationManager.AppSettings["receiptPaymentFrom"];
                else if (this.Tag.ToString().Contains("SalesWs"))
                    txtFixedLines.Text = ConfigurationManager.AppSettings["fixedLinesWSales"];
                else if (this.Tag.ToString().ToLower().Contains("sales"))
                    txtFixedLines.Text = ConfigurationManager.AppSettings["fixedLinesRSales"];
                // Reads every needed registry key and, through the UNION, this location's
                // numbering entries (billNo, EstimateNo, quotnRefNo and others). Each row has two
                // columns, key and value, and rows come back sorted by key, so the loop below sees
                // each key once in that order.
                cmdT.CommandText = "select * from registryTable where fentry in('paisaHas2DigitsOnly','defaultPatientNo','showDiscountSales','oldOnRateTypeChange'," +
                    "'taxesFirm','duplicateAllowedInSales','duplicateAlertInSales','colTotalCap','medicalStore','editQtyRateOnRow'," +
                    "'printItemWise','productName','catalogCodeName','showDiscountRateInSales','customerFull','commonDrInSales'," +
                    "'xtraName2Visible','taxParamsOrder','showBatchExpiredB4Month','showBatchWithStock','showCarrierInSale'," +
                    "'expiryAlertDays','custPrevRateDays','printBankEstimate'," +
                    "'loadUnloadChargedId','freightCollectedAcId','returnExpCollectedId','returnExpPaidId'," +
                    "'waitCursorAtBatch','deliveryNoCaption','astName','astRate'," +
                    "'collectTaxEstimate','collectTax','collectTaxQtn'," +
                    "'todaySalesDay','weighingEnabled','waitCursor@Discount'," +
                    "'todayTokenNo','orderCaption','saleOnNoStock','suspenseAcId','cessVisible','waitCursoratBag','customerTINcaption'," +
                    "'laundary','showPartNo','showCustomerListOnLetter','dfCustomerLetter','qtyDecimals'," +
                    "'waitCursoratCrate','remarksInSales','showCustOrderNo','rateTypeWB','rateTypeB','rateTypeW','rateType'," +
                    "'cashSalesRounded','seperateWRBillNo','careOfSales','restaurent','printBillSupKOT','salesRowCount'," +
                    "'allowCostEstimate','saleSaveSeperate','allowEstimate2Bill','bundleSales'," +
                    "'showWorkSiteInSale','mrp2NetRate','auctionSale','workSiteCaption','PatientNoCaption','PatientCaption'," +
                    "'returnExpPaidId','stockAffectedEstimate','stockAffectedBill'," +
                    "'buyerNameTyped'," +
                    "'journalAffectedBill','journalAffectedEstimate','discountAllowedId'," +
                    "'salesAccId','salesReturnAccId','coolieSaleMust','wsale2ndCheck','sGSTshare','showSalePrintingTime','itemWidthInScreen','rateAsRateAfterTaxInSp'," +
                    "'printGatePass','showBagInsale','showCustXdiscount','xtraProdNoEnabled','showDamageInSaleReturn','svcVehicleMgmnt','showMrpNearRateInSp'," +
                    "'saleEmpCaption','alertWrongBagEntry','ewayBiller','updateMrpInSp','updateRateInSp','okButtonCaption','productListOnEnterkey','printCCWithItem'," +
                    "'taxParamsEstimate','waitCursor@DiscRs','grandTotalFont','dfNationalityId','salesReturnOnlyOnce','taxParamsQtn'," +
                    "'todayDeliveryNo','todayParcelNo','customer2ShipAdress','maxQtyAllowed','maxMrpAllowed','maxMwpAllowed','twoRsales','twoRestimates'," +
                    "'topupCustDiscount','salesManMust','custPrevRateInRC','noStartIsBarcodeInNameSearch','checkRateMRPConflict','hospital','bypassMrp','expOsBalanceTogether'," +
                    "'saleOrder&DeliveryExact','xtraWidthNcursor','directCustDisc2Mrp','showInArabic','showBatchOnly','batchCaption','xtraProdNoCap','billNoCaption'," +
                    "'salePageDisplayPr','taxParamsDelivery','xtraProdNoShort','phoneNoSearchInSales','customerPageInSale','collectCess','b2bTickInWsale'," +
                    "'waitCursoratRate','collectCessWs','bankChargesPaidId'," +
                    "'bankChargesCollectedId','bankAccId','printVegToken','customerSalesRounded','saleRateBelowLc'," +
                    "'detailedDelivery','orderAdvReceived','seperateAddressLine','opticalShop','custTradeDisc','custmerMember','enableOrderNo'," +
                    "'discountRcvdId','paymentAlert','serviceOnly','partNoPadding','gmRate','jewellery','tokenProdName','tokenProdPrice','tokenDateInDigit'," +
                    "'exchangePartNo2Code','code++qty++','arabicColumnCap','todaySupplyNo') " +
                    "UNION SELECT fentry,entryValue FROM locations WHERE fentry in('EstimateNo','billNo','BillNoWs','quotnRefNo','saleOrderNo','custNo'," +
                    "'careOfCode','deliveryNo') AND locationId=" + DbModule.loginLocationId + " order by fentry";
                cmdT.CommandText = cmdT.CommandText;
                // This reader must be closed before cmdT or any other command on the shared
                // connection runs another query.
                dr = cmdT.ExecuteReader();
                mainPgbar.Value = 100;
                // Each row is routed by its key through one long if/else chain. Tests run in order
                // and the first match wins, so a key equal to one of the computed names
                // (collectTaxKey, unAfctCap, cessCaption, journalAffectedKey, rateType,
                // stockAffectedKey, taxParamsKey, cm) is taken by that branch and never reaches a
                // later branch with the same text.
                while (dr.Read())
                {
                    // Many values are parked raw in control Tag properties (for example
                    // cmbRate.Tag, txtExpense.Tag, chkEnableOrderNo.Tag) and parsed further down
                    // in this method. float.Parse and int.Parse on astRate, expiryAlertDays,
                    // maxQtyAllowed, qtyDecimals and salesRowCount throw on non-numeric text and
                    // abort the rest of the settings block. billNo, billNoWs, careOfCode,
                    // EstimateNo, quotnRefNo and saleOrderNo are matched case-insensitively.
                    if (dr[0].ToString().Equals("allowCostEstimate"))
                        allowCostEstimate = dr[1].ToString().Equals("1");
                    else if (dr[0].ToString().Equals("allowEstimate2Bill"))
                        allowEstimate2Bill = dr[1].ToString().Equals("1");
                    else if (dr[0].ToString().Equals("arabicColumnCap"))
                        chkArabicColumnCap.Checked = dr[1].ToString().Equals("1");
                    else if (dr[0].ToString().Equals("astName"))
                        txtAst.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("astRate"))
                        astRate = float.Parse(dr[1].ToString());
                    else if (dr[0].ToString().Equals("auctionSale"))
                        auctionSale = dr[1].ToString() == "1";
                    else if (dr[0].ToString().Equals("b2bTickInWsale"))
                        chkB2b.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("bankAccId"))
                        cmbBank.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("bankChargesCollectedId"))
                        txtBankCharges.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("bankChargesPaidId"))
                        txtBankCharges2.Tag = dr[1].ToString();
                    else if (dr[0].ToString().ToLower().Equals("billno"))
                        billNo = dr[1].ToString();
                    else if (dr[0].ToString().ToLower().Equals("billnows"))
                        billNoWs = dr[1].ToString();
                    else if (dr[0].ToString().Equals("billNoCaption"))
                        lblEntryNo.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("bundleSales"))
                        bundleSales = dr[1].ToString().Equals("1");
                    else if (dr[0].ToString().Equals("buyerNameTyped"))
                        dfTaxCalcWBMode = dr[1].ToString();
                    else if (dr[0].ToString().Equals("bypassMrp"))
                        bypassMrp = dr[1].ToString().Equals("1");
                    else if (dr[0].ToString().ToLower().Equals("careofcode"))
                        cmbCareOf.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("careOfSales"))
                        careOfSales = dr[1].ToString().Equals("1");
                    else if (dr[0].ToString().Equals("cashSalesRounded"))
                        cashSalesRounded = dr[1].ToString().Equals("1");
                    else if (dr[0].ToString().Equals("cessVisible"))
                        txtCs.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("code++qty++"))
                        optCode.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("collectCess"))
                        chkCess.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("collectCessWs"))
                        lblCs.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals(collectTaxKey))
                        collectTax = dr[1].ToString().Equals("1");
                    else if (dr[0].ToString().Equals("colTotalCap"))
                        colTotalCap = dr[1].ToString();
                    else if (dr[0].ToString().Equals("commonDrInSales"))
                        commonDrInSales = dr[1].ToString().Equals("1");
                    else if (dr[0].ToString().Equals("coolieSaleMust"))
                        lblExpense.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("customerFull"))
                        customerFull = true;
                    else if (dr[0].ToString().Equals("custmerMember"))
                        lblLetter.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("customerPageInSale"))
                        tabMain7.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("customerSalesRounded"))
                        customerSalesRounded = dr[1].ToString().Equals("1");
                    else if (dr[0].ToString().Equals("customerTINcaption"))
                        lblTin.Text = dr[1].ToString();
                    else if (dr[0].ToString().Equals("custTradeDisc"))
                        txtLessRate.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("custPrevRateDays"))
                        txtXrt.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("customer2ShipAdress"))
                        txtInvNo.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("deliveryNoCaption"))
                        lblDeliveryNo.Text = dr[1].ToString();
                    else if (dr[0].ToString().Equals("deliveryNo"))
                        deliveryNo = dr[1].ToString();
                    else if (dr[0].ToString().Equals("dfCustomerLetter"))
                        txtLetter.Text = dr[1].ToString();
                    else if (dr[0].ToString().Equals("dfNationalityId"))
                        dfNationalityId = dr[1].ToString();
                    else if (dr[0].ToString().Equals("directCustDisc2Mrp"))
                        directCustDisc2Mrp = dr[1].ToString().Equals("1");
                    else if (dr[0].ToString().Equals("discountAllowedId"))
                        txtLessRs.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("discountRcvdId"))
                        lblLessRs.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("duplicateAlertInSales"))
                        duplicateAlert = dr[1].ToString().Equals("1");
                    else if (dr[0].ToString().Equals("duplicateAllowedInSales"))
                        duplicateAllowed = dr[1].ToString().Equals("1");
                    else if (dr[0].ToString().Equals("editQtyRateOnRow"))
                        rowEditQtyRate = (dr[1].ToString().Equals("1"));
                    else if (dr[0].ToString().Equals("enableOrderNo"))
                        chkEnableOrderNo.Tag = dr[1].ToString() + ";0";
                    else if (dr[0].ToString().ToLower().Equals("estimateno"))
                        estimateNo = dr[1].ToString();
                    else if (dr[0].ToString().Equals("expiryAlertDays"))
                        expiryAlertDays = int.Parse(dr[1].ToString());
                    else if (dr[0].ToString().Equals("expOsBalanceTogether"))
                        chkExpOsBalTogether.Checked = dr[1].ToString().Equals("1");
                    else if (dr[0].ToString().Equals(unAfctCap))
                        txtExpense.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals(cessCaption))
                        txtExpense2.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("grandTotalFont"))
                        lblGrandTotal.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("gmRate"))
                        txtGmRateG.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("hospital"))
                        cmbEmployee.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("itemWidthInScreen"))
                        txtIt.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals(journalAffectedKey))
                        journalAffected = dr[1].ToString();
                    else if (dr[0].ToString().Equals("jewellery"))
                        jewellery = dr[1].ToString() == "1";
                    else if (dr[0].ToString().Equals("loadUnloadChargedId"))
                        loadUnloadChargedId = dr[1].ToString();
                    else if (dr[0].ToString().Equals("laundary"))
                        btnPrintLabel.Tag = dr[1];
                    else if (dr[0].ToString().Equals("medicalStore"))
                        medicalStore = (dr[1].ToString().Equals("1"));
                    else if (dr[0].ToString().Equals("maxQtyAllowed"))
                        txtQy.MaxLength = int.Parse(dr[1].ToString());
                    else if (dr[0].ToString().Equals("noStartIsBarcodeInNameSearch"))
                        optPartNo.Tag = dr[1];
                    else if (dr[0].ToString().Equals("opticalShop"))
                        tabEyeFindings.Tag = dr[1];
                    else if (dr[0].ToString().Equals("okButtonCaption"))
                        btnAdd.Tag = dr[1].ToString() + " [F1]";
                    else if (dr[0].ToString().Equals("oldOnRateTypeChange"))
                        lblRateType.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("orderCaption"))
                        txtOrderCaption.Text = dr[1].ToString();
                    else if (dr[0].ToString().Equals("orderAdvReceived"))
                        lblAdv0.Tag = dr[1];
                    else if (dr[0].ToString().Equals("paisaHas2DigitsOnly"))
                        fmtStr = (dr[1].ToString().Equals("1") ? "{0:0.00}" : "{0:0.000}");
                    else if (dr[0].ToString().Equals("partNoPadding"))
                        partNoPadding = dr[1].ToString();
                    else if (dr[0].ToString().Equals("paymentAlert"))
                        txtDmgTotal.Tag = dr[1];
                    else if (dr[0].ToString().Equals("PatientCaption"))
                        lblPatient.Text = dr[1].ToString();
                    else if (dr[0].ToString().Equals("printBankEstimate"))
                        chkBankBold.Tag = (dr[1].ToString());
                    else if (dr[0].ToString().Equals("printCCWithItem"))
                        btnPdfPrintS.Tag = dr[1].ToString() + ";0";
                    else if (dr[0].ToString().Equals("printGatePass"))
                        btnGpFull.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("printItemWise"))
                        optXtraName.Checked = (dr[1].ToString().Equals("0"));
                    else if (dr[0].ToString().Equals("printBillSupKOT"))
                        chkPrintBillSupKOT.Checked = (dr[1].ToString().Equals("0"));
                    else if (dr[0].ToString().Equals("printVegToken"))
                        tabTokenPrint.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("productListOnEnterkey"))
                        txtIc.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("productName"))
                        lblIt.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("qtyDecimals"))
                        qtyDecimals = int.Parse((dr[1].ToString()));
                    else if (dr[0].ToString().ToLower().Equals("quotnrefno"))
                        quotnRefNo = (dr[1].ToString());
                    else if (dr[0].ToString().Equals(rateType))
                        cmbRate.Tag = (dr[1].ToString());
                    else if (dr[0].ToString().Equals("remarksInSales"))
                        lblRemarks.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("restaurent"))
                        chkAuto2.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("saleEmpCaption"))
                        lblEmployee.Text = dr[1].ToString();
                    else if (dr[0].ToString().Equals("saleOnNoStock"))
                        saleOnNoStock = dr[1].ToString().Equals("1");
                    else if (dr[0].ToString().ToLower().Equals("saleorderno"))
                        saleOrderNo = dr[1].ToString();
                    else if (dr[0].ToString().Equals("saleOrder&DeliveryExact"))
                        lblDeliveryNo.Tag = (dr[1].ToString());
                    else if (dr[0].ToString().Equals("salePageDisplayPr"))
                        displayPr = dr[1].ToString().Equals("0");
                    else if (dr[0].ToString().Equals("saleRateBelowLc"))
                        lblAm.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("salesAccId"))
                        g1.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("saleSaveSeperate"))
                        txtStamped.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("salesManMust"))
                        dtpSalesDate.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("salesReturnAccId"))
                        g2.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("salesReturnOnlyOnce"))
                        btnReturnAdd.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("salesRowCount"))
                        g1.RowCount = int.Parse(dr[1].ToString());
                    else if (dr[0].ToString().Equals("seperateAddressLine"))
                        lblAddress.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("seperateWRBillNo"))
                        seperateWRBillNo = (dr[1].ToString().Equals("1"));
                    else if (dr[0].ToString().Equals("sGSTshare"))
                        sGSTshare = (dr[1].ToString());
                    else if (dr[0].ToString().Equals("showBatchExpiredB4Month"))
                        chkExpired.Tag = (dr[1].ToString());
                    else if (dr[0].ToString().Equals("showCustomerListOnLetter"))
                        showCustomerListOnLetter = (dr[1].ToString().Equals("1"));
                    else if (dr[0].ToString().Equals("showCustOrderNo"))
                        txtCustOrderNo.Tag = (dr[1].ToString());
                    else if (dr[0].ToString().Equals("showDamageInSaleReturn"))
                        showDamageInSaleReturn = (dr[1].ToString());
                    else if (dr[0].ToString().Equals("serviceOnly"))
                        serviceOnly = (dr[1].ToString().Equals("1"));
                    else if (dr[0].ToString().Equals("showDiscountRateInSales"))
                        showDiscountRateInSales = dr[1].ToString();
                    else if (dr[0].ToString().Equals("showDiscountSales"))
                        txtDc.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("showInArabic"))
                        optArabic.Tag = (dr[1].ToString());
                    else if (dr[0].ToString().Equals("showMrpNearRateInSp"))
                        tabMiddle.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("showSalePrintingTime"))
                        showPrintTime = (dr[1].ToString().Equals("1"));
                    else if (dr[0].ToString().Equals("showWorkSiteInSale"))
                        txtWorkSite.Tag = (dr[1].ToString());
                    else if (dr[0].ToString().Equals("showCustXdiscount"))
                        txtCyl.Tag = (dr[1].ToString());
                    else if (dr[0].ToString().Equals(stockAffectedKey))
                        stockAffected = dr[1].ToString();
                    else if (dr[0].ToString().Equals("suspenseAcId"))
                        lblCurrency.Tag = (dr[1].ToString());
                    else if (dr[0].ToString().Equals("svcVehicleMgmnt"))
                        cmbBtp.Tag = dr[1];
                    else if (dr[0].ToString().Equals("taxesFirm"))
                        taxesFirm = dr[1].ToString().Equals("1");
                    else if (dr[0].ToString().Equals(taxParamsKey))
                        taxParamsEstQtn = dr[1].ToString().Equals("1");
                    else if (dr[0].ToString().Equals("todayDeliveryNo"))
                        txtDeliveryNo3.Text = dr[1].ToString();
                    else if (dr[0].ToString().Equals("todayParcelNo"))
                        txtParcelNo3.Text = dr[1].ToString();
                    else if (dr[0].ToString().Equals("todaySupplyNo"))
                        txtSupplyNo3.Text = dr[1].ToString();
                    else if (dr[0].ToString().Equals("todaySalesDay"))
                        txtTokenNo7.Tag = (dr[1].ToString());
                    else if (dr[0].ToString().Equals("todayTokenNo"))
                        txtTokenNo72.Tag = (dr[1].ToString());
                    else if (dr[0].ToString().Equals("tokenDateInDigit"))
                        chkTokenDateInDigit.Checked = dr[1].ToString().Equals("1");
                    else if (dr[0].ToString().Equals("tokenProdName"))
                        txtTokenProdName.Text = dr[1].ToString();
                    else if (dr[0].ToString().Equals("tokenProdPrice"))
                        txtTokenProdPrice.Text = dr[1].ToString();
                    else if (dr[0].ToString().Equals("topupCustDiscount"))
                        topupCustDiscount = dr[1].ToString().Equals("1");
                    else if (dr[0].ToString().Equals(cm))
                        btnQuickSale.Tag = (dr[1].ToString());
                    else if (dr[0].ToString().Equals("updateRateInSp"))
                        txtAm.Tag = dr[1];
                    else if (dr[0].ToString().Equals("waitCursoratBag"))
                        btnPlus.Tag = dr[1];
                    else if (dr[0].ToString().Equals("waitCursorAtBatch"))
                        waitCursorAtBatch = dr[1].ToString() == "1";
                    else if (dr[0].ToString().Equals("waitCursoratRate"))
                        lblRt.Tag = dr[1] + ";0";
                    else if (dr[0].ToString().Equals("waitCursor@Discount"))
                        lblDc.Tag = dr[1];
                    else if (dr[0].ToString().Equals("weighingEnabled"))
                        optNameS.Tag = dr[1].ToString() + ";0";
                    else if (dr[0].ToString().Equals("workSiteCaption"))
                        lblEmployee.Tag = dr[1];
                    else if (dr[0].ToString().Equals("wsale2ndCheck"))
                        chkEnableAuto.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("xtraName2Visible"))
                        optXtraName.Enabled = (dr[1].ToString().Equals("1"));
                    else if (dr[0].ToString().Equals("xtraProdNoCap"))
                        lblCyl.Text = dr[1].ToString();
                    else if (dr[0].ToString().Equals("xtraProdNoEnabled"))
                        lblCyl.Tag = dr[1];
                    else if (dr[0].ToString().Equals("xtraProdNoShort"))
                        xtraProdNoShort = dr[1].ToString();
                }
                // Closed here so cmdT can run the second query on the same connection.
                dr.Close();
                mainPgbar.Value = 150;

                lblCr.Tag = ConfigurationManager.AppSettings["dfQtyInPurchase"];

                txtNwt.Tag = ConfigurationManager.AppSettings["estimateOnly"];

                // The caption held in lblIt.Tag (productName) becomes the item label and is reused
                // below as the heading of the item column in lvwDetails.
                lblIt.Text = lblIt.Tag.ToString();
                // The leading "&" makes the first letter of the caption an access key, and the
                // stored okButtonCaption already ends in " [F1]".
                btnAdd.Text = "&" + btnAdd.Tag.ToString();
                // txtCustNo.Tag packs two rounding flags into two characters: cash rounding gives
                // "1" or "0", then customer rounding appends "2" or "0". Both on gives "12", only
                // customer rounding gives "02", neither gives "00".
                txtCustNo.Tag = (cashSalesRounded ? "1" : "0");
                salesRounded = cashSalesRounded;
                txtCustNo.Tag = txtCustNo.Tag.ToString() + (customerSalesRounded ? "2" : "0");
                string[] parts = null;
                // Quotation, order and delivery pages never post to the journal, whatever the
                // registry says; the Tag check for "qtn" ignores case, the other two do not.
                if (this.Tag.ToString().ToLower().Contains("qtn") || this.Tag.ToString().Contains("odr") || this.Tag.ToString().Contains("delivery")) journalAffected = "0";
                string tx = lblEmployee.Text;
                // When salesManMust is "1", the employee caption is prefixed with "* " to mark it
                // as a required field.
                lblEmployee.Text = (dtpSalesDate.Tag.ToString().Equals("1") ? "* " : "") + tx;
                // buyerNameTyped "0" restricts cmbSaleTo to picking from its list; any other value
                // lets a name be typed.
                cmbSaleTo.DropDownStyle = dfTaxCalcWBMode.Equals("0") ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
                txtInvAmount.ReadOnly = (lblDeliveryNo.Tag.ToString().Equals("1"));
                // An xtraProdNoShort value of "na" in any case is turned into an empty string.
                xtraProdNoShort = xtraProdNoShort.ToLower().Equals("na") ? "" : xtraProdNoShort;
                lblCustNo.Text = lblLetter.Tag.ToString().Equals("1") ? "Member No [eK]" : lblCustNo.Text;
                // chkEnableOrderNo.Tag holds the enableOrderNo value plus ";0". With a stored
                // "1;0" the Tag is "1;0;0": order numbers stay editable, tabRemarks is hidden and
                // chkShowDelivery cleared, and chkAuto is ticked. A stored value with no ';' gives
                // only two parts, so parts[2] throws and the rest of the block is skipped.
                parts = chkEnableOrderNo.Tag.ToString().Split(';');
                chkAuto.Checked = parts[2].Equals("0");
                if (parts[0].Equals("0"))
                {
                    txtOrderNo.ReadOnly = true;
                    chkEnableOrderNo.Checked = false;
                }
                if (parts[1].Equals("0"))
                {
                    tabRemarks.Visible = false;
                    chkShowDelivery.Checked = false;
                }
                // gmRate must hold three ';'-separated values, filling the G, S and O rate boxes
                // in that order; fewer than three throws.
                parts = txtGmRateG.Tag.ToString().Split(';');
                txtGmRateG.Text = parts[0];
                txtGmRateS.Text = parts[1];
                txtGmRateO.Text = parts[2];
                // The Y/N indicators show whether this page affects stock and the cash book;
                // quotation, order and delivery pages leave them as designed.
                if (!this.Tag.ToString().ToLower().Contains("qtn") && !this.Tag.ToString().ToLower().Contains("odr") && !this.Tag.ToString().ToLower().Contains("delivery"))
                {
                    lblStock03.Text = stockAffected.Equals("1") ? "Y" : "N";
                    lblCashBook03.Text = journalAffected.Equals("1") ? "Y" : "N";
                }

                // Return pages never apply the three customer-discount modes, so the txtDrc box
                // below stays hidden for them.
                if (this.Tag.ToString().ToLower().Contains("returns"))  //exceptions
                {
                    commonDrInSales = directCustDisc2Mrp = topupCustDiscount = false;
                }
                              
                txtDrc.Visible = (commonDrInSales || directCustDisc2Mrp || topupCustDiscount);
                // Rate types 1 to 5 plus "H" are offered. A stored value of "0" selects "H", and
                // any other value is written into the text as it stands.
                for (int i = 1; i <= 5; i++) cmbRate.Items.Add(i.ToString());
                // searchActive is raised only while the rate text is set in code and lowered right
                // after.
                searchActive = true;
                cmbRate.Items.Add("H");
                cmbRate.Text = cmbRate.Tag.ToString().Equals("0") ? "H" : cmbRate.Tag.ToString();
                searchActive = false;
                // prevRateType records the rate type the page starts with.
                prevRateType = cmbRate.Text;
                // Wholesale pages ("Ws" in the Tag) are fixed to W/Unit; every other page starts
                // on R/Unit and may change it.
                cmbUnit.Items.Add("R/Unit");
                cmbUnit.Items.Add("W/Unit");
                cmbUnit.SelectedIndex = 0;
                if (this.Tag.ToString().Contains("Ws"))
                {
                    cmbUnit.SelectedIndex = 1;
                    cmbUnit.Enabled = false;
                }
                // qtyDecimals 2 selects "{0:0.00}" and 3 or more selects "{0:0.000}"; 1 or less
                // leaves qtyFmtStr as it was.
                if (qtyDecimals > 1) qtyFmtStr = (qtyDecimals == 2 ? "{0:0.00}" : "{0:0.000}");

                cmbBank.Items.Add("-Select One-");
                cmbEmployee.Items.Add("-Select One-");
                cmbEmployee.Text = "-Select One-";
                // x now names the designation whose employees fill cmbEmployee: DOCTOR when the
                // hospital row is "1", otherwise SALESMAN.
                x = (cmbEmployee.Tag.ToString().Equals("1")) ? "DOCTOR" : "SALESMAN";
                // Three supply types are offered in a fixed order, with "Service" in place of
                // "Sale" when serviceOnly is on; the first is selected.
                string saleType = !serviceOnly ? "Sale" : "Service";
                cmbInterState.Items.Add("Domestic " + saleType);
                cmbInterState.Items.Add("Inter State " + saleType);
                cmbInterState.Items.Add("Export " + saleType);
                cmbInterState.SelectedIndex = 0;
                lblAcName.Text = "-Not Selected- [Click Select A/c]";
                // The expense boxes stay disabled unless the lookup query returns an account name
                // for their account id, which re-enables them in the loop below.
                txtExpense.Enabled = false;//DONT REMOVE THIS
                lblAcName2.Text = "-Not Selected- [Click Select A/c]";
                txtExpense2.Enabled = false;//DONT REMOVE THIS

                cmbSaleTo.Items.Add("CASH");
                // Account ids parked in the Tags are bound as parameters here. cmbBank.Tag is read
                // now because it is overwritten with "-Select One-" just before the read loop.
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@pExpenseId", txtExpense.Tag.ToString());
                cmdT.Parameters.AddWithValue("@pExpense2Id", txtExpense2.Tag.ToString());
                cmdT.Parameters.AddWithValue("@pDiscountId", txtLessRs.Tag.ToString());
                cmdT.Parameters.AddWithValue("@pBankChargesId", txtBankCharges.Tag.ToString());
                cmdT.Parameters.AddWithValue("@pBankCharges2Id", txtBankCharges2.Tag.ToString());
                cmdT.Parameters.AddWithValue("@pBankId", cmbBank.Tag.ToString());
                // Each UNION branch tags its rows with a short ftype code read by the loop below.
                // The permission branches return an 'ok' row only when the logged-in user holds
                // that named permission, so a missing row leaves the matching feature locked. 'bk'
                // lists accounts under the CASH AT BANK head, and 'ed' lists employees whose
                // designation is the one named in x.
                cmdT.CommandText = "select 'ex' 'ftype',account 'fentry' from accounts where accId=@pExpenseId" +
                   " UNION select 'ex2' 'ftype',account 'fentry' from accounts where accId=@pExpense2Id" +
                   " UNION select 'cd' 'ftype',account 'fentry' from accounts where accId=@pDiscountId" +
                   " UNION select 'bc' 'ftype',account 'fentry' from accounts where accId=@pBankChargesId" +
                   " UNION select 'bp' 'ftype',account 'fentry' from accounts where accId=@pBankCharges2Id" +
                   " UNION select 'pn' 'ftype','ok' 'fentry' from userPermissions where userId=" + DbModule.loginUserId + @"
                    and permissionId=(select permissionid from permissionss where permission='SALES EDIT AFTER PRINT')" +
                    @"UNION select 'pn2' 'ftype','ok' 'fentry' from userPermissions where userId=" + DbModule.loginUserId + @"
                    and permissionId=(select permissionid from permissionss where permission='SALES-CHANGE RATE DISCOUNT')" +
                    @"UNION select 'pn3' 'ftype','ok' 'fentry' from userPermissions where userId=" + DbModule.loginUserId + @"
                    and permissionId=(select permissionid from permissionss where permission='View Purchase Rate')" +
                    @"UNION select 'pn4' 'ftype','ok' 'fentry' from userPermissions where userId=" + DbModule.loginUserId + @"
                    and permissionId=(select permissionid from permissionss where permission='Edit Party in Sales/Purchases Page')" +
                    @"UNION select 'pn5' 'ftype','ok' 'fentry' from userPermissions where userId=" + DbModule.loginUserId + @"
                    and permissionId=(select permissionid from permissionss where permission='Sales Date Change')" +
                    @"UNION select 'pn6' 'ftype','ok' 'fentry' from userPermissions where userId=" + DbModule.loginUserId + @"
                    and permissionId=(select permissionid from permissionss where permission='Same Day Edit Allowed')" +
                    @"UNION select 'pn7' 'ftype','ok' 'fentry' from userPermissions where userId=" + DbModule.loginUserId + @"
                    and permissionId=(select permissionid from permissionss where permission='SALES EDIT & PRINT without SAVE')" +
                    @"UNION select 'bk' 'ftype',account 'fentry' FROM accounts WHERE subHeadId in(select headId from heads where head in " +
                   "('CASH AT BANK') AND headType='U') UNION select 'cb' 'ftype',account 'fentry' from accounts where accId=@pBankId" +
                   " UNION select 'pm' 'ftype',paymentmode 'fentry' from paymentmodes" +
                   " UNION select 'cr' 'ftype',carrier 'fentry' from carriers" +
                   " UNION select 'co' 'ftype',careof 'fentry' from careofs" +
                   " UNION select 'us' 'ftype',usar 'fentry' from users where userId=" + DbModule.loginUserId +
                   " UNION select 'cs' 'ftype',entryValue 'fentry' from companytable where fentry='cstNo'" +
                   " UNION select 'gs' 'ftype',entryValue 'fentry' from companytable where fentry='gstTinNo'" +
                   " UNION select 'gr' 'ftype',entryValue 'fentry' from miselanias where entries='greetings'" +
                   " UNION select 'cl' 'ftype',colour 'fentry' from colors" +
                   " UNION select 'na' 'ftype',entryValue 'fentry' from miselanias where entries='newArrival'" +
                   " UNION select 'ed' 'ftype', employee 'particulars' from employees where designationId" +
                    "=(select designationId from designations where designation='" + x + "')";
                // Unless custmerMember is "0", no customer names are loaded. When it is "0",
                // customers of type C or B whose names start with the txtLetter text (with '*'
                // removed) are added, and "CASH" is taken out of the list.
                if (lblLetter.Tag.ToString().Equals("0"))
                {
                    cmdT.Parameters.AddWithValue("@pLetter", txtLetter.Text.Replace("*", ""));
                    cmdT.CommandText = cmdT.CommandText +
                       " UNION select 'cu' 'ftype',customer 'fentry' from customers where csb in('C','B') and customer like @pLetter + '%'";
                    cmbSaleTo.Items.Remove("CASH");
                }

                // Vehicle service mode (svcVehicleMgmnt "1") adds billing types, billing type/rate
                // pairs, open job cards, states of dfNationalityId, models, statuses, sponsor and
                // finance companies, and employees holding the VEHICLE FINAL CHECKING permission.
                if (cmbBtp.Tag.ToString().Equals("1"))
                {
                    cmdT.Parameters.AddWithValue("@pCountryId", dfNationalityId);
                    cmdT.CommandText = cmdT.CommandText +
                   @" UNION select 'bt' 'ftype',ftype 'fentry' from billingTypes
                    UNION select 'br' 'ftype',ftype+';'+convert(varchar,rate) 'fentry' from billingTypes
                    UNION select 'vh' 'ftype',jobCardNo 'fentry' from vehiclejobCards where svcTypeId=1 and statusId=46
                    UNION select 'st' 'ftype',fstate 'fentry' from states where countryId=@pCountryId
                    UNION SELECT 'md' 'ftype',model 'fentry' from vehicleModels UNION SELECT 'ss2' 'ftype',fstatus 'fentry' from serviceStatus
                    UNION SELECT 'ic' 'ftype',companyName 'fentry' from sponserCompanies UNION SELECT 'fc' 'ftype',companyName 'fentry' from financeCo
                    UNION select 'fs' 'ftype', employeeNo 'fentry' from employees where employeeId in(select accId from users where userId in
                    (select userId from userPermissions where permissionId=(select permissionid from permissionss
                    where permission='VEHICLE FINAL CHECKING') and userid>1))";
                }
                // Sorting by ftype then fentry makes each combo fill in alphabetical order within
                // its own list.
                cmdT.CommandText += " ORDER BY ftype,fentry";
                dr = cmdT.ExecuteReader();
                mainPgbar.Value = 150;
                // cp indexes billingRates; it starts at -1 so the first 'br' row lands at index 0.
                int cp = -1;
                // Reset so that, without a 'cb' row, cmbBank shows "-Select One-" rather than the
                // raw account id.
                cmbBank.Tag = "-Select One-";
                while (dr.Read())
                {
                    // Rows with a NULL value, such as an account id with no name, are skipped.
                    if (dr[1] == DBNull.Value) continue;
                    // The expense account name is shown in the tooltip, the caption with its F7
                    // key and two account labels, and only then is the box enabled.
                    if (dr["ftype"].ToString().Equals("ex"))
                    {
                        x = dr[1].ToString();
                        toolTip1.SetToolTip(txtExpense, x);
                        lblExpense.Text = x + " [F7]";
                        lblAcName.Text = x;
                        lblAcName3.Text = x;
                        txtExpense.Enabled = true;
                    }
                    else if (dr["ftype"].ToString().Equals("ex2"))
                    {
                        // Same as the first expense account, for the second box with key F8.
                        x = dr[1].ToString();
                        toolTip1.SetToolTip(txtExpense2, x);
                        lblExpense2.Text = x + " [F8]";
                        lblAcName2.Text = x;
                        lblAcName4.Text = x;
                        txtExpense2.Enabled = true;
                    }
                    else if (dr["ftype"].ToString().Equals("cd"))
                    {
                        // Account name for the discount-allowed id, shown as the tooltip of
                        // txtLessRs.
                        x = dr[1].ToString();
                        toolTip1.SetToolTip(txtLessRs, x);
                        lblAcName03.Text = x;
                    }
                    else if (dr["ftype"].ToString().Equals("bc"))
                    {
                        // Names for the bank-charge account ids go to the two bank-charge boxes;
                        // lblBankCharges later joins both names.
                        x = dr[1].ToString();
                        toolTip1.SetToolTip(txtBankCharges, x);
                        lblAcName04.Text = x;
                    }
                    else if (dr["ftype"].ToString().Equals("bp"))
                    {
                        x = dr[1].ToString();
                        toolTip1.SetToolTip(txtBankCharges2, x);
                        lblAcName05.Text = x;
                    }

                    else if (dr["ftype"].ToString().Equals("pn")) salesEditAfterPrint = "Y";
                    else if (dr["ftype"].ToString().Equals("pn3")) pPrAllowed = true;
                    else if (dr["ftype"].ToString().Equals("pn4")) dtpReturnDate.Tag = "1";
                    else if (dr["ftype"].ToString().Equals("pn6")) sameDayEditAllowed = "Y";
                    else if (dr["ftype"].ToString().Equals("pn7")) txtVaRs.Tag = "Y";
                    else if (dr["ftype"].ToString().Equals("pn2"))
                    {
                        // pn2 (SALES-CHANGE RATE DISCOUNT) makes these six rate and discount boxes
                        // editable; without it they keep their designer state.
                        txtStoneRs.ReadOnly = false;
                        txtDc.ReadOnly = false;
                        txtLessRs.ReadOnly = false;
                        txtLessRate.ReadOnly = false;
                        txtGmRate.ReadOnly = false;
                        txtDr.ReadOnly = false;
                    }
                    else if (dr["ftype"].ToString().Equals("pn5"))
                    {
                        // pn5 (Sales Date Change) enables both date pickers.
                        dtpSalesDate.Enabled = true;
                        dtpReturnDate.Enabled = true;
                    }
                    else if (dr["ftype"].ToString().Equals("pm"))
                    {
                        // Each payment mode is added to all three mode combos; only cmbMode later
                        // has "CHEQUE" removed.
                        cmbMode.Items.Add(dr[1].ToString());
                        cmbMode4.Items.Add(dr[1].ToString());
                        cmbMode42.Items.Add(dr[1].ToString());
                    }
                    else if (dr["ftype"].ToString().Equals("bk"))
                    {
                        // Accounts under the CASH AT BANK head fill all three bank combos.
                        cmbBank.Items.Add(dr[1].ToString());
                        cmbBank4.Items.Add(dr[1].ToString());
                        cmbBank42.Items.Add(dr[1].ToString());
                    }
                    else if (dr["ftype"].ToString().Equals("cb"))
                        cmbBank.Tag = dr[1].ToString();
                    else if (dr["ftype"].ToString().Equals("co"))
                        cmbCareOf.Items.Add(dr[1].ToString());
                    else if (dr["ftype"].ToString().Equals("ed"))
                        cmbEmployee.Items.Add(dr[1].ToString());
                    else if (dr["ftype"].ToString().Equals("cl"))
                        colorList.Add(dr[1].ToString());
                    else if (dr["ftype"].ToString().Equals("cu") && (this.Tag.ToString().Contains("normalSales") || this.Tag.ToString().Contains("normalReturns")))
                        cmbSaleTo.Items.Add(dr[1].ToString());
                    else if (dr["ftype"].ToString().Equals("us"))
                        currUser = dr[1].ToString();
                    else if (dr["ftype"].ToString().Equals("cs"))
                        cstNo = dr[1].ToString();
                    else if (dr["ftype"].ToString().Equals("gs"))
                        gstTinNo = dr[1].ToString();
                    else if (dr["ftype"].ToString().Equals("gr"))
                        greeting = dr[1].ToString();
                    else if (dr["ftype"].ToString().Equals("na"))
                        newArrival = dr[1].ToString();
                    else if (dr["ftype"].ToString().Equals("bt")) cmbBtp.Items.Add(dr[1].ToString());
                    else if (dr[0].ToString().Equals("md"))
                    {
                        // Vehicle models and service statuses each fill two combos, one on the
                        // main page and one on the 42 page.
                        cmbModel.Items.Add(dr[1].ToString());
                        cmbModel42.Items.Add(dr[1].ToString());
                    }
                    else if (dr[0].ToString().Equals("ss2"))
                    {
                        cmbStatus42.Items.Add(dr[1].ToString());
                        cmbStatus43.Items.Add(dr[1].ToString());
                    }
                    else if (dr[0].ToString().Equals("ic"))
                        cmbInsCo42.Items.Add(dr[1].ToString());
                    else if (dr["ftype"].ToString().Equals("fc"))
                        cmbFinCo42.Items.Add(dr[1].ToString());
                    else if (dr[0].ToString().Equals("fs"))
                        cmbEmpNo42.Items.Add(dr[1].ToString());
                    else if (dr["ftype"].ToString().Equals("br"))
                    {
                        // Each entry is a "type;rate" string, stored in ftype,fentry order.
                        cp++;
                        billingRates[cp] = dr[1].ToString();
                    }
                }
                // Parameters are cleared so the next use of cmdT starts without the ones bound
                // above.
                dr.Close();
                cmdT.Parameters.Clear();
                // Defaults are set after the lists are filled. cmbMode starts on CASH and loses
                // CHEQUE; the bank combos show the name of the bankAccId account or "-Select
                // One-".
                cmbBtp.Text = "Pybl";
                cmbStatus42.Text = "Vehicle In";
                cmbMode.Text = "CASH";
                cmbMode.Items.Remove("CHEQUE");
                cmbBank.Text = cmbBank.Tag.ToString();
                cmbMode4.Text = "CASH";
                cmbMode42.Text = "CASH";
                cmbBank4.Text = cmbBank.Text;
                // "-Select One-" is added after the sorted entries, so it sits last in these
                // lists.
                cmbModel.Items.Add("-Select One-");
                cmbModel.Text = "-Select One-";
                cmbModel42.Items.Add("-Select One-");
                cmbModel42.Text = "-Select One-";
                cmbInsCo42.Items.Add("-Select One-"); cmbInsCo42.Text = "-Select One-";
                cmbFinCo42.Items.Add("-Select One-"); cmbFinCo42.Text = "-Select One-";
                cmbEmpNo42.Items.Add("-Select One-"); cmbEmpNo42.Text = "-Select One-";
                cmbStatus43.Items.Add("-Select One-"); cmbStatus43.Text = "Vehicle In";
                // In a label "&&" shows as a single "&", joining the two bank-charge account
                // names.
                lblBankCharges.Text = lblAcName04.Text + " && " + lblAcName05.Text;
                cmbBank42.Text = cmbBank.Text;

                // Return pages relabel captions, lock the discount boxes, disable printing and
                // cancel, and show the returns help label.
                if (this.Tag.ToString().ToLower().Contains("returns"))
                {
                    lblAcDescription2.Text = "Amount Paid Adjusted to the Buyer/Customer";
                    btnCancel.Enabled = false;
                    txtLessRate.ReadOnly = true;
                    txtLessRs.ReadOnly = true;
                    lblCurrency.Text = "Paid to Customer [in Cash]";
                    tabPage1.Text = "  BILLING [Returns]  ";
                    mainPgbar.Value = 100;
                    chkPrint.Enabled = false;
                    lblRetunHelp.Visible = true;
                }
                // The red-row help texts are kept in the list views' Tags; the batch text quotes
                // the expiryAlertDays value read above.
                lvwBatchNos.Tag = "Help?  Red Indicates Batch Expiring in " + expiryAlertDays + " Days";
                lvwDetails.Tag = "Help?  Red Indicates Stock Reached Reorder Level of the Product";

                // for edit bill
                string EditBillNo = "";
                mainPgbar.Value = 100;
                // From here on this.Tag holds only the page type, while salesTag still holds the
                // full string. All this.Tag checks above already ran on the full value.
                if (tagParts.Length > 1)
                {
                    this.Tag = tagParts[0];
                    EditBillNo = tagParts[1];
                }

                // && binds tighter than ||, so this reads (not customerFull and svcVehicleMgmnt
                // "0") or a hosInt sales or returns page; any of these hides the extra customer
                // detail fields.
                if (!customerFull && cmbBtp.Tag.ToString().Equals("0") || salesTag.Contains("hosIntSales") || salesTag.Contains("hosIntReturns"))
                {
                    lblMobile.Visible = false;
                    lblEmployee.Visible = false;
                    lblVehicleNo.Visible = false;
                    lblDeliveryNo.Visible = false;
                    lblTin.Visible = false;
                    lblDoctor.Visible = false;
                    cmbCareOf.Visible = false;
                    cmbEmployee.Visible = false;
                    txtInvNo.Visible = false;
                    txtInvAmount.Visible = false;
                    txtMobile.Visible = false;
                }
                else if (cmbBtp.Tag.ToString().Equals("1"))
                {
                    // Vehicle service mode renames the captions, takes cmbCareOf out of tabTop and
                    // puts cmbModel in column 6, row 4, spanning three columns.
                    lblEmployee.Text = "Sales By";
                    lblVehicleNo.Text = "Vehicle Rc No";
                    lblDoctor.Text = "Vehicle Model";
                    cmbCareOf.Visible = false;
                    tabTop.Controls.Remove(cmbCareOf);
                    tabTop.Controls.Add(cmbModel, 6, 4);
                    tabTop.SetColumnSpan(cmbModel, 3);
                    cmbModel.Visible = true;
                }
                // Without saleSaveSeperate "1" the stamped caption reads "State Code".
                lblStamped.Text = (txtStamped.Tag.ToString().Equals("1") ? lblStamped.Text : "State Code");
                // With showCustOrderNo "1", the customer order number box and its link take the
                // stamped box's place at columns 9 and 10 of row 2.
                if (txtCustOrderNo.Tag.ToString().Equals("1"))
                {
                    lblStamped.Text = "Customer Order No";
                    tabTop.Controls.Remove(txtStamped);
                    tabTop.Controls.Add(txtCustOrderNo, 9, 2);
                    tabTop.Controls.Add(lnkCustOrderNo, 10, 2);
                }
                // normal and hotel pages show the order-number controls; the caption becomes
                // ESTIMATE No (in blue) for E2RB/E2WB Tags and Estimate No for odr Tags.
                if (salesTag.Contains("normal") || salesTag.Contains("hotel"))
                {
                    lblOrderNo.Visible = true;
                    txtOrderNo.Visible = true;
                    btnOrderNo.Visible = true;
                    lblOrderDate.Visible = true;
                    if (salesTag.Contains("E2RB") || salesTag.Contains("E2WB"))
                    {
                        lblOrderNo.Text = "ESTIMATE No";
                        lblOrderNo.ForeColor = System.Drawing.Color.Blue;
                    }
                    else if (salesTag.Contains("odr")) lblOrderNo.Text = "Estimate No";
                    // Full customer details or vehicle mode keep the extra fields. The TIN field
                    // also needs taxesFirm or vehicle mode, and showWorkSiteInSale "1" swaps
                    // cmbEmployee for txtWorkSite at column 9, row 4.
                    if (customerFull || cmbBtp.Tag.ToString().Equals("1"))
                    {
                        if (taxesFirm || cmbBtp.Tag.ToString().Equals("1"))
                        {
                            lblTin.Visible = true;
                            txtTin.Visible = true;
                        }

                        if (txtWorkSite.Tag.ToString().Equals("1"))
                        {
                            lblEmployee.Text = lblEmployee.Tag.ToString();
                            cmbEmployee.Visible = false;
                            tabTop.Controls.Remove(cmbEmployee);
                            tabTop.Controls.Add(txtWorkSite, 9, 4);
                            tabTop.SetColumnSpan(txtWorkSite, 2);
                            txtWorkSite.Visible = true;
                            txtWorkSite.Dock = DockStyle.Fill;
                        }
                    }
                    else
                    {
                        // Otherwise the unused rows are removed, passing whether
                        // seperateAddressLine is "1" and the customerFull flag, and the detail
                        // labels are hidden.
                        removeTabTopRows(lblAddress.Tag.ToString().Equals("1"), customerFull);
                        lblVehicleNo.Visible = false;
                        lblDeliveryNo.Visible = false;
                        lblMobile.Visible = false;
                        lblTin.Visible = false;
                        lblDoctor.Visible = false;
                        lblEmployee.Visible = false;
                    }
                    // The long help texts are set only for non-restaurant pages; restaurant pages
                    // get their own help text near the end of this method.
                    if (!chkAuto2.Tag.ToString().Equals("1"))
                    {
                        lblHelp.Text = "Next S# Selected, when Qty,Rate,Batch filled.  To Move Down Click @Code Column in the desired S#" +
                            " [Note: If NetRate exceeds MRP, then Wrong Calculation/Print will occur. See Bill Design3, to bypass MRP]";
                        lblHover.Text = "Type Code of Items [A/B] under Code && press Enter Key. Select Item by moving Arrow Key Up/Down"
                            + " [Cash Bill to Regd Customer? Tick (Print Cash Bill on Full Bill Payment by Customer) in B/Design1 && Receive Exact Amount]";
                    }

                }
                else if (salesTag.Contains("hosInt"))
                {
                    // hosInt pages drop vehicle, delivery, phone, TIN, doctor, invoice and care-of
                    // controls from tabTop completely, not just hide them.
                    lblVehicleNo.Visible = false;
                    lblDeliveryNo.Visible = false;
                    lblPhone.Visible = false;
                    lblTin.Visible = false;
                    lblDoctor.Visible = false;
                    txtInvNo.Visible = false;
                    txtInvAmount.Visible = false;
                    txtPhone.Visible = false;
                    txtTin.Visible = false;
                    cmbCareOf.Visible = false;

                    tabTop.Controls.Remove(lblVehicleNo);
                    tabTop.Controls.Remove(lblDeliveryNo);
                    tabTop.Controls.Remove(lblPhone);
                    tabTop.Controls.Remove(lblTin);
                    tabTop.Controls.Remove(lblDoctor);
                    tabTop.Controls.Remove(txtInvNo);
                    tabTop.Controls.Remove(txtInvAmount);
                    tabTop.Controls.Remove(txtPhone);
                    tabTop.Controls.Remove(txtTin);
                    tabTop.Controls.Remove(cmbCareOf);

                    removeTabTopRows(false, customerFull);

                    // hosInt sales pick the doctor from cmbEmployee, moved to column 3, row 1
                    // under a four-column caption. hosInt returns turn the caption into "Sale Bill
                    // No" without adding a picker.
                    if (!salesTag.Contains("Returns"))
                    {
                        tabTop.Controls.Remove(txtDrc);
                        lblSaleTo.Text = "*Name of Doctor";
                        lblSaleTo.Tag = lblSaleTo.Text;
                        tabTop.Controls.Remove(txtLetter);
                        tabTop.Controls.Remove(cmbSaleTo);
                        tabTop.Controls.Add(cmbEmployee, 3, 1);
                        tabTop.SetCellPosition(lblSaleTo, new TableLayoutPanelCellPosition(3, 0));
                        tabTop.SetColumnSpan(lblSaleTo, 4);
                        cmbEmployee.Dock = DockStyle.Fill;
                        tabTop.SetColumnSpan(cmbEmployee, 4);
                        cmbEmployee.Visible = true;
                    }
                    else
                    {
                        lblSaleTo.Text = "Sale Bill No";
                        lblSaleTo.Tag = lblSaleTo.Text;
                        tabTop.Controls.Remove(txtLetter);
                        tabTop.Controls.Remove(cmbSaleTo);
                        tabTop.SetCellPosition(lblSaleTo, new TableLayoutPanelCellPosition(3, 0));
                        tabTop.SetColumnSpan(lblSaleTo, 2);
                    }

                    // Gender and date-of-birth labels become "Sex:" and "Age:" on hosInt pages.
                    lblGender.Visible = true;
                    lblDob.Visible = true;
                    lblGender.Text = "Sex:";
                    lblDob.Text = "Age:";

                    // Customer number, letter, bundle and order-number controls are removed, and
                    // lblPatient0 fills the top-left block of three columns and two rows.
                    lblCustNo.Visible = false;
                    txtCustNo.Visible = false;
                    lblLetter.Visible = false;
                    txtLetter.Visible = false;
                    tabTop.Controls.Remove(lblCustNo);
                    tabTop.Controls.Remove(txtCustNo);
                    tabTop.Controls.Remove(lblLetter);
                    tabTop.Controls.Remove(txtLetter);
                    tabTop.Controls.Remove(cmbBundle);
                    cmbBundle.Visible = false;
                    tabTop.Controls.Remove(lblOrderNo);
                    lblOrderNo.Visible = false;
                    tabTop.Controls.Remove(txtOrderNo);
                    txtOrderNo.Visible = false;
                    tabTop.Controls.Remove(btnOrderNo);
                    btnOrderNo.Visible = false;
                    tabTop.Controls.Remove(btnBundleSearch);
                    btnBundleSearch.Visible = false;
                    tabTop.Controls.Remove(lblOrderDate);
                    lblOrderDate.Visible = false;
                    tabTop.Controls.Add(lblPatient0, 0, 0);
                    tabTop.SetColumnSpan(lblPatient0, 3);
                    tabTop.SetRowSpan(lblPatient0, 2);
                    lblPatient0.Dock = DockStyle.Fill;
                    lblPatient0.Visible = true;
                    // hosInt returns set columns 3 to 6 to fixed percentages of 10, 9, 10 and 9.
                    if (salesTag.Contains("Returns"))
                    {
                        tabTop.ColumnStyles[3].SizeType = SizeType.Percent; tabTop.ColumnStyles[3].Width = 10;
                        tabTop.ColumnStyles[4].SizeType = SizeType.Percent; tabTop.ColumnStyles[4].Width = 9;
                        tabTop.ColumnStyles[5].SizeType = SizeType.Percent; tabTop.ColumnStyles[5].Width = 10;
                        tabTop.ColumnStyles[6].SizeType = SizeType.Percent; tabTop.ColumnStyles[6].Width = 9;
                    }
                    // hosInt pages label the first expense box "Insurance" and always run as a
                    // medical store.
                    lblExpense.Text = "Insurance";
                    medicalStore = true;
                    lblDoctor.Text = "*Name of Doctor";
                }//hosInt

                else if (salesTag.Contains("hosExtSales") || salesTag.Contains("hosExtReturns") || salesTag.Contains("pharma"))
                {
                    // hosExt and pharma pages ask for the patient or customer name. On their sales
                    // pages the order-number slot becomes a typed doctor name in cmbCareOf at
                    // column 0, row 1.
                    tabTop.Controls.Remove(txtDrc);
                    lblSaleTo.Text = "Patient/Customer Name";
                    lblSaleTo.Tag = lblSaleTo.Text;
                    removeTabTopRows(false, customerFull);
                    if (!salesTag.Contains("Returns"))
                    {
                        tabTop.Controls.Remove(txtOrderNo);
                        tabTop.Controls.Remove(btnOrderNo);
                        cmbCareOf.DropDownStyle = ComboBoxStyle.DropDown;
                        tabTop.Controls.Add(cmbCareOf, 0, 1);
                        lblOrderNo.Text = "Name of Doctor";
                        tabTop.SetColumnSpan(cmbCareOf, 2);
                        cmbCareOf.Visible = true;
                        tabTop.SetColumnSpan(lblOrderNo, 2);
                        cmbCareOf.Dock = DockStyle.Fill;
                        tabTop.Controls.Remove(lblOrderDate);
                        lblOrderDate.Visible = false;
                    }
                    // hosExt pages also drop the customer number and letter and widen the name
                    // caption and cmbSaleTo to five columns from column 2.
                    if (salesTag.Contains("hosExt"))
                    {
                        // for hosExtSales hosExtReturns
                        lblCustNo.Visible = false;
                        txtCustNo.Visible = false;
                        tabTop.Controls.Remove(lblCustNo);
                        tabTop.Controls.Remove(txtCustNo);
                        lblLetter.Visible = false;
                        txtLetter.Visible = false;
                        tabTop.Controls.Remove(lblLetter);
                        tabTop.Controls.Remove(txtLetter);
                        tabTop.Controls.Add(lblSaleTo, 2, 0);
                        tabTop.Controls.Add(cmbSaleTo, 2, 1);
                        tabTop.SetColumnSpan(lblSaleTo, 5);
                        tabTop.SetColumnSpan(cmbSaleTo, 5);
                    }
                    // These page types always run as a medical store with txtDrc hidden at this
                    // point.
                    lblOrderNo.Visible = true;
                    txtDrc.Visible = false;
                    medicalStore = true;
                }

                // Remove and cancel buttons start disabled on every page.
                btnReturnRemove.Enabled = false;
                btnRemove.Enabled = false;
                btnCancel.Enabled = false;

                // Entry-number setup has its own catch, so a failure here shows its message
                // without skipping any later step in the outer block.
                try
                {
                    cmbCareOf.Items.Add("-Select One-");
                    cmbCareOf.Text = "-Select One-";
                    if (salesTag.Contains("normalSales"))
                    {
                        // Bundle names are loaded only for normalSales pages with bundleSales on;
                        // "-Select One-" is added after them and selected.
                        if (bundleSales)
                        {
                            cmdR.CommandText = "select_bundles_all";
                            cmdR.Parameters.Clear();
                            dr = cmdR.ExecuteReader();
                            while (dr.Read())
                            {
                                cmbBundle.Items.Add(dr["bundle"].ToString());
                            }
                            dr.Close();
                            cmbBundle.Items.Add("-Select One-");
                            cmbBundle.Text = "-Select One-";
                        }
                    }
                    // normal pages start on CASH and set cmbSaleTo.Tag to "1"; hosExt and pharma
                    // pages add a CASH item first.
                    if (salesTag.Contains("normalSales") || salesTag.Contains("normalReturns"))
                    {
                        cmbSaleTo.Text = "CASH";
                        cmbSaleTo.Tag = "1";
                    }
                    else if (salesTag.Contains("hosExtSales") || salesTag.Contains("hosExtReturns") || salesTag.Contains("pharma"))
                    {
                        cmbSaleTo.Items.Add("CASH");
                        cmbSaleTo.Text = "CASH";
                        cmbSaleTo.Tag = "1";
                    }
                    // An edit request loads that bill straight away by putting its number in
                    // txtEntryNo and running the same handler as the entry-number button.
                    if (!EditBillNo.Equals(""))
                    {
                        txtEntryNo.Text = EditBillNo;
                        btnEntryNo_Click(btnEntryNo, e);
                    }
                    else if (salesTag.ToLower().Contains("sales") && !salesTag.ToLower().Contains("returns"))
                    {
                        lblEntryNo.Visible = true;
                        txtEntryNo.Visible = true;
                        chkAuto.Visible = true;
                        btnEntryNo.Visible = true;
                        btnEntryNo.Dock = DockStyle.Fill;
                        // The next number is taken from the seed for the page type: Estimate uses
                        // estimateNo and odr saleOrderNo; qtn uses quotnRefNo and delivery
                        // deliveryNo; other pages use billNo, and Ws pages use billNoWs when
                        // seperateWRBillNo is on.
                        if (salesTag.Contains("Estimate") || salesTag.Contains("odr"))
                        {
                            txtEntryNo.Text = DbModule.getEntryNo(salesTag.Contains("Estimate") ? estimateNo : saleOrderNo);
                            lblEntryNo.Text = salesTag.Contains("Estimate") ? "Ref No" : "Order No";
                        }
                        else if (salesTag.Contains("qtn") || salesTag.Contains("delivery"))
                        {
                            txtEntryNo.Text = DbModule.getEntryNo(salesTag.Contains("qtn") ? quotnRefNo : deliveryNo);
                            lblEntryNo.Text = salesTag.Contains("qtn") ? "Qtn No" : "Delivery No";
                            lblDeliveryNo.Text = "Delivery Status";
                        }
                        else if (!salesTag.Contains("Ws")) txtEntryNo.Text = DbModule.getEntryNo(billNo);
                        else if (salesTag.Contains("Ws")) txtEntryNo.Text = DbModule.getEntryNo((!seperateWRBillNo ? billNo : billNoWs));
                    }
                    else
                    {
                        // Reached by return pages and by any Tag without "sales" in it. The user
                        // types the original bill number into txtEntryNo, now in tabTop's column
                        // 0, row 1, and the bottom panel swaps the sale buttons for their return
                        // versions.
                        lblOrderNo.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
                        lblOrderNo.Text = (salesTag.Contains("Sales") ? "Sale/Bill" : "Estimate") + " No";
                        lblOrderNo.ForeColor = Color.Red;
                        lblOrderNo.Visible = true;
                        txtOrderNo.Visible = false;
                        tabTop.Controls.Remove(txtOrderNo);
                        tabTop.Controls.Add(txtEntryNo, 0, 1);
                        txtEntryNo.Visible = true;
                        btnOrderNo.Visible = false;
                        tabTop.Controls.Remove(btnOrderNo);
                        tabBottom.Controls.Remove(btnEntryNo);//xtra just in case
                        tabTop.Controls.Add(btnEntryNo, 1, 1);
                        btnEntryNo.Visible = true;
                        toolTip1.SetToolTip(btnEntryNo, "Type Inv#/Bill# and Click here..");
                        lblDate.Text = "Return Date";
                        dtpSalesDate.Visible = false;
                        txtEntryNo.BackColor = Color.Cornsilk;
                        txtOrderNo.Visible = false;
                        lblOrderNo.Visible = true;
                        btnOrderNo.Visible = false;
                        txtRetEntryNo.Visible = true;
                        tabBottom.Controls.Add(txtRetEntryNo, 0, 1);
                        txtRetEntryNo.Dock = DockStyle.Fill;
                        btnRemove.Visible = false;
                        btnAdd.Visible = false;
                        btnCancel.Enabled = false;
                        btnReturnAdd.Visible = true;
                        btnReturnRemove.Enabled = false;
                        btnReturnRefNo.Visible = true;
                        tabBottom.Controls.Add(btnReturnRefNo, 1, 1);
                        btnReturnRefNo.Dock = DockStyle.Fill;
                        btnAdd.Visible = false;
                        tabBottom.Controls.Remove(btnAdd);
                        btnReturnAdd.Visible = true;
                        tabBottom.Controls.Add(btnReturnAdd, 0, 3);
                        btnReturnAdd.Dock = DockStyle.Fill;
                        btnRemove.Visible = false;
                        tabBottom.Controls.Remove(btnRemove);
                        btnReturnRemove.Visible = true;
                        tabBottom.Controls.Add(btnReturnRemove, 3, 3);
                        btnReturnRemove.Dock = DockStyle.Fill;
                        chkAuto.Visible = false;
                        tabBottom.Controls.Remove(chkAuto);
                        chkReturnAuto.Visible = true;
                        tabBottom.Controls.Add(chkReturnAuto, 2, 1);
                        chkReturnAuto.Dock = DockStyle.Fill;
                        tabBottom.SetColumnSpan(chkReturnAuto, 2);
                        txtRetEntryNo.Visible = true;
                        btnReturnRefNo.Visible = true;
                        // The return reference number comes from rtnEstimateNo on Estimate pages
                        // and from creditNoteNo on all others, both for the login location.
                        if (salesTag.Contains("Estimate")) txtRetEntryNo.Text = DbModule.getEntryNo("rtnEstimateNo", DbModule.loginLocationId);
                        else txtRetEntryNo.Text = DbModule.getEntryNo("creditNoteNo", DbModule.loginLocationId);
                        // Return pages also show the return date picker and relabel the entry
                        // number as Ref No in a larger bold font.
                        if (salesTag.Contains("Returns"))
                        {
                            dtpReturnDate.Visible = true;
                            lblEntryNo.Text = "Ref No";
                            txtRetEntryNo.Visible = true;
                            cmbCareOf.Visible = false;
                            lblEntryNo.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                        }
                    }
                    if (salesTag.Contains("hosIntSales") || salesTag.Contains("hosIntReturns"))
                    {
                        // cashCounterInPharma is read from app.config only for hosInt sales and
                        // return pages.
                        cashCounterInPharma = ConfigurationManager.AppSettings["cashCounterInPharma"].ToString();
                    }
                    // cmbCareOf.Tag is replaced by the result of DbModule.getEntryNo for the
                    // careOfCode seed.
                    cmbCareOf.Tag = DbModule.getEntryNo(cmbCareOf.Tag.ToString());
                    // The 42 tab is removed unless vehicle service mode is on; the 9 tab is
                    // removed when cashCounterInPharma is "0", and otherwise gets the next
                    // receiptNo.
                    if (cmbBtp.Tag.ToString().Equals("0")) tabControl1.TabPages.Remove(tabPage42);
                    if (cashCounterInPharma.Equals("0")) tabControl1.TabPages.Remove(tabPage9);
                    else txtEntryNo8.Text = DbModule.getEntryNo("receiptNo", DbModule.loginLocationId);
                    // An empty setting counts as 10 minutes, giving 10 × 60 × 1000 = 600000 ms;
                    // "5" gives 300000 ms. The timer starts only on hosIntSales pages.
                    if (!refreshPatientListMints.Equals("0") && salesTag.Contains("hosIntSales"))
                    {
                        refreshPatientListMints = refreshPatientListMints.Equals("") ? "10" : refreshPatientListMints;
                        timer1.Interval = int.Parse(refreshPatientListMints) * 60 * 1000;//(1 second=1000 milliseconds) Change Number of Minutes to Trigger Event
                        timer1.Enabled = true;
                    }
                }
                catch (Exception excp) { MessageBox.Show(excp.Message.ToString()); }
            }
            catch (Exception excp)
            {
                // Closing any open reader here keeps the shared connection usable for the later
                // steps of this method.
                if (dr != null && !dr.IsClosed) dr.Close();
                MessageBox.Show(excp.Message.ToString());
            }

            try
            {
                // Every date picker shows day-month-year and starts on CModule.systemDate rather
                // than the PC clock.
                dtpSalesDate.Format = DateTimePickerFormat.Custom;
                dtpSalesDate.CustomFormat = "dd-MM-yyyy";
                dtpSalesDate.Text = CModule.systemDate.ToLongDateString();
                dtpReturnDate.Format = DateTimePickerFormat.Custom;
                dtpReturnDate.CustomFormat = "dd-MM-yyyy";
                dtpReturnDate.Text = CModule.systemDate.ToLongDateString();
                dtpRegDate.Format = DateTimePickerFormat.Custom;
                dtpRegDate.CustomFormat = "dd-MM-yyyy";
                dtpRegDate.Text = CModule.systemDate.ToLongDateString();
                dtpInsExpDate42.Format = DateTimePickerFormat.Custom;
                dtpInsExpDate42.CustomFormat = "dd-MM-yyyy";
                dtpInsExpDate42.Text = CModule.systemDate.ToLongDateString();
                dtpOutDate42.Format = DateTimePickerFormat.Custom;
                dtpOutDate42.CustomFormat = "dd-MM-yyyy";
                dtpOutDate42.Text = CModule.systemDate.ToLongDateString();
                dtpDueDate42.Format = DateTimePickerFormat.Custom;
                dtpDueDate42.CustomFormat = "dd-MM-yyyy";
                dtpDueDate42.Text = CModule.systemDate.ToLongDateString();
                dtpStatusDate42.Format = DateTimePickerFormat.Custom;
                dtpStatusDate42.CustomFormat = "dd-MM-yyyy";
                dtpStatusDate42.Text = CModule.systemDate.ToLongDateString();
                dtpDate7.Format = DateTimePickerFormat.Custom;
                dtpDate7.CustomFormat = "dd-MM-yyyy";
                dtpDate7.Text = CModule.systemDate.ToLongDateString();
                dtpAdvDate4.Format = DateTimePickerFormat.Custom;
                dtpAdvDate4.CustomFormat = "dd-MM-yyyy";
                dtpAdvDate4.Text = CModule.systemDate.ToLongDateString();
                dtpAdvDate42.Format = DateTimePickerFormat.Custom;
                dtpAdvDate42.CustomFormat = "dd-MM-yyyy";
                dtpAdvDate42.Text = CModule.systemDate.ToLongDateString();
                // The token counter carries on only when the stored todaySalesDay equals today's
                // short date; numbering then starts one past the stored todayTokenNo. On any other
                // day txtTokenNo7 keeps its current text. Only the first 10 characters of the
                // short date (all of it when shorter) are compared, and todaySalesDay must be
                // stored the same way.
                string shortDate = CModule.systemDate.ToShortDateString();
                if (shortDate.Substring(0, Math.Min(10, shortDate.Length)).Equals(txtTokenNo7.Tag.ToString()))
                    txtTokenNo7.Text = (int.Parse(txtTokenNo72.Tag.ToString()) + 1).ToString();
                // Worked example: todaySalesDay matches today and todayTokenNo is 20, so
                // txtTokenNo7 shows 21 and txtTokenNo72 shows 70, a block of 50 token numbers.
                txtTokenNo72.Text = (int.Parse(txtTokenNo7.Text.ToString()) + 49).ToString();
                // Restaurant (chkAuto2.Tag "1") or laundary (btnPrintLabel.Tag "1") pages hide the
                // stock and cost labels.
                if (chkAuto2.Tag.ToString().Equals("1") || btnPrintLabel.Tag.ToString().Equals("1"))
                {
                    lblStock.Visible = false;
                    lblLc.Visible = false;
                }
                // opticalShop "1" shows the eye findings tab and renames tabPage6 to Vision
                // [OD/OS].
                if (tabEyeFindings.Tag.ToString().Equals("1"))
                {
                    tabEyeFindings.Visible = true;
                    tabPage6.Text = "Vision [OD/OS]";
                }
                // The sample date in the caption has '/' replaced by '-'.
                chkTokenDateInDigit.Text = "Print Date as " + CModule.systemDate.ToShortDateString().Replace("/", "-");
                #region prompts buttonSetting
                try
                {
                    // Printer and column-offset settings for the printout are copied into their
                    // boxes; a missing key stops this inner block only.
                    x = ConfigurationManager.AppSettings["purReportFrom"];
                    chk2Printers.Checked = x.Equals("1");
                    txtColumResolutionOffset.Text = ConfigurationManager.AppSettings["columResnOffsetSale"];
                    txtColumResolutionOffset2.Text = ConfigurationManager.AppSettings["columResnOffsetSale2"];
                    txtNameOffset.Text = ConfigurationManager.AppSettings["columResnOffsetSaleProd"];
                    txtRateOffset.Text = ConfigurationManager.AppSettings["columResnOffsetSaleRate"];
                    txtCodeOffset.Text = ConfigurationManager.AppSettings["columResnOffsetSaleCode"];
                    txtBatchOffset.Text = ConfigurationManager.AppSettings["prescriptionReportFrom"];

                    // Each language setting ticks one option by its letter: A Arabic, B both, E
                    // English; any other value ticks none. The third setting has no B case.
                    x = ConfigurationManager.AppSettings["ledgerReportTo"];
                    if (x.Equals("A")) optArabic.Checked = true;
                    else if (x.Equals("B")) optBoth.Checked = true;
                    else if (x.Equals("E")) optEnglish.Checked = true;

                    x = ConfigurationManager.AppSettings["salesReportFrom"];
                    if (x.Equals("A")) optArabic2.Checked = true;
                    else if (x.Equals("B")) optBoth2.Checked = true;
                    else if (x.Equals("E")) optEnglish2.Checked = true;

                    x = ConfigurationManager.AppSettings["transactionSummaryFrom"];
                    if (x.Equals("A")) optArabic3.Checked = true;
                    else if (x.Equals("E")) optEnglish3.Checked = true;

                    x = ConfigurationManager.AppSettings["surgeryReportTo"];
                    chkWinPreview.Checked = x.Equals("1");
                    x = ConfigurationManager.AppSettings["purReportTo"];
                    chkPrintNonBagTotal.Checked = x.Equals("1");
                    x = ConfigurationManager.AppSettings["showCstNo"];
                    chkType0b4Dot.Checked = x.Equals("1");

                }
                catch (Exception excp) { MessageBox.Show(excp.Message.ToString()); }
                #endregion
                // g2 gets the same column count as g1, so one column index refers to the same
                // column in both.
                g1.ColumnCount = rt + 1;
                g2.ColumnCount = g1.ColumnCount;

                string showLCostInSp = ConfigurationManager.AppSettings["showLCostInSp"];

                // x keeps this result until its Contains test after this block; if an exception
                // skips this line, that test sees whatever x held before.
                x = getPageType();
                // alignControls receives xtraProdNoEnabled, showDiscountRateInSales,
                // showDamageInSaleReturn, showLCostInSp and the purchase-rate permission as
                // arguments.
                alignControls(lblCyl.Tag.ToString(), showDiscountRateInSales, showDamageInSaleReturn, showLCostInSp, pPrAllowed);

                g1.Columns[ut].HeaderText = "Unit";
                g1.Columns[skh].HeaderText = "Stock";

                // Advance controls are removed on return pages, when orderAdvReceived is "0", or
                // when spgType is above 1; the discount caption and box then take two columns.
                if (salesTag.Contains("Returns") || lblAdv0.Tag.ToString().Equals("0") || spgType > 1)
                {
                    tabBottom.Controls.Remove(lblAdv0);
                    lblAdv0.Visible = false;
                    tabBottom.Controls.Remove(lblAdv);
                    lblAdv.Visible = false;
                    tabBottom.SetColumnSpan(lblLessRs, 2);
                    tabBottom.SetColumnSpan(txtLessRs, 2);
                }
                // With orderAdvReceived "1" and spgType 3, the currency caption becomes Advance
                // Received [F9].
                if (lblAdv0.Tag.ToString().Equals("1") && spgType == 3)
                {
                    lblCurrency.Text = "Advance Received [F9]";
                }

                // Medical pages other than hosInt prefill the doctor name from dfExternalDrName,
                // where "NA" in any case means blank; only hosInt pages show the insurance box.
                if (medicalStore)
                {
                    if (!salesTag.Contains("hosInt"))
                    {
                        dfExternalDrName = ConfigurationManager.AppSettings["dfExternalDrName"];
                        dfExternalDrName = !dfExternalDrName.ToUpper().Equals("NA") ? dfExternalDrName : "";
                        cmbCareOf.Text = dfExternalDrName;
                    }
                    txtInsurance.Visible = (salesTag.Contains("hosInt") ? true : false);
                }
                else
                {
                    // Non-medical pages hide the expired-batch and zero-stock filters.
                    chkExpired.Visible = false;
                    chkZeroStock.Visible = false;
                }
                // Every column is centred first, then the named columns are set to left or right
                // alignment.
                for (int i = 0; i < g1.ColumnCount; i++)
                {
                    g1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                g1.Columns[it].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                g1.Columns[ut].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                g1.Columns[bnh].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                g1.Columns[am].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[tx].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[this.dr].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[this.dc].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[cs].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[btp].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                g1.GridColor = Color.Bisque;
                g1.DefaultCellStyle.ForeColor = Color.Black;
                g1.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
                g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                // Without editQtyRateOnRow the whole grid is read-only and edited only from code.
                // With it, only the qy and gm columns take typing, and the editing-control and
                // cell-leave handlers are attached; Load runs once, so they are attached once.
                if (!rowEditQtyRate)  //for defaultly readonly for all cells
                {
                    g1.EditMode = DataGridViewEditMode.EditProgrammatically;
                    g1.ReadOnly = true;
                    foreach (DataGridViewColumn dc in g1.Columns)
                        dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                }
                else
                {
                    foreach (DataGridViewColumn dc in g1.Columns)
                    {
                        dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                        dc.ReadOnly = true;
                    }
                    g1.Columns[qy].ReadOnly = false;
                    g1.Columns[gm].ReadOnly = false;
                    g1.EditingControlShowing += this.g1_EditingControlShowing;
                    g1.CellLeave += this.g1_CellLeave;
                }
                // Every column ends up NotSortable, whatever sort mode the branch above gave it.
                foreach (DataGridViewColumn dc in g1.Columns)
                {
                    dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                // g2 gets one row, a 30-pixel header, a height equal to that header and the same
                // row-header width as g1.
                g2.RowCount = 1;
                g2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                g2.ColumnHeadersHeight = 30;
                g2.Height = g2.ColumnHeadersHeight;
                g2.RowHeadersWidth = g1.RowHeadersWidth;
                g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);

                #region prompts g2 setting
                string showStockInSp = ConfigurationManager.AppSettings["showStockInSp"];
                string showMrpInSp = ConfigurationManager.AppSettings["showMrpInSp"];
                string showPurRateInSp = ConfigurationManager.AppSettings["showPurRateInSp"];
                string showTaxRateInSp = ConfigurationManager.AppSettings["showTaxRateInSp"];
                string showBhMustInSp = ConfigurationManager.AppSettings["showBhMustInSp"];
                string showMfgInSp = ConfigurationManager.AppSettings["showMfgInSp"];
                string showCatalogueCodeInSp = ConfigurationManager.AppSettings["showCatalogueCodeInSp"];
                string showRackNoInSp = ConfigurationManager.AppSettings["showRackNoInSp"];

                // Columns are always added in the same order, so each keeps its position.
                // Switched-off columns get width 0 and stay hidden but present.
                lvwDetails.Columns.Add("Code", 100, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Cy Code", 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("prodId", 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("IgId", 0, HorizontalAlignment.Left);
                // The item column takes its caption from lblIt and its width from
                // itemWidthInScreen; a non-numeric width throws.
                lvwDetails.Columns.Add(lblIt.Text + "[Esc to Close]", int.Parse(txtIt.Tag.ToString()), HorizontalAlignment.Left);
                lvwDetails.Columns.Add("Pack", 50, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Mfg Co", (showMfgInSp.Equals("1") ? 70 : 0), HorizontalAlignment.Left);
                lvwDetails.Columns.Add("Base Rate", 75, HorizontalAlignment.Right);
                lvwDetails.Columns.Add("Unit[P]", 70, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("MakerId", 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("Par No", (showCatalogueCodeInSp.Equals("1") ? 70 : 0), HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Stock", (showStockInSp.Equals("1") ? 70 : 0), HorizontalAlignment.Right);
                lvwDetails.Columns.Add("BH", (showBhMustInSp.Equals("1") ? 40 : 0), HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Unit[R]", 70, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("Rack No", (showRackNoInSp.Equals("1") ? 80 : 0), HorizontalAlignment.Left);
                lvwDetails.Columns.Add("Net Rate", (showMrpInSp.Equals("1") ? 75 : 0), HorizontalAlignment.Right);
                lvwDetails.Columns.Add("M R P", (showMrpInSp.Equals("1") ? 70 : 0), HorizontalAlignment.Right);
                // P/Rate and L/Cost show only when their setting is "1" and the user holds the
                // View Purchase Rate permission (pPrAllowed).
                lvwDetails.Columns.Add("P/Rate", (showPurRateInSp.Equals("1") && pPrAllowed != false ? 70 : 0), HorizontalAlignment.Right);
                lvwDetails.Columns.Add("L/Cost", (showLCostInSp.Equals("1") && pPrAllowed != false ? 70 : 0), HorizontalAlignment.Right);
                lvwDetails.Columns.Add("Tx[%]", (showTaxRateInSp.Equals("1") ? 60 : 0), HorizontalAlignment.Center);
                lvwDetails.Columns.Add("R/Level", 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Disc[%]", (showDiscountRateInSales.Equals("1") ? 60 : 0), HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Hsn Code", 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("wMin", 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("wFree", 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("rMin", 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("rFree", 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Upn", 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Medical", 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Sise", 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Cess", 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Multi Rates", 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("BagRatio", 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Disc Rs", 0, HorizontalAlignment.Center);
                lvwDetails.Height = g1.Height - 10;

                // Parameters are declared once with types; those without a value here (item code,
                // item id, rate type, date) are filled before each call. Fixed values are the
                // login location and @pDc.
                cmdIc.CommandText = "itemDetails_on_IgCode_itemId";
                cmdIc.Parameters.Clear();
                cmdIc.Parameters.Add("@pIgCode", SqlDbType.VarChar);
                cmdIc.Parameters.Add("@pItemId", SqlDbType.Int, 0);
                cmdIc.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                // @pDc follows paisaHas2DigitsOnly: fmtStr "{0:0.00}" sends 2, anything else sends
                // 3.
                cmdIc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr.Equals("{0:0.00}") ? 2 : 3);
                cmdIc.Parameters.Add("@pRtp", SqlDbType.TinyInt);
                cmdIc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
                cmdIc.Parameters.Add("@pInventory2", SqlDbType.Char).Value = "N";
                cmdIc.Parameters.Add("@pDate", SqlDbType.SmallDateTime);

                // The same parameter set is used for the code-list lookup; the batch-id,
                // catalogue, item and item-MRP commands below follow the same pattern, and the
                // item-MRP command adds an @pMrp float.
                cmdCc.CommandText = "itemDetails_on_igCode_for_lvw";
                cmdCc.Parameters.Clear();
                cmdCc.Parameters.Add("@pIgCode", SqlDbType.VarChar);
                cmdCc.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdCc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr.Equals("{0:0.00}") ? 2 : 3);
                cmdCc.Parameters.Add("@pRtp", SqlDbType.TinyInt);
                cmdCc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
                cmdCc.Parameters.Add("@pInventory2", SqlDbType.Char).Value = "N";
                cmdCc.Parameters.Add("@pDate", SqlDbType.SmallDateTime);

                cmdBhId.CommandText = "select_batchId_on_itemId_IgId_batchNo";
                cmdBhId.Parameters.Clear();
                cmdBhId.Parameters.Add("@pProdId", SqlDbType.Int);
                cmdBhId.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdBhId.Parameters.Add("@pBatchNo", SqlDbType.VarChar);
                cmdBhId.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr.Equals("{0:0.00}") ? 2 : 3);
                cmdBhId.Parameters.Add("@pRtp", SqlDbType.TinyInt);

                cmdCgc.CommandText = "itemDetails_on_CatelogCode";
                cmdCgc.Parameters.Clear();
                cmdCgc.Parameters.Add("@pCatelogCode", SqlDbType.VarChar);
                cmdCgc.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdCgc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr.Equals("{0:0.00}") ? 2 : 3);
                cmdCgc.Parameters.Add("@pRtp", SqlDbType.TinyInt);
                cmdCgc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
                cmdCgc.Parameters.Add("@pInventory2", SqlDbType.Char).Value = "N";
                cmdCgc.Parameters.Add("@pDate", SqlDbType.SmallDateTime);

                cmdItem.CommandText = "itemDetails_on_item";
                cmdItem.Parameters.Clear();
                cmdItem.Parameters.Add("@pItem", SqlDbType.VarChar);
                cmdItem.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdItem.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr.Equals("{0:0.00}") ? 2 : 3);
                cmdItem.Parameters.Add("@pRtp", SqlDbType.TinyInt);
                cmdItem.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
                cmdItem.Parameters.Add("@pInventory2", SqlDbType.Char).Value = "N";
                cmdItem.Parameters.Add("@pDate", SqlDbType.SmallDateTime);

                cmdItemMrp.CommandText = "itemDetails_on_item_mrp";
                cmdItemMrp.Parameters.Clear();
                cmdItemMrp.Parameters.Add("@pItem", SqlDbType.VarChar);
                cmdItemMrp.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdItemMrp.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr.Equals("{0:0.00}") ? 2 : 3);
                cmdItemMrp.Parameters.Add("@pRtp", SqlDbType.TinyInt);
                cmdItemMrp.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
                cmdItemMrp.Parameters.Add("@pInventory2", SqlDbType.Char).Value = "N";
                cmdItemMrp.Parameters.Add("@pDate", SqlDbType.SmallDateTime);
                cmdItemMrp.Parameters.Add("@pMrp", SqlDbType.Float);

                // Batch list columns with width 0 stay hidden but keep their positions.
                lvwBatchNos.Columns.Add("Batch#", 80, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Expiry", 0, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("M R P", 80, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Stock", 80, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Discount[R]", 0, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("batchId", 0, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Mfg Code", 0, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Rate", 0, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Multi Rates", 0, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("mrpsale", 0, HorizontalAlignment.Left);

                // Prescription columns, shown in lvwPrescription, which was hidden and given a
                // height of 110 earlier.
                lvwPrescription.Columns.Add("S#", 35, HorizontalAlignment.Center);
                lvwPrescription.Columns.Add("Group", 100, HorizontalAlignment.Left);
                lvwPrescription.Columns.Add("Medicine/Brand/Product", 200, HorizontalAlignment.Left);
                lvwPrescription.Columns.Add("Course", 80, HorizontalAlignment.Center);
                lvwPrescription.Columns.Add("Days", 80, HorizontalAlignment.Center);
                lvwPrescription.Columns.Add("Remarks", 150, HorizontalAlignment.Left);

                // Batch-number lookups send @pMinStock as 0; product id, cut-off date and rate
                // type are filled per call.
                cmdBhNos.CommandText = "select_batchNos_on_itemId_IgId";
                cmdBhNos.Parameters.Clear();
                cmdBhNos.Parameters.Add("@pProdId", SqlDbType.Int);
                cmdBhNos.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdBhNos.Parameters.Add("@pCutOffDate", SqlDbType.SmallDateTime);
                cmdBhNos.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr.Equals("{0:0.00}") ? 2 : 3);
                cmdBhNos.Parameters.Add("@pMinStock", SqlDbType.Int).Value = 0;
                cmdBhNos.Parameters.Add("@pRtp", SqlDbType.TinyInt);
                // Only Tags containing "Veh" style the 42 grid: full-row selection, read-only,
                // with its own colours and font.
                if (salesTag.Contains("Veh"))
                {
                    g42.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    g42.ReadOnly = true;
                    foreach (DataGridViewColumn dc in g42.Columns)
                    {
                        dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    }
                    g42.EditMode = DataGridViewEditMode.EditProgrammatically;
                    g42.BackgroundColor = this.BackColor;
                    g42.RowsDefaultCellStyle.BackColor = Color.Bisque;
                    g42.RowsDefaultCellStyle.ForeColor = Color.Green;
                    g42.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                    g42.CellBorderStyle = DataGridViewCellBorderStyle.None;
                    g42.DefaultCellStyle.SelectionBackColor = Color.Orange;
                    g42.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                    g42.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
                }
                // g4 and g04 share one read-only, full-row style.
                g4.EditMode = DataGridViewEditMode.EditProgrammatically;
                g4.BackgroundColor = this.BackColor;
                g4.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g4.RowsDefaultCellStyle.ForeColor = Color.Black;
                g4.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g4.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g4.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g4.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g4.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g4.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g4.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                g4.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
                g04.EditMode = DataGridViewEditMode.EditProgrammatically;
                g04.BackgroundColor = this.BackColor;
                g04.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g04.RowsDefaultCellStyle.ForeColor = Color.Black;
                g04.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g04.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g04.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g04.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g04.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g04.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g04.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                g04.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
                #endregion
                string paperSize = ConfigurationManager.AppSettings["paperSize"];//PAPER_A4 or PAPER_CUSTOM

                mainPgbar.Value = 150;
                // Sale pages place one print button at column 4, row 3: "D" gives the DOS print
                // button with its dos2Usb Tag. Otherwise, for non-restaurant pages with
                // chk2Printers ticked, the Windows print button goes in column 5. Failing both,
                // "W" gives the Windows print button and "S" the second PDF button. Return pages
                // get the DOS or PDF return button.
                if (!salesTag.Contains("Returns"))
                {
                    if (orderOrSaleOrQtn.Equals("D"))
                    {
                        btnPdfPrint.Visible = false;
                        tabBottom.Controls.Remove(btnPdfPrint);
                        btnDosPrint.Tag = ConfigurationManager.AppSettings["dos2Usb"];
                        btnDosPrint.Visible = true;
                        tabBottom.Controls.Add(btnDosPrint, 4, 3);
                        btnDosPrint.Dock = DockStyle.Fill;
                    }
                    else if (chkAuto2.Tag.ToString().Equals("0") && chk2Printers.Checked)
                    {
                        tabBottom.SetColumnSpan(chkAuto, 1);
                        tabBottom.Controls.Add(btnClear, 3, 1);
                        btnWinPrint.Visible = true;
                        tabBottom.Controls.Add(btnWinPrint, 5, 3);
                        btnWinPrint.Dock = DockStyle.Fill;
                    }
                    else if (orderOrSaleOrQtn.Equals("W"))
                    {
                        btnPdfPrint.Visible = false;
                        tabBottom.Controls.Remove(btnPdfPrint);
                        btnWinPrint.Visible = true;
                        tabBottom.Controls.Add(btnWinPrint, 4, 3);
                        btnWinPrint.Dock = DockStyle.Fill;
                    }
                    else if (orderOrSaleOrQtn.Equals("S"))
                    {
                        btnPdfPrint.Visible = false;
                        tabBottom.Controls.Remove(btnPdfPrint);
                        btnPdfPrintS.Visible = true;
                        tabBottom.Controls.Add(btnPdfPrintS, 4, 3);
                        btnPdfPrintS.Dock = DockStyle.Fill;
                    }
                }
                else
                {
                    btnPdfPrint.Visible = false;
                    tabBottom.Controls.Remove(btnPdfPrint);
                    if (orderOrSaleOrQtn.Equals("D"))
                    {
                        btnDosPrintR.Visible = true;
                        tabBottom.Controls.Add(btnDosPrintR, 4, 3);
                        btnDosPrintR.Dock = DockStyle.Fill;
                    }
                    else
                    {
                        btnPdfPrintR.Visible = true;
                        tabBottom.Controls.Add(btnPdfPrintR, 4, 3);
                        btnPdfPrintR.Dock = DockStyle.Fill;
                    }
                }
                // The repair-printer button works only when the DOS print button's Tag is "1",
                // which happens only when that button was set up from dos2Usb above.
                btnRepairPrinter7.Enabled = (btnDosPrint.Tag.ToString().Equals("1"));
                // The tooltip quotes the months value stored from showBatchExpiredB4Month.
                toolTip1.SetToolTip(chkExpired, "if Ticked, Items Expired in Last " + chkExpired.Tag.ToString() + " Months also Listed..[See Rates in Batch");
                lblDepartment.Left = chkShowPrn.Left + chkShowPrn.Width + 5;
                // The code list opens at the item-code box's left edge, at the top, and stays
                // hidden until needed.
                lvwDetails.Left = txtIc.Left;
                lvwDetails.Top = 0;
                lvwDetails.ForeColor = System.Drawing.Color.Blue;
                lvwDetails.GridLines = true;
                lvwDetails.Visible = false;
                lvwBatchNos.ForeColor = System.Drawing.Color.Blue;
                lvwBatchNos.GridLines = true;
                lvwBatchNos.Visible = false;
            }
            catch (Exception excp) { MessageBox.Show(excp.Message.ToString()); }

            // x holds the getPageType result when the block above finished, so hosInt and pharma
            // pages hide the order-number button.
            btnOrderNo.Visible = (x.Contains("hosInt") || x.Contains("pharma")) ? false : true;
            #region dataGridViewSetting
            try
            {
                // The background image file depends on DbModule.rensalin; a missing file only
                // shows a message and leaves the defaults.
                this.BackgroundImage = Image.FromFile((Application.StartupPath + "\\Images\\" + (DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg")));
                tabPage1.BackgroundImage = this.BackgroundImage;
                tabPage8.BackgroundImage = this.BackgroundImage;
                tabPage8.BackgroundImage = this.BackgroundImage;
                tabPage9.BackgroundImage = this.BackgroundImage;
                tabPage42.BackgroundImage = this.BackgroundImage;
            }
            catch (Exception excp) { MessageBox.Show(excp.Message.ToString()); }
            // lblHover.Tag keeps the hover text as set so far; the restaurant help text set near
            // the end changes lblHover.Text only.
            lblHover.Tag = lblHover.Text;
            // The four search options line up on one row with chkExpired.
            chkExpired.Top = 2;
            mainPgbar.Value = 150;
            optCode.Top = chkExpired.Top;
            optPartNo.Top = chkExpired.Top;
            optNameS.Top = chkExpired.Top;
            optNameM.Top = chkExpired.Top;
            try
            {
                // productListOnCNBM picks the default search: C code, N name, D the second name
                // option, anything else part number.
                x = ConfigurationManager.AppSettings["productListOnCNBM"].ToString();
                if (x.Equals("C")) optCode.Checked = true;
                else if (x.Equals("N")) optNameS.Checked = true;
                else if (x.Equals("D")) optNameM.Checked = true;
                else optPartNo.Checked = true;
                // Horizontal positions come from app.config as integers; a missing or non-numeric
                // value stops this block.
                optCode.Left = int.Parse(ConfigurationManager.AppSettings["codeLeftSale"].ToString());
                optPartNo.Left = int.Parse(ConfigurationManager.AppSettings["ccLeftSale"].ToString());
                optNameS.Left = int.Parse(ConfigurationManager.AppSettings["nTopLeftSale"].ToString());
                optNameM.Left = int.Parse(ConfigurationManager.AppSettings["bTopLeftSale"].ToString());
                lnkHelp.Left = optNameM.Left + optNameM.Width + 40;
                // With packetSeperate on, the help link moves 400 pixels right of the last option
                // and the Kg and Pkt labels appear.
                if (packetSeperate)
                {
                    lnkHelp.Left = optNameM.Left + 400;
                    lblKg.Visible = true;
                    lblPkt.Visible = true;
                }
            }
            catch (Exception excp) { MessageBox.Show(excp.Message.ToString()); }
            // g7 gets the same colour scheme as the other lists with a smaller font.
            g7.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            g7.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.75f, FontStyle.Regular);
            g7.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g7.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g7.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            g7.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g7.DefaultCellStyle.SelectionBackColor = Color.Orange; g7.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            #endregion
            mainPgbar.Value = 195;
            // The laundary button takes quick sale's place. quick and report pages get a fixed
            // 1000 × 600 size with no quick-sale buttons. A twoRsales or twoRestimates flag of "1"
            // shows quick sale; other sale pages get the sale report button.
            if (btnPrintLabel.Tag.ToString().Equals("1"))
            {
                tabBottom.Controls.Remove(btnQuickSale); btnQuickSale.Visible = false;
                tabBottom.Controls.Add(btnPrintLabel, 3, 0);
                btnPrintLabel.Dock = DockStyle.Fill;
                btnPrintLabel.Visible = true;
                lblSaleTo.Text = "Order From";
                lblSaleTo.Tag = lblSaleTo.Text;
            }
            else if (salesTag.Contains("quick") || salesTag.Contains("report"))
            {
                this.Width = 1000; this.Height = 600; btnQuickSale0.Visible = false; btnQuickSale.Visible = false;
            }
            else if (btnQuickSale.Tag.ToString().Equals("1")) btnQuickSale.Visible = true;
            else if (!salesTag.Contains("Returns"))
            {
                tabBottom.Controls.Remove(btnQuickSale);
                btnQuickSale.Visible = false;
                tabBottom.Controls.Add(btnSaleReport, 3, 0);
                btnSaleReport.Dock = DockStyle.Fill;
                btnSaleReport.Visible = true;
            }

            try
            {
                // The content list tab stays for gas agency or medical stores and is renamed only
                // for medical stores; others lose it.
                if (DbModule.gasAgency || medicalStore)
                    tabPage7.Text = (medicalStore ? "[Content/Generic List]" : tabPage7.Text);
                else tabControl1.TabPages.Remove(tabPage7);
                // On laundary pages, odr pages lock the order number and Estimate pages lock the
                // item-code box and focus the order number.
                if (btnPrintLabel.Tag.ToString().Equals("1"))
                {
                    lblCyl.Text = lblCyl.Text + " [Type-Dk-Ek]";
                    if (salesTag.Contains("odr"))
                    {
                        txtOrderNo.ReadOnly = true;
                        lblEntryNo.Text = "Order No";
                    }
                    else if (salesTag.Contains("Estimate"))
                    {
                        txtIc.ReadOnly = true;
                        txtOrderNo.Focus();
                    }
                }
                // Entry starts on the first grid row with serial number 1 and focus in the
                // item-code box; the grid must already have at least one row.
                g1R = 0;
                txtSl.Text = "1";
                g1.Rows[0].Cells[sl].Value = "1";
                txtIc.Focus();
                // Veh and Svc pages treat the order number as a job card number and disable its
                // lookup button.
                if (salesTag.Contains("Veh") || salesTag.Contains("Svc"))
                {
                    lblOrderNo.Text = "Job Card No";
                    btnOrderNo.Tag = "1";
                    btnOrderNo.Enabled = false;
                }
                // grandTotalFont gives only the font family; size 24 bold is fixed.
                lblGrandTotal.Font = new Font(lblGrandTotal.Tag.ToString(), 24, FontStyle.Bold);
                // This runs after the layout branches, so it decides the final visibility of
                // txtDrc, including on hosExt and pharma pages that hid it earlier.
                txtDrc.Visible = (commonDrInSales || directCustDisc2Mrp || topupCustDiscount);

                #region retailDefaults
                // Token printing (printVegToken "1") and restaurant pages move cmbEmployee into
                // txtCustNo's cell at column 2, row 1. Token pages relabel it Salesman; restaurant
                // pages move the order button, call the order number Parcel No and lock
                // txtStoneRs.
                tabTokenPrint.Visible = (tabTokenPrint.Tag.ToString().Equals("1"));
                if (tabTokenPrint.Tag.ToString().Equals("1") || chkAuto2.Tag.ToString().Equals("1"))
                {
                    tabTop.Controls.Remove(txtCustNo);
                    tabTop.Controls.Add(cmbEmployee, 2, 1);
                    tabTop.SetColumnSpan(cmbEmployee, 1);
                    if (tabTokenPrint.Tag.ToString().Equals("1"))
                    {
                        tabPage6.Text = "[Print Tokens]";
                        lblCustNo.Text = "Salesman";
                    }
                    else if (chkAuto2.Tag.ToString().Equals("1"))
                    {
                        tabTop.Controls.Remove(btnOrderNo);
                        tabTop.Controls.Add(btnOrderNo, 1, 0);
                        tabTop.SetRowSpan(btnOrderNo, 2);
                        chkAuto2.Visible = true;
                        txtStoneRs.ReadOnly = true;
                        btnOrderNo.Enabled = false;
                        lblOrderNo.Text = "Parcel No";
                        lblGatePass3.Text = "Print Bill/KOT in [Thermal only]";
                    }
                }
                // Only one discount mode is described; the checks run in the order common,
                // direct-to-MRP, then top-up.
                if (commonDrInSales)
                    lblDiscOption.Text = "Discount Option[See List Design]:Common Discount Rate for all Products [Productwise discarded]";
                else if (directCustDisc2Mrp)
                    lblDiscOption.Text = "Discount Option[See List Design]:Customer Discount Rate directly adjusted to MRP for Rate[No Discount Column]";
                else if (topupCustDiscount)
                    lblDiscOption.Text = "Discount Option[See List Design]:Customer Discount Rate added to Productwise Discount [Topup]";
                // cessVisible "0" hides cess. Estimate, hosInt and qtn pages without collectTax
                // also hide cess and B2B; otherwise cess is ticked when collectCess or
                // collectCessWs is "1".
                chkCess.Visible = (!txtCs.Tag.ToString().Equals("0"));
                if (!collectTax && (salesTag.Contains("Esti") || salesTag.Contains("hosInt") || salesTag.Contains("qtn")))
                {
                    chkB2b.Visible = false;
                    chkCess.Visible = false;
                }
                else chkCess.Checked = (chkCess.Tag.ToString().Equals("1") || lblCs.Tag.ToString().Equals("1"));
                // A hidden cess box is removed and cleared. Its cell then goes to the product
                // button when showInArabic is "0", or else, on non-laundary pages, to a second
                // quick-open button.
                if (!chkCess.Visible)
                {
                    tabBottom.Controls.Remove(chkCess);
                    chkCess.Checked = false;
                    if (optArabic.Tag.ToString().Equals("0"))
                    {
                        tabBottom.Controls.Add(btnProduct, 1, 0);
                        tabBottom.SetColumnSpan(btnProduct, 2);
                        btnProduct.Dock = DockStyle.Fill;
                    }
                    else if (btnPrintLabel.Tag.ToString().Equals("0"))
                    {
                        tabBottom.Controls.Add(btnQuickSale0, 1, 0);
                        tabBottom.SetColumnSpan(btnQuickSale0, 2);
                        btnQuickSale0.Dock = DockStyle.Fill;
                        // The two quick-open buttons always point to the two page types other than
                        // the current one; their Tags name the page to open (delivery, odr or
                        // sales).
                        if (salesTag.Contains("odr"))
                        {
                            btnQuickSale0.Text = "Open Delivery";
                            btnQuickSale0.Tag = "delivery";
                            btnQuickSale.Text = "Open Sales";
                            btnQuickSale.Tag = "sales";
                        }
                        else if (salesTag.Contains("delivery"))
                        {
                            btnQuickSale0.Text = "Open Sales Order";
                            btnQuickSale0.Tag = "odr";
                            btnQuickSale.Text = "Open Sales";
                            btnQuickSale.Tag = "sales";
                        }
                        else
                        {
                            btnQuickSale0.Text = "Open Delivery";
                            btnQuickSale0.Tag = "delivery";
                            btnQuickSale.Text = "Open Sales Order";
                            btnQuickSale.Tag = "odr";
                        }
                    }
                }
                // B2B starts ticked only on visible Ws pages with b2bTickInWsale "1".
                chkB2b.Checked = (chkB2b.Visible && chkB2b.Tag.ToString().Equals("1") && salesTag.Contains("Ws"));
                // printGatePass "1" puts the gate-pass panel beside chkAuto. Restaurant pages turn
                // it into a single KOT print button and relabel the Windows print button and
                // printer caption.
                if (chkAuto.Visible && btnGpFull.Tag.ToString().Equals("1"))
                {
                    tabBottom.SetColumnSpan(chkAuto, 1);
                    tabGatePass.Visible = true;
                    tabBottom.Controls.Add(tabGatePass, 3, 1);
                    tabGatePass.Dock = DockStyle.Fill;
                    if (chkAuto2.Tag.ToString().Equals("1"))
                    {
                        btnGpLuse.Visible = false;
                        tabGatePass.Controls.Remove(btnGpLuse);
                        tabGatePass.SetColumnSpan(btnGpFull, 2);
                        btnGpFull.Text = "Print KOT";
                        btnWinPrint.Text = "Print Bill";
                        lblPrinter3.Text = "KOT Printer";
                        lblKotOnly.Visible = true;
                    }
                }
                // Both printer lists offer "-Select One-" and every installed printer; the saved
                // choices come from app.config keys.
                cmbPrinter.Items.Add("-Select One-");
                cmbPrinter3.Items.Add("-Select One-");
                foreach (String strPrinter in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                {
                    cmbPrinter.Items.Add(strPrinter);
                    cmbPrinter3.Items.Add(strPrinter);
                }
                cmbPrinter.Text = ConfigurationManager.AppSettings["surgeryReportFrom"];
                cmbPrinter3.Text = ConfigurationManager.AppSettings["transactionSummaryTo"].ToString();
                // Restaurant pages replace the help and hover texts with parcel-numbering
                // guidance.
                if (chkAuto2.Tag.ToString().Equals("1"))
                {
                    lblHelp.Text = "Next Parcel Number is Shown, when PARCEL is Selected under SALES TO Box.  For Your P# or D#, Open [Language Settings]" +
                        " TAB, Type Your Number && Click OK.  [Bill Copy? Click Help && Read Duplicate Bill]";
                    lblHover.Text = lblHelp.Text;
                    lblSaleTo.Text = "Sales To[Select Parcel Counter/Home Delivery/Online etc]";
                }
                #endregion

                // Report pages drop two tabs and load the entry whose number is the part of
                // salesTag before the first ';'.
                if (salesTag.Contains("report"))
                {
                    tabControl1.TabPages.Remove(tabPage6);
                    tabControl1.TabPages.Remove(tabPage8);
                    string[] ids = salesTag.Split(';');
                    txtEntryNo.Text = ids[0];
                    btnEntryNo_Click(btnEntryNo, e);
                }
                // With wsale2ndCheck "1" on a Ws page, the bottom panel is enabled only if the
                // user types exactly 99 into the input box.
                if (chkEnableAuto.Tag.ToString().Equals("1") && salesTag.ToLower().Contains("ws"))
                {
                    CModule.InputBox("[Wholesale Confirmation]", "Type 99 in the Box below", ref x);
                    tabBottom.Enabled = x.Equals("99");
                }
            }
            catch (Exception excp) { MessageBox.Show(excp.Message.ToString()); }
            // Reads the third character of optNameS.Tag, which holds weighingEnabled plus ";0". A
            // stored "1;1" gives "1;1;0" and turns on QR entry; a stored "0" gives "0;0" and
            // leaves it off.
            if (optNameS.Tag.ToString().Substring(2, 1).Equals("1"))
            {
                lblOrderNo.Text = "QR Code";
                txtOrderNo.Focus();
            }
            // displayPr (salePageDisplayPr "0") decides whether the cost label reads L/cost or
            // Min/R.
            lblLc.Text = (displayPr ? "L/cost:" : "Min/R:");
            mainPgbar.Visible = false;
            // formLoaded is set only after every step above has run, whether or not any block
            // failed.
            formLoaded = true;
        }

    }
}
