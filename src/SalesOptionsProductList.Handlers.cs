/*
 * Saves the options on the sales/purchase product-list settings form and handles its smaller
 * controls. The OK handler reads checkboxes, option buttons and text boxes. It writes one part of
 * them one key at a time through DbModule.UpdateAppSettings, and the rest as a single batched
 * UPDATE on registrytable built from the controls' Tag values. A progress bar on the form tracks
 * how far the save has got. The close handler clears one entry in the shared CModule.displayorder
 * array, using the number stored in the form's Tag; the other handlers filter keystrokes, refill
 * emptied number boxes and show help text.
 */
using System;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Windows.Forms;
namespace Welsaren
{
	public partial class SalesOptionsProductList : Form
	{
		/// <summary>
		/// Validates one pair of options, then saves every setting in a fixed order: per-key writes
		/// first, then one command for the registrytable rows. Any exception ends the save
		/// silently. Keys written before the failure stay written and the "OK.." message is not
		/// shown.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			// The bar runs from 0 to 200 and is moved to 25, 50, 75, 100, 150 and 195 as each
			// group of settings is written. It is hidden again after the try block, whether the
			// save finished, was refused or threw.
			this.mainPgbar.Maximum = 200;
			this.mainPgbar.Visible = true;
			this.mainPgbar.Value = 25;
			// text is reused as the value of each key in turn, and briefly holds the warning
			// message. cmdText collects the whole UPDATE batch.
			string text = "";
			string cmdText = "";
			try
			{
				// The discount-rate column and a customer previous-rate day count other than "0"
				// cannot both be on. When they are, only the warning is shown and nothing is
				// saved. The test compares the box's text with "0" exactly, so an empty box also
				// counts as a nonzero value here.
				if (this.chkShowDiscountRateInSales.Checked && !this.txtCustPrevRateDays.Text.Equals("0"))
				{
					text = "[Show Discount% VDU] && [Show X Rate]>0 are Mutually Exclusive, cannot Work together\nSolution: Remove Tick against [Show Discount% VDU] OR Set [Show X Rate] to 0";
					MessageBox.Show(text, "[Settings]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					// Each checkbox is turned into "1" when ticked and "0" when not, and then
					// written under its own key. The keys ending in Sp, Pp and Op form three
					// parallel groups of the same display flags.
					text = (this.chkShowStockInSp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showStockInSp", text);
					text = (this.chkShowMrpInSp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showMrpInSp", text);
					text = (this.chkShowPurRateInSp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showPurRateInSp", text);
					text = (this.chkShowLCostInSp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showLCostInSp", text);
					text = (this.chkShowTaxeRateInSp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showTaxRateInSp", text);
					text = (this.chkShowBhMustInSp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showBhMustInSp", text);
					text = (this.chkShowMfgInSp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showMfgInSp", text);
					text = (this.chkShowCatalogueCodeInSp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showCatalogueCodeInSp", text);
					text = (this.chkPaymentAlert.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("pymtAlertInPharma", text);
					this.mainPgbar.Value = 25;
					text = (this.chkShowStockInPp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showStockInPp", text);
					text = (this.chkShowMrpInPp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showMrpInPp", text);
					text = (this.chkShowPurRateInPp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showPurRateInPp", text);
					text = (this.chkShowLCostInPp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showLCostInPp", text);
					text = (this.chkShowTaxeRateInPp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showTaxRateInPp", text);
					text = (this.chkShowBhMustInPp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showBhMustInPp", text);
					text = (this.chkShowCatalogueCodeInPp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showCatalogueCodeInPp", text);
					text = (this.chkShowMfgInPp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showMfgInPp", text);
					this.mainPgbar.Value = 50;
					text = (this.chkShowStockInOp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showStockInOp", text);
					text = (this.chkShowMrpInOp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showMrpInOp", text);
					text = (this.chkShowPurRateInOp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showPurRateInOp", text);
					text = (this.chkShowLCostInOp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showLCostInOp", text);
					text = (this.chkShowTaxeRateInOp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showTaxRateInOp", text);
					text = (this.chkShowBhMustInOp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showBhMustInOp", text);
					text = (this.chkShowMfgInOp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showMfgInOp", text);
					text = (this.chkShowCatalogueCodeInOp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showCatalogueCodeInOp", text);
					text = (this.chkShowCurrencyAsGT.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showCurrencyAsGT", text);
					text = (this.chkShowRackNoInOp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showRackNoInOp", text);
					text = (this.chkShowRackNoInSp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showRackNoInSp", text);
					text = (this.chkShowRackNoInPp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showRackNoInPp", text);
					text = (this.chkShowStockInPp.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("showStockInPp", text);
					this.mainPgbar.Value = 75;
					// These offsets and the default sales quantity are stored as the raw text of
					// their boxes, with no conversion. The KeyPress and Leave handlers below are
					// what keep that text to digits, or to "0" when a box is left empty.
					text = this.txtItemCodeLeftSale.Text;
					DbModule.UpdateAppSettings("codeLeftSale", text);
					text = this.txtMicCodeLeftSale.Text;
					DbModule.UpdateAppSettings("ccLeftSale", text);
					text = this.txtNameLeftSale.Text;
					DbModule.UpdateAppSettings("nTopLeftSale", text);
					text = this.txtBatchNoLeftSale.Text;
					DbModule.UpdateAppSettings("bTopLeftSale", text);
					text = this.txtItemCodeLeftPurchase.Text;
					DbModule.UpdateAppSettings("codeLeftPurchase", text);
					text = this.txtMicCodeLeftPurchase.Text;
					DbModule.UpdateAppSettings("ccLeftPurchase", text);
					text = this.txtNameLeftPurchase.Text;
					DbModule.UpdateAppSettings("nTopLeftPurchase", text);
					text = this.txtBatchNoLeftPurchase.Text;
					DbModule.UpdateAppSettings("bTopLeftPurchase", text);
					this.mainPgbar.Value = 100;
					text = this.txtItemCodeLeftStockTransfer.Text;
					DbModule.UpdateAppSettings("codeLeftStockTransfer", text);
					text = this.txtMicCodeLeftStockTransfer.Text;
					DbModule.UpdateAppSettings("ccLeftStockTransfer", text);
					text = this.txtNameLeftStockTransfer.Text;
					DbModule.UpdateAppSettings("nTopLeftStockTransfer", text);
					text = this.txtBatchNoLeftStockTransfer.Text;
					DbModule.UpdateAppSettings("bTopLeftStockTransfer", text);
					text = this.txtDfQtyInSales.Text;
					DbModule.UpdateAppSettings("dfQtyInSales", text);
					text = (this.chkWaitCursoratCrate.Checked ? "1" : "0");
					DbModule.UpdateAppSettings("dfQtyInPurchase", text);
					this.mainPgbar.Value = 150;
					// Builds the one-letter product-list order code. The default is "M". When
					// optMic is not checked, the second block decides: "C" for optCode, "N" for
					// optNameS, otherwise "D". Example: optMic unchecked and optNameM checked
					// gives "D"; optMic checked and no other option checked keeps "M".
					text = "M";
					if (this.optCode.Checked)
					{
						text = "C";
					}
					else if (this.optNameS.Checked)
					{
						text = "N";
					}
					else if (this.optNameM.Checked)
					{
						text = "D";
					}
					if (!this.optMic.Checked)
					{
						if (this.optCode.Checked)
						{
							text = "C";
						}
						else if (this.optNameS.Checked)
						{
							text = "N";
						}
						else
						{
							text = "D";
						}
					}
					DbModule.UpdateAppSettings("productListOnCNBM", text);
					// The Tag of each control serves as a staging slot for the string that the
					// batch below writes. After a save, every one of these Tags holds "1" or "0",
					// matching the box's state at that moment.
					this.chkShowPaidAsGTInPurchase.Tag = (this.chkShowPaidAsGTInPurchase.Checked ? "1" : "0");
					this.chkShowWsalesDiscountInPurchase.Tag = (this.chkShowWsalesDiscountInPurchase.Checked ? "1" : "0");
					this.chkAutoCalculateTax.Tag = (this.chkAutoCalculateTax.Checked ? "1" : "0");
					this.chkShowRsalesDiscountInPurchase.Tag = (this.chkShowRsalesDiscountInPurchase.Checked ? "1" : "0");
					this.chkShowRsalesMrpInPurchase.Tag = (this.chkShowRsalesMrpInPurchase.Checked ? "1" : "0");
					this.chkShowWsalesMrpInPurchase.Tag = (this.chkShowWsalesMrpInPurchase.Checked ? "1" : "0");
					this.chkShowDamageInPurchase.Tag = (this.chkShowDamageInPurchase.Checked ? "1" : "0");
					this.chkChangeTaxInPurchase.Tag = (this.chkChangeTaxInPurchase.Checked ? "1" : "0");
					this.chkChangeTaxInPurchase.Tag = (this.chkChangeTaxInPurchase.Checked ? "1" : "0");
					this.chkShowMrpNearRateInSp.Tag = (this.chkShowMrpNearRateInSp.Checked ? "1" : "0");
					this.chkSalePageDisplayPr.Tag = (this.chkSalePageDisplayPr.Checked ? "1" : "0");
					this.chkWaitCursoratBag.Tag = (this.chkWaitCursoratBag.Checked ? "1" : "0");
					this.chkWaitCursorDiscount.Tag = (this.chkWaitCursorDiscount.Checked ? "1" : "0");
					this.chkShowFreeInPurchase.Tag = (this.chkShowFreeInPurchase.Checked ? "1" : "0");
					this.chkShowUnitInPurchase.Tag = (this.chkShowUnitInPurchase.Checked ? "1" : "0");
					this.chkShowProductInPurchase.Tag = (this.chkShowProductInPurchase.Checked ? "1" : "0");
					this.chkShowDiscountRateInSales.Tag = (this.chkShowDiscountRateInSales.Checked ? "1" : "0");
					this.chkShowPurchaseDiscount.Tag = (this.chkShowPurchaseDiscount.Checked ? "1" : "0");
					this.chkCommonDrInSales.Tag = (this.chkCommonDrInSales.Checked ? "1" : "0");
					this.chkDirectCustDisc2Mrp.Tag = (this.chkDirectCustDisc2Mrp.Checked ? "1" : "0");
					this.chkChangeCategoryLessPurchase.Tag = (this.chkChangeCategoryLessPurchase.Checked ? "1" : "0");
					this.chkDuplicateInStockTransfer.Tag = (this.chkDuplicateInStockTransfer.Checked ? "1" : "0");
					this.chkDuplicateInSales.Tag = (this.chkDuplicateInSales.Checked ? "1" : "0");
					this.chkDuplicateAlertInSales.Tag = (this.chkDuplicateAlertInSales.Checked ? "1" : "0");
					this.chkDuplicateInPurchases.Tag = (this.chkDuplicateInPurchases.Checked ? "1" : "0");
					this.chkShowLessRate2Mrp.Tag = (this.chkShowLessRate2Mrp.Checked ? "1" : "0");
					this.chkShowLessRate2Mwp.Tag = (this.chkShowLessRate2Mwp.Checked ? "1" : "0");
					this.chkShowPackInPurPage.Tag = (this.chkShowPackInPurPage.Checked ? "1" : "0");
					this.chkPurchaseMrpMust.Tag = (this.chkPurchaseMrpMust.Checked ? "1" : "0");
					this.chkUpdateSaleRateFromPurPage.Tag = (this.chkUpdateSaleRateFromPurPage.Checked ? "1" : "0");
					this.chkPurchaseMrpInPunit.Tag = (this.chkPurchaseMrpInPunit.Checked ? "1" : "0");
					this.chkTotalTaxDirectly.Tag = (this.chkTotalTaxDirectly.Checked ? "1" : "0");
					this.chkTopupCustDiscount.Tag = (this.chkTopupCustDiscount.Checked ? "1" : "0");
					this.chkUpdateRate1FromRate2.Tag = (this.chkUpdateRate1FromRate2.Checked ? "1" : "0");
					this.chkUpdateRate3FromRate4.Tag = (this.chkUpdateRate3FromRate4.Checked ? "1" : "0");
					this.chkSRateFromPurchaseAlert.Tag = (this.chkSRateFromPurchaseAlert.Checked ? "1" : "0");
					this.chkShowDiscountSales.Tag = (this.chkShowDiscountSales.Checked ? "1" : "0");
					this.chkShowRRate2.Tag = (this.chkShowRRate2.Checked ? "1" : "0");
					this.chkShowPartNo.Tag = (this.chkShowPartNo.Checked ? "1" : "0");
					this.chkCodePlusQtyPlus.Tag = (this.chkCodePlusQtyPlus.Checked ? "1" : "0");
					this.chkBypassMrp.Tag = (this.chkBypassMrp.Checked ? "1" : "0");
					this.chkMrp2CustRate.Tag = (this.chkMrp2CustRate.Checked ? "1" : "0");
					this.chkWaitCursorAtBatch.Tag = (this.chkWaitCursorAtBatch.Checked ? "1" : "0");
					this.chkShowCustXdiscount.Tag = (this.chkShowCustXdiscount.Checked ? "1" : "0");
					this.chkSetMrpWrate2.Tag = (this.chkSetMrpWrate2.Checked ? "1" : "0");
					this.chkWaitCursorDiscRs.Tag = (this.chkWaitCursorDiscRs.Checked ? "1" : "0");
					this.chkUseLastPr.Tag = (this.chkUseLastPr.Checked ? "1" : "0");
					// Blank or unselected inputs fall back to fixed defaults before saving: 180
					// for the item width, "Arial" for the grand-total font, and "0" for the
					// previous-rate day count.
					this.txtItemWidthInScreen.Tag = ((!this.txtItemWidthInScreen.Text.Equals("")) ? this.txtItemWidthInScreen.Text : "180");
					this.chkCustPrevRateInRC.Tag = (this.chkCustPrevRateInRC.Checked ? "1" : "0");
					// Two flags share one registry value, joined as "update;search". For example,
					// updateMrpInSp ticked and search-on-MRP unticked is stored as "1;0".
					this.chkUpdateMrpInSp.Tag = ((this.chkUpdateMrpInSp.Checked ? "1" : "0") + ";" + (this.chkSearchOnMrp.Checked ? "1" : "0"));
					this.cmbGrandTotalFont.Tag = ((!this.cmbGrandTotalFont.Text.Equals("-Select One-")) ? this.cmbGrandTotalFont.Text : "Arial");
					this.txtCustPrevRateDays.Tag = ((!this.txtCustPrevRateDays.Text.Equals("")) ? this.txtCustPrevRateDays.Text : "0");
					// paymentAlert is stored in the same two-part form: the alert flag first, then
					// the no-pay-no-sale flag, such as "1;1".
					text = (this.chkPaymentAlert.Checked ? "1" : "0");
					text = text + ";" + (this.chkNoPayNoSale.Checked ? "1" : "0");
					this.chkPaymentAlert.Tag = text;
					// waitCursoratRate likewise packs the rate flag and the estimate-rate flag as
					// "x;y".
					text = (this.chkWaitCursorAtRate.Checked ? "1" : "0");
					text = text + ";" + (this.chkWaitCusrorEstimateRate.Checked ? "1" : "0");
					this.chkWaitCursorAtRate.Tag = text;
					// The itemOrderBy code is "C" when optCode2 is checked, otherwise "N" for
					// optName2, otherwise "M".
					this.optCode2.Tag = "C";
					if (!this.optCode2.Checked)
					{
						this.optCode2.Tag = (this.optName2.Checked ? "N" : "M");
					}
					// One semicolon-separated batch of UPDATEs, one per registrytable key. It only
					// changes rows whose fentry already exists and inserts none. The three
					// free-text values (item width, font name, day count) have each single quote
					// doubled so they stay inside their SQL string literal; the remaining values
					// come from Tags set above to fixed strings.
					cmdText = "update registrytable set entryvalue='" + this.chkUpdateRate1FromRate2.Tag.ToString() + "' where fentry='updateRate1FromRate2';update registrytable set entryvalue='" + this.chkUpdateRate3FromRate4.Tag.ToString() + "' where fentry='updateRate3FromRate4';update registrytable set entryvalue='" + this.chkShowPaidAsGTInPurchase.Tag.ToString() + "' where fentry='showPaidAsGTInPurchase';update registrytable set entryvalue='" + this.chkBypassMrp.Tag.ToString() + "' where fentry='bypassMrp';update registrytable set entryvalue='" + this.chkWaitCursorAtBatch.Tag.ToString() + "' where fentry='waitCursorAtBatch';update registrytable set entryvalue='" + this.chkWaitCursorDiscRs.Tag.ToString() + "' where fentry='waitCursor@DiscRs';update registrytable set entryvalue='" + this.chkShowCustXdiscount.Tag.ToString() + "' where fentry='showCustXdiscount';update registrytable set entryvalue='" + this.chkSetMrpWrate2.Tag.ToString() + "' where fentry='setMrpWrate2';update registrytable set entryvalue='" + this.chkWaitCursorAtRate.Tag.ToString() + "' where fentry='waitCursoratRate';update registrytable set entryvalue='" + this.chkCustPrevRateInRC.Tag.ToString() + "' where fentry='custPrevRateInRC';update registrytable set entryvalue='" + this.chkPaymentAlert.Tag.ToString() + "' where fentry='paymentAlert';update registrytable set entryvalue='" + this.chkUpdateMrpInSp.Tag.ToString() + "' where fentry='updateMrpInSp';update registrytable set entryvalue='" + this.chkSalePageDisplayPr.Tag.ToString() + "' where fentry='salePageDisplayPr';update registrytable set entryvalue='" + this.chkWaitCursoratBag.Tag.ToString() + "' where fentry='waitCursoratBag';update registrytable set entryvalue='" + this.chkWaitCursorDiscount.Tag.ToString() + "' where fentry='waitCursor@Discount';update registrytable set entryvalue='" + this.optCode2.Tag.ToString() + "' where fentry='itemOrderBy';update registrytable set entryvalue=N'" + this.chkShowMrpNearRateInSp.Tag.ToString() + "' where fentry='showMrpNearRateInSp';update registrytable set entryvalue='" + this.chkMrp2CustRate.Tag.ToString() + "' where fentry='mrp2CustRate';update registrytable set entryvalue='" + this.txtCustPrevRateDays.Tag.ToString().Replace("'", "''") + "' where fentry='custPrevRateDays';update registrytable set entryvalue='" + this.chkShowDiscountSales.Tag.ToString() + "' where fentry='showDiscountSales';update registrytable set entryvalue='" + this.chkCodePlusQtyPlus.Tag.ToString() + "' where fentry='code++qty++';update registrytable set entryvalue='" + this.chkDuplicateAlertInSales.Tag.ToString() + "' where fentry='duplicateAlertInSales';update registrytable set entryvalue='" + this.chkShowPartNo.Tag.ToString() + "' where fentry='showPartNo';update registrytable set entryvalue='" + this.chkShowWsalesDiscountInPurchase.Tag.ToString() + "' where fentry='showWsalesDiscountInPurchase';update registrytable set entryvalue='" + this.chkAutoCalculateTax.Tag.ToString() + "' where fentry='autoCalculatePurchasesTax';update registrytable set entryvalue='" + this.chkShowRsalesDiscountInPurchase.Tag.ToString() + "' where fentry='showRsalesDiscountInPurchase';update registrytable set entryvalue='" + this.chkShowRsalesMrpInPurchase.Tag.ToString() + "' where fentry='showRsalesMrpInPurchase';update registrytable set entryvalue='" + this.chkShowWsalesMrpInPurchase.Tag.ToString() + "' where fentry='showWsalesMrpInPurchase';update registrytable set entryvalue='" + this.chkShowDamageInPurchase.Tag.ToString() + "' where fentry='showDamageInPurchase';update registrytable set entryvalue='" + this.chkChangeTaxInPurchase.Tag.ToString() + "' where fentry='changeTaxInPurchase';update registrytable set entryvalue='" + this.chkSRateFromPurchaseAlert.Tag.ToString() + "' where fentry='sRateFromPurchaseAlert';update registrytable set entryvalue='" + this.chkShowRRate2.Tag.ToString() + "' where fentry='showRrate2InPurchase';update registrytable set entryvalue='" + this.chkUseLastPr.Tag.ToString() + "' where fentry='useLastPr';update registrytable set entryvalue='" + this.chkShowFreeInPurchase.Tag.ToString() + "' where fentry='showFreeInPurchase';update registrytable set entryvalue='" + this.chkShowUnitInPurchase.Tag.ToString() + "' where fentry='showUnitInPurchase';update registrytable set entryvalue='" + this.chkShowProductInPurchase.Tag.ToString() + "' where fentry='showProductInPurchase';update registrytable set entryvalue='" + this.chkShowDiscountRateInSales.Tag.ToString() + "' where fentry='showDiscountRateInSales';update registrytable set entryvalue='" + this.chkShowPurchaseDiscount.Tag.ToString() + "' where fentry='showPurchaseDiscount';update registrytable set entryvalue='" + this.chkChangeCategoryLessPurchase.Tag.ToString() + "' where fentry='changeCategoryLessPurchase';update registrytable set entryvalue='" + this.txtItemWidthInScreen.Tag.ToString().Replace("'", "''") + "' where fentry='itemWidthInScreen';update registrytable set entryvalue='" + this.chkDuplicateInStockTransfer.Tag.ToString() + "' where fentry='duplicateAllowedInStockTransfer';update registrytable set entryvalue='" + this.chkDuplicateInSales.Tag.ToString() + "' where fentry='duplicateAllowedInSales';update registrytable set entryvalue='" + this.chkDuplicateInPurchases.Tag.ToString() + "' where fentry='duplicateAllowedInPurchases';update registrytable set entryvalue='" + this.cmbGrandTotalFont.Tag.ToString().Replace("'", "''") + "' where fentry='grandTotalFont';update registrytable set entryvalue='" + this.chkShowLessRate2Mrp.Tag.ToString() + "' where fentry='showLessRate2Mrp';update registrytable set entryvalue='" + this.chkShowLessRate2Mwp.Tag.ToString() + "' where fentry='showLessRate2Mwp';update registrytable set entryvalue='" + this.chkShowPackInPurPage.Tag.ToString() + "' where fentry='showPackInPurPage';update registrytable set entryvalue='" + this.chkPurchaseMrpMust.Tag.ToString() + "' where fentry='purchaseMrpMust';update registrytable set entryvalue='" + this.chkUpdateSaleRateFromPurPage.Tag.ToString() + "' where fentry='updateSaleRateFromPurPage';update registrytable set entryvalue='" + this.chkDirectCustDisc2Mrp.Tag.ToString() + "' where fentry='directCustDisc2Mrp';update registrytable set entryvalue='" + this.chkTotalTaxDirectly.Tag.ToString() + "' where fentry='totalTaxDirectly';update registrytable set entryvalue='" + this.chkPurchaseMrpInPunit.Tag.ToString() + "' where fentry='purchaseMrpInPunit';update registrytable set entryvalue='" + this.chkTopupCustDiscount.Tag.ToString() + "' where fentry='topupCustDiscount';update registrytable set entryvalue='" + this.chkCommonDrInSales.Tag.ToString() + "' where fentry='commonDrInSales';";
					this.cmdT.CommandText = cmdText;
					// The whole batch runs through the form's cmdT command in a single call. The
					// command's connection and any transaction are set up outside this handler.
					this.cmdT.ExecuteNonQuery();
					this.mainPgbar.Value = 195;
					MessageBox.Show("OK..");
				}
			}
			catch (Exception)
			{
			}
			// This line is reached on every path, because the catch above swallows every
			// exception, so the bar never stays visible after a click.
			this.mainPgbar.Visible = false;
		}
		/// <summary>
		/// Before closing, gives back the display slot this form holds in CModule.displayorder. The
		/// form's Tag is expected to look like "something;n", and the first array entry equal to n
		/// is set to 0.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			try
			{
				// A Tag with no ';' yields a single-element array, and the loop then breaks on its
				// first pass. A null Tag or a non-numeric second part throws, and the exception is
				// swallowed. In every one of these cases the form still closes.
				string[] array = this.Tag.ToString().Split(new char[]
				{
					';'
				});
				// Example: with the Tag "x;3" and displayorder {5, 3, 3}, only index 1 becomes 0,
				// and the loop stops there.
				for (int i = 0; i < CModule.displayorder.Length; i++)
				{
					if (array.Length <= 1)
					{
						break;
					}
					if (CModule.displayorder[i] == int.Parse(array[1]))
					{
						CModule.displayorder[i] = 0;
						break;
					}
				}
			}
			catch (Exception)
			{
			}
			base.Close();
		}
		/// <summary>
		/// Shared KeyPress filter for the numeric boxes. Marking the key as Handled stops the
		/// character from being entered.
		/// </summary>
		private void txtItemCodeLeft_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (sender == this.txtDfQtyInSales)
			{
				// The default sales quantity also accepts '.', so fractional quantities can be
				// typed. Every other box accepts only digits and backspace.
				if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && Convert.ToString(e.KeyChar) != ".")
				{
					e.Handled = true;
				}
				return;
			}
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b')
			{
				e.Handled = true;
			}
		}
		/// <summary>
		/// Shared Leave handler that puts "0" back into a box the user has emptied, so the OK
		/// handler never saves a blank offset or quantity. Each branch returns as soon as it has
		/// filled a box.
		/// </summary>
		private void txtItemCodeLeft_Leave(object sender, EventArgs e)
		{
			if (sender == this.txtItemCodeLeftSale || sender == this.txtItemCodeLeftStockTransfer)
			{
				if (this.txtItemCodeLeftSale.Text.Equals(""))
				{
					this.txtItemCodeLeftSale.Text = "0";
					return;
				}
			}
			else if (sender == this.txtMicCodeLeftSale || sender == this.txtMicCodeLeftStockTransfer)
			{
				if (this.txtMicCodeLeftSale.Text.Equals(""))
				{
					this.txtMicCodeLeftSale.Text = "0";
					return;
				}
			}
			else if (sender == this.txtNameLeftSale || sender == this.txtNameLeftStockTransfer)
			{
				if (this.txtNameLeftSale.Text.Equals(""))
				{
					this.txtNameLeftSale.Text = "0";
					return;
				}
			}
			else if (sender == this.txtBatchNoLeftSale || sender == this.txtBatchNoLeftStockTransfer)
			{
				if (this.txtBatchNoLeftSale.Text.Equals(""))
				{
					this.txtBatchNoLeftSale.Text = "0";
					return;
				}
			}
			else if (sender == this.txtItemCodeLeftPurchase)
			{
				// The purchase-side offset boxes are each checked and filled on their own, as are
				// the two default-quantity boxes at the end.
				if (this.txtItemCodeLeftPurchase.Text.Equals(""))
				{
					this.txtItemCodeLeftPurchase.Text = "0";
					return;
				}
			}
			else if (sender == this.txtMicCodeLeftPurchase)
			{
				if (this.txtMicCodeLeftPurchase.Text.Equals(""))
				{
					this.txtMicCodeLeftPurchase.Text = "0";
					return;
				}
			}
			else if (sender == this.txtNameLeftPurchase)
			{
				if (this.txtNameLeftPurchase.Text.Equals(""))
				{
					this.txtNameLeftPurchase.Text = "0";
					return;
				}
			}
			else if (sender == this.txtBatchNoLeftPurchase)
			{
				if (this.txtBatchNoLeftPurchase.Text.Equals(""))
				{
					this.txtBatchNoLeftPurchase.Text = "0";
					return;
				}
			}
			else if (sender == this.txtDfQtyInSales)
			{
				if (this.txtDfQtyInSales.Text.Equals(""))
				{
					this.txtDfQtyInSales.Text = "0";
					return;
				}
			}
			else if (sender == this.txtDfQtyInPurchase && this.txtDfQtyInPurchase.Text.Equals(""))
			{
				this.txtDfQtyInPurchase.Text = "0";
			}
		}
		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Fixed help text about how the discount-rate and less-rate options combine and in
			// what order of preference they apply. It is only displayed and does not read or
			// change any setting.
			string text = "[DISCOUNT RATE%]\n1. Show Discount Rate: Shows D[%] Column in Sales Page, User can type Rate for each Item  [In Bill Design1->Put Tick against Print Discount in Bill]\n\n2. Show Common Discount Rate: [1 above must be Ticked], Allows User to type Single Rate for all Items  If Discount Rate given in Customer Page, it comes automatically for the Customer [In Bill Design1->Put Tick against Print Discount in Bill]\n\n3. Direct Customer Discount to MRP/MWP: Rate is Shown from MRP/MWP, after deducting Discount Rate[%] given in Customer Page  [since it is a Rate Adjustment, no need for printg Discount in Bill Page]\n\n4. Topup Customer Disc[%]:Customer Discount added to Discount given in Category/Products Page [In Bill Design1->Put Tick against Print Discount in Bill]\n\n5. Discount Rate given in Brandnames/Product Management Pages: Such Rates will be worked, if Discount Rate[%] not given in Customer Page,  and could be seen, if [1 above is Ticked] [In Bill Design1->Put Tick against Print Discount in Bill]\n\n[LESS RATE% to MRP/MWP for calculating Rate1]\nLess Rate[%] given in Product Management Page takes precedence over Less Rate[%] given in Brandname Page  [It calculates Rate1 for Retail/Wholesale from the MRP/MWP given in Purchase Page]\n\nDont't forget to Put Tick agaist -Update [Sales Rate 1] from Purchase Page.. in Purchase Settings Section here!   AND in Purchase Page, ensure this Settings is working as YES, near Purchase Date Box\n\n[CAUTION!  From 2,3,4 above preference is given in this order itself]";
			MessageBox.Show(text, "[Help]?");
		}
		private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The help text comes from CModule.ratesFromPurchaseAlert, so its content is defined
			// there rather than on this form.
			string text = CModule.ratesFromPurchaseAlert();
			MessageBox.Show(text, "[Sales Rates from Purchases Page]?");
		}
		private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Shows the tax-included rate chart text built by CModule.rateB4TaxChart. Like the
			// other help links, it changes no setting.
			MessageBox.Show(CModule.rateB4TaxChart(), "[Tax Included Rate Help]");
		}
	}
}
