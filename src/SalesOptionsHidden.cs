/*
 * Loads a set of on/off settings into this form's check boxes when it opens, and frees the form's
 * display slot when it closes. On load, cmdT runs two queries on the shared DbModule.con
 * connection. The first reads name/value rows from registrytable and maps each known name to a
 * check box. The second looks in MENUBAR for four form names and ticks a box for each one it
 * finds. A few values pass through control Tag properties while a reader is open and become
 * Checked states only after it is closed; the app config, background image and date picker follow,
 * while the main window's progress bar tracks the load.
 */
using System;
using System.Windows.Forms;
using System.Configuration;

using System.Data;
using System.Data.SqlClient;
using System.Drawing;

namespace Welsaren
{
    public partial class SalesOptionsHidden : Form
    {
        /// <summary>
        /// Commands bound to the shared DbModule.con connection, all created in the load handler.
        /// cmdT runs both text queries there, one after the other. cmdR and cmdW get the same
        /// connection with CommandType.StoredProcedure, so any CommandText given to them is taken
        /// as a procedure name.
        /// </summary>
        SqlCommand cmdT = null, cmdR = null, cmdW = null;
        /// <summary>
        /// Progress bar borrowed from the main window's status strip, where it is the fourth item.
        /// It is looked up by name when the form loads, and this form only sets its Maximum, Value
        /// and Visible.
        /// </summary>
        ToolStripProgressBar mainPgbar;

