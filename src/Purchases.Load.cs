/*
 * Sets up the Purchases form on load. It reads switches from the config file and from the
 * registryTable and locations tables, then fills combo boxes, lists and grids. It lays out
 * controls for purchase, purchase-return or auction mode, chosen from the form's Tag. Early values
 * are parked in fields and in control Tag properties that later steps of this method read back, so
 * the order of the steps matters. Several command fields get their SQL and parameter lists here,
 * all on DbModule.con. Exceptions are swallowed per try block, so a throwing step skips only the
 * rest of its own block.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Drawing;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;
using System.Data;
using System.Runtime.InteropServices;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Text.RegularExpressions;
using System.Net.Mail;
using System.Linq;
using System.Configuration;
using System.Drawing.Printing;
using System.Management;
using System.Media;
using System.Net.NetworkInformation;

namespace Welsaren
{
    public partial class Purchases : Form
    {
        
        /// <summary>
        /// Runs once per load, and the form's Tag picks the mode. A Tag holding 'returns' in any
        /// case switches the layout to returns. A Tag containing neither 'purchase' nor
        /// 'ptnrPurchase' (case-sensitive) sets returnz. A Tag of the form 'entryNo:inner' opens an
        /// entry from another page. Example: the Tag 'Purchase Returns' contains 'returns' once
        /// lowered and lacks a lowercase 'purchase', so both return paths apply. The Tag 'purchase'
        /// triggers neither.
        /// </summary>
        private void Sales_Load(object sender, EventArgs e)
        {
            Form mainForm;
            StatusStrip ssMain;
            try {
                // Finds the progress bar as item 3 of the control named statusStrip on the open
                // form named MainForm. If the form, the strip or the item is absent, or item 3 is
                // not a progress bar, the lookup or cast throws and mainPgbar keeps whatever it
                // already held.
                mainForm = Application.OpenForms["MainForm"];
                ssMain = (StatusStrip)mainForm.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)ssMain.Items[3];
            } catch (Exception) { }
            // Maximum is 200. Later steps set Value at fixed points (25, 100, 195, 150, 90 and
            // 100) as the load goes on, and each of these is within the range.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            // Every command shares the single DbModule.con, and this method never opens or closes
            // it, so it must already be open when the first ExecuteReader runs. Each reader below
            // is closed before the next query starts. A connection needs that unless multiple
            // active result sets are enabled on it.
            cmdW.Connection = DbModule.con;
            cmdR.Connection = DbModule.con;
            cmdIc.Connection = DbModule.con;
            cmdCc.Connection = DbModule.con;
            cmdBhId.Connection = DbModule.con;
            cmdMfg.Connection = DbModule.con;
            cmdBhNos.Connection = DbModule.con;
            cmdCgc.Connection = DbModule.con;
            cmdItem.Connection = DbModule.con;
            cmdT.Connection = DbModule.con;
            // Only cmdItem gets a longer limit: 90 seconds, against the SqlCommand default of 30.
            cmdItem.CommandTimeout = 90;
            DataGridViewRow dr = null;
            int i = 0;
            // All these commands become stored-procedure calls. cmdT is not in this list and stays
            // a text command, because it is reused for each SELECT statement built in sSql below.
            cmdW.CommandType = CommandType.StoredProcedure;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdIc.CommandType = CommandType.StoredProcedure;
            cmdCc.CommandType = CommandType.StoredProcedure;
            cmdBhId.CommandType = CommandType.StoredProcedure;
            cmdMfg.CommandType = CommandType.StoredProcedure;
            cmdBhNos.CommandType = CommandType.StoredProcedure;
            cmdCgc.CommandType = CommandType.StoredProcedure;
            cmdItem.CommandType = CommandType.StoredProcedure;
            SqlDataReader dr2 = null;
            bool showUnitInPurchase = false, showProductInPurchase = false;
            bool hospital = false;
            string sSql = "", fval = "", ftype = "", custCurrencySql = "", yesNo = "", printType = "";
            try
            {
                if (this.Tag != null)
                {
                    // The Tag is expected as "entryNo:inner". A Tag without a colon is not
                    // treated as inner.
                    string[] tag = this.Tag.ToString().Split(':');
                    if (tag.Length > 1 && tag[1].Equals("inner"))
                    {
                        txtEntryNo.Text = tag[0];
                        fromInner = true;
                    }
                }
                // A login location id of 0 disables the bottom panel and puts lblLogOn in
                // lblHover's cell, at column 0 and row 2 of tabMain. The inner catch lets a
                // failure in that layout pass silently.
                if (DbModule.loginLocationId.Equals(0))
                {
                    tabBottom.Enabled = false;
                    try
                    {
                        lblHover.Visible = false;
                        lblLogOn.Visible = true;
                        tabMain.Controls.Remove(lblHover);
                        tabMain.Controls.Add(lblLogOn, 0, 2);
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception) { }
            try
            {
                // askb4SavingIm is taken from the config file first, and a matching registry row
                // in the loop below overrides it. A missing config key gives null, and the Equals
                // call then throws, which skips the rest of this block, the registry query
                // included.
                fval = ConfigurationManager.AppSettings["askb4SavingIm"];
                askB4SavingIm = fval.Equals("1");
                hospital = false;
                // The main form's tree view is hidden or shown by xtraSettings7 only when the form
                // is not opened from another page: '1' hides it. ParentForm must be a MainForm, or
                // the cast throws.
                if (!fromInner)
                {
                    fval = ConfigurationManager.AppSettings["xtraSettings7"];
                    ((MainForm)this.ParentForm).tvw.Visible = !fval.Equals("1");
                }
                printType = ConfigurationManager.AppSettings["salesPrintInDwp"];
                // fval here holds the xtraSettings7 value. When fromInner skipped the block above,
                // it still holds the askb4SavingIm config value instead, and that string is what
                // txtIt.Tag receives.
                txtIt.Tag = fval;
                txtQy.Text = dfQtyInPurchase;
                // One query returns name/value pairs: the listed keys from registryTable, plus the
                // purInvoiceNo and debitNoteNo rows of the login location from locations. For the
                // UNION to work, the select * half must yield exactly two columns, matching fentry
                // and entryValue. The loop reads them by position, dr2[0] as the name and dr2[1]
                // as the value. A key listed twice in the IN list still comes back only once per
                // stored row.
                sSql = "select * from registryTable where fentry in" +
                "('paisaHas2DigitsOnly','askb4SavingIm','taxesFirm','taxesInLandingCost'," +
                "'paisaHas2DigitsOnly','searchProductListOnCc','medicalStore','purchasesRowCount'," +
                "'showSalesDiscRateInPurchase','showExciseDutyInPurchase','saleOnNoStock'," +
                "'productName','expiryAlertDays','showBatchExpiredB4Month'," +
                "'xtraProdNoEnabled','showBatchWithStock','duplicateAllowedInPurchases','showCCcodeInInventoryPages'," +
                "'wholeSalesDealer','invoiceCaption','astRate','cstRate','free2Damage','dfSupplierCatId','sGSTshare'," +
                "'exchangePartNo2Code','multiCurrency','coInvoiceCaption','autoGeneratePurInvNo'," +
                "'showPaidAsGTinPurchase','showWsalesDiscountInPurchase','setMrpWrate2','hospital','collectCessWs'," +
                "'showRsalesMrpInPurchase','showFreeInPurchase','showWsalesMrpInPurchase'," +
                "'totalTaxDirectly','purchasePrintAuto','showDamageInPurchase','showRsalesDiscountInPurchase','loadUnloadPaidId','freightPaidAcId','auctionSale','paperWidthwA4'," +
                "'returnExpCollectedId','returnExpPaidId','freightPaidAcId','mrp2CustRate','showInArabic','purchaseSize'," +
                "'purchaseAccId','discountRcvdId','showUnitInPurchase','showProductInPurchase'," +
                "'showCustomerListOnLetter','showPurchaseDiscount','purReturnAccId','paymentOnApprovalOnly'," +
                "'svcVehicleMgmnt','useLastPr','tcsPaidAcId','okButtonCaption','productListOnEnterkey'," +
                "'grandTotalFont','showLessRate2Mrp','showLessRate2Mwp'," +
                "'updateSaleRateFromPurPage','showPackInPurPage','showFreeInPurchase'," +
                "'purchaseMrpInPunit','purchaseMrpMust','showBatchOnly','xtraProdNoCap','noStartIsBarcodeInNameSearch','jewellery','autoCalculatePurchasesTax','catalogCodeName','updateRate1FromRate2','changeTaxInPurchase','changeCategoryLessPurchase','showRrate2InPurchase','vatColumnCaption','itemWidthInScreen')" +
                " UNION SELECT fentry,entryValue FROM locations WHERE fentry in('purInvoiceNo','debitNoteNo') AND locationId=@pLocationId";
                // ORDER BY covers the whole UNION, so rows arrive sorted by name, and where two
                // keys write the same target the later name wins. Example:
                // showSalesDiscRateInPurchase and showWsalesDiscountInPurchase both set
                // showWsalesDiscountInPurchase. 'showW…' sorts after 'showS…', so the second key's
                // value is the one kept.
                cmdT.CommandText = sSql + " order by fentry";
                cmdT.Parameters.Clear();
                // The location id is passed as a parameter and applies only to the locations half
                // of the UNION.
                cmdT.Parameters.AddWithValue("@pLocationId", DbModule.loginLocationId);
                dr2 = cmdT.ExecuteReader();
                mainPgbar.Value = 100;
                // Each row is matched against the known names in one if/else chain, and an
                // unmatched name falls through. Many values are parked as strings in control Tag
                // properties rather than fields. Later steps read them back with Tag.ToString(),
                // which throws if a key had no row and its Tag stayed null.
                while (dr2.Read())
                {
                    if (dr2[0].ToString().Equals("paisaHas2DigitsOnly"))
                    {
                        // Picks the money display format: '1' gives two decimals and anything else
                        // gives three. Example: 12.5 shows as 12.50 in the first case and 12.500
                        // in the second. The same choice later becomes the @pDc value, 2 or 3, on
                        // every stored-procedure command set up below.
                        fmtStr = dr2[1].ToString() == "1" ? "{0:0.00}" : "{0:0.000}";
                    }
                    else if (dr2[0].ToString().Equals("askb4SavingIm"))
                    {
                        askB4SavingIm = dr2[1].ToString()=="1";
                    }
                    else if (dr2[0].ToString().Equals("coInvoiceCaption"))
                    {
                        lblEntryNo2.Text = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("debitNoteNo"))
                    {
                        // The location's debit note number is kept in lblReturnEntryNo.Tag. In
                        // returns mode it is passed to DbModule.getEntryNo to fill txtRetEntryNo.
                        lblReturnEntryNo.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("searchProductListOnCc"))
                    {
                        searchProductListOnCc = dr2[1].ToString() == "1";
                    }
                    else if (dr2[0].ToString().Equals("taxesFirm"))
                    {
                        taxesFirm = dr2[1].ToString() == "1";
                    }
                    else if (dr2[0].ToString().Equals("medicalStore"))
                    {
                        medicalStore = dr2[1].ToString() == "1";
                    }
                    else if (dr2[0].ToString().Equals("hospital"))
                    {
                        // The hospital setting is kept apart and merged into medicalStore after the loop.
                        hospital = dr2[1].ToString() == "1";
                    }
                    else if (dr2[0].ToString().Equals("collectCessWs"))
                    {
                        collectCess = dr2[1].ToString() == "1";
                    }
                    else if (dr2[0].ToString().Equals("purchasesRowCount"))
                    {
                        // Sets g1's row count from the setting. int.Parse throws on an empty or
                        // non-numeric value, and the outer catch then ends the loop and leaves
                        // everything after it in this block unset. The lnk array sized further
                        // down follows this row count.
                        g1.RowCount = int.Parse(dr2[1].ToString());
                    }
                    else if (dr2[0].ToString().Equals("purInvoiceNo"))
                    {
                        // purInvoiceNo for this location goes to txtEntryNo2.Tag. The purchase
                        // path and the auction path both pass it to DbModule.getEntryNo.
                        txtEntryNo2.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("showSalesDiscRateInPurchase"))
                    {
                        showWsalesDiscountInPurchase = dr2[1].ToString() == "1";
                    }
                    else if (dr2[0].ToString().Equals("showExciseDutyInPurchase"))
                    {
                        showExciseDutyInPurchase = dr2[1].ToString() == "1";
                    }
                    else if (dr2[0].ToString().Equals("saleOnNoStock"))
                    {
                        saleOnNoStock = dr2[1].ToString() == "1";
                    }
                    else if (dr2[0].ToString().Equals("productName"))
                    {
                        lblIt.Text = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("itemWidthInScreen"))
                    {
                        lblIt.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("invoiceCaption"))
                    {
                        // The invoice caption is shown with a leading '*'.
                        lblEntryNo.Text ="*"+ dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("exchangePartNo2Code"))
                    {
                        lblCc.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("sGSTshare"))
                    {
                        sGSTshare = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("expiryAlertDays"))
                    {
                        // expiryAlertDays is parsed as an integer and later quoted in the help
                        // text put in lvwBatchNos.Tag.
                        expiryAlertDays = int.Parse(dr2[1].ToString());
                    }
                    else if (dr2[0].ToString().Equals("showBatchExpiredB4Month"))
                    {
                        chkExpired.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("showBatchWithStock"))
                    {
                        txtBh.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("showInArabic"))
                    {
                        txtTcs.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("tcsPaidAcId"))
                    {
                        lblTcs.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("duplicateAllowedInPurchases"))
                    {
                        duplicateAllowed = dr2[1].ToString() == "1";
                    }
                    else if (dr2[0].ToString().Equals("showCCcodeInInventoryPages"))
                    {
                        showCCcodeInInventoryPages = dr2[1].ToString() == "1";
                    }
                    else if (dr2[0].ToString().Equals("astRate"))
                    {
                        // float.Parse reads astRate with the current culture's number format.
                        astRate = float.Parse(dr2[1].ToString());
                    }
                    else if (dr2[0].ToString().Equals("changeTaxInPurchase"))
                    {
                        // changeTaxInPurchase lands in txtGstRate.Tag. Right after the loop, a
                        // value of '0' makes txtGstRate read-only.
                        txtGstRate.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("mrp2CustRate"))
                    {
                        lblMrp.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("free2Damage"))
                    {
                        free2Damage = dr2[1].ToString() == "1";
                    }
                    else if (dr2[0].ToString().Equals("dfSupplierCatId"))
                    {
                        lblSupplier.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("autoGeneratePurInvNo"))
                    {
                        chkAuto.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("showPaidAsGTinPurchase"))
                    {
                        // showPaidAsGTinPurchase is kept as the raw string rather than turned into
                        // a bool.
                        showPaidAsGTinPurchase = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("showWsalesDiscountInPurchase"))
                    {
                        showWsalesDiscountInPurchase = dr2[1].ToString() == "1";
                    }
                    else if (dr2[0].ToString().Equals("showRsalesMrpInPurchase"))
                    {
                        showRsalesMrpInPurchase = dr2[1].ToString() == "1";
                    }
                    else if (dr2[0].ToString().Equals("showFreeInPurchase"))
                    {
                        showFreeInPurchase = dr2[1].ToString() == "1";
                    }
                    else if (dr2[0].ToString().Equals("showWsalesMrpInPurchase"))
                    {
                        showWsalesMrpInPurchase = dr2[1].ToString() == "1";
                    }
                    else if (dr2[0].ToString().Equals("showDamageInPurchase"))
                    {
                        txtDm.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("showRsalesDiscountInPurchase"))
                    {
                        showRsalesDiscountInPurchase = dr2[1].ToString() == "1";
                    }
                    else if (dr2[0].ToString().Equals("autoCalculatePurchasesTax"))
                    {
                        chkAutoCalculateTax.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("showCustomerListOnLetter"))
                    {
                        showCustomerListOnLetter = dr2[1].ToString() == "1";
                    }
                    else if (dr2[0].ToString().Equals("purchaseAccId"))
                    {
                        // purchaseAccId is held in g1.Tag, and purReturnAccId, further down, goes
                        // to g2.Tag.
                        g1.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("multiCurrency"))
                    {
                        // multiCurrency goes to txtExgRate5.Tag. Near the end of the load, a value
                        // of '0' removes tabPage5, the tab holding the currency grid g5.
                        txtExgRate5.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("purchaseSize"))
                    {
                        txtPurchaseSize.Text = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("paperWidthwA4"))
                    {
                        txtPaperWidthwA4.Text = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("jewellery"))
                    {
                        jewellery = dr2[1].ToString() == "1";
                    }
                    else if (dr2[0].ToString().Equals("purchasePrintAuto"))
                    {
                        btnSupplier.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("auctionSale"))
                    {
                        auctionSale = dr2[1].ToString() == "1";
                    }
                    else if (dr2[0].ToString().Equals("discountRcvdId"))
                    {
                        // discountRcvdId is the account id passed as @pDiscountAcId to the second
                        // query, whose 'cd' row supplies that account's name.
                        txtLessRs.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("showUnitInPurchase"))
                    {
                        showUnitInPurchase = dr2[1].ToString() == "1";
                    }
                    else if (dr2[0].ToString().Equals("showProductInPurchase"))
                    {
                        showProductInPurchase = dr2[1].ToString() == "1";
                    }
                    else if (dr2[0].ToString().Equals("showPurchaseDiscount"))
                    {
                        txtDrP.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("purReturnAccId"))
                    {
                        g2.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("paymentOnApprovalOnly"))
                    {
                        // paymentOnApprovalOnly is stored in lblGrandTotal.Tag. In the final
                        // block, '1' shows '[ApvL]' on lnkPaymentApvl.
                        lblGrandTotal.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("svcVehicleMgmnt"))
                    {
                        lblIc.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("okButtonCaption"))
                    {
                        btnAdd.Text = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("productListOnEnterkey"))
                    {
                        txtIc.Tag = dr2[1].ToString();
                    }
                    
                    else if (dr2[0].ToString().Equals("grandTotalFont"))
                    {
                        // grandTotalFont is used as a font family name. The final block builds
                        // lblGrandTotal's 20-point bold font from it.
                        lblGrandTotal0.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("showLessRate2Mrp"))
                    {
                        txtDmr.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("noStartIsBarcodeInNameSearch"))
                    {
                        optPartNo.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("showLessRate2Mwp"))
                    {
                        txtDmw.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("updateSaleRateFromPurPage"))
                    {
                        lblUpdateSaleRate.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("updateRate1FromRate2"))
                    {
                        lblRr2.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("changeTaxInPurchase"))
                    {
                        txtTx.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("changeCategoryLessPurchase"))
                    {
                        lblDmr.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("showRrate2InPurchase"))
                    {
                        txtRr2.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("wholeSalesDealer"))
                    {
                        txtWr2.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("setMrpWrate2"))
                    {
                        lblWr2.Tag = dr2[1].ToString();
                    }
                    
                    else if (dr2[0].ToString().Equals("taxesInLandingCost"))
                    {
                        lblTx.Tag = dr2[1].ToString();
                    }
                    
                    else if (dr2[0].ToString().Equals("vatColumnCaption"))
                    {
                        // vatColumnCaption becomes the label text with ' Rate' added. Returns mode
                        // later replaces it with 'Return Ref No'.
                        lblReturnEntryNo.Text = dr2[1].ToString() + " Rate";
                    }
                    else if (dr2[0].ToString().Equals("purchaseMrpInPunit"))
                    {
                        lblPurchaseMrpInPunit.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("showPackInPurPage"))
                    {
                        txtPk.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("purchaseMrpMust"))
                    {
                        txtMrp.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("totalTaxDirectly"))
                    {
                        txtTaxRs.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("showBatchOnly"))
                    {
                        lblBh.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("xtraProdNoEnabled"))
                    {
                        lblCyl.Tag = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("xtraProdNoCap"))
                    {
                        lblCyl.Text = dr2[1].ToString();
                    }
                    else if (dr2[0].ToString().Equals("catalogCodeName"))
                    {
                        // catalogCodeName captions lblCc. The same text is copied to optPartNo
                        // after the loop and becomes a column header in lvwDetails.
                        lblCc.Text = dr2[1].ToString();
                    }
                    // The expense account ids depend on the mode and are checked on every row. A
                    // normal purchase keeps freightPaidAcId and loadUnloadPaidId. A returns Tag
                    // keeps returnExpCollectedId and returnExpPaidId instead, and the latter
                    // reuses txtExp2Party.Tag. These Tags feed the @pExp2PartyId, @pExp2LocalId
                    // and @pExpFrmPartyId parameters of the next query.
                    if (!this.Tag.ToString().ToLower().Contains("returns"))
                    {
                        if (dr2[0].ToString().Equals("freightPaidAcId"))
                        {
                            txtExp2Party.Tag = dr2[1].ToString();
                        }
                        else if (dr2[0].ToString().Equals("loadUnloadPaidId"))
                        {
                            txtExp2LocaL.Tag = dr2[1].ToString();
                        }
                    }
                    else
                    {
                        if (dr2[0].ToString().Equals("returnExpCollectedId"))
                        {
                            txtExpFrmParty.Tag = dr2[1].ToString();
                        }
                        else if (dr2[0].ToString().Equals("returnExpPaidId"))
                        {
                            txtExp2Party.Tag = dr2[1].ToString();
                        }
                    }
                }
                // The reader must be closed before cmdT runs again on the same connection.
                dr2.Close();
                // From here on, Tag strings filled by the loop are compared with '0' or '1' to set
                // control state. A key with no registry row leaves its Tag null, so ToString
                // throws and the rest of the block is skipped.
                txtGstRate.ReadOnly = txtGstRate.Tag.ToString().Equals("0");
                medicalStore = hospital || medicalStore;//Hospital also is Medical
                chkAutoCalculateTax.Checked = chkAutoCalculateTax.Tag.ToString().Equals("1");
                // The en-US TextInfo title-cases account names below. ToLower runs first because
                // ToTitleCase leaves all-uppercase words as they are. Example: 'FREIGHT CHARGES'
                // becomes 'freight charges' and then 'Freight Charges'.
                TextInfo myTI = new CultureInfo("en-us", false).TextInfo;
                optPartNo.Text = lblCc.Text;
                // A '-Select One-' placeholder goes first, so the employee numbers added from the
                // second query follow it. The account labels start with a prompt that a found
                // account name replaces.
                cmbEmpNo.Items.Add("-Select One-");
                cmbEmpNo.Text = "-Select One-";
                lblAcName.Text = "-Not Selected- [Click Select A/c]";
                lblAcName2.Text = "-Not Selected- [Click Select A/c]";
                if (this.Tag.ToString().ToLower().Contains("returns"))
                {
                    lblLessRs.Text = "Expense 3";
                }
                lblExpFrmParty.Text = "-Not Selected- [Click Select A/c]";
                // txtTaxRs accepts typing only when totalTaxDirectly is '1'. txtTcs is read-only
                // when its Tag, which holds the showInArabic setting, is '1'.
                txtTaxRs.ReadOnly = !txtTaxRs.Tag.ToString().Equals("1");
                txtTcs.ReadOnly = txtTcs.Tag.ToString().Equals("1");
               
                sSql = "";
                // With auctionSale on, the second query gains item names ('it') and customers of
                // type C or B ('cu'). The three auction combo boxes get '-Select One-' first. The
                // trailing ' UNION ' in this string joins it to the text appended next.
                if (auctionSale)
                {
                    cmbIt6.Items.Add("-Select One-");
                    cmbIt6.Text = "-Select One-";
                    cmbCustomer62.Items.Add("-Select One-");
                    cmbCustomer62.Text = "-Select One-";
                    cmbCustomer6.Items.Add("-Select One-");
                    cmbCustomer6.Text = "-Select One-";
                    sSql = "select 'it' 'ftype',item 'fentry' from itemsMaster" +
                    " UNION select 'cu' 'ftype',customer 'fentry' from customers where csb in('C','B') UNION ";
                }
                // In the second query, each SELECT tags its rows with a short ftype code in the
                // first column and puts the value in fentry, so one reader fills many lists. UNION
                // also drops duplicate (ftype, fentry) pairs, so a supplier name stored twice
                // comes back once. Rows are ordered by ftype and then fentry, so the names in each
                // list arrive sorted.
                sSql = sSql + "select 'cc' 'ftype',category 'fentry' from customercategories" +
                " UNION " +
                " select 'sz' 'ftype',category 'fentry' from customercategories where catId=@pSupplierCatId" +
                " UNION " +
                " select 'pn' 'ftype', employeeNo 'fentry' from employees" +
                " where employeeId in(select accId from users where userId in (select userId from userPermissions where permissionId=(select permissionid from permissionss where permission='PURCHASES') and userid>1))" +
                " UNION " +
                " select 'ex' 'ftype',account 'fentry' from accounts where accId=@pExp2PartyId" +
                " UNION " +
                " select 'ex2' 'ftype',account 'fentry' from accounts where accId=@pExp2LocalId" +
                " UNION " +
                " select 'ex3' 'ftype',account 'fentry' from accounts where accId=@pExpFrmPartyId" +
                " UNION " +
                " select 'cd' 'ftype',account 'fentry' from accounts where accId=@pDiscountAcId" +
                " UNION " +
                " select 'ds' 'ftype',entryvalue 'fentry' from companytable where fentry='stateId' " +
                " UNION " +
                " select 'su' 'ftype',customer 'fentry' from customers where csb in('S','B') " +
                " UNION " +
                " select 'pn2' 'ftype',convert(varchar,count(*)) 'fentry' from userPermissions " +
                "    where userId=@pUserId     and permissionId=(select permissionid from permissionss where permission='PURCHASE EDIT AFTER SAVE') " +
                " UNION " +
                " select 'pn3' 'ftype',convert(varchar,count(*)) 'fentry' from userPermissions " +
                "    where userId=@pUserId     and permissionId=(select permissionid from permissionss where permission='Payments without Approval') " +
                " UNION " +
                " select 'pn4' 'ftype','ok' 'fentry' from userPermissions ur join permissionss p on ur.permissionId=p.permissionId join users u on ur.userId=u.userId join employees e on u.accId=e.employeeId    where ur.permissionId in " +
                " (SELECT permissionId FROM permissionss WHERE permission in('Payment/Receipt Edit')) " +
                " and ur.userId=@pUserId" +
                " ORDER BY ftype,fentry";
                // The parameters come from Tags set in the registry loop, so this query must run
                // after that loop.
                cmdT.CommandText = sSql;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@pSupplierCatId", lblSupplier.Tag.ToString());
                cmdT.Parameters.AddWithValue("@pExp2PartyId", txtExp2Party.Tag.ToString());
                cmdT.Parameters.AddWithValue("@pExp2LocalId", txtExp2LocaL.Tag.ToString());
                cmdT.Parameters.AddWithValue("@pExpFrmPartyId", txtExpFrmParty.Tag.ToString());
                cmdT.Parameters.AddWithValue("@pDiscountAcId", txtLessRs.Tag.ToString());
                // @pUserId is the logged-in user. The pn2 and pn3 selects each return one row
                // holding a count as text. pn4 returns an 'ok' row only when that user holds the
                // 'Payment/Receipt Edit' permission.
                cmdT.Parameters.AddWithValue("@pUserId", DbModule.loginUserId);
                dr2 = cmdT.ExecuteReader();
                mainPgbar.Value = 195;
                while (dr2.Read())
                {
                    // Rows whose value is NULL, such as a NULL stateId in companytable, are
                    // skipped entirely.
                    if (dr2[1] != DBNull.Value)
                    {
                        ftype = dr2["ftype"].ToString();
                        // 'pn' rows are the employee numbers of users, other than userId 1, who
                        // hold the PURCHASES permission. They follow the placeholder in cmbEmpNo.
                        if (ftype.Equals("pn"))
                        {
                            cmbEmpNo.Items.Add(dr2[1].ToString());
                        }
                        else if (ftype.Equals("ex"))
                        {
                            // An 'ex' row exists only when the id in txtExp2Party.Tag matched an
                            // account. Its title-cased name goes to the labels and the tooltip,
                            // and only then does txtExp2Party become editable.
                            fval = myTI.ToTitleCase(myTI.ToLower(dr2[1].ToString()));
                            this.toolTip1.SetToolTip(this.txtExp2Party, fval);
                            lblExp2Party.Text = fval;
                            lblAcName.Text = fval;
                            lblAcName3.Text = fval;
                            txtExp2Party.ReadOnly = false;
                        }
                        
                        else if (ftype.Equals("ex2") && !this.Tag.ToString().ToLower().Contains("returns"))
                        {
                            fval = myTI.ToTitleCase(myTI.ToLower(dr2[1].ToString()));
                            this.toolTip1.SetToolTip(this.txtExp2LocaL, fval);
                            lblAcName2.Text = fval;
                            lblAcName4.Text = fval;
                            lblExp2LocaL.Text = fval;
                            txtExp2LocaL.ReadOnly = false;
                        }
                        else if (ftype.Equals("ex3") && this.Tag.ToString().ToLower().Contains("returns"))
                        {
                            fval = myTI.ToTitleCase(myTI.ToLower(dr2[1].ToString()));
                            this.toolTip1.SetToolTip(this.txtExpFrmParty, fval);
                            lblExp2LocaL.Text = fval;
                            lblExpFrmParty.Text = fval;
                            txtExpFrmParty.ReadOnly = false;
                        }
                        else if (ftype.Equals("cd"))
                        {
                            fval = myTI.ToTitleCase(myTI.ToLower(dr2[1].ToString()));
                            this.toolTip1.SetToolTip(this.txtLessRs, fval);
                            lblAcName03.Text = fval;
                            txtLessRs.ReadOnly = false;
                        }
                        else if (ftype.Equals("pn2"))
                        {
                            fval = dr2[1].ToString();
                            // pn2 holds how many 'PURCHASE EDIT AFTER SAVE' permission rows the
                            // user has. '0' gives 'N', and any other count gives 'Y'.
                            purchaseEditAfterSave = fval.Equals("0") ? "N" : "Y";
                        }

                        else if (ftype.Equals("su"))
                        {
                            // Suppliers and both-type customers (csb S or B) fill three combo
                            // boxes at once. When auctionSale is on, cmbCustomer6 already holds
                            // '-Select One-' ahead of them.
                            cmbCustomer.Items.Add(dr2[1].ToString());
                            cmbCustomer2.Items.Add(dr2[1].ToString());
                            cmbCustomer6.Items.Add(dr2[1].ToString());
                        }
                        else if (ftype.Equals("cu"))
                        {
                            cmbCustomer62.Items.Add(dr2[1].ToString());
                        }
                        else if (ftype.Equals("it"))
                        {
                            cmbIt6.Items.Add(dr2[1].ToString());
                        }
                        else if (ftype.Equals("ds"))
                        {
                            // 'ds' is the company's stateId from companytable, kept as
                            // dealerStateId.
                            dealerStateId = dr2[1].ToString();
                        }
                        else if (ftype.Equals("pn3"))
                        {
                            paymentsWithoutApproval = true;
                        }
                        else if (ftype.Equals("pn4"))
                        {
                            paymentReceiptEdit = true;
                        }
                    }
                }
                dr2.Close();
                // Defaults the payment mode and both supplier boxes to CASH, and sets
                // cmbCustomer.Tag to '1' alongside that default.
                cmbPayementMode.Items.Add("CASH");
                cmbPayementMode.Text = "CASH";
                cmbCustomer.Text = "CASH";
                cmbCustomer2.Text = "CASH";
                cmbCustomer.Tag = "1";
                // Every date picker shows dd-MM-yyyy and starts at CModule.systemDate, not the
                // machine clock. dtpFromDate2 starts twelve months earlier, so the
                // dtpFromDate2–dtpToDate2 range spans the past year.
                dtpDate.Format = DateTimePickerFormat.Custom;
                dtpDate.CustomFormat = "dd-MM-yyyy";
                dtpDate.Text = CModule.systemDate.ToLongDateString();
                dtpReturnDate.Format = DateTimePickerFormat.Custom;
                dtpReturnDate.CustomFormat = "dd-MM-yyyy";
                dtpReturnDate.Text = CModule.systemDate.ToLongDateString();
                dtpDate3.Format = DateTimePickerFormat.Custom;
                dtpDate3.CustomFormat = "dd-MM-yyyy";
                dtpDate3.Text = CModule.systemDate.ToLongDateString();
                dtpFromDate2.Format = DateTimePickerFormat.Custom;
                dtpFromDate2.CustomFormat = "dd-MM-yyyy";
                dtpFromDate2.Text = CModule.systemDate.AddMonths(-12).ToLongDateString();
                dtpToDate2.Format = DateTimePickerFormat.Custom;
                dtpToDate2.CustomFormat = "dd-MM-yyyy";
                dtpToDate2.Text = CModule.systemDate.ToLongDateString();
                dtpDate9.Format = DateTimePickerFormat.Custom;
                dtpDate9.CustomFormat = "dd-MM-yyyy";
                dtpDate9.Text = CModule.systemDate.ToLongDateString();
                dtpDate6.Format = DateTimePickerFormat.Custom;
                dtpDate6.CustomFormat = "dd-MM-yyyy";
                dtpDate6.Text = CModule.systemDate.ToLongDateString();
                // The currency query builds the particulars text in SQL from the base currency
                // code; for example, a base code of USD gives '1 USD is Equal to'. The rate is
                // cast to DECIMAL(15,9), so it shows nine decimals. The first column is a literal
                // 0, and the loop writes a running serial in its place.
                sSql = "select 0 'S#',currencyId,'1 '+@pCurrency+' is Equal to' 'particulars',"+
                "convert(varchar,CAST(exgrate AS DECIMAL(15,9))) 'exgrate',currency,abvr from currencies order by currency";
                cmdT.CommandText = sSql;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@pCurrency", DbModule.gCurrency);
                dr2 = cmdT.ExecuteReader();
                mainPgbar.Value = 195;
                // g5 gets a fixed 25 rows and 6 columns before it is filled. i starts at -1, so
                // the first row read lands in grid row 0 with serial '1'.
                g5.RowCount = 25;
                g5.ColumnCount = 6;
                i = -1;
                while (dr2.Read())
                {
                    i = i + 1;
                    dr = g5.Rows[i];
                    dr.Cells[0].Value = (i + 1).ToString();
                    dr.Cells[1].Value =dr2["currencyId"].ToString();
                    dr.Cells[2].Value = dr2["particulars"].ToString();
                    dr.Cells[3].Value = dr2["exgrate"].ToString();
                    dr.Cells[4].Value = dr2["currency"].ToString();
                    dr.Cells[5].Value = dr2["abvr"].ToString();
                }
                dr2.Close(); 
                // g5.Tag records how many rows were filled. Example: three currencies leave i at
                // 2, so the Tag is '3'; no currencies leave i at -1, giving '0'.
                g5.Tag = (i + 1).ToString();
                int ii = 0;
                // Column widths copy the widths of the matching entry controls, so the columns
                // line up under them. Column 1, holding currencyId, is hidden.
                g5.RowHeadersWidth = btnX5.Width;
                g5.Columns[ii].Width = lblSlNo5.Width;
                g5.Columns[ii+2].Width = lblParticulars5.Width;
                g5.Columns[ii+1].Visible = false;
                g5.Columns[ii+3].Width = txtExgRate5.Width;
                g5.Columns[ii+4].Width = txtCurrency5.Width;
                g5.Columns[ii+5].Width = txtAbvr5.Width;
                g5.Columns[ii + 3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                //*****Account Number StartS
                string acCurrencySql="+';'+convert(varchar,0)+';'+@pCurrency+';'+convert(varchar,1.00)";
                // For customers, currency 0 falls back to the base code and 1.00. Otherwise the
                // customer's currency code and rate are used, the rate cast to DECIMAL(15,3).
                custCurrencySql = "+';'+convert(varchar,c.currencyId)+';'+case when c.currencyId=0 then @pCurrency else cy.abvr end+';'+case when c.currencyId=0 then convert(varchar,1.00) else convert(varchar,CAST(cy.exgrate AS DECIMAL(15,3))) end";

                // Each row's first column packs fields separated by ';': id, code, type, 0.00,
                // currency id, currency code and rate. The second column is the display name.
                // Direct-expense accounts use 'A' plus the id as code and E as type, so accId 12
                // gives '12;A12;E;0.00;0;<base code>;1.00'. Supplier rows use custNo and their csb
                // letter, plus their own currency when currencyId is not 0. The LEFT JOIN keeps
                // suppliers that have no currency row.
                sSql = "select convert(varchar,accId)+';'+'A'+convert(varchar,accId)+';E;'+ convert(varchar,0.00)"+acCurrencySql+",account" +
                " from accounts where mainheadid IN(select headId from heads where head='DIRECT EXPENSES')" +
                " UNION select convert(varchar,accId)+';'+custNo+';'+ csb +';'+ convert(varchar,0.00)" + custCurrencySql + ",customer" +
                " from customers c LEFT JOIN currencies cy ON c.currencyId=cy.currencyId where c.csb in('S','B')";
                cmdT.CommandText = sSql;
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@pCurrency", DbModule.gCurrency);
                dr2 = cmdT.ExecuteReader();
                mainPgbar.Value = 150;
                while (dr2.Read())
                {
                    // Names go to acAcNoList for autocomplete, and acAcNoList2 maps each packed
                    // key string to its name.
                    acAcNoList.Add(dr2[1].ToString());
                    acAcNoList2.Add(dr2[0].ToString(), dr2[1].ToString());
                }
                dr2.Close();
                cmdT.Parameters.Clear();
                // g9 gets two rows more than there are accounts, and its columns run up to index
                // srh9. Every row except the last is blanked. The first row then receives the date
                // from dtpDate9.
                g9.RowCount = acAcNoList.Count + 2;
                g9.ColumnCount = srh9 + 1;
                g9.RowHeadersWidth = btnX9.Width;
               
                g92.ColumnCount = g9.ColumnCount;
                i = 0;
                for (; i < g9.RowCount - 1; i++)
                {
                    dr = g9.Rows[i];
                    for (int ti = 0; ti < g9.ColumnCount; ti++)
                    {
                        dr.Cells[ti].Value = "";
                    }
                }
                // The columns ach9, ach92, srh9 and jsL9, and every column from am92 onward, are
                // hidden but still counted in ColumnCount.
                g9.Columns[ach9].Visible = false;
                g9.Columns[ach92].Visible = false;
                g9.Columns[srh9].Visible = false;
                g9.Columns[jsL9].Visible = false;
                for (int tj = am92; tj < g9.ColumnCount; tj++)
                {
                    g9.Columns[tj].Visible = false;
                }
                // Each visible column is as wide as its matching entry box plus 3 pixels, so the
                // grid lines up under the boxes.
                g9.Columns[dt9].Width = dtpDate9.Width + 3;
                g9.Columns[an9].Width = txtAcNo9.Width + 3;
                g9.Columns[ac9].Width = txtAcName9.Width + 3;
                g9.Columns[am9].Width = txtAmount9.Width + 3;
                g9.Columns[an9].Width = txtAcNo9.Width + 3;
                g9.Columns[ac9].Width = txtAcName9.Width + 3;
                g9.Columns[am9].Width = txtAmount9.Width + 3;
                g9.Columns[cy9].Width = txtCurrency9.Width + 3;
                g9.Columns[sl9].Width = txtSl9.Width + 3;
                g9.Columns[en9].Width = txtEntryNo9.Width + 3;
                g9.Columns[an92].Width = txtAcNo92.Width + 3;
                g9.Columns[ac92].Width = txtAcName92.Width + 3;
                g9.Columns[tx9].Width = txtTaxRs9.Width + 3;
                // With EditProgrammatically, cells change only when code writes them, not by
                // typing into the grid.
                g9.EditMode = DataGridViewEditMode.EditProgrammatically;
                g9.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g9.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
                g9.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
                g9.BackgroundColor = this.BackColor;
                g9.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g9.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g9.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g9.DefaultCellStyle.SelectionBackColor = Color.DarkOrange;
                g9.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                //Align
                g9.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g9.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g9.Columns[am9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // g92's header row shows the running total: the amount header starts at '0.00',
                // and the name header carries the caption with the base currency code.
                g92.Columns[am9].HeaderText = "0.00";
                g9.Rows[0].Cells[dt9].Value = dtpDate9.Text;
                g92.Columns[ac9].HeaderText = "Common Expenses Total " + DbModule.gCurrency;
                // g92 copies every g9 column's width and visibility, so this loop must come after
                // all of g9's column settings above. Changing a g9 column after it would leave the
                // two grids out of line.
                for (int tj = 0; tj < g9.ColumnCount; tj++)
                {
                    g92.Columns[tj].Width = g9.Columns[tj].Width;
                    g92.Columns[tj].Visible = g9.Columns[tj].Visible;
                }
                g9.Columns[sl9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; 
               
                g92.RowHeadersWidth = g9.RowHeadersWidth;
                g9.Columns[tx9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g92.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g92.Columns[am9].SortMode = DataGridViewColumnSortMode.NotSortable;
                g92.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
                // Both account-name boxes autocomplete from the same acAcNoList filled by the
                // query above.
                txtAcName9.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txtAcName9.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtAcName9.AutoCompleteCustomSource = acAcNoList;
                txtAcName92.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txtAcName92.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtAcName92.AutoCompleteCustomSource = acAcNoList;
                //*****   Account Number END
                if (medicalStore)
                {
                    // Manufacturer names are loaded only for medical stores, hospitals included.
                    // txtMfg uses makerList as its autocomplete source at the end of this block
                    // either way.
                    fillMakerList();
                }
                // Returns layout: the order, GST rate, inter-state and date controls leave tabTop,
                // and return controls take their cells. txtRetEntryNo goes to column 5 row 1,
                // btnRetSearch to 6,1, chkAuto2 to 7,1 and dtpReturnDate to 8,1. In tabBottom the
                // discount box and the credit-day controls are removed, the grand-total labels
                // move to column 10, and txtExpFrmParty takes column 7 row 1.
                if (this.Tag.ToString().ToLower().Contains("returns"))
                {
                    tabTop.Controls.Remove(btnOrderNo);
                    tabTop.Controls.Remove(txtOrderNo);
                    tabTop.Controls.Remove(lblOrderNo);
                    btnOrderNo.Visible = false;
                    txtOrderNo.Visible = false;
                    lblOrderNo.Visible = false;
                    lblReturnEntryNo.Text = "Return Ref No";
                    tabTop.SetColumnSpan(lblReturnEntryNo, 2);
                    tabBottom.SetColumnSpan(lblInvoiceHelp, 4);
                    txtGstRate.Visible = false;
                    tabTop.Controls.Remove(txtGstRate);
                    cmbInterState.Visible = false;
                    tabTop.Controls.Remove(cmbInterState);
                    tabTop.Controls.Add(txtRetEntryNo, 5, 1);
                    txtRetEntryNo.Visible = true;
                    dtpDate.Visible = false;
                    tabTop.Controls.Remove(dtpDate);
                    lblDate.Text = "Return Date";
                    tabTop.Controls.Add(dtpReturnDate, 8, 1);
                    dtpReturnDate.Visible = true;
                    txtLessRs.Visible = false;
                    tabBottom.Controls.Remove(txtLessRs);
                    tabBottom.SetColumnSpan(lblGrandTotal0, 2);
                    tabBottom.SetColumnSpan(lblGrandTotal, 2);
                    tabBottom.SetCellPosition(lblGrandTotal0, new TableLayoutPanelCellPosition(10, 0));
                    tabBottom.SetCellPosition(lblGrandTotal, new TableLayoutPanelCellPosition(10, 1));
                    tabBottom.SetCellPosition(txtExp2LocaL, new TableLayoutPanelCellPosition(9, 1));
                    tabBottom.Controls.Add(txtExpFrmParty, 7, 1);
                    txtExpFrmParty.Visible = true;
                    lblReload2.Text = "Expense 3";
                    lblPaid.Text = "Amount Rcvd";
                    tabBottom.SetColumnSpan(lblLessRs, 2);
                    lblLessRs.Dock = DockStyle.Fill;
                    lblUpdateSaleRate.Visible = false;
                    tabTop.Controls.Remove(lblUpdateSaleRate);
                    tabTop.Controls.Add(btnRetSearch, 6, 1);
                    tabTop.Controls.Add(chkAuto2, 7, 1);
                    btnRetSearch.Dock = DockStyle.Fill;
                    tabBottom.Controls.Remove(lblCredit);
                    tabBottom.Controls.Remove(txtCreditDays);
                    tabBottom.Controls.Remove(lblDays);
                    // The return entry number comes from the location's debitNoteNo value kept in
                    // lblReturnEntryNo.Tag. In returnz mode it is fetched again further down.
                    txtRetEntryNo.Text = DbModule.getEntryNo(lblReturnEntryNo.Tag.ToString());//Entry No
                }
                else
                {
                    // Outside returns, row 2 of tabAcSettings is removed along with its three
                    // controls. The row is set to 0 percent height before its style is removed.
                    tabAcSettings.Controls.Remove(lblReload1);//Exp Frm Party
                    lblReload1.Visible = false;//Exp Frm Party
                    tabAcSettings.Controls.Remove(lblExpFrmParty);//Exp Frm Party
                    lblExpFrmParty.Visible = false;//Exp Frm Party
                    tabAcSettings.Controls.Remove(lblAcDescription1);//Exp Frm Party
                    lblAcDescription1.Visible = false;//Exp Frm Party
                    tabAcSettings.RowStyles[2].SizeType = SizeType.Percent;
                    tabAcSettings.RowStyles[2].Height = 0.0F;
                    tabAcSettings.RowStyles.Remove(tabAcSettings.RowStyles[2]);
                    // txtEntryNo2 gets the next purchase invoice number from the location's
                    // purInvoiceNo value. Only when autoGeneratePurInvNo is '1' is it placed in
                    // tabTop at column 4 row 2, with its label at column 3, and made usable.
                    txtEntryNo2.Text = DbModule.getEntryNo(txtEntryNo2.Tag.ToString());
                    if (chkAuto.Tag.ToString().Equals("1"))
                    {
                        tabTop.SetColumnSpan(lblInvoiceHelp, 2);
                        tabTop.Controls.Add(lblEntryNo2, 3,2);
                        tabTop.Controls.Add(txtEntryNo2, 4,2);
                        chkAuto.Enabled = true;
                        btnEntryNo2.Enabled = true;
                    }
                    
                    lblInvoiceHelp.Text = "1.If tax of Individual Items not known, then type Total Tax Amount under GST[total] Box.  2.Update Sale Rate Methods [See Expense A/c Settings TAB]";;
                    // The label shows the updateSaleRateFromPurPage setting as Yes or No. Only '1'
                    // counts as Yes.
                    yesNo = lblUpdateSaleRate.Tag.ToString().Equals("1")?"Yes":"No";
                    lblUpdateSaleRate.Text = "Update Sale Rates from MWP/MRP:"+yesNo;
                    
                }
                // purchaseMrpInPunit is shown the same way as Yes or No, and the label invites a
                // click.
                yesNo = lblPurchaseMrpInPunit.Tag.ToString().Equals("1") ? "Yes" : "No";
                lblPurchaseMrpInPunit.Text = "Retail MRP in Purchase Unit:" + yesNo+" [Click me]";
                lblHover.Visible = true;
                mainPgbar.Value = 100;
                txtMfg.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txtMfg.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txtMfg.AutoCompleteCustomSource = makerList;
                
            }
            catch(Exception ex) {}

            try { 
            // Without the taxesFirm setting, the AST box and its label are hidden. pageType is set
            // to 1 here.
            if (!taxesFirm)
            {
                txtAst.Visible=false;
                lblAst.Visible=false;
            }
            pageType = 1;
            // returnz is set when the Tag contains neither 'purchase' nor 'ptnrPurchase', and
            // Contains is case-sensitive. In that mode the add, edit and remove buttons give way
            // to the return ones. The print button depends on salesPrintInDwp: 'D' picks
            // btnDosPrintR and anything else picks btnPdfPrintR. The supplier button is disabled
            // and the received label reads 'Returned By'.
            if (!this.Tag.ToString().Contains("purchase")
                && !this.Tag.ToString().Contains("ptnrPurchase")
                )
            {
                returnz = true;
                lblReturnEntryNo.Visible = true;
                txtRetEntryNo.Visible = true;
                btnRetSearch.Visible = true;
                chkAuto2.Visible = true;
                dtpReturnDate.Visible = true;
                btnAdd.Visible = false;
                btnEdit.Visible = false;
                btnRemove.Visible = false;
                tabBottom.Controls.Remove(btnAdd);
                tabBottom.Controls.Remove(btnEdit);
                tabBottom.Controls.Remove(btnRemove);
                tabBottom.Controls.Add(btnReturnAdd, 0, 2);
                tabBottom.SetRowSpan(btnReturnAdd, 2);
                btnReturnAdd.Dock = DockStyle.Fill;
                this.tabBottom.Controls.Remove(btnNewItem);
                this.btnNewItem.Visible = false;
                if (printType.Equals("D"))
                {
                    tabBottom.Controls.Add(this.btnDosPrintR, 1, 1);
                    btnDosPrintR.Dock = DockStyle.Fill;
                    btnDosPrintR.Visible = true;
                }
                else
                {
                    tabBottom.Controls.Add(this.btnPdfPrintR, 1, 1);
                    btnPdfPrintR.Dock = DockStyle.Fill;
                    btnPdfPrintR.Visible = true;
                }
                tabBottom.Controls.Add(btnRetEdit, 1, 3);
                btnRetEdit.Dock = DockStyle.Fill;
                tabBottom.Controls.Add(btnRetRemove, 2, 3);
                tabBottom.SetColumnSpan(btnRetRemove, 2);
                btnRetRemove.Dock = DockStyle.Fill;
                btnReturnAdd.Visible = true;
                btnRetRemove.Visible = true;
                btnRetEdit.Visible = true;
                chkAuto.Visible = false;
                btnSupplier.Enabled = false;
                cmbInterState.Visible = false;
                lblReceived.Text = "Returned By";
            }
            //Invoice Details
            g1.ColumnCount = bhp + 1;
            // Without auction sale, alignControls lays out the entry controls from the unit and
            // product switches and from the showPurchaseDiscount value in txtDrP.Tag.
            if(!auctionSale)
            {
                alignControls(showUnitInPurchase,showProductInPurchase,txtDrP.Tag.ToString());
            }
            g1R = 0;
            // The current cell starts in row 0, at column ic when exchangePartNo2Code is '0' and
            // at column cc otherwise.
            g1.CurrentCell = g1.Rows[g1R].Cells[lblCc.Tag.ToString().Equals("0") ? ic : cc];
            i = 0;
            // Every row except the last is blanked in all columns, and then its columns from igh
            // onward are set to '0'.
            for (; i < g1.RowCount - 1; i++)
            {
                dr = g1.Rows[i];
                for (int ti = 0; ti < g1.ColumnCount; ti++)
                {
                    dr.Cells[ti].Value = "";
                }
                //Zero To Have Values
                for (int i2 = igh; i2 < g1.ColumnCount; i2++)
                {
                    dr.Cells[i2].Value = "0";
                }
            }
            // Runs the cell-click handler for row 0, column sl, and then puts serial '1' in both
            // txtSl and the first row.
            g1_CellClick(sender, new DataGridViewCellEventArgs(sl, 0));
            txtSl.Text = "1";
            g1.Rows[0].Cells[sl].Value = "1";
            // Sorting is switched off on every column, so clicking a header cannot reorder the
            // rows.
            foreach (DataGridViewColumn column in g1.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            g1.Columns[ut].HeaderText = "Unit";
            g1.Columns[skh].HeaderText = "Stock";
            i = 0;
            // Every column is centred first. Columns it, ut, cn and bnh are then set to align left
            // and am to align right.
            for (; i < g1.ColumnCount; i++)
            {
                g1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            g1.Columns[it].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            g1.Columns[ut].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            g1.Columns[am].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            g1.Columns[cn].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            g1.Columns[bnh].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // Setting Frozen on a column also freezes every column to its left in display order,
            // so these columns stay in place when the grid scrolls sideways.
            g1.Columns[sl].Frozen = true;
            g1.Columns[cy].Frozen = true;
            g1.Columns[ic].Frozen = true;
            g1.Columns[qy].Frozen = true;
            g1.Columns[rt].Frozen = true;
            //Invoice Details - other setttings - //Forecolor is black otherwise non stok items will be visible in red colour
            g1.DefaultCellStyle.BackColor = Color.Ivory;
            g1.GridColor = Color.Bisque;
            g1.DefaultCellStyle.ForeColor = Color.Black;
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            g1.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            //expenseDetails
            g41.EditMode = DataGridViewEditMode.EditProgrammatically;
            g41.BackgroundColor = this.BackColor;
            g41.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g41.RowsDefaultCellStyle.ForeColor = Color.Black;
            g41.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g41.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g41.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g41.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g41.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g41.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            g41.DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Regular);
            //*****tax Details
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
            //returns
            g42.EditMode = DataGridViewEditMode.EditProgrammatically;
            g42.BackgroundColor = this.BackColor;
            g42.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g42.RowsDefaultCellStyle.ForeColor = Color.Black;
            g42.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g42.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g42.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g42.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g42.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g42.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            g42.DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Regular);
            //Currencies
            g5.DefaultCellStyle.BackColor = Color.Ivory;
            g5.GridColor = Color.Bisque;
            g5.DefaultCellStyle.ForeColor = Color.Black;
            g5.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            g5.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold);
            g5.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g5.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            //Auction Bill
            g6.ColumnCount = ach6 + 1;
            g62.ColumnCount = ach6 + 1;
            // g6 has 50 rows, and like g62 its columns run up to index ach6. The current cell
            // starts at row 0, column ic6.
            g6.RowCount = 50;
            g6R = 0;
            g6.CurrentCell = g6.Rows[g6R].Cells[ic6];
            g6.EditMode = DataGridViewEditMode.EditProgrammatically;
            g6.BackgroundColor = this.BackColor;
            g6.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g6.RowsDefaultCellStyle.ForeColor = Color.Black;
            g6.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g6.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g6.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g6.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g6.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g6.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
            g6.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
            // The auction layout and entry number are set up only when auctionSale is on. The
            // auction entry number uses the same purInvoiceNo value as txtEntryNo2.
            if (auctionSale)
            {
                aligncontrols6();
                txtEntryNo6.Text = DbModule.getEntryNo(txtEntryNo2.Tag.ToString());//Entry No
            }

            // As in g1, every row except the last is blanked, and its columns from pih6 onward are
            // set to '0'.
            i = 0;
            for (; i < g6.RowCount - 1; i++)
            {
                dr = g6.Rows[i];
                for (int ti = 0; ti < g6.ColumnCount; ti++)
                {
                    dr.Cells[ti].Value = "";
                }
                //Zero To Have Values
                for (int ti = pih6; ti < g6.ColumnCount; ti++)
                {
                    dr.Cells[ti].Value = "0";
                }
            }
            // Columns from pih6 onward are hidden in both g6 and g62, so the two grids keep the
            // same visible columns.
            for (int ti = pih6; ti < g6.ColumnCount; ti++)
            {
                g6.Columns[ti].Visible = false;
                g62.Columns[ti].Visible = false;
            }
            for (int ti = sl6; ti <= rt6; ti++)
            {
                g6.Columns[ti].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            g6.Columns[it6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            g6.Columns[am6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Each of these config values is compared with '1' to size a product-list column, and
            // a width of 0 hides the column while keeping its position. A missing key gives null,
            // and its Equals call throws, which skips the rest of this block.
            string showMrp = ConfigurationManager.AppSettings["showMrpInPp"];//showMrpInPp
            string showPurRate = ConfigurationManager.AppSettings["showPurRateInPp"];//showPurRateInPp
            string showLCost = ConfigurationManager.AppSettings["showLCostInPp"];//showLCostInPp
            string showTaxRate = ConfigurationManager.AppSettings["showTaxRateInPp"];//showTaxRateInPp
            string showMfg = ConfigurationManager.AppSettings["showMfgInPp"];//showMfgInPp
            string showCatalogueCode = ConfigurationManager.AppSettings["showCatalogueCodeInPp"];//showCatalogueCodeInPp
            string showRackNo = ConfigurationManager.AppSettings["showRackNoInPp"];
            string showStock = ConfigurationManager.AppSettings["showStockInPp"];//showStockInPp
            string showBhMust = ConfigurationManager.AppSettings["showBhMustInPp"];//showBhMustInPp
            // surgeryReportTo '1' ticks chkWinPreview6, and ledgerReportTo 'A' selects optArabic6.
            // sSql is reused here only as a temporary string.
            sSql = ConfigurationManager.AppSettings["surgeryReportTo"];
            chkWinPreview6.Checked = sSql.Equals("1");
            sSql = ConfigurationManager.AppSettings["ledgerReportTo"];
            optArabic6.Checked = sSql.Equals("A");
            // Product-list columns are added in a fixed order, so each keeps a stable index. The
            // Code column is 100 wide for medical stores and 70 otherwise. The product column's
            // width comes from itemWidthInScreen, held in lblIt.Tag and parsed as an int.
            lvwDetails.Columns.Add("Code", medicalStore ? 100 : 70, HorizontalAlignment.Center);
            lvwDetails.Columns.Add("Cy Code", 00, HorizontalAlignment.Left);
            lvwDetails.Columns.Add("prodId", 0, HorizontalAlignment.Left);            
            lvwDetails.Columns.Add("IgId", 0, HorizontalAlignment.Left);
            lvwDetails.Columns.Add(lblIt.Text+"[Esc to Close]", int.Parse(lblIt.Tag.ToString()), HorizontalAlignment.Left);
            lvwDetails.Columns.Add("Pack", 00, HorizontalAlignment.Center);//Pack
            lvwDetails.Columns.Add("Mfg Co", showMfg.Equals("1") ? 70 : 0, HorizontalAlignment.Left);//Mfg
            lvwDetails.Columns.Add("S/Rate", 70, HorizontalAlignment.Right);//Sr1
            lvwDetails.Columns.Add("Unit[P]", 120, HorizontalAlignment.Left);
            lvwDetails.Columns.Add("MakerId", 00, HorizontalAlignment.Left);
            lvwDetails.Columns.Add(lblCc.Text, showCatalogueCode.Equals("1") ? 90 : 0, HorizontalAlignment.Center);//catCode
            lvwDetails.Columns.Add("Stock", showStock.Equals("1") ? 70 : 0, HorizontalAlignment.Right);//fresh stock
            lvwDetails.Columns.Add("BH", showBhMust.Equals("1") ? 40 : 0, HorizontalAlignment.Center);//batchMust
            lvwDetails.Columns.Add("Unit", 0, HorizontalAlignment.Left);//unitType
            lvwDetails.Columns.Add("Rack No", showRackNo.Equals("1") ? 90 : 0, HorizontalAlignment.Left);//Rack No
            lvwDetails.Columns.Add("M R P", showMrp.Equals("1") ? 70 : 0, HorizontalAlignment.Right);//MRP
            lvwDetails.Columns.Add("P/Rate", showPurRate.Equals("1") ? 70 : 0, HorizontalAlignment.Right);//PR
            lvwDetails.Columns.Add("L/Cost", showLCost.Equals("1") ? 70 : 0, HorizontalAlignment.Right);//LCost
            lvwDetails.Columns.Add("Tx[%]", showTaxRate.Equals("1") ? 60 : 0, HorizontalAlignment.Center);//Tax Rate

            lvwDetails.Columns.Add("R/Level", 0, HorizontalAlignment.Center);//reorder Level
            lvwDetails.Columns.Add("Disc[W]", 0, HorizontalAlignment.Left);//Discount[W]H
            lvwDetails.Columns.Add("Disc[R]", 0, HorizontalAlignment.Left);//Discount[R]H
            
            lvwDetails.Columns.Add("Less[W]", 0, HorizontalAlignment.Left);//Less[W]
            lvwDetails.Columns.Add("Less[R]", 0, HorizontalAlignment.Left);//Less[R]H
            lvwDetails.Columns.Add("MWP", 0, HorizontalAlignment.Left);//WSR
            lvwDetails.Columns.Add("Less[W3]", 0, HorizontalAlignment.Left);//Less[W2]
            lvwDetails.Columns.Add("Less[R3]", 0, HorizontalAlignment.Left);//Less[R2]H
            lvwDetails.Columns.Add("R/s R2", 0, HorizontalAlignment.Left);//Change Rate 3
            lvwDetails.Columns.Add("W/s R2", 0, HorizontalAlignment.Left);//Change Rate 4
            lvwDetails.Columns.Add("Cess Rate", 0, HorizontalAlignment.Left);//Cess Rate
            //Invoice Details - other setttings
            g2.RowCount = 1;
            // With resizing off and its height set to the 22-pixel header, g2 shows only its
            // header row.
            g2.ColumnHeadersHeightSizeMode =  DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            g2.ColumnHeadersHeight = 22;
            g2.Height = g2.ColumnHeadersHeight;
            g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);

            // The stored-procedure commands get their parameter lists once. Location, @pDc (2 for
            // the two-decimal format, else 3), @pRtp 6 and the inventory flags are fixed now.
            // @pIgCode, @pItemId and @pDate are added without values and need one before each
            // call. Clear() first keeps a repeat load from adding the same parameter twice.
            cmdIc.CommandText = "itemDetails_on_igCode_itemId";
            cmdIc.Parameters.Clear();
            cmdIc.Parameters.Add("@pIgCode", System.Data.SqlDbType.VarChar);
            cmdIc.Parameters.Add("@pItemId", System.Data.SqlDbType.Int, 0);
            cmdIc.Parameters.Add("@pLocationId", System.Data.SqlDbType.SmallInt).Value = DbModule.loginLocationId;
            cmdIc.Parameters.Add("@pDc", System.Data.SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}" ? 2 : 3);
            cmdIc.Parameters.Add("@pRtp", System.Data.SqlDbType.TinyInt).Value = 6;
            cmdIc.Parameters.Add("@pInventory1", System.Data.SqlDbType.Char).Value = "Y";
            cmdIc.Parameters.Add("@pInventory2", System.Data.SqlDbType.Char).Value = "Y";
            cmdIc.Parameters.Add("@pDate", System.Data.SqlDbType.SmallDateTime);
            cmdCc.CommandText = "itemDetails_on_igCode_for_lvw";
            cmdCc.Parameters.Clear();
            cmdCc.Parameters.Add("@pIgCode", System.Data.SqlDbType.VarChar);
            cmdCc.Parameters.Add("@pLocationId", System.Data.SqlDbType.Int).Value = DbModule.loginLocationId;
            cmdCc.Parameters.Add("@pDc", System.Data.SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
            cmdCc.Parameters.Add("@pRtp", System.Data.SqlDbType.TinyInt).Value = 6;
            cmdCc.Parameters.Add("@pInventory1", System.Data.SqlDbType.Char).Value = "Y";
            cmdCc.Parameters.Add("@pInventory2", System.Data.SqlDbType.Char).Value = "Y";
            cmdCc.Parameters.Add("@pDate", System.Data.SqlDbType.SmallDateTime);
            cmdBhNos.CommandText = "select_batchNos_on_itemId_IgId";
            cmdBhNos.Parameters.Clear();
            cmdBhNos.Parameters.Add("@pProdId", System.Data.SqlDbType.Int);
            cmdBhNos.Parameters.Add("@pLocationId", System.Data.SqlDbType.Int).Value = DbModule.loginLocationId;
            cmdBhNos.Parameters.Add("@pCutOffDate", System.Data.SqlDbType.SmallDateTime);
            cmdBhNos.Parameters.Add("@pDc", System.Data.SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}" ? 2 : 3);
            // @pMinStock is typed Int but given the string '0', which is converted to a number
            // when the command runs.
            cmdBhNos.Parameters.Add("@pMinStock", System.Data.SqlDbType.Int).Value = "0";
            mainPgbar.Value = 90;
            cmdBhNos.Parameters.Add("@pRtp", System.Data.SqlDbType.TinyInt).Value = 6;
            cmdBhId.CommandText = "select_batchId_on_itemId_IgId_batchNo";
            cmdBhId.Parameters.Clear();
            cmdBhId.Parameters.Add("@pProdId", System.Data.SqlDbType.Int);
            cmdBhId.Parameters.Add("@pLocationId", System.Data.SqlDbType.Int).Value = DbModule.loginLocationId;
            cmdBhId.Parameters.Add("@pBatchNo", System.Data.SqlDbType.VarChar);
            cmdBhId.Parameters.Add("@pDc", System.Data.SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}" ? 2 : 3);
            cmdBhId.Parameters.Add("@pRtp", System.Data.SqlDbType.TinyInt).Value = 6;
            cmdCgc.CommandText = "itemDetails_on_CatelogCode";
            cmdCgc.Parameters.Clear();
            cmdCgc.Parameters.Add("@pCatelogCode", System.Data.SqlDbType.VarChar);
            cmdCgc.Parameters.Add("@pLocationId", System.Data.SqlDbType.SmallInt).Value = DbModule.loginLocationId;
            cmdCgc.Parameters.Add("@pDc", System.Data.SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}" ? 2 : 3);
            cmdCgc.Parameters.Add("@pRtp", System.Data.SqlDbType.TinyInt).Value = 6;
            cmdCgc.Parameters.Add("@pInventory1", System.Data.SqlDbType.Char).Value = "Y";
            cmdCgc.Parameters.Add("@pInventory2", System.Data.SqlDbType.Char).Value = "Y";
            cmdCgc.Parameters.Add("@pDate", System.Data.SqlDbType.SmallDateTime);
            cmdItem.CommandText = "itemDetails_on_item";
            cmdItem.Parameters.Clear();
            cmdItem.Parameters.Add("@pItem", System.Data.SqlDbType.VarChar);
            cmdItem.Parameters.Add("@pLocationId", System.Data.SqlDbType.SmallInt).Value = DbModule.loginLocationId;
            cmdItem.Parameters.Add("@pDc", System.Data.SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}" ? 2 : 3);
            cmdItem.Parameters.Add("@pRtp", System.Data.SqlDbType.TinyInt).Value = 6;
            cmdItem.Parameters.Add("@pInventory1", System.Data.SqlDbType.Char).Value = "Y";
            // Apart from its @pItem lookup key, cmdItem differs from cmdIc, cmdCc and cmdCgc only
            // in passing 'N' for @pInventory2.
            cmdItem.Parameters.Add("@pInventory2", System.Data.SqlDbType.Char).Value = "N";
            cmdItem.Parameters.Add("@pDate", System.Data.SqlDbType.SmallDateTime);
            // In the batch list, the Discount[R] and batchId columns have width 0, so they stay
            // out of sight.
            lvwBatchNos.Columns.Add("Batch#", 80, HorizontalAlignment.Left);//batchNo
            lvwBatchNos.Columns.Add("Expiry", 50, HorizontalAlignment.Left);//expdate
            lvwBatchNos.Columns.Add("M R P", 60, HorizontalAlignment.Left);//mrp             
            lvwBatchNos.Columns.Add("Stock", 60, HorizontalAlignment.Left);//stock
            lvwBatchNos.Columns.Add("Discount[R]", 0, HorizontalAlignment.Left);//Discount Rs.
            lvwBatchNos.Columns.Add("batchId", 0, HorizontalAlignment.Left);//batchId
            lvwBatchNos.Columns.Add("Mfg Code", 86, HorizontalAlignment.Left);//manufacturing code
            lvwBatchNos.Columns.Add("M W P", 60, HorizontalAlignment.Left);//wsr
            lvwMfg.Columns.Add("Code", 80, HorizontalAlignment.Left);
            lvwMfg.Columns.Add("Mfg Co", 180, HorizontalAlignment.Left);
            lvwMfg.Columns.Add("MakerId", 0, HorizontalAlignment.Left);
            cmdMfg.CommandText = "get_mfg_details_on_code_like";
            cmdMfg.Parameters.Clear();
            cmdMfg.Parameters.Add("@pCode", System.Data.SqlDbType.VarChar);
            //Product list starts - Visible if Ic found
            lvwDetails.Left = txtIc.Left - 2;
            lvwMfg.Left = txtMfg.Left - 2;
            lvwBatchNos.Left = txtBh.Left - 2;
            lvwDetails.Top = 0;
            lvwMfg.Top = 0;
            lvwBatchNos.Top = 0;
            txtBankCharges2.Text = string.Format(fmtStr, 0);
            // lnk gets one LinkLabel slot per g1 row plus one. It relies on g1.RowCount as set by
            // purchasesRowCount, so it must come after the registry loop.
            lnk = new LinkLabel[g1.RowCount + 1];
            // In returnz mode the return number is fetched again from debitNoteNo with a second
            // argument of 1, and kept in oldReturnEntryNo. Otherwise add is enabled and return
            // edit and remove are disabled.
            if (returnz)//New Sales Return
            {
                txtRetEntryNo.Text = DbModule.getEntryNo("debitNoteNo", 1);
                oldReturnEntryNo = txtRetEntryNo.Text.Trim();
            }
            else
            {
                btnAdd.Enabled = true;
                btnRetEdit.Enabled= false;
                btnRetRemove.Enabled = false;
            }
            // chkExpired and the four search-mode radio buttons sit 2 pixels below g2's top edge,
            // on one line.
            this.chkExpired.Top = g2.Top+2;
            
            toolTip1.SetToolTip(chkExpired, "if Ticked, Items Expired in Last "+ chkExpired.Tag.ToString() + " Months period also Listed..[See Opening Stock[Batch]]");
            this.optCode.Top = this.chkExpired.Top;
            this.optPartNo.Top = this.chkExpired.Top;
            this.optNameS.Top = this.chkExpired.Top;
            this.optNameM.Top = this.chkExpired.Top;
            toolTip1.SetToolTip(chkExpired, "if Ticked, Items Expired in Last "+ chkExpired.Tag.ToString() + " Months also Listed..[See Rates in Batch");
            // chkZeroStock's tooltip quotes showBatchWithStock from txtBh.Tag. Both check boxes
            // are hidden unless medicalStore is set.
            toolTip3.SetToolTip(chkZeroStock, "if Ticked, Items with Stock MORE THAN " + txtBh.Tag.ToString() + " Listed..[See Rates in Batch");
            if (!medicalStore)
            {
                chkExpired.Visible = false;
                chkZeroStock.Visible=false;
            }
            lvwDetails.ForeColor = Color.Blue;
            lvwDetails.GridLines = true;
            lvwDetails.Visible = false;
            lvwBatchNos.ForeColor = Color.Blue;
            lvwBatchNos.GridLines = true;
            lvwBatchNos.Visible = false;
            lvwMfg.ForeColor = Color.Blue;
            lvwMfg.GridLines = true;
            lvwMfg.Visible = false;
            // The product list is 10 pixels shorter than g1, and all three lists start hidden
            // until a search shows them.
            lvwDetails.Height = g1.Height - 10;
                try { 
                     this.toolTip1.SetToolTip(this.txtQy, "Valid Qty: .5 for 4/6/8/10 Pack,  .25 for 8/12/16/20/24 etc Pack, .1 to .9 for 10/20/30 Pack etc. [See Help]");
                    this.toolTip2.SetToolTip(this.txtFr, "Valid Free:  1/2, means 1 Strip/2 Tab, 0/3 means 0 Strip/3 Tab,\n 1 means 1 Strip and so on. [See Help]");
                    // The background image comes from the Images folder under the startup path,
                    // with the file chosen by DbModule.rensalin. A missing file makes FromFile
                    // throw, which skips the tab removal and option setup that follow in this try.
                    this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
                    this.tabPage1.BackgroundImage = this.BackgroundImage;
                // The currency tab goes when multiCurrency is '0'. Without auction sale tabPage6
                // is removed; with it, tabPage1 and tabPage5 are removed instead.
                if (txtExgRate5.Tag.ToString().Equals("0"))
                {
                    this.tabControl.TabPages.Remove(this.tabPage5);
                }
                if(!auctionSale)
                {
                    tabControl.TabPages.Remove(tabPage6);
                }
                else
                {
                    tabControl.TabPages.Remove(tabPage1);
                    tabControl.TabPages.Remove(tabPage5);
                }
                    // productListOnCNBM picks the default search mode: 'C' selects optCode, 'N'
                    // optNameS and 'D' optNameM. Anything else selects optPartNo.
                    sSql = ConfigurationManager.AppSettings["productListOnCNBM"].ToString();
                    if (sSql.Equals("C"))
                    {
                        optCode.Checked = true;
                    }
                    else if (sSql.Equals("N"))
                    {
                        optNameS.Checked = true;
                    }
                    else if (sSql.Equals("D"))
                    {
                        optNameM.Checked = true;
                    }
                    else
                    {
                        optPartNo.Checked = true;
                    }
                    // Radio button positions come from the config as integers. int.Parse throws on
                    // a missing or non-numeric value, and that skips the offset settings below.
                    optCode.Left = int.Parse(ConfigurationManager.AppSettings["codeLeftPurchase"].ToString());
                    optPartNo.Left = int.Parse(ConfigurationManager.AppSettings["ccLeftPurchase"].ToString());
                    optNameS.Left = int.Parse(ConfigurationManager.AppSettings["nTopLeftPurchase"].ToString());
                    optNameM.Left = int.Parse(ConfigurationManager.AppSettings["bTopLeftPurchase"].ToString());
                    try
                    {
                        // A missing key here only sets a text box to an empty value. In this inner
                        // try, only the xtraSettings7 comparison can throw.
                        txtColumResolutionOffset.Text = ConfigurationManager.AppSettings["columResnOffsetPur"];
                        txtColumResolutionOffset2.Text = ConfigurationManager.AppSettings["columResnOffsetPur2"];
                        txtProductNameOffset.Text = ConfigurationManager.AppSettings["columResnOffsetPurProd"];
                        txtRateOffset.Text = ConfigurationManager.AppSettings["columResnOffsetPurRate"];
                        txtCodeOffset.Text = ConfigurationManager.AppSettings["columResnOffsetPurCode"];
                        txtQtyOffset.Text = ConfigurationManager.AppSettings["columResnOffsetPurQty"];
                        txtTaxOffset.Text = ConfigurationManager.AppSettings["columResnOffsetPurTax"];
                        txtAmtOffset.Text = ConfigurationManager.AppSettings["columResnOffsetPurAmt"];
                        txtCroSlNo.Text = ConfigurationManager.AppSettings["xtraSettings5"];
                        txtCroCyCode.Text = ConfigurationManager.AppSettings["xtraSettings6"];
                        txtCroDpc.Text = ConfigurationManager.AppSettings["xtraSettings8"];
                        txtCroDrs.Text = ConfigurationManager.AppSettings["xtraSettings9"];
                        fval = ConfigurationManager.AppSettings["xtraSettings7"];
                        chkShowFullScreen.Checked = fval.Equals("1");
                    }
                    catch (Exception) { }
                }
                catch(Exception ex) {}
            }
            catch (Exception) { }
            try {
                // deleteOldPdf 'Y' removes DebitNote.pdf from the printingMedia folder. The path
                // is joined by plain concatenation, so the setting must end with a separator.
                // File.Delete does not throw when the file is absent.
                sSql = ConfigurationManager.AppSettings["deleteOldPdf"];
                if (sSql.Equals("Y"))
                {
                    string path = ConfigurationManager.AppSettings["printingMedia"];
                    File.Delete(path + "DebitNote.pdf");
                }
            }
            catch (Exception) { }
            try{
                // lnkPaymentApvl shows '[ApvL]' only when paymentOnApprovalOnly, held in
                // lblGrandTotal.Tag, is '1'.
                lnkPaymentApvl.Text = lblGrandTotal.Tag.ToString().Equals("1") ? "[ApvL]" : "";
                lblSave6.Text = "";
                mainPgbar.Value = 100;
                // The help texts for both lists are kept in their Tag properties. The batch text
                // quotes expiryAlertDays read from the registry.
                lvwBatchNos.Tag = "Help?  Red indicates Batch Expiring in " + expiryAlertDays + " Days";
                lvwDetails.Tag = "Help?  Red indicates Stock reached Reorder Level of the Product";
                tabPage2.Text = "Expense A/c Settings";
                lblUpdaleHelp.Text = "1. Update [Sales Rate 1] from Purchase Page [when Less [%] && MRP/MWP is given] - This Settings is given in STORE Store Settings->Bill Design3 PAGE.\n2. Show MRP/MWP,Less [%] also given in this Page]\n3. Less[%] could be Set in Group Name,Category/Brand Name,Product Name Pages\n4. MRP/MWP given here is used to Update MRP/MWP of the Product [in Batch also, if any].\n5. [Sale Rate 1] of the Product is Updated, if Update Option is Checked [in Batch also, if any]";
                // The grand total uses the font family named by grandTotalFont at 20 points, bold.
                lblGrandTotal.Font = new Font(lblGrandTotal0.Tag.ToString(), 20, FontStyle.Bold);
                lblUpdateSaleRate2.Text = "(i)  MRP must be typed here.   (ii) Less{%} to MRP must be typed in Product Name Page, for Rate1 && Rate3 [Rate2 && Rate4 are Tax Included Rates]  (iii) In Bill Design3, put Tick against - (a) Show Rate1 to MRP[%] (b) Show R/Sale MRP  (iv) Similarly works MWP and Wholesale Rates";
                lblPurchaseMrpInPunit2.Text = "Mainly for Medical Shops. Ex.,  Purchase Unit 10 Tab Strip && Retail Unit Tab.  If MRP of Strip typed here, MRP of Tab must be calculated for billing purpose.  (i) In Bill Design3, put Tick against - (a)MRP in Purchase Unit  (b)Show R/Sale MRP" ;
                lblChangeSalesRate3.Text="(i)  Txi must be typed under R/Rate2 here.   (ii)In Bill Design3, put Tick against - (a)Rate2 is Tax Included [Txi] Rate, SET Rate1 as Rate before Tax (b)Show && Change Rate2 (iii) Similarly works Wholesale Rates";
                lblChangeSalesRate4.Text="Mainly for Spare Parts Shops.  (i) Type Net Customer Rate [NCR] under MRP here (ii) In Bill Design3, put Tick against - (a)MRP is Net Customer Rate [NCR].. (b)Rate2 is Tax Included [Txi] Rate, SET Rate1 as Rate before Tax (c)Show && Change Rate2 (d)Show R/Sale MRP (iv) Similarly works Wholesale Rates (v) MWP must be Typed";
                // Three purchase types are added, and index 0 selects Domestic Purchase.
                cmbInterState.Items.Add("Domestic Purchase");
                cmbInterState.Items.Add("Inter State Purchase");
                cmbInterState.Items.Add("Import Purchase");
                // '0;1' pairs currency id 0 with rate 1, the same values the packed account
                // strings above use for the base currency.
                lblCurrency.Tag = "0;1";
                lblCurrency.Text = "Currency "+DbModule.gCurrency;
                cmbInterState.SelectedIndex = 0;
                // The progress bar is hidden only here, so an exception earlier in this final try
                // leaves it visible.
                mainPgbar.Visible = false;
                // Keeps lblParentEntryNo's designer text in its Tag.
                lblParentEntryNo.Tag = lblParentEntryNo.Text;
            }
            catch (Exception) { }
        }
    }
}
