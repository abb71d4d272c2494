/*
 * Declares the controls of a Windows Forms options dialog and releases its component container
 * when the form is disposed. Most fields are check boxes, text boxes and radio buttons whose names
 * share an option stem and differ by a page suffix such as InSp, InPp or InOp, or Sale, Purchase
 * and StockTransfer. Layout panels, a tab control with two pages, a tool tip, three SQL command
 * objects and a tool-strip progress bar are also declared.
 */
namespace Welsaren
{
    using System.Windows.Forms;

    public partial class SalesOptionsProductList : Form
    {
        /// <summary>
        /// Frees owned components only when disposing is true, which is the explicit Dispose path
        /// rather than finalization, and then always hands off to the Form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers a form whose container was never created, because the field
            // starts as null.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // This runs whether or not disposing is true, so the Form base class always gets its
            // chance to release its window and child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Starts null; the Dispose guard above depends on this default when no container is ever
        /// assigned.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Check boxes come in families that share one option stem with a different suffix per
        /// page, so changing one option usually means changing its counterparts with the other
        /// suffixes too.
        /// </summary>
        private CheckBox chkShowStockInSp;
        private CheckBox chkShowLCostInSp;
        private CheckBox chkShowCatalogueCodeInSp;
        private CheckBox chkShowBhMustInSp;
        private CheckBox chkShowMrpInSp;
        private CheckBox chkShowMfgInSp;
        private CheckBox chkShowPurRateInSp;
        private CheckBox chkShowTaxeRateInSp;
        private CheckBox chkShowLCostInPp;
        private CheckBox chkShowCatalogueCodeInPp;
        private CheckBox chkShowBhMustInPp;
        private CheckBox chkShowMrpInPp;
        private CheckBox chkShowMfgInPp;
        private CheckBox chkShowPurRateInPp;
        private CheckBox chkShowTaxeRateInPp;
        private CheckBox chkShowStockInPp;
        private Button btnOk;
        private Button btnClose;
        private CheckBox chkShowRackNoInSp;
        private CheckBox chkShowRackNoInPp;
        private Label label3;
        private Label label2;
        /// <summary>
        /// Each page has four text boxes in the same order: batch number, name, MicCode and item
        /// code. The Purchase and StockTransfer sets below repeat this pattern.
        /// </summary>
        private TextBox txtBatchNoLeftSale;
        private TextBox txtNameLeftSale;
        private TextBox txtMicCodeLeftSale;
        private TextBox txtItemCodeLeftSale;
        private Label label1;
        private Label label5;
        private Label label6;
        private Label label7;
        private TextBox txtBatchNoLeftPurchase;
        private TextBox txtNameLeftPurchase;
        private TextBox txtMicCodeLeftPurchase;
        private TextBox txtItemCodeLeftPurchase;
        private Label label8;
        private Label label13;
        /// <summary>
        /// Being a TextBox, this field accepts free text, so any numeric default quantity has to be
        /// parsed wherever the value is read.
        /// </summary>
        private TextBox txtDfQtyInSales;
        private CheckBox chkShowCurrencyAsGT;
        private CheckBox chkShowUnitInPurchase;
        private CheckBox chkShowProductInPurchase;
        private CheckBox chkShowRsalesMrpInPurchase;
        private CheckBox chkShowWsalesMrpInPurchase;
        private CheckBox chkShowDamageInPurchase;
        private CheckBox chkShowFreeInPurchase;
        private CheckBox chkShowRsalesDiscountInPurchase;
        private CheckBox chkShowPaidAsGTInPurchase;
        private CheckBox chkShowWsalesDiscountInPurchase;
        private Label label14;
        private TextBox txtDfQtyInPurchase;
        /// <summary>
        /// WinForms makes radio buttons that share a parent container mutually exclusive. Whether
        /// these four options act as one choice therefore depends on the panel each one sits in.
        /// </summary>
        private RadioButton optMic;
        private RadioButton optNameS;
        private RadioButton optCode;
        private CheckBox chkShowDiscountRateInSales;
        private CheckBox chkShowPurchaseDiscount;
        private CheckBox chkCommonDrInSales;
        private Label label15;
        private TextBox txtItemWidthInScreen;
        private CheckBox chkPaymentAlert;
        /// <summary>
        /// A TableLayoutPanel places its child controls in grid rows and columns, so a control's
        /// position comes from its cell rather than from fixed coordinates.
        /// </summary>
        private TableLayoutPanel tabMain;
        private CheckBox chkDuplicateInSales;
        private CheckBox chkDuplicateInPurchases;
        private RadioButton optNameM;
        private Label lblFontName;
        private ComboBox cmbGrandTotalFont;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label16;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label17;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label19;
        private CheckBox chkShowLessRate2Mrp;
        private CheckBox chkShowLessRate2Mwp;
        private Label label20;
        private CheckBox chkShowPackInPurPage;
        private CheckBox chkDirectCustDisc2Mrp;
        private LinkLabel linkLabel1;
        private CheckBox chkTotalTaxDirectly;
        private CheckBox chkPurchaseMrpInPunit;
        private CheckBox chkPurchaseMrpMust;
        private CheckBox chkTopupCustDiscount;
        private CheckBox chkShowRRate2;
        private CheckBox chkAutoCalculateTax;
        private LinkLabel linkLabel2;
        private CheckBox chkUpdateRate1FromRate2;
        private CheckBox chkUpdateRate3FromRate4;
        /// <summary>
        /// One ToolTip component can hold tip text for any number of controls on the form.
        /// </summary>
        private ToolTip toolTip1;
        private CheckBox chkShowDiscountSales;
        private CheckBox chkShowPartNo;
        private CheckBox chkDuplicateAlertInSales;
        private Label label4;
        private TextBox txtCustPrevRateDays;
        private Label label21;
        private CheckBox chkCodePlusQtyPlus;
        private CheckBox chkBypassMrp;
        /// <summary>
        /// Two pages are declared for this tab control, and the StockTransfer fields follow just
        /// after them.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label18;
        private TextBox txtBatchNoLeftStockTransfer;
        private Label label9;
        private CheckBox chkShowStockInOp;
        private Label label11;
        private TextBox txtItemCodeLeftStockTransfer;
        private Label label12;
        private Label label10;
        private CheckBox chkShowMrpInOp;
        private TextBox txtNameLeftStockTransfer;
        private CheckBox chkShowPurRateInOp;
        private CheckBox chkShowLCostInOp;
        private CheckBox chkShowTaxeRateInOp;
        private CheckBox chkShowBhMustInOp;
        private CheckBox chkShowMfgInOp;
        private CheckBox chkShowRackNoInOp;
        private TextBox txtMicCodeLeftStockTransfer;
        private CheckBox chkDuplicateInStockTransfer;
        private CheckBox chkShowCatalogueCodeInOp;
        private TableLayoutPanel tableLayoutPanel5;
        private CheckBox chkUpdateSaleRateFromPurPage;
        private CheckBox chkChangeTaxInPurchase;
        private CheckBox chkChangeCategoryLessPurchase;
        private CheckBox chkSRateFromPurchaseAlert;
        private TableLayoutPanel tableLayoutPanel6;
        /// <summary>
        /// These buttons and radio buttons keep their generic designer names, so only their
        /// placement and text tell them apart.
        /// </summary>
        private Button button1;
        private Button button2;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private Label label22;
        private CheckBox chkMrp2CustRate;
        private LinkLabel linkLabel3;
        private CheckBox chkWaitCursorAtBatch;
        private CheckBox chkWaitCursoratCrate;
        private CheckBox chkSetMrpWrate2;
        private CheckBox chkWaitCursorAtRate;
        private CheckBox chkShowMrpNearRateInSp;
        private Label label23;
        private TableLayoutPanel tableLayoutPanel7;
        private CheckBox chkSalePageDisplayPr;
        private CheckBox chkWaitCursoratBag;
        private TableLayoutPanel tableLayoutPanel8;
        private Label label24;
        /// <summary>
        /// This second set of code, name and MRP radio options is separate from the optCode and
        /// optName buttons above. It acts as its own choice only if it sits in its own container.
        /// </summary>
        private RadioButton optCode2;
        private RadioButton optName2;
        private RadioButton optMrp2;
        private CheckBox chkWaitCursorDiscount;
        private CheckBox chkShowCustXdiscount;
        private CheckBox chkWaitCursorDiscRs;
        private CheckBox chkCustPrevRateInRC;
        private CheckBox chkNoPayNoSale;
        private CheckBox chkUpdateMrpInSp;
        private CheckBox chkWaitCusrorEstimateRate;
        private CheckBox chkSearchOnMrp;
        private CheckBox chkUseLastPr;
        /// <summary>
        /// The three SQL commands are fields, so a command object can outlive a single method call
        /// on the form.
        /// </summary>
        private System.Data.SqlClient.SqlCommand cmdR;
        private System.Data.SqlClient.SqlCommand cmdW;
        private System.Data.SqlClient.SqlCommand cmdT;
        /// <summary>
        /// A ToolStripProgressBar is a tool-strip item and can only be shown while it is hosted in
        /// a ToolStrip or StatusStrip.
        /// </summary>
        private ToolStripProgressBar mainPgbar;
    }
}
