using System.Windows.Forms;

namespace Welsaren
{
    partial class CheckUp
    {
        // The controls and state that the check-up code uses and no piece declares.
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnBrowseFile;
        private System.Windows.Forms.Button btnDosPrintBill;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnImageSubmit;
        private System.Windows.Forms.Button btnNewPatient;
        private System.Windows.Forms.Button btnPdfPrintReport;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnSearchPatientNo;
        private System.Windows.Forms.Button btnWinPrintBill;
        private System.Windows.Forms.Button btnWinPrintReport;
        private System.Windows.Forms.CheckBox chkAuto;
        private System.Windows.Forms.CheckBox chkServicesPrintContinously;
        private System.Windows.Forms.ComboBox cmbCardNo;
        private System.Windows.Forms.Button cmdPlus;
        private System.Windows.Forms.Button cmdPlus2;
        private System.Windows.Forms.DateTimePicker dtpBookingDate;
        private System.Windows.Forms.DateTimePicker dtpDOB;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.DateTimePicker dtpTime;
        private System.Windows.Forms.DataGridView g2;
        private System.Windows.Forms.GroupBox gpbControlPanel;
        private System.Windows.Forms.GroupBox grpFee;
        private System.Windows.Forms.Label lblAd;
        private System.Windows.Forms.Label lblAdmittedDate;
        private System.Windows.Forms.Label lblAdmittedDate0;
        private System.Windows.Forms.Label lblCategory0;
        private System.Windows.Forms.Label lblCh;
        private System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.Label lblGuardian;
        private System.Windows.Forms.Label lblGuardian0;
        private System.Windows.Forms.Label lblHelp;
        private System.Windows.Forms.Label lblPatientNo;
        private System.Windows.Forms.Label lblRs;
        private System.Windows.Forms.Label lblSl;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblSubService;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.Label lblWeight0;
        private System.Windows.Forms.Label lblYn;
        private System.Windows.Forms.PrintPreviewDialog printPreviewBill;
        private System.Windows.Forms.PrintPreviewDialog printPreviewReport;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabControl tbImage;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TextBox txtAd;
        private System.Windows.Forms.TextBox txtAge;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.TextBox txtBalance;
        private System.Windows.Forms.TextBox txtCh;
        private System.Windows.Forms.TextBox txtCoverageRate;
        private System.Windows.Forms.TextBox txtGender;
        private System.Windows.Forms.TextBox txtIns;
        private System.Windows.Forms.TextBox txtPatient;
        private System.Windows.Forms.TextBox txtPhoneNo;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.TextBox txtResult;
        private System.Windows.Forms.TextBox txtRs;
        private System.Windows.Forms.TextBox txtServiceAdvice;
        private System.Windows.Forms.TextBox txtSl;
        private System.Windows.Forms.TextBox txtSs;
        private System.Windows.Forms.TextBox txtYn;
        private System.Drawing.Printing.PrintDocument winPrintBill;
        private System.Drawing.Printing.PrintDocument winPrintReport;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnHome;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnClose2;
        private System.Windows.Forms.Button btnPrinterSettings;
        private System.Windows.Forms.Button btnSearchBillNo;
        private System.Data.SqlClient.SqlCommand cmdW;
        private DataGridViewRow gdr;
        private bool askB4SavingHp;
        private bool dobChanging;
        private bool external;
        private bool formLoaded;
        private bool patientListActive;
        private int clickedId;
        private int g1R;
        private int patientId;
        private int printed;
        private int requestId;

