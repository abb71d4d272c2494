/*
 * Declares the fields of a Windows Forms dialog, SalesOptions, as one part of a partial class,
 * together with the Dispose override that releases its resources. Most fields are input controls:
 * check boxes, radio buttons, text boxes and combo boxes. The rest are labels, buttons, a tab
 * control with three tab pages, table layout panels, a tool tip, three SQL commands, a tool strip
 * progress bar and a load flag. Dispose first frees whatever the components container holds, then
 * hands off to Form's own disposal, which releases the window and the controls it contains.
 */
using System.ComponentModel;

using System.Windows.Forms;


namespace Welsaren
{
    public partial class SalesOptions : Form
    {
        /// <summary>
        /// Container for components that must be disposed with the form. Like any reference field
        /// it is null until assigned, which is why Dispose tests it before calling it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Each check box field references a separate control whose Checked property is a plain
        /// bool. The field holds only a reference, so it stays null until a control is assigned to
        /// it.
        /// </summary>
        private CheckBox chkReportFull;
        private CheckBox chkValueInProductionRr;
        private CheckBox chkAlertWrongBagEntry;
        private CheckBox chkShowPartNo;
        private CheckBox chkOrderAdvReceived;
        private CheckBox chkEstimateInSummary;
        private CheckBox chkCareOfSales;
        private CheckBox chkSetStockOtherLocation;
        private CheckBox chkCommissionAgent;
        private CheckBox chkContainersExchanged;
        private CheckBox chkBarcode;
        private CheckBox chkShowDiscountSales;
        private CheckBox chkMultiCurrency;
        private CheckBox chkBagInUnitColumn;
        private CheckBox chkShowVatReport;
        private CheckBox chkShowPricePlusTax;
        private CheckBox chkBuyerNameTyped;
        private CheckBox chkPurInvSingleOut;
        private CheckBox chkUseLastPr;
        private CheckBox chkShowPieceDozen;
        private CheckBox chkSaleOnNoStock;
        private CheckBox chkSameUnit;
        private CheckBox chkEstimateRecorded;
        private CheckBox chkProductListOnEnterkey;
        private CheckBox chkShowPurchaseRate;
        private CheckBox chkAddressLine;
        private CheckBox chkWholeSalesDealer;
        private CheckBox chkCollectTax;
        private CheckBox chkCollectTaxQtn;
        private CheckBox chkShowApproval;
        private CheckBox chkTaxReport;
        private CheckBox chkFree2Damage;
        private CheckBox chkShowMfgInStockReport;
        private CheckBox chkSaleSaveSeperate;
        private CheckBox chkSalesReturnOnlyOnce;
        private CheckBox chkSeperateWRBillNo;
        private CheckBox chkCashSalesRounded;
        private CheckBox chkShowSalesInStockReport;
        private CheckBox chkShowTransferInStockReport;
        private CheckBox chkCessInProductPage;
        private CheckBox chkWsale2ndCheck;
        private CheckBox chkShowCustOrderNo;
        private CheckBox chkCollectTaxEstimate;
        private CheckBox chkStockAffectedBill;
        private CheckBox chkStockAffectedEstimate;
        private CheckBox chkJournalAffectedEstimate;
        private CheckBox chkJournalAffectedBill;
        private CheckBox chkCustomerFull;
        /// <summary>
        /// A TabPage is shown only as a member of a TabControl's TabPages collection. Declaring the
        /// three page fields next to the tab control does not link them.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TableLayoutPanel tabMain;
        private CheckBox chkShowLocationInSales;
        private CheckBox chkPurchaseEstimate;
        /// <summary>
        /// In Windows Forms, radio buttons that share a parent container uncheck one another
        /// automatically. Checking one of these therefore clears any sibling in the same container,
        /// but buttons in different containers stay independent.
        /// </summary>
        private RadioButton optDescending;
        private RadioButton optNone;
        private RadioButton optAscending;
        private TableLayoutPanel tabMain2;
        private Label label1;
        private TableLayoutPanel tableLayoutPanel2;
        private RadioButton optMrp;
        private RadioButton optName;
        private RadioButton optCode;
        private Label label2;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label lblduty;
        private Label lblCstRate;
        private Label label20;
        /// <summary>
        /// A text box's Text is always a string, so the rates, counts, days and limits held in
        /// these boxes must be parsed before numeric use. An empty box gives an empty string, not
        /// zero.
        /// </summary>
        private TextBox txtCurrency;
        private TextBox txtWorkSiteCaption;
        private Label label8;
        private TextBox txtStockAffectedBillCaption;
        private Label label9;
        private TextBox txtStockAffectedEstimateCaption;
        private Label label10;
        /// <summary>
        /// A Button gets behaviour only from handlers on its Click event, or from being set as the
        /// form's AcceptButton or CancelButton. Declaring the field adds none, and each of the
        /// several OK and close buttons is a separate control.
        /// </summary>
        private Button cmdExit;
        private TextBox txtRefreshPatntListPhMints;
        private Label lblRefreshPatntListPhMints;
        private Button btnOK2;
        private TextBox txtExciseDutyRate;
        private TextBox txtAstRate;
        private TextBox txtWholeSaleRateB;
        private TextBox txtRetailRate;
        private TextBox txtRetailRateB;
        private TextBox txtWholeSaleRate;
        private TextBox txtCompositionRate;
        private Label lblHelp;
        private TabPage tabPage3;
        private TextBox txtPurchasesRowCount;
        private TextBox txtOthersRowCount;
        private TextBox txtSalesRowCount;
        private Label label27;
        private Label label25;
        private Label label22;
        /// <summary>
        /// A combo box reports SelectedIndex -1 and SelectedItem null when nothing is chosen. Code
        /// that reads these boxes has to allow for no selection.
        /// </summary>
        private ComboBox cmbGrade;
        private Label lblGrade;
        private TextBox txtLogIn2Caption;
        private TextBox txtProductName;
        private ComboBox cmbCity;
        private ComboBox cmbPlace;
        private ComboBox cmbState;
        private ComboBox cmbNationality;
        private Label lblCity;
        private Label lblPlace;
        private Label lblState;
        private Label label14;
        private Label lblCoAgent;
        private TextBox txtCoAgent;
        private TextBox txtAstName;
        private Label lblAstName;
        private TextBox txtPartNo;
        private Label lblPartNo;
        private Label lblProductName;
        private ComboBox cmbUnit;
        private Label lblUnit;
        private Label lblSupplierCategory;
        private ComboBox cmbSupplierType;
        private Label lblCustomerCategory;
        private Label lbllogIn2Caption;
        private ComboBox cmbCustomerType;
        private Label lblCommodity;
        private ComboBox cmbCommodity;
        private Button button2;
        private Button btnOk3;
        private ComboBox cmbLetter;
        private Label label16;
        private CheckBox chkSingleCustomer;
        private CheckBox chkSwByInPrint;
        private CheckBox chkAskB4SavingIm;
        private CheckBox chkCustTradeDisc;
        private Button cmdOk;
        private Button cmdClose;
        private CheckBox checkBox2;
        private TableLayoutPanel tabMain3;
        private CheckBox chkTotalCessDirectly;
        private CheckBox chkProductNameInCap;
        private Label label3;
        private TextBox txtOkButtonCaption;
        private Label label4;
        private TextBox txtExpiryAlertDays;
        private Label label12;
        private Label label13;
        private Label label15;
        private TextBox txtShowExpBatchB4;
        private Label label17;
        private CheckBox chkMrpSaleCompulsory;
        private CheckBox chkBatchCompulsory;
        private Label label18;
        private TextBox txtPatientCaption;
        private CheckBox chkItemsMasterDuplicateOK;
        private Label label19;
        private TextBox txtMaxQtyAllowed;
        private Label label21;
        private Label label23;
        private Label label24;
        private Label label26;
        private TextBox txtMaxMrpAllowed;
        private TextBox txtMaxMwpAllowed;
        private Label label28;
        private Label label29;
        private Label label30;
        private ComboBox cmbFinYear;
        private Label label31;
        private Label label32;
        private TextBox txtSizeCaption;
        private Label label33;
        private TextBox txtBatchCaption;
        private Label label34;
        private TextBox txtXtraProdNoCap;
        private Label label35;
        private Label label36;
        private Label lblFyHelp;
        private Label label38;
        private ComboBox cmbMainMenu3;
        private TableLayoutPanel tableLayoutPanel1;
        private CheckBox chkCollectCess;
        private TableLayoutPanel tableLayoutPanel3;
        private CheckBox chkNoStartIsBarcodeInNameSearch;
        /// <summary>
        /// ToolTip is a component rather than a control, so it never appears in a Controls
        /// collection. It is released only through a container or its own Dispose call.
        /// </summary>
        private ToolTip toolTip1;
        private CheckBox chkTotalTaxDirectly;
        private Label label39;
        private TextBox txtXtraProdNoShort;
        private Label label40;
        private TextBox txtQtyDecimals;
        private Label label41;
        private Label label42;
        private TextBox txtSaleEmpCaption;
        private TableLayoutPanel tableLayoutPanel5;
        private CheckBox chkCustomerSalesRounded;
        private CheckBox chkOldOnRateTypeChange;
        private TextBox txtCurrency2;
        private Label label43;
        private Label label44;
        private TextBox txtCurrency3;
        private Label label45;
        private Label label46;
        private TableLayoutPanel tableLayoutPanel7;
        private CheckBox chkShowTimeInSaleReport;
        private TableLayoutPanel tableLayoutPanel8;
        private CheckBox chkB2bTickInWsale;
        private TableLayoutPanel tableLayoutPanel9;
        private CheckBox chkSaleRateBelowLc;
        private TableLayoutPanel tableLayoutPanel10;
        private CheckBox chkSalesManMust;
        private TableLayoutPanel tableLayoutPanel11;
        private CheckBox chkShowBagInsale;
        private TableLayoutPanel tableLayoutPanel12;
        private CheckBox chkCoolieSaleMust;
        private Label label47;
        private TextBox txtPrStockRateCapion;
        private TableLayoutPanel tableLayoutPanel13;
        /// <summary>
        /// This is a separate field from chkAlertWrongBagEntry, and each references its own control
        /// instance. Setting one leaves the other unchanged.
        /// </summary>
        private CheckBox chkAlertWrongBagEntry2;
        private CheckBox chkEstimateInItemwiseSearch;
        private CheckBox chkShowCustomerListOnLetter;
        private CheckBox chkRemarksInsales;
        private TableLayoutPanel tableLayoutPanel4;
        private CheckBox chkTaxesInLandingCost;
        private CheckBox chkSaleOrderDeliveryExact;
        private TableLayoutPanel tableLayoutPanel14;
        private TableLayoutPanel tableLayoutPanel15;
        private CheckBox chkMrp2Netrate;
        private Label label11;
        private TextBox txtMinStock;
        private TextBox txtCessRate;
        private CheckBox chkCollectCessWs;
        private Label label37;
        private CheckBox chkPaisaHas2DigitsOnly;
        private TableLayoutPanel tableLayoutPanel16;
        private CheckBox chkPurchasePrintAuto;
        private CheckBox chkXtraWaitCursor;
        private Label label48;
        private TextBox txtXtraWidth;
        private TextBox txtMaxTranValue;
        private Label label49;
        private TableLayoutPanel tableLayoutPanel17;
        private Label label50;
        private Label label51;
        private TextBox txtStarItemsNo2TaxReport;
        private Label label52;
        private Label label53;
        private TextBox txtPartNoPadding;
        private Label label54;
        private Label label55;
        private TextBox txtWoInvTaxRate;
        private CheckBox chkMonthlyTradeAc;
        private CheckBox chkStockAffectedDelivery;
        private TableLayoutPanel tableLayoutPanel6;
        /// <summary>
        /// These three commands come from System.Data.SqlClient. A command can execute only once it
        /// has a connection and command text, and each command is IDisposable.
        /// </summary>
        private System.Data.SqlClient.SqlCommand cmdR;
        private System.Data.SqlClient.SqlCommand cmdW;
        private System.Data.SqlClient.SqlCommand cmdT;
        /// <summary>
        /// ToolStripProgressBar is a ToolStripItem, not a Control. It appears only after being
        /// placed in the item collection of a ToolStrip or StatusStrip.
        /// </summary>
        private ToolStripProgressBar mainPgbar;
        /// <summary>
        /// Starts as false, because bool fields default to false until code sets them.
        /// </summary>
        private bool formLoaded;

        #region Windows Form Designer generated code
        /// <summary>
        /// Follows the standard dispose pattern. The disposing argument is true when called through
        /// Dispose() and false when called from the finalizer, where other managed objects may
        /// already be finalized and must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both tests are needed here. Without the disposing test, managed components could be
            // touched during finalization, and without the null test a form with no container
            // would throw NullReferenceException.
            if (disposing && components != null)
            {
                // Disposes every component that was added to the container, all in one call.
                components.Dispose();
            }
            // Runs whether or not disposing is true or components is null, so the form always
            // releases its window handle and child controls. It comes after the container, so the
            // form's own disposal happens last.
            base.Dispose(disposing);
        }
        #endregion
    }
}