        private System.ComponentModel.IContainer components = null;
        private CheckBox chkMedicalStore;
        private CheckBox chkShowCustomerListOnLetter;
        private CheckBox chkShowCCcodeInInventoryPages;
        private CheckBox chkSummaryPrinting;
        private CheckBox chkBundleSales;
        private CheckBox chkTaxesFirm;
        private CheckBox chkQuotaSalesAndDesignation;
        private CheckBox chkEmailServiceEnabled;
        private CheckBox chkSendCustomerEmail;
        private CheckBox chkSendDealerEmail;
        private CheckBox chkOpticalShop;
        private CheckBox chkShowSalesPages;
        private CheckBox chkAuditorium;
        /// <summary>
        /// While the first reader is open, its Tag holds the raw registrytable value for
        /// wholeSalesDealer. Checked is set from that Tag only after the reader closes.
        /// </summary>
        private CheckBox chkWholeSalesDealer;
        private CheckBox chkCustmerMember;
        private CheckBox chkVehicleNoInSales;
        private CheckBox chkShowWarrantyDetails;
        private CheckBox chkShowPieceInKg;
        private CheckBox chkHospital;
        private CheckBox chkShowPatientDetails;
        private CheckBox chkCustomerFull;
        private CheckBox chkShowInArabic;
        private CheckBox chkShowElecode;
        private Button cmdClose;
        private Button cmdOk;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private CheckBox chkRefillInventoryData;
        private Button btnClose;
        private CheckBox chkResetRefNos;
        private CheckBox chkRemoveAcCustomers;
        private CheckBox chkInsurancePatientData;
        private CheckBox chkInsuranceMasterData;
        private CheckBox chkRemoveAccommodationData;
        private CheckBox chkEmployeeData;
        private CheckBox chkRemoveComplaintEtc;
        private Button btnOk;
        private CheckBox chkHrData;
        private CheckBox chkdeleteWorkOrderData;
        private CheckBox chkSurgeryMasterData;
        private CheckBox chkRemoeServicePatientData;
        private CheckBox chkRemoeServiceMasterData;
        private CheckBox chkLabPatientData;
        private CheckBox chkRemoveLabMasterData;
        private CheckBox chkRemoveHospitalData;
        private CheckBox chkHrMaster;
        private CheckBox chkInventoryData;
        private CheckBox chkInventoryMaster;
        private CheckBox chkClearStock;
        private CheckBox chkXtraProdNoEnabled;
        private CheckBox chkMfgUnit;
        private CheckBox chkShowRegnInConsultation;
        private CheckBox chkEstimate2Bill;
        private Label label1;
        private CheckBox chkShowWorkSiteInSale;
        private CheckBox chkShowCarrierInSale;
        private CheckBox chkPaymentOnApprovalOnly;
        private CheckBox chkSvcMgmnt;
        private CheckBox chkShowExtraLicNo;
        private CheckBox chkCategoryChangeAfterTrans;
        private CheckBox chkUpdateRateInSp;
        private CheckBox chkUpdateMrpInSp;
        private CheckBox chkSmsServiceEnabled;
        private CheckBox chkNoStartIsBarcodeInNameSearch;
        private CheckBox chkUpdateSaleRateFromPurPage;
        private CheckBox chkFreeInSaleEnabled;
        private CheckBox chkPayRollOnly;
        private CheckBox chkShowPstation;
        private CheckBox chkEmpQuitRequestOnAproval;
        private CheckBox chkEstimatePermission2Admin;
        private CheckBox chkTwoRestimates;
        private CheckBox chkTwoRsales;
        private CheckBox chkSupplierFull;
        private CheckBox chkLabSalaryDwm;
        private Button btnBatchOnly;
        private CheckBox chkBatchOnly2;
        private CheckBox chkSetLessFromMRP;
        private CheckBox chkSetLessFromMWP;
        private CheckBox chkReadjustWr13;
        private CheckBox chkReadjustRr13;
        private CheckBox chkRunningCashBalanceMethod;
        private CheckBox chkFinAccounting;
        private Button btnFinAccounting;
        private CheckBox chkAutoGeneratePurInvNo;
        private CheckBox chkCustomerPageInSale;
        private CheckBox chkMiniItemsMgmnt;
        private CheckBox chkGasAgency;
        /// <summary>
        /// chkBarcode, chkFinAccount, chkTaxReport and chkPurchaseEstimate are not read from
        /// registrytable. Each is ticked when MENUBAR holds a matching form name, and the load
        /// handler writes "1" to its Tag as the marker.
        /// </summary>
        private CheckBox chkBarcode;
        private CheckBox chkFinAccount;
        private CheckBox chkTaxReport;
        /// <summary>
        /// During load, its Tag records whether chkShowBatchOnly was ticked, as "1" or "0".
        /// </summary>
        private TableLayoutPanel tabMain;
        private TableLayoutPanel tableLayoutPanel2;
        private CheckBox chkPurchaseEstimate;
        private CheckBox chkBatchMaster;
        private CheckBox chkExchangePartNo2Code;
        private CheckBox chkCustImageInMainPage;
        private CheckBox chkPrintVegToken;
        private CheckBox chkEditQtyRateOnRow;
        private CheckBox chkRetailSalesDealer;
        private TableLayoutPanel tableLayoutPanel1;
        private CheckBox chkCessVisible;
        private CheckBox chkSvcVehicleMgmnt;
        private CheckBox chkXtraName2Visible;
        private CheckBox chkShowVATreport;
        private CheckBox chkBarXtraPage;
        private CheckBox chkPrintGatePass;
        private LinkLabel lnkConvertBatch;
        private TableLayoutPanel tableLayoutPanel3;
        private CheckBox chkPrintItemWise;
        private ToolTip toolTip1;
        /// <summary>
        /// During load, its Tag carries the weighingEnabled value with ";0" appended. The part
        /// before the first ';' sets this box and the part after it sets chkWeighingEnabled2.
        /// </summary>
        private CheckBox chkWeighingEnabled;
        private TableLayoutPanel tableLayoutPanel4;
        private CheckBox chkSaleSaveSeperate;
        private TableLayoutPanel tableLayoutPanel5;
        private CheckBox chkRestaurant;
        private TableLayoutPanel tableLayoutPanel6;
        private TableLayoutPanel tableLayoutPanel7;
        private CheckBox chkShowPassportDetails;
        private CheckBox chkHrFull;
        private CheckBox chkWcompanyMust4Salary;
        private CheckBox chkLaundary;
        private CheckBox chkLottery;
        private TableLayoutPanel tableLayoutPanel8;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox chkSaleEditPrint;
        private CheckBox chkShowBatchOnly;
        private CheckBox chkYearEndMsg;
        private CheckBox chkTypeNetRateInWcolumn;
        private CheckBox chkSvcTaxReportPage;
        private CheckBox chkEnableSaleReportCs;
        private CheckBox chkAuctionSale;
        private Button btnTranRemoveALL;
        private TableLayoutPanel tableLayoutPanel9;
        private CheckBox chkCloseOpenPages;
        private Button btnRemoveToDate;
        private Label label2;
        /// <summary>
        /// Shown as dd-MM-yyyy and preset at load to the day before CModule.beginFinYear.
        /// </summary>
        private DateTimePicker dtpDate;
        private CheckBox chkKeepAcBalance;
        private Label label3;
        private TableLayoutPanel tabMain2;
        private Label label4;
        private CheckBox chkWeighingEnabled2;
        private TableLayoutPanel tableLayoutPanel10;
        private CheckBox chkJewelley;