        /// <summary>
        /// Plain layout: every control that the code uses, in the order the fields are declared,
        /// placed a row at a time (on the tab page of the number that ends its name, if any).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblSsName = new System.Windows.Forms.Label();
            this.cmbService = new System.Windows.Forms.ComboBox();
            this.cmbDoctor = new System.Windows.Forms.ComboBox();
            this.Date = new System.Windows.Forms.Label();
            this.txtEntryNo = new System.Windows.Forms.TextBox();
            this.g1 = new Welsaren.WidthGridView();
            this.txtInsurance = new System.Windows.Forms.TextBox();
            this.dtpCollectionDate = new Welsaren.DateTextPicker();
            this.txtPaid = new System.Windows.Forms.TextBox();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.txtFee = new System.Windows.Forms.TextBox();
            this.txtPatientNo = new System.Windows.Forms.TextBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.lblGender = new System.Windows.Forms.Label();
            this.lblDob = new System.Windows.Forms.Label();
            this.lblPatient = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnBrowseFile = new System.Windows.Forms.Button();
            this.btnDosPrintBill = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnImageSubmit = new System.Windows.Forms.Button();
            this.btnNewPatient = new System.Windows.Forms.Button();
            this.btnPdfPrintReport = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnSearchPatientNo = new System.Windows.Forms.Button();
            this.btnWinPrintBill = new System.Windows.Forms.Button();
            this.btnWinPrintReport = new System.Windows.Forms.Button();
            this.chkAuto = new System.Windows.Forms.CheckBox();
            this.chkServicesPrintContinously = new System.Windows.Forms.CheckBox();
            this.cmbCardNo = new System.Windows.Forms.ComboBox();
            this.cmdPlus = new System.Windows.Forms.Button();
            this.cmdPlus2 = new System.Windows.Forms.Button();
            this.dtpBookingDate = new Welsaren.DateTextPicker();
            this.dtpDOB = new Welsaren.DateTextPicker();
            this.dtpDate = new Welsaren.DateTextPicker();
            this.dtpTime = new Welsaren.DateTextPicker();
            this.g2 = new Welsaren.WidthGridView();
            this.gpbControlPanel = new System.Windows.Forms.GroupBox();
            this.grpFee = new System.Windows.Forms.GroupBox();
            this.lblAd = new System.Windows.Forms.Label();
            this.lblAdmittedDate = new System.Windows.Forms.Label();
            this.lblAdmittedDate0 = new System.Windows.Forms.Label();
            this.lblCategory0 = new System.Windows.Forms.Label();
            this.lblCh = new System.Windows.Forms.Label();
            this.lblClose = new System.Windows.Forms.Label();
            this.lblGuardian = new System.Windows.Forms.Label();
            this.lblGuardian0 = new System.Windows.Forms.Label();
            this.lblHelp = new System.Windows.Forms.Label();
            this.lblPatientNo = new System.Windows.Forms.Label();
            this.lblRs = new System.Windows.Forms.Label();
            this.lblSl = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblSubService = new System.Windows.Forms.Label();
            this.lblWeight = new System.Windows.Forms.Label();
            this.lblWeight0 = new System.Windows.Forms.Label();
            this.lblYn = new System.Windows.Forms.Label();
            this.printPreviewBill = new System.Windows.Forms.PrintPreviewDialog();
            this.printPreviewReport = new System.Windows.Forms.PrintPreviewDialog();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tbImage = new System.Windows.Forms.TabControl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.txtAd = new System.Windows.Forms.TextBox();
            this.txtAge = new System.Windows.Forms.TextBox();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.txtBalance = new System.Windows.Forms.TextBox();
            this.txtCh = new System.Windows.Forms.TextBox();
            this.txtCoverageRate = new System.Windows.Forms.TextBox();
            this.txtGender = new System.Windows.Forms.TextBox();
            this.txtIns = new System.Windows.Forms.TextBox();
            this.txtPatient = new System.Windows.Forms.TextBox();
            this.txtPhoneNo = new System.Windows.Forms.TextBox();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.txtResult = new System.Windows.Forms.TextBox();
            this.txtRs = new System.Windows.Forms.TextBox();
            this.txtServiceAdvice = new System.Windows.Forms.TextBox();
            this.txtSl = new System.Windows.Forms.TextBox();
            this.txtSs = new System.Windows.Forms.TextBox();
            this.txtYn = new System.Windows.Forms.TextBox();
            this.winPrintBill = new System.Drawing.Printing.PrintDocument();
            this.winPrintReport = new System.Drawing.Printing.PrintDocument();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnHome = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnClose2 = new System.Windows.Forms.Button();
            this.btnPrinterSettings = new System.Windows.Forms.Button();
            this.btnSearchBillNo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lblSsName
            //
            this.lblSsName.Name = "lblSsName";
            this.lblSsName.Location = new System.Drawing.Point(6, 6);
            this.lblSsName.Size = new System.Drawing.Size(150, 24);
            this.lblSsName.Text = "Ss Name";
            //
            // cmbService
            //
            this.cmbService.Name = "cmbService";
            this.cmbService.Location = new System.Drawing.Point(162, 6);
            this.cmbService.Size = new System.Drawing.Size(150, 24);
            //
            // cmbDoctor
            //
            this.cmbDoctor.Name = "cmbDoctor";
            this.cmbDoctor.Location = new System.Drawing.Point(318, 6);
            this.cmbDoctor.Size = new System.Drawing.Size(150, 24);
            //
            // Date
            //
            this.Date.Name = "Date";
            this.Date.Location = new System.Drawing.Point(474, 6);
            this.Date.Size = new System.Drawing.Size(150, 24);
            this.Date.Text = "Date";
            //
            // txtEntryNo
            //
            this.txtEntryNo.Name = "txtEntryNo";
            this.txtEntryNo.Location = new System.Drawing.Point(630, 6);
            this.txtEntryNo.Size = new System.Drawing.Size(150, 24);
            //
            // g1
            //
            this.g1.Name = "g1";
            this.g1.Location = new System.Drawing.Point(6, 34);
            this.g1.Size = new System.Drawing.Size(960, 200);
            //
            // txtInsurance
            //
            this.txtInsurance.Name = "txtInsurance";
            this.txtInsurance.Location = new System.Drawing.Point(6, 240);
            this.txtInsurance.Size = new System.Drawing.Size(150, 24);
            //
            // dtpCollectionDate
            //
            this.dtpCollectionDate.Name = "dtpCollectionDate";
            this.dtpCollectionDate.Location = new System.Drawing.Point(162, 240);
            this.dtpCollectionDate.Size = new System.Drawing.Size(150, 24);
            //
            // txtPaid
            //
            this.txtPaid.Name = "txtPaid";
            this.txtPaid.Location = new System.Drawing.Point(318, 240);
            this.txtPaid.Size = new System.Drawing.Size(150, 24);
            //
            // txtDiscount
            //
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Location = new System.Drawing.Point(474, 240);
            this.txtDiscount.Size = new System.Drawing.Size(150, 24);
            //
            // txtFee
            //
            this.txtFee.Name = "txtFee";
            this.txtFee.Location = new System.Drawing.Point(630, 240);
            this.txtFee.Size = new System.Drawing.Size(150, 24);
            //
            // txtPatientNo
            //
            this.txtPatientNo.Name = "txtPatientNo";
            this.txtPatientNo.Location = new System.Drawing.Point(786, 240);
            this.txtPatientNo.Size = new System.Drawing.Size(150, 24);
            //
            // lblCategory
            //
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Location = new System.Drawing.Point(6, 268);
            this.lblCategory.Size = new System.Drawing.Size(150, 24);
            this.lblCategory.Text = "Category";
            //
            // lblGender
            //
            this.lblGender.Name = "lblGender";
            this.lblGender.Location = new System.Drawing.Point(162, 268);
            this.lblGender.Size = new System.Drawing.Size(150, 24);
            this.lblGender.Text = "Gender";
            //
            // lblDob
            //
            this.lblDob.Name = "lblDob";
            this.lblDob.Location = new System.Drawing.Point(318, 268);
            this.lblDob.Size = new System.Drawing.Size(150, 24);
            this.lblDob.Text = "Dob";
            //
            // lblPatient
            //
            this.lblPatient.Name = "lblPatient";
            this.lblPatient.Location = new System.Drawing.Point(474, 268);
            this.lblPatient.Size = new System.Drawing.Size(150, 24);
            this.lblPatient.Text = "Patient";
            //
            // btnAdd
            //
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Location = new System.Drawing.Point(630, 268);
            this.btnAdd.Size = new System.Drawing.Size(150, 24);
            this.btnAdd.Text = "Add";
            //
            // btnBrowseFile
            //
            this.btnBrowseFile.Name = "btnBrowseFile";
            this.btnBrowseFile.Location = new System.Drawing.Point(786, 268);
            this.btnBrowseFile.Size = new System.Drawing.Size(150, 24);
            this.btnBrowseFile.Text = "Browse File";
            //
            // btnDosPrintBill
            //
            this.btnDosPrintBill.Name = "btnDosPrintBill";
            this.btnDosPrintBill.Location = new System.Drawing.Point(6, 296);
            this.btnDosPrintBill.Size = new System.Drawing.Size(150, 24);
            this.btnDosPrintBill.Text = "Dos Print Bill";
            //
            // btnEdit
            //
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Location = new System.Drawing.Point(162, 296);
            this.btnEdit.Size = new System.Drawing.Size(150, 24);
            this.btnEdit.Text = "Edit";
            //
            // btnImageSubmit
            //
            this.btnImageSubmit.Name = "btnImageSubmit";
            this.btnImageSubmit.Location = new System.Drawing.Point(318, 296);
            this.btnImageSubmit.Size = new System.Drawing.Size(150, 24);
            this.btnImageSubmit.Text = "Image Submit";
            //
            // btnNewPatient
            //
            this.btnNewPatient.Name = "btnNewPatient";
            this.btnNewPatient.Location = new System.Drawing.Point(474, 296);
            this.btnNewPatient.Size = new System.Drawing.Size(150, 24);
            this.btnNewPatient.Text = "New Patient";
            //
            // btnPdfPrintReport
            //
            this.btnPdfPrintReport.Name = "btnPdfPrintReport";
            this.btnPdfPrintReport.Location = new System.Drawing.Point(630, 296);
            this.btnPdfPrintReport.Size = new System.Drawing.Size(150, 24);
            this.btnPdfPrintReport.Text = "Pdf Print Report";
            //
            // btnRemove
            //
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Location = new System.Drawing.Point(786, 296);
            this.btnRemove.Size = new System.Drawing.Size(150, 24);
            this.btnRemove.Text = "Remove";
            //
            // btnSearchPatientNo
            //
            this.btnSearchPatientNo.Name = "btnSearchPatientNo";
            this.btnSearchPatientNo.Location = new System.Drawing.Point(6, 324);
            this.btnSearchPatientNo.Size = new System.Drawing.Size(150, 24);
            this.btnSearchPatientNo.Text = "Search Patient No";
            //
            // btnWinPrintBill
            //
            this.btnWinPrintBill.Name = "btnWinPrintBill";
            this.btnWinPrintBill.Location = new System.Drawing.Point(162, 324);
            this.btnWinPrintBill.Size = new System.Drawing.Size(150, 24);
            this.btnWinPrintBill.Text = "Win Print Bill";
            //
            // btnWinPrintReport
            //
            this.btnWinPrintReport.Name = "btnWinPrintReport";
            this.btnWinPrintReport.Location = new System.Drawing.Point(318, 324);
            this.btnWinPrintReport.Size = new System.Drawing.Size(150, 24);
            this.btnWinPrintReport.Text = "Win Print Report";
            //
            // chkAuto
            //
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Location = new System.Drawing.Point(474, 324);
            this.chkAuto.Size = new System.Drawing.Size(150, 24);
            this.chkAuto.Text = "Auto";
            this.chkAuto.Checked = true;
            this.chkAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            //
            // chkServicesPrintContinously
            //
            this.chkServicesPrintContinously.Name = "chkServicesPrintContinously";
            this.chkServicesPrintContinously.Location = new System.Drawing.Point(630, 324);
            this.chkServicesPrintContinously.Size = new System.Drawing.Size(150, 24);
            this.chkServicesPrintContinously.Text = "Services Print Continously";
            //
            // cmbCardNo
            //
            this.cmbCardNo.Name = "cmbCardNo";
            this.cmbCardNo.Location = new System.Drawing.Point(786, 324);
            this.cmbCardNo.Size = new System.Drawing.Size(150, 24);
            //
            // cmdPlus
            //
            this.cmdPlus.Name = "cmdPlus";
            this.cmdPlus.Location = new System.Drawing.Point(6, 352);
            this.cmdPlus.Size = new System.Drawing.Size(150, 24);
            this.cmdPlus.Text = "Plus";
            //
            // cmdPlus2
            //
            this.cmdPlus2.Name = "cmdPlus2";
            this.cmdPlus2.Location = new System.Drawing.Point(6, 6);
            this.cmdPlus2.Size = new System.Drawing.Size(150, 24);
            this.cmdPlus2.Text = "Plus";
            //
            // dtpBookingDate
            //
            this.dtpBookingDate.Name = "dtpBookingDate";
            this.dtpBookingDate.Location = new System.Drawing.Point(162, 352);
            this.dtpBookingDate.Size = new System.Drawing.Size(150, 24);
            //
            // dtpDOB
            //
            this.dtpDOB.Name = "dtpDOB";
            this.dtpDOB.Location = new System.Drawing.Point(318, 352);
            this.dtpDOB.Size = new System.Drawing.Size(150, 24);
            //
            // dtpDate
            //
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Location = new System.Drawing.Point(474, 352);
            this.dtpDate.Size = new System.Drawing.Size(150, 24);
            //
            // dtpTime
            //
            this.dtpTime.Name = "dtpTime";
            this.dtpTime.Location = new System.Drawing.Point(630, 352);
            this.dtpTime.Size = new System.Drawing.Size(150, 24);
            //
            // g2
            //
            this.g2.Name = "g2";
            this.g2.Location = new System.Drawing.Point(6, 34);
            this.g2.Size = new System.Drawing.Size(960, 200);
            //
            // gpbControlPanel
            //
            this.gpbControlPanel.Name = "gpbControlPanel";
            this.gpbControlPanel.Location = new System.Drawing.Point(786, 352);
            this.gpbControlPanel.Size = new System.Drawing.Size(150, 24);
            this.gpbControlPanel.Text = "Gpb Control Panel";
            //
            // grpFee
            //
            this.grpFee.Name = "grpFee";
            this.grpFee.Location = new System.Drawing.Point(6, 380);
            this.grpFee.Size = new System.Drawing.Size(150, 24);
            this.grpFee.Text = "Fee";
            //
            // lblAd
            //
            this.lblAd.Name = "lblAd";
            this.lblAd.Location = new System.Drawing.Point(162, 380);
            this.lblAd.Size = new System.Drawing.Size(150, 24);
            this.lblAd.Text = "Ad";
            //
            // lblAdmittedDate
            //
            this.lblAdmittedDate.Name = "lblAdmittedDate";
            this.lblAdmittedDate.Location = new System.Drawing.Point(318, 380);
            this.lblAdmittedDate.Size = new System.Drawing.Size(150, 24);
            this.lblAdmittedDate.Text = "Admitted Date";
            //
            // lblAdmittedDate0
            //
            this.lblAdmittedDate0.Name = "lblAdmittedDate0";
            this.lblAdmittedDate0.Location = new System.Drawing.Point(474, 380);
            this.lblAdmittedDate0.Size = new System.Drawing.Size(150, 24);
            this.lblAdmittedDate0.Text = "Admitted Date";
            //
            // lblCategory0
            //
            this.lblCategory0.Name = "lblCategory0";
            this.lblCategory0.Location = new System.Drawing.Point(630, 380);
            this.lblCategory0.Size = new System.Drawing.Size(150, 24);
            this.lblCategory0.Text = "Category";
            //
            // lblCh
            //
            this.lblCh.Name = "lblCh";
            this.lblCh.Location = new System.Drawing.Point(786, 380);
            this.lblCh.Size = new System.Drawing.Size(150, 24);
            this.lblCh.Text = "Ch";
            //
            // lblClose
            //
            this.lblClose.Name = "lblClose";
            this.lblClose.Location = new System.Drawing.Point(6, 408);
            this.lblClose.Size = new System.Drawing.Size(150, 24);
            this.lblClose.Text = "Close";
            //
            // lblGuardian
            //
            this.lblGuardian.Name = "lblGuardian";
            this.lblGuardian.Location = new System.Drawing.Point(162, 408);
            this.lblGuardian.Size = new System.Drawing.Size(150, 24);
            this.lblGuardian.Text = "Guardian";
            //
            // lblGuardian0
            //
            this.lblGuardian0.Name = "lblGuardian0";
            this.lblGuardian0.Location = new System.Drawing.Point(318, 408);
            this.lblGuardian0.Size = new System.Drawing.Size(150, 24);
            this.lblGuardian0.Text = "Guardian";
            //
            // lblHelp
            //
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Location = new System.Drawing.Point(474, 408);
            this.lblHelp.Size = new System.Drawing.Size(150, 24);
            this.lblHelp.Text = "Help";
            //
            // lblPatientNo
            //
            this.lblPatientNo.Name = "lblPatientNo";
            this.lblPatientNo.Location = new System.Drawing.Point(630, 408);
            this.lblPatientNo.Size = new System.Drawing.Size(150, 24);
            this.lblPatientNo.Text = "Patient No";
            //
            // lblRs
            //
            this.lblRs.Name = "lblRs";
            this.lblRs.Location = new System.Drawing.Point(786, 408);
            this.lblRs.Size = new System.Drawing.Size(150, 24);
            this.lblRs.Text = "Rs";
            //
            // lblSl
            //
            this.lblSl.Name = "lblSl";
            this.lblSl.Location = new System.Drawing.Point(6, 436);
            this.lblSl.Size = new System.Drawing.Size(150, 24);
            this.lblSl.Text = "Sl";
            //
            // lblStatus
            //
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Location = new System.Drawing.Point(162, 436);
            this.lblStatus.Size = new System.Drawing.Size(150, 24);
            this.lblStatus.Text = "Status";
            //
            // lblSubService
            //
            this.lblSubService.Name = "lblSubService";
            this.lblSubService.Location = new System.Drawing.Point(318, 436);
            this.lblSubService.Size = new System.Drawing.Size(150, 24);
            this.lblSubService.Text = "Sub Service";
            //
            // lblWeight
            //
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Location = new System.Drawing.Point(474, 436);
            this.lblWeight.Size = new System.Drawing.Size(150, 24);
            this.lblWeight.Text = "Weight";
            //
            // lblWeight0
            //
            this.lblWeight0.Name = "lblWeight0";
            this.lblWeight0.Location = new System.Drawing.Point(630, 436);
            this.lblWeight0.Size = new System.Drawing.Size(150, 24);
            this.lblWeight0.Text = "Weight";
            //
            // lblYn
            //
            this.lblYn.Name = "lblYn";
            this.lblYn.Location = new System.Drawing.Point(786, 436);
            this.lblYn.Size = new System.Drawing.Size(150, 24);
            this.lblYn.Text = "Yn";
            //
            // tabPage1
            //
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Page 1";
            this.tabPage1.AutoScroll = true;
            //
            // tabPage2
            //
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Page 2";
            this.tabPage2.AutoScroll = true;
            //
            // tbImage
            //
            this.tbImage.Name = "tbImage";
            this.tbImage.Dock = System.Windows.Forms.DockStyle.Fill;
            //
            // txtAd
            //
            this.txtAd.Name = "txtAd";
            this.txtAd.Location = new System.Drawing.Point(6, 464);
            this.txtAd.Size = new System.Drawing.Size(150, 24);
            //
            // txtAge
            //
            this.txtAge.Name = "txtAge";
            this.txtAge.Location = new System.Drawing.Point(162, 464);
            this.txtAge.Size = new System.Drawing.Size(150, 24);
            //
            // txtAmount
            //
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Location = new System.Drawing.Point(318, 464);
            this.txtAmount.Size = new System.Drawing.Size(150, 24);
            //
            // txtBalance
            //
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.Location = new System.Drawing.Point(474, 464);
            this.txtBalance.Size = new System.Drawing.Size(150, 24);
            //
            // txtCh
            //
            this.txtCh.Name = "txtCh";
            this.txtCh.Location = new System.Drawing.Point(630, 464);
            this.txtCh.Size = new System.Drawing.Size(150, 24);
            //
            // txtCoverageRate
            //
            this.txtCoverageRate.Name = "txtCoverageRate";
            this.txtCoverageRate.Location = new System.Drawing.Point(786, 464);
            this.txtCoverageRate.Size = new System.Drawing.Size(150, 24);
            //
            // txtGender
            //
            this.txtGender.Name = "txtGender";
            this.txtGender.Location = new System.Drawing.Point(6, 492);
            this.txtGender.Size = new System.Drawing.Size(150, 24);
            //
            // txtIns
            //
            this.txtIns.Name = "txtIns";
            this.txtIns.Location = new System.Drawing.Point(162, 492);
            this.txtIns.Size = new System.Drawing.Size(150, 24);
            //
            // txtPatient
            //
            this.txtPatient.Name = "txtPatient";
            this.txtPatient.Location = new System.Drawing.Point(318, 492);
            this.txtPatient.Size = new System.Drawing.Size(150, 24);
            //
            // txtPhoneNo
            //
            this.txtPhoneNo.Name = "txtPhoneNo";
            this.txtPhoneNo.Location = new System.Drawing.Point(474, 492);
            this.txtPhoneNo.Size = new System.Drawing.Size(150, 24);
            //
            // txtRemarks
            //
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Location = new System.Drawing.Point(630, 492);
            this.txtRemarks.Size = new System.Drawing.Size(150, 24);
            //
            // txtResult
            //
            this.txtResult.Name = "txtResult";
            this.txtResult.Location = new System.Drawing.Point(786, 492);
            this.txtResult.Size = new System.Drawing.Size(150, 24);
            //
            // txtRs
            //
            this.txtRs.Name = "txtRs";
            this.txtRs.Location = new System.Drawing.Point(6, 520);
            this.txtRs.Size = new System.Drawing.Size(150, 24);
            //
            // txtServiceAdvice
            //
            this.txtServiceAdvice.Name = "txtServiceAdvice";
            this.txtServiceAdvice.Location = new System.Drawing.Point(630, 548);
            this.txtServiceAdvice.Size = new System.Drawing.Size(150, 24);
            //
            // txtSl
            //
            this.txtSl.Name = "txtSl";
            this.txtSl.Location = new System.Drawing.Point(318, 520);
            this.txtSl.Size = new System.Drawing.Size(150, 24);
            //
            // txtSs
            //
            this.txtSs.Name = "txtSs";
            this.txtSs.Location = new System.Drawing.Point(474, 520);
            this.txtSs.Size = new System.Drawing.Size(150, 24);
            //
            // txtYn
            //
            this.txtYn.Name = "txtYn";
            this.txtYn.Location = new System.Drawing.Point(630, 520);
            this.txtYn.Size = new System.Drawing.Size(150, 24);
            //
            // btnClear
            //
            this.btnClear.Name = "btnClear";
            this.btnClear.Location = new System.Drawing.Point(786, 520);
            this.btnClear.Size = new System.Drawing.Size(150, 24);
            this.btnClear.Text = "Clear";
            //
            // btnHome
            //
            this.btnHome.Name = "btnHome";
            this.btnHome.Location = new System.Drawing.Point(6, 548);
            this.btnHome.Size = new System.Drawing.Size(150, 24);
            this.btnHome.Text = "Home";
            //
            // btnClose
            //
            this.btnClose.Name = "btnClose";
            this.btnClose.Location = new System.Drawing.Point(162, 548);
            this.btnClose.Size = new System.Drawing.Size(150, 24);
            this.btnClose.Text = "Close";
            //
            // btnClose2
            //
            this.btnClose2.Name = "btnClose2";
            this.btnClose2.Location = new System.Drawing.Point(6, 240);
            this.btnClose2.Size = new System.Drawing.Size(150, 24);
            this.btnClose2.Text = "Close";
            //
            // btnPrinterSettings
            //
            this.btnPrinterSettings.Name = "btnPrinterSettings";
            this.btnPrinterSettings.Location = new System.Drawing.Point(318, 548);
            this.btnPrinterSettings.Size = new System.Drawing.Size(150, 24);
            this.btnPrinterSettings.Text = "Printer Settings";
            //
            // btnSearchBillNo
            //
            this.btnSearchBillNo.Name = "btnSearchBillNo";
            this.btnSearchBillNo.Location = new System.Drawing.Point(474, 548);
            this.btnSearchBillNo.Size = new System.Drawing.Size(150, 24);
            this.btnSearchBillNo.Text = "Search Bill No";
            this.tabPage1.Controls.Add(this.lblSsName);
            this.tabPage1.Controls.Add(this.cmbService);
            this.tabPage1.Controls.Add(this.cmbDoctor);
            this.tabPage1.Controls.Add(this.Date);
            this.tabPage1.Controls.Add(this.txtEntryNo);
            this.tabPage1.Controls.Add(this.g1);
            this.tabPage1.Controls.Add(this.txtInsurance);
            this.tabPage1.Controls.Add(this.dtpCollectionDate);
            this.tabPage1.Controls.Add(this.txtPaid);
            this.tabPage1.Controls.Add(this.txtDiscount);
            this.tabPage1.Controls.Add(this.txtFee);
            this.tabPage1.Controls.Add(this.txtPatientNo);
            this.tabPage1.Controls.Add(this.lblCategory);
            this.tabPage1.Controls.Add(this.lblGender);
            this.tabPage1.Controls.Add(this.lblDob);
            this.tabPage1.Controls.Add(this.lblPatient);
            this.tabPage1.Controls.Add(this.btnAdd);
            this.tabPage1.Controls.Add(this.btnBrowseFile);
            this.tabPage1.Controls.Add(this.btnDosPrintBill);
            this.tabPage1.Controls.Add(this.btnEdit);
            this.tabPage1.Controls.Add(this.btnImageSubmit);
            this.tabPage1.Controls.Add(this.btnNewPatient);
            this.tabPage1.Controls.Add(this.btnPdfPrintReport);
            this.tabPage1.Controls.Add(this.btnRemove);
            this.tabPage1.Controls.Add(this.btnSearchPatientNo);
            this.tabPage1.Controls.Add(this.btnWinPrintBill);
            this.tabPage1.Controls.Add(this.btnWinPrintReport);
            this.tabPage1.Controls.Add(this.chkAuto);
            this.tabPage1.Controls.Add(this.chkServicesPrintContinously);
            this.tabPage1.Controls.Add(this.cmbCardNo);
            this.tabPage1.Controls.Add(this.cmdPlus);
            this.tabPage2.Controls.Add(this.cmdPlus2);
            this.tabPage1.Controls.Add(this.dtpBookingDate);
            this.tabPage1.Controls.Add(this.dtpDOB);
            this.tabPage1.Controls.Add(this.dtpDate);
            this.tabPage1.Controls.Add(this.dtpTime);
            this.tabPage2.Controls.Add(this.g2);
            this.tabPage1.Controls.Add(this.gpbControlPanel);
            this.tabPage1.Controls.Add(this.grpFee);
            this.tabPage1.Controls.Add(this.lblAd);
            this.tabPage1.Controls.Add(this.lblAdmittedDate);
            this.tabPage1.Controls.Add(this.lblAdmittedDate0);
            this.tabPage1.Controls.Add(this.lblCategory0);
            this.tabPage1.Controls.Add(this.lblCh);
            this.tabPage1.Controls.Add(this.lblClose);
            this.tabPage1.Controls.Add(this.lblGuardian);
            this.tabPage1.Controls.Add(this.lblGuardian0);
            this.tabPage1.Controls.Add(this.lblHelp);
            this.tabPage1.Controls.Add(this.lblPatientNo);
            this.tabPage1.Controls.Add(this.lblRs);
            this.tabPage1.Controls.Add(this.lblSl);
            this.tabPage1.Controls.Add(this.lblStatus);
            this.tabPage1.Controls.Add(this.lblSubService);
            this.tabPage1.Controls.Add(this.lblWeight);
            this.tabPage1.Controls.Add(this.lblWeight0);
            this.tabPage1.Controls.Add(this.lblYn);
            this.tbImage.Controls.Add(this.tabPage1);
            this.tbImage.Controls.Add(this.tabPage2);
            this.Controls.Add(this.tbImage);
            this.tabPage1.Controls.Add(this.txtAd);
            this.tabPage1.Controls.Add(this.txtAge);
            this.tabPage1.Controls.Add(this.txtAmount);
            this.tabPage1.Controls.Add(this.txtBalance);
            this.tabPage1.Controls.Add(this.txtCh);
            this.tabPage1.Controls.Add(this.txtCoverageRate);
            this.tabPage1.Controls.Add(this.txtGender);
            this.tabPage1.Controls.Add(this.txtIns);
            this.tabPage1.Controls.Add(this.txtPatient);
            this.tabPage1.Controls.Add(this.txtPhoneNo);
            this.tabPage1.Controls.Add(this.txtRemarks);
            this.tabPage1.Controls.Add(this.txtResult);
            this.tabPage1.Controls.Add(this.txtRs);
            this.tabPage1.Controls.Add(this.txtServiceAdvice);
            this.tabPage1.Controls.Add(this.txtSl);
            this.tabPage1.Controls.Add(this.txtSs);
            this.tabPage1.Controls.Add(this.txtYn);
            this.tabPage1.Controls.Add(this.btnClear);
            this.tabPage1.Controls.Add(this.btnHome);
            this.tabPage1.Controls.Add(this.btnClose);
            this.tabPage2.Controls.Add(this.btnClose2);
            this.tabPage1.Controls.Add(this.btnPrinterSettings);
            this.tabPage1.Controls.Add(this.btnSearchBillNo);
            this.Load += new System.EventHandler(this.CheckUp_Load);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.cmbService.SelectedIndexChanged += new System.EventHandler(this.cmbService_SelectedIndexChanged);
            this.txtEntryNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEntryNo_KeyPress);
            this.winPrintReport.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.winPrintReport_PrintPage);
            this.btnSearchPatientNo.Click += new System.EventHandler(this.btnSearchPatientNo_Click);
            this.g1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.g1_KeyPress);
            this.g1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellEnter);
            this.g1.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellLeave);
            this.txtPatientNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPatientNo_KeyPress);
            this.btnSearchBillNo.Click += new System.EventHandler(this.btnSearchBillNo_Click);
            this.winPrintBill.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.winPrintBill_PrintPage);
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            this.btnClose2.Click += new System.EventHandler(this.btnClose2_Click);
            this.lblSubService.TextChanged += new System.EventHandler(this.lblSubService_TextChanged);
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CheckUp_FormClosing);
            this.dtpBookingDate.ValueChanged += new System.EventHandler(this.dtpBookingDate_ValueChanged);
            this.btnPrinterSettings.Click += new System.EventHandler(this.btnPrinterSettings_Click);
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            this.btnAdd.Click += new System.EventHandler(this.btAdd_Click);
            this.btnEdit.Click += new System.EventHandler(this.btAdd_Click);
            this.btnPdfPrintReport.Click += new System.EventHandler(this.btnPrintReportPdf_Click);
            this.btnWinPrintReport.Click += new System.EventHandler(this.btnPrintReportWin_Click);
            this.btnDosPrintBill.Click += new System.EventHandler(this.btnPrintBillDos_Click);
            this.btnWinPrintBill.Click += new System.EventHandler(this.btnPrintBillWin_Click);
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click_1);
            //
            // CheckUp
            //
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Name = "CheckUp";
            this.Text = "Service Check-Up";
            this.ResumeLayout(false);
        }
    }
}
