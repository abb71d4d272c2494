/*
 * Fills the sales options form with its saved settings when it loads. Some flags come from the
 * application's appSettings and others from rows of registryTable in the database. The Load
 * handler prepares three commands on the shared DbModule.con connection and finds the main
 * window's status-bar progress bar, updating it as it works. It then loads installed font names,
 * appSettings values and registry rows into checkboxes, text boxes, radio buttons and the font
 * combo. Some registry values are parked in control Tag properties during the read loop and split
 * into two checkboxes each only after the reader is closed. Failures inside the guarded blocks go
 * to empty catch blocks, so one missing setting silently leaves every later assignment in that
 * block undone.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;


using System.Drawing.Imaging;

using System.Drawing.Drawing2D;
using System.Drawing;

using System.Drawing.Printing;
using System.Runtime.InteropServices.ComTypes;


using System.Net.Mail;
using System.Net.Security;
using System.Net.Sockets;
using System.IO.Compression;
namespace Welsaren
{
    public partial class SalesOptionsProductList : Form
    {
        /// <summary>
        /// Runs the designer setup before anything else. The form-level buffering flag set
        /// afterwards affects only this form's own painting; child controls are covered by the
        /// composited style added in CreateParams.
        /// </summary>
        public SalesOptionsProductList()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }
        /// <summary>
        /// Adds the composited extended style when the window handle is created, so Windows paints
        /// the form and all its child controls bottom-up into one off-screen buffer, which cuts
        /// flicker over the background image set in Load. The style is read only at handle
        /// creation, so changing it later has no effect on an existing window.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base parameters so the style bits Form already sets are kept and
                // this flag is only OR-ed on top of them.
                CreateParams handleParam = base.CreateParams;
                handleParam.ExStyle |= 0x02000000;   // WS_EX_COMPOSITED       
                return handleParam;
            }
        }
        /// <summary>
        /// Reads every stored option into the controls and saves nothing. It assumes the controls
        /// start in their designer state, since a key with no stored value leaves its control
        /// untouched.
        /// </summary>
        private void SalesOptionsProductList_Load(object sender, EventArgs e)
        {
            // cmdR and cmdW are prepared for stored-procedure calls on the shared connection. This
            // handler only runs cmdT, which keeps the default text command type for the ad hoc
            // registry query.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;

            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;

            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;

            try
            {
                // Reaches the progress bar by walking MainForm's controls. The main form must be
                // open under that name and hold a control named statusStrip whose fourth item
                // (index 3) is a ToolStripProgressBar. If any step fails, the empty catch leaves
                // mainPgbar as it was.
                Form frm = (Form)Application.OpenForms["MainForm"];
                StatusStrip MainStatus = (StatusStrip)frm.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)MainStatus.Items[3];
            }
            catch (Exception)
            {

            }

            // The scale runs from 0 to 200, and every Value assigned later in this handler (25,
            // 195, 25, 175) stays inside that range.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            try
            {
                // Lists every installed font family by name, so the grand-total font can only be
                // picked from fonts on this machine.
                System.Drawing.Text.InstalledFontCollection fonts = new System.Drawing.Text.InstalledFontCollection();
                foreach (FontFamily family in fonts.Families)
                {
                    cmbGrandTotalFont.Items.Add(family.Name);
                }
                // The placeholder is added after the real families and made the default text. A
                // grandTotalFont row read later from the registry replaces it.
                cmbGrandTotalFont.Items.Add("-Select One-");
                cmbGrandTotalFont.Text = "-Select One-";
                /*------------Appsetting Configuration----------------*/
                string apsetKey = System.Configuration.ConfigurationManager.AppSettings["showStockInSp"].ToString();
                // Each flag is '1' for on, and any other text means off. A key missing from
                // appSettings gives null, and calling ToString or Equals on it throws. That jumps
                // to the empty catch and leaves every later control in this block unset.
                chkShowStockInSp.Checked = (apsetKey.Equals("1")) ? true : false;
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showMrpInSp"].ToString();
                chkShowMrpInSp.Checked = (apsetKey.Equals("1")) ? true : false;
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showPurRateInSp"].ToString();
                chkShowPurRateInSp.Checked = (apsetKey.Equals("1")) ? true : false;
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showLCostInSp"].ToString();
                chkShowLCostInSp.Checked = (apsetKey.Equals("1")) ? true : false;
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showTaxRateInSp"].ToString();
                chkShowTaxeRateInSp.Checked = (apsetKey.Equals("1")) ? true : false;
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showBhMustInSp"].ToString();
                chkShowBhMustInSp.Checked = (apsetKey.Equals("1")) ? true : false;
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showMfgInSp"].ToString();
                chkShowMfgInSp.Checked = (apsetKey.Equals("1")) ? true : false;

                // The same column flags are read for the Sp, Pp and Op groups, each key carrying
                // its group's suffix.
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showCatalogueCodeInSp"].ToString();
                chkShowCatalogueCodeInSp.Checked = (apsetKey.Equals("1")) ? true : false;
                // This key is read without ToString, but a missing key still throws at Equals. The
                // checkbox set here is overwritten after the registry loop from the Tag filled by
                // the paymentAlert row.
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["pymtAlertInPharma"];
                chkPaymentAlert.Checked = (apsetKey.Equals("1")) ? true : false;

                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showRackNoInSp"].ToString();
                chkShowRackNoInSp.Checked = (apsetKey.Equals("1")) ? true : false;
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showRackNoInPp"].ToString();
                chkShowRackNoInPp.Checked = (apsetKey.Equals("1")) ? true : false;
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showStockInPp"].ToString();
                chkShowStockInPp.Checked = (apsetKey.Equals("1")) ? true : false;
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showMrpInPp"].ToString();
                chkShowMrpInPp.Checked = (apsetKey.Equals("1")) ? true : false;
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showPurRateInPp"].ToString();
                chkShowPurRateInPp.Checked = (apsetKey.Equals("1")) ? true : false;
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showLCostInPp"].ToString();
                chkShowLCostInPp.Checked = (apsetKey.Equals("1")) ? true : false;
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showTaxRateInPp"].ToString();
                chkShowTaxeRateInPp.Checked = (apsetKey.Equals("1")) ? true : false;
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showBhMustInPp"].ToString();
                chkShowBhMustInPp.Checked = (apsetKey.Equals("1")) ? true : false;
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showMfgInPp"].ToString();
                chkShowMfgInPp.Checked = (apsetKey.Equals("1")) ? true : false;
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showCatalogueCodeInPp"].ToString();
                chkShowCatalogueCodeInPp.Checked = (apsetKey.Equals("1")) ? true : false;

                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showStockInOp"].ToString();
                chkShowStockInOp.Checked = (apsetKey.Equals("1")) ? true : false;
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showMrpInOp"].ToString();
                chkShowMrpInOp.Checked = (apsetKey.Equals("1")) ? true : false;
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showPurRateInOp"].ToString();
                chkShowPurRateInOp.Checked = (apsetKey.Equals("1")) ? true : false;
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showLCostInOp"].ToString();
                chkShowLCostInOp.Checked = (apsetKey.Equals("1")) ? true : false;
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showTaxRateInOp"].ToString();
                chkShowTaxeRateInOp.Checked = (apsetKey.Equals("1")) ? true : false;
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showBhMustInOp"].ToString();
                chkShowBhMustInOp.Checked = (apsetKey.Equals("1")) ? true : false;
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showMfgInOp"].ToString();
                chkShowMfgInOp.Checked = (apsetKey.Equals("1")) ? true : false;
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showCatalogueCodeInOp"].ToString();
                chkShowCatalogueCodeInOp.Checked = (apsetKey.Equals("1")) ? true : false;
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showRackNoInOp"].ToString();
                chkShowRackNoInOp.Checked = (apsetKey.Equals("1")) ? true : false;

                apsetKey = System.Configuration.ConfigurationManager.AppSettings["showCurrencyAsGT"].ToString();
                chkShowCurrencyAsGT.Checked = (apsetKey.Equals("1")) ? true : false;

                // Fixed values are assigned directly rather than stepped, so across this handler
                // the bar goes 25, 195, 25, 175 and not steadily upward.
                mainPgbar.Value = 195;
                // These values are copied as raw text with no number check, so whatever string
                // appSettings holds appears in the box.
                txtItemCodeLeftSale.Text = System.Configuration.ConfigurationManager.AppSettings["codeLeftSale"].ToString();
                txtMicCodeLeftSale.Text = System.Configuration.ConfigurationManager.AppSettings["ccLeftSale"].ToString();
                txtNameLeftSale.Text = System.Configuration.ConfigurationManager.AppSettings["nTopLeftSale"].ToString();
                txtBatchNoLeftSale.Text = System.Configuration.ConfigurationManager.AppSettings["bTopLeftSale"].ToString();

                txtItemCodeLeftPurchase.Text = System.Configuration.ConfigurationManager.AppSettings["codeLeftPurchase"].ToString();
                txtMicCodeLeftPurchase.Text = System.Configuration.ConfigurationManager.AppSettings["ccLeftPurchase"].ToString();
                txtNameLeftPurchase.Text = System.Configuration.ConfigurationManager.AppSettings["nTopLeftPurchase"].ToString();
                txtBatchNoLeftPurchase.Text = System.Configuration.ConfigurationManager.AppSettings["bTopLeftPurchase"].ToString();
                txtItemCodeLeftStockTransfer.Text = System.Configuration.ConfigurationManager.AppSettings["codeLeftStockTransfer"].ToString();
                txtMicCodeLeftStockTransfer.Text = System.Configuration.ConfigurationManager.AppSettings["ccLeftStockTransfer"].ToString();
                txtNameLeftStockTransfer.Text = System.Configuration.ConfigurationManager.AppSettings["nTopLeftStockTransfer"].ToString();
                txtBatchNoLeftStockTransfer.Text = System.Configuration.ConfigurationManager.AppSettings["bTopLeftStockTransfer"].ToString();
                txtDfQtyInSales.Text = System.Configuration.ConfigurationManager.AppSettings["dfQtyInSales"].ToString();
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["dfQtyInPurchase"].ToString();
                chkWaitCursoratCrate.Checked = (apsetKey.Equals("1")) ? true : false;

                // apsetKey now holds the product list order letter, and the variable is reused. If
                // the registry later returns an itemOrderBy row, that value replaces this one
                // before the second radio group is chosen after the loop.
                apsetKey = System.Configuration.ConfigurationManager.AppSettings["productListOnCNBM"].ToString();
               
                mainPgbar.Value = 25;
                // Maps the letter to one radio button: C selects optCode, N selects optNameS and D
                // selects optNameM. Any other value falls through to optMic.
                if (apsetKey.Equals("C"))
                {
                    optCode.Checked = true;
                }
                else if (apsetKey.Equals("N"))
                {
                    optNameS.Checked = true;
                }
                else if (apsetKey.Equals("D"))
                {
                    optNameM.Checked = true;
                }
                else
                {
                    optMic.Checked = true;
                }
                // Fetches only the listed option keys from registryTable in one query. The loop
                // compares reader[0] with each key and reads reader[1] as its value, so it relies
                // on the key and value being the first two columns returned by select *. A key
                // with no row leaves its control in its current state.
                string cmd = "select * from registryTable where fentry in('showPaidAsGTInPurchase','itemWidthInScreen','waitCursorAtBatch','showCustXdiscount','showRsalesMrpInPurchase','showWsalesDiscountInPurchase','showRsalesDiscountInPurchase','code++qty++','waitCursor@DiscRs','custPrevRateInRC','showWsalesMrpInPurchase','showDamageInPurchase','showFreeInPurchase','showProductInPurchase','waitCursoratCrate','paymentAlert','showDiscountRateInSales','showPurchaseDiscount','showUnitInPurchase','commonDrInSales','bypassMrp','showMrpNearRateInSp','duplicateAllowedInStockTransfer','duplicateAllowedInSales','duplicateAllowedInPurchases','setMrpWrate2','waitCursor@Discount','grandTotalFont','showLessRate2Mrp','showLessRate2Mwp','showPackInPurPage','purchaseMrpMust','mrp2CustRate','updateMrpInSp','updateSaleRateFromPurPage','directCustDisc2Mrp','totalTaxDirectly','purchaseMrpInPunit','waitCursoratRate','useLastPr','topupCustDiscount','autoCalculatePurchasesTax','changeTaxInPurchase','showDiscountSales','salePageDisplayPr','updateRate1FromRate2','updateRate3FromRate4','sRateFromPurchaseAlert','showRrate2InPurchase','waitCursoratBag','changeCategoryLessPurchase','showPartNo','duplicateAlertInSales','custPrevRateDays','itemOrderBy')";
                cmdT.CommandText = cmd;
                // The reader runs on the shared DbModule.con as it stands. That connection must
                // already be open and must have no other reader open on it.
                SqlDataReader reader = cmdT.ExecuteReader();
                mainPgbar.Value = 175;
                // Rows arrive in no guaranteed order, and each row matches at most one branch. If
                // a key were returned twice, its last row would win.
                while (reader.Read())
                {
                    // Every checkbox branch converts the value the same way: '1' checks the box
                    // and any other text unchecks it. String == and Equals give the same result
                    // here.
                    if (reader[0].ToString().Equals("useLastPr"))
                    {
                        chkUseLastPr.Checked = (reader[1].ToString() == "1") ? true : false;
                    }
                    else if (reader[0].ToString().ToLower().Equals("showpaidasgtinpurchase"))
                    {
                        chkShowPaidAsGTInPurchase.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("showWsalesDiscountInPurchase"))
                    {
                        chkShowWsalesDiscountInPurchase.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("showRsalesDiscountInPurchase"))
                    {
                        chkShowRsalesDiscountInPurchase.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("showRsalesMrpInPurchase"))
                    {
                        chkShowRsalesMrpInPurchase.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("showWsalesMrpInPurchase"))
                    {
                        chkShowWsalesMrpInPurchase.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("showWsalesMrpInPurchase"))
                    {
                        chkShowWsalesDiscountInPurchase.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("autoCalculatePurchasesTax"))
                    {
                        chkAutoCalculateTax.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("changeTaxInPurchase"))
                    {
                        chkChangeTaxInPurchase.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("showDiscountSales"))
                    {
                        chkShowDiscountSales.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("showRrate2InPurchase"))
                    {
                        chkShowRRate2.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("code++qty++"))
                    {
                        // The key is matched literally, plus signs included.
                        chkCodePlusQtyPlus.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("bypassMrp"))
                    {
                        chkBypassMrp.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("mrp2CustRate"))
                    {
                        chkMrp2CustRate.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("waitCursorAtBatch"))
                    {
                        chkWaitCursorAtBatch.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("showCustXdiscount"))
                    {
                        chkShowCustXdiscount.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("setMrpWrate2"))
                    {
                        chkSetMrpWrate2.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("waitCursoratRate"))
                    {
                        // Stored with ';0' appended so the split after the loop always finds a
                        // second part. A stored '1' becomes '1;0', checking chkWaitCursorAtRate
                        // and clearing chkWaitCusrorEstimateRate. A stored '1;1' becomes '1;1;0'
                        // and checks both.
                        chkWaitCursorAtRate.Tag = reader[1].ToString() + ";0";
                    }
                    else if (reader[0].ToString().Equals("waitCursor@DiscRs"))
                    {
                        chkWaitCursorDiscRs.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("custPrevRateInRC"))
                    {
                        chkCustPrevRateInRC.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("updateMrpInSp"))
                    {
                        // Packed the same way as waitCursoratRate. After the loop, the first part
                        // sets chkUpdateMrpInSp and the second sets chkSearchOnMrp.
                        chkUpdateMrpInSp.Tag = reader[1].ToString() + ";0";
                    }
                    else if (reader[0].ToString().Equals("showMrpNearRateInSp"))
                    {
                        chkShowMrpNearRateInSp.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("salePageDisplayPr"))
                    {
                        chkSalePageDisplayPr.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("waitCursoratBag"))
                    {
                        chkWaitCursoratBag.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("waitCursor@Discount"))
                    {
                        chkWaitCursorDiscount.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("sRateFromPurchaseAlert"))
                    {
                        chkSRateFromPurchaseAlert.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("showDamageInPurchase"))
                    {
                        chkShowDamageInPurchase.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("showFreeInPurchase"))
                    {
                        chkShowFreeInPurchase.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("showUnitInPurchase"))
                    {
                        chkShowUnitInPurchase.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("showProductInPurchase"))
                    {
                        chkShowProductInPurchase.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("changeCategoryLessPurchase"))
                    {
                        chkChangeCategoryLessPurchase.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("showDiscountRateInSales"))
                    {
                        chkShowDiscountRateInSales.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("showPurchaseDiscount"))
                    {
                        chkShowPurchaseDiscount.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("commonDrInSales"))
                    {
                        chkCommonDrInSales.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("directCustDisc2Mrp"))
                    {
                        chkDirectCustDisc2Mrp.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("itemWidthInScreen"))
                    {
                        // Copied as text without validation.
                        txtItemWidthInScreen.Text = reader[1].ToString();
                    }
                    else if (reader[0].ToString().Equals("duplicateAllowedInStockTransfer"))
                    {
                        chkDuplicateInStockTransfer.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("duplicateAllowedInSales"))
                    {
                        chkDuplicateInSales.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("duplicateAlertInSales"))
                    {
                        chkDuplicateAlertInSales.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("duplicateAllowedInPurchases"))
                    {
                        chkDuplicateInPurchases.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("grandTotalFont"))
                    {
                        // Sets the combo text directly, replacing the placeholder. A font name not
                        // installed here still shows as text.
                        cmbGrandTotalFont.Text = reader[1].ToString();
                    }
                    else if (reader[0].ToString().Equals("custPrevRateDays"))
                    {
                        // Copied as text; no number parsing happens here.
                        txtCustPrevRateDays.Text = reader[1].ToString();
                    }
                    else if (reader[0].ToString().Equals("updateRate1FromRate2"))
                    {
                        chkUpdateRate1FromRate2.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("updateRate3FromRate4"))
                    {
                        chkUpdateRate3FromRate4.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("showLessRate2Mrp"))
                    {
                        chkShowLessRate2Mrp.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("showLessRate2Mwp"))
                    {
                        chkShowLessRate2Mwp.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("showPackInPurPage"))
                    {
                        chkShowPackInPurPage.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("purchaseMrpMust"))
                    {
                        chkPurchaseMrpMust.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("updateSaleRateFromPurPage"))
                    {
                        chkUpdateSaleRateFromPurPage.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("totalTaxDirectly"))
                    {
                        chkTotalTaxDirectly.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("purchaseMrpInPunit"))
                    {
                        chkPurchaseMrpInPunit.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("topupCustDiscount"))
                    {
                        chkTopupCustDiscount.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("showPartNo"))
                    {
                        chkShowPartNo.Checked = (reader[1].ToString().Equals("1")) ? true : false;
                    }
                    else if (reader[0].ToString().Equals("paymentAlert"))
                    {
                        // Unlike the two packed keys, nothing is appended here, so the stored
                        // value itself must contain a ';'. For example, '1;0' turns the payment
                        // alert on and no-pay-no-sale off.
                        chkPaymentAlert.Tag = reader[1].ToString();
                    }
                    else if (reader[0].ToString().Equals("itemOrderBy"))
                    {
                        // Overwrites the product list letter read from appSettings. The value is
                        // used only after the loop, to pick optCode2, optName2 or optMrp2.
                        apsetKey = reader[1].ToString();
                    }
                    
                }
                // Closed before the Tags are split, which frees the shared connection; the
                // splitting below needs no database access.
                reader.Close();
                // Each Tag must hold at least two ';'-separated parts. A null Tag throws at
                // ToString, and a single part throws at index 1. Either way the empty catch skips
                // the remaining splits and the second radio group.
                string[] tagSplit = chkPaymentAlert.Tag.ToString().Split(';');
                chkPaymentAlert.Checked = (tagSplit[0].Equals("1")) ? true : false;
                chkNoPayNoSale.Checked = (tagSplit[1].Equals("1")) ? true : false;
                tagSplit = chkWaitCursorAtRate.Tag.ToString().Split(';');
                chkWaitCursorAtRate.Checked = (tagSplit[0].Equals("1")) ? true : false;
                chkWaitCusrorEstimateRate.Checked = (tagSplit[1].Equals("1")) ? true : false;
                tagSplit = chkUpdateMrpInSp.Tag.ToString().Split(';');
                chkUpdateMrpInSp.Checked = (tagSplit[0].Equals("1")) ? true : false;
                chkSearchOnMrp.Checked = (tagSplit[1].Equals("1")) ? true : false;
                // If no itemOrderBy row came back, apsetKey still holds productListOnCNBM. For
                // example, a 'D' there matches neither test and selects optMrp2.
                if (apsetKey.Equals("C"))
                {
                    optCode2.Checked = true;
                }
                else if (apsetKey.Equals("N"))
                {
                    optName2.Checked = true;
                }
                else
                {
                    optMrp2.Checked = true;
                }
            }
            catch (Exception)
            {
            }

            try
            {
                // Chooses the file name from DbModule.rensalin and loads it from the Images folder
                // beside the executable. A missing or unreadable file throws into the empty catch
                // and leaves the designer background. Image.FromFile keeps the file locked while
                // the image is in use.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + @"\Images\" + ((DbModule.rensalin == false) ? "kaisap2.jpg" : "frntlogo3.jpg"));
                // Both tab pages get the same Image object as the form, not a copy, so disposing
                // it clears the background on all three.
                tabPage1.BackgroundImage = this.BackgroundImage;
                tabPage2.BackgroundImage = this.BackgroundImage;
            }
            catch (Exception) { }

            // Attaches hover help to the change-tax option, showing how a 0% category gets its tax
            // rate from a purchase's rate and tax amount.
            toolTip1.SetToolTip(chkChangeTaxInPurchase, "[If Tax Rate of Category is 0%, when You Enter, its Purchase Rate 100 & Tax Amount 5.\nHere, Computer Set Tax Rate of this Category as 5%]");
            // Hides the bar shown at the start of the handler once loading ends.
            mainPgbar.Visible = false;
        }
    }
}
