/*
 * Prepares the billing form on load. It turns one screen into many billing layouts (sales,
 * wholesale, estimates, quotations, orders, deliveries, returns, hospital, pharmacy, hotel,
 * restaurant, label and vehicle work), chosen by the text in the form's Tag. Settings come from
 * the config file, from a query that joins registry keys with this location's number series, and
 * from a UNION query of account names, permissions and list items. Many values are parked as
 * strings in control Tags and read back later in the same method, so each Tag must be filled
 * first. All queries share one connection, so every reader closes before the next command runs.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;

namespace Welsaren
{
    public partial class RetailSales : Form
    {
        /// <summary>
        /// Builds the billing screen for the bill type held in the form's Tag, which must be set
        /// before the form loads. Settings come from the config file and from the registry and
        /// locations tables, and each stage is wrapped in its own empty catch. A failure therefore
        /// skips only the rest of that stage, not the whole load. The main form's progress bar
        /// moves through fixed values as the stages finish.
        /// </summary>
        private void Sales_Load(object sender, EventArgs e)
        {
            // The status strip and toolbar belong to the open form named "MainForm". Status item 3
            // is the progress bar; if the lookup fails, the empty catch leaves the fields unset.
            try
            {
                mainFom = Application.OpenForms["MainForm"];
                mainStatus = (StatusStrip)(mainFom.Controls["statusStrip"]);
                // Items[3] is cast without a check. A status strip with fewer than four items, or
                // a different item type in that slot, throws here and leaves mainPgbar and
                // mainStrip unassigned.
                mainPgbar = (ToolStripProgressBar)(mainStatus.Items[3]);
                mainStrip = (ToolStrip)(mainFom.Controls["toolStrip1"]);
            }
            catch (Exception)
            {
            }

            // This line sits outside any try block. If mainPgbar is still null here, the exception
            // leaves the handler and the rest of the load does not run. The bar runs to 200, and
            // the load later writes only 25, 100, 150 and 195, all within range, before it hides
            // the bar.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            // A quarter of the way along is 25 of 200. The registry query moves the bar to 100 and
            // the end of the registry read moves it to 150.
            mainPgbar.Value = 25;

            // Every lookup command shares DbModule.con as a stored procedure with a three-minute
            // timeout.
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
            cmdW.CommandTimeout = 180;

            // Only the connection, type and timeout are set here. The procedure name and parameter
            // list are added in the grid stage, once fmtStr is known from the registry, because
            // @pDc is derived from it.
            cmdIc.Connection = DbModule.con;
            cmdIc.CommandType = CommandType.StoredProcedure;
            cmdIc.CommandTimeout = 180;

            // cmdBhId later runs select_batchId_on_itemId_IgId_batchNo, with a product id and a
            // batch number as its variable parameters.
            cmdBhId.Connection = DbModule.con;
            cmdBhId.CommandType = CommandType.StoredProcedure;
            cmdBhId.CommandTimeout = 180;

            cmdMfg.Connection = DbModule.con;
            cmdMfg.CommandType = CommandType.StoredProcedure;
            cmdMfg.CommandTimeout = 180;

            // cmdBhNos later runs select_batchNos_on_itemId_IgId, with a product id and a cut-off
            // date filled per lookup and a fixed minimum stock of 0.
            cmdBhNos.Connection = DbModule.con;
            cmdBhNos.CommandType = CommandType.StoredProcedure;
            cmdBhNos.CommandTimeout = 180;

            // cmdR carries no fixed procedure. This load points it first at select_bundles_all and
            // then at select_prescriptionMaster_details_all, clearing its parameters each time.
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdR.CommandTimeout = 180;

            // cmdCc later runs itemDetails_on_igCode_for_lvw. Unlike cmdIc, it takes an item group
            // code but no item id.
            cmdCc.Connection = DbModule.con;
            cmdCc.CommandType = CommandType.StoredProcedure;
            cmdCc.CommandTimeout = 180;

            // cmdCgc later runs itemDetails_on_CatelogCode, keyed by the catalogue code text.
            cmdCgc.Connection = DbModule.con;
            cmdCgc.CommandType = CommandType.StoredProcedure;
            cmdCgc.CommandTimeout = 180;

            // cmdItem and cmdItemMrp later share one parameter layout. The MRP variant adds a
            // float @pMrp.
            cmdItem.Connection = DbModule.con;
            cmdItem.CommandType = CommandType.StoredProcedure;
            cmdItem.CommandTimeout = 180;

            cmdItemMrp.Connection = DbModule.con;
            cmdItemMrp.CommandType = CommandType.StoredProcedure;
            cmdItemMrp.CommandTimeout = 180;

            // cmdT keeps the default text command type and is reused for every ad hoc query below.
            cmdT.Connection = DbModule.con;
            // Each use of cmdT below clears Parameters before adding its own. AddWithValue appends
            // to whatever the previous query left.
            cmdT.CommandTimeout = 180;
            // res starts as null so the catch at the end of the settings stage can tell whether a
            // reader was ever opened before it tries to close one.
            SqlDataReader res = null;

            // txtCyl suggests entries from colorList, the collection that the 'cl' rows of the
            // list query fill later in this method. SuggestAppend both lists matches and completes
            // the typed text inline.
            txtCyl.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            txtCyl.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtCyl.AutoCompleteCustomSource = colorList;

            // One adapter and one DataSet serve whichever side-panel list is filled further down.
            SqlDataAdapter dt = new SqlDataAdapter();
            DataSet ds = new DataSet();
            // The two rounding flags are filled by the registry loop and packed into txtCustNo.Tag
            // as a two-character code after the loop. Both stay false when their keys have no row.
            bool cashSalesRounded = false;
            bool customerSalesRounded = false;
            // The prescription list starts hidden at a fixed height of 110 pixels. Its six columns
            // are added in the grid stage.
            lvwPrescription.Visible = false;
            lvwPrescription.Height = 110;
            // showDiscountRate stays "0" unless the registry sends showDiscountRateInSales. A
            // value of "1" gives the product list's Disc[%] column a width of 60, and the value is
            // also handed to alignControls.
            string showDiscountRate = "0";

            // The bill type string drives the whole layout. A null Tag throws here, before any try
            // block.
            string strBillType = this.Tag.ToString();
            // showDamage keeps "0" when showDamageInSaleReturn has no row. Its only use in this
            // method is as an argument to alignControls.
            string showDamage = "0";
            // nationalityId becomes @pNationalityId, which limits the states listed for vehicle
            // billing to one country. The default "0" applies when dfNationalityId has no row.
            string nationalityId = "0";
            // varchar is scratch space. It is reused for config reads, for the hotel guest query
            // and, at the end, for the reply to the wholesale confirmation prompt. Each use
            // overwrites the last.
            string varchar = "";
            // buyerNameTyped defaults to "1", which keeps the buyer combo typeable when the
            // registry has no buyerNameTyped row.
            string buyerNameTyped = "1";
            // salesPrintInDwp decides which print button replaces the PDF button in the grid
            // stage. "D", "W" and "S" each have their own branch.
            string salesPrintInDwp = "";
            // These series strings come from the locations table as "entryValue;slNoStartAt".
            // DbModule.getEntryNoWithSlNoPosition turns them into the next entry number. They stay
            // empty when this location has no row for the series.
            string estimateNo = "";
            string billNo = "";
            string quotnRefNo = "";
            string billNoWs = "";
            string saleorderNo = "";
            string deliveryNo = "";
            // customerFull, together with vehicle billing, decides whether the mobile, TIN,
            // vehicle and delivery fields stay on screen and which tabTop rows removeTabTopRows
            // drops.
            bool customerFull = false;
            // bundleSales adds the bundle list, and only for bill types containing "normalSales".
            bool bundleSales = false;
            // viewPurchaseRate becomes true only when the user holds View Purchase Rate (the 'pn3'
            // row). While it is false, the P/Rate and L/Cost product columns get zero width
            // whatever the display settings say.
            bool viewPurchaseRate = false;
            // selectedSaleTo receives the part of the Tag after the first colon. Empty means a new
            // bill is prepared instead of an existing one being opened.
            string selectedSaleTo = "";
            string[] tagParts;
            // Split keeps every piece. "normalSales:R105" gives two elements, and a Tag with no
            // colon gives one element holding the whole text.
            string[] splitBillType = strBillType.Split(':');

            // With no login location, the control panel is disabled and the log-on hint is shown.
            if (DbModule.loginLocationId.Equals(0))
            {
                // The load still continues. Every query filtered by location then runs with
                // location id 0, so the number series for a real location are not found.
                gpbControlPanel1.Enabled = false;
                lblLogOn.Visible = true;
                lblHelp.Visible = false;
            }

            try
            {
                // Equals is called on the config value itself. A missing deleteOldPdf key
                // therefore throws into the empty catch and nothing is deleted. Because the
                // comparison is case-sensitive, "y" also skips the deletion.
                if (ConfigurationManager.AppSettings["deleteOldPdf"].Equals("Y"))
                {
                    // printingMedia is prefixed directly to the file name, so it needs a trailing
                    // separator: "C:\Bills\" gives "C:\Bills\RetailBill.pdf". File.Delete ignores
                    // a missing file, while a missing folder or a locked file throws and is
                    // swallowed.
                    string strPrintingMedia = ConfigurationManager.AppSettings["printingMedia"];
                    File.Delete(strPrintingMedia + "RetailBill.pdf");
                    File.Delete(strPrintingMedia + "CreditNote.pdf");
                }
            }
            catch (Exception)
            {
            }

            // This try covers only the side-panel layout and the status text. A ParentForm that is
            // missing or is not a MainForm throws on the cast, which skips the rest of this block
            // but not the settings stage.
            try
            {
                // Only hospital internal and hotel bills keep the side panel that lists patients
                // or guests.
                if (strBillType.Contains("hosIntSales") || strBillType.Contains("hotelSales"))
                {
                    ((MainForm)this.ParentForm).tvw.Visible = false;

                    // Hotel bills relabel the patient fields for guests. They then pull the
                    // balance, prescription, column and search controls out of the side table so
                    // that the guest list has the room.
                    if (strBillType.Contains("hotelSales"))
                    {
                        lblPatientNo.Text = "Guest No";
                        lblSaleTo.Text = "Name of Guest";
                        lblSaleTo.Tag = lblSaleTo.Text;
                        lblDate.Text = "Service Date";

                        lblExpense.Visible = false;
                        lblExpense2.Visible = false;
                        lblStock.Visible = false;
                        lblPrnNo.Text = "Mobile#";
                        tabSide.Controls.Remove(btnSearchPrsn);
                        btnSearchPrsn.Visible = false;
                        tabSide.Controls.Remove(lblOsBalance);
                        lblOsBalance.Visible = false;
                        optPartNo.Visible = false;
                        lblCurrency.Text = "Payment";
                        optCode.Text = "Code";
                        tabSide.Controls.Remove(chkShowPrn);
                        chkShowPrn.Visible = false;
                        tabSide.Controls.Remove(chkClosePrescription);
                        chkClosePrescription.Visible = false;
                        tabSide.Controls.Remove(chkCols);
                        chkCols.Visible = false;
                        tabSide.Controls.Remove(lnlList);
                        // lnlList is removed and added back at column 1, row 2, which moves it
                        // into that cell of tabSide now that the other controls are gone.
                        tabSide.Controls.Add(lnlList, 1, 2);
                        // g3, the patient or guest grid, then spans four rows of the side table.
                        tabSide.SetRowSpan(g3, 4);
                    }
                }
                else
                {
                    // The panel's column style goes with it, so the remaining column takes its
                    // width.
                    tabMain.Controls.Remove(tabSide);
                    // RemoveAt(1) drops the second column style, so tabSide must have sat in
                    // column 1 of tabMain.
                    tabMain.ColumnStyles.RemoveAt(1);
                }
                // Status item 4 shows CModule.distributor. If mainStatus was never set this
                // throws, but it is the last step of the block, so nothing else is skipped.
                mainStatus.Items[4].Text = CModule.distributor;
            }
            catch (Exception)
            {
            }

            // A missing config key leaves varchar null, so Equals throws and everything up to the
            // end of this block is skipped.
            try
            {
                // Each "1" test in this stage is true only for the exact text "1". Values such as
                // "Y", "true" or a blank count as off.
                varchar = ConfigurationManager.AppSettings["askb4SavingIm"];
                askB4SavingIm = varchar.Equals("1") ? true : false;
                varchar = ConfigurationManager.AppSettings["printContinously"];
                chkPrint.Checked = varchar.Equals("1") ? true : false;
                varchar = ConfigurationManager.AppSettings["receiptPaymentTo"];
                chkBankBold.Checked = varchar.Equals("1") ? true : false;
                // txtQy.Tag first holds the raw setting. A missing dfQtyInSales leaves it null,
                // and the ToString two lines down then throws and skips the whole settings stage.
                txtQy.Tag = ConfigurationManager.AppSettings["dfQtyInSales"];
                // qtyDecimals stays 1 unless the registry sends qtyDecimals, and 1 leaves the
                // quantity format unchanged.
                int qtyDecimals = 1;
                // A default quantity of "0" shows as an empty box.
                txtQy.Tag = txtQy.Tag.ToString().Equals("0") ? "" : txtQy.Tag.ToString();
                txtQy.Text = txtQy.Tag.ToString();

                // The free-quantity key is chosen by bill type. A type containing "Ws" reads
                // showFreeInWholeSales, and any other type reads showFreeInRetailSales.
                varchar = strBillType.Contains("Ws") ? "showFreeInWholeSales" : "showFreeInRetailSales";
                varchar = ConfigurationManager.AppSettings[varchar];
                showFree = varchar.Equals("1") ? true : false;
                varchar = ConfigurationManager.AppSettings["ledgerReportFrom"];
                // packetSeperate is read from the ledgerReportFrom key. Later it moves the help
                // link further right and shows the kg and packet labels.
                packetSeperate = varchar.Equals("1") ? true : false;
                tabBottom.Tag = ConfigurationManager.AppSettings["showCurrencyAsGT"];
                // The "--" entry is added and selected, so the unit combo starts on a placeholder.
                cmbUt.Items.Add("--");
                cmbUt.Text = "--";
                salesPrintInDwp = ConfigurationManager.AppSettings["salesPrintInDwp"];
                // setting starts as "collectTax", the key that ordinary and order bills keep. The
                // block below switches it for estimates, quotations and deliveries.
                string setting = "collectTax";
                // A missing key leaves refreshPatientListMints null. The timer step at the end of
                // the layout calls Equals on it, throws into the inner catch, and only the timer
                // stays off.
                refreshPatientListMints = ConfigurationManager.AppSettings["refreshPatientListPharmaMints"];
                string spName = "";
                varchar = ConfigurationManager.AppSettings["showCodeInBill"];
                // "0" and "1" both become "N"; any other value is kept as it stands.
                showCode = varchar.Equals("0") || varchar.Equals("1") ? "N" : varchar;
                string cnfSetting = "";
                string ctnSetting = "";
                string setting3 = "";
                string setting4 = "";
                // spName2 and spField2 stay empty for the bill types that skip their assignments
                // below. An empty name matches no registry row, because every row returned carries
                // one of the names listed in the query.
                string spName2 = "";
                string spField = "";
                string spField2 = "";

                // "Estimate" is matched case-sensitively throughout, while "qtn", "odr" and
                // "returns" are lowered first. These key names are compared against the registry
                // rows in the loop below.
                spField = strBillType.Contains("Estimate") || strBillType.ToLower().Contains("qtn") ? "stockAffectedEstimate" :
                          (strBillType.Contains("delivery") ? "stockAffectedDelivery" : "stockAffectedBill");

                // ctnSetting picks journalAffectedEstimate only when the type contains "Estimate"
                // with that exact case. Quotations, orders and deliveries read journalAffectedBill
                // here, but are forced to "0" after the loop.
                ctnSetting = strBillType.Contains("Estimate") ? "journalAffectedEstimate" : "journalAffectedBill";
                // Wholesale bills take their MRP box length from maxMwpAllowed, and every other
                // bill from maxMrpAllowed.
                cnfSetting = strBillType.Contains("Ws") ? "maxMwpAllowed" : "maxMrpAllowed";

                if (strBillType.Contains("Estimate") || strBillType.ToLower().Contains("qtn") || strBillType.ToLower().Contains("odr") ||
                    strBillType.ToLower().Contains("delivery"))
                {
                    // Delivery bills are neither orders nor estimates, so they fall through to
                    // "taxParamsQtn".
                    spField2 = strBillType.ToLower().Contains("odr") ? "taxParamsOrder" :
                               strBillType.Contains("Estimate") ? "taxParamsEstimate" : "taxParamsQtn";

                    // this.Tag still equals strBillType at this point. Order bills keep
                    // "collectTax" and estimates read "collectTaxEstimate". Quotations read
                    // "collectTaxQtn", and so do deliveries because of the next line.
                    setting = strBillType.ToLower().Contains("odr") ? setting : (this.Tag.ToString().Contains("Estimate") ? "collectTaxEstimate" : "collectTaxQtn");
                    setting = strBillType.ToLower().Contains("delivery") ? "collectTaxQtn" : setting;
                }

                // The rate-type key is chosen as follows: WsEstimate reads rateTypeWB, other
                // estimates read rateTypeB, wholesale reads rateTypeW, and everything else reads
                // rateType. The value read ends up in cmbRate.Tag.
                if (strBillType.Contains("Estimate"))
                {
                    spName = strBillType.Contains("WsEstimate") ? "rateTypeWB" : "rateTypeB";
                }
                else
                {
                    spName = strBillType.Contains("Ws") ? "rateTypeW" : "rateType";
                }

                // Returns post freight and loading to the return-expense accounts. They also leave
                // spName2 empty, so no quick-sale setting is read for them.
                if (!strBillType.ToLower().Contains("returns"))
                {
                    // Ordinary sales take their two expense accounts from these keys. The account
                    // ids become the expense boxes' Tags, then query parameters whose account
                    // names come back as the 'ex' and 'ex2' rows.
                    setting3 = "loadUnloadChargedId";
                    setting4 = "freightCollectedAcId";
                    // Estimates read twoRestimates and other non-return bills read twoRsales. The
                    // value lands in btnQuickSale.Tag, where "1" shows the quick-sale button.
                    spName2 = strBillType.Contains("Estimate") ? "twoRestimates" : "twoRsales";
                }
                else
                {
                    setting3 = "returnExpCollectedId";
                    setting4 = "returnExpPaidId";
                    // Returns lock the payment-mode combo even before its items are loaded by the
                    // list query.
                    cmbMode.Enabled = false;
                }

                // Each page option's tag is "pageSize;fixedLines". A missing key concatenates as
                // empty, so the tag always splits into two fields.
                optFull.Tag = ConfigurationManager.AppSettings["wBillPageSize"] + ";" + ConfigurationManager.AppSettings["fixedLinesWSales"];
                optHalf.Tag = ConfigurationManager.AppSettings["rBillPageSize"] + ";" + ConfigurationManager.AppSettings["fixedLinesRSales"];
                // These Tags are separate from the boxes' Text. After the loop the Text is filled
                // from the optFull or optHalf tag instead.
                txtBillPageSize.Tag = ConfigurationManager.AppSettings["receiptPaymentFrom"];
                txtFixedLines.Tag = ConfigurationManager.AppSettings["fixedLinesEstimate"];

                // This fetches the registry keys and this location's number series in one round
                // trip. The second SELECT returns "entryValue;slNoStartAt" in the value column,
                // and UNION takes its column positions from the first SELECT. A key missing from
                // the table simply leaves its control or field at its earlier value.
                cmdT.CommandText = "select * from registryTable where fentry in('paisaHas2DigitsOnly','defaultPatientNo','showDiscountSales','oldOnRateTypeChange'," +
                    "'taxesFirm','duplicateAllowedInSales','duplicateAlertInSales','colTotalCap','medicalStore','editQtyRateOnRow','printItemWise','productName'," +
                    "'catalogCodeName','showDiscountRateInSales','customerFull','commonDrInSales','xtraName2Visible','taxParamsOrder','showBatchExpiredB4Month'," +
                    "'showBatchWithStock','showCarrierInSale','expiryAlertDays','custPrevRateDays','printBankEstimate','loadUnloadChargedId'," +
                    "'freightCollectedAcId','returnExpCollectedId','returnExpPaidId','waitCursorAtBatch','deliveryNoCaption','astName','astRate'," +
                    "'collectTaxEstimate','collectTax','collectTaxQtn','todaySalesDay','weighingEnabled','waitCursor@Discount','todayTokenNo'," +
                    "'orderCaption','saleOnNoStock','suspenseAcId','cessVisible','waitCursoratBag','customerTINcaption','laundary','showPartNo'," +
                    "'showCustomerListOnLetter','dfCustomerLetter','qtyDecimals','waitCursoratCrate','remarksInSales','showCustOrderNo','rateTypeWB'," +
                    "'rateTypeB','rateTypeW','rateType','cashSalesRounded','seperateWRBillNo','careOfSales','restaurent','printBillSupKOT','salesRowCount'," +
                    "'allowCostEstimate','saleSaveSeperate','allowEstimate2Bill','bundleSales','showWorkSiteInSale','mrp2NetRate','auctionSale'," +
                    "'workSiteCaption','PatientNoCaption','PatientCaption','returnExpPaidId','stockAffectedEstimate','stockAffectedBill','buyerNameTyped'," +
                    "'journalAffectedBill','journalAffectedEstimate','discountAllowedId','salesAccId','salesReturnAccId','coolieSaleMust','wsale2ndCheck'," +
                    "'sGSTshare','showSalePrintingTime','itemWidthInScreen','rateAsRateAfterTaxInSp','printGatePass','showBagInsale','showCustXdiscount'," +
                    "'xtraProdNoEnabled','showDamageInSaleReturn','svcVehicleMgmnt','showMrpNearRateInSp','saleEmpCaption','alertWrongBagEntry'," +
                    "'ewayBiller','updateMrpInSp','updateRateInSp','okButtonCaption','productListOnEnterkey','printCCWithItem','taxParamsEstimate'," +
                    "'waitCursor@DiscRs','grandTotalFont','dfNationalityId','salesReturnOnlyOnce','taxParamsQtn','todayDeliveryNo','todayParcelNo'," +
                    "'customer2ShipAdress','maxQtyAllowed','maxMrpAllowed','maxMwpAllowed','twoRsales','twoRestimates','topupCustDiscount','salesManMust'," +
                    "'custPrevRateInRC','noStartIsBarcodeInNameSearch','checkRateMRPConflict','hospital','bypassMrp','expOsBalanceTogether'," +
                    "'saleOrder&DeliveryExact','xtraWidthNcursor','directCustDisc2Mrp','showInArabic','showBatchOnly','batchCaption','xtraProdNoCap'," +
                    "'billNoCaption','salePageDisplayPr','taxParamsDelivery','xtraProdNoShort','phoneNoSearchInSales','customerPageInSale'," +
                    "'collectCess','b2bTickInWsale','waitCursoratRate','collectCessWs','bankChargesPaidId','bankChargesCollectedId','bankAccId'," +
                    "'printVegToken','customerSalesRounded','saleRateBelowLc','detailedDelivery','orderAdvReceived','seperateAddressLine','opticalShop'," +
                    "'custTradeDisc','custmerMember','enableOrderNo','discountRcvdId','paymentAlert','serviceOnly','partNoPadding','stockAffectedDelivery'," +
                    "'slNoFollowsYear','tokenProdName','tokenProdPrice','tokenDateInDigit','exchangePartNo2Code','code++qty++','arabicColumnCap'," +
                    "'todaySupplyNo') UNION " +
                    "SELECT fentry,entryValue+';'+convert(varchar,slNoStartAt) FROM locations WHERE fentry in('EstimateNo','billNo','BillNoWs'," +
                    "'quotnRefNo','saleOrderNo','custNo','careOfCode','deliveryNo') AND locationId=@pLocationId" +
                    " order by fentry";
                // The first SELECT uses *, so registryTable must yield exactly two columns to pair
                // with the second SELECT's key and value. Any other column count makes the query
                // fail, which skips the rest of the stage.
                cmdT.Parameters.Clear();
                // Only the second SELECT uses @pLocationId. The registry keys come back the same
                // for every location.
                cmdT.Parameters.AddWithValue("@pLocationId", DbModule.loginLocationId);
                // ExecuteReader needs DbModule.con already open. A closed connection throws here,
                // and the catch at the end of the stage handles it.
                res = cmdT.ExecuteReader();
                mainPgbar.Value = 100;
                // This is a chain of else-ifs, so the first matching branch wins. A branch tested
                // against a variable key (setting, setting3, setting4, spName, spField, ...) takes
                // the row before any fixed-name branch further down. DBNull values read as an
                // empty string. A value that fails int.Parse or float.Parse throws out of the
                // loop, and everything after it in this block is skipped.
                while (res.Read())
                {
                    if (res[0].ToString().Equals("alertWrongBagEntry"))
                    {
                        // alertWrongBagEntry is kept as raw text in lblBag.Tag. Nothing in this
                        // method reads it back.
                        lblBag.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("allowCostEstimate"))
                    {
                        allowCostEstimate = res[1].ToString().Equals("1") ? true : false;
                    }
                    else if (res[0].ToString().Equals("allowEstimate2Bill"))
                    {
                        allowEstimate2Bill = res[1].ToString().Equals("1") ? true : false;
                    }
                    else if (res[0].ToString().Equals("arabicColumnCap"))
                    {
                        chkArabicColumnCap.Checked = res[1].ToString().Equals("1") ? true : false;
                    }
                    else if (res[0].ToString().Equals("astName"))
                    {
                        txtAst.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("astRate"))
                    {
                        // float.Parse follows the current culture's number format. An empty value
                        // throws FormatException and ends the loop, so every row not yet read
                        // keeps its default.
                        astRate = float.Parse(res[1].ToString());
                    }
                    else if (res[0].ToString().Equals("auctionSale"))
                    {
                        auctionSale = (res[1].ToString() == "1" ? true : false);
                    }
                    else if (res[0].ToString().Equals("b2bTickInWsale"))
                    {
                        // b2bTickInWsale is read at the end of the load. There, "1" ticks B2B on a
                        // visible wholesale bill.
                        chkB2b.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("bankAccId"))
                    {
                        // For now cmbBank.Tag holds the bank account id from bankAccId. It is sent
                        // as @pBankId in the list query and then replaced by that account's name.
                        cmbBank.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("bankChargesCollectedId"))
                    {
                        // The two bank-charge account ids are sent as @pBankChargesId and
                        // @pBankCharges2Id. Their names return as the 'bc' and 'bp' rows and
                        // caption the bank-charge labels.
                        txtBankCharges.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("bankChargesPaidId"))
                    {
                        txtBankCharges2.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("batchCaption"))
                    {
                        // The arrow is appended to the caption, so a stored "Batch" shows as
                        // "Batch->".
                        lblBh.Text = res[1].ToString() + "->";
                    }
                    else if (res[0].ToString().ToLower().Equals("billno"))
                    {
                        // The series keys are compared in lower case, so "billNo" or "BillNo" in
                        // the locations table both match. "BillNoWs" lowers to "billnows", which
                        // this branch does not equal, so the next branch takes it.
                        billNo = res[1].ToString();
                    }
                    else if (res[0].ToString().ToLower().Equals("billnows"))
                    {
                        billNoWs = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("billNoCaption"))
                    {
                        // billNoCaption is parked in lblEntryNo.Tag. The label's visible text is
                        // set separately by bill type once the entry number is prepared.
                        lblEntryNo.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("bundleSales"))
                    {
                        bundleSales = res[1].ToString().Equals("1") ? true : false;
                    }
                    else if (res[0].ToString().Equals("buyerNameTyped"))
                    {
                        // buyerNameTyped is compared with "0" after the loop. Any other value,
                        // including a blank, keeps the buyer combo typeable.
                        buyerNameTyped = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("bypassMrp"))
                    {
                        bypassMrp = res[1].ToString().Equals("1") ? true : false;
                    }
                    else if (res[0].ToString().ToLower().Equals("careofcode"))
                    {
                        // careOfCode arrives as a raw "entryValue;slNoStartAt" series. It is
                        // converted into a number near the end of the layout stage, in the same
                        // way as the bill numbers.
                        cmbCareOf.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("careOfSales"))
                    {
                        careOfSales = (res[1].ToString().Equals("1") ? true : false);
                    }
                    else if (res[0].ToString().Equals("cashSalesRounded"))
                    {
                        cashSalesRounded = (res[1].ToString().Equals("1") ? true : false);
                    }
                    else if (res[0].ToString().Equals("catalogCodeName"))
                    {
                        // catalogCodeName captions the catalogue label. The same text later
                        // captions the part-number option and heads a product list column.
                        lblCc.Text = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("cessVisible"))
                    {
                        // cessVisible at "0" hides the cess option near the end of the load, and
                        // any other value shows it.
                        txtCs.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("checkRateMRPConflict"))
                    {
                        cmbUt.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("code++qty++"))
                    {
                        optCode.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("collectCess"))
                    {
                        chkCess.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("collectCessWs"))
                    {
                        // collectCess and collectCessWs are both checked when the cess option's
                        // starting tick is decided. Either one at "1" ticks it.
                        lblCs.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals(setting))
                    {
                        // setting holds the collect-tax key chosen for this bill type, so only one
                        // of collectTax, collectTaxEstimate and collectTaxQtn reaches this branch.
                        // The other two rows match no branch and are ignored.
                        collectTax = (res[1].ToString().Equals("1") ? true : false);
                    }
                    else if (res[0].ToString().Equals("colTotalCap"))
                    {
                        colTotalCap = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("commonDrInSales"))
                    {
                        commonDrInSales = (res[1].ToString().Equals("1") ? true : false);
                    }
                    else if (res[0].ToString().Equals("coolieSaleMust"))
                    {
                        lblExpense.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("customerFull"))
                    {
                        // customerFull at "1" keeps the full customer fields. It is also passed to
                        // removeTabTopRows to decide which rows go.
                        customerFull = res[1].ToString().Equals("1") ? true : false;
                    }
                    else if (res[0].ToString().Equals("custmerMember"))
                    {
                        // custmerMember is read twice after the loop. A value of "1" relabels the
                        // customer number as a member number, and "0" adds the customers starting
                        // with the default letter to the buyer list.
                        lblLetter.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("customerPageInSale"))
                    {
                        tabMain7.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("customerSalesRounded"))
                    {
                        customerSalesRounded = (res[1].ToString().Equals("1") ? true : false);
                    }
                    else if (res[0].ToString().Equals("customerTINcaption"))
                    {
                        lblTin.Text = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("custTradeDisc"))
                    {
                        txtLessRate.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("custPrevRateDays"))
                    {
                        txtXrt.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("custPrevRateInRC"))
                    {
                        lblFr.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("customer2ShipAdress"))
                    {
                        txtVehicleNo.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("defaultPatientNo"))
                    {
                        // defaultPatientNo becomes the starting text of the MR number box right
                        // after the loop.
                        btnPatientSearch.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("deliveryNoCaption"))
                    {
                        // deliveryNoCaption captions the delivery label. Quotations and deliveries
                        // later replace it with "Delivery Status" when their entry number is
                        // prepared.
                        lblDeliveryNo.Text = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("deliveryNo"))
                    {
                        // Unlike billNo and the other series names, this key is compared
                        // case-sensitively, so the locations row must be named exactly deliveryNo.
                        deliveryNo = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("dfCustomerLetter"))
                    {
                        // dfCustomerLetter pre-fills the letter box. With any '*' removed, that
                        // text later filters the customer list.
                        txtLetter.Text = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("dfNationalityId"))
                    {
                        nationalityId = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("directCustDisc2Mrp"))
                    {
                        directCustDisc2Mrp = (res[1].ToString().Equals("1") ? true : false);
                    }
                    else if (res[0].ToString().Equals("discountAllowedId"))
                        txtLessRs.Tag = res[1].ToString();
                    else if (res[0].ToString().Equals("discountRcvdId"))
                        lblLessRs.Tag = res[1].ToString();
                    else if (res[0].ToString().Equals("duplicateAlertInSales"))
                    {
                        duplicateAlert = (res[1].ToString().Equals("1") ? true : false);
                    }
                    else if (res[0].ToString().Equals("duplicateAllowedInSales"))
                    {
                        duplicateAllowed = (res[1].ToString().Equals("1") ? true : false);
                    }
                    else if (res[0].ToString().Equals("editQtyRateOnRow"))
                    {
                        // editQtyRateOnRow at "1" leaves the quantity and rate cells of g1
                        // editable and attaches the two cell handlers during grid setup.
                        rowEditQtyRate = (res[1].ToString().Equals("1") ? true : false);
                    }
                    else if (res[0].ToString().Equals("enableOrderNo"))
                    {
                        // The fixed suffix supplies trailing flags for the split below, which
                        // reads five fields. A stored "1;1" becomes "1;1;0;0;1": order number
                        // editable, remarks shown, chkAuto ticked, MR search off, full page. A
                        // stored value with no semicolon yields only four fields, so reading the
                        // fifth throws and sends control to the outer catch.
                        chkEnableOrderNo.Tag = res[1].ToString() + ";0;0;1";
                    }
                    else if (res[0].ToString().ToLower().Equals("estimateno"))
                    {
                        estimateNo = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("exchangePartNo2Code"))
                    {
                        // exchangePartNo2Code at any value other than "0" starts the cursor in the
                        // catalogue column instead of the code column.
                        lblCc.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("expiryAlertDays"))
                    {
                        // int.Parse throws on a blank or non-numeric value, which ends the loop.
                        // The number is also quoted in the batch list's help text.
                        expiryAlertDays = int.Parse(res[1].ToString());
                    }
                    else if (res[0].ToString().Equals("expOsBalanceTogether"))
                    {
                        chkExpOsBalTogether.Checked = (res[1].ToString().Equals("1") ? true : false);
                    }
                    else if (res[0].ToString().Equals("ewayBiller"))
                    {
                        txtEwayNo.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals(setting3))
                    {
                        // setting3 is loadUnloadChargedId for sales and returnExpCollectedId for
                        // returns, so this branch stores whichever account id applies. It becomes
                        // @pExpenseId, and if that account exists the expense box is renamed and
                        // enabled.
                        txtExpense.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals(setting4))
                    {
                        // setting4 works the same way for the second expense box. It is
                        // freightCollectedAcId for sales and returnExpPaidId for returns, and it
                        // is sent as @pExpense2Id.
                        txtExpense2.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("grandTotalFont"))
                    {
                        // grandTotalFont names the font family used for the 24-point grand total
                        // at the end of the load.
                        lblGrandTotal.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("hospital"))
                    {
                        // hospital at "1" makes the employee list show staff designated DOCTOR
                        // instead of SALESMAN. opticalShop at "1" does the same.
                        cmbEmployee.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("itemWidthInScreen"))
                    {
                        // itemWidthInScreen is the pixel width of the product list's name column.
                        // It must parse as an integer there, or the grid stage stops.
                        txtIt.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals(ctnSetting))
                    {
                        // ctnSetting is journalAffectedEstimate or journalAffectedBill, so only
                        // one of the two rows lands here and the other is ignored.
                        journalAffected = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("loadUnloadChargedId"))
                    {
                        // For every bill type except returns, setting3 equals loadUnloadChargedId
                        // and its earlier branch takes the row. This field is therefore set only
                        // on returns.
                        loadUnloadChargedId = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("laundary"))
                    {
                        // laundary at "1" switches on label mode. The label button takes the
                        // quick-sale cell, the stock labels hide, and the buyer caption reads
                        // "Order From".
                        btnPrintLabel.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals(cnfSetting))
                    {
                        // The value is a character count, not an amount; 6 allows at most six
                        // characters in the MRP box. The key is maxMwpAllowed for wholesale and
                        // maxMrpAllowed otherwise.
                        txtMrp.MaxLength = int.Parse(res[1].ToString());
                    }
                    else if (res[0].ToString().Equals("maxQtyAllowed"))
                    {
                        // This is also a character count: 4 allows quantities up to four
                        // characters long.
                        txtQy.MaxLength = int.Parse(res[1].ToString());
                    }
                    else if (res[0].ToString().Equals("medicalStore"))
                    {
                        // The registry value can still be overridden later: hospital and pharmacy
                        // layouts force medicalStore on.
                        medicalStore = (res[1].ToString().Equals("1") ? true : false);
                    }
                    else if (res[0].ToString().Equals("mrp2NetRate"))
                    {
                        lblMrp.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("noStartIsBarcodeInNameSearch"))
                    {
                        // noStartIsBarcodeInNameSearch at "1" appends a hint to the part-number
                        // option text after the loop.
                        optPartNo.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("opticalShop"))
                    {
                        // opticalShop at "1" shows the eye findings tab outside hospital layouts,
                        // and it also selects DOCTOR as the employee designation.
                        tabEyeFindings.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("okButtonCaption"))
                    {
                        // A stored "Save" becomes "Save [F1]" here and "&Save [F1]" on the button
                        // after the loop.
                        btnAdd.Tag = res[1].ToString() + " [F1]";
                    }
                    else if (res[0].ToString().Equals("oldOnRateTypeChange"))
                    {
                        lblRateType.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("orderCaption"))
                    {
                        txtOrderCaption.Text = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("orderAdvReceived"))
                    {
                        // orderAdvReceived at "0" removes the advance labels. At "1", on a page
                        // whose spgType is 3, it relabels the cash box as advance received.
                        lblAdv0.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("paisaHas2DigitsOnly"))
                    {
                        // A value of "1" keeps amounts to two decimals, and any other value gives
                        // three. The decimal count passed as @pDc to every lookup procedure is
                        // derived from this format string.
                        fmtStr = (res[1].ToString().Equals("1") ? "{0:0.00}" : "{0:0.000}");
                    }
                    else if (res[0].ToString().Equals("partNoPadding"))
                    {
                        partNoPadding = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("paymentAlert"))
                    {
                        txtDmgTotal.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("PatientNoCaption"))
                    {
                        // A stored "Reg No" is kept as "Reg No;0". After the loop the split gives
                        // the label text "Reg No" and a Tag of "0".
                        lblPatientNo.Tag = res[1].ToString() + ";" + "0";
                    }
                    else if (res[0].ToString().Equals("PatientCaption"))
                    {
                        lblPatient.Text = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("phoneNoSearchInSales"))
                    {
                        btnSearchPrsn.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("printBankEstimate"))
                    {
                        chkBankBold.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("printCCWithItem"))
                    {
                        btnPdfPrintS.Tag = res[1].ToString() + ";0";
                    }
                    else if (res[0].ToString().Equals("printGatePass"))
                    {
                        // printGatePass at "1" shows the gate-pass panel beside chkAuto, but only
                        // while chkAuto is visible.
                        btnGpFull.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("printItemWise"))
                    {
                        // This is inverted: a stored "0" ticks optXtraName.
                        optXtraName.Checked = (res[1].ToString().Equals("0") ? true : false);
                    }
                    else if (res[0].ToString().Equals("printBillSupKOT"))
                    {
                        // This is inverted: a stored "0" ticks the bill-with-KOT option.
                        chkPrintBillSupKOT.Checked = (res[1].ToString().Equals("0") ? true : false);
                    }
                    else if (res[0].ToString().Equals("printVegToken"))
                    {
                        // printVegToken at "1" shows the token printing panel and moves the
                        // salesman combo into the customer-number cell.
                        tabTokenPrint.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("productListOnEnterkey"))
                    {
                        txtIc.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("productName"))
                    {
                        // productName captions the product label. With "[Esc to Close]" appended,
                        // it also heads the product list's name column.
                        lblIt.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("qtyDecimals"))
                    {
                        // A blank or non-numeric value makes int.Parse throw here, which ends the
                        // loop with the later rows unread.
                        qtyDecimals = int.Parse(res[1].ToString());
                    }
                    else if (res[0].ToString().ToLower().Equals("quotnrefno"))
                    {
                        quotnRefNo = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals(spName))
                    {
                        // spName is the rate-type key picked for this bill type. Its value sets
                        // the starting rate in cmbRate, where "0" stands for "H".
                        cmbRate.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("remarksInSales"))
                    {
                        // remarksInSales at "0" removes the transport and remarks fields from
                        // tabTop and collapses their rows.
                        lblRemarks.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("restaurent"))
                    {
                        // restaurent at "1" turns on the restaurant layout: parcel numbers, KOT
                        // printing, a read-only rate box and its own help text.
                        chkAuto2.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("saleEmpCaption"))
                    {
                        // saleEmpCaption captions the salesman label. After the loop, an asterisk
                        // is put in front of it when a salesman is required.
                        lblEmployee.Text = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("saleOnNoStock"))
                    {
                        saleOnNoStock = (res[1].ToString().Equals("1") ? true : false);
                    }
                    else if (res[0].ToString().ToLower().Equals("saleorderno"))
                    {
                        saleorderNo = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("saleOrder&DeliveryExact"))
                    {
                        // saleOrder&DeliveryExact at "1" makes the delivery number box read-only.
                        lblDeliveryNo.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("salePageDisplayPr"))
                    {
                        // This is inverted: a stored "0" turns displayPr on.
                        displayPr = (res[1].ToString().Equals("0") ? true : false);
                    }
                    else if (res[0].ToString().Equals("saleRateBelowLc"))
                    {
                        lblAm.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("salesAccId"))
                    {
                        // The sales and sales-return account ids are parked in the Tags of g1 and
                        // g2.
                        g1.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("saleSaveSeperate"))
                    {
                        txtStamped.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("salesManMust"))
                    {
                        // salesManMust is parked in the sale-date picker's Tag. Within this method
                        // its only effect is the asterisk before the salesman caption.
                        dtpSalesDate.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("salesReturnAccId"))
                    {
                        g2.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("salesReturnOnlyOnce"))
                    {
                        btnReturnAdd.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("salesRowCount"))
                    {
                        // int.Parse throws on a blank value, and a negative count throws too. A
                        // count of 0 leaves no row 0 for the cursor step at the end of the load.
                        g1.RowCount = int.Parse(res[1].ToString());
                    }
                    else if (res[0].ToString().Equals("seperateAddressLine"))
                    {
                        // seperateAddressLine is passed as the first flag to removeTabTopRows for
                        // normal and pharmacy layouts.
                        lblAddress.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("seperateWRBillNo"))
                    {
                        // seperateWRBillNo at "1" gives wholesale bills their own BillNoWs series
                        // instead of the shared billNo series.
                        seperateWRBillNo = (res[1].ToString().Equals("1") ? true : false);
                    }
                    else if (res[0].ToString().Equals("sGSTshare"))
                    {
                        sGSTshare = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("showBagInsale"))
                    {
                        txtBag.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("showBatchExpiredB4Month"))
                    {
                        // showBatchExpiredB4Month is the month count quoted in chkExpired's
                        // tooltip.
                        chkExpired.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("showBatchOnly"))
                    {
                        // showBatchOnly at "1" gives the batch list's expiry and maker columns
                        // zero width. Outside medical stores it also shows the zero-stock filter,
                        // already ticked.
                        lblBh.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("showBatchWithStock"))
                    {
                        // showBatchWithStock is the stock threshold quoted in chkZeroStock's
                        // tooltip.
                        txtBh.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("showCarrierInSale"))
                    {
                        // showCarrierInSale at "1" moves the carrier combo into the salesman cell
                        // when full customer details are on and no work site is shown.
                        cmbCarrier.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("showCustomerListOnLetter"))
                    {
                        showCustomerListOnLetter = (res[1].ToString().Equals("1") ? true : false);
                    }
                    else if (res[0].ToString().Equals("showCustOrderNo"))
                    {
                        // showCustOrderNo at "1" swaps the stamped box for the customer order
                        // number box and its link.
                        txtCustOrderNo.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("showDamageInSaleReturn"))
                    {
                        showDamage = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("serviceOnly"))
                    {
                        // serviceOnly at "1" turns "Sale" into "Service" in the three tax options.
                        serviceOnly = (res[1].ToString().Equals("1") ? true : false);
                    }
                    else if (res[0].ToString().Equals("slNoFollowsYear"))
                    {
                        entryNoSlPostion = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("showDiscountRateInSales"))
                        showDiscountRate = res[1].ToString();
                    else if (res[0].ToString().Equals("showDiscountSales"))
                    {
                        txtDc.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("showInArabic"))
                    {
                        // showInArabic is read back only through optArabic.Tag. When cess is
                        // hidden, "0" puts the product button into the cess cell.
                        optArabic.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("showMrpNearRateInSp"))
                    {
                        tabMiddle.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("showPartNo"))
                    {
                        txtCc.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("showSalePrintingTime"))
                    {
                        showPrintTime = (res[1].ToString().Equals("1") ? true : false);
                    }
                    else if (res[0].ToString().Equals("showWorkSiteInSale"))
                    {
                        // showWorkSiteInSale at "1" replaces the salesman combo with the work-site
                        // box. This happens only when full customer details or vehicle billing is
                        // on.
                        txtWorkSite.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("showCustXdiscount"))
                    {
                        txtCyl.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals(spField))
                    {
                        // spField is the stock key chosen for this bill type. Its value sets the
                        // stock indicator on bills other than quotations and orders.
                        stockAffected = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("suspenseAcId"))
                    {
                        lblCurrency.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("svcVehicleMgmnt"))
                    {
                        // svcVehicleMgmnt at "1" adds the vehicle lists to the second query and
                        // keeps the vehicle tab. At "0" that tab is removed.
                        cmbBtp.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("taxesFirm"))
                    {
                        taxesFirm = (res[1].ToString().Equals("1") ? true : false);
                    }
                    else if (res[0].ToString().Equals(spField2))
                    {
                        // spField2 holds a key only for estimates, quotations, orders and
                        // deliveries. For other bills this branch never matches, and
                        // taxParamsEstQtn keeps the value it had before the load.
                        taxParamsEstQtn = (res[1].ToString().Equals("1") ? true : false);
                    }
                    else if (res[0].ToString().Equals("todayDeliveryNo"))
                    {
                        txtDeliveryNo3.Text = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("todayParcelNo"))
                    {
                        txtParcelNo3.Text = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("todaySupplyNo"))
                    {
                        txtSupplyNo3.Text = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("todaySalesDay"))
                    {
                        // todaySalesDay and todayTokenNo go into the token boxes' Tags. They
                        // decide the starting token number once the date pickers are set.
                        txtTokenNo7.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("todayTokenNo"))
                    {
                        txtTokenNo72.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("tokenDateInDigit"))
                    {
                        chkTokenDateInDigit.Checked = res[1].ToString().Equals("1") ? true : false;
                    }
                    else if (res[0].ToString().Equals("tokenProdName"))
                    {
                        txtTokenProdName.Text = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("tokenProdPrice"))
                    {
                        txtTokenProdPrice.Text = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("topupCustDiscount"))
                    {
                        topupCustDiscount = (res[1].ToString().Equals("1") ? true : false);
                    }
                    else if (res[0].ToString().Equals(spName2))
                    {
                        // spName2 is empty for returns, so a quick-sale setting is stored only for
                        // sales and estimates.
                        btnQuickSale.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("updateMrpInSp"))
                    {
                        // The ";0" suffix guarantees a second field for the split that decides
                        // whether the MRP box is editable.
                        txtMrp.Tag = res[1].ToString() + ";" + "0";
                    }
                    else if (res[0].ToString().Equals("updateRateInSp"))
                    {
                        txtAm.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("waitCursoratBag"))
                    {
                        btnPlus.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("waitCursorAtBatch"))
                    {
                        waitCursorAtBatch = (res[1].ToString().Equals("1") ? true : false);
                    }
                    else if (res[0].ToString().Equals("waitCursor@DiscRs"))
                    {
                        txtFr.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("waitCursoratRate"))
                    {
                        lblRt.Tag = res[1].ToString() + ";" + "0";
                    }
                    else if (res[0].ToString().Equals("waitCursor@Discount"))
                    {
                        lblDc.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("weighingEnabled"))
                    {
                        // With the ";0" suffix, a one-character value yields a tag three
                        // characters long, which the QR code test at the end of the load reads by
                        // position.
                        optNameS.Tag = res[1].ToString() + ";" + "0";
                    }
                    else if (res[0].ToString().Equals("workSiteCaption"))
                    {
                        lblEmployee.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("wsale2ndCheck"))
                    {
                        // wsale2ndCheck at "1" asks for a typed confirmation before the bottom
                        // panel of a wholesale bill is enabled.
                        chkEnableAuto.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("xtraName2Visible"))
                    {
                        optXtraName.Enabled = (res[1].ToString().Equals("1") ? true : false);
                    }
                    else if (res[0].ToString().Equals("xtraProdNoCap"))
                    {
                        lblCyl.Text = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("xtraProdNoEnabled"))
                    {
                        // xtraProdNoEnabled is passed to alignControls as its first argument.
                        lblCyl.Tag = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("xtraProdNoShort"))
                    {
                        // After the loop, xtraProdNoShort is cleared when it reads "na" in any
                        // case.
                        xtraProdNoShort = res[1].ToString();
                    }
                    else if (res[0].ToString().Equals("xtraWidthNcursor"))
                    {
                        lblDmg.Tag = res[1].ToString();
                    }
                }
                // The reader must be closed before another command on DbModule.con executes.
                // Without MARS, SqlClient allows only one open reader per connection.
                res.Close();
                // 150 of 200 marks the end of the registry read.
                mainPgbar.Value = 150;

                lblCr.Tag = ConfigurationManager.AppSettings["dfQtyInPurchase"];
                txtRt.Tag = ConfigurationManager.AppSettings["estimateOnly"];
                // defaultPatientNo and productName must both be present, or ToString throws here.
                txtMrNo.Text = btnPatientSearch.Tag.ToString();
                lblIt.Text = lblIt.Tag.ToString();
                // The leading '&' makes the caption's first character the Alt-key mnemonic.
                btnAdd.Text = "&" + btnAdd.Tag.ToString();
                // This is a two-character code. The first character is "1" when cash sales are
                // rounded, and the second is "2" when customer sales are rounded; "0" means off in
                // either place. Both on gives "12"; customer rounding only gives "02".
                txtCustNo.Tag = cashSalesRounded ? "1" : "0";
                // salesRounded follows only the cash-sales flag. The customer-sales flag survives
                // only inside the two-character Tag code.
                salesRounded = cashSalesRounded;
                txtCustNo.Tag = txtCustNo.Tag + (customerSalesRounded ? "2" : "0");

                // The ";0" appended when the setting is read guarantees a second field. That
                // second field is always "0", so the stored updateMrpInSp value alone decides: "1"
                // leaves the MRP box editable.
                tagParts = txtMrp.Tag.ToString().Split(';');
                txtMrp.ReadOnly = (tagParts[0].Equals("1") || tagParts[1].Equals("1") ? false : true);
                // Quotations, orders and deliveries never post to the journal, whatever the
                // setting says. Here "odr" and "delivery" are matched case-sensitively.
                journalAffected = strBillType.ToLower().Contains("qtn") || strBillType.Contains("odr") || strBillType.Contains("delivery") ?
                    "0" : journalAffected;

                // varchar keeps the caption so that the required marker can be put in front of it.
                varchar = lblEmployee.Text;
                // The asterisk marks the salesman as required when salesManMust is "1".
                lblEmployee.Text = (dtpSalesDate.Tag.ToString().Equals("1") ? "* " : "") + varchar;

                // A buyerNameTyped of "0" restricts the buyer to the list; the default "1" also
                // allows typing.
                cmbSaleTo.DropDownStyle = (buyerNameTyped.Equals("0") ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown);
                // Like the other Tag reads after the loop, this one relies on its registry row. If
                // the key had no row and the designer left the Tag null, this throws and skips the
                // rest of the settings stage.
                txtDeliveryNo.ReadOnly = (lblDeliveryNo.Tag.ToString().Equals("1") ? true : false);
                // "na" in any case means no short name.
                xtraProdNoShort = xtraProdNoShort.ToLower().Equals("na") ? "" : xtraProdNoShort;
                // The member caption replaces the customer-number caption only when custmerMember
                // is "1". The MR-search and token layouts later overwrite it again.
                lblCustNo.Text = (lblLetter.Tag.ToString().Equals("1")) ? "Member No [eK]" : lblCustNo.Text;

                // The part-number option takes the catalogue code name as its caption, plus a hint
                // when noStartIsBarcodeInNameSearch is "1".
                optPartNo.Text = lblCc.Text + (optPartNo.Tag.ToString().Equals("1") ? " [Sw4DB/c]" : "");
                // The fields, in order, are: 0 order number editable, 1 remarks and delivery panel
                // shown, 2 chkAuto ("0" means ticked), 3 MR-number search, 4 full page ("1") or
                // half page.
                tagParts = chkEnableOrderNo.Tag.ToString().Split(';');
                if (tagParts[0].Equals("0"))
                {
                    txtOrderNo.ReadOnly = true;
                    chkEnableOrderNo.Checked = false;
                }
                if (tagParts[1].Equals("0"))
                {
                    tabRemarks.Visible = false;
                    chkShowDelivery.Checked = false;
                }
                chkAuto.Checked = (tagParts[2].Equals("0") ? true : false);
                chkMRsearch.Checked = (tagParts[3].Equals("1") ? true : false);
                // The fifth field chooses the page. tagParts is then reused for that page's
                // "pageSize;fixedLines" pair.
                if (tagParts[4].Equals("1"))
                {
                    optFull.Checked = true;
                    optHalf.Checked = false;
                    tagParts = optFull.Tag.ToString().Split(';');
                }
                else
                {
                    optFull.Checked = false;
                    optHalf.Checked = true;
                    tagParts = optHalf.Tag.ToString().Split(';');
                }
                // A page tag of "60;30" gives a page size of 60 and 30 fixed lines.
                txtBillPageSize.Text = tagParts[0];
                txtFixedLines.Text = tagParts[1];
                // lblPatientNo.Tag is replaced by its second field, so this split works only once
                // per load.
                tagParts = lblPatientNo.Tag.ToString().Split(';');
                lblPatientNo.Text = tagParts[0];
                lblPatientNo.Tag = tagParts[1];

                // The stock and cash-book indicators keep their designer text on quotations and
                // orders.
                if (!strBillType.ToLower().Contains("qtn") && !strBillType.ToLower().Contains("odr"))
                {
                    // A value of "1" shows Y, and any other value, including a blank, shows N.
                    // Deliveries reach this point and show N for the cash book, because
                    // journalAffected was forced to "0" for them.
                    lblStock03.Text = stockAffected.Equals("1") ? "Y" : "N";
                    lblCashBook03.Text = journalAffected.Equals("1") ? "Y" : "N";
                }
                // Returns switch off all three customer-discount modes. That hides txtDrc and
                // leaves the discount-option caption unchanged.
                if (strBillType.ToLower().Contains("returns"))
                {
                    commonDrInSales = directCustDisc2Mrp = topupCustDiscount = false;
                }
                // txtDrc is shown when any of the three customer-discount modes is on.
                txtDrc.Visible = commonDrInSales || directCustDisc2Mrp || topupCustDiscount ? true : false;
                // Rate types 1 to 5 are added in order and "H" follows, giving six choices.
                for (int rateNo = 1; rateNo <= 5; rateNo++)
                {
                    cmbRate.Items.Add(rateNo.ToString());
                }
                searchActive = true;
                cmbRate.Items.Add("H");
                // A stored "0" selects "H"; any other value is used as the text as it stands.
                // searchActive is true only while this text is set from code.
                cmbRate.Text = cmbRate.Tag.ToString().Equals("0") ? "H" : cmbRate.Tag.ToString();
                searchActive = false;
                // This records the starting rate type so a later change can be compared against
                // it.
                prevRateType = cmbRate.Text;
                // The unit list starts on R/Unit for every bill except wholesale.
                cmbUnit.Items.Add("R/Unit");
                cmbUnit.Items.Add("W/Unit");
                cmbUnit.SelectedIndex = 0;
                // Wholesale always bills per wholesale unit and locks the choice.
                if (strBillType.Contains("Ws"))
                {
                    cmbUnit.SelectedIndex = 1;
                    cmbUnit.Enabled = false;
                }
                // A qtyDecimals of 1 or less leaves qtyFmtStr unchanged. A value of 2 gives two
                // decimals, and any larger value gives three; for example, 5 gives "{0:0.000}".
                if (qtyDecimals > 1)
                {
                    qtyFmtStr = qtyDecimals == 2 ? "{0:0.00}" : "{0:0.000}";
                }
                // The placeholder is added before the 'bk' accounts arrive, so it is the first
                // item in cmbBank.
                cmbBank.Items.Add("-Select One-");
                cmbEmployee.Items.Add("-Select One-");
                cmbEmployee.Text = "-Select One-";
                // Service-only firms see "Service" in place of "Sale" in all three tax options.
                string saleOrService = !serviceOnly ? "Sale" : "Service";
                cmbInterState.Items.Add("Domestic " + saleOrService);
                cmbInterState.Items.Add("Inter State " + saleOrService);
                cmbInterState.Items.Add("Export " + saleOrService);
                cmbInterState.SelectedIndex = 0;
                // The expense boxes start disabled with a not-selected caption. A matching 'ex' or
                // 'ex2' row in the list query renames them and enables them again.
                lblAcName.Text = "-Not Selected- [Click Select A/c]";
                txtExpense.Enabled = false;
                lblAcName2.Text = "-Not Selected- [Click Select A/c]";
                txtExpense2.Enabled = false;
                // "CASH" is added before the customer query, which may remove it again.
                cmbSaleTo.Items.Add("CASH");

                cmdT.Parameters.Clear();
                // These ToString calls need each account key above to have had a registry row. A
                // null Tag throws and skips the rest of the settings stage.
                cmdT.Parameters.AddWithValue("@pExpenseId", txtExpense.Tag.ToString());
                cmdT.Parameters.AddWithValue("@pExpense2Id", txtExpense2.Tag.ToString());
                cmdT.Parameters.AddWithValue("@pDiscountId", txtLessRs.Tag.ToString());
                cmdT.Parameters.AddWithValue("@pBankChargesId", txtBankCharges.Tag.ToString());
                cmdT.Parameters.AddWithValue("@pBankCharges2Id", txtBankCharges2.Tag.ToString());
                // @pUserId serves the user-name row and all seven permission rows.
                cmdT.Parameters.AddWithValue("@pUserId", DbModule.loginUserId);
                cmdT.Parameters.AddWithValue("@pBankId", cmbBank.Tag.ToString());
                // Each SELECT tags its rows with a short ftype code that the loop below dispatches
                // on. A permission row ('pn' to 'pn7') appears only when the user holds that
                // permission. A permission name missing from permissionss gives no row. The
                // designation is one of two fixed literals: DOCTOR for hospital or optical setups,
                // SALESMAN otherwise.
                cmdT.CommandText = "select 'ex' 'ftype',account 'fentry' from accounts where accId=@pExpenseId" +
                   " UNION " +
                   "select 'ex2' 'ftype',account 'fentry' from accounts where accId=@pExpense2Id" +
                   " UNION " +
                   "select 'cd' 'ftype',account 'fentry' from accounts where accId=@pDiscountId" +
                   " UNION " +
                   "select 'bc' 'ftype',account 'fentry' from accounts where accId=@pBankChargesId" +
                   " UNION " +
                   "select 'bp' 'ftype',account 'fentry' from accounts where accId=@pBankCharges2Id" +
                   " UNION " +
                   "select 'pn' 'ftype','ok' 'fentry' from userPermissions where userId=@pUserId" +
                   "     and permissionId=(select permissionid from permissionss where permission='SALES EDIT AFTER PRINT') " +
                   " UNION " +
                   "select 'pn2' 'ftype','ok' 'fentry' from userPermissions where userId=@pUserId" +
                   "    and permissionId=(select permissionid from permissionss where permission='SALES-CHANGE RATE DISCOUNT') " +
                   " UNION " +
                   "select 'pn3' 'ftype','ok' 'fentry' from userPermissions where userId=@pUserId" +
                   "    and permissionId=(select permissionid from permissionss where permission='View Purchase Rate') " +
                   " UNION " +
                   "select 'pn4' 'ftype','ok' 'fentry' from userPermissions where userId=@pUserId" +
                   "    and permissionId=(select permissionid from permissionss where permission='Edit Party in Sales/Purchases Page') " +
                   " UNION " +
                   "select 'pn5' 'ftype','ok' 'fentry' from userPermissions where userId=@pUserId" +
                   "    and permissionId=(select permissionid from permissionss where permission='Sales Date Change') " +
                   " UNION " +
                   "select 'pn6' 'ftype','ok' 'fentry' from userPermissions where userId=@pUserId" +
                   "    and permissionId=(select permissionid from permissionss where permission='Same Day Edit Allowed') " +
                   " UNION " +
                   "select 'pn7' 'ftype','ok' 'fentry' from userPermissions where userId=@pUserId" +
                   "    and permissionId=(select permissionid from permissionss where permission='SALES EDIT & PRINT without SAVE') " +
                   " UNION " +
                   "select 'bk' 'ftype',account 'fentry' FROM accounts WHERE subHeadId in(select headId from heads where head in('CASH AT BANK') AND headType='U') " +
                   " UNION " +
                   "select 'cb' 'ftype',account 'fentry' from accounts where accId=@pBankId" +
                   " UNION " +
                   "select 'pm' 'ftype',paymentmode 'fentry' from paymentmodes     " +
                   " UNION " +
                   "select 'cr' 'ftype',carrier 'fentry' from carriers     " +
                   " UNION " +
                   "select 'co' 'ftype',careof 'fentry' from careofs     " +
                   " UNION " +
                   "select 'us' 'ftype',usar 'fentry' from users where userId=@pUserId" +
                   " UNION " +
                   "select 'cs' 'ftype',entryValue 'fentry' from companytable where fentry='cstNo' " +
                   " UNION " +
                   "select 'gs' 'ftype',entryValue 'fentry' from companytable where fentry='gstTinNo' " +
                   " UNION " +
                   "select 'cl' 'ftype',colour 'fentry' from colors " +
                   " UNION " +
                   "select 'na' 'ftype',entryValue 'fentry' from miselanias where entries='newArrival' " +
                   " UNION " +
                   "select 'ed' 'ftype', employee 'particulars' from employees where designationId=" +
                   "(select designationId from designations where designation='" +
                   (cmbEmployee.Tag.ToString().Equals("1") || tabEyeFindings.Tag.ToString().Equals("1") ? "DOCTOR" : "SALESMAN") + "')";

                // When custmerMember is "0", customers whose names start with the default letter
                // are listed and "CASH" is dropped. Any '*' is stripped before the prefix match,
                // so "A*" lists names beginning with "A".
                if (lblLetter.Tag.ToString().Equals("0"))
                {
                    // AddWithValue sends the letter as a string, so "A" becomes the pattern "A%".
                    // An empty letter becomes "%" and lists every C or B customer.
                    cmdT.Parameters.AddWithValue("@pLetter", txtLetter.Text.Replace("*", ""));
                    cmdT.CommandText = cmdT.CommandText +
                    " UNION " +
                    "select 'cu' 'ftype',customer 'fentry' from customers where csb in('C','B') and customer like @pLetter + '%'";
                    // CASH is dropped whenever the letter list is on. Hospital external and
                    // pharmacy bills add it back before selecting it.
                    cmbSaleTo.Items.Remove("CASH");
                }

                if (cmbBtp.Tag.ToString().Equals("1"))
                {
                    // Only the vehicle branch sends @pNationalityId, which limits the 'st' rows to
                    // one country.
                    cmdT.Parameters.AddWithValue("@pNationalityId", nationalityId);
                    // The 'bt' rows carry each billing type alone, and the 'br' rows carry
                    // "type;rate" for the same types.
                    cmdT.CommandText = cmdT.CommandText +
                    " UNION " +
                    "select 'bt' 'ftype',ftype 'fentry' from billingTypes     " +
                    " UNION " +
                    "select 'br' 'ftype',ftype+';'+convert(varchar,rate) 'fentry' from billingTypes     " +
                    " UNION " +
                    "select 'vh' 'ftype',jobCardNo 'fentry' from vehiclejobCards where svcTypeId=1 and statusId=46" +
                    " UNION " +
                    "select 'st' 'ftype',fstate 'fentry' from states where countryId=@pNationalityId" +
                    " UNION " +
                    "SELECT 'md' 'ftype',model 'fentry' from vehicleModels " +
                    " UNION " +
                    "SELECT 'ss2' 'ftype',fstatus 'fentry' from serviceStatus " +
                    " UNION " +
                    "SELECT 'ic' 'ftype',companyName 'fentry' from sponserCompanies " +
                    " UNION " +
                    "SELECT 'fc' 'ftype',companyName 'fentry' from financeCo " +
                     " UNION " +
                    "select 'en4' 'ftype', employeeNo 'fentry' from employees where employeeId in(" +
                     "select accId from users where userId in (select userId from userPermissions where permissionId=" +
                      "(select permissionid from permissionss where permission='VEHICLE FINAL CHECKING') and userid>1))";
                }
                // ORDER BY applies to the whole UNION. List rows therefore arrive sorted by ftype
                // and then by text, and combo items are added in that order.
                cmdT.CommandText = cmdT.CommandText + " ORDER BY ftype,fentry ";
                // UNION, not UNION ALL, drops duplicate rows, so two carriers, colours or payment
                // modes with the same text arrive once. UNION also takes its column names from the
                // first SELECT, so the 'ed' rows' 'particulars' alias is ignored and they are read
                // as fentry.
                res = cmdT.ExecuteReader();
                mainPgbar.Value = 150;
                // i starts at -1 so that the first 'br' row is stored at index 0.
                int i = -1;
                // Until now cmbBank.Tag held the bank account id used for the query parameter;
                // from here on it holds a display name. The placeholder stays when no account
                // matches that id, and it becomes cmbBank's text after the loop.
                cmbBank.Tag = "-Select One-";
                while (res.Read())
                {
                    // Rows with a NULL value are skipped, so the control they would fill keeps its
                    // earlier text.
                    if (res[1] != DBNull.Value)
                    {
                        // res[1] is the fentry column, holding the account or list text, and the
                        // ftype column picks the branch.
                        if (res["ftype"].ToString().Equals("ex"))
                        {
                            varchar = res[1].ToString();
                            toolTip1.SetToolTip(txtExpense, varchar);
                            lblExpense.Text = varchar + " [F7]";
                            lblAcName.Text = varchar;
                            lblAcName3.Text = varchar;
                            // An expense account found by id re-enables the box that was disabled
                            // just before the query.
                            txtExpense.Enabled = true;
                        }
                        else if (res["ftype"].ToString().Equals("ex2"))
                        {
                            varchar = res[1].ToString();
                            toolTip1.SetToolTip(txtExpense2, varchar);
                            lblExpense2.Text = varchar + " [F8]";
                            lblAcName2.Text = varchar;
                            lblAcName4.Text = varchar;
                            txtExpense2.Enabled = true;
                        }
                        else if (res["ftype"].ToString().Equals("cd"))
                        {
                            varchar = res[1].ToString();
                            toolTip1.SetToolTip(txtLessRs, varchar);
                            lblAcName03.Text = varchar;
                        }
                        else if (res["ftype"].ToString().Equals("bc"))
                        {
                            varchar = res[1].ToString();
                            toolTip1.SetToolTip(txtBankCharges, varchar);
                            lblAcName04.Text = varchar;
                        }
                        else if (res["ftype"].ToString().Equals("bp"))
                        {
                            varchar = res[1].ToString();
                            toolTip1.SetToolTip(txtBankCharges2, varchar);
                            lblAcName05.Text = varchar;
                        }
                        else if (res["ftype"].ToString().Equals("pn"))
                        {
                            // Each permission row only switches something on. A missing row leaves
                            // its flag or control as it was before the load.
                            salesEditAfterPrint = "Y";
                        }
                        else if (res["ftype"].ToString().Equals("pn3"))
                        {
                            viewPurchaseRate = true;
                        }
                        else if (res["ftype"].ToString().Equals("pn4"))
                        {
                            // The party-edit permission is parked in dtpReturnDate.Tag as "1".
                            dtpReturnDate.Tag = "1";
                        }
                        else if (res["ftype"].ToString().Equals("pn6"))
                        {
                            sameDayEditAllowed = "Y";
                        }
                        else if (res["ftype"].ToString().Equals("pn7"))
                        {
                            txtDmg.Tag = "Y";
                        }
                        else if (res["ftype"].ToString().Equals("pn2"))
                        {
                            // The rate-and-discount permission unlocks the rate, discount and
                            // credit/debit boxes for typing.
                            txtRt.ReadOnly = false;
                            txtDc.ReadOnly = false;
                            txtLessRs.ReadOnly = false;
                            txtLessRate.ReadOnly = false;
                            txtCr.ReadOnly = false;
                            txtDr.ReadOnly = false;
                        }
                        else if (res["ftype"].ToString().Equals("pn5"))
                        {
                            // The date-change permission enables both the sale date and the return
                            // date pickers.
                            dtpSalesDate.Enabled = true;
                            dtpReturnDate.Enabled = true;
                        }
                        else if (res["ftype"].ToString().Equals("pm"))
                        {
                            // Each payment mode fills the main combo and the two combos on the
                            // other tabs. After the loop, CHEQUE is taken out of the main one
                            // only.
                            cmbMode.Items.Add(res[1].ToString());
                            cmbMode4.Items.Add(res[1].ToString());
                            cmbMode42.Items.Add(res[1].ToString());
                        }
                        else if (res["ftype"].ToString().Equals("bk"))
                        {
                            // The bank accounts are those under the CASH AT BANK head with
                            // headType 'U'. They fill all three bank combos.
                            cmbBank.Items.Add(res[1].ToString());
                            cmbBank4.Items.Add(res[1].ToString());
                            cmbBank42.Items.Add(res[1].ToString());
                        }
                        else if (res["ftype"].ToString().Equals("cb"))
                        {
                            // The 'cb' row is the name of the account whose id came from
                            // bankAccId. It replaces the placeholder set before the loop.
                            cmbBank.Tag = res[1].ToString();
                        }
                        else if (res["ftype"].ToString().Equals("cr"))
                        {
                            cmbCarrier.Items.Add(res[1].ToString());
                        }
                        else if (res["ftype"].ToString().Equals("co"))
                        {
                            cmbCareOf.Items.Add(res[1].ToString());
                        }
                        else if (res["ftype"].ToString().Equals("ed"))
                        {
                            cmbEmployee.Items.Add(res[1].ToString());
                        }
                        else if (res["ftype"].ToString().Equals("cl"))
                        {
                            // These colours feed the autocomplete source given to txtCyl at the
                            // start of the load.
                            colorList.Add(res[1].ToString());
                        }
                        else if (res["ftype"].ToString().Equals("cu") && (strBillType.Contains("normalSales") || strBillType.Contains("normalReturns")))
                        {
                            // Customers starting with the letter are listed only for normal sales
                            // and returns. Other bill types receive the 'cu' rows but skip them.
                            cmbSaleTo.Items.Add(res[1].ToString());
                        }
                        else if (res["ftype"].ToString().Equals("us"))
                        {
                            currUser = res[1].ToString();
                        }
                        else if (res["ftype"].ToString().Equals("cs"))
                        {
                            cstNo = res[1].ToString();
                        }
                        else if (res["ftype"].ToString().Equals("gs"))
                        {
                            gstTinNo = res[1].ToString();
                        }
                        else if (res["ftype"].ToString().Equals("na"))
                        {
                            newArrival = res[1].ToString();
                        }
                        else if (res["ftype"].ToString().Equals("bt"))
                        {
                            cmbBtp.Items.Add(res[1].ToString());
                        }
                        else if (res["ftype"].ToString().Equals("br"))
                        {
                            // billingRates is filled from index 0 in query order, one "type;rate"
                            // string per row.
                            i++;
                            // Each 'br' row takes the next slot. billingRates must have room for
                            // every billing type, since a write past its end throws out of the
                            // loop.
                            billingRates[i] = res[1].ToString();
                        }
                        else if (res[0].ToString().Equals("md"))
                        {
                            // res[0] is the same ftype column as res["ftype"], so these branches
                            // test the same value as the ones above.
                            cmbModel.Items.Add(res[1].ToString());
                            cmbModel42.Items.Add(res[1].ToString());
                        }
                        else if (res[0].ToString().Equals("ss2"))
                        {
                            cmbStatus42.Items.Add(res[1].ToString());
                            cmbStatus43.Items.Add(res[1].ToString());
                        }
                        else if (res[0].ToString().Equals("ic"))
                        {
                            cmbInsCo42.Items.Add(res[1].ToString());
                        }
                        else if (res["ftype"].ToString().Equals("fc"))
                        {
                            cmbFinCo42.Items.Add(res[1].ToString());
                        }
                        else if (res[0].ToString().Equals("en4"))
                        {
                            cmbEmpNo42.Items.Add(res[1].ToString());
                        }
                    }
                }
                // Closing the reader frees the shared connection for the bundle and prescription
                // commands that follow.
                res.Close();
                // With its parameters cleared, cmdT can run the hotel guest query later without
                // leftovers.
                cmdT.Parameters.Clear();
                cmbBtp.Text = "Pybl";
                cmbStatus42.Text = "Vehicle In";
                // CASH becomes the current mode before CHEQUE is removed from the list.
                cmbMode.Text = "CASH";
                // CHEQUE is removed only from the main mode list; the two other mode lists keep
                // it.
                cmbMode.Items.Remove("CHEQUE");
                cmbBank.Text = cmbBank.Tag.ToString();
                cmbMode4.Text = "CASH";
                cmbMode42.Text = "CASH";
                // The bank combos on the other two tabs copy the main bank combo's text, here and
                // again just below.
                cmbBank4.Text = cmbBank.Text;
                cmbModel.Items.Add("-Select One-");
                cmbModel.Text = "-Select One-";
                cmbModel42.Items.Add("-Select One-");
                cmbModel42.Text = "-Select One-";
                cmbInsCo42.Items.Add("-Select One-");
                cmbInsCo42.Text = "-Select One-";
                cmbFinCo42.Items.Add("-Select One-");
                cmbFinCo42.Text = "-Select One-";
                cmbEmpNo42.Items.Add("-Select One-");
                cmbEmpNo42.Text = "-Select One-";
                cmbStatus43.Items.Add("-Select One-");
                // cmbStatus43 gets a placeholder item but starts on "Vehicle In".
                cmbStatus43.Text = "Vehicle In";
                // In a label's text, "&&" shows a single ampersand, because a lone '&' would mark
                // a mnemonic.
                lblBankCharges.Text = lblAcName04.Text + " && " + lblAcName05.Text;
                cmbBank42.Text = cmbBank.Text;
                // Returns lock the discount boxes, disable continuous printing and relabel the
                // cash field as money paid back.
                if (strBillType.ToLower().Contains("returns"))
                {
                    lblAcDescription2.Text = "Amount Paid Adjusted to the Buyer/Customer";
                    btnCancel.Enabled = false;
                    txtLessRate.ReadOnly = true;
                    txtLessRs.ReadOnly = true;
                    lblCurrency.Text = "Paid to Customer [in Cash]";
                    tabPage1.Text = @"  BILLING [Returns]  ";

                    mainPgbar.Value = 100;
                    chkPrint.Enabled = false;
                    lblRetunHelp.Visible = true;
                }
                // The alert period shown in the batch list help comes from expiryAlertDays.
                lvwBatchNos.Tag = "Help?  Red Indicates Batch Expiring in " + expiryAlertDays + " Days";
                lvwDetails.Tag = "Help?  Red Indicates Stock Reached Reorder Level of the Product";

                selectedSaleTo = "";
                mainPgbar.Value = 100;
                // Only the form's Tag is cut back to the part before the colon. strBillType keeps
                // the whole text, so every Contains test in this method also sees the suffix. For
                // example, a Tag of "normalSales:R105" leaves Tag as "normalSales" and
                // selectedSaleTo as "R105". That entry is then loaded as an existing bill instead
                // of being given a new number.
                if (splitBillType.Length > 1)
                {
                    this.Tag = splitBillType[0];
                    selectedSaleTo = splitBillType[1];
                }

                // The extra customer fields are hidden unless full customer details or vehicle
                // billing is on. Hospital internal bills hide them in every case.
                if ((!customerFull && cmbBtp.Tag.ToString().Equals("0")) || strBillType.Contains("hosIntSales") || strBillType.Contains("hosIntReturns"))
                {
                    lblMobile.Visible = false;
                    lblEmployee.Visible = false;
                    lblVehicleNo.Visible = false;
                    lblDeliveryNo.Visible = false;
                    lblTin.Visible = false;
                    lblDoctor.Visible = false;
                    cmbCareOf.Visible = false;
                    cmbEmployee.Visible = false;
                    txtVehicleNo.Visible = false;
                    txtDeliveryNo.Visible = false;
                    txtMobile.Visible = false;
                }
                else if (cmbBtp.Tag.ToString().Equals("1"))
                {
                    // Vehicle billing relabels three captions and puts the model combo in the
                    // care-of cell at column 6, row 4, spanning three columns.
                    lblEmployee.Text = "Sales By";
                    lblVehicleNo.Text = "Vehicle Rc No";
                    lblDoctor.Text = "Vehicle Model";

                    cmbCareOf.Visible = false;
                    tabTop.Controls.Remove(cmbCareOf);
                    tabTop.Controls.Add(cmbModel, 6, 4);
                    tabTop.SetColumnSpan(cmbModel, 3);
                    cmbModel.Visible = true;
                }

                // When remarksInSales is "0", the transport and remarks fields are removed and
                // tabTop rows 5 to 7 collapse to zero height. tabMiddle's rows then take 7 + 7 +
                // 80 + 6 = 100 percent.
                if (lblRemarks.Tag.ToString().Equals("0"))
                {
                    lblCarrier.Visible = false;
                    tabTop.Controls.Remove(lblCarrier);
                    tabTop.Controls.Remove(cmbCarrier);
                    lblEwayNo.Visible = false;
                    txtEwayNo.Visible = false;
                    tabTop.Controls.Remove(lblEwayNo);
                    tabTop.Controls.Remove(txtEwayNo);
                    lblDestination.Visible = false;
                    txtDestination.Visible = false;
                    tabTop.Controls.Remove(lblDestination);
                    tabTop.Controls.Remove(txtDestination);
                    lblLRNo.Visible = false;
                    txtLRNo.Visible = false;
                    tabTop.Controls.Remove(lblLRNo);
                    tabTop.Controls.Remove(txtLRNo);
                    lblWeighPlace.Visible = false;
                    txtWeighPlace.Visible = false;
                    tabTop.Controls.Remove(lblWeighPlace);
                    tabTop.Controls.Remove(txtWeighPlace);
                    lblRemarks.Visible = false;
                    txtRemarks.Visible = false;
                    tabTop.Controls.Remove(lblRemarks);
                    tabTop.Controls.Remove(txtRemarks);
                    // An absolute height of zero removes the rows' space but keeps their indexes,
                    // so the row numbers of the rows below stay valid.
                    tabTop.RowStyles[5].SizeType = SizeType.Absolute;
                    tabTop.RowStyles[5].Height = 0;
                    tabTop.RowStyles[6].SizeType = SizeType.Absolute;
                    tabTop.RowStyles[6].Height = 0;
                    tabTop.RowStyles[7].SizeType = SizeType.Absolute;
                    tabTop.RowStyles[7].Height = 0;

                    tabMiddle.RowStyles[0].SizeType = SizeType.Percent;
                    tabMiddle.RowStyles[0].Height = 7;
                    tabMiddle.RowStyles[1].SizeType = SizeType.Percent;
                    tabMiddle.RowStyles[1].Height = 7;
                    tabMiddle.RowStyles[2].SizeType = SizeType.Percent;
                    tabMiddle.RowStyles[2].Height = 80;
                    tabMiddle.RowStyles[3].SizeType = SizeType.Percent;
                    tabMiddle.RowStyles[3].Height = 6;

                    // With the top section shorter, tabMain's first two rows take 20 and 59
                    // percent.
                    tabMain.RowStyles[0].SizeType = SizeType.Percent;
                    tabMain.RowStyles[0].Height = 20;
                    tabMain.RowStyles[1].SizeType = SizeType.Percent;
                    tabMain.RowStyles[1].Height = 59;
                }

                // The carrier combo stays visible unless remarksInSales is "0". A later layout may
                // also move it into the salesman cell.
                cmbCarrier.Visible = (!lblRemarks.Tag.ToString().Equals("0") ? true : false);
                // With saleSaveSeperate at "1" the caption is kept; otherwise it reads "State
                // Code". Customer-order mode below overrides both.
                lblStamped.Text = txtStamped.Tag.ToString().Equals("1") ? lblStamped.Text : "State Code";
                if (txtCustOrderNo.Tag.ToString().Equals("1"))
                {
                    // Customer-order mode relabels the stamped caption and places the order number
                    // box and its link at columns 9 and 10 of row 2.
                    lblStamped.Text = "Customer Order No";
                    tabTop.Controls.Remove(txtStamped);
                    tabTop.Controls.Add(txtCustOrderNo, 9, 2);
                    tabTop.Controls.Add(lnkCustOrderNo, 10, 2);
                }
                // "normal" and "hotel" are matched case-sensitively here.
                if (strBillType.Contains("normal") || strBillType.Contains("hotel"))
                {
                    // Normal and hotel bills show the order number row with its button and date.
                    lblOrderNo.Visible = true;
                    txtOrderNo.Visible = true;
                    btnOrderNo.Visible = true;
                    lblOrderDate.Visible = true;
                    // Bills converted from an estimate show the estimate reference in blue.
                    if (strBillType.Contains("E2RB") || strBillType.Contains("E2WB"))
                    {
                        lblOrderNo.Text = "ESTIMATE No";
                        lblOrderNo.ForeColor = Color.Blue;
                    }
                    else if (strBillType.Contains("odr"))
                    {
                        // Order bills of the normal or hotel type label the field "Estimate No" in
                        // the default colour.
                        lblOrderNo.Text = "Estimate No";
                    }
                    // With full customer details or vehicle billing on, the TIN box shows when
                    // taxesFirm or vehicle billing is on, and the salesman cell can hold the work
                    // site or the carrier.
                    if (customerFull || cmbBtp.Tag.ToString().Equals("1"))
                    {
                        if (taxesFirm || cmbBtp.Tag.ToString().Equals("1"))
                        {
                            lblTin.Visible = true;
                            txtTin.Visible = true;
                        }

                        // The work site takes precedence over the carrier when both settings are
                        // "1".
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
                        else if (cmbCarrier.Tag.ToString().Equals("1"))
                        {
                            lblEmployee.Text = lblEmployee.Tag.ToString();
                            cmbEmployee.Visible = false;
                            tabTop.Controls.Remove(cmbEmployee);
                            tabTop.Controls.Add(cmbCarrier, 9, 4);
                            tabTop.SetColumnSpan(cmbCarrier, 2);
                            cmbCarrier.Visible = true;
                            cmbCarrier.Dock = DockStyle.Fill;
                        }
                    }
                    else
                    {
                        // Without full details, removeTabTopRows drops rows from tabTop and the
                        // detail captions are hidden.
                        removeTabTopRows(lblAddress.Tag.ToString().Equals("1") ? true : false, customerFull);
                        lblVehicleNo.Visible = false;
                        lblDeliveryNo.Visible = false;
                        lblMobile.Visible = false;
                        lblTin.Visible = false;
                        lblDoctor.Visible = false;
                        lblEmployee.Visible = false;
                    }
                    // These help texts apply only outside restaurant mode; restaurant mode sets
                    // its own help text further down.
                    if (!chkAuto2.Tag.ToString().Equals("1"))
                    {
                        lblHelp.Text = "Next S# Selected, when Qty,Rate,Batch filled.  To Move Down Click @Code Column in the desired S# [Note: If NetRate " +
                                       "exceeds MRP, then Wrong Calculation/Print will occur. See Bill Design3, to bypass MRP]";
                        lblHover.Text = "Type Code of Items [A/B] under Code && press Enter Key. Select Item by moving Arrow Key Up/Down [Cash Bill to Regd Customer?" +
                                            " Tick (Print Cash Bill on Full Bill Payment by Customer) in B/Design1 && Receive Exact Amount]";
                    }
                }
                else if (strBillType.Contains("hosInt"))
                {
                    // Hospital internal bills remove the vehicle, delivery, phone, TIN and doctor
                    // fields from tabTop altogether.
                    lblVehicleNo.Visible = false;
                    lblDeliveryNo.Visible = false;
                    lblPhone.Visible = false;
                    lblTin.Visible = false;
                    lblDoctor.Visible = false;
                    txtVehicleNo.Visible = false;
                    txtDeliveryNo.Visible = false;
                    txtPhone.Visible = false;
                    txtTin.Visible = false;
                    cmbCareOf.Visible = false;
                    tabTop.Controls.Remove(lblVehicleNo);
                    tabTop.Controls.Remove(lblDeliveryNo);
                    tabTop.Controls.Remove(lblPhone);
                    tabTop.Controls.Remove(lblTin);
                    tabTop.Controls.Remove(lblDoctor);
                    tabTop.Controls.Remove(txtVehicleNo);
                    tabTop.Controls.Remove(txtDeliveryNo);
                    tabTop.Controls.Remove(txtPhone);
                    tabTop.Controls.Remove(txtTin);
                    tabTop.Controls.Remove(cmbCareOf);
                    // false is passed as the address flag whatever seperateAddressLine says.
                    removeTabTopRows(false, customerFull);

                    if (!strBillType.Contains("Returns"))
                    {
                        // For hospital internal sales the doctor's name is picked from
                        // cmbEmployee. It takes the buyer cell at column 3, row 1, across four
                        // columns.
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
                        // Hospital internal returns ask for the sale bill number instead, with the
                        // patient number label at column 5, row 0.
                        lblSaleTo.Text = "Sale Bill No";
                        lblSaleTo.Tag = lblSaleTo.Text;
                        tabTop.Controls.Remove(txtLetter);
                        tabTop.Controls.Remove(cmbSaleTo);
                        tabTop.SetCellPosition(lblSaleTo, new TableLayoutPanelCellPosition(3, 0));
                        tabTop.SetColumnSpan(lblSaleTo, 2);
                        tabTop.Controls.Add(lblPatientNo, 5, 0);
                        tabTop.SetColumnSpan(lblPatientNo, 2);
                        lblPatientNo.Visible = true;
                        lblPatientNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    }
                    lblGender.Visible = true;
                    lblDob.Visible = true;
                    lblGender.Text = "Sex:";
                    lblDob.Text = "Age:";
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
                    // lblPatient0 fills the top-left block, three columns wide and two rows high.
                    tabTop.Controls.Add(lblPatient0, 0, 0);
                    tabTop.SetColumnSpan(lblPatient0, 3);
                    tabTop.SetRowSpan(lblPatient0, 2);
                    lblPatient0.Dock = DockStyle.Fill;
                    lblPatient0.Visible = true;
                    if (strBillType.Contains("Returns"))
                    {
                        // Returns set columns 3 to 6 to 10, 9, 10 and 9 percent. The MR number box
                        // and the patient search button then go into columns 5 and 6 of row 1.
                        tabTop.ColumnStyles[3].SizeType = SizeType.Percent;
                        tabTop.ColumnStyles[3].Width = 10;
                        tabTop.ColumnStyles[4].SizeType = SizeType.Percent;
                        tabTop.ColumnStyles[4].Width = 9;
                        tabTop.ColumnStyles[5].SizeType = SizeType.Percent;
                        tabTop.ColumnStyles[5].Width = 10;
                        tabTop.ColumnStyles[6].SizeType = SizeType.Percent;
                        tabTop.ColumnStyles[6].Width = 9;
                        tabTop.Controls.Add(txtMrNo, 5, 1);
                        txtMrNo.Visible = true;
                        tabTop.Controls.Add(btnPatientSearch, 6, 1);
                        btnPatientSearch.Visible = true;
                    }
                    lblExpense.Text = "Insurance";
                    // Hospital layouts force medicalStore on whatever the registry says. That
                    // keeps the expiry and zero-stock filters on screen.
                    medicalStore = true;
                    lblDoctor.Text = "*Name of Doctor";
                }
                else if (strBillType.Contains("hosExtSales") || strBillType.Contains("hosExtReturns") || strBillType.Contains("pharma"))
                {
                    // Hospital external and pharmacy bills drop txtDrc and give the buyer field
                    // the patient caption.
                    tabTop.Controls.Remove(txtDrc);
                    lblSaleTo.Text = "Patient/Customer Name";
                    lblSaleTo.Tag = lblSaleTo.Text;
                    removeTabTopRows(lblAddress.Tag.ToString().Equals("1") ? true : false, customerFull);

                    if (!strBillType.Contains("Returns"))
                    {
                        tabTop.Controls.Remove(txtOrderNo);
                        tabTop.Controls.Remove(btnOrderNo);

                        // DropDown lets a doctor's name be typed as well as picked. The combo
                        // takes column 0, row 1, spanning two columns.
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
                    // Without MR search, the patient name takes over the customer-number and
                    // letter cells and spans five columns.
                    if (strBillType.Contains("hosExt") && !chkMRsearch.Checked)
                    {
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
                    lblOrderNo.Visible = true;
                    txtDrc.Visible = false;
                    // External hospital and pharmacy bills also force medicalStore on.
                    medicalStore = true;
                }

                btnReturnRemove.Enabled = false;
                btnRemove.Enabled = false;
                btnCancel.Enabled = false;
                // MR search uses the customer-number box for MR or mobile numbers and widens it
                // over the letter cell.
                if (chkMRsearch.Checked)
                {
                    lblLetter.Visible = false;
                    txtLetter.Visible = false;
                    tabTop.Controls.Remove(lblLetter);
                    tabTop.SetColumnSpan(lblCustNo, 2);
                    tabTop.SetColumnSpan(txtCustNo, 2);
                    lblCustNo.Text = "MR No/Mob No [Press eK]";
                }

                try
                {
                    // The placeholders are added after the carriers and care-ofs loaded by the
                    // list query, so each is the last item in its list.
                    cmbCarrier.Items.Add("-Select One-");
                    cmbCarrier.Text = "-Select One-";
                    cmbCareOf.Items.Add("-Select One-");
                    cmbCareOf.Text = "-Select One-";
                    // Bundles are listed only for normal sales with bundleSales on, and the
                    // placeholder goes in last.
                    if (strBillType.Contains("normalSales"))
                    {
                        if (bundleSales)
                        {
                            // select_bundles_all takes no parameters, so cmdR's list is cleared
                            // before it runs.
                            cmdR.CommandText = "select_bundles_all";
                            cmdR.Parameters.Clear();
                            res = cmdR.ExecuteReader();
                            while (res.Read())
                            {
                                cmbBundle.Items.Add(res["bundle"].ToString());
                            }
                            res.Close();
                            cmbBundle.Items.Add("-Select One-");
                            cmbBundle.Text = "-Select One-";
                        }
                    }
                    if (strBillType.Contains("normalSales") || strBillType.Contains("normalReturns"))
                    {
                        cmbSaleTo.Text = "CASH";
                        cmbSaleTo.Tag = "1";
                    }
                    else if (strBillType.Contains("hosExtSales") || strBillType.Contains("hosExtReturns") || strBillType.Contains("pharma"))
                    {
                        cmbSaleTo.Items.Add("CASH");
                        cmbSaleTo.Text = "CASH";
                        cmbSaleTo.Tag = "1";
                    }
                    // When a sale reference followed the colon in the Tag, that entry is loaded at
                    // once instead of a new number being prepared.
                    if (!selectedSaleTo.Equals(""))
                    {
                        txtEntryNo.Text = selectedSaleTo;
                        // The entry handler is called directly, with this load's own sender and
                        // arguments.
                        btnEntryNo_Click(sender, e);
                    }
                    else if (strBillType.ToLower().Contains("sales") && !strBillType.ToLower().Contains("returns"))
                    {
                        // Sales other than returns show the entry-number controls, and the number
                        // is taken from the series that fits the bill type.
                        lblEntryNo.Visible = true;
                        txtEntryNo.Visible = true;
                        chkAuto.Visible = true;
                        btnEntryNo.Visible = true;
                        btnEntryNo.Dock = DockStyle.Fill;
                        if (strBillType.Contains("Estimate") || strBillType.Contains("odr"))
                        {
                            // Each series string arrives as "entryValue;slNoStartAt" from the
                            // locations table.
                            txtEntryNo.Text = DbModule.getEntryNoWithSlNoPosition(strBillType.Contains("Estimate") ? estimateNo : saleorderNo);
                            lblEntryNo.Text = strBillType.Contains("Estimate") ? "Ref No" : "Order No";
                        }
                        else if (strBillType.Contains("qtn") || strBillType.Contains("delivery"))
                        {
                            txtEntryNo.Text = DbModule.getEntryNoWithSlNoPosition(strBillType.Contains("qtn") ? quotnRefNo : deliveryNo);
                            lblEntryNo.Text = strBillType.Contains("qtn") ? "Qtn No" : "Delivery No";
                            // Quotation and delivery screens reuse the delivery label as a status
                            // caption.
                            lblDeliveryNo.Text = "Delivery Status";
                        }
                        else
                        {
                            if (!strBillType.Contains("Ws"))
                            {
                                txtEntryNo.Text = DbModule.getEntryNoWithSlNoPosition(billNo);
                            }
                            else if (strBillType.Contains("Ws"))
                            {
                                // Wholesale shares the retail series unless seperateWRBillNo is
                                // on.
                                txtEntryNo.Text = DbModule.getEntryNoWithSlNoPosition(!seperateWRBillNo ? billNo : billNoWs);
                            }
                        }
                    }
                    else
                    {
                        // This branch is reached by any bill type whose lowered text lacks "sales"
                        // or contains "returns". It moves the entry number to the top row, where
                        // the bill being returned is typed.
                        lblOrderNo.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point);
                        // "Sale" is matched case-sensitively here.
                        lblOrderNo.Text = (strBillType.Contains("Sale") ? "Sale/Bill" : "Estimate") + " No";

                        lblOrderNo.ForeColor = Color.Red;
                        lblOrderNo.Visible = true;
                        txtOrderNo.Visible = false;
                        tabTop.Controls.Remove(txtOrderNo);
                        // txtEntryNo takes the order-number cell at column 0, row 1, and
                        // btnEntryNo moves from the bottom panel to the cell beside it.
                        tabTop.Controls.Add(txtEntryNo, 0, 1);
                        txtEntryNo.Visible = true;
                        btnOrderNo.Visible = false;
                        tabTop.Controls.Remove(btnOrderNo);
                        tabBottom.Controls.Remove(btnEntryNo);
                        tabTop.Controls.Add(btnEntryNo, 1, 1);
                        btnEntryNo.Visible = true;
                        toolTip1.SetToolTip(btnEntryNo, "Type Inv#/Bill# and Click here..");
                        lblDate.Text = "Return Date";
                        // The sale date picker is hidden here. Return bills show the return date
                        // picker in its place.
                        dtpSalesDate.Visible = false;
                        txtEntryNo.BackColor = Color.Cornsilk;
                        txtOrderNo.Visible = false;
                        lblOrderNo.Visible = true;
                        btnOrderNo.Visible = false;
                        txtRetEntryNo.Visible = true;
                        // The return's own number box sits at column 0, row 1 of tabBottom, with
                        // its reference button beside it.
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
                        // The return add and remove buttons take the cells of the normal add and
                        // remove buttons, which are removed.
                        tabBottom.Controls.Add(btnReturnAdd, 0, 3);
                        btnReturnAdd.Dock = DockStyle.Fill;
                        btnRemove.Visible = false;
                        tabBottom.Controls.Remove(btnRemove);
                        btnReturnRemove.Visible = true;
                        tabBottom.Controls.Add(btnReturnRemove, 3, 3);
                        btnReturnRemove.Dock = DockStyle.Fill;
                        chkAuto.Visible = false;
                        tabBottom.Controls.Remove(chkAuto);
                        // chkReturnAuto replaces chkAuto at column 2, row 1, across two columns.
                        chkReturnAuto.Visible = true;
                        tabBottom.Controls.Add(chkReturnAuto, 2, 1);
                        chkReturnAuto.Dock = DockStyle.Fill;
                        tabBottom.SetColumnSpan(chkReturnAuto, 2);
                        txtRetEntryNo.Visible = true;
                        btnReturnRefNo.Visible = true;
                        // Estimate returns use the "rtnEstimateNo" series; all other returns use
                        // the credit-note series.
                        if (strBillType.Contains("Estimate"))
                            txtRetEntryNo.Text = DbModule.getEntryNoWithSlNoPosition("rtnEstimateNo", DbModule.loginLocationId);
                        else
                            txtRetEntryNo.Text = DbModule.getEntryNoWithSlNoPosition("creditNoteNo", DbModule.loginLocationId);
                        if (strBillType.Contains("Returns"))
                        {
                            dtpReturnDate.Visible = true;
                            lblEntryNo.Text = "Ref No";
                            txtRetEntryNo.Visible = true;
                            cmbCareOf.Visible = false;
                            lblEntryNo.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point);
                        }
                    }

                    if (strBillType.Contains("hosIntSales") || strBillType.Contains("hosIntReturns"))
                    {
                        // Only hospital internal bills read cashCounterInPharma. A missing key
                        // throws here and skips the rest of this inner try, including the tab and
                        // timer steps.
                        cashCounterInPharma =
                            ConfigurationManager.AppSettings["cashCounterInPharma"].ToString();
                        tabControl1.TabPages.Remove(tabPage8);
                    }
                    // cmbCareOf.Tag held the raw careOfCode series from the locations table and is
                    // converted here in the same way as the other entry numbers.
                    cmbCareOf.Tag = DbModule.getEntryNoWithSlNoPosition(cmbCareOf.Tag.ToString());
                    if (cmbBtp.Tag.ToString().Equals("0"))
                    {
                        // The vehicle tab is removed when svcVehicleMgmnt is "0".
                        tabControl1.TabPages.Remove(tabPage42);
                    }
                    // cashCounterInPharma is read above only for hospital internal bills. "0"
                    // removes the cash-counter tab; any other value prepares its receipt number.
                    if (cashCounterInPharma.Equals("0"))
                    {
                        tabControl1.TabPages.Remove(tabPage9);
                    }
                    else
                    {
                        // The cash-counter receipt number comes from this location's receiptNo
                        // series.
                        txtEntryNo8.Text = DbModule.getEntryNoWithSlNoPosition("receiptNo", DbModule.loginLocationId);
                    }
                    // A setting of "0" turns off the patient-list refresh, and it only applies to
                    // hospital internal sales.
                    if (!refreshPatientListMints.Equals("0") && strBillType.Contains("hosIntSales"))
                    {
                        // A blank setting defaults to 10 minutes.
                        refreshPatientListMints = refreshPatientListMints.Equals("") ? "10" : refreshPatientListMints;
                        // Timer intervals are in milliseconds: 10 minutes gives 600,000 and 15
                        // gives 900,000. A non-numeric setting throws and jumps to the inner
                        // catch, which leaves the timer off.
                        timer1.Interval = int.Parse(refreshPatientListMints) * 60 * 1000;
                        timer1.Enabled = true;
                    }
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
                // An error in the middle of a loop can leave the reader open. Closing it here
                // keeps DbModule.con usable for the commands in later stages.
                if (res != null && !res.IsClosed)
                {
                    res.Close();
                }
            }

            // This stage sets the dates, token numbers, grids, lookup commands and print buttons.
            // An error skips the rest of it.
            try
            {
                // Assigning Text parses the long date string, so each picker starts at
                // CModule.systemDate rather than the machine clock.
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
                // Tokens carry on from today's last number only when the stored sales day equals
                // today's short date string. The first ten characters of the short date (all of
                // it when shorter) are compared.
                string shortDate = CModule.systemDate.ToShortDateString();
                if (shortDate.Substring(0, Math.Min(10, shortDate.Length)).Equals(txtTokenNo7.Tag.ToString()))
                {
                    // When the day matches, tokens continue from the stored last number, so 120
                    // gives 121. Otherwise txtTokenNo7 keeps its designer text, which the next
                    // line must still parse as an integer.
                    txtTokenNo7.Text = (int.Parse(txtTokenNo72.Tag.ToString()) + 1).ToString();
                }
                // Each token range covers fifty numbers: a start of 121 ends at 170.
                txtTokenNo72.Text = (int.Parse(txtTokenNo7.Text.ToString()) + 49).ToString();
                // Restaurant and label modes hide the stock and landed-cost labels.
                if (chkAuto2.Tag.ToString().Equals("1") || btnPrintLabel.Tag.ToString().Equals("1"))
                {
                    lblStock.Visible = false;
                    lblLc.Visible = false;
                }
                // Outside hospital layouts, opticalShop at "1" shows the eye findings and renames
                // tabPage6.
                if (!strBillType.Contains("hos") && tabEyeFindings.Tag.ToString().Equals("1"))
                {
                    tabEyeFindings.Visible = true;
                    tabPage6.Text = "Vision [OD/OS]";
                }
                // The slashes in the short date become hyphens in the caption.
                chkTokenDateInDigit.Text = "Print Date as " + CModule.systemDate.ToShortDateString().Replace("/", "-");

                // Each control reads the setting key written beside it. A missing key throws on
                // first use and skips only the remaining reads inside this try.
                try
                {
                    varchar = ConfigurationManager.AppSettings["purReportFrom"];
                    // chk2Printers is read again when the print buttons are chosen, where it can
                    // add a Windows print button.
                    chk2Printers.Checked = varchar.Equals("1") ? true : false;
                    txtColumResolutionOffset.Text = ConfigurationManager.AppSettings["columResnOffsetSale"];
                    txtColumResolutionOffset2.Text = ConfigurationManager.AppSettings["columResnOffsetSale2"];
                    txtNameOffset.Text = ConfigurationManager.AppSettings["columResnOffsetSaleProd"];
                    txtRateOffset.Text = ConfigurationManager.AppSettings["columResnOffsetSaleRate"];
                    txtCodeOffset.Text = ConfigurationManager.AppSettings["columResnOffsetSaleCode"];
                    txtBatchOffset.Text = ConfigurationManager.AppSettings["prescriptionReportFrom"];

                    varchar = ConfigurationManager.AppSettings["ledgerReportTo"];
                    // "A", "B" and "E" select Arabic, both or English; any other value leaves the
                    // options unchanged.
                    if (varchar.Equals("A"))
                    {
                        optArabic.Checked = true;
                    }
                    else if (varchar.Equals("B"))
                    {
                        optBoth.Checked = true;
                    }
                    else if (varchar.Equals("E"))
                    {
                        optEnglish.Checked = true;
                    }

                    varchar = ConfigurationManager.AppSettings["salesReportFrom"];
                    // salesReportFrom drives the second set of language options, with the same
                    // three letters.
                    if (varchar.Equals("A"))
                    {
                        optArabic2.Checked = true;
                    }
                    else if (varchar.Equals("B"))
                    {
                        optBoth2.Checked = true;
                    }
                    else if (varchar.Equals("E"))
                    {
                        optEnglish2.Checked = true;
                    }

                    varchar = ConfigurationManager.AppSettings["transactionSummaryFrom"];
                    // This third set has no B option, so only A and E change it.
                    if (varchar.Equals("A"))
                    {
                        optArabic3.Checked = true;
                    }
                    else if (varchar.Equals("E"))
                    {
                        optEnglish3.Checked = true;
                    }

                    varchar = ConfigurationManager.AppSettings["surgeryReportTo"];
                    chkWinPreview.Checked = varchar.Equals("1") ? true : false;
                    varchar = ConfigurationManager.AppSettings["purReportTo"];

                    chkPrintNonBagTotal.Checked = varchar.Equals("1") ? true : false;
                    varchar = ConfigurationManager.AppSettings["showCstNo"];
                    chkType0b4Dot.Checked = varchar.Equals("1") ? true : false;
                }
                catch (Exception)
                {
                }

                // Index uph is the last column of g1. g2 mirrors g1's column count so that its
                // header cells line up under g1.
                g1.ColumnCount = uph + 1;
                g2.ColumnCount = g1.ColumnCount;
                // A missing showLCostInSp leaves showLCost null. It is then passed to
                // alignControls, and the L/Cost column step calls Equals on it.
                string showLCost = ConfigurationManager.AppSettings["showLCostInSp"];

                string pageType = getPageType();

                // The layout flags go to alignControls before g1's captions, alignments and
                // colours are set below.
                alignControls(lblCyl.Tag.ToString(), showDiscountRate, showDamage, showLCost, viewPurchaseRate);

                g1.Columns[ut].HeaderText = "Unit";
                g1.Columns[skh].HeaderText = "Stock";
                // Returns, orderAdvReceived at "0" and an spgType above 1 all remove the advance
                // labels. The discount label and box then take two columns each.
                if (strBillType.Contains("Returns") || lblAdv0.Tag.ToString().Equals("0") || spgType > 1)
                {
                    tabBottom.Controls.Remove(lblAdv0);
                    lblAdv0.Visible = false;
                    tabBottom.Controls.Remove(lblAdv);
                    lblAdv.Visible = false;
                    tabBottom.SetColumnSpan(lblLessRs, 2);
                    tabBottom.SetColumnSpan(txtLessRs, 2);
                }
                if (lblAdv0.Tag.ToString().Equals("1") && spgType == 3)
                {
                    lblCurrency.Text = "Advance Received [F9]";
                }
                if (medicalStore)
                {
                    if (!strBillType.Contains("hosInt"))
                    {
                        // Outside hospital internal bills, the default external doctor's name
                        // fills the care-of combo. "NA" in any case leaves it empty, and a missing
                        // key throws and skips the rest of the stage.
                        dfExternalDrName = ConfigurationManager.AppSettings["dfExternalDrName"];
                        dfExternalDrName = (!dfExternalDrName.ToUpper().Equals("NA") ? dfExternalDrName : "");
                        cmbCareOf.Text = dfExternalDrName;
                    }
                    // The insurance box shows only on hospital internal bills.
                    txtInsurance.Visible = strBillType.Contains("hosInt") ? true : false;
                }
                else
                {
                    chkExpired.Visible = false;
                    chkZeroStock.Visible = false;
                    // Without a medical store, the expiry and zero-stock filters are hidden.
                    // showBatchOnly at "1" brings the zero-stock filter back, already ticked.
                    if (lblBh.Tag.ToString().Equals("1"))
                    {
                        chkZeroStock.Visible = true;
                        chkZeroStock.Checked = true;
                    }
                }
                // Every column is centred first, so the alignment overrides below must come after
                // this loop.
                for (int i = 0; i < g1.ColumnCount; i++)
                {
                    g1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                // These overrides left-align or right-align particular g1 columns after the
                // blanket centring.
                g1.Columns[it].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                g1.Columns[ut].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                g1.Columns[bnh].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                g1.Columns[am].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[tx].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[dr].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[dc].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[cs].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[btp].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                g1.GridColor = Color.Bisque;
                g1.DefaultCellStyle.ForeColor = Color.Black;
                g1.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(0));
                g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                // Without row editing the grid is fully read-only. With row editing, only the
                // quantity and rate cells can be edited, and the two handlers are attached.
                if (!rowEditQtyRate)
                {
                    g1.EditMode = DataGridViewEditMode.EditProgrammatically;
                    g1.ReadOnly = true;
                    foreach (DataGridViewColumn col in g1.Columns)
                    {
                        col.SortMode = DataGridViewColumnSortMode.Programmatic;
                    }
                }
                else
                {
                    foreach (DataGridViewColumn col in g1.Columns)
                    {
                        col.SortMode = DataGridViewColumnSortMode.Programmatic;
                        col.ReadOnly = true;
                    }
                    g1.Columns[qy].ReadOnly = false;
                    g1.Columns[rt].ReadOnly = false;
                    // These subscriptions are added each time this load runs.
                    g1.EditingControlShowing += g1_EditingControlShowing;
                    g1.CellLeave += g1_CellLeave;
                }
                // This runs after both branches, so every column ends up NotSortable.
                foreach (DataGridViewColumn col2 in g1.Columns)
                {
                    col2.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                // g2 has one row and a fixed header 22 pixels high.
                g2.RowCount = 1;
                g2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                g2.ColumnHeadersHeight = 22;
                // g2's height equals its header height, so only the header strip shows.
                g2.Height = g2.ColumnHeadersHeight;
                // Matching the row-header width keeps g2's columns aligned with g1's.
                g2.RowHeadersWidth = g1.RowHeadersWidth;
                g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F,
                    FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(0));
                // Each of these display settings must exist, because the column widths below call
                // Equals on them. A missing key throws and skips the rest of the stage.
                string showStockInSp = ConfigurationManager.AppSettings["showStockInSp"];
                string showMrpInSp = ConfigurationManager.AppSettings["showMrpInSp"];
                string showPurRateInSp = ConfigurationManager.AppSettings["showPurRateInSp"];
                string showTaxRateInSp = ConfigurationManager.AppSettings["showTaxRateInSp"];
                string showBhMustInSp = ConfigurationManager.AppSettings["showBhMustInSp"];
                string showMfgInSp = ConfigurationManager.AppSettings["showMfgInSp"];
                string showCatalogueCodeInSp = ConfigurationManager.AppSettings["showCatalogueCodeInSp"];
                string showRackNoInSp = ConfigurationManager.AppSettings["showRackNoInSp"];
                // Column positions are fixed. A zero width hides a column without shifting the
                // index of any column after it. The product column's width comes from
                // itemWidthInScreen, which must parse as an integer.
                lvwDetails.Columns.Add("Code", 100, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Cy Code", 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("prodId", 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("IgId", 0, HorizontalAlignment.Left);
                // A non-numeric itemWidthInScreen throws here and skips the rest of the stage,
                // including every lookup command's parameter list.
                lvwDetails.Columns.Add(lblIt.Text + "[Esc to Close]", int.Parse(txtIt.Tag.ToString()), HorizontalAlignment.Left);
                lvwDetails.Columns.Add("Pack", 50, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Mfg Co", showMfgInSp.Equals("1") ? 70 : 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("Base Rate", 75, HorizontalAlignment.Right);
                lvwDetails.Columns.Add("Unit[P]", 70, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("MakerId", 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add(lblCc.Text, showCatalogueCodeInSp.Equals("1") ? 70 : 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Stock", showStockInSp.Equals("1") ? 70 : 0, HorizontalAlignment.Right);
                lvwDetails.Columns.Add("BH", showBhMustInSp.Equals("1") ? 40 : 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Unit[R]", 70, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("Rack No", showRackNoInSp.Equals("1") ? 80 : 0, HorizontalAlignment.Left);
                lvwDetails.Columns.Add("Net Rate", showMrpInSp.Equals("1") ? 75 : 0, HorizontalAlignment.Right);
                lvwDetails.Columns.Add("M R P", showMrpInSp.Equals("1") ? 70 : 0, HorizontalAlignment.Right);
                // The purchase rate and landed cost columns need both the display setting and the
                // View Purchase Rate permission.
                lvwDetails.Columns.Add("P/Rate", (showPurRateInSp.Equals("1") & viewPurchaseRate) ? 70 : 0, HorizontalAlignment.Right);
                lvwDetails.Columns.Add("L/Cost", (showLCost.Equals("1") & viewPurchaseRate) ? 70 : 0, HorizontalAlignment.Right);
                lvwDetails.Columns.Add("Tx[%]", showTaxRateInSp.Equals("1") ? 60 : 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("R/Level", 0, HorizontalAlignment.Center);
                lvwDetails.Columns.Add("Disc[%]", showDiscountRate.Equals("1") ? 60 : 0, HorizontalAlignment.Center);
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

                // The product list is 10 pixels shorter than g1.
                lvwDetails.Height = g1.Height - 10;
                // Parameters are declared once here. Those left without a value are filled in for
                // each lookup, while the inventory flags stay fixed at "Y" and "N".
                cmdIc.CommandText = "itemDetails_on_IgCode_itemId";
                cmdIc.Parameters.Clear();
                cmdIc.Parameters.Add("@pIgCode", SqlDbType.VarChar);
                cmdIc.Parameters.Add("@pItemId", SqlDbType.Int, 0);
                cmdIc.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                // @pDc is worked out from fmtStr: "{0:0.00}" gives 2 and anything else gives 3.
                // The same rule repeats for every lookup command below, so they all stay in step
                // with the display format.
                cmdIc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr.Equals("{0:0.00}") ? 2 : 3;
                cmdIc.Parameters.Add("@pRtp", SqlDbType.TinyInt);
                cmdIc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
                cmdIc.Parameters.Add("@pInventory2", SqlDbType.Char).Value = "N";
                cmdIc.Parameters.Add("@pDate", SqlDbType.SmallDateTime);
                // cmdCc takes only the item group code and no item id. Its other parameters follow
                // the same pattern as cmdIc.
                cmdCc.CommandText = "itemDetails_on_igCode_for_lvw";
                cmdCc.Parameters.Clear();
                cmdCc.Parameters.Add("@pIgCode", SqlDbType.VarChar);
                cmdCc.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdCc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr.Equals("{0:0.00}") ? 2 : 3;
                cmdCc.Parameters.Add("@pRtp", SqlDbType.TinyInt);
                cmdCc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
                cmdCc.Parameters.Add("@pInventory2", SqlDbType.Char).Value = "N";
                cmdCc.Parameters.Add("@pDate", SqlDbType.SmallDateTime);
                // cmdBhId takes a product id and a batch number. It has no inventory or date
                // parameters.
                cmdBhId.CommandText = "select_batchId_on_itemId_IgId_batchNo";
                cmdBhId.Parameters.Clear();
                cmdBhId.Parameters.Add("@pProdId", SqlDbType.Int);
                cmdBhId.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdBhId.Parameters.Add("@pBatchNo", SqlDbType.VarChar);
                cmdBhId.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr.Equals("{0:0.00}") ? 2 : 3;
                cmdBhId.Parameters.Add("@pRtp", SqlDbType.TinyInt);
                // cmdCgc is keyed by catalogue code text, with the same location, decimal,
                // rate-type, inventory and date parameters as the item lookups.
                cmdCgc.CommandText = "itemDetails_on_CatelogCode";
                cmdCgc.Parameters.Clear();
                cmdCgc.Parameters.Add("@pCatelogCode", SqlDbType.VarChar);
                cmdCgc.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdCgc.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr.Equals("{0:0.00}") ? 2 : 3;
                cmdCgc.Parameters.Add("@pRtp", SqlDbType.TinyInt);
                cmdCgc.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
                cmdCgc.Parameters.Add("@pInventory2", SqlDbType.Char).Value = "N";
                cmdCgc.Parameters.Add("@pDate", SqlDbType.SmallDateTime);
                cmdItem.CommandText = "itemDetails_on_item";
                cmdItem.Parameters.Clear();
                cmdItem.Parameters.Add("@pItem", SqlDbType.VarChar);
                cmdItem.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdItem.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr.Equals("{0:0.00}") ? 2 : 3;
                cmdItem.Parameters.Add("@pRtp", SqlDbType.TinyInt);
                cmdItem.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
                cmdItem.Parameters.Add("@pInventory2", SqlDbType.Char).Value = "N";
                cmdItem.Parameters.Add("@pDate", SqlDbType.SmallDateTime);
                // cmdItemMrp has cmdItem's parameters plus @pMrp as a float.
                cmdItemMrp.CommandText = "itemDetails_on_item_mrp";
                cmdItemMrp.Parameters.Clear();
                cmdItemMrp.Parameters.Add("@pItem", SqlDbType.VarChar);
                cmdItemMrp.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdItemMrp.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr.Equals("{0:0.00}") ? 2 : 3;
                cmdItemMrp.Parameters.Add("@pRtp", SqlDbType.TinyInt);
                cmdItemMrp.Parameters.Add("@pInventory1", SqlDbType.Char).Value = "Y";
                cmdItemMrp.Parameters.Add("@pInventory2", SqlDbType.Char).Value = "N";
                cmdItemMrp.Parameters.Add("@pDate", SqlDbType.SmallDateTime);
                cmdItemMrp.Parameters.Add("@pMrp", SqlDbType.Float);
                // The batch list columns are, in order: batch, expiry, MRP and stock, then two
                // hidden columns, the maker code and three more hidden columns.
                lvwBatchNos.Columns.Add("Batch#", 80, HorizontalAlignment.Left);
                // When showBatchOnly is "1", the expiry and manufacturer columns are hidden by
                // giving them zero width.
                lvwBatchNos.Columns.Add("Expiry", lblBh.Tag.ToString().Equals("1") ? 0 : 60, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("M R P", 80, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Stock", 80, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Discount[R]", 0, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("batchId", 0, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Mfg Code", lblBh.Tag.ToString().Equals("1") ? 0 : 80, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Rate", 0, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("Multi Rates", 0, HorizontalAlignment.Left);
                lvwBatchNos.Columns.Add("mrpsale", 0, HorizontalAlignment.Left);
                // The prescription list gets six fixed columns, from serial number to remarks.
                lvwPrescription.Columns.Add("S#", 35, HorizontalAlignment.Center);
                lvwPrescription.Columns.Add("Group", 100, HorizontalAlignment.Left);
                lvwPrescription.Columns.Add("Medicine/Brand/Product", 200, HorizontalAlignment.Left);
                lvwPrescription.Columns.Add("Course", 80, HorizontalAlignment.Center);
                lvwPrescription.Columns.Add("Days", 80, HorizontalAlignment.Center);
                lvwPrescription.Columns.Add("Remarks", 150, HorizontalAlignment.Left);

                // cmdBhNos takes a product id and a cut-off date, both filled in for each lookup.
                cmdBhNos.CommandText = "select_batchNos_on_itemId_IgId";
                cmdBhNos.Parameters.Clear();
                cmdBhNos.Parameters.Add("@pProdId", SqlDbType.Int);
                cmdBhNos.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdBhNos.Parameters.Add("@pCutOffDate", SqlDbType.SmallDateTime);
                cmdBhNos.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr.Equals("{0:0.00}") ? 2 : 3;
                // The batch list starts with a minimum stock of 0.
                cmdBhNos.Parameters.Add("@pMinStock", SqlDbType.Int).Value = 0;
                cmdBhNos.Parameters.Add("@pRtp", SqlDbType.TinyInt);
                g3.EditMode = DataGridViewEditMode.EditProgrammatically;
                g3.RowsDefaultCellStyle.ForeColor = Color.Black;
                g3.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g3.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g3.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g3.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g3.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g3.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g3.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                // Only bill types containing "Veh" style the vehicle grid g42.
                if (strBillType.Contains("Veh"))
                {
                    g42.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    g42.ReadOnly = true;
                    foreach (DataGridViewColumn col3 in g42.Columns)
                    {
                        col3.SortMode = DataGridViewColumnSortMode.Programmatic;
                    }
                    g42.EditMode = DataGridViewEditMode.EditProgrammatically;
                    g42.BackgroundColor = this.BackColor;
                    g42.RowsDefaultCellStyle.BackColor = Color.Bisque;
                    g42.RowsDefaultCellStyle.ForeColor = Color.Green;
                    g42.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                    g42.CellBorderStyle = DataGridViewCellBorderStyle.None;
                    g42.DefaultCellStyle.SelectionBackColor = Color.Orange;
                    g42.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                    g42.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(0));
                }

                // g4 and g04 share one style: editing only from code, full-row selection,
                // alternating colours and an orange selection.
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
                g4.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(0));
                g4.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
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
                g04.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(0));
                g04.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));

                // The side-panel list holds patients for hospital internal sales and guests for
                // hotel billing.
                if (strBillType.Contains("hosIntSales") || strBillType.Contains("hotelSales"))
                {
                    try
                    {
                        if (strBillType.Contains("hosIntSales"))
                        {
                            string nursing2Pharma = ConfigurationManager.AppSettings["nursing2Pharma"];
                            cmdR.CommandText = "select_prescriptionMaster_details_all";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpSalesDate.Value.ToLongDateString();
                            // A nursing2Pharma value of "1" passes "A"; anything else passes "P".
                            cmdR.Parameters.Add("@pNursing2Pharma", SqlDbType.Char).Value = nursing2Pharma.Equals("1") ? "A" : "P";
                            dt.SelectCommand = cmdR;
                            // Fill puts the rows in ds.Tables[0], which becomes g3's data source.
                            dt.Fill(ds);
                            g3.DataSource = ds.Tables[0];
                            // g3's columns come from the data table, so headers are set by
                            // position.
                            g3.Columns[3].HeaderText = "P#";
                            g3.Columns[4].HeaderText = "Name";
                        }
                        else
                        {
                            // This lists guests whose stay is not vacated, with the room number
                            // taken from an unvacated bed where there is one. The hiding below
                            // works by index and expects the number at position 3 and the name at
                            // position 4 in either source.
                            varchar = "select 0 'S#','NA' 'employee',p.patientId,p.patientNo,p.patient+' [R#:'+br.roomNo+']',p.mobileNo 'remarks',0 'pmId'," +
                                        "'NA' 'entryNo','NA' 'category','NA' 'fstatus','N' 'nrDirect','NA' 'issued','' 'pendingList' " +
                                        "from roomStayMaster sm join patients p on sm.guestId=p.patientid " +
                                        "LEFT join(select ipId,r.roomNo from bedregister br  join beds b on br.bedId=b.bedId " +
                                        "join rooms r on b.roomId=r.roomId where vacated='N')br on p.ipId=br.ipId where sm.vacated='N'";
                            // cmdT's parameters were cleared after the list query, and this query
                            // takes none.
                            cmdT.CommandText = varchar;
                            dt.SelectCommand = cmdT;
                            dt.Fill(ds);
                            g3.DataSource = ds.Tables[0];
                            g3.Columns[3].HeaderText = "S#";
                            g3.Columns[4].HeaderText = "Guest Name";
                        }
                        // With this hiding, the hotel query still shows columns 3, 4, 7 and 10 to
                        // 12.
                        g3.Columns[1].Visible = false;
                        g3.Columns[2].Visible = false;
                        g3.Columns[5].Visible = false;
                        g3.Columns[6].Visible = false;
                        g3.Columns[0].Visible = false;
                        // Columns up to index 9 are addressed by position. A source with fewer
                        // than ten columns throws into the catch below before the two widths are
                        // set.
                        g3.Columns[8].Visible = false;
                        g3.Columns[9].Visible = false;
                        g3.Columns[3].Width = 50;
                        g3.Columns[4].Width = 250;
                    }
                    catch (Exception)
                    {
                    }
                }
                string paperSize = ConfigurationManager.AppSettings["paperSize"];
                mainPgbar.Value = 150;
                // Print buttons depend on the setting: "D" shows DOS printing, "W" Windows
                // printing and "S" the alternate PDF button; otherwise the PDF button stays. A
                // second Windows button beside the PDF one appears only when the setting is not
                // "D", restaurant mode is off and two printers are ticked.
                if (!strBillType.Contains("Returns"))
                {
                    if (salesPrintInDwp.Equals("D"))
                    {
                        // DOS printing replaces the PDF button at column 4, row 3, and stores
                        // dos2Usb in the new button's Tag.
                        btnPdfPrint.Visible = false;
                        tabBottom.Controls.Remove(btnPdfPrint);
                        btnDosPrint.Tag = ConfigurationManager.AppSettings["dos2Usb"];
                        btnDosPrint.Visible = true;
                        tabBottom.Controls.Add(btnDosPrint, 4, 3);
                        btnDosPrint.Dock = DockStyle.Fill;
                    }
                    else if (chkAuto2.Tag.ToString().Equals("0") && chk2Printers.Checked)
                    {
                        // With two printers ticked and restaurant mode off, the PDF button stays
                        // and a Windows print button goes into column 5. chkAuto narrows to one
                        // column and btnClear takes column 3, row 1.
                        tabBottom.SetColumnSpan(chkAuto, 1);
                        tabBottom.Controls.Add(btnClear, 3, 1);
                        btnWinPrint.Visible = true;
                        tabBottom.Controls.Add(btnWinPrint, 5, 3);
                        btnWinPrint.Dock = DockStyle.Fill;
                    }
                    else if (salesPrintInDwp.Equals("W"))
                    {
                        btnPdfPrint.Visible = false;
                        tabBottom.Controls.Remove(btnPdfPrint);
                        btnWinPrint.Visible = true;
                        tabBottom.Controls.Add(btnWinPrint, 4, 3);
                        btnWinPrint.Dock = DockStyle.Fill;
                    }
                    else if (salesPrintInDwp.Equals("S"))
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
                    // Returns always drop the PDF button for a return print button: the DOS one
                    // for "D" and the PDF one for any other setting.
                    btnPdfPrint.Visible = false;
                    tabBottom.Controls.Remove(btnPdfPrint);
                    if (salesPrintInDwp.Equals("D"))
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
                // dos2Usb is copied into btnDosPrint.Tag only in the DOS branch above.
                btnRepairPrinter7.Enabled = (btnDosPrint.Tag.ToString().Equals("1") ? true : false);
                // The tooltips quote the registry values: the months of expired stock listed and
                // the stock threshold.
                toolTip1.SetToolTip(chkExpired, "if Ticked, Items Expired in Last " + chkExpired.Tag.ToString() + " Months also Listed..[See Rates in Batch");
                toolTip3.SetToolTip(chkZeroStock, "if Ticked, Items with Stock MORE THAN " + txtBh.Tag.ToString() + " Listed..[See Rates in Batch]");
                toolTip1.SetToolTip(txtPrnNo, "Prescription No..");
                toolTip1.SetToolTip(chkShowPrn, "Prescription No..");
                // The department label sits 5 pixels to the right of the prescription checkbox.
                lblDepartment.Left = chkShowPrn.Left + chkShowPrn.Width + 5;
                // The product and batch lists start hidden, level with their input boxes and at
                // the top of their container.
                lvwDetails.Left = txtIc.Left;
                lvwDetails.Top = 0;
                lvwDetails.ForeColor = Color.Blue;
                lvwDetails.GridLines = true;
                lvwDetails.Visible = false;
                lvwBatchNos.Left = txtBh.Left;
                lvwBatchNos.Top = 0;
                lvwBatchNos.ForeColor = Color.Blue;
                lvwBatchNos.GridLines = true;
                lvwBatchNos.Visible = false;
            }
            catch (Exception)
            {
            }

            // Only hospital internal sales show the person search button.
            btnSearchPrsn.Visible = strBillType.Contains("hosIntSales") ? true : false;
            // varchar takes the bill type text here and keeps it until the wholesale confirmation
            // passes it by reference.
            varchar = strBillType;
            // The order number button is hidden for hospital internal and pharmacy bills.
            btnOrderNo.Visible = strBillType.Contains("hosInt") || strBillType.Contains("pharma") ? false : true;
            try
            {
                // A missing image file is swallowed, and the form keeps its designer background.
                this.BackgroundImage = Image.FromFile(System.Windows.Forms.Application.StartupPath +
                    "\\Images\\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
                // The tab pages are given the same Image object as the form.
                tabPage1.BackgroundImage = this.BackgroundImage;
                tabPage8.BackgroundImage = this.BackgroundImage;
                tabPage8.BackgroundImage = this.BackgroundImage;
                tabPage9.BackgroundImage = this.BackgroundImage;
                tabPage42.BackgroundImage = this.BackgroundImage;
            }
            catch (Exception)
            {
            }
            // At this point lblHover.Text holds the normal-bill help or the designer text.
            // Restaurant mode later replaces the text but not this saved copy.
            lblHover.Tag = lblHover.Text;
            // The four search options line up with chkExpired, 2 pixels from the top.
            chkExpired.Top = 2;
            mainPgbar.Value = 150;
            optCode.Top = chkExpired.Top;
            optPartNo.Top = chkExpired.Top;
            optNameS.Top = chkExpired.Top;
            optNameM.Top = chkExpired.Top;
            try
            {
                // "C" selects code search, "N" name, "D" optNameM, and any other value part
                // number. The left positions that follow must parse as integers.
                varchar = ConfigurationManager.AppSettings["productListOnCNBM"].ToString();
                if (varchar.Equals("C"))
                {
                    optCode.Checked = true;
                }
                else if (varchar.Equals("N"))
                {
                    optNameS.Checked = true;
                }
                else if (varchar.Equals("D"))
                {
                    optNameM.Checked = true;
                }
                else
                {
                    optPartNo.Checked = true;
                }
                // Each left position must parse as an integer. A missing key or a bad value skips
                // the remaining positions and the move of the help link.
                optCode.Left = int.Parse(ConfigurationManager.AppSettings["codeLeftSale"].ToString());
                optPartNo.Left = int.Parse(ConfigurationManager.AppSettings["ccLeftSale"].ToString());
                optNameS.Left = int.Parse(ConfigurationManager.AppSettings["nTopLeftSale"].ToString());
                optNameM.Left = int.Parse(ConfigurationManager.AppSettings["bTopLeftSale"].ToString());
                // The help link sits 40 pixels past the optNameM option.
                lnkHelp.Left = optNameM.Left + optNameM.Width + 40;
                // Packet mode moves the help link further right to make room for the kg and packet
                // labels.
                if (packetSeperate)
                {
                    lnkHelp.Left = optNameM.Left + 400;
                    lblKg.Visible = true;
                    lblPkt.Visible = true;
                }
            }
            catch (Exception)
            {
            }
            // g7 gets the same alternating colours and orange selection as the other grids, with
            // single vertical cell borders.
            g7.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(0));
            g7.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.75F, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(0));
            g7.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g7.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g7.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            g7.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g7.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g7.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            // 195 of 200 is the last value before the bar is hidden.
            mainPgbar.Value = 195;
            // Laundry mode swaps the quick-sale cell for the label button. Quick and report
            // windows open at 1000 by 600 with both quick buttons hidden. Returns with neither
            // setting leave the quick-sale button as it is.
            if (btnPrintLabel.Tag.ToString().Equals("1"))
            {
                tabBottom.Controls.Remove(btnQuickSale);
                btnQuickSale.Visible = false;
                tabBottom.Controls.Add(btnPrintLabel, 3, 0);
                btnPrintLabel.Dock = DockStyle.Fill;
                btnPrintLabel.Visible = true;
                lblSaleTo.Text = "Order From";
                lblSaleTo.Tag = lblSaleTo.Text;
            }
            else if (strBillType.Contains("quick") || strBillType.Contains("report"))
            {
                this.Width = 1000;
                this.Height = 600;
                btnQuickSale0.Visible = false;
                btnQuickSale.Visible = false;
            }
            else if (btnQuickSale.Tag.ToString().Equals("1"))
            {
                // twoRsales or twoRestimates at "1" shows the quick-sale button.
                btnQuickSale.Visible = true;
            }
            else if (!strBillType.Contains("Returns"))
            {
                // Other non-return bills swap the quick-sale cell for the sales report button.
                tabBottom.Controls.Remove(btnQuickSale);
                btnQuickSale.Visible = false;
                tabBottom.Controls.Add(btnSaleReport, 3, 0);
                btnSaleReport.Dock = DockStyle.Fill;
                btnSaleReport.Visible = true;
            }

            try
            {
                // The content list tab stays for gas agencies and medical stores, and medical
                // stores rename it.
                if (DbModule.gasAgency || medicalStore)
                {
                    tabPage7.Text = (medicalStore ? "[Content/Generic List]" : tabPage7.Text);
                }
                else
                {
                    tabControl1.TabPages.Remove(tabPage7);
                }
                // Label mode marks the extra product caption. Orders then lock the order number,
                // and estimates lock the item code box and focus the order number.
                if (btnPrintLabel.Tag.ToString().Equals("1"))
                {
                    lblCyl.Text = lblCyl.Text + " [Type-Dk-Ek]";
                    if (strBillType.Contains("odr"))
                    {
                        txtOrderNo.ReadOnly = true;
                        lblEntryNo.Text = "Order No";
                    }
                    else if (strBillType.Contains("Estimate"))
                    {
                        txtIc.ReadOnly = true;
                        txtOrderNo.Focus();
                    }
                }
                // g1R is reset to 0, the row the cursor starts on.
                g1R = 0;
                // The cursor starts on row 0, in the code column, or in the catalogue column when
                // exchangePartNo2Code is not "0". g1 needs at least one row, so salesRowCount must
                // be 1 or more. Otherwise this throws and the rest of this try is skipped.
                g1.CurrentCell = g1.Rows[g1R].Cells[lblCc.Tag.ToString().Equals("0") ? ic : cc];
                // Serial 1 is shown both in the serial box and in the first row's serial cell.
                txtSl.Text = "1";
                g1.Rows[0].Cells[sl].Value = "1";
                txtIc.Focus();
                // Vehicle and service bills relabel the order field as the job card number, set
                // btnOrderNo.Tag to "1" and disable the button.
                if (strBillType.Contains("Veh") || strBillType.Contains("Svc"))
                {
                    lblOrderNo.Text = "Job Card No";
                    btnOrderNo.Tag = "1";
                    btnOrderNo.Enabled = false;
                }
                // The registry's grandTotalFont names the font family. An unknown family name
                // gives a substitute font rather than an error.
                lblGrandTotal.Font = new Font(lblGrandTotal.Tag.ToString(), 24F, FontStyle.Bold, GraphicsUnit.Point, Convert.ToByte(0));
                // This is recomputed after the layout changes; for returns, all three modes were
                // already cleared.
                txtDrc.Visible = commonDrInSales || directCustDisc2Mrp || topupCustDiscount ? true : false;
                tabTokenPrint.Visible = (tabTokenPrint.Tag.ToString().Equals("1") ? true : false);
                // In token printing or restaurant mode, the salesman combo takes the
                // customer-number cell.
                if (tabTokenPrint.Tag.ToString().Equals("1") ||
                    chkAuto2.Tag.ToString().Equals("1"))
                {
                    // The salesman combo takes the customer-number cell at column 2, row 1, one
                    // column wide.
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
                        // Restaurant mode moves the order button to column 1, row 0, spanning two
                        // rows, and disables it.
                        tabTop.Controls.Remove(btnOrderNo);
                        tabTop.Controls.Add(btnOrderNo, 1, 0);
                        tabTop.SetRowSpan(btnOrderNo, 2);
                        chkAuto2.Visible = true;
                        txtRt.ReadOnly = true;
                        btnOrderNo.Enabled = false;
                        lblOrderNo.Text = "Parcel No";
                        lblGatePass3.Text = "Print Bill/KOT in [Thermal only]";
                    }
                }
                // When several modes are on, the first one in this order names the caption.
                if (commonDrInSales)
                {
                    lblDiscOption.Text = "Discount Option[See List Design]:Common Discount Rate for all Products [Productwise discarded]";
                }
                else if (directCustDisc2Mrp)
                {
                    lblDiscOption.Text = "Discount Option[See List Design]:Customer Discount Rate directly adjusted to MRP for Rate[No Discount Column]";
                }
                else if (topupCustDiscount)
                {
                    lblDiscOption.Text = "Discount Option[See List Design]:Customer Discount Rate added to Productwise Discount [Topup]";
                }
                chkCess.Visible = txtCs.Tag.ToString().Equals("0") ? false : true;
                // Cess and B2B are hidden when tax is not collected on estimates, hospital
                // internal bills or quotations. Otherwise cess starts ticked if either cess
                // setting is "1".
                if (!collectTax && (strBillType.Contains("Esti") || strBillType.Contains("hosInt") || strBillType.Contains("qtn")))
                {
                    chkB2b.Visible = false;
                    chkCess.Visible = false;
                }
                else
                {
                    chkCess.Checked = (chkCess.Tag.ToString().Equals("1") || lblCs.Tag.ToString().Equals("1") ? true : false);
                }
                // Cess's cell is reused. It holds the product button when optArabic.Tag is "0".
                // Otherwise, outside laundry mode, it holds a second quick button whose Tag names
                // the document it opens.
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
                        // Orders offer delivery and sales. Deliveries offer the sales order and
                        // sales. Any other bill offers delivery and the sales order.
                        if (strBillType.Contains("odr"))
                        {
                            btnQuickSale0.Text = "Open Delivery";
                            btnQuickSale0.Tag = "delivery";

                            btnQuickSale.Text = "Open Sales";
                            btnQuickSale.Tag = "sales";
                        }
                        else if (strBillType.Contains("delivery"))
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
                // B2B starts ticked only on visible wholesale bills with b2bTickInWsale at "1".
                chkB2b.Checked = (chkB2b.Visible && chkB2b.Tag.ToString().Equals("1") && strBillType.Contains("Ws") ? true : false);
                // The gate-pass panel appears only beside a visible chkAuto. In restaurant mode it
                // prints kitchen orders instead.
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
                // The placeholder goes first, then every installed printer, then each combo's text
                // is set from its setting.
                cmbPrinter.Items.Add("-Select One-");
                cmbPrinter3.Items.Add("-Select One-");
                foreach (string sPrinter in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                {
                    cmbPrinter.Items.Add(sPrinter);
                    cmbPrinter3.Items.Add(sPrinter);
                }
                cmbPrinter.Text = ConfigurationManager.AppSettings["surgeryReportFrom"];
                // A missing transactionSummaryTo makes ToString throw, which skips the restaurant
                // help, report mode and the wholesale prompt.
                cmbPrinter3.Text = ConfigurationManager.AppSettings["transactionSummaryTo"].ToString();
                // Restaurant mode replaces both the help and the hover text. The earlier hover
                // text is already saved in lblHover.Tag.
                if (chkAuto2.Tag.ToString().Equals("1"))
                {
                    lblHelp.Text = "Next Parcel Number is Shown, when PARCEL is Selected under SALES TO Box.  For Your P# or D#, Open [Language Settings] TAB, " +
                        "Type Your Number && Click OK.  [Bill Copy? Click Help && Read Duplicate Bill]";
                    lblHover.Text = lblHelp.Text;
                    lblSaleTo.Text = "Sales To[Select Parcel Counter/Home Delivery/Online etc]";
                }
                // In report mode, the text before the first ';' is the entry number to load.
                if (strBillType.Contains("report"))
                {
                    tabControl1.TabPages.Remove(tabPage6);
                    tabControl1.TabPages.Remove(tabPage8);
                    // This time the Tag is split on ';', and btnEntryNo is passed as the sender.
                    splitBillType = strBillType.Split(';');
                    txtEntryNo.Text = splitBillType[0];
                    btnEntryNo_Click(btnEntryNo, e);
                }
                // Only the exact reply "99" enables the bottom panel; any other reply leaves it
                // disabled. varchar still holds strBillType when it is passed in.
                if (chkEnableAuto.Tag.ToString().Equals("1") && strBillType.ToLower().Contains("ws"))
                {
                    // The reply comes back through the ref argument, which the next line reads.
                    CModule.InputBox("[Wholesale Confirmation]", "Type 99 in the Box below", ref varchar);
                    tabBottom.Enabled = varchar.Equals("99") ? true : false;
                }
            }
            catch (Exception)
            {
            }

            // This reads the third character of "weighingEnabled;0". For a stored "1" the tag is
            // "1;0", so the character is the appended "0" and QR mode stays off. A stored "1;1"
            // gives "1;1;0" and turns QR mode on. This line sits outside every try block, so a tag
            // shorter than three characters ends the load here.
            if (optNameS.Tag.ToString().Substring(2, 1).Equals("1"))
            {
                // QR mode relabels the order field and puts the focus there.
                lblOrderNo.Text = "QR Code";
                txtOrderNo.Focus();
            }
            // displayPr is true when salePageDisplayPr is "0".
            lblLc.Text = displayPr ? "L/cost:" : "Min/R:";
            // Only user id 1 may change MR search.
            chkMRsearch.Enabled = DbModule.loginUserId == 1 ? true : false;
            // The progress bar is hidden once the load is done.
            mainPgbar.Visible = false;
            // This is set only after all setup. It stays false if anything outside a try block
            // throws earlier.
            formLoaded = true;
        }
    }
}
