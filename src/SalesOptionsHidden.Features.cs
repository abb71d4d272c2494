/*
 * Saves a hidden set of sales and business-type options when OK is pressed. Each checkbox becomes
 * a text flag in its Tag, and the flags are written to registrytable rows in one transaction. Two
 * app settings follow. The menubar, permissionss, locations and masters tables are then brought in
 * line with the options: rows are copied from the matching ...Parent tables for enabled features
 * and deleted for disabled ones. A last pass compares four checkboxes with the state held in their
 * Tag, so those menu entries change only when the option changes. All SQL runs through the shared
 * connection DbModule.con and the form's command cmdT.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO.Ports;

namespace Welsaren
{
    public partial class SalesOptionsHidden : System.Windows.Forms.Form
    {

        /// <summary>
        /// Works in three stages through cmdT. First the registrytable flags are written inside a
        /// transaction. Then a delete-and-reinsert menu batch runs, then a change-only menu batch.
        /// The later stages run whatever the first stage's outcome, because its catch does not
        /// return.
        /// </summary>
        private void cmdOk_Click(object sender, System.EventArgs e)
        {
            // The bar runs from 0 to 200. It starts at 25 and is set to 199 only when the last
            // batch has statements to run.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            String sqlcmd;
            // msgVariable is reused as scratch text: first for the prompt text, then for the
            // combined weighing flag, then for the two app setting values.
            String msgVariable = "0";
            // Both confirmations come before any database work, so answering No returns with every
            // table unchanged.
            if (chkMfgUnit.Checked)
            {
                msgVariable = "See Mfg Unit Enabled. this may create/maintain additional Menu Entries.   Continue?";
                if (MessageBox.Show(msgVariable, "Mfg Unit Enabled!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }
            // Same confirmation as above. A No here also returns before the transaction is opened.
            if (chkPaymentOnApprovalOnly.Checked)
            {
                msgVariable = "See [Payment on ApprovalOnly] Enabled. this may create/maintain additional Menu Entries.   Continue?";
                if (MessageBox.Show(msgVariable, "[Payment on Approval Only Enabled!]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            // The transaction covers only the registrytable batch. cmdT is bound to it so that its
            // ExecuteNonQuery runs inside the transaction.
            SqlTransaction foptiontran = DbModule.con.BeginTransaction();
            cmdT.Transaction = foptiontran;
            try
            {
                // Each Tag gets the text written to entryvalue: "1" when checked, "0" when not.
                // From here on these Tags hold the new state that the SQL below reads.
                chkShowPstation.Tag = chkShowPstation.Checked ? "1" : "0";
                chkShowElecode.Tag = chkShowElecode.Checked ? "1" : "0";
                chkShowInArabic.Tag = chkShowInArabic.Checked ? "1" : "0";
                chkPrintVegToken.Tag = chkPrintVegToken.Checked ? "1" : "0";
                chkFreeInSaleEnabled.Tag = chkFreeInSaleEnabled.Checked ? "1" : "0";
                chkEmpQuitRequestOnAproval.Tag = chkEmpQuitRequestOnAproval.Checked ? "1" : "0";
                chkCustomerFull.Tag = chkCustomerFull.Checked ? "1" : "0";
                chkPayRollOnly.Tag = chkPayRollOnly.Checked ? "1" : "0";
                chkShowVATreport.Tag = chkShowVATreport.Checked ? "1" : "0";
                chkShowPatientDetails.Tag = chkShowPatientDetails.Checked ? "1" : "0";
                chkEditQtyRateOnRow.Tag = chkEditQtyRateOnRow.Checked ? "1" : "0";
                chkCategoryChangeAfterTrans.Tag = chkCategoryChangeAfterTrans.Checked ? "1" : "0";
                chkShowPassportDetails.Tag = chkShowPassportDetails.Checked ? "1" : "0";
                chkHrFull.Tag = chkHrFull.Checked ? "1" : "0";
                chkYearEndMsg.Tag = chkYearEndMsg.Checked ? "1" : "0";
                chkTypeNetRateInWcolumn.Tag = chkTypeNetRateInWcolumn.Checked ? "1" : "0";
                chkEnableSaleReportCs.Tag = chkEnableSaleReportCs.Checked ? "1" : "0";
                chkRestaurant.Tag = chkRestaurant.Checked ? "1" : "0";
                chkJewelley.Tag = chkJewelley.Checked ? "1" : "0";
                chkHospital.Tag = chkHospital.Checked ? "1" : "0";
                chkAuctionSale.Tag = chkAuctionSale.Checked ? "1" : "0";
                chkSaleSaveSeperate.Tag = chkSaleSaveSeperate.Checked ? "1" : "0";
                chkCessVisible.Tag = chkCessVisible.Checked ? "1" : "0";
                chkShowPieceInKg.Tag = chkShowPieceInKg.Checked ? "1" : "0";
                chkShowWarrantyDetails.Tag = chkShowWarrantyDetails.Checked ? "1" : "0";
                chkVehicleNoInSales.Tag = chkVehicleNoInSales.Checked ? "1" : "0";
                chkNoStartIsBarcodeInNameSearch.Tag = chkNoStartIsBarcodeInNameSearch.Checked ? "1" : "0";
                chkUpdateMrpInSp.Tag = chkUpdateMrpInSp.Checked ? "1" : "0";
                chkUpdateRateInSp.Tag = chkUpdateRateInSp.Checked ? "1" : "0";
                chkUpdateSaleRateFromPurPage.Tag = chkUpdateSaleRateFromPurPage.Checked ? "1" : "0";
                chkWholeSalesDealer.Tag = chkWholeSalesDealer.Checked ? "1" : "0";
                chkRetailSalesDealer.Tag = chkRetailSalesDealer.Checked ? "1" : "0";
                chkCustmerMember.Tag = chkCustmerMember.Checked ? "1" : "0";
                chkXtraProdNoEnabled.Tag = chkXtraProdNoEnabled.Checked ? "1" : "0";
                chkAuditorium.Tag = chkAuditorium.Checked ? "1" : "0";
                chkShowSalesPages.Tag = chkShowSalesPages.Checked ? "1" : "0";
                chkEmailServiceEnabled.Tag = chkEmailServiceEnabled.Checked ? "1" : "0";
                chkSmsServiceEnabled.Tag = chkSmsServiceEnabled.Checked ? "1" : "0";
                chkSendCustomerEmail.Tag = chkSendCustomerEmail.Checked ? "1" : "0";
                chkSendDealerEmail.Tag = chkSendDealerEmail.Checked ? "1" : "0";
                chkOpticalShop.Tag = chkOpticalShop.Checked ? "1" : "0";
                chkQuotaSalesAndDesignation.Tag = chkQuotaSalesAndDesignation.Checked ? "1" : "0";
                chkTaxesFirm.Tag = chkTaxesFirm.Checked ? "1" : "0";
                chkBundleSales.Tag = chkBundleSales.Checked ? "1" : "0";
                chkSummaryPrinting.Tag = chkSummaryPrinting.Checked ? "1" : "0";
                chkShowCCcodeInInventoryPages.Tag = chkShowCCcodeInInventoryPages.Checked ? "1" : "0";
                chkShowCustomerListOnLetter.Tag = chkShowCustomerListOnLetter.Checked ? "1" : "0";
                chkMedicalStore.Tag = chkMedicalStore.Checked ? "1" : "0";

                chkSvcTaxReportPage.Tag = chkSvcTaxReportPage.Checked ? "1" : "0";
                chkSvcMgmnt.Tag = chkSvcMgmnt.Checked ? "1" : "0";
                chkLottery.Tag = chkLottery.Checked ? "1" : "0";
                chkRunningCashBalanceMethod.Tag = chkRunningCashBalanceMethod.Checked ? "1" : "0";
                chkSvcVehicleMgmnt.Tag = chkSvcVehicleMgmnt.Checked ? "1" : "0";
                chkPaymentOnApprovalOnly.Tag = chkPaymentOnApprovalOnly.Checked ? "1" : "0";
                chkGasAgency.Tag = chkGasAgency.Checked ? "1" : "0";
                chkEstimate2Bill.Tag = chkEstimate2Bill.Checked ? "1" : "0";
                // This flag is not 1/0. Checked stores "M" and unchecked stores "W".
                chkLabSalaryDwm.Tag = chkLabSalaryDwm.Checked ? "M" : "W";

                chkAutoGeneratePurInvNo.Tag = chkAutoGeneratePurInvNo.Checked ? "1" : "0";
                chkSupplierFull.Tag = chkSupplierFull.Checked ? "1" : "0";
                chkShowExtraLicNo.Tag = chkShowExtraLicNo.Checked ? "1" : "0";
                chkCustomerPageInSale.Tag = chkCustomerPageInSale.Checked ? "1" : "0";
                chkShowCCcodeInInventoryPages.Tag = chkShowCCcodeInInventoryPages.Checked ? "1" : "0";
                chkShowCustomerListOnLetter.Tag = chkShowCustomerListOnLetter.Checked ? "1" : "0";
                chkMedicalStore.Tag = chkMedicalStore.Checked ? "1" : "0";
                chkMiniItemsMgmnt.Tag = chkMiniItemsMgmnt.Checked ? "1" : "0";
                chkRunningCashBalanceMethod.Tag = chkRunningCashBalanceMethod.Checked ? "1" : "0";
                chkSvcVehicleMgmnt.Tag = chkSvcVehicleMgmnt.Checked ? "1" : "0";
                chkPaymentOnApprovalOnly.Tag = chkPaymentOnApprovalOnly.Checked ? "1" : "0";
                chkMfgUnit.Tag = chkMfgUnit.Checked ? "1" : "0";

                chkAutoGeneratePurInvNo.Tag = chkAutoGeneratePurInvNo.Checked ? "1" : "0";
                chkSupplierFull.Tag = chkSupplierFull.Checked ? "1" : "0";
                chkShowExtraLicNo.Tag = chkShowExtraLicNo.Checked ? "1" : "0";
                chkCustomerPageInSale.Tag = chkCustomerPageInSale.Checked ? "1" : "0";
                chkCloseOpenPages.Tag = chkCloseOpenPages.Checked ? "1" : "0";
                chkShowWorkSiteInSale.Tag = chkShowWorkSiteInSale.Checked ? "1" : "0";
                chkXtraName2Visible.Tag = chkXtraName2Visible.Checked ? "1" : "0";
                chkShowCarrierInSale.Tag = chkShowCarrierInSale.Checked ? "1" : "0";
                chkExchangePartNo2Code.Tag = chkExchangePartNo2Code.Checked ? "1" : "0";
                chkShowRegnInConsultation.Tag = chkShowRegnInConsultation.Checked ? "1" : "0";
                chkEstimatePermission2Admin.Tag = chkEstimatePermission2Admin.Checked ? "1" : "0";
                chkTwoRestimates.Tag = chkTwoRestimates.Checked ? "1" : "0";
                chkTwoRsales.Tag = chkTwoRsales.Checked ? "1" : "0";
                chkPrintGatePass.Tag = chkPrintGatePass.Checked ? "1" : "0";
                chkPrintItemWise.Tag = chkPrintItemWise.Checked ? "1" : "0";
                // Two checkboxes share one registry entry, stored as their two flags joined by
                // ';'. For example, first checked and second unchecked gives "1;0".
                msgVariable = (chkWeighingEnabled.Checked ? "1" : "0") + ";" + (chkWeighingEnabled2.Checked ? "1" : "0");
                chkWeighingEnabled.Tag = msgVariable;
                chkLaundary.Tag = chkLaundary.Checked ? "1" : "0";
                chkWcompanyMust4Salary.Tag = chkWcompanyMust4Salary.Checked ? "1" : "0";

                // One batch of UPDATE statements, each setting entryvalue on the row whose fentry
                // is the option's key. UPDATE only changes rows that exist: a key with no row in
                // registrytable matches nothing and raises no error, so that option is not stored.
                // Some keys differ from the control names; chkMiniItemsMgmnt writes
                // 'simpleItemsMgmnt' and chkRestaurant writes 'restaurent'. chkBarXtraPage.Tag is
                // not set in this method, so whatever it already holds is written.
                sqlcmd = @"update registrytable set entryvalue='" + chkShowElecode.Tag.ToString() + "' where fentry='showElecode';" +
                         "update registrytable set entryvalue='" + chkShowPstation.Tag.ToString() + "' where fentry='showPstation';" +
                         "update registrytable set entryvalue='" + chkBarXtraPage.Tag.ToString() + "' where fentry='barXtraPage';" +
                         "update registrytable set entryvalue='" + chkShowInArabic.Tag.ToString() + "' where fentry='ShowInArabic';" +
                         "update registrytable set entryvalue='" + chkShowVATreport.Tag.ToString() + "' where fentry='showVATreport';" +
                         "update registrytable set entryvalue='" + chkPrintVegToken.Tag.ToString() + "' where fentry='printVegToken';" +
                         "update registrytable set entryvalue='" + chkFreeInSaleEnabled.Tag.ToString() + "' where fentry='freeInSaleEnabled';" +
                         "update registrytable set entryvalue='" + chkEmpQuitRequestOnAproval.Tag.ToString() + "' where fentry='empQuitRequestOnAproval';" +
                         "update registrytable set entryvalue='" + chkShowPassportDetails.Tag.ToString() + "' where fentry='showPassportDetails';" +
                         "update registrytable set entryvalue='" + chkHrFull.Tag.ToString() + "' where fentry='hrFull';" +
                         "update registrytable set entryvalue='" + chkYearEndMsg.Tag.ToString() + "' where fentry='yearEndMsg';" +
                         "update registrytable set entryvalue='" + chkEnableSaleReportCs.Tag.ToString() + "' where fentry='enableSaleReportCs';" +
                         "update registrytable set entryvalue='" + chkWcompanyMust4Salary.Tag.ToString() + "' where fentry='wcompanyMust4Salary';" +
                         "update registrytable set entryvalue='" + chkCustomerFull.Tag.ToString() + "' where fentry='CustomerFull';" +
                         "update registrytable set entryvalue='" + chkPrintGatePass.Tag.ToString() + "' where fentry='printGatePass';" +
                         "update registrytable set entryvalue='" + chkPrintItemWise.Tag.ToString() + "' where fentry='printItemWise';" +
                         "update registrytable set entryvalue='" + chkWeighingEnabled.Tag.ToString() + "' where fentry='weighingEnabled';" +
                         "update registrytable set entryvalue='" + chkSaleSaveSeperate.Tag.ToString() + "' where fentry='saleSaveSeperate';" +
                         "update registrytable set entryvalue='" + chkSaleSaveSeperate.Tag.ToString() + "' where fentry='saleSaveSeperate';" +
                         "update registrytable set entryvalue='" + chkLaundary.Tag.ToString() + "' where fentry='laundary';" +
                         "update registrytable set entryvalue='" + chkCloseOpenPages.Tag.ToString() + "' where fentry='closeOpenPages';" +
                         "update registrytable set entryvalue='" + chkTypeNetRateInWcolumn.Tag.ToString() + "' where fentry='typeNetRateInWcolumn';" +
                         "update registrytable set entryvalue='" + chkAuctionSale.Tag.ToString() + "' where fentry='auctionSale';" +
                         "update registrytable set entryvalue='" + chkRestaurant.Tag.ToString() + "' where fentry='restaurent';" +
                         "update registrytable set entryvalue='" + chkJewelley.Tag.ToString() + "' where fentry='jewellery';" +
                         "update registrytable set entryvalue='" + chkShowPatientDetails.Tag.ToString() + "' where fentry='ShowPatientDetails';" +
                         "update registrytable set entryvalue='" + chkEditQtyRateOnRow.Tag.ToString() + "' where fentry='editQtyRateOnRow';" +
                         "update registrytable set entryvalue='" + chkCategoryChangeAfterTrans.Tag.ToString() + "' where fentry='categoryChangeAfterTrans';" +
                         "update registrytable set entryvalue='" + chkHospital.Tag.ToString() + "' where fentry='Hospital';" +
                         "update registrytable set entryvalue='" + chkCessVisible.Tag.ToString() + "' where fentry='cessVisible';" +
                         "update registrytable set entryvalue='" + chkShowPieceInKg.Tag.ToString() + "' where fentry='ShowPieceInKg';" +
                         "update registrytable set entryvalue='" + chkShowWarrantyDetails.Tag.ToString() + "' where fentry='ShowWarrantyDetails';" +
                         "update registrytable set entryvalue='" + chkVehicleNoInSales.Tag.ToString() + "' where fentry='VehicleNoInSales';" +
                         "update registrytable set entryvalue='" + chkNoStartIsBarcodeInNameSearch.Tag.ToString() + "' where fentry='noStartIsBarcodeInNameSearch';" +
                         "update registrytable set entryvalue='" + chkUpdateMrpInSp.Tag.ToString() + "' where fentry='updateMrpInSp';" +
                         "update registrytable set entryvalue='" + chkUpdateRateInSp.Tag.ToString() + "' where fentry='updateRateInSp';" +
                         "update registrytable set entryvalue='" + chkUpdateSaleRateFromPurPage.Tag.ToString() + "' where fentry='updateSaleRateFromPurPage';" +
                         "update registrytable set entryvalue='" + chkWholeSalesDealer.Tag.ToString() + "' where fentry='WholeSalesDealer';" +
                         "update registrytable set entryvalue='" + chkRetailSalesDealer.Tag.ToString() + "' where fentry='retailSalesDealer';" +
                         "update registrytable set entryvalue='" + chkCustmerMember.Tag.ToString() + "' where fentry='custmerMember';" +
                         "update registrytable set entryvalue='" + chkXtraProdNoEnabled.Tag.ToString() + "' where fentry='xtraProdNoEnabled';" +
                         "update registrytable set entryvalue='" + chkAuditorium.Tag.ToString() + "' where fentry='auditorium';" +
                         "update registrytable set entryvalue='" + chkShowSalesPages.Tag.ToString() + "' where fentry='ShowSalesPages';" +
                         "update registrytable set entryvalue='" + chkEmailServiceEnabled.Tag.ToString() + "' where fentry='EmailServiceEnabled';" +
                         "update registrytable set entryvalue='" + chkSmsServiceEnabled.Tag.ToString() + "' where fentry='smsServiceEnabled';" +
                         "update registrytable set entryvalue='" + chkSendCustomerEmail.Tag.ToString() + "' where fentry='SendCustomerEmail';" +
                         "update registrytable set entryvalue='" + chkSendDealerEmail.Tag.ToString() + "' where fentry='SendDealerEmail';" +
                         "update registrytable set entryvalue='" + chkOpticalShop.Tag.ToString() + "' where fentry='opticalShop';" +
                         "update registrytable set entryvalue='" + chkQuotaSalesAndDesignation.Tag.ToString() + "' where fentry='QuotaSalesAndDesignation';" +
                         "update registrytable set entryvalue='" + chkTaxesFirm.Tag.ToString() + "' where fentry='TaxesFirm';" +
                         "update registrytable set entryvalue='" + chkBundleSales.Tag.ToString() + "' where fentry='BundleSales';" +
                         "update registrytable set entryvalue='" + chkSummaryPrinting.Tag.ToString() + "' where fentry='SummaryPrinting';" +
                         "update registrytable set entryvalue='" + chkShowCCcodeInInventoryPages.Tag.ToString() + "' where fentry='ShowCCcodeInInventoryPages';" +
                         "update registrytable set entryvalue='" + chkShowCustomerListOnLetter.Tag.ToString() + "' where fentry='ShowCustomerListOnLetter';" +
                         "update registrytable set entryvalue='" + chkMedicalStore.Tag.ToString() + "' where fentry='MedicalStore';" +
                         "update registrytable set entryvalue='" + chkSvcMgmnt.Tag.ToString() + "' where fentry='svcMgmnt';" +
                         "update registrytable set entryvalue='" + chkSvcTaxReportPage.Tag.ToString() + "' where fentry='svcTaxReportPage';" +
                         "update registrytable set entryvalue='" + chkLottery.Tag.ToString() + "' where fentry='lottery';" +
                         "update registrytable set entryvalue='" + chkMiniItemsMgmnt.Tag.ToString() + "' where fentry='simpleItemsMgmnt';" +
                         "update registrytable set entryvalue='" + chkRunningCashBalanceMethod.Tag.ToString() + "' where fentry='runningCashBalanceMethod';" +
                         "update registrytable set entryvalue='" + chkSvcVehicleMgmnt.Tag.ToString() + "' where fentry='svcVehicleMgmnt';" +
                         "update registrytable set entryvalue='" + chkPaymentOnApprovalOnly.Tag.ToString() + "' where fentry='paymentOnApprovalOnly';" +
                         "update registrytable set entryvalue='" + chkMfgUnit.Tag.ToString() + "' where fentry='mfgUnit';" +
                         "update registrytable set entryvalue='" + chkGasAgency.Tag.ToString() + "' where fentry='gasAgency';" +
                         "update registrytable set entryvalue='" + chkEstimate2Bill.Tag.ToString() + "' where fentry='estimate2Bill';" +
                         "update registrytable set entryvalue='" + chkLabSalaryDwm.Tag.ToString() + "' where fentry='labSalaryDwm';" +

                         "update registrytable set entryvalue='" + chkAutoGeneratePurInvNo.Tag.ToString() + "' where fentry='autoGeneratePurInvNo';" +
                         "update registrytable set entryvalue='" + chkSupplierFull.Tag.ToString() + "' where fentry='supplierFull';" +
                         "update registrytable set entryvalue='" + chkShowExtraLicNo.Tag.ToString() + "' where fentry='showExtraLicNo';" +
                         "update registrytable set entryvalue='" + chkCustomerPageInSale.Tag.ToString() + "' where fentry='customerPageInSale';" +
                         "update registrytable set entryvalue='" + chkShowWorkSiteInSale.Tag.ToString() + "' where fentry='showWorkSiteInSale';" +
                         "update registrytable set entryvalue='" + chkXtraName2Visible.Tag.ToString() + "' where fentry='xtraName2Visible';" +
                         "update registrytable set entryvalue='" + chkShowCarrierInSale.Tag.ToString() + "' where fentry='showCarrierInSale';" +
                         "update registrytable set entryvalue='" + chkExchangePartNo2Code.Tag.ToString() + "' where fentry='exchangePartNo2Code';" +
                         "update registrytable set entryvalue='" + chkShowRegnInConsultation.Tag.ToString() + "' where fentry='showRegnInConsultation';" +
                         "update registrytable set entryvalue='" + chkEstimatePermission2Admin.Tag.ToString() + "' where fentry='estimatePermission2Admin';" +
                         "update registrytable set entryvalue='" + chkTwoRestimates.Tag.ToString() + "' where fentry='twoRestimates';" +
                         "update registrytable set entryvalue='" + chkPayRollOnly.Tag.ToString() + "' where fentry='payRollOnly';" +
                         "update registrytable set entryvalue='" + chkTwoRsales.Tag.ToString() + "' where fentry='twoRsales';";

                // All statements go to the server in a single command. If any of them fails,
                // Commit is skipped and the catch rolls back the whole batch, so the flags are
                // saved all together or not at all.
                cmdT.CommandText = sqlcmd;
                cmdT.ExecuteNonQuery();
                foptiontran.Commit();
                // Reports success of the registry batch only. The menu changes below have their
                // own messages.
                MessageBox.Show("OK [GENERAL]");

                // These app settings are written after the commit, so they are outside the
                // transaction. cashBookReportFrom becomes "M" when Hospital or Medical Store is
                // checked, otherwise "T". cashBookReportTo follows chkCustImageInMainPage as "Y"
                // or "N".
                msgVariable = chkHospital.Checked || chkMedicalStore.Checked ? "M" : "T";
                DbModule.UpdateAppSettings("cashBookReportFrom", msgVariable);
                msgVariable = chkCustImageInMainPage.Checked ? "Y" : "N";
                DbModule.UpdateAppSettings("cashBookReportTo", msgVariable);
            }
            catch (Exception ex)
            {
                // Undoes the registry batch and shows the error text. The method then carries on
                // to the menu batches rather than returning.
                foptiontran.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }
            // This batch runs after the transaction above has been committed or rolled back, and
            // whether or not that step succeeded. An exception anywhere in this block is caught
            // and discarded with no message, after which the bar is hidden.
            try
            {
                // The feature rows are first deleted unconditionally and then rebuilt below only
                // for checked options, so unchecking an option removes its entries on the next
                // save. Every displayOrder that the inserts below restore by number is deleted
                // first, here or in the delete added a few statements later.
                sqlcmd = "DELETE FROM menubar where displayOrder in(10592,10593,10594,10595,10596,10597,30700,30705,30708,11120,11123,12276,12278,30600,30605,12800,12825,12830,12835,12840,12842,12845,12850,10415,10478);" +
                         "DELETE FROM locations where fentry in('consumptionNo','purInvoiceNo');" +
                         "DELETE FROM masters where tablename='mfgTripNames';" +
                         "DELETE FROM menubar where displayOrder in(11113,11114);";
                // Manufacturing unit copies menu rows 10592–10597 from menubarParent and their
                // permissions from permissionssParent. It also adds one 'consumptionNo' locations
                // row for each location in locationMaster, with typeId fixed at 2, and restores
                // the 'mfgTripNames' master definition. The "not in" filters skip rows that
                // already exist.
                if (chkMfgUnit.Checked)
                {
                    sqlcmd += @"insert into menubar select mainmenu,submenua,displayOrder,formname,toolbarid,menubarId,typeId,permissionId from menubarParent where displayOrder in(10592,10593,10594,10595,10596,10597) and displayOrder not in (select displayOrder from menubar);" +
                             "INSERT INTO permissionss select * from permissionssParent pp WHERE pp.permissionId in(select permissionId from menubarParent where displayOrder in(10592,10593,10594,10595,10596,10597)) and pp.permissionId not in (select permissionId from permissionss);" +
                             "insert into locations(fentry,entryValue,locationId,particulars,typeId) select lp.fentry,lp.entryvalue,lm.locationId,lp.particulars,2 from locationMaster lm join locationsparent lp on lm.locationId=lp.locationId where lp.fentry='consumptionNo';" +
                             "insert into masters select discription,tablename,keyfield,mainfield,fieldsize,foreigntable,editmin,deletemin,caption1 from mastersParent where tablename='mfgTripNames';";
                }
                // Adds one 'purInvoiceNo' series row per location, replacing what the first delete
                // removed.
                if (chkAutoGeneratePurInvNo.Checked)
                {
                    sqlcmd += @"insert into locations(fentry,entryValue,locationId,particulars,typeId) select lp.fentry,lp.entryvalue,lm.locationId,lp.particulars,2 from locationMaster lm join locationsparent lp on lm.locationId=lp.locationId where lp.fentry='purInvoiceNo';";
                }
                // Only menu row 11113 is restored, but permissions for both 11113 and 11114 are
                // copied. Menu row 11114 stays deleted.
                if (chkEstimate2Bill.Checked)
                {
                    sqlcmd += @"insert into menubar select mainmenu,submenua,displayOrder,formname,toolbarid,menubarId,typeId,permissionId from menubarParent where displayOrder in(11113) and displayOrder not in (select displayOrder from menubar);";
                    sqlcmd += @"INSERT INTO permissionss select * from permissionssParent pp WHERE pp.permissionId in(select permissionId from menubarParent where displayOrder in(11113,11114)) and pp.permissionId not in (select permissionId from permissionss);";
                }
                // Same delete-then-restore pattern for the payment-approval menu row 12640,
                // permissions 801 and 805, and the 'pyRequestNo' series. These deletes are always
                // added, so they run even when the option is off.
                sqlcmd += "DELETE FROM menubar where displayOrder in(12640);delete from permissionss where permissionId in(801,805);";
                sqlcmd += "DELETE FROM locations where fentry='pyRequestNo';";
                if (chkPaymentOnApprovalOnly.Checked)
                {
                    sqlcmd += @"insert into menubar select mainmenu,submenua,displayOrder,formname,toolbarid,menubarId,typeId,permissionId from menubarParent where displayOrder in(12640) and displayOrder not in (select displayOrder from menubar);";
                    // Unlike the earlier permission inserts, this one lists its columns and has no
                    // "not in" filter. It relies on the delete added just above having removed 801
                    // and 805 in the same batch.
                    sqlcmd += @"INSERT INTO permissionss(permissionId,permission,remarks) select permissionId,permission,remarks from permissionssParent where permissionId in(801,805);";
                    sqlcmd += @"insert into locations(fentry,entryValue,locationId,particulars,typeId) select lp.fentry,lp.entryvalue,lm.locationId,lp.particulars,2 from locationMaster lm join locationsparent lp on lm.locationId=lp.locationId where lp.fentry='pyRequestNo';";
                }
                // Service management follows the same pattern with permission 810 and the
                // 'svcRefNo' series. It adds no menu rows.
                sqlcmd += "DELETE FROM locations where fentry='svcRefNo';delete from permissionss where permissionId in(810);";
                if (chkSvcMgmnt.Checked)
                {
                    sqlcmd += @"INSERT INTO permissionss(permissionId,permission,remarks) select permissionId,permission,remarks from permissionssParent where permissionId in(810);";
                    sqlcmd += @"insert into locations(fentry,entryValue,locationId,particulars,typeId) select lp.fentry,lp.entryvalue,lm.locationId,lp.particulars,2 from locationMaster lm join locationsparent lp on lm.locationId=lp.locationId where lp.fentry='svcRefNo';";
                }
                // Restores menu rows 11120, 11123, 12276 and 12278, which the first delete
                // removed, on every save while the option is checked.
                if (chkPurchaseEstimate.Checked)
                {
                    sqlcmd += @"insert into menubar select mainmenu,submenua,displayOrder,formname,toolbarid,menubarId,typeId,permissionId from menubarParent where displayOrder in(11120,11123,12276,12278) and displayOrder not in (select displayOrder from menubar);";
                }
                // Overwrites the formname of row 12640. Because that row is deleted earlier in
                // this batch, the update only takes effect when the payment-approval insert above
                // put it back.
                if (chkPayRollOnly.Checked)
                {
                    sqlcmd += @"update menubar set formname='Payment Approval [Payment to Staff/Labourer/Expenses Etc];PaymentRequestMaster;801;menu' where displayOrder=12640;";
                }
                // The first menu batch goes in one command. A failure jumps to the silent catch,
                // so the second batch below is not run either.
                cmdT.CommandText = sqlcmd;
                cmdT.ExecuteNonQuery();

                // The second batch is built from here on. Each block below adds to it
                // with +=, so every statement must end with ';' for the joined text to stay valid
                // SQL.
                sqlcmd = "";
                // Each of these four checkboxes is compared with the "0" or "1" held in its Tag,
                // which this method does not change. Checked with Tag "0" inserts the rows;
                // unchecked with Tag "1" deletes them; matching states, or any other Tag value,
                // add nothing. Rows are matched by a pattern on formname rather than by
                // displayOrder.
                if (chkBarcode.Checked && chkBarcode.Tag.ToString().Equals("0"))
                {
                    // Plain assignment rather than +=, since this is the first block of the batch
                    // and sqlcmd was just emptied.
                    sqlcmd = @"insert into menubar select mainmenu,submenua,displayOrder,formname,toolbarid,menubarId,typeId,permissionId from menubarParent where formname like '%BarcodeManagement%';";
                }
                else if (!chkBarcode.Checked && chkBarcode.Tag.ToString().Equals("1"))
                {
                    sqlcmd = "delete from menubar where formname like '%BarcodeManagement%';";
                }
                if (chkFinAccount.Checked && chkFinAccount.Tag.ToString().Equals("0"))
                {
                    // Copies every menubarParent row whose formname contains any of the six
                    // finance report names. The delete in the else branch uses the same six
                    // patterns.
                    sqlcmd += @"insert into menubar select mainmenu,submenua,displayOrder,formname,toolbarid,menubarId,typeId,permissionId from menubarParent where formname like '%CashBookReport%' or formname like '%LedgerReport%' or formname like '%TrialBalanceReport%' or formname like '%ProfitandLossReport%' or formname like '%BalanceSheet%' or formname like '%TradingReport%';";
                }
                else if (!chkFinAccount.Checked && chkFinAccount.Tag.ToString().Equals("1"))
                {
                    sqlcmd += "delete from menubar where formname like '%CashBookReport%' or formname like '%LedgerReport%' or formname like '%TrialBalanceReport%' or formname like '%ProfitandLossReport%' or formname like '%BalanceSheet%' or formname like '%TradingReport%';";
                }
                if (chkTaxReport.Checked && chkTaxReport.Tag.ToString().Equals("0"))
                {
                    // Adds or removes the rows whose formname contains 'VatSalesReport', following
                    // the same Tag rule.
                    sqlcmd += @"insert into menubar select mainmenu,submenua,displayOrder,formname,toolbarid,menubarId,typeId,permissionId from menubarParent where formname like '%VatSalesReport%';";
                }
                else if (!chkTaxReport.Checked && chkTaxReport.Tag.ToString().Equals("1"))
                {
                    sqlcmd += "delete from menubar where formname like '%VatSalesReport%';";
                }
                // Purchase estimate is handled in both batches. The first batch restores its rows
                // by displayOrder whenever the box is checked; this block matches formname and
                // acts only when the box differs from its Tag.
                if (chkPurchaseEstimate.Checked && chkPurchaseEstimate.Tag.ToString().Equals("0"))
                {
                    sqlcmd += @"insert into menubar select mainmenu,submenua,displayOrder,formname,toolbarid,menubarId,typeId,permissionId from menubarParent where formname like '%purchaseEstimate%';";
                }
                else if (!chkPurchaseEstimate.Checked && chkPurchaseEstimate.Tag.ToString().Equals("1"))
                {
                    sqlcmd += "delete from menubar where formname like '%purchaseEstimate%';";
                }
                // Renames menu row 30705 whenever the service tax report page is on, not only on
                // change. It matches nothing if that row is absent.
                if (chkSvcTaxReportPage.Checked)
                {
                    sqlcmd += "update menubar set submenua='Work Invoice Register',formname='Work Invoice Register;VatSalesReport;615;sale' where displayOrder=30705;";
                }
                // Runs the second batch only when at least one block added text. The bar jumps to
                // 199 and the "OK [Additional]" message appears only in that case.
                if (!sqlcmd.Equals(""))
                {
                    cmdT.CommandText = sqlcmd;
                    cmdT.ExecuteNonQuery();
                    mainPgbar.Value = 199;
                    MessageBox.Show("OK [Additional]");
                }
            }
            catch (Exception)
            {
            }
            // Reached after both try blocks, including after a caught failure, but not after
            // either early return at the prompts.
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Closes the form. Any exception thrown by Close is caught and ignored.
        /// </summary>
        private void cmdClose_Click_1(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