        /// <summary>
        /// The controls exist only once InitializeComponent has run, which the load handler depends
        /// on. DoubleBuffered, together with the composited window style below, cuts flicker while
        /// the many check boxes repaint.
        /// </summary>
        public SalesOptionsHidden()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Adds an extended style to the window created for this form, so Windows paints the form
        /// and all of its child controls together in one off-screen pass, from bottom to top.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleparams = base.CreateParams;
                handleparams.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return handleparams;
            }
        }

        /// <summary>
        /// Runs once as the form opens. Each stage has its own try block. If the registry reads
        /// fail, the rest of those reads are skipped, but the app-setting and image step, the date
        /// picker and the hiding of the progress bar still run.
        /// </summary>
        void SalesOptions_Load(object sender, EventArgs e)
        {
           Form mainForm; StatusStrip statusStrip;
            try
            {
                // Application.OpenForms is indexed by form Name. Any failure is swallowed and
                // mainPgbar keeps its previous value: no open form named MainForm, no control
                // named statusStrip, fewer than four strip items, or item 3 not being a progress
                // bar.
                mainForm = Application.OpenForms["MainForm"];
                statusStrip = (StatusStrip)mainForm.Controls["statusStrip"]; mainPgbar = (ToolStripProgressBar)statusStrip.Items[3];
            }
            catch (Exception) { }
            
            // The bar is scaled to 200 and set to 100 here. It moves to 50 once the first reader
            // opens and to 150 once the second does, and is hidden at the end of the handler.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 100;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            // CommandTimeout is in seconds, so each query on cmdT may run for up to 1200 s, which
            // is 20 minutes, before SqlClient stops it.
            cmdT.CommandTimeout = 1200;
            string sqlCommand = "";
            
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;

            try
            {
                // Fetches only the rows whose fentry appears in this list, and a name repeated in
                // the IN list does not repeat rows. The loop reads column 0 as the setting name
                // and column 1 as its value, so select * depends on registrytable keeping that
                // column order.
                sqlCommand = "select * from registrytable where fentry in('mfgUnit'," +
                    "'gasAgency','svcMgmnt','simpleItemsMgmnt','runningCashBalanceMethod','laundary','svcVehicleMgmnt'," +
                    "'paymentOnApprovalOnly'," +
                    "'twoRestimates','twoRsales','estimate2Bill','labSalaryDwm','supplierFull','autoGeneratePurInvNo'," +
                    "'showExtraLicNo','customerPageInSale','showWorkSiteInSale','xtraName2Visible','showCarrierInSale','exchangePartNo2Code',"+
                    "'weighingEnabled','showRegnInConsultation','estimatePermission2Admin','showElecode','showPstation',"+
                    "'freeInSaleEnabled','empQuitRequestOnAproval','svcTaxReportPage','empQuitRequestOnAproval'," +
                    "'showInArabic','printVegToken','customerFull','payRollOnly','showPatientDetails'," +
                    "'howPatientDetails','enableSaleReportCs','showPatientDetails'," +
                    "'editQtyRateOnRow','categoryChangeAfterTrans','hospital',"+
                    "'cessVisible','howPieceInKg','showPieceInKg'," +
                    "'yearEndMsg','xtraProdNoEnabled','showWarrantyDetails'," +
                    "'vehicleNoInSales','noStartIsBarcodeInNameSearch'," +
                    "'updateMrpInSp','updateRateInSp','typeNetRateInWcolumn'," +
                    "'updateSaleRateFromPurPage','custmerMember'," +
                    "'retailSalesDealer','wholeSalesDealer','auditorium'," +
                    "'showSalesPages','emailServiceEnabled','smsServiceEnabled',"+
                    "'sendCustomerEmail','sendDealerEmail'," +
                    "'opticalShop','quotaSalesAndDesignation'," +
                    "'taxesFirm','bundleSales','lottery','auctionSale'," +
                    "'showVATreport','barXtraPage','printGatePass',"+
                    "'summaryPrinting','showCCcodeInInventoryPages'," +
                    "'showCustomerListOnLetter','medicalStore','closeOpenPages','jewellery','setLessFromMRP','showBatchOnly','saleSaveSeperate'"+
                    ",'printItemWise','restaurent','hrFull','showPassportDetails','wcompanyMust4Salary')";
                cmdT.CommandText = sqlCommand;
                SqlDataReader dr;
                dr = cmdT.ExecuteReader();mainPgbar.Value = 50;
                // Each row is compared against the names below, and only the first equal branch
                // runs. If one name comes back in several rows, the last row read sets the box. A
                // name with no row leaves its box in its designer state.
                while (dr.Read())
                {
                    // String.Equals is ordinal and case-sensitive. A value of "1" ticks the box,
                    // and anything else clears it, including " 1", "true" or a database NULL,
                    // whose ToString is empty. An fentry that differs from these names only in
                    // letter case matches no branch.
                    if (dr[0].ToString().Equals("medicalStore"))
                    {
                        chkMedicalStore.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("mfgUnit"))
                    {
                        chkMfgUnit.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("saleSaveSeperate"))
                    {
                        // On strings, the == comparison used in a few branches gives the same
                        // result as Equals.
                        chkSaleSaveSeperate.Checked = dr[1].ToString() == "1" ? true : false;
                    }
                    else if (dr[0].ToString().Equals("gasAgency"))
                    {
                        chkGasAgency.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("svcMgmnt"))
                    {
                        chkSvcMgmnt.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("svcTaxReportPage"))
                    {
                        chkSvcTaxReportPage.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("lottery"))
                    {
                        chkLottery.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("yearEndMsg"))
                    {
                        chkYearEndMsg.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("enableSaleReportCs"))
                    {
                        chkEnableSaleReportCs.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("typeNetRateInWcolumn"))
                    {
                        chkTypeNetRateInWcolumn.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("auctionSale"))
                    {
                        chkAuctionSale.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("jewellery"))
                    {
                        // The registry name jewellery drives chkJewelley.
                        chkJewelley.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("simpleItemsMgmnt"))
                    {
                        // The registry name simpleItemsMgmnt drives chkMiniItemsMgmnt.
                        chkMiniItemsMgmnt.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("runningCashBalanceMethod"))
                    {
                        chkRunningCashBalanceMethod.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("svcVehicleMgmnt"))
                    {
                        chkSvcVehicleMgmnt.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("paymentOnApprovalOnly"))
                    {
                        chkPaymentOnApprovalOnly.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("twoRestimates"))
                    {
                        chkTwoRestimates.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("twoRsales"))
                    {
                        chkTwoRsales.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("estimate2Bill"))
                    {
                        chkEstimate2Bill.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("labSalaryDwm"))
                    {
                        // Unlike the other settings, labSalaryDwm ticks its box only for the value
                        // "M". The value "1", or any other value, clears it.
                        chkLabSalaryDwm.Checked = dr[1].ToString() == "M" ? true : false;
                    }
                    else if (dr[0].ToString().Equals("supplierFull"))
                    {
                        chkSupplierFull.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("autoGeneratePurInvNo"))
                    {
                        chkAutoGeneratePurInvNo.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("showExtraLicNo"))
                    {
                        chkShowExtraLicNo.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("customerPageInSale"))
                    {
                        chkCustomerPageInSale.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("showWorkSiteInSale"))
                    {
                        chkShowWorkSiteInSale.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("xtraName2Visible"))
                    {
                        chkXtraName2Visible.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("showCarrierInSale"))
                    {
                        chkShowCarrierInSale.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("exchangePartNo2Code"))
                    {
                        chkExchangePartNo2Code.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("barXtraPage"))
                    {
                        chkBarXtraPage.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("showPassportDetails"))
                    {
                        chkShowPassportDetails.Checked = dr[1].ToString() == "1" ? true : false;
                    }
                    else if (dr[0].ToString().Equals("hrFull"))
                    {
                        chkHrFull.Checked = dr[1].ToString() == "1" ? true : false;
                    }
                    else if (dr[0].ToString().Equals("printGatePass"))
                    {
                        chkPrintGatePass.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("printItemWise"))
                    {
                        chkPrintItemWise.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("weighingEnabled"))
                    {
                        // weighingEnabled is not applied here. The value plus ";0" is parked in
                        // the Tag and split after the reader closes. For example, value "1" gives
                        // Tag "1;0", which ticks chkWeighingEnabled and clears
                        // chkWeighingEnabled2; value "1;1" gives "1;1;0" and ticks both.
                        chkWeighingEnabled.Tag = dr[1].ToString() + ";0";
                    }
                    else if (dr[0].ToString().Equals("wcompanyMust4Salary"))
                    {
                        chkWcompanyMust4Salary.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("laundary"))
                    {
                        chkLaundary.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("closeOpenPages"))
                    {
                        chkCloseOpenPages.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("showRegnInConsultation"))
                    {
                        chkShowRegnInConsultation.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("estimatePermission2Admin"))
                    {
                        chkEstimatePermission2Admin.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("showElecode"))
                    {
                        chkShowElecode.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("showPstation"))
                    {
                        chkShowPstation.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("freeInSaleEnabled"))
                    {
                        chkFreeInSaleEnabled.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("empQuitRequestOnAproval"))
                    {
                        chkEmpQuitRequestOnAproval.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("showInArabic"))
                    {
                        chkShowInArabic.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("printVegToken"))
                    {
                        chkPrintVegToken.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("customerFull"))
                    {
                        chkCustomerFull.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("payRollOnly"))
                    {
                        chkPayRollOnly.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("showVATreport"))
                    {
                        chkShowVATreport.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("showPatientDetails"))
                    {
                        chkShowPatientDetails.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("editQtyRateOnRow"))
                    {
                        chkEditQtyRateOnRow.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("categoryChangeAfterTrans"))
                    {
                        chkCategoryChangeAfterTrans.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("hospital"))
                    {
                        chkHospital.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("cessVisible"))
                    {
                        chkCessVisible.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("showPieceInKg"))
                    {
                        chkShowPieceInKg.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("xtraProdNoEnabled"))
                    {
                        chkXtraProdNoEnabled.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("showWarrantyDetails"))
                    {
                        chkShowWarrantyDetails.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("vehicleNoInSales"))
                    {
                        chkVehicleNoInSales.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("noStartIsBarcodeInNameSearch"))
                    {
                        chkNoStartIsBarcodeInNameSearch.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("updateMrpInSp"))
                    {
                        chkUpdateMrpInSp.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("updateRateInSp"))
                    {
                        chkUpdateRateInSp.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("updateSaleRateFromPurPage"))
                    {
                        chkUpdateSaleRateFromPurPage.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("custmerMember"))
                    {
                        chkCustmerMember.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("retailSalesDealer"))
                    {
                        chkRetailSalesDealer.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("wholeSalesDealer"))
                    {
                        // The raw value is parked in the Tag here and turned into Checked after
                        // the loop.
                        chkWholeSalesDealer.Tag = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("auditorium"))
                    {
                        chkAuditorium.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("showSalesPages"))
                    {
                        chkShowSalesPages.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("emailServiceEnabled"))
                    {
                        chkEmailServiceEnabled.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("smsServiceEnabled"))
                    {
                        chkSmsServiceEnabled.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("sendCustomerEmail"))
                    {
                        chkSendCustomerEmail.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("sendDealerEmail"))
                    {
                        chkSendDealerEmail.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("opticalShop"))
                    {
                        chkOpticalShop.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("quotaSalesAndDesignation"))
                    {
                        chkQuotaSalesAndDesignation.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("taxesFirm"))
                    {
                        chkTaxesFirm.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("bundleSales"))
                    {
                        chkBundleSales.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("summaryPrinting"))
                    {
                        chkSummaryPrinting.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("showCCcodeInInventoryPages"))
                    {
                        chkShowCCcodeInInventoryPages.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("showCustomerListOnLetter"))
                    {
                        chkShowCustomerListOnLetter.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("setLessFromMRP"))
                    {
                        chkSetLessFromMRP.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("showBatchOnly"))
                    {
                        chkShowBatchOnly.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                    else if (dr[0].ToString().Equals("restaurent"))
                    {
                        // The registry name restaurent drives chkRestaurant.
                        chkRestaurant.Checked = dr[1].ToString().Equals("1") ? true : false;
                    }
                }
                // A connection serves one open data reader at a time unless multiple active result
                // sets are enabled. The reader must therefore be closed before cmdT runs the
                // MENUBAR query.
                dr.Close();
                // These steps must come after the loop because they read Tags the loop fills in.
                // If a name had no row, its Tag is whatever the designer set. A null Tag makes
                // ToString throw, and the catch below then also skips the MENUBAR query.
                chkWholeSalesDealer.Checked = chkWholeSalesDealer.Tag.ToString().Equals("1") ? true : false;
                // Stores the loaded showBatchOnly state on the layout panel's Tag, so it outlasts
                // any later change to the check box.
                tabMain.Tag = chkShowBatchOnly.Checked ? "1" : "0";
                // Reading index 1 relies on the ";0" suffix added in the loop, which guarantees at
                // least two parts when the weighingEnabled row was read. A designer Tag with no
                // ';' would throw IndexOutOfRangeException here, and the catch would take over.
                string[] sTags = chkWeighingEnabled.Tag.ToString().Split(';');
                chkWeighingEnabled.Checked = sTags[0].Equals("1") ? true : false;
                chkWeighingEnabled2.Checked = sTags[1].Equals("1") ? true : false;

                // Each UNION branch returns a fixed two-letter code, aliased as fentry, when some
                // MENUBAR formname contains the given text, since LIKE has % on both sides. UNION
                // drops duplicate rows, so each code appears at most once even when several menu
                // entries match.
                sqlCommand = "SELECT 'bm' 'fentry' FROM MENUBAR where formname  like '%BarcodeManagement%' " +
                "UNION SELECT 'fa' 'fentry' FROM MENUBAR where formname  like '%CashBookReport%' " +
                "UNION SELECT 'pe' 'fentry' FROM MENUBAR where formname  like '%purchaseEstimate%' " +
                "UNION SELECT 'tx' 'fentry' FROM MENUBAR where formname  like '%VatSalesReport%'";
                cmdT.CommandText = sqlCommand;

                // Reusing cmdT with new text works only because the first reader was closed above.
                dr = cmdT.ExecuteReader();mainPgbar.Value = 150;
                while (dr.Read())
                {
                    if (dr[0] != System.DBNull.Value)
                    {
                        if (dr[0].ToString().Equals("bm"))
                        {
                            chkBarcode.Tag = "1";
                        }
                        else if (dr[0].ToString().Equals("fa"))
                        {
                            chkFinAccount.Tag = "1";
                        }
                        else if (dr[0].ToString().Equals("tx"))
                        {
                            chkTaxReport.Tag = "1";
                        }
                        else if (dr[0].ToString().Equals("pe"))
                        {
                            chkPurchaseEstimate.Tag = "1";
                        }
                    }
                }
                dr.Close();
                // Only "1" is ever written to these four Tags. If a code did not come back, the
                // Tag keeps its designer value, and the box is ticked only if that value is "1". A
                // null Tag throws, which skips the remaining assignments.
                chkBarcode.Checked = chkBarcode.Tag.ToString().Equals("1") ? true : false;
                chkFinAccount.Checked = chkFinAccount.Tag.ToString().Equals("1") ? true : false;
                chkTaxReport.Checked = chkTaxReport.Tag.ToString().Equals("1") ? true : false;
                chkPurchaseEstimate.Checked = chkPurchaseEstimate.Tag.ToString().Equals("1") ? true : false;
            }
            catch (Exception)
            {
            }
            // Runs even if the database reads failed.
            try
            {
                // AppSettings returns null for a missing key, so a missing cashBookReportTo makes
                // Equals throw. The catch then also skips the background image, because both share
                // this try block.
                string imgload = ConfigurationManager.AppSettings["cashBookReportTo"];
                // Only the exact value "Y" ticks chkCustImageInMainPage. Values such as "y" or
                // "Yes" clear it.
                chkCustImageInMainPage.Checked = imgload.Equals("Y") ? true : false;
                // The image file is picked by DbModule.rensalin and loaded from the Images folder
                // under the startup path. If the file is missing or unreadable, FromFile throws,
                // the catch ignores it, and the form keeps its designer background.
                BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (!DbModule.rensalin ? "veltenex2.jpg": "frntlogo3.jpg") );
            }
            catch (Exception) { }
            // In the custom format, dd is the day, MM the month and yyyy the four-digit year. A
            // lowercase mm would mean minutes.
            dtpDate.Format = DateTimePickerFormat.Custom;
            dtpDate.CustomFormat = "dd-MM-yyyy";
            // The picker starts on the day before CModule.beginFinYear. When beginFinYear falls on
            // the first of a month, this is the last day of the month before.
            dtpDate.Value = CModule.beginFinYear.AddDays(-1);
            // This line sits outside the try blocks, so the bar is hidden whether or not the reads
            // above succeeded.
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Frees this form's display slot, then closes the form. The form's Tag is expected to hold
        /// text, a ';' and then an integer. The first entry in CModule.displayorder equal to that
        /// integer is set to 0. For example, Tag "a;3" with displayorder {1, 3, 5} leaves {1, 0,
        /// 5}.
        /// </summary>
        void cmdClose_Click(object sender, EventArgs e)
        {
            try
            {
                // A Tag with no ';' splits into one part, so the loop condition fails at once and
                // nothing changes. A null Tag throws here and goes to the message box.
                string[] myStringArray = Tag.ToString().Split(';');
                // Any parts after the second are ignored. The break stops at the first match, so
                // if the value appears more than once, later copies are kept.
                for (int i = 0; i < CModule.displayorder.Length && myStringArray.Length > 1; i++)
                {
                    // int.Parse runs on every pass. If the second part is not an integer, the
                    // first pass throws FormatException, which is shown in the message box before
                    // any entry changes.
                    if (CModule.displayorder[i] == int.Parse(myStringArray[1]))
                    {
                        CModule.displayorder[i] = 0; break;
                    }
                }
            }
            catch (Exception exp)
            {
                // Errors are shown to the user but do not stop the form from closing.
                MessageBox.Show(exp.Message.ToString());
            }
            // Close runs whether or not the slot was freed.
            Close();
        }
    }
}
