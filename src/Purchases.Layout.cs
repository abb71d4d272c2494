/*
 * Creates the purchase form's controls, tooltips and print objects, wires their event handlers,
 * and places controls into the bottom table before handing off to the Part methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data.OleDb;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Management;
using System.Xml.Serialization;

using ADODB;


namespace Welsaren
{
    public partial class Purchases : Form
    {
        /// <summary>
        /// Layout is suspended on containers and grids first so that the many property changes
        /// don't each force a relayout; setup then continues in InitializeComponentPart2 through
        /// InitializeComponentPart8, in that order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.lblGrandTotal = new System.Windows.Forms.Label();
            this.txtMrp = new System.Windows.Forms.TextBox();
            this.txtMwp = new System.Windows.Forms.TextBox();
            this.txtFr = new System.Windows.Forms.TextBox();
            this.txtPurchaseFile = new System.Windows.Forms.TextBox();
            this.txtBn = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.optCode = new System.Windows.Forms.RadioButton();
            this.btnSupplier = new System.Windows.Forms.Button();
            this.optNameM = new System.Windows.Forms.RadioButton();
            this.optNameS = new System.Windows.Forms.RadioButton();
            this.optPartNo = new System.Windows.Forms.RadioButton();
            this.btnNewItem = new System.Windows.Forms.Button();
            this.txtAcName92 = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.lblGrandTotal6 = new System.Windows.Forms.Label();
            this.button12 = new System.Windows.Forms.Button();
            this.btnAdd6 = new System.Windows.Forms.Button();
            this.txtQy6 = new System.Windows.Forms.TextBox();
            this.txtDc = new System.Windows.Forms.TextBox();
            this.txtDrP = new System.Windows.Forms.TextBox();
            this.txtDr = new System.Windows.Forms.TextBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblHover = new System.Windows.Forms.Label();
            this.tabBottom = new System.Windows.Forms.TableLayoutPanel();
            this.lblReceived = new System.Windows.Forms.Label();
            this.lblPaid = new System.Windows.Forms.Label();
            this.txtPaid = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.cmbEmpNo = new System.Windows.Forms.ComboBox();
            this.lblTcs = new System.Windows.Forms.Label();
            this.txtAst = new System.Windows.Forms.TextBox();
            this.lblAst = new System.Windows.Forms.Label();
            this.txtTaxRs = new System.Windows.Forms.TextBox();
            this.lblTaxRs = new System.Windows.Forms.Label();
            this.lblLessRs = new System.Windows.Forms.Label();
            this.txtLessRs = new System.Windows.Forms.TextBox();
            this.lblGrandTotal0 = new System.Windows.Forms.Label();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.lblOsBalance = new System.Windows.Forms.Label();
            this.lblCredit = new System.Windows.Forms.Label();
            this.lblDays = new System.Windows.Forms.Label();
            this.txtCreditDays = new System.Windows.Forms.TextBox();
            this.lblStock = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.txtTcs = new System.Windows.Forms.TextBox();
            this.txtRounded = new System.Windows.Forms.TextBox();
            this.txtExp2LocaL = new System.Windows.Forms.TextBox();
            this.lblExp2LocaL = new System.Windows.Forms.Label();
            this.txtExp2Party = new System.Windows.Forms.TextBox();
            this.lblExp2Party = new System.Windows.Forms.Label();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.btnExcel = new System.Windows.Forms.Button();
            this.lnkPaymentApvl = new System.Windows.Forms.LinkLabel();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.tabMiddle = new System.Windows.Forms.TableLayoutPanel();
            this.lblSl = new System.Windows.Forms.Label();
            this.txtCy = new System.Windows.Forms.TextBox();
            this.txtCc = new System.Windows.Forms.TextBox();
            this.lblCy = new System.Windows.Forms.Label();
            this.lblCc = new System.Windows.Forms.Label();
            this.lblIc = new System.Windows.Forms.Label();
            this.txtDm = new System.Windows.Forms.TextBox();
            this.txtAm = new System.Windows.Forms.TextBox();
            this.lblFr = new System.Windows.Forms.Label();
            this.txtUt = new System.Windows.Forms.TextBox();
            this.txtEy = new System.Windows.Forms.TextBox();
            this.lblPk = new System.Windows.Forms.Label();
            this.lblMfg = new System.Windows.Forms.Label();
            this.lblQy = new System.Windows.Forms.Label();
            this.lblRt = new System.Windows.Forms.Label();
            this.lblBh = new System.Windows.Forms.Label();
            this.txtPk = new System.Windows.Forms.TextBox();
            this.lblEy = new System.Windows.Forms.Label();
            this.lblDrP = new System.Windows.Forms.Label();
            this.lblDm = new System.Windows.Forms.Label();
            this.txtQy = new System.Windows.Forms.TextBox();
            this.lblMwp = new System.Windows.Forms.Label();
            this.txtSl = new System.Windows.Forms.TextBox();
            this.txtIc = new System.Windows.Forms.TextBox();
            this.lblAm = new System.Windows.Forms.Label();
            this.txtMfg = new System.Windows.Forms.TextBox();
            this.txtRt = new System.Windows.Forms.TextBox();
            this.txtBh = new System.Windows.Forms.TextBox();
            this.lblUt = new System.Windows.Forms.Label();
            this.lblIt = new System.Windows.Forms.Label();
            this.txtIt = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lvwMfg = new System.Windows.Forms.ListView();
            this.lvwBatchNos = new System.Windows.Forms.ListView();
            this.lvwDetails = new System.Windows.Forms.ListView();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.panel8 = new System.Windows.Forms.Panel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.chkZeroStock = new System.Windows.Forms.CheckBox();
            this.chkExpired = new System.Windows.Forms.CheckBox();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.lblCyl = new System.Windows.Forms.Label();
            this.txtCyl = new System.Windows.Forms.TextBox();
            this.cmdPlus = new System.Windows.Forms.Button();
            this.lblDc = new System.Windows.Forms.Label();
            this.lblDr = new System.Windows.Forms.Label();
            this.txtDrW = new System.Windows.Forms.TextBox();
            this.lblDrW = new System.Windows.Forms.Label();
            this.lblTx = new System.Windows.Forms.Label();
            this.txtTx = new System.Windows.Forms.TextBox();
            this.lblDmr = new System.Windows.Forms.Label();
            this.lblDmw = new System.Windows.Forms.Label();
            this.txtDmr = new System.Windows.Forms.TextBox();
            this.txtDmw = new System.Windows.Forms.TextBox();
            this.txtRr2 = new System.Windows.Forms.TextBox();
            this.lblRr2 = new System.Windows.Forms.Label();
            this.lblMrp = new System.Windows.Forms.Label();
            this.txtWr2 = new System.Windows.Forms.TextBox();
            this.lblWr2 = new System.Windows.Forms.Label();
            this.lblCs = new System.Windows.Forms.Label();
            this.txtCs = new System.Windows.Forms.TextBox();
            this.tabTop = new System.Windows.Forms.TableLayoutPanel();
            this.dtpDate = new DateTextPicker();
            this.lblInvoiceHelp = new System.Windows.Forms.Label();
            this.lblSupplier = new System.Windows.Forms.Label();
            this.cmbCustomer = new System.Windows.Forms.ComboBox();
            this.lblEntryNo = new System.Windows.Forms.Label();
            this.txtEntryNo = new System.Windows.Forms.TextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblReturnEntryNo = new System.Windows.Forms.Label();
            this.chkAutoCalculateTax = new System.Windows.Forms.CheckBox();
            this.txtGstRate = new System.Windows.Forms.TextBox();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.cmbInterState = new System.Windows.Forms.ComboBox();
            this.txtOrderNo = new System.Windows.Forms.TextBox();
            this.lblOrderNo = new System.Windows.Forms.Label();
            this.btnOrderNo = new System.Windows.Forms.Button();
            this.label71 = new System.Windows.Forms.Label();
            this.txtCustNo = new System.Windows.Forms.TextBox();
            this.btnCustNo = new System.Windows.Forms.Button();
            this.chkAuto = new System.Windows.Forms.CheckBox();
            this.btnEntryNo2 = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabMain5 = new System.Windows.Forms.TableLayoutPanel();
            this.tabMain9 = new System.Windows.Forms.TableLayoutPanel();
            this.g9 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.btnEdit9 = new System.Windows.Forms.Button();
            this.btnClear9 = new System.Windows.Forms.Button();
            this.btnRemove9 = new System.Windows.Forms.Button();
            this.btnToExcel9 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAdd9 = new System.Windows.Forms.Button();
            this.btnAddPlus9 = new System.Windows.Forms.Button();
            this.label173 = new System.Windows.Forms.Label();
            this.txtEntryNo92 = new System.Windows.Forms.TextBox();
            this.g92 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel22 = new System.Windows.Forms.TableLayoutPanel();
            this.dtpDate9 = new DateTextPicker();
            this.label109 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.btnX9 = new System.Windows.Forms.Button();
            this.label114 = new System.Windows.Forms.Label();
            this.label116 = new System.Windows.Forms.Label();
            this.label122 = new System.Windows.Forms.Label();
            this.txtAcNo9 = new System.Windows.Forms.TextBox();
            this.txtAcName9 = new System.Windows.Forms.TextBox();
            this.txtAmount9 = new System.Windows.Forms.TextBox();
            this.txtEntryNo9 = new System.Windows.Forms.TextBox();
            this.label124 = new System.Windows.Forms.Label();
            this.label125 = new System.Windows.Forms.Label();
            this.txtAcNo92 = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.txtCurrency9 = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.txtSl9 = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.txtTaxRs9 = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.txtExgRate5 = new System.Windows.Forms.TextBox();
            this.txtCurrency5 = new System.Windows.Forms.TextBox();
            this.btnX5 = new System.Windows.Forms.Button();
            this.txtAbvr5 = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOk5 = new System.Windows.Forms.Button();
            this.btnEdit5 = new System.Windows.Forms.Button();
            this.btnRemove5 = new System.Windows.Forms.Button();
            this.btnClear5 = new System.Windows.Forms.Button();
            this.lblParticulars5 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.lblSlNo5 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.g5 = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblEntryNo2 = new System.Windows.Forms.Label();
            this.btnPdfPrintR = new System.Windows.Forms.Button();
            this.btnDosPrintR = new System.Windows.Forms.Button();
            this.chkAuto2 = new System.Windows.Forms.CheckBox();
            this.btnRetSearch = new System.Windows.Forms.Button();
            this.dtpReturnDate = new DateTextPicker();
            this.txtRetEntryNo = new System.Windows.Forms.TextBox();
            this.btnRetEdit = new System.Windows.Forms.Button();
            this.btnReturnAdd = new System.Windows.Forms.Button();
            this.btnRetRemove = new System.Windows.Forms.Button();
            this.txtExpFrmParty = new System.Windows.Forms.TextBox();
            this.txtBankCharges2 = new System.Windows.Forms.TextBox();
            this.lblBuisnessBank = new System.Windows.Forms.Label();
            this.cmbBank = new System.Windows.Forms.ComboBox();
            this.lblXchange = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.txtCollection = new System.Windows.Forms.TextBox();
            this.txtEntryNo2 = new System.Windows.Forms.TextBox();
            this.txtGraceDays = new System.Windows.Forms.TextBox();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.dtpDate3 = new DateTextPicker();
            this.txtCheque = new System.Windows.Forms.TextBox();
            this.cmbBranch = new System.Windows.Forms.ComboBox();
            this.lblParentEntryNo = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabMain6 = new System.Windows.Forms.TableLayoutPanel();
            this.label72 = new System.Windows.Forms.Label();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.txtPaid6 = new System.Windows.Forms.TextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.btnClear6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.label78 = new System.Windows.Forms.Label();
            this.txtLessRs6 = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.btnEdit6 = new System.Windows.Forms.Button();
            this.btnRemove6 = new System.Windows.Forms.Button();
            this.lblOsBalance6 = new System.Windows.Forms.Label();
            this.btnPrintW6 = new System.Windows.Forms.Button();
            this.label74 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.lblSave6 = new System.Windows.Forms.Label();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.label93 = new System.Windows.Forms.Label();
            this.txtRt6 = new System.Windows.Forms.TextBox();
            this.cmbIt6 = new System.Windows.Forms.ComboBox();
            this.label101 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.txtIc6 = new System.Windows.Forms.TextBox();
            this.label104 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.txtQy60 = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.g6 = new System.Windows.Forms.DataGridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.g62 = new System.Windows.Forms.DataGridView();
            this.txtAm6 = new System.Windows.Forms.TextBox();
            this.cmdPlus6 = new System.Windows.Forms.Button();
            this.label118 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.cmbCustomer62 = new System.Windows.Forms.ComboBox();
            this.txtCustNo62 = new System.Windows.Forms.TextBox();
            this.txtSl6 = new System.Windows.Forms.TextBox();
            this.txtQy6L = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.dtpDate6 = new DateTextPicker();
            this.label126 = new System.Windows.Forms.Label();
            this.cmbCustomer6 = new System.Windows.Forms.ComboBox();
            this.label127 = new System.Windows.Forms.Label();
            this.txtEntryNo6 = new System.Windows.Forms.TextBox();
            this.label128 = new System.Windows.Forms.Label();
            this.btnEntryNo6 = new System.Windows.Forms.Button();
            this.label132 = new System.Windows.Forms.Label();
            this.txtCustNo6 = new System.Windows.Forms.TextBox();
            this.chkAuto6 = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabMain4 = new System.Windows.Forms.TableLayoutPanel();
            this.g42 = new System.Windows.Forms.DataGridView();
            this.g41 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label17 = new System.Windows.Forms.Label();
            this.txtEntryNo23 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtEntryNo24 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.dtpFromDate2 = new DateTextPicker();
            this.label16 = new System.Windows.Forms.Label();
            this.dtpToDate2 = new DateTextPicker();
            this.btnPurchaseSearch = new System.Windows.Forms.Button();
            this.btnOk4 = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbCustomer2 = new System.Windows.Forms.ComboBox();
            this.btnExcel2 = new System.Windows.Forms.Button();
            this.lblTotal4 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabMain7 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.txtGrWeight = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label32 = new System.Windows.Forms.Label();
            this.txtProductNameOffset = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.txtCodeOffset = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtQtyOffset = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtRateOffset = new System.Windows.Forms.TextBox();
            this.txtAmtOffset = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtTaxOffset = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.chkShowFullScreen = new System.Windows.Forms.CheckBox();
            this.txtCroSlNo = new System.Windows.Forms.TextBox();
            this.txtCroCyCode = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.txtColumResolutionOffset2 = new System.Windows.Forms.TextBox();
            this.txtColumResolutionOffset = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.txtCroDpc = new System.Windows.Forms.TextBox();
            this.txtCroDrs = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.chkWinPreview6 = new System.Windows.Forms.CheckBox();
            this.optArabic6 = new System.Windows.Forms.CheckBox();
            this.button6 = new System.Windows.Forms.Button();
            this.label73 = new System.Windows.Forms.Label();
            this.txtPurchaseSize = new System.Windows.Forms.TextBox();
            this.label75 = new System.Windows.Forms.Label();
            this.txtPaperWidthwA4 = new System.Windows.Forms.TextBox();
            this.txtNtWeight = new System.Windows.Forms.TextBox();
            this.txtStWeight = new System.Windows.Forms.TextBox();
            this.txtGmRate = new System.Windows.Forms.TextBox();
            this.txtVaRs = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label25 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.lblMwp3 = new System.Windows.Forms.Label();
            this.lblDmw3 = new System.Windows.Forms.Label();
            this.lblItemName3 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.lblRtw3 = new System.Windows.Forms.Label();
            this.lblTx3 = new System.Windows.Forms.Label();
            this.lblTxW3 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.lblAmW3 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.lblUpdaleHelp = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.lblMrp3 = new System.Windows.Forms.Label();
            this.lblDmr3 = new System.Windows.Forms.Label();
            this.lblRtr3 = new System.Windows.Forms.Label();
            this.lblTxR3 = new System.Windows.Forms.Label();
            this.lblAmR3 = new System.Windows.Forms.Label();
            this.gpbControlPanel2 = new System.Windows.Forms.GroupBox();
            this.btnShowList = new System.Windows.Forms.Button();
            this.lblHelp2 = new System.Windows.Forms.Label();
            this.lblDetails = new System.Windows.Forms.Label();
            this.chkDesignRemove = new System.Windows.Forms.CheckBox();
            this.btnClose2 = new System.Windows.Forms.Button();
            this.btnDesign = new System.Windows.Forms.Button();
            this.btnDesignSubmit = new System.Windows.Forms.Button();
            this.lblError7 = new System.Windows.Forms.Label();
            this.lblLogOn = new System.Windows.Forms.Label();
            this.lblHelp = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabMain2 = new System.Windows.Forms.TableLayoutPanel();
            this.tabOriginalBill = new System.Windows.Forms.TableLayoutPanel();
            this.lblAcName3 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.lblGrand = new System.Windows.Forms.Label();
            this.lblExp1 = new System.Windows.Forms.Label();
            this.lblInvNo = new System.Windows.Forms.Label();
            this.lblAcName4 = new System.Windows.Forms.Label();
            this.lblExp2 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblCd = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.lblNet = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.lblReceived2 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.lblBal = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.lblModifiedBy = new System.Windows.Forms.Label();
            this.tabAcSettings = new System.Windows.Forms.TableLayoutPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lblReload2 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.lblAcName = new System.Windows.Forms.Label();
            this.lblAcName2 = new System.Windows.Forms.Label();
            this.linkLabel8 = new System.Windows.Forms.LinkLabel();
            this.label29 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.linkLabel7 = new System.Windows.Forms.LinkLabel();
            this.linkLabel9 = new System.Windows.Forms.LinkLabel();
            this.label36 = new System.Windows.Forms.Label();
            this.lblReload1 = new System.Windows.Forms.Label();
            this.lblExpFrmParty = new System.Windows.Forms.Label();
            this.lblAcDescription1 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lblAcName03 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.tabOrphan = new System.Windows.Forms.TableLayoutPanel();
            this.cmbPayementMode = new System.Windows.Forms.ComboBox();
            this.btnRemove4 = new System.Windows.Forms.Button();
            this.g04 = new System.Windows.Forms.DataGridView();
            this.lblSL4 = new System.Windows.Forms.Label();
            this.lblEntryNo4 = new System.Windows.Forms.Label();
            this.lblEntryNo42 = new System.Windows.Forms.Label();
            this.lblHelp4 = new System.Windows.Forms.Label();
            this.lblOrphan = new System.Windows.Forms.Label();
            this.lblDetails4 = new System.Windows.Forms.Label();
            this.btnOrphanEntries = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPurchaseMrpInPunit = new System.Windows.Forms.LinkLabel();
            this.lblUpdateSaleRate = new System.Windows.Forms.LinkLabel();
            this.label48 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.lblUpdateSaleRate2 = new System.Windows.Forms.Label();
            this.lblPurchaseMrpInPunit2 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.lblChangeSalesRate3 = new System.Windows.Forms.Label();
            this.lblChangeSalesRate4 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.opnDesignFile = new System.Windows.Forms.OpenFileDialog();
            this.opnDesignFile2 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip3 = new System.Windows.Forms.ToolTip(this.components);
            this.winPurchaseBill = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.contextMenuStrip1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabBottom.SuspendLayout();
            this.tabMiddle.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            this.tabTop.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabMain5.SuspendLayout();
            this.tabMain9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g9)).BeginInit();
            this.tableLayoutPanel19.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g92)).BeginInit();
            this.tableLayoutPanel22.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g5)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabMain6.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g6)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g62)).BeginInit();
            this.tableLayoutPanel10.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabMain4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g41)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabMain7.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gpbControlPanel2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabMain2.SuspendLayout();
            this.tabOriginalBill.SuspendLayout();
            this.tabAcSettings.SuspendLayout();
            this.tabOrphan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g04)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(143, 26);
            this.contextMenuStrip1.Text = "INSERT ROW";
            this.toolTip1.SetToolTip(this.contextMenuStrip1, "Insert One New Row at this Position..");
            this.contextMenuStrip1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItem1.Text = "INSERT ROW";
            // 
            // lblGrandTotal
            // 
            this.lblGrandTotal.BackColor = System.Drawing.Color.Gray;
            this.lblGrandTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabBottom.SetColumnSpan(this.lblGrandTotal, 2);
            this.lblGrandTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGrandTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrandTotal.ForeColor = System.Drawing.Color.Yellow;
            this.lblGrandTotal.Location = new System.Drawing.Point(758, 20);
            this.lblGrandTotal.Margin = new System.Windows.Forms.Padding(0);
            this.lblGrandTotal.Name = "lblGrandTotal";
            this.tabBottom.SetRowSpan(this.lblGrandTotal, 2);
            this.lblGrandTotal.Size = new System.Drawing.Size(148, 48);
            this.lblGrandTotal.TabIndex = 198;
            this.lblGrandTotal.Tag = "0";
            this.lblGrandTotal.Text = "0.00";
            this.lblGrandTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblGrandTotal, "Total + Expense + Discount\r\n ");
            // 
            // txtMrp
            // 
            this.txtMrp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMrp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMrp.Location = new System.Drawing.Point(313, 19);
            this.txtMrp.Margin = new System.Windows.Forms.Padding(0);
            this.txtMrp.MaxLength = 9;
            this.txtMrp.Name = "txtMrp";
            this.txtMrp.Size = new System.Drawing.Size(31, 22);
            this.txtMrp.TabIndex = 191;
            this.txtMrp.Tag = "0";
            this.txtMrp.Text = "0.00";
            this.txtMrp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtMrp, "Auto Calculate Discount Amount Type Discount Rate under Dis[W%]");
            this.txtMrp.Leave += new System.EventHandler(this.txtMrp_Leave);
            this.txtMrp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMwp_KeyUp);
            this.txtMrp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMrp_KeyPress);
            this.txtMrp.Enter += new System.EventHandler(this.txtEy_Enter);
            // 
            // txtMwp
            // 
            this.txtMwp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMwp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMwp.Location = new System.Drawing.Point(281, 19);
            this.txtMwp.Margin = new System.Windows.Forms.Padding(0);
            this.txtMwp.MaxLength = 9;
            this.txtMwp.Name = "txtMwp";
            this.txtMwp.Size = new System.Drawing.Size(31, 22);
            this.txtMwp.TabIndex = 191;
            this.txtMwp.Text = "0.00";
            this.txtMwp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtMwp, "Auto Calculate Discount Amount Type Discount Rate under Dis[W%]");
            this.txtMwp.Leave += new System.EventHandler(this.txtMrp_Leave);
            this.txtMwp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMwp_KeyUp);
            this.txtMwp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMwp_KeyPress);
            this.txtMwp.Enter += new System.EventHandler(this.txtEy_Enter);
            // 
            // txtFr
            // 
            this.txtFr.BackColor = System.Drawing.Color.Honeydew;
            this.txtFr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFr.Location = new System.Drawing.Point(703, 19);
            this.txtFr.Margin = new System.Windows.Forms.Padding(0);
            this.txtFr.MaxLength = 4;
            this.txtFr.Name = "txtFr";
            this.txtFr.Size = new System.Drawing.Size(19, 22);
            this.txtFr.TabIndex = 187;
            this.txtFr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtFr, "Free");
            this.txtFr.Leave += new System.EventHandler(this.txtMwp_Leave);
            this.txtFr.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCs_KeyUp);
            this.txtFr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFr_KeyPress);
            this.txtFr.Enter += new System.EventHandler(this.txtQy_Enter);
            // 
            // txtPurchaseFile
            // 
            this.txtPurchaseFile.Enabled = false;
            this.txtPurchaseFile.Location = new System.Drawing.Point(229, 19);
            this.txtPurchaseFile.Name = "txtPurchaseFile";
            this.txtPurchaseFile.Size = new System.Drawing.Size(349, 24);
            this.txtPurchaseFile.TabIndex = 12925;
            this.toolTip1.SetToolTip(this.txtPurchaseFile, "MIN 5 Characters");
            // 
            // txtBn
            // 
            this.txtBn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBn.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBn.Location = new System.Drawing.Point(183, 206);
            this.txtBn.Margin = new System.Windows.Forms.Padding(0);
            this.txtBn.Name = "txtBn";
            this.txtBn.Size = new System.Drawing.Size(0, 21);
            this.txtBn.TabIndex = 22256;
            this.txtBn.Tag = "NA";
            this.txtBn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtBn, "[To Copy Repeating Inv Nos Down, Press +]");
            this.txtBn.Visible = false;
            this.txtBn.Leave += new System.EventHandler(this.txtBn_Leave);
            this.txtBn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIc_KeyUp);
            this.txtBn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBn_KeyPress);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btnAdd.Location = new System.Drawing.Point(2, 70);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(91, 32);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Tag = "0";
            this.btnAdd.Text = "&OK";
            this.toolTip1.SetToolTip(this.btnAdd, "[Press F1]");
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // optCode
            // 
            this.optCode.AutoSize = true;
            this.optCode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.optCode.Checked = true;
            this.optCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optCode.ForeColor = System.Drawing.Color.OrangeRed;
            this.optCode.Location = new System.Drawing.Point(349, 1);
            this.optCode.Name = "optCode";
            this.optCode.Size = new System.Drawing.Size(54, 17);
            this.optCode.TabIndex = 22245;
            this.optCode.TabStop = true;
            this.optCode.Text = "Code";
            this.toolTip1.SetToolTip(this.optCode, "[Code/Own Barcode/Ext Barcode]");
            this.optCode.UseVisualStyleBackColor = false;
            // 
            // btnSupplier
            // 
            this.btnSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSupplier.Location = new System.Drawing.Point(282, 20);
            this.btnSupplier.Margin = new System.Windows.Forms.Padding(0);
            this.btnSupplier.Name = "btnSupplier";
            this.btnSupplier.Size = new System.Drawing.Size(91, 30);
            this.btnSupplier.TabIndex = 204;
            this.btnSupplier.Tag = "0";
            this.btnSupplier.Text = "N/Supplier";
            this.toolTip1.SetToolTip(this.btnSupplier, "To Add [New Supplier], Click Here");
            this.btnSupplier.UseVisualStyleBackColor = true;
            this.btnSupplier.Click += new System.EventHandler(this.btnNewSupplier_Click);
            // 
            // optNameM
            // 
            this.optNameM.AutoSize = true;
            this.optNameM.BackColor = System.Drawing.Color.WhiteSmoke;
            this.optNameM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optNameM.ForeColor = System.Drawing.Color.ForestGreen;
            this.optNameM.Location = new System.Drawing.Point(517, 1);
            this.optNameM.Name = "optNameM";
            this.optNameM.Size = new System.Drawing.Size(131, 17);
            this.optNameM.TabIndex = 22249;
            this.optNameM.Text = "Name [Middle F11]";
            this.toolTip1.SetToolTip(this.optNameM, "Name Middle/Ext Barcode]");
            this.optNameM.UseVisualStyleBackColor = false;
            // 
            // optNameS
            // 
            this.optNameS.AutoSize = true;
            this.optNameS.BackColor = System.Drawing.Color.WhiteSmoke;
            this.optNameS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optNameS.ForeColor = System.Drawing.Color.Brown;
            this.optNameS.Location = new System.Drawing.Point(405, 1);
            this.optNameS.Name = "optNameS";
            this.optNameS.Size = new System.Drawing.Size(96, 17);
            this.optNameS.TabIndex = 22247;
            this.optNameS.Tag = "0";
            this.optNameS.Text = "Name [Start]";
            this.toolTip1.SetToolTip(this.optNameS, "[Name Start/Ext Barcode]");
            this.optNameS.UseVisualStyleBackColor = false;
            // 
            // optPartNo
            // 
            this.optPartNo.AutoSize = true;
            this.optPartNo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.optPartNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optPartNo.ForeColor = System.Drawing.Color.DarkGreen;
            this.optPartNo.Location = new System.Drawing.Point(251, 2);
            this.optPartNo.Name = "optPartNo";
            this.optPartNo.Size = new System.Drawing.Size(68, 17);
            this.optPartNo.TabIndex = 22246;
            this.optPartNo.Text = "Part No";
            this.toolTip1.SetToolTip(this.optPartNo, "[Part No/Ext Barcode]");
            this.optPartNo.UseVisualStyleBackColor = false;
            // 
            // btnNewItem
            // 
            this.tabBottom.SetColumnSpan(this.btnNewItem, 2);
            this.btnNewItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNewItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNewItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnNewItem.Location = new System.Drawing.Point(95, 20);
            this.btnNewItem.Margin = new System.Windows.Forms.Padding(0);
            this.btnNewItem.Name = "btnNewItem";
            this.btnNewItem.Size = new System.Drawing.Size(138, 30);
            this.btnNewItem.TabIndex = 193;
            this.btnNewItem.Text = "&New Item <Click Here>";
            this.toolTip1.SetToolTip(this.btnNewItem, "[Clck Me, 1st Item Added in Products Page Automatically Shown]");
            this.btnNewItem.UseVisualStyleBackColor = true;
            this.btnNewItem.Click += new System.EventHandler(this.btnNewItem_Click);
            // 
            // txtAcName92
            // 
            this.txtAcName92.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAcName92.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAcName92.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAcName92.Location = new System.Drawing.Point(701, 32);
            this.txtAcName92.Margin = new System.Windows.Forms.Padding(1);
            this.txtAcName92.Name = "txtAcName92";
            this.txtAcName92.Size = new System.Drawing.Size(196, 20);
            this.txtAcName92.TabIndex = 2;
            this.toolTip1.SetToolTip(this.txtAcName92, "[To COPY Narration down, Press DOWN ARROW KEY]");
            this.txtAcName92.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAcName9_KeyDown);
            this.txtAcName92.Leave += new System.EventHandler(this.txtAcName9_Leave);
            this.txtAcName92.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAcName9_KeyUp);
            this.txtAcName92.Enter += new System.EventHandler(this.txtAcName9_Enter);
            // 
            // button4
            // 
            this.button4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.button4.Location = new System.Drawing.Point(468, 2);
            this.button4.Margin = new System.Windows.Forms.Padding(0);
            this.button4.Name = "button4";
            this.tableLayoutPanel8.SetRowSpan(this.button4, 2);
            this.button4.Size = new System.Drawing.Size(55, 67);
            this.button4.TabIndex = 193;
            this.button4.Text = "&New Item <Click Here>";
            this.toolTip1.SetToolTip(this.button4, "[Clck Me, 1st Item Added in Products Page Automatically Shown]");
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // lblGrandTotal6
            // 
            this.lblGrandTotal6.BackColor = System.Drawing.Color.Gray;
            this.lblGrandTotal6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanel8.SetColumnSpan(this.lblGrandTotal6, 2);
            this.lblGrandTotal6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGrandTotal6.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrandTotal6.ForeColor = System.Drawing.Color.Yellow;
            this.lblGrandTotal6.Location = new System.Drawing.Point(762, 30);
            this.lblGrandTotal6.Margin = new System.Windows.Forms.Padding(0);
            this.lblGrandTotal6.Name = "lblGrandTotal6";
            this.lblGrandTotal6.Size = new System.Drawing.Size(150, 39);
            this.lblGrandTotal6.TabIndex = 198;
            this.lblGrandTotal6.Tag = "0";
            this.lblGrandTotal6.Text = "0.00";
            this.lblGrandTotal6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblGrandTotal6, "Total + Expense + Discount\r\n ");
            // 
            // button12
            // 
            this.button12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button12.Location = new System.Drawing.Point(373, 30);
            this.button12.Margin = new System.Windows.Forms.Padding(0);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(93, 39);
            this.button12.TabIndex = 204;
            this.button12.Tag = "0";
            this.button12.Text = "N/Supplier";
            this.toolTip1.SetToolTip(this.button12, "To Add [New Supplier], Click Here");
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.btnNewSupplier_Click);
            // 
            // btnAdd6
            // 
            this.btnAdd6.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdd6.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.btnAdd6.Location = new System.Drawing.Point(2, 30);
            this.btnAdd6.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdd6.Name = "btnAdd6";
            this.btnAdd6.Size = new System.Drawing.Size(93, 39);
            this.btnAdd6.TabIndex = 7;
            this.btnAdd6.Tag = "0";
            this.btnAdd6.Text = "&OK";
            this.toolTip1.SetToolTip(this.btnAdd6, "[Press F1]");
            this.btnAdd6.UseVisualStyleBackColor = false;
            this.btnAdd6.Click += new System.EventHandler(this.btnOk6_Click);
            // 
            // txtQy6
            // 
            this.txtQy6.BackColor = System.Drawing.Color.Honeydew;
            this.txtQy6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtQy6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQy6.Location = new System.Drawing.Point(466, 22);
            this.txtQy6.Margin = new System.Windows.Forms.Padding(0);
            this.txtQy6.MaxLength = 4;
            this.txtQy6.Name = "txtQy6";
            this.txtQy6.ReadOnly = true;
            this.txtQy6.Size = new System.Drawing.Size(66, 22);
            this.txtQy6.TabIndex = 187;
            this.txtQy6.Text = "0.00";
            this.txtQy6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtQy6, "Free");
            // 
            // txtDc
            // 
            this.txtDc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDc.Location = new System.Drawing.Point(441, 19);
            this.txtDc.Margin = new System.Windows.Forms.Padding(0);
            this.txtDc.MaxLength = 9;
            this.txtDc.Name = "txtDc";
            this.txtDc.Size = new System.Drawing.Size(40, 22);
            this.txtDc.TabIndex = 9;
            this.txtDc.Text = "0.00";
            this.txtDc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip2.SetToolTip(this.txtDc, "Auto Calculate Discount Amount, Type Discount Rate under Dis[P%]");
            this.txtDc.Leave += new System.EventHandler(this.txtDc_Leave);
            this.txtDc.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDc_KeyUp);
            this.txtDc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDc_KeyPress);
            this.txtDc.Enter += new System.EventHandler(this.txtRt_Enter);
            // 
            // txtDrP
            // 
            this.txtDrP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDrP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDrP.Location = new System.Drawing.Point(409, 19);
            this.txtDrP.Margin = new System.Windows.Forms.Padding(0);
            this.txtDrP.MaxLength = 9;
            this.txtDrP.Name = "txtDrP";
            this.txtDrP.Size = new System.Drawing.Size(31, 22);
            this.txtDrP.TabIndex = 202;
            this.txtDrP.Tag = "0";
            this.txtDrP.Text = "0.00";
            this.txtDrP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip2.SetToolTip(this.txtDrP, "Auto Calculate Discount Amount, Type Discount Rate under Dis[P%]");
            this.txtDrP.Leave += new System.EventHandler(this.txtDrP_Leave);
            this.txtDrP.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtRr2_KeyUp);
            this.txtDrP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDrP_KeyPress);
            this.txtDrP.Enter += new System.EventHandler(this.txtDrP_Enter);
            // 
            // txtDr
            // 
            this.txtDr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDr.Location = new System.Drawing.Point(514, 19);
            this.txtDr.Margin = new System.Windows.Forms.Padding(0);
            this.txtDr.MaxLength = 9;
            this.txtDr.Name = "txtDr";
            this.txtDr.Size = new System.Drawing.Size(31, 22);
            this.txtDr.TabIndex = 9;
            this.txtDr.Text = "0.00";
            this.txtDr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip2.SetToolTip(this.txtDr, "Discount % allowed in R/Sales");
            this.txtDr.Leave += new System.EventHandler(this.txtMwp_Leave);
            this.txtDr.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDrW_KeyUp);
            this.txtDr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDr_KeyPress);
            this.txtDr.Enter += new System.EventHandler(this.txtQy_Enter);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage5);
            this.tabControl.Controls.Add(this.tabPage6);
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl.ItemSize = new System.Drawing.Size(91, 30);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(968, 618);
            this.tabControl.TabIndex = 3;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tabMain);
            this.tabPage1.Location = new System.Drawing.Point(4, 34);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(960, 580);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Main Page";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabMain
            // 
            this.tabMain.BackColor = System.Drawing.Color.Transparent;
            this.tabMain.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tabMain.ColumnCount = 1;
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain.Controls.Add(this.lblHover, 0, 2);
            this.tabMain.Controls.Add(this.tabBottom, 0, 3);
            this.tabMain.Controls.Add(this.tabMiddle, 0, 1);
            this.tabMain.Controls.Add(this.tabTop, 0, 0);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(3, 3);
            this.tabMain.Margin = new System.Windows.Forms.Padding(1);
            this.tabMain.Name = "tabMain";
            this.tabMain.RowCount = 4;
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 62F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.tabMain.Size = new System.Drawing.Size(954, 574);
            this.tabMain.TabIndex = 22236;
            // 
            // lblHover
            // 
            this.lblHover.BackColor = System.Drawing.Color.Transparent;
            this.lblHover.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHover.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHover.ForeColor = System.Drawing.Color.DarkRed;
            this.lblHover.Location = new System.Drawing.Point(1, 446);
            this.lblHover.Margin = new System.Windows.Forms.Padding(0);
            this.lblHover.Name = "lblHover";
            this.lblHover.Size = new System.Drawing.Size(952, 22);
            this.lblHover.TabIndex = 22237;
            this.lblHover.Text = "Type Code of Items (A/B/C...) under [Product Code] and press Enter key. Select Ite" +
    "m by moving Arrow Key Up/Down";
            this.lblHover.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHover.Visible = false;
            // 
            // tabBottom
            // 
            this.tabBottom.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.tabBottom.ColumnCount = 13;
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.90099F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.90099F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.950495F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.950495F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.90099F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.90099F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.940594F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.930693F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.910892F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.910892F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.920792F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.920792F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.960396F));
            this.tabBottom.Controls.Add(this.lblReceived, 0, 0);
            this.tabBottom.Controls.Add(this.btnNewItem, 1, 1);
            this.tabBottom.Controls.Add(this.lblPaid, 9, 2);
            this.tabBottom.Controls.Add(this.txtPaid, 9, 3);
            this.tabBottom.Controls.Add(this.btnClose, 12, 3);
            this.tabBottom.Controls.Add(this.btnClear, 10, 3);
            this.tabBottom.Controls.Add(this.btnHelp, 11, 3);
            this.tabBottom.Controls.Add(this.cmbEmpNo, 0, 1);
            this.tabBottom.Controls.Add(this.lblTcs, 6, 2);
            this.tabBottom.Controls.Add(this.txtAst, 5, 3);
            this.tabBottom.Controls.Add(this.lblAst, 5, 2);
            this.tabBottom.Controls.Add(this.txtTaxRs, 4, 3);
            this.tabBottom.Controls.Add(this.lblTaxRs, 4, 2);
            this.tabBottom.Controls.Add(this.lblLessRs, 9, 0);
            this.tabBottom.Controls.Add(this.txtLessRs, 9, 1);
            this.tabBottom.Controls.Add(this.lblGrandTotal0, 10, 0);
            this.tabBottom.Controls.Add(this.lblGrandTotal, 10, 1);
            this.tabBottom.Controls.Add(this.btnEdit, 1, 3);
            this.tabBottom.Controls.Add(this.btnRemove, 2, 3);
            this.tabBottom.Controls.Add(this.label9, 8, 2);
            this.tabBottom.Controls.Add(this.lblOsBalance, 8, 3);
            this.tabBottom.Controls.Add(this.btnSupplier, 4, 1);
            this.tabBottom.Controls.Add(this.lblCredit, 12, 0);
            this.tabBottom.Controls.Add(this.lblDays, 12, 2);
            this.tabBottom.Controls.Add(this.txtCreditDays, 12, 1);
            this.tabBottom.Controls.Add(this.lblStock, 1, 2);
            this.tabBottom.Controls.Add(this.label58, 7, 2);
            this.tabBottom.Controls.Add(this.txtTcs, 6, 3);
            this.tabBottom.Controls.Add(this.txtRounded, 7, 3);
            this.tabBottom.Controls.Add(this.btnAdd, 0, 3);
            this.tabBottom.Controls.Add(this.txtExp2LocaL, 8, 1);
            this.tabBottom.Controls.Add(this.lblExp2LocaL, 6, 0);
            this.tabBottom.Controls.Add(this.txtExp2Party, 5, 1);
            this.tabBottom.Controls.Add(this.lblExp2Party, 3, 0);
            this.tabBottom.Controls.Add(this.lblEmployee, 1, 0);
            this.tabBottom.Controls.Add(this.btnExcel, 3, 1);
            this.tabBottom.Controls.Add(this.lnkPaymentApvl, 0, 2);
            this.tabBottom.Controls.Add(this.txtRemarks, 6, 1);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();
            this.InitializeComponentPart8();
        }
    }
}
