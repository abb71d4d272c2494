/*
 * Loads the settings shown on the sales options form when it opens. A few come from the
 * application's config file and most come from registryTable rows, read over the shared DbModule
 * connection through one text command. Four queries run one after another on cmdT, and each reader
 * is read to the end and closed before the next query starts. Returned key/value rows are routed
 * to checkboxes, text boxes or a control's Tag by comparing the key. Tags act as holding places:
 * IDs and packed strings parked there by early queries feed the parameters, splits and selections
 * of later steps. The main window's status-bar progress bar advances between queries.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using Microsoft.Win32;

namespace Welsaren
{
    public partial class SalesOptions : Form
    {
        
        
        /// <summary>
        /// Fills the options screen from app settings and registryTable rows in a fixed order.
        /// First three key/value queries run, then the dropdown lists are filled with their stored
        /// defaults, then the background image and help note are loaded. Each block catches its
        /// own exception, so a failure skips the rest of that block (a failed data load shows its
        /// message) while the progress bar is still hidden at the end.
        /// </summary>
        private void SalesOptions_Load(object sender, EventArgs e)
        {
            // cmdR and cmdW are form fields bound to the shared DbModule.con connection and set to
            // run stored procedures; this method runs its own queries through cmdT only.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;

            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;

            // cmdT keeps the default CommandType.Text, so each query below is plain SQL placed in
            // CommandText. The same command object is reused by replacing its text, and its
            // parameters are cleared around the one parameterised query.
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            

            // Declared outside the try so the cleanup after the catch can close a reader left open
            // by a query that threw; null means no query has run yet.
            SqlDataReader myReader = null;
            try
            {
                // Finds the MDI main window by its form name, then its status strip by control
                // name, and takes the fourth ToolStripItem (index 3) as the progress bar. Any
                // failure in this lookup, such as the window not being open or the item not being
                // a progress bar, is swallowed and mainPgbar is left as it was.
                System.Windows.Forms.Form MdiPFormf = Application.OpenForms["MainForm"] as System.Windows.Forms.Form;
                StatusStrip stsp = (StatusStrip)MdiPFormf.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)stsp.Items[3];
            }
            catch (Exception) { }
             // The bar runs on a 0..200 scale. The load sets it to 25 here and then to 75, 100,
             // 125 and 195 as the queries run, all within Maximum, so no assignment to Value goes
             // out of range.
             mainPgbar.Maximum = 200;
             mainPgbar.Visible = true;
             mainPgbar.Value = 25;

            try
            {
                // A missing config key returns null. The text box then just goes blank, but the
                // Equals calls below throw a NullReferenceException, and the catch at the end of
                // this block shows the message and skips everything after it.
                txtRefreshPatntListPhMints.Text = ConfigurationManager.AppSettings["refreshPatientListPharmaMints"];

                string myVal = ConfigurationManager.AppSettings["askb4SavingIm"];
                // Only the exact string "1" checks the box; "0", "true" or any other text leaves
                // it unchecked. The same myVal variable is reused later as scratch space for
                // alertWrongBagEntry and itemOrderBy.
                chkAskB4SavingIm.Checked = myVal.Equals("1") ? true : false;

                myVal = ConfigurationManager.AppSettings["estimateOnly"];
                // estimateOnly drives chkShowPricePlusTax under the same exact "1" rule.
                chkShowPricePlusTax.Checked = myVal.Equals("1") ? true : false;

                // n runs from 2010 to 2024, giving 15 consecutive pairs from "2010-2011" to
                // "2024-2025". These items must exist before the finYear row is read, so that a
                // stored value such as "2015-2016" matches an item when it is assigned to
                // cmbFinYear.Text.
                for(int n=2010;n<2025;n++)
                    cmbFinYear.Items.Add(n.ToString() + "-" + (n + 1).ToString());

                // Appends six more entries, "2010-2017" through "2015-2017", after the consecutive
                // pairs, for 21 items in all.
                for (int n = 2010; n < 2016; n++)
                    cmbFinYear.Items.Add(n.ToString() + "-2017");


                // First query: registryTable rows for the listed keys, read as the key in column 0
                // and the value in column 1. UNION needs every part to return the same number of
                // columns, so select * here lines up with the two-column MENUBAR selects. Each
                // MENUBAR part yields its fixed row ('bm', 'pe' or 'tx') only if some form name
                // matches its pattern, and UNION's duplicate removal keeps one row however many
                // entries match. A key absent from registryTable yields no row, so its control
                // keeps its current value.
                string cText = "select * from registryTable where fentry in('collectTax','collectTaxEstimate','stockAffectedEstimate','stockAffectedBill'," +
                "'journalAffectedBill','wholeSalesDealer','seperateAddressLine','showPurchaseRate','productListOnEnterkey'," +
                "'estimateRecorded','taxesInLandingCost','sameUnit','saleOnNoStock','showPieceDozen','useLastPr','purInvSingleOut','buyerNameTyped'," +
                "'rateAsRateAfterTaxInSp','showDiscountSales','mrp2NetRate','multiCurrency','bagInUnitColumn','showVATreport'," +
                "'containersExchanged','commissionAgent','setStockOtherLocation','careOfSales','orderAdvReceived'," +
                "'estimateInSummary','showPartNo','alertWrongBagEntry','valueInProductionRr','reportFull','showSupplierType','saleEmpCaption'," +
                "'saleOrder&DeliveryExact','showApproval','salesReturnOnlyOnce','showMfgInStockReport','showSalesInStockReport'," +
                 "'showTransferInStockReport','customerSalesRounded','cessInProductPage','wsale2ndCheck','showCustOrderNo'," +
                 "'free2Damage','cashSalesRounded','seperateWRBillNo','oldOnRateTypeChange','collectCessWs','saleSaveSeperate'," +
                 "'customerFull','journalAffectedEstimate','showLocationInSales','qtyDecimals','currency2',"+
                 "'remarksInSales','starItemsNo2TaxReport','singleCustomer','careOfSales','softwareByInPrinting'," +
                 "'custTradeDisc','totalCessDirectly','productNameInCap','currency3','showBatchWithStock','okButtonCaption','expiryAlertDays'," +
                 "'showBatchExpiredB4Month','batchCompulsory','mrpSaleCompulsory','PatientCaption','showTimeInSaleReport'," +
                 "'itemsMasterDuplicateOK','maxQtyAllowed','maxMrpAllowed','maxMwpAllowed','finYear','sizeCaption'," +
                 " 'batchCaption','b2bTickInWsale','purchasePrintAuto','saleRateBelowLc','salesManMust','showBagInsale'," +
                 " 'coolieSaleMust','prStockRateCapion',"+
                 "'estimateInItemwiseSearch','showCustomerListOnLetter','xtraWidthNcursor','maxTranValue','partNoPadding'," +
                 "'woInvTaxRate','monthlyTradeAc','stockAffectedDelivery','xtraProdNoCap','xtraProdNoShort','collectCess','noStartIsBarcodeInNameSearch'," +
                 "'totalTaxDirectly','collectTaxQtn','paisaHas2DigitsOnly') " +
                "UNION SELECT 'bm' 'fentry',"+
                "'barcodeManagement' " +
                "FROM MENUBAR where formname  like '%BarcodeManagement%' "+
                "UNION SELECT 'pe' 'fentry',"+
                "'purchaseEstimate' " +
                "FROM MENUBAR where formname  like '%purchaseEstimate%' " +
                "UNION SELECT 'tx' 'fentry',"+
                "'vatSalesReport' " +
                "FROM MENUBAR where formname  like '%VatSalesReport%'";;
                // An open SqlDataReader ties up the connection unless multiple active result sets
                // are enabled. For that reason each reader below is closed before cmdT is executed
                // again.
                cmdT.CommandText = cText;
                myReader = cmdT.ExecuteReader();
                // Progress moves to 75 once the first reader is open, then to 100, 125 and 195 as
                // each later query opens its reader.
                mainPgbar.Value = 75;
                // Each row is matched by its key against a chain of comparisons, and the first
                // match wins; rows with unknown keys fall through untouched. Checkbox values are
                // compared with "1". A NULL value turns into an empty string through
                // DBNull.ToString, so it reads as unchecked.
                while (myReader.Read())
                {
                    // Equals compares whole keys, so similar names such as collectTax and
                    // collectTaxEstimate, or collectCess and collectCessWs, cannot catch each
                    // other's rows whatever the branch order.
                    if (myReader[0].ToString().Equals("useLastPr"))
                    {
                        chkUseLastPr.Checked = myReader[1].ToString()== "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("purInvSingleOut"))
                    {
                        chkPurInvSingleOut.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("oldOnRateTypeChange"))
                    {
                        chkOldOnRateTypeChange.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("saleOnNoStock"))
                    {
                        chkSaleOnNoStock.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("collectTaxEstimate"))
                    {
                        chkCollectTaxEstimate.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("collectTax"))
                    {
                        chkCollectTax.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("collectCess"))
                    {
                        chkCollectCess.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("collectCessWs"))
                    {
                        chkCollectCessWs.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("stockAffectedEstimate"))
                    {
                        chkStockAffectedEstimate.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("stockAffectedBill"))
                    {
                        chkStockAffectedBill.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("stockAffectedDelivery"))
                    {
                        chkStockAffectedDelivery.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("journalAffectedBill"))
                    {
                        chkJournalAffectedBill.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("sameUnit"))
                    {
                        chkSameUnit.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("buyerNameTyped"))
                    {
                        chkBuyerNameTyped.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("showBatchWithStock"))
                    {
                        // The showBatchWithStock value is shown as text in txtMinStock rather than
                        // as a checkbox state.
                        txtMinStock.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("paisaHas2DigitsOnly"))
                    {
                        chkPaisaHas2DigitsOnly.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("purchasePrintAuto"))
                    {
                        chkPurchasePrintAuto.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("partNoPadding"))
                    {
                        // Text settings such as partNoPadding and woInvTaxRate are copied as
                        // stored, with no parsing; a NULL value shows as an empty box.
                        txtPartNoPadding.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("woInvTaxRate"))
                    {
                        txtWoInvTaxRate.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("monthlyTradeAc"))
                    {
                        chkMonthlyTradeAc.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("showDiscountSales"))
                    {
                        chkShowDiscountSales.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("multiCurrency"))
                    {
                        chkMultiCurrency.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("estimateInItemwiseSearch"))
                    {
                        chkEstimateInItemwiseSearch.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("remarksInSales"))
                    {
                        chkRemarksInsales.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("taxesInLandingCost"))
                    {
                        chkTaxesInLandingCost.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("saleOrder&DeliveryExact"))
                    {
                        // The key saleOrder&DeliveryExact contains an ampersand. It is compared
                        // literally here and appears the same way inside the SQL string literal
                        // above.
                        chkSaleOrderDeliveryExact.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("starItemsNo2TaxReport"))
                    {
                        txtStarItemsNo2TaxReport.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("mrp2NetRate"))
                    {
                        chkMrp2Netrate.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("showVATreport"))
                    {
                        chkShowVatReport.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("bagInUnitColumn"))
                    {
                        chkBagInUnitColumn.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("containersExchanged"))
                    {
                        chkContainersExchanged.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("commissionAgent"))
                    {
                        chkCommissionAgent.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("totalTaxDirectly"))
                    {
                        chkTotalTaxDirectly.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("setStockOtherLocation"))
                    {
                        chkSetStockOtherLocation.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("careOfSales"))
                    {
                        chkCareOfSales.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("orderAdvReceived"))
                    {
                        chkOrderAdvReceived.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("estimateInSummary"))
                    {
                        chkEstimateInSummary.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("showPartNo"))
                    {
                        chkShowPartNo.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("alertWrongBagEntry"))
                    {
                        // alertWrongBagEntry is held in myVal rather than applied now; after the
                        // loop its single value decides two checkboxes.
                        myVal = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("showCustomerListOnLetter"))
                    {
                        chkShowCustomerListOnLetter.Checked = myReader[1].ToString().Equals("1") ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("valueInProductionRr"))
                    {
                        chkValueInProductionRr.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("reportFull"))
                    {
                        chkReportFull.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("showApproval"))
                    {
                        chkShowApproval.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("salesReturnOnlyOnce"))
                    {
                        chkSalesReturnOnlyOnce.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("showMfgInStockReport"))
                    {
                        chkShowMfgInStockReport.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("showSalesInStockReport"))
                    {
                        chkShowSalesInStockReport.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("showTransferInStockReport"))
                    {
                        chkShowTransferInStockReport.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("cessInProductPage"))
                    {
                        chkCessInProductPage.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("wsale2ndCheck"))
                    {
                        chkWsale2ndCheck.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("showCustOrderNo"))
                    {
                        chkShowCustOrderNo.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("free2Damage"))
                    {
                        chkFree2Damage.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("cashSalesRounded"))
                    {
                        chkCashSalesRounded.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("customerSalesRounded"))
                    {
                        chkCustomerSalesRounded.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("seperateWRBillNo"))
                    {
                        chkSeperateWRBillNo.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("saleSaveSeperate"))
                    {
                        chkSaleSaveSeperate.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("customerFull"))
                    {
                        chkCustomerFull.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("estimateRecorded"))
                    {
                        chkEstimateRecorded.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("journalAffectedEstimate"))
                    {
                        chkJournalAffectedEstimate.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("showPieceDozen"))
                    {
                        chkShowPieceDozen.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("wholeSalesDealer"))
                    {
                        chkWholeSalesDealer.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("coolieSaleMust"))
                    {
                        chkCoolieSaleMust.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("seperateAddressLine"))
                    {
                        chkAddressLine.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("showPurchaseRate"))
                    {
                        chkShowPurchaseRate.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("productListOnEnterkey"))
                    {
                        chkProductListOnEnterkey.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("showLocationInSales"))
                    {
                        chkShowLocationInSales.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("singleCustomer"))
                    {
                        chkSingleCustomer.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("careOfSales"))
                    {
                        chkCareOfSales.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("softwareByInPrinting"))
                    {
                        chkSwByInPrint.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("custTradeDisc"))
                    {
                        chkCustTradeDisc.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("totalCessDirectly"))
                    {
                        chkTotalCessDirectly.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("productNameInCap"))
                    {
                        chkProductNameInCap.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("itemsMasterDuplicateOK"))
                    {
                        chkItemsMasterDuplicateOK.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("collectTaxQtn"))
                    {
                        chkCollectTaxQtn.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("showTimeInSaleReport"))
                    {
                        chkShowTimeInSaleReport.Checked = myReader[1].ToString()=="1"? true : false;
                    }
                    else if (myReader[0].ToString().Equals("b2bTickInWsale"))
                    {
                        chkB2bTickInWsale.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("saleRateBelowLc"))
                    {
                        chkSaleRateBelowLc.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("salesManMust"))
                    {
                        chkSalesManMust.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("showBagInsale"))
                    {
                        chkShowBagInsale.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("prStockRateCapion"))
                    {
                        // The key is compared exactly as spelled, prStockRateCapion, matching its
                        // spelling in the query's key list.
                        txtPrStockRateCapion.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("stockAffectedEstimateCaption"))
                    {
                        chkStockAffectedEstimate.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("stockAffectedBillCaption"))
                    {
                        chkStockAffectedBill.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("okButtonCaption"))
                    {
                        // Caption and limit settings from here on are copied as text with no range
                        // or number check, so the box shows whatever is stored.
                        txtOkButtonCaption.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("expiryAlertDays"))
                    {
                        txtExpiryAlertDays.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("showBatchExpiredB4Month"))
                    {
                        txtShowExpBatchB4.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("mrpSaleCompulsory"))
                    {
                        chkMrpSaleCompulsory.Checked = myReader[1].ToString()=="1"? true : false;
                    }
                    else if (myReader[0].ToString().Equals("batchCompulsory"))
                    {
                        chkBatchCompulsory.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("PatientCaption"))
                    {
                        txtPatientCaption.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("xtraProdNoCap"))
                    {
                        txtXtraProdNoCap.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("xtraProdNoShort"))
                    {
                        txtXtraProdNoShort.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("qtyDecimals"))
                    {
                        txtQtyDecimals.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("saleEmpCaption"))
                    {
                        txtSaleEmpCaption.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("currency2"))
                    {
                        txtCurrency2.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("currency3"))
                    {
                        txtCurrency3.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("maxTranValue"))
                    {
                        txtMaxTranValue.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("maxQtyAllowed"))
                    {
                        txtMaxQtyAllowed.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("maxMrpAllowed"))
                    {
                        txtMaxMrpAllowed.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("maxMwpAllowed"))
                    {
                        txtMaxMwpAllowed.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("finYear"))
                    {
                        // The stored year becomes the text of cmbFinYear, whose items were added
                        // before this query ran.
                        cmbFinYear.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("sizeCaption"))
                    {
                        txtSizeCaption.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("batchCaption"))
                    {
                        txtBatchCaption.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("noStartIsBarcodeInNameSearch"))
                    {
                        chkNoStartIsBarcodeInNameSearch.Checked = myReader[1].ToString() == "1" ? true : false;
                    }
                    else if (myReader[0].ToString().Equals("xtraWidthNcursor"))
                    {
                        // xtraWidthNcursor packs two settings into one ';'-separated string. It is
                        // parked in txtXtraWidth.Tag and split after the loop.
                        txtXtraWidth.Tag = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("bm"))
                    {
                        // bm, tx and pe come from the MENUBAR parts of the UNION, not from
                        // registryTable. A row exists only when a matching menu entry exists, so
                        // the Tag is set to "1" here and otherwise keeps its previous value.
                        chkBarcode.Tag = "1";
                    }
                    else if (myReader[0].ToString().Equals("tx"))
                    {
                        chkTaxReport.Tag = "1";
                    }
                    else if (myReader[0].ToString().Equals("pe"))
                    {
                        chkPurchaseEstimate.Tag = "1";
                    }
                        
                }
                myReader.Close();

                // A value of "1" ticks the first alert box and "2" ticks the second. Any other
                // value clears both, so one value never checks both boxes.
                chkAlertWrongBagEntry.Checked = myVal.Equals("1") ? true : false;
                chkAlertWrongBagEntry2.Checked = myVal.Equals("2") ? true : false;

                // Example: a stored value "40;1" gives txtXtraWidth the text "40" and ticks
                // chkXtraWaitCursor, while "40;0" leaves it clear. A value with no ';' makes
                // strData[1] throw IndexOutOfRangeException and a null Tag makes ToString throw.
                // Either way control jumps to the catch and skips the remaining queries.
                string []strData = txtXtraWidth.Tag.ToString().Split(';');
                txtXtraWidth.Text = strData[0];
                chkXtraWaitCursor.Checked = strData[1].Equals("1") ? true : false;
              

                // Second query: rate types, captions, rates and the item ordering, matched by key
                // in the same way as the first loop. The two stock-affected captions are read here
                // into their own caption text boxes.
                cText = "select * from registryTable where fentry in('rateType','rateTypeB','rateTypeW','rateTypeWB'" +
                ",'itemOrderBy'," +
                "'cessRate','compositionRate','stockAffectedEstimateCaption','stockAffectedBillCaption'," +
                "'workSiteCaption','astRate','currency')";
                cmdT.CommandText = cText;
                myReader = cmdT.ExecuteReader();
                mainPgbar.Value = 100;
                while (myReader.Read())
                {
                    if (myReader[0].ToString().Equals("rateType"))
                    {
                        txtRetailRate.Text= myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("rateTypeB"))
                    {
                        txtRetailRateB.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("cessRate"))
                    {
                         txtCessRate.Text= myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("rateTypeW"))
                    {
                        txtWholeSaleRate.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("rateTypeWB"))
                    {
                        txtWholeSaleRateB.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("compositionRate"))
                    {
                        // compositionRate and astRate are parsed as float and shown with two
                        // decimals, so "5" becomes "5.00" and "12.5" becomes "12.50". float.Parse
                        // uses the current culture, and an empty or non-numeric value throws
                        // FormatException, ending the block at the catch.
                        txtCompositionRate.Text = string.Format("{0:0.00}", float.Parse(myReader[1].ToString()));
                    }
                    else if (myReader[0].ToString().Equals("stockAffectedEstimateCaption"))
                    {
                        txtStockAffectedEstimateCaption.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("stockAffectedBillCaption"))
                    {
                        txtStockAffectedBillCaption.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("workSiteCaption"))
                    {
                        txtWorkSiteCaption.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("astRate"))
                    {
                        // Same two-decimal formatting and parse rules as compositionRate.
                        txtAstRate.Text = string.Format("{0:0.00}", float.Parse(myReader[1].ToString()));
                    }
                    else if (myReader[0].ToString().Equals("currency"))
                    {
                        txtCurrency.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("itemOrderBy"))
                    {
                        // itemOrderBy is kept in myVal and turned into a radio choice once the
                        // reader is closed.
                        myVal = myReader[1].ToString();
                    }
                }
                myReader.Close();

                // "C" picks optCode and "N" picks optName. Any other value, including an empty
                // string, picks optMrp, which is the fallback.
                if (myVal.Equals("C"))
                    optCode.Checked = true;
                else if (myVal.Equals("N"))
                    optName.Checked = true;
                else
                    optMrp.Checked = true;

                // The letter list is "*" followed by A to Z, built from character codes 65 to 90,
                // for 27 items. It is filled before the third query so the stored dfCustomerLetter
                // value can match one of these items when it is assigned to cmbLetter.Text.
                cmbLetter.Items.Add("*");
                for (int n = 65; n <= 90; n++)
                    cmbLetter.Items.Add(((char)n).ToString());

                // Third query: default IDs, captions, row counts and the menu index. The ID
                // defaults for commodity, grade, nationality, customer and supplier category and
                // unit are parked in Tags. The names they stand for come only from the lookup
                // query further down, which takes these Tags as its parameters.
                cText = "select * from registryTable where fentry in("+
                        "'dfNationalityId','logIn2Caption'," +
                        "'productName','catalogCodeName','astName','coAgent','dfCommodityId','dfCustomerCatId','dfSupplierCatId'," +
                        "'dfUnitId','dfCylinderGradeId','dfCustomerLetter','dfStateId','dfCityId','dfPlaceId'," +
                        "'salesRowCount','purchasesRowCount','othersRowCount','menuExpansionNdx')";
                cmdT.CommandText = cText;
                myReader = cmdT.ExecuteReader();
                mainPgbar.Value = 125;
                while (myReader.Read())
                {                    
                    if (myReader[0].ToString().Equals("dfNationalityId"))
                    {
                        cmbNationality.Tag = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("dfCityId"))
                    {
                        lblCity.Tag = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("dfPlaceId"))
                    {
                        lblPlace.Tag = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("dfStateId"))
                    {
                        lblState.Tag = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("salesRowCount"))
                    {
                        // Row counts are copied as text without checking that they are numbers.
                        txtSalesRowCount.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("purchasesRowCount"))
                    {
                        txtPurchasesRowCount.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("othersRowCount"))
                    {
                        txtOthersRowCount.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("logIn2Caption"))
                    {
                        txtLogIn2Caption.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("productName"))
                    {
                        txtProductName.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("catalogCodeName"))
                    {
                        txtPartNo.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("astName"))
                    {
                        txtAstName.Text =myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("coAgent"))
                    {
                        txtCoAgent.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("dfCommodityId"))
                    {
                        cmbCommodity.Tag =  myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("dfCustomerCatId"))
                    {
                        cmbCustomerType.Tag = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("dfSupplierCatId"))
                    {
                        cmbSupplierType.Tag = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("dfUnitId"))
                    {
                        cmbUnit.Tag = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("dfCylinderGradeId"))
                    {
                        cmbGrade.Tag = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("dfCustomerLetter"))
                    {
                        cmbLetter.Text = myReader[1].ToString();
                    }
                    else if (myReader[0].ToString().Equals("menuExpansionNdx"))
                    {
                        // menuExpansionNdx is used as a zero-based index into cmbMainMenu3. It is
                        // applied only after the menu names have been added below.
                        cmbMainMenu3.Tag = myReader[1].ToString();
                    }
                    
                }
                myReader.Close();
                // Each lookup list gets the "-Select One-" placeholder as its first item and as
                // its shown text, added before the query's rows. A list whose stored default is
                // missing or matches no row still shows the placeholder after the lookup query.
                cmbCommodity.Items.Add("-Select One-");
                cmbCommodity.Text = "-Select One-";
                cmbGrade.Items.Add("-Select One-");
                cmbGrade.Text = "-Select One-";
                cmbNationality.Items.Add("-Select One-");
                cmbNationality.Text = "-Select One-";
                cmbCustomerType.Items.Add("-Select One-");
                cmbCustomerType.Text = "-Select One-";
                cmbSupplierType.Items.Add("-Select One-");
                cmbSupplierType.Text = "-Select One-";
                cmbUnit.Items.Add("-Select One-");
                cmbUnit.Text = "-Select One-";


  
                // Lookup query: the two-letter ftype tag says what each row is for. Rows tagged
                // ty, gr, mn, ny, cc and un fill lists; rows tagged tz, gz, nz, cz, sz and uz name
                // the one entry matching each stored default ID. ORDER BY ftype,fentry sorts the
                // tags as cc, cz, gr, gz, mn, ny, nz, sz, ty, tz, un, uz, so each default row
                // arrives after its list is filled. cz and sz both follow cc, which fills both
                // category lists, and entries within each list come out alphabetically.
                cText = "select 'ty' 'ftype',commodity 'fentry' from commodities where inventory='Y' " +
                        "UNION select 'gr' 'ftype',fgrade 'fentry' from cylinderGrades " +
                        "UNION select distinct 'mn' 'ftype', mainmenu+';'+convert(varchar,displayorder) 'fentry' from menubar " +
                        "UNION select 'ny' 'ftype',country 'fentry' from countries " +

                        "UNION select 'cc' 'ftype',category 'fentry' from customercategories " +
                        "UNION select 'un' 'ftype',unit 'fentry' from units " +

                        "UNION select 'tz' 'ftype',commodity 'fentry' from commodities where cyId=@cyId  " +
                        "UNION select 'gz' 'ftype',fgrade 'fentry' from cylinderGrades where gradeId=@gradeId " +
                        "UNION select 'nz' 'ftype',country 'fentry' from countries where countryId=@countryId " +

                        "UNION select 'cz' 'ftype',category 'fentry' from customercategories where catId=@custCatId " +
                        "UNION select 'sz' 'ftype',category 'fentry' from customercategories where catId=@suppCatId " +
                        "UNION select 'uz' 'ftype',unit 'fentry' from units where unitId=@unitId  ORDER BY ftype,fentry";
               cmdT.CommandText = cText;
                // Parameters are cleared first so names left from an earlier use of cmdT cannot
                // clash with these six, and they are cleared again after the reader closes. Each
                // value comes from a Tag set by the third query. A null Tag makes ToString throw,
                // ending the block at the catch.
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@cyId", cmbCommodity.Tag.ToString());
                cmdT.Parameters.AddWithValue("@gradeId", cmbGrade.Tag.ToString());
                cmdT.Parameters.AddWithValue("@countryId", cmbNationality.Tag.ToString());
                cmdT.Parameters.AddWithValue("@custCatId", cmbCustomerType.Tag.ToString());
                cmdT.Parameters.AddWithValue("@suppCatId", cmbSupplierType.Tag.ToString());
                cmdT.Parameters.AddWithValue("@unitId", cmbUnit.Tag.ToString());
                myReader = cmdT.ExecuteReader();
                // 195 of 200 marks the last query; the bar is hidden at the end rather than
                // filled.
                mainPgbar.Value = 195;
                string myName = "";
                while (myReader.Read())
                {
                    // Rows whose entry is NULL are skipped. For mn rows this happens when mainmenu
                    // is NULL, because concatenating with NULL yields NULL under SQL Server's
                    // default setting.
                    if (myReader[1] != DBNull.Value)
                    {
                         if (myReader["ftype"].ToString().Equals("ty"))
                        {
                            cmbCommodity.Items.Add(myReader[1].ToString());
                        }
                        else if (myReader["ftype"].ToString().Equals("gr"))
                        {
                            cmbGrade.Items.Add(myReader[1].ToString());
                        }
                        else if (myReader["ftype"].ToString().Equals("ny"))
                        {
                            cmbNationality.Items.Add(myReader[1].ToString());
                        }
                        else if (myReader["ftype"].ToString().Equals("cc"))
                        {
                            // Customer and supplier categories both come from customercategories,
                            // so each cc row goes into both lists.
                            cmbCustomerType.Items.Add(myReader[1].ToString());
                            cmbSupplierType.Items.Add(myReader[1].ToString());
                        }
                        else if (myReader["ftype"].ToString().Equals("un"))
                        {
                            cmbUnit.Items.Add(myReader[1].ToString());
                        }
                        else if (myReader["ftype"].ToString().Equals("tz"))
                        {
                            // Because of the ORDER BY, the list already holds this entry when its
                            // Text is set, so the combo shows the stored default rather than the
                            // placeholder.
                            cmbCommodity.Text = myReader[1].ToString();
                        }
                        else if (myReader["ftype"].ToString().Equals("gz"))
                        {
                            cmbGrade.Text = myReader[1].ToString();
                        }
                        else if (myReader["ftype"].ToString().Equals("nz"))
                        {
                            cmbNationality.Text = myReader[1].ToString();
                        }
                        else if (myReader["ftype"].ToString().Equals("cz"))
                        {
                            cmbCustomerType.Text = myReader[1].ToString();
                        }
                        else if (myReader["ftype"].ToString().Equals("sz"))
                        {
                            cmbSupplierType.Text = myReader[1].ToString();
                        }
                        else if (myReader["ftype"].ToString().Equals("uz"))
                        {
                            cmbUnit.Text= myReader[1].ToString();
                        }
                        else if (myReader["ftype"].ToString().Equals("mn"))
                        {
                            // Each mn entry has the form "menu;displayorder", for example
                            // "Sales;2", and only the menu name is kept. myName remembers the
                            // previous name, so consecutive rows such as "Sales;2" and "Sales;5"
                            // add "Sales" once. This depends on the sort placing rows of one menu
                            // next to each other.
                            string[] tmpstrData = myReader[1].ToString().Split(';');
                            if (!myName.Equals(tmpstrData[0]))
                            {
                                cmbMainMenu3.Items.Add(tmpstrData[0]);
                            }
                            myName = tmpstrData[0];
                        }
                    }
                }
                myReader.Close();
                cmdT.Parameters.Clear();
                // Applies the saved menuExpansionNdx now that cmbMainMenu3 holds its names. A
                // non-numeric Tag makes int.Parse throw FormatException, and an index below -1 or
                // at or beyond the item count throws ArgumentOutOfRangeException. Both end at the
                // catch before formLoaded is set.
                cmbMainMenu3.SelectedIndex = int.Parse(cmbMainMenu3.Tag.ToString());
                // The barcode and tax report boxes reflect whether the first query returned the
                // MENUBAR rows bm and tx, recorded earlier as a Tag of "1".
                chkBarcode.Checked = chkBarcode.Tag.ToString().Equals("1") ? true : false;
                chkTaxReport.Checked = chkTaxReport.Tag.ToString().Equals("1") ? true : false;
                // formLoaded turns true only after the lists and defaults above are in place. The
                // nationality handler is then invoked directly with the load event's sender and
                // arguments, so it runs once with the loaded values instead of waiting for a user
                // change.
                formLoaded = true;
                cmbNationality_SelectedIndexChanged(sender, e);

            }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }

            // Closes a reader left open when a query or its loop threw, so cmdT and the shared
            // connection can run other commands after the form opens.
            if (myReader != null && !myReader.IsClosed)
                myReader.Close();
            try
            {
                // DbModule.rensalin picks which of two images under the Images folder is loaded.
                // Image.FromFile keeps the file locked while the image is in use. A missing file
                // throws, which also skips the help text below.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\"+(DbModule.rensalin ? "frntlogo3.jpg":"veltenex2.jpg"));
                // All three tab pages receive the same Image object the form holds; assigning the
                // reference makes no copy.
                tabPage1.BackgroundImage = this.BackgroundImage;
                tabPage2.BackgroundImage = this.BackgroundImage;
                tabPage3.BackgroundImage = this.BackgroundImage;

                // One string with \n separators, which the label shows as separate numbered lines.
                lblFyHelp.Text = "** [Financial Year Change after New Installation]\n1.Assume you are actually in 15-16 Fin Year.\n"+
                "2.System Shows Fin Year as 14-15, DB's default Year\n" +
                "3. And you added some Products also in 14-15.\n" +
                "4. You notices Fin Year problem when Sales Page is Opened\n" +
                "5. So, immediately Fin Year Changed to 15-16\n"+
                "[Problem: only Stock Position Page will not display, the above Products in 15-16 Fin Year, but no problem in 14-15]\n"+
                "6. Solution: Open Products Page-> Select each Item-> Click Change";
            }
            catch (System.Exception)
            {}

            // Reached even when a block above failed, because each block catches its exception.
            mainPgbar.Visible = false;
        }
    }
}
