/*
 * Saves the sales options form to the database and refreshes its cascading country, state, city
 * and place lists. Each save handler first copies every control's value into that control's Tag as
 * a string, either "1"/"0" for check boxes or a default for an empty text box. It then sends one
 * batch of UPDATE statements against registrytable through cmdT inside a transaction on
 * DbModule.con, commits on success and rolls back on any exception. The nationality and state
 * handlers share cmdR, and use the formLoaded flag so that changing the combo boxes from code does
 * not start the cascade again. mainPgbar is shared by all handlers and is hidden again at the end
 * of each one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Linq;
using System.Management;

namespace Welsaren
{
    public partial class SalesOptions : Form
    {
        #region SaleOptions
        /// <summary>
        /// Saves the yes/no options as "1"/"0" in registrytable. It also adds or removes menu
        /// entries when the barcode, tax report or purchase estimate boxes change.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            // The progress bar runs from 0 to 200; this handler moves it to 25 before the work and
            // to 195 after the commit.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            // Starts the transaction on the shared connection. The connection must already be
            // open, and cmdT must belong to the same connection. A SqlCommand run on a connection
            // with a pending local transaction must have its Transaction set, so the next line is
            // required before ExecuteNonQuery.
            SqlTransaction st = DbModule.con.BeginTransaction();
            cmdT.Transaction = st;
            try
            {
                // Each Tag becomes the literal text "1" when checked and "0" when not. These
                // strings are pasted into the SQL below, so only these two values ever reach the
                // statement from the check boxes.
                chkCollectTaxEstimate.Tag = chkCollectTaxEstimate.Checked ? "1" : "0";
                chkStockAffectedEstimate.Tag = chkStockAffectedEstimate.Checked ? "1" : "0";
                chkStockAffectedBill.Tag = chkStockAffectedBill.Checked ? "1" : "0";
                chkStockAffectedDelivery.Tag = chkStockAffectedDelivery.Checked ? "1" : "0";
                chkCollectTax.Tag = chkCollectTax.Checked ? "1" : "0";
                chkCollectCess.Tag = chkCollectCess.Checked ? "1" : "0";
                chkCollectCessWs.Tag = chkCollectCessWs.Checked ? "1" : "0";
                chkJournalAffectedEstimate.Tag = chkJournalAffectedEstimate.Checked ? "1" : "0";
                chkJournalAffectedBill.Tag = chkJournalAffectedBill.Checked ? "1" : "0";
                chkWholeSalesDealer.Tag = chkWholeSalesDealer.Checked ? "1" : "0";
                chkCoolieSaleMust.Tag = chkCoolieSaleMust.Checked ? "1" : "0";
                chkAddressLine.Tag = chkAddressLine.Checked ? "1" : "0";
                chkShowPurchaseRate.Tag = chkShowPurchaseRate.Checked ? "1" : "0";
                chkProductListOnEnterkey.Tag = chkProductListOnEnterkey.Checked ? "1" : "0";
                chkEstimateRecorded.Tag = chkEstimateRecorded.Checked ? "1" : "0";
                chkSameUnit.Tag = chkSameUnit.Checked ? "1" : "0";
                chkSaleOnNoStock.Tag = chkSaleOnNoStock.Checked ? "1" : "0";
                chkShowPieceDozen.Tag = chkShowPieceDozen.Checked ? "1" : "0";
                chkPurInvSingleOut.Tag = chkPurInvSingleOut.Checked ? "1" : "0";
                chkOldOnRateTypeChange.Tag = chkOldOnRateTypeChange.Checked ? "1" : "0";
                chkBuyerNameTyped.Tag = chkBuyerNameTyped.Checked ? "1" : "0";
                chkShowDiscountSales.Tag = chkShowDiscountSales.Checked ? "1" : "0";
                chkMultiCurrency.Tag = chkMultiCurrency.Checked ? "1" : "0";
                chkRemarksInsales.Tag = chkRemarksInsales.Checked ? "1" : "0";
                chkEstimateInItemwiseSearch.Tag = chkEstimateInItemwiseSearch.Checked ? "1" : "0";
                chkTaxesInLandingCost.Tag = chkTaxesInLandingCost.Checked ? "1" : "0";
                chkSaleOrderDeliveryExact.Tag = chkSaleOrderDeliveryExact.Checked ? "1" : "0";
                chkBagInUnitColumn.Tag = chkBagInUnitColumn.Checked ? "1" : "0";
                chkShowVatReport.Tag = chkShowVatReport.Checked ? "1" : "0";
                chkMrp2Netrate.Tag = chkMrp2Netrate.Checked ? "1" : "0";
                chkContainersExchanged.Tag = chkContainersExchanged.Checked ? "1" : "0";
                chkCommissionAgent.Tag = chkCommissionAgent.Checked ? "1" : "0";
                chkSetStockOtherLocation.Tag = chkSetStockOtherLocation.Checked ? "1" : "0";
                chkTotalTaxDirectly.Tag = chkTotalTaxDirectly.Checked ? "1" : "0";
                chkCareOfSales.Tag = chkCareOfSales.Checked ? "1" : "0";
                chkOrderAdvReceived.Tag = chkOrderAdvReceived.Checked ? "1" : "0";
                chkEstimateInSummary.Tag = chkEstimateInSummary.Checked ? "1" : "0";
                chkShowPartNo.Tag = chkShowPartNo.Checked ? "1" : "0";
                
                // This setting has three states and is stored under one key, so it takes two
                // steps.
                chkAlertWrongBagEntry.Tag = chkAlertWrongBagEntry.Checked ? "1" : "0";
                // The second box overrides the first: if it is checked the stored value is "2";
                // otherwise the "1"/"0" from the line above is kept. For example, first box
                // unchecked and second checked gives "2"; first checked and second unchecked gives
                // "1".
                chkAlertWrongBagEntry.Tag = chkAlertWrongBagEntry2.Checked ? "2" : chkAlertWrongBagEntry.Tag.ToString();
                
                chkValueInProductionRr.Tag = chkValueInProductionRr.Checked ? "1" : "0";
                chkReportFull.Tag = chkReportFull.Checked ? "1" : "0";
                chkShowApproval.Tag = chkShowApproval.Checked ? "1" : "0";
                chkSalesReturnOnlyOnce.Tag = chkSalesReturnOnlyOnce.Checked ? "1" : "0";
                chkShowMfgInStockReport.Tag = chkShowMfgInStockReport.Checked ? "1" : "0";
                chkShowSalesInStockReport.Tag = chkShowSalesInStockReport.Checked ? "1" : "0";
                chkShowTransferInStockReport.Tag = chkShowTransferInStockReport.Checked ? "1" : "0";
                chkCessInProductPage.Tag = chkCessInProductPage.Checked ? "1" : "0";
                chkWsale2ndCheck.Tag = chkWsale2ndCheck.Checked ? "1" : "0";
                chkShowCustOrderNo.Tag = chkShowCustOrderNo.Checked ? "1" : "0";
                chkFree2Damage.Tag = chkFree2Damage.Checked ? "1" : "0";
                chkCashSalesRounded.Tag = chkCashSalesRounded.Checked ? "1" : "0";
                chkCustomerSalesRounded.Tag = chkCustomerSalesRounded.Checked ? "1" : "0";
                chkPurchasePrintAuto.Tag = chkPurchasePrintAuto.Checked ? "1" : "0";
                chkMonthlyTradeAc.Tag = chkMonthlyTradeAc.Checked ? "1" : "0";
                chkSeperateWRBillNo.Tag = chkSeperateWRBillNo.Checked ? "1" : "0";
                chkSaleSaveSeperate.Tag = chkSaleSaveSeperate.Checked ? "1" : "0";
                chkCustomerFull.Tag = chkCustomerFull.Checked ? "1" : "0";
                chkCustTradeDisc.Tag = chkCustTradeDisc.Checked ? "1" : "0";
                chkTotalCessDirectly.Tag = chkTotalCessDirectly.Checked ? "1" : "0";
                chkProductNameInCap.Tag = chkProductNameInCap.Checked ? "1" : "0";
                chkItemsMasterDuplicateOK.Tag = chkItemsMasterDuplicateOK.Checked ? "1" : "0";
                chkCareOfSales.Tag = chkCareOfSales.Checked ? "1" : "0";
                chkSwByInPrint.Tag = chkSwByInPrint.Checked ? "1" : "0";
                chkSingleCustomer.Tag = chkSingleCustomer.Checked ? "1" : "0";
                chkUseLastPr.Tag = chkUseLastPr.Checked ? "1" : "0";
                chkBatchCompulsory.Tag = chkBatchCompulsory.Checked ? "1" : "0";
                chkMrpSaleCompulsory.Tag = chkMrpSaleCompulsory.Checked ? "1" : "0";
                chkNoStartIsBarcodeInNameSearch.Tag = chkNoStartIsBarcodeInNameSearch.Checked ? "1" : "0";
                chkCollectTaxQtn.Tag = chkCollectTaxQtn.Checked ? "1" : "0";
                chkShowTimeInSaleReport.Tag = chkShowTimeInSaleReport.Checked ? "1" : "0";
                chkB2bTickInWsale.Tag = chkB2bTickInWsale.Checked ? "1" : "0";
                chkSaleRateBelowLc.Tag = chkSaleRateBelowLc.Checked ? "1" : "0";
                chkSalesManMust.Tag = chkSalesManMust.Checked ? "1" : "0";
                chkShowBagInsale.Tag = chkShowBagInsale.Checked ? "1" : "0";

                // Builds one semicolon-separated batch with a single UPDATE per fentry key, each
                // setting entryvalue to the Tag text. An UPDATE whose key has no row in
                // registrytable affects zero rows and raises no error, so that option is silently
                // left unsaved. The key text differs from some control names, for example
                // chkAddressLine writes 'seperateAddressLine' and chkSwByInPrint writes
                // 'softwareByInPrinting'.
                string strSqlQuery = "update registrytable set entryvalue='" + chkCollectTaxEstimate.Tag.ToString() + "' where fentry='collectTaxEstimate';" +
                                     "update registrytable set entryvalue='" + chkStockAffectedEstimate.Tag.ToString() + "' where fentry='stockAffectedEstimate';" +
                                     "update registrytable set entryvalue='" + chkTotalTaxDirectly.Tag.ToString() + "' where fentry='totalTaxDirectly';" +
                                     "update registrytable set entryvalue='" + chkB2bTickInWsale.Tag.ToString() + "' where fentry='b2bTickInWsale';" +
                                     "update registrytable set entryvalue='" + chkSalesManMust.Tag.ToString() + "' where fentry='salesManMust';" +
                                     "update registrytable set entryvalue='" + chkSaleRateBelowLc.Tag.ToString() + "' where fentry='saleRateBelowLc';" +
                                     "update registrytable set entryvalue='" + chkShowBagInsale.Tag.ToString() + "' where fentry='showBagInsale';" +

                                     "update registrytable set entryvalue='" + chkTaxesInLandingCost.Tag.ToString() + "' where fentry='taxesInLandingCost';" +
                                     "update registrytable set entryvalue='" + chkSaleOrderDeliveryExact.Tag.ToString() + "' where fentry='saleOrder&DeliveryExact';" +
                                     "update registrytable set entryvalue='" + chkPurchasePrintAuto.Tag.ToString() + "' where fentry='purchasePrintAuto';" +
                                     "update registrytable set entryvalue='" + chkMonthlyTradeAc.Tag.ToString() + "' where fentry='monthlyTradeAc';" +

                                     "update registrytable set entryvalue='" + chkStockAffectedBill.Tag.ToString() + "' where fentry='stockAffectedBill';" +
                                     "update registrytable set entryvalue='" + chkStockAffectedDelivery.Tag.ToString() + "' where fentry='stockAffectedDelivery';" +
                                     "update registrytable set entryvalue='" + chkCollectCess.Tag.ToString() + "' where fentry='collectCess';" +
                                     "update registrytable set entryvalue='" + chkCollectCessWs.Tag.ToString() + "' where fentry='collectCessWs';" +
                                     "update registrytable set entryvalue='" + chkShowTimeInSaleReport.Tag.ToString() + "' where fentry='showTimeInSaleReport';" +
                                     "update registrytable set entryvalue='" + chkCollectTax.Tag.ToString() + "' where fentry='collectTax';" +
                                     "update registrytable set entryvalue='" + chkCustomerSalesRounded.Tag.ToString() + "' where fentry='customerSalesRounded';" +
                                     "update registrytable set entryvalue='" + chkCollectTaxQtn.Tag.ToString() + "' where fentry='collectTaxQtn';" +

                                     "update registrytable set entryvalue='" + chkJournalAffectedEstimate.Tag.ToString() + "' where fentry='journalAffectedEstimate';" +
                                     "update registrytable set entryvalue='" + chkJournalAffectedBill.Tag.ToString() + "' where fentry='journalAffectedBill';" +
                                     "update registrytable set entryvalue='" + chkWholeSalesDealer.Tag.ToString() + "' where fentry='wholeSalesDealer';" +
                                     "update registrytable set entryvalue='" + chkCoolieSaleMust.Tag.ToString() + "' where fentry='coolieSaleMust';" +
                                     "update registrytable set entryvalue='" + chkAddressLine.Tag.ToString() + "' where fentry='seperateAddressLine';" +
                                     "update registrytable set entryvalue='" + chkShowPurchaseRate.Tag.ToString() + "' where fentry='showPurchaseRate';" +
                                     "update registrytable set entryvalue='" + chkProductListOnEnterkey.Tag.ToString() + "' where fentry='productListOnEnterkey';" +
                                     "update registrytable set entryvalue='" + chkEstimateRecorded.Tag.ToString() + "' where fentry='estimateRecorded';" +
                                     "update registrytable set entryvalue='" + chkSaleOnNoStock.Tag.ToString() + "' where fentry='saleOnNoStock';" +
                                     "update registrytable set entryvalue='" + chkShowPieceDozen.Tag.ToString() + "' where fentry='showPieceDozen';" +
                                     "update registrytable set entryvalue='" + chkPurInvSingleOut.Tag.ToString() + "' where fentry='purInvSingleOut';" +
                                     "update registrytable set entryvalue='" + chkOldOnRateTypeChange.Tag.ToString() + "' where fentry='oldOnRateTypeChange';" +
                                     "update registrytable set entryvalue='" + chkBuyerNameTyped.Tag.ToString() + "' where fentry='buyerNameTyped';" +
                                     "update registrytable set entryvalue='" + chkShowDiscountSales.Tag.ToString() + "' where fentry='showDiscountSales';" +
                                     "update registrytable set entryvalue='" + chkMultiCurrency.Tag.ToString() + "' where fentry='multiCurrency';" +
                                     "update registrytable set entryvalue='" + chkRemarksInsales.Tag.ToString() + "' where fentry='remarksInSales';" +
                                     "update registrytable set entryvalue='" + chkEstimateInItemwiseSearch.Tag.ToString() + "' where fentry='estimateInItemwiseSearch';" +
                                     "update registrytable set entryvalue='" + chkBagInUnitColumn.Tag.ToString() + "' where fentry='bagInUnitColumn';" +
                                     "update registrytable set entryvalue='" + chkMrp2Netrate.Tag.ToString() + "' where fentry='mrp2NetRate';" +
                                     "update registrytable set entryvalue='" + chkShowVatReport.Tag.ToString() + "' where fentry='showVATreport';" +
                                     "update registrytable set entryvalue='" + chkContainersExchanged.Tag.ToString() + "' where fentry='containersExchanged';" +
                                     "update registrytable set entryvalue='" + chkCommissionAgent.Tag.ToString() + "' where fentry='commissionAgent';" +
                                     "update registrytable set entryvalue='" + chkSetStockOtherLocation.Tag.ToString() + "' where fentry='setStockOtherLocation';" +
                                     "update registrytable set entryvalue='" + chkCareOfSales.Tag.ToString() + "' where fentry='careOfSales';" +
                                     "update registrytable set entryvalue='" + chkOrderAdvReceived.Tag.ToString() + "' where fentry='orderAdvReceived';" +
                                     "update registrytable set entryvalue='" + chkEstimateInSummary.Tag.ToString() + "' where fentry='estimateInSummary';" +
                                     "update registrytable set entryvalue='" + chkShowPartNo.Tag.ToString() + "' where fentry='showPartNo';" +
                                     "update registrytable set entryvalue='" + chkAlertWrongBagEntry.Tag.ToString() + "' where fentry='alertWrongBagEntry';" +
                                     "update registrytable set entryvalue='" + chkValueInProductionRr.Tag.ToString() + "' where fentry='valueInProductionRr';" +
                                     "update registrytable set entryvalue='" + chkReportFull.Tag.ToString() + "' where fentry='reportFull';" +
                                     "update registrytable set entryvalue='" + chkShowApproval.Tag.ToString() + "' where fentry='showApproval';" +

                                     "update registrytable set entryvalue='" + chkNoStartIsBarcodeInNameSearch.Tag.ToString() + "' where fentry='noStartIsBarcodeInNameSearch';" +
                                     "update registrytable set entryvalue='" + chkSalesReturnOnlyOnce.Tag.ToString() + "' where fentry='salesReturnOnlyOnce';" +
                                     "update registrytable set entryvalue='" + chkShowMfgInStockReport.Tag.ToString() + "' where fentry='showMfgInStockReport';" +
                                     "update registrytable set entryvalue='" + chkShowSalesInStockReport.Tag.ToString() + "' where fentry='showSalesInStockReport';" +
                                     "update registrytable set entryvalue='" + chkShowTransferInStockReport.Tag.ToString() + "' where fentry='showTransferInStockReport';" +
                                     "update registrytable set entryvalue='" + chkCessInProductPage.Tag.ToString() + "' where fentry='cessInProductPage';" +

                                     "update registrytable set entryvalue='" + chkWsale2ndCheck.Tag.ToString() + "' where fentry='wsale2ndCheck';" +
                                     "update registrytable set entryvalue='" + chkShowCustOrderNo.Tag.ToString() + "' where fentry='showCustOrderNo';" +
                                     "update registrytable set entryvalue='" + chkFree2Damage.Tag.ToString() + "' where fentry='free2Damage';" +
                                     "update registrytable set entryvalue='" + chkCashSalesRounded.Tag.ToString() + "' where fentry='cashSalesRounded';" +

                                     "update registrytable set entryvalue='" + chkSeperateWRBillNo.Tag.ToString() + "' where fentry='seperateWRBillNo';" +
                                     "update registrytable set entryvalue='" + chkSaleSaveSeperate.Tag.ToString() + "' where fentry='saleSaveSeperate';" +
                                     "update registrytable set entryvalue='" + chkCustTradeDisc.Tag.ToString() + "' where fentry='custTradeDisc';" +
                                     "update registrytable set entryvalue='" + chkTotalCessDirectly.Tag.ToString() + "' where fentry='totalCessDirectly';" +

                                     "update registrytable set entryvalue='" + chkProductNameInCap.Tag.ToString() + "' where fentry='productNameInCap';" +
                                     "update registrytable set entryvalue='" + chkItemsMasterDuplicateOK.Tag.ToString() + "' where fentry='itemsMasterDuplicateOK';" +
                                     "update registrytable set entryvalue='" + chkCareOfSales.Tag.ToString() + "' where fentry='careOfSales';" +
                                     "update registrytable set entryvalue='" + chkSwByInPrint.Tag.ToString() + "' where fentry='softwareByInPrinting';" +
                                     "update registrytable set entryvalue='" + chkSingleCustomer.Tag.ToString() + "' where fentry='singleCustomer';" +
                                     "update registrytable set entryvalue='" + chkCustomerFull.Tag.ToString() + "' where fentry='CustomerFull';" +
                                     "update registrytable set entryvalue='" + chkMrpSaleCompulsory.Tag.ToString() + "' where fentry='mrpSaleCompulsory';" +
                                     "update registrytable set entryvalue='" + chkBatchCompulsory.Tag.ToString() + "' where fentry='batchCompulsory';" +
                                     "update registrytable set entryvalue='" + chkUseLastPr.Tag.ToString() + "' where fentry='useLastPr';";
                // These two values go through DbModule.UpdateAppSettings rather than
                // registrytable. They are written before the batch runs.
                string strAppSettings = chkAskB4SavingIm.Checked ? "1" : "0"; 
                DbModule.UpdateAppSettings("askb4SavingIm", strAppSettings);
                // The state of chkShowPricePlusTax is stored under the "estimateOnly" key.
                strAppSettings = chkShowPricePlusTax.Checked ? "1" : "0";
                DbModule.UpdateAppSettings("estimateOnly", strAppSettings);
                // The Tag of chkBarcode is compared with Checked, and is read as the state the box
                // had before this save. SQL is added only when the two differ: checking a box
                // whose Tag is "0" adds the menu rows, and unchecking one whose Tag is "1" removes
                // them. If the state is unchanged, nothing is added.
                if (chkBarcode.Checked && chkBarcode.Tag.ToString().Equals("0"))
                {
                    // Copies every menubarParent row whose formname contains BarcodeManagement
                    // anywhere into menubar, keeping the same column order in the select list.
                    strSqlQuery += "insert into menubar select mainmenu,submenua,displayOrder,formname,toolbarid,menubarId,typeId,permissionId from menubarParent where formname like '%BarcodeManagement%';";
                }
                else if (!chkBarcode.Checked && chkBarcode.Tag.ToString().Equals("1"))
                {
                    // Removes all menubar rows whose formname contains BarcodeManagement, using
                    // the same LIKE pattern as the insert so the pair undo each other.
                    strSqlQuery += "delete from menubar where formname like '%BarcodeManagement%';";
                }
//vatSalesReport
                if (chkTaxReport.Checked && chkTaxReport.Tag.ToString().Equals("0"))
                {
                    // Same add-on-check rule as the barcode menu, applied to forms whose name
                    // contains VatSalesReport.
                    strSqlQuery += "insert into menubar select mainmenu,submenua,displayOrder,formname,toolbarid,menubarId,typeId,permissionId from menubarParent where formname like '%VatSalesReport%';";
                }
                else if (!chkTaxReport.Checked && chkTaxReport.Tag.ToString().Equals("1"))
                {
                    // Removes the VatSalesReport menu rows when the box is cleared while its Tag
                    // still says "1".
                    strSqlQuery += "delete from menubar where formname like '%VatSalesReport%';";
                }
//purchaseEstimate
                if (chkPurchaseEstimate.Checked && chkPurchaseEstimate.Tag.ToString().Equals("0"))
                {
                    // Same add-on-check rule for forms whose name contains purchaseEstimate.
                    strSqlQuery += "insert into menubar select mainmenu,submenua,displayOrder,formname,toolbarid,menubarId,typeId,permissionId from menubarParent where formname like '%purchaseEstimate%';";
                }
                else if (!chkPurchaseEstimate.Checked && chkPurchaseEstimate.Tag.ToString().Equals("1"))
                {
                    // Removes the purchaseEstimate menu rows when the box goes from its saved "1"
                    // to unchecked.
                    strSqlQuery += "delete from menubar where formname like '%purchaseEstimate%';";
                }

                // The whole batch, including the menu inserts and deletes, runs in one round trip
                // under st. A failure in any statement throws, and the catch rolls back every
                // statement in the batch together.
                cmdT.CommandText = strSqlQuery;
                cmdT.ExecuteNonQuery();
                
                // The changes become permanent only here. The progress value and message below
                // appear only after a successful commit.
                st.Commit();
                mainPgbar.Value = 195;
                MessageBox.Show("OK..");
            }
            catch (Exception exc)
            {
                // Undoes all registrytable and menubar changes made by the batch, then shows the
                // database error text to the user.
                st.Rollback();
                MessageBox.Show(exc.Message.ToString());
            }
            // Runs after both the success path and the catch path, so the bar is hidden either
            // way.
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Frees this form's slot in CModule.displayorder and closes the form.
        /// </summary>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            try
            {
                // The form's Tag is read as a ';'-separated string whose second field is an
                // integer id. For example, a Tag of "x;7" gives "7".
                string[] strSplit = this.Tag.ToString().Split(';');
                // The loop runs only when the split yields at least two fields, so strSplit[1]
                // always exists inside it.
                for (int i = 0; i < CModule.displayorder.Length && strSplit.Length>1; i++)
                {
                    // Finds the first displayorder entry equal to the id, resets it to 0 and
                    // stops, leaving later equal entries untouched. With a Tag of "x;7" and
                    // displayorder {3,7,7}, the result is {3,0,7}.
                    if (CModule.displayorder[i] == Int32.Parse(strSplit[1]))
                    {
                        CModule.displayorder[i] = 0;
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
            }
            // Any exception above is swallowed, such as a null Tag or a non-numeric second field,
            // so the form still closes in those cases.
            this.Close();
        }

        /// <summary>
        /// Saves the rate types, limits, currency words and captions. Most values are bound as SQL
        /// parameters, and empty boxes are given fixed defaults first.
        /// </summary>
        private void btnOK2_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            SqlTransaction st = DbModule.con.BeginTransaction();
            cmdT.Transaction = st;
            // Declared outside the try because it is assigned only after the commit, when the
            // remaining app setting is written.
            string strAppSettings = "";
            try
            {
                
                // An empty rate type box is saved as "1". Non-empty text is stored exactly as
                // typed, without trimming or range checks.
                txtRetailRate.Tag = txtRetailRate.Text.Equals("") ? "1" : txtRetailRate.Text;
                txtRetailRateB.Tag = txtRetailRateB.Text.Equals("") ? "1" : txtRetailRateB.Text;
                
                txtWholeSaleRate.Tag = txtWholeSaleRate.Text.Equals("") ? "1" : txtWholeSaleRate.Text;
                txtWholeSaleRateB.Tag = txtWholeSaleRateB.Text.Equals("") ? "1" : txtWholeSaleRateB.Text;
                // The composition, AST and cess rates default to "0" when empty, unlike the rate
                // types, which default to "1".
                txtCompositionRate.Tag = txtCompositionRate.Text.Equals("") ? "0" : txtCompositionRate.Text;
                txtAstRate.Tag = txtAstRate.Text.Equals("") ? "0" : txtAstRate.Text;
                txtCessRate.Tag = txtCessRate.Text.Equals("") ? "0" : txtCessRate.Text;
                
                // Both day counts default to "30" when empty. For example, a blank expiry alert
                // box stores "30".
                txtExpiryAlertDays.Tag = txtExpiryAlertDays.Text.Equals("") ? "30" : txtExpiryAlertDays.Text;
                txtShowExpBatchB4.Tag = txtShowExpBatchB4.Text.Equals("") ? "30" : txtShowExpBatchB4.Text;
                // Unlike the other limits, these three also replace a typed "0", not just an empty
                // box. For example, "" or "0" becomes "6" for quantity and "9" for MRP and MWP. A
                // value such as "00" is not equal to "0" and is stored unchanged.
                txtMaxQtyAllowed.Tag = (txtMaxQtyAllowed.Text.Equals("") || txtMaxQtyAllowed.Text.Equals("0")) ? "6" : txtMaxQtyAllowed.Text;
                txtMaxMrpAllowed.Tag = (txtMaxMrpAllowed.Text.Equals("") || txtMaxMrpAllowed.Text.Equals("0")) ? "9" : txtMaxMrpAllowed.Text;
                txtMaxMwpAllowed.Tag = (txtMaxMwpAllowed.Text.Equals("") || txtMaxMwpAllowed.Text.Equals("0")) ? "9" : txtMaxMwpAllowed.Text;
                txtQtyDecimals.Tag = txtQtyDecimals.Text.Equals("") ? "1" : txtQtyDecimals.Text;
                // The currency word and its sub-unit word default to "Rupees" and "Paisa" when
                // left blank.
                txtCurrency2.Tag = txtCurrency2.Text.Equals("") ? "Rupees" : txtCurrency2.Text;
                txtCurrency3.Tag = txtCurrency3.Text.Equals("") ? "Paisa" : txtCurrency3.Text;
                txtMinStock.Tag = txtMinStock.Text.Equals("") ? "1" : txtMinStock.Text;
                // This is the only check box on this tab. Its "1"/"0" Tag is pasted into the SQL
                // rather than bound as a parameter.
                chkPaisaHas2DigitsOnly.Tag = chkPaisaHas2DigitsOnly.Checked ? "1" : "0";
                // The transaction limit defaults to "1000000" when empty.
                txtMaxTranValue.Tag = txtMaxTranValue.Text.Equals("") ? "1000000" : txtMaxTranValue.Text;
                // The emptiness test uses the untrimmed text, but the stored value is trimmed. For
                // example, a box holding only spaces stores "" rather than "NA".
                txtStarItemsNo2TaxReport.Tag = txtStarItemsNo2TaxReport.Text.Equals("") ? "NA" : txtStarItemsNo2TaxReport.Text.Trim();
                txtWoInvTaxRate.Tag = txtWoInvTaxRate.Text.Equals("") ? "1" : txtWoInvTaxRate.Text;
                
                // The item ordering choice is stored as one letter: "C" when optCode is checked,
                // "N" when optName is checked, and "M" otherwise. The letter is kept in
                // optCode.Tag, whichever option is selected.
                if (optCode.Checked)
                {
                    optCode.Tag = "C";
                }
                else
                {
                    optCode.Tag = (optName.Checked ? "N" : "M");
                }
                // Each UPDATE targets one fentry key. Except for paisaHas2DigitsOnly and
                // itemOrderBy, whose values come from fixed strings set above, each value comes
                // from a named parameter bound below. txtMinStock is saved under the
                // showBatchWithStock key.
                string strSqlQuery = "update registrytable set entryvalue=@rateType where fentry='rateType';" +
                                     "update registrytable set entryvalue=@rateTypeB where fentry='rateTypeB';" +
                                     "update registrytable set entryvalue=@starItemsNo2TaxReport where fentry='starItemsNo2TaxReport';" +
                                     "update registrytable set entryvalue=@rateTypeW where fentry='rateTypeW';" +
                                     "update registrytable set entryvalue=@rateTypeWB where fentry='rateTypeWB';" +
                                     "update registrytable set entryvalue=@qtyDecimals where fentry='QtyDecimals';" +
                                     "update registrytable set entryvalue=@currency2 where fentry='currency2';" +
                                     "update registrytable set entryvalue=@currency3 where fentry='currency3';" +
                                     "update registrytable set entryvalue=@showBatchWithStock where fentry='showBatchWithStock';" +
                                     "update registrytable set entryvalue='" + chkPaisaHas2DigitsOnly.Tag.ToString() + "' where fentry='paisaHas2DigitsOnly';" +
                                     "update registrytable set entryvalue=@maxTranValue where fentry='maxTranValue';" +
                                     "update registrytable set entryvalue=@woInvTaxRate where fentry='woInvTaxRate';" +
                                     "update registrytable set entryvalue=@compositionRate where fentry='compositionRate';" +
                                     "update registrytable set entryvalue=@cessRate where fentry='cessRate';" +
                                     "update registrytable set entryvalue=@astRate where fentry='astRate';" +
                                     "update registrytable set entryvalue=@stockAffectedEstimateCaption where fentry='stockAffectedEstimateCaption';" +
                                     "update registrytable set entryvalue=@stockAffectedBillCaption where fentry='stockAffectedBillCaption';" +
                                     "update registrytable set entryvalue=@workSiteCaption where fentry='workSiteCaption';" +
                                     "update registrytable set entryvalue='" + optCode.Tag.ToString() + "' where fentry='itemOrderBy';" +
                                     "update registrytable set entryvalue=@expiryAlertDays where fentry='expiryAlertDays';" +
                                     "update registrytable set entryvalue=@showBatchExpiredB4Month where fentry='showBatchExpiredB4Month';" +
                                     "update registrytable set entryvalue=@maxQtyAllowed where fentry='maxQtyAllowed';" +
                                     "update registrytable set entryvalue=@maxMrpAllowed where fentry='maxMrpAllowed';" +
                                     "update registrytable set entryvalue=@maxMwpAllowed where fentry='maxMwpAllowed';" +
                                     "update registrytable set entryvalue=@currency where fentry='currency';";
                // cmdT is shared, so any parameters left from an earlier use are cleared before
                // this batch's parameters are added. A leftover parameter name would otherwise
                // clash with or be sent alongside these.
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@rateType", txtRetailRate.Tag.ToString());
                cmdT.Parameters.AddWithValue("@rateTypeB", txtRetailRateB.Tag.ToString());
                cmdT.Parameters.AddWithValue("@starItemsNo2TaxReport", txtStarItemsNo2TaxReport.Tag.ToString());
                cmdT.Parameters.AddWithValue("@rateTypeW", txtWholeSaleRate.Tag.ToString());
                cmdT.Parameters.AddWithValue("@rateTypeWB", txtWholeSaleRateB.Tag.ToString());
                cmdT.Parameters.AddWithValue("@qtyDecimals", txtQtyDecimals.Tag.ToString());
                cmdT.Parameters.AddWithValue("@currency2", txtCurrency2.Tag.ToString());
                cmdT.Parameters.AddWithValue("@currency3", txtCurrency3.Tag.ToString());
                cmdT.Parameters.AddWithValue("@showBatchWithStock", txtMinStock.Tag.ToString());
                cmdT.Parameters.AddWithValue("@maxTranValue", txtMaxTranValue.Tag.ToString());
                cmdT.Parameters.AddWithValue("@woInvTaxRate", txtWoInvTaxRate.Tag.ToString());
                cmdT.Parameters.AddWithValue("@compositionRate", txtCompositionRate.Tag.ToString());
                cmdT.Parameters.AddWithValue("@cessRate", txtCessRate.Tag.ToString());
                cmdT.Parameters.AddWithValue("@astRate", txtAstRate.Tag.ToString());
                // The three captions and the currency symbol below are sent straight from Text,
                // with no default, so an empty box stores an empty string.
                cmdT.Parameters.AddWithValue("@stockAffectedEstimateCaption", txtStockAffectedEstimateCaption.Text);
                cmdT.Parameters.AddWithValue("@stockAffectedBillCaption", txtStockAffectedBillCaption.Text);
                cmdT.Parameters.AddWithValue("@workSiteCaption", txtWorkSiteCaption.Text);
                cmdT.Parameters.AddWithValue("@expiryAlertDays", txtExpiryAlertDays.Tag.ToString());
                cmdT.Parameters.AddWithValue("@showBatchExpiredB4Month", txtShowExpBatchB4.Tag.ToString());
                cmdT.Parameters.AddWithValue("@maxQtyAllowed", txtMaxQtyAllowed.Tag.ToString());
                cmdT.Parameters.AddWithValue("@maxMrpAllowed", txtMaxMrpAllowed.Tag.ToString());
                cmdT.Parameters.AddWithValue("@maxMwpAllowed", txtMaxMwpAllowed.Tag.ToString());
                cmdT.Parameters.AddWithValue("@currency", txtCurrency.Text);
                // All 25 updates run as one batch under st, so they succeed or fail together.
                cmdT.CommandText = strSqlQuery;
                cmdT.ExecuteNonQuery();
                // Clears the parameters again after the run, so the next handler using cmdT starts
                // with none.
                cmdT.Parameters.Clear();

                st.Commit();
                mainPgbar.Value = 175;
                // The refresh interval is written through UpdateAppSettings only after the commit,
                // with its text passed unchanged.
                strAppSettings = txtRefreshPatntListPhMints.Text;
                DbModule.UpdateAppSettings("refreshPatientListPharmaMints", strAppSettings);
                mainPgbar.Value = 195;
                MessageBox.Show("OK..");
                // The in-memory currency is updated last, only on the success path, so later code
                // sees the new symbol only after it has been saved.
                DbModule.gCurrency = txtCurrency.Text;
            }
            catch (Exception exc)
            {
                // Clears the parameters before rolling back, so a failed save also leaves cmdT
                // without parameters.
                cmdT.Parameters.Clear();
                st.Rollback();
                MessageBox.Show(exc.Message.ToString());
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Only digits and backspace (char 8) are let through; any other key press is marked
        /// handled and never reaches the box. The extra test for char 46 ('.') changes nothing,
        /// because '.' is not a digit and is already rejected.
        /// </summary>
        private void txtRetailRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 || e.KeyChar == 46)
                {
                    e.Handled = true;
                }
            }
            catch (Exception exc)
            {
            }
        }

        private void txtAstRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Allows digits, backspace and the period, so decimal rates such as "2.5" can be
                // typed. More than one period is not blocked here.
                if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                {
                    e.Handled = true;
                }
            }
            catch (Exception exc)
            {
            }
        }
        #endregion

        /// <summary>
        /// Reloads the state list for the chosen country, restores the stored state, then cascades
        /// into the state handler to refresh cities and places.
        /// </summary>
        private void cmbNationality_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            // When formLoaded is false, the handler only shows and hides the progress bar, so
            // changes made from code do not reload anything.
            if (formLoaded)
            {
                SqlDataReader sdr = null;
                try
                {
                    cmbState.Items.Clear();
                    // Cleared before the state combo is changed, so that changing cmbState from
                    // code does not fire the state handler partway through filling the list.
                    formLoaded = false;
                    // cmdR is run with a procedure name as its text, and the country name goes in
                    // as @pCountry.
                    cmdR.CommandText = "select_states_all_on_country";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCountry", SqlDbType.VarChar).Value = cmbNationality.Text;
                    sdr = cmdR.ExecuteReader();
                    mainPgbar.Value = 125;
                    while (sdr.Read())
                    {
                        // Each row's fstate value becomes one entry of the state list.
                        cmbState.Items.Add(sdr["fstate"].ToString());
                    }
                    sdr.Close();
                    // The "-Select One-" entry is appended after the loaded states, so it sits at
                    // the end of the list.
                    cmbState.Items.Add("-Select One-");
                    cmbState.Text = "-Select One-";
                    

                    // Looks up the state name for the id held in lblState.Tag. A result of "0" is
                    // treated as no stored state, and the box then shows "-Select One-".
                    string nationality = DbModule.getSingleFieldT("states", "fstate", "stateId=" + lblState.Tag.ToString());
                    cmbState.Text = nationality == "0" ? "-Select One-" : nationality;
                    // The displayed state name is kept in cmbState.Tag.
                    cmbState.Tag = cmbState.Text;
                    // Set back to true before the direct call below, because the state handler
                    // does nothing while formLoaded is false.
                    formLoaded = true;
                    // Called directly, so cities and places are reloaded for the state just
                    // selected.
                    cmbState_SelectedIndexChanged(sender,e);
                    mainPgbar.Value = 175;
                }
                catch (Exception exc)
                {
                    // Closes a reader left open by the failure, so cmdR's connection can run
                    // another reader later.
                    if (sdr != null && !sdr.IsClosed)
                        sdr.Close();
                    MessageBox.Show(exc.Message.ToString());
                }
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Reloads the city and place lists for the selected state. When that state is the stored
        /// one, it restores the stored city and place.
        /// </summary>
        private void cmbState_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            if (formLoaded)
            {
                SqlDataReader sdr = null;
                try
                {
                    // Both lists are emptied first, so entries from the previous state never
                    // remain.
                    cmbPlace.Items.Clear();
                    cmbCity.Items.Clear();
                    string text = "";
                    cmdR.CommandText = "select_cities_all_on_state";
                    cmdR.Parameters.Clear();
                    // The same @pState parameter is reused for both procedures below, so it is
                    // bound once.
                    cmdR.Parameters.Add("@pState", SqlDbType.VarChar).Value = cmbState.Text;
                    sdr = cmdR.ExecuteReader();
                    mainPgbar.Value = 25;
                    while (sdr.Read())
                    {
                        // Each row's city value becomes one entry of the city list.
                        cmbCity.Items.Add(sdr["city"].ToString());
                    }
                    // The reader must be closed before cmdR runs the second procedure on the same
                    // connection.
                    sdr.Close();
                    cmbCity.Items.Add("-Select One-");
                    cmbCity.Text = "-Select One-";
                    
                    // Only CommandText changes here; the @pState parameter from above is still
                    // attached.
                    cmdR.CommandText = "select_places_all_on_state";
                    sdr = cmdR.ExecuteReader();
                    while (sdr.Read())
                    {
                        // Each row's place value becomes one entry of the place list.
                        cmbPlace.Items.Add(sdr["place"].ToString());
                    }
                    mainPgbar.Value = 75;
                    sdr.Close();
                    cmbPlace.Items.Add("-Select One-");
                    cmbPlace.Text = "-Select One-";
                    

                    // Looks up the id of the selected state by name. Single quotes in the name are
                    // doubled so the value stays inside the SQL string literal.
                    string stateId = DbModule.getSingleFieldT("states", "stateId", "fstate='" + cmbState.Text.Replace("'", "''") + "'");

                    mainPgbar.Value = 125;

                    // The stored city and place are restored only when the selected state is the
                    // one whose id is in lblState.Tag. If another state is picked, both lists stay
                    // at "-Select One-".
                    if (lblState.Tag.ToString().Equals(stateId))
                    {
                        // Fills in the stored city only when no city is chosen yet. Right after
                        // the reload above, the box holds "-Select One-", so this branch runs.
                        if (cmbCity.Text.Trim().Equals("") || cmbCity.Text.Trim().Equals("-Select One-"))
                        {
                            // A result of "0" from the lookup on lblCity.Tag counts as no stored
                            // city. The box then shows "-Select One-", and that text is also
                            // copied into Tag.
                            text = DbModule.getSingleFieldT("cities", "city", "cityId=" + lblCity.Tag.ToString());
                            cmbCity.Text = text == "0" ? "-Select One-" : text;
                            cmbCity.Tag = cmbCity.Text;
                            mainPgbar.Value = 150;
                        }
                        if (cmbPlace.Text.Trim().Equals("") || cmbPlace.Text.Trim().Equals("-Select One-"))
                        {
                            // Same restore rule for the place, using the id in lblPlace.Tag. The
                            // Tag stores the trimmed text.
                            text = DbModule.getSingleFieldT("places", "place", "placeId=" + lblPlace.Tag.ToString());
                            cmbPlace.Text = text == "0" ? "-Select One-" : text;
                            cmbPlace.Tag = cmbPlace.Text.Trim();
                        }
                    }
                }

                catch (Exception exc)
                {
                    // Closes the reader if the failure left it open, then reports the error
                    // without changing formLoaded.
                    if (sdr != null && !sdr.IsClosed)
                        sdr.Close();
                    MessageBox.Show(exc.Message.ToString());
                }
            }
            // Hidden whether or not the lists were reloaded, including when formLoaded was false.
            mainPgbar.Visible = false;
        }
    }
}
