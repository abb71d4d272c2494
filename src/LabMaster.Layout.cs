/*
 * Builds the six-tab lab form's controls, grids, print documents and event handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Welsaren
{
    
	public partial class LabMaster : Form
	{
		/// <summary>
		/// Layout stays suspended until every control is placed, then resumes once.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager c = new System.ComponentModel.ComponentResourceManager(typeof(LabMaster));
			this.tabControl1 = new TabControl();
			this.tabPage1 = new TabPage();
			this.tabMain = new TableLayoutPanel();
			this.chkClearLabRequest = new CheckBox();
			this.tabTop2 = new TableLayoutPanel();
			this.txtMobile = new TextBox();
			this.txtSex = new TextBox();
			this.txtAge = new TextBox();
			this.txtPatient = new TextBox();
			this.lblDob0 = new Label();
			this.lblSex = new Label();
			this.lblWeight0 = new Label();
			this.lblGuardian0 = new Label();
			this.lblWeight = new Label();
			this.lblPatient1 = new Label();
			this.lblAdmittedDate0 = new Label();
			this.txtAddress = new TextBox();
			this.tabTop4 = new TableLayoutPanel();
			this.lblSl = new Label();
			this.lblTc = new Label();
			this.lblTn = new Label();
			this.txtIns = new TextBox();
			this.lblTv = new Label();
			this.lblHelp2 = new Label();
			this.lblIns = new Label();
			this.txtRs = new TextBox();
			this.txtCh = new TextBox();
			this.lblUt = new Label();
			this.lblRs = new Label();
			this.lblCh = new Label();
			this.txtTc = new TextBox();
			this.txtNv = new TextBox();
			this.txtUt = new TextBox();
			this.txtTn = new TextBox();
			this.txtSl = new TextBox();
			this.panel3 = new Panel();
			this.lvwDetails = new ListView();
			this.g1 = new WidthGridView();
			this.cmdPlus = new Button();
			this.linkLabel1 = new LinkLabel();
			this.tabTop1 = new TableLayoutPanel();
			this.lblPatientNo = new Label();
			this.lblClose = new Label();
			this.label17 = new Label();
			this.txtPatientNo = new TextBox();
			this.lblCategory = new Label();
			this.dtpBookingDate = new DateTextPicker();
			this.btnSearchPatientNo = new Button();
			this.btnNewPatient = new Button();
			this.lblStatus = new Label();
			this.tabTop3 = new TableLayoutPanel();
			this.dtpDOB = new DateTextPicker();
			this.txtRemarks = new TextBox();
			this.label8 = new Label();
			this.label9 = new Label();
			this.btnSearchBill = new Button();
			this.dtpResultTime = new DateTextPicker();
			this.txtGroupAmount = new TextBox();
			this.lblGroupAmount = new Label();
			this.label2 = new Label();
			this.label11 = new Label();
			this.txtEntryNo = new TextBox();
			this.dtpResultDate = new DateTextPicker();
			this.label6 = new Label();
			this.cmbTestGroup = new ComboBox();
			this.label10 = new Label();
			this.dtpSampleDate = new DateTextPicker();
			this.label5 = new Label();
			this.dtpSampleTime = new DateTextPicker();
			this.cmbDoctor = new ComboBox();
			this.label7 = new Label();
			this.label4 = new Label();
			this.label3 = new Label();
			this.txtTestGroup = new TextBox();
			this.chkAuto = new CheckBox();
			this.g2 = new WidthGridView();
			this.tabBottom1 = new TableLayoutPanel();
			this.btnWinPrintReport = new Button();
			this.btnHelp = new Button();
			this.btnAdd = new Button();
			this.chkLabPrintContinously = new CheckBox();
			this.lblFee = new Label();
			this.label13 = new Label();
			this.txtInsurance = new TextBox();
			this.lblDiscount = new Label();
			this.lblPaid = new Label();
			this.dtpCollectionDate = new DateTextPicker();
			this.txtPaid = new TextBox();
			this.lblBalance = new Label();
			this.txtBalance = new TextBox();
			this.txtDiscount = new TextBox();
			this.txtAmount = new TextBox();
			this.infCardNo2 = new Label();
			this.cmbCardNo = new ComboBox();
			this.btnEdit = new Button();
			this.btnRemove = new Button();
			this.panel7 = new Panel();
			this.btnDosPrintBill = new Button();
			this.btnWinPrintBill = new Button();
			this.lblCollectionDate = new Label();
			this.btnClose = new Button();
			this.lnkNewCode = new LinkLabel();
			this.btnClear = new Button();
			this.btnPdfPrintReport = new Button();
			this.lblOb = new Label();
			this.tabPage2 = new TabPage();
			this.dtpRegDate = new DateTextPicker();
			this.tabCashCounter = new TableLayoutPanel();
			this.label27 = new Label();
			this.label12 = new Label();
			this.button2 = new Button();
			this.chkAuto8 = new CheckBox();
			this.g8 = new WidthGridView();
			this.btnHelp8 = new Button();
			this.btnSearchEntryNo8 = new Button();
			this.btnRemove8 = new Button();
			this.btnAdd8 = new Button();
			this.btnEdit8 = new Button();
			this.txtEntryNo8 = new TextBox();
			this.lblAmount = new Label();
			this.txtPayment8 = new TextBox();
			this.txtDiscount8 = new TextBox();
			this.label24 = new Label();
			this.lblSlno = new Label();
			this.lblPatientNo8 = new Label();
			this.txtPatientNo8 = new TextBox();
			this.btnSearchPtNo8 = new Button();
			this.dtpDate8 = new DateTextPicker();
			this.label23 = new Label();
			this.lblPayable8 = new Label();
			this.lblPatient8 = new Label();
			this.txtOsBalance = new TextBox();
			this.tabPage3 = new TabPage();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.g4 = new WidthGridView();
			this.label15 = new Label();
			this.label1 = new Label();
			this.btnSearchToday = new Button();
			this.button3 = new Button();
			this.btnHome = new Button();
			this.dtpToday = new DateTextPicker();
			this.tabPage4 = new TabPage();
			this.tabMain44 = new TableLayoutPanel();
			this.g44 = new WidthGridView();
			this.lblHelp44 = new Label();
			this.btnSearch44 = new Button();
			this.button7 = new Button();
			this.button8 = new Button();
			this.dtpTo44 = new DateTextPicker();
			this.dtpFrom44 = new DateTextPicker();
			this.label14 = new Label();
			this.txtPatientNo44 = new TextBox();
			this.lblPatientNo4 = new Label();
			this.chkClearLabRequest5 = new CheckBox();
			this.lblClose4 = new Label();
			this.tabPage5 = new TabPage();
			this.tabMain9 = new TableLayoutPanel();
			this.tableLayoutPanel6 = new TableLayoutPanel();
			this.tableLayoutPanel8 = new TableLayoutPanel();
			this.nudAgeTo9 = new NumericUpDown();
			this.nudAgeFrom9 = new NumericUpDown();
			this.lblPatient = new Label();
			this.txtPatient9 = new TextBox();
			this.label18 = new Label();
			this.label22 = new Label();
			this.txtAddress9 = new TextBox();
			this.txtPhoneNo9 = new TextBox();
			this.tableLayoutPanel11 = new TableLayoutPanel();
			this.chkMale9 = new CheckBox();
			this.chkFemale9 = new CheckBox();
			this.label19 = new Label();
			this.label20 = new Label();
			this.btnSearch9 = new Button();
			this.button1 = new Button();
			this.optStart9 = new RadioButton();
			this.optMiddle9 = new RadioButton();
			this.label21 = new Label();
			this.cmbPlace9 = new ComboBox();
			this.g9 = new WidthGridView();
			this.label25 = new Label();
			this.tabPage6 = new TabPage();
			this.tabMain6 = new TableLayoutPanel();
			this.txtColumResolutionOffset = new TextBox();
			this.txtColumResolutionOffset2 = new TextBox();
			this.label30 = new Label();
			this.label31 = new Label();
			this.label32 = new Label();
			this.txtProductNameOffset = new TextBox();
			this.label28 = new Label();
			this.button5 = new Button();
			this.label26 = new Label();
			this.chkGroupSeperate = new CheckBox();
			this.label16 = new Label();
			this.txtNvalueSize = new TextBox();
			this.dtpAgeTo = new DateTextPicker();
			this.dtpAgeFrom = new DateTextPicker();
			this.toolTip1 = new ToolTip(this.components);
			this.winPrintBill = new PrintDocument();
			this.printPreviewBill = new PrintPreviewDialog();
			this.winReport = new PrintDocument();
			this.ttpGroupAmount = new System.Windows.Forms.ToolTip(this.components);
			this.printPreviewReport = new System.Windows.Forms.PrintPreviewDialog();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabMain.SuspendLayout();
			this.tabTop2.SuspendLayout();
			this.tabTop4.SuspendLayout();
			this.panel3.SuspendLayout();
			((ISupportInitialize)this.g1).BeginInit();
			this.tabTop1.SuspendLayout();
			this.tabTop3.SuspendLayout();
			((ISupportInitialize)this.g2).BeginInit();
			this.tabBottom1.SuspendLayout();
			this.panel7.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabCashCounter.SuspendLayout();
			((ISupportInitialize)this.g8).BeginInit();
			this.tabPage3.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((ISupportInitialize)this.g4).BeginInit();
			this.tabPage4.SuspendLayout();
			this.tabMain44.SuspendLayout();
			((ISupportInitialize)this.g44).BeginInit();
			this.tabPage5.SuspendLayout();
			this.tabMain9.SuspendLayout();
			this.tableLayoutPanel6.SuspendLayout();
			this.tableLayoutPanel8.SuspendLayout();
			((ISupportInitialize)this.nudAgeTo9).BeginInit();
			((ISupportInitialize)this.nudAgeFrom9).BeginInit();
			this.tableLayoutPanel11.SuspendLayout();
			((ISupportInitialize)this.g9).BeginInit();
			this.tabPage6.SuspendLayout();
			this.tabMain6.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Controls.Add(this.tabPage6);
			this.tabControl1.Dock = DockStyle.Fill;
			this.tabControl1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.tabControl1.Location = new Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new Size(1016, 732);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = Color.FromArgb(196, 222, 232);
			this.tabPage1.Controls.Add(this.tabMain);
			this.tabPage1.Location = new Point(4, 25);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new Padding(3);
			this.tabPage1.Size = new Size(1008, 703);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Main Page";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabMain
			// 
			this.tabMain.BackColor = Color.Transparent;
			this.tabMain.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
			this.tabMain.ColumnCount = 2;
			this.tabMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 80f));
			this.tabMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
			this.tabMain.Controls.Add(this.chkClearLabRequest, 1, 4);
			this.tabMain.Controls.Add(this.tabTop2, 0, 1);
			this.tabMain.Controls.Add(this.tabTop4, 0, 3);
			this.tabMain.Controls.Add(this.tabTop1, 0, 0);
			this.tabMain.Controls.Add(this.tabTop3, 0, 2);
			this.tabMain.Controls.Add(this.g2, 1, 0);
			this.tabMain.Controls.Add(this.tabBottom1, 0, 5);
			this.tabMain.Controls.Add(this.lblOb, 1, 5);
			this.tabMain.Dock = DockStyle.Fill;
			this.tabMain.Location = new Point(3, 3);
			this.tabMain.Margin = new Padding(0);
			this.tabMain.Name = "tabMain";
			this.tabMain.RowCount = 6;
			this.tabMain.RowStyles.Add(new RowStyle(SizeType.Percent, 5f));
			this.tabMain.RowStyles.Add(new RowStyle(SizeType.Percent, 10f));
			this.tabMain.RowStyles.Add(new RowStyle(SizeType.Percent, 18f));
			this.tabMain.RowStyles.Add(new RowStyle(SizeType.Percent, 49f));
			this.tabMain.RowStyles.Add(new RowStyle(SizeType.Percent, 4f));
			this.tabMain.RowStyles.Add(new RowStyle(SizeType.Percent, 14f));
			this.tabMain.Size = new Size(1002, 697);
			this.tabMain.TabIndex = 230;
			// 
			// chkClearLabRequest
			// 
			this.chkClearLabRequest.AutoSize = true;
			this.chkClearLabRequest.BackColor = Color.Transparent;
			this.chkClearLabRequest.Dock = DockStyle.Fill;
			this.chkClearLabRequest.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
			this.chkClearLabRequest.ForeColor = Color.Red;
			this.chkClearLabRequest.Location = new Point(803, 570);
			this.chkClearLabRequest.Margin = new Padding(2, 0, 0, 0);
			this.chkClearLabRequest.Name = "chkClearLabRequest";
			this.chkClearLabRequest.Size = new Size(198, 27);
			this.chkClearLabRequest.TabIndex = 22247;
			this.chkClearLabRequest.Text = "Clear Test Request from List";
			this.toolTip1.SetToolTip(this.chkClearLabRequest, "Clear Test Request from List");
			this.chkClearLabRequest.UseVisualStyleBackColor = false;
			// 
			// tabTop2
			// 
			this.tabTop2.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
			this.tabTop2.ColumnCount = 6;
			this.tabTop2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32f));
			this.tabTop2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8f));
			this.tabTop2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6f));
			this.tabTop2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
			this.tabTop2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13f));
			this.tabTop2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 31f));
			this.tabTop2.Controls.Add(this.txtMobile, 4, 1);
			this.tabTop2.Controls.Add(this.txtSex, 2, 1);
			this.tabTop2.Controls.Add(this.txtAge, 1, 1);
			this.tabTop2.Controls.Add(this.txtPatient, 0, 1);
			this.tabTop2.Controls.Add(this.lblDob0, 1, 0);
			this.tabTop2.Controls.Add(this.lblSex, 2, 0);
			this.tabTop2.Controls.Add(this.lblWeight0, 3, 0);
			this.tabTop2.Controls.Add(this.lblGuardian0, 4, 0);
			this.tabTop2.Controls.Add(this.lblWeight, 3, 1);
			this.tabTop2.Controls.Add(this.lblPatient1, 0, 0);
			this.tabTop2.Controls.Add(this.lblAdmittedDate0, 5, 0);
			this.tabTop2.Controls.Add(this.txtAddress, 5, 1);
			this.tabTop2.Dock = DockStyle.Fill;
			this.tabTop2.Location = new Point(1, 36);
			this.tabTop2.Margin = new Padding(0);
			this.tabTop2.Name = "tabTop2";
			this.tabTop2.RowCount = 2;
			this.tabTop2.RowStyles.Add(new RowStyle(SizeType.Percent, 40f));
			this.tabTop2.RowStyles.Add(new RowStyle(SizeType.Percent, 60f));
			this.tabTop2.Size = new Size(799, 69);
			this.tabTop2.TabIndex = 0;
			// 
			// txtMobile
			// 
			this.txtMobile.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtMobile.CharacterCasing = CharacterCasing.Upper;
			this.txtMobile.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtMobile.Location = new Point(449, 30);
			this.txtMobile.Margin = new Padding(1);
			this.txtMobile.Name = "txtMobile";
			this.txtMobile.ReadOnly = true;
			this.txtMobile.Size = new Size(100, 22);
			this.txtMobile.TabIndex = 93;
			this.txtMobile.TextAlign = HorizontalAlignment.Center;
			this.txtMobile.KeyPress += new KeyPressEventHandler(this.txtPhoneNo_KeyPress);
			// 
			// txtSex
			// 
			this.txtSex.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.txtSex.CharacterCasing = CharacterCasing.Upper;
			this.txtSex.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtSex.Location = new Point(320, 30);
			this.txtSex.Margin = new Padding(1);
			this.txtSex.MaxLength = 1;
			this.txtSex.Name = "txtSex";
			this.txtSex.ReadOnly = true;
			this.txtSex.Size = new Size(45, 22);
			this.txtSex.TabIndex = 92;
			this.txtSex.Text = "F";
			this.txtSex.TextAlign = HorizontalAlignment.Center;
			this.txtSex.KeyPress += new KeyPressEventHandler(this.txtGender_KeyPress);
			// 
			// txtAge
			// 
			this.txtAge.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtAge.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtAge.Location = new Point(256, 30);
			this.txtAge.Margin = new Padding(1);
			this.txtAge.MaxLength = 2;
			this.txtAge.Name = "txtAge";
			this.txtAge.ReadOnly = true;
			this.txtAge.Size = new Size(60, 22);
			this.txtAge.TabIndex = 91;
			this.txtAge.TextAlign = HorizontalAlignment.Center;
			this.txtAge.Leave += new EventHandler(this.txtAge_Leave);
			this.txtAge.KeyPress += new KeyPressEventHandler(this.txtAge_KeyPress);
			// 
			// txtPatient
			// 
			this.txtPatient.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtPatient.CharacterCasing = CharacterCasing.Upper;
			this.txtPatient.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtPatient.Location = new Point(3, 30);
			this.txtPatient.Margin = new Padding(1);
			this.txtPatient.Name = "txtPatient";
			this.txtPatient.ReadOnly = true;
			this.txtPatient.Size = new Size(249, 22);
			this.txtPatient.TabIndex = 90;
			this.txtPatient.KeyPress += new KeyPressEventHandler(this.txtPatient_KeyPress);
			// 
			// lblDob0
			// 
			this.lblDob0.BackColor = Color.WhiteSmoke;
			this.lblDob0.Dock = DockStyle.Fill;
			this.lblDob0.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblDob0.Location = new Point(255, 2);
			this.lblDob0.Margin = new Padding(0);
			this.lblDob0.Name = "lblDob0";
			this.lblDob0.Size = new Size(62, 25);
			this.lblDob0.TabIndex = 62;
			this.lblDob0.Text = "Age";
			this.lblDob0.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lblSex
			// 
			this.lblSex.Anchor = AnchorStyles.Bottom;
			this.lblSex.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblSex.Location = new Point(326, 11);
			this.lblSex.Name = "lblSex";
			this.lblSex.Size = new Size(32, 16);
			this.lblSex.TabIndex = 64;
			this.lblSex.Text = "Sex";
			this.lblSex.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lblWeight0
			// 
			this.lblWeight0.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.lblWeight0.AutoSize = true;
			this.lblWeight0.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblWeight0.Location = new Point(371, 14);
			this.lblWeight0.Name = "lblWeight0";
			this.lblWeight0.Size = new Size(72, 13);
			this.lblWeight0.TabIndex = 88;
			this.lblWeight0.Text = "Weight";
			this.lblWeight0.TextAlign = ContentAlignment.BottomCenter;
			// 
			// lblGuardian0
			// 
			this.lblGuardian0.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.lblGuardian0.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblGuardian0.Location = new Point(451, 11);
			this.lblGuardian0.Name = "lblGuardian0";
			this.lblGuardian0.Size = new Size(96, 16);
			this.lblGuardian0.TabIndex = 82;
			this.lblGuardian0.Text = "Phone/Mobile";
			this.lblGuardian0.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lblWeight
			// 
			this.lblWeight.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.lblWeight.BorderStyle = BorderStyle.FixedSingle;
			this.lblWeight.FlatStyle = FlatStyle.Popup;
			this.lblWeight.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblWeight.Location = new Point(369, 30);
			this.lblWeight.Margin = new Padding(1);
			this.lblWeight.Name = "lblWeight";
			this.lblWeight.Size = new Size(76, 20);
			this.lblWeight.TabIndex = 89;
			this.lblWeight.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lblPatient1
			// 
			this.lblPatient1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.lblPatient1.AutoSize = true;
			this.lblPatient1.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblPatient1.ForeColor = Color.Purple;
			this.lblPatient1.Location = new Point(5, 9);
			this.lblPatient1.Name = "lblPatient1";
			this.lblPatient1.Size = new Size(121, 18);
			this.lblPatient1.TabIndex = 60;
			this.lblPatient1.Text = "* Patient Name";
			// 
			// lblAdmittedDate0
			// 
			this.lblAdmittedDate0.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.lblAdmittedDate0.AutoSize = true;
			this.lblAdmittedDate0.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblAdmittedDate0.Location = new Point(555, 11);
			this.lblAdmittedDate0.Name = "lblAdmittedDate0";
			this.lblAdmittedDate0.Size = new Size(122, 16);
			this.lblAdmittedDate0.TabIndex = 84;
			this.lblAdmittedDate0.Text = "Address with Place";
			// 
			// txtAddress
			// 
			this.txtAddress.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtAddress.CharacterCasing = CharacterCasing.Upper;
			this.txtAddress.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtAddress.Location = new Point(553, 30);
			this.txtAddress.Margin = new Padding(1);
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.ReadOnly = true;
			this.txtAddress.Size = new Size(243, 22);
			this.txtAddress.TabIndex = 93;
			this.txtAddress.TextAlign = HorizontalAlignment.Center;
			// 
			// tabTop4
			// 
			this.tabTop4.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
			this.tabTop4.ColumnCount = 9;
			this.tabTop4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.206823f));
			this.tabTop4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 4.275764f));
			this.tabTop4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.25862f));
			this.tabTop4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.44775f));
			this.tabTop4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18.172f));
			this.tabTop4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.68942f));
			this.tabTop4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.97394f));
			this.tabTop4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.987839f));
			this.tabTop4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.987839f));
			this.tabTop4.Controls.Add(this.lblSl, 1, 0);
			this.tabTop4.Controls.Add(this.lblTc, 2, 0);
			this.tabTop4.Controls.Add(this.lblTn, 3, 0);
			this.tabTop4.Controls.Add(this.txtIns, 8, 1);
			this.tabTop4.Controls.Add(this.lblTv, 4, 0);
			this.tabTop4.Controls.Add(this.lblHelp2, 0, 3);
			this.tabTop4.Controls.Add(this.lblIns, 8, 0);
			this.tabTop4.Controls.Add(this.txtRs, 6, 1);
			this.tabTop4.Controls.Add(this.txtCh, 7, 1);
			this.tabTop4.Controls.Add(this.lblUt, 5, 0);
			this.tabTop4.Controls.Add(this.lblRs, 6, 0);
			this.tabTop4.Controls.Add(this.lblCh, 7, 0);
			this.tabTop4.Controls.Add(this.txtTc, 2, 1);
			this.tabTop4.Controls.Add(this.txtNv, 4, 1);
			this.tabTop4.Controls.Add(this.txtUt, 5, 1);
			this.tabTop4.Controls.Add(this.txtTn, 3, 1);
			this.tabTop4.Controls.Add(this.txtSl, 1, 1);
			this.tabTop4.Controls.Add(this.panel3, 0, 2);
			this.tabTop4.Controls.Add(this.cmdPlus, 0, 0);
			this.tabTop4.Controls.Add(this.linkLabel1, 7, 3);
			this.tabTop4.Dock = DockStyle.Fill;
			this.tabTop4.Location = new Point(1, 231);
			this.tabTop4.Margin = new Padding(0);
			this.tabTop4.Name = "tabTop4";
			this.tabTop4.RowCount = 4;
			this.tabMain.SetRowSpan(this.tabTop4, 2);
			this.tabTop4.RowStyles.Add(new RowStyle(SizeType.Percent, 7f));
			this.tabTop4.RowStyles.Add(new RowStyle(SizeType.Percent, 8f));
			this.tabTop4.RowStyles.Add(new RowStyle(SizeType.Percent, 80f));
			this.tabTop4.RowStyles.Add(new RowStyle(SizeType.Percent, 5f));
			this.tabTop4.Size = new Size(799, 366);
			this.tabTop4.TabIndex = 0;
			// 
			// lblSl
			// 
			this.lblSl.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.lblSl.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblSl.Location = new Point(31, 11);
			this.lblSl.Name = "lblSl";
			this.lblSl.Size = new Size(27, 15);
			this.lblSl.TabIndex = 216;
			this.lblSl.Text = "S#";
			this.lblSl.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lblTc
			// 
			this.lblTc.Dock = DockStyle.Fill;
			this.lblTc.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblTc.ForeColor = Color.Maroon;
			this.lblTc.Location = new Point(63, 2);
			this.lblTc.Margin = new Padding(0);
			this.lblTc.Name = "lblTc";
			this.lblTc.Size = new Size(95, 24);
			this.lblTc.TabIndex = 217;
			this.lblTc.Text = "Code [1st Lr && eK]";
			this.lblTc.TextAlign = ContentAlignment.BottomCenter;
			// 
			// lblTn
			// 
			this.lblTn.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.lblTn.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblTn.Location = new Point(163, 13);
			this.lblTn.Name = "lblTn";
			this.lblTn.Size = new Size(168, 13);
			this.lblTn.TabIndex = 218;
			this.lblTn.Text = "Name of Test [->> TAB Key]";
			this.lblTn.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// txtIns
			// 
			this.txtIns.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtIns.Enabled = false;
			this.txtIns.Location = new Point(738, 28);
			this.txtIns.Margin = new Padding(0);
			this.txtIns.Name = "txtIns";
			this.txtIns.ReadOnly = true;
			this.txtIns.Size = new Size(59, 22);
			this.txtIns.TabIndex = 233;
			this.txtIns.Text = "0.00";
			this.txtIns.TextAlign = HorizontalAlignment.Center;
			// 
			// lblTv
			// 
			this.lblTv.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.lblTv.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblTv.Location = new Point(339, 8);
			this.lblTv.Name = "lblTv";
			this.lblTv.Size = new Size(135, 18);
			this.lblTv.TabIndex = 219;
			this.lblTv.Text = "Normal Value";
			this.lblTv.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lblHelp2
			// 
			this.lblHelp2.AutoSize = true;
			this.lblHelp2.BackColor = Color.WhiteSmoke;
			this.tabTop4.SetColumnSpan(this.lblHelp2, 7);
			this.lblHelp2.Dock = DockStyle.Fill;
			this.lblHelp2.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblHelp2.ForeColor = Color.DarkRed;
			this.lblHelp2.Location = new Point(2, 344);
			this.lblHelp2.Margin = new Padding(0);
			this.lblHelp2.Name = "lblHelp2";
			this.lblHelp2.Size = new Size(678, 20);
			this.lblHelp2.TabIndex = 227;
			this.lblHelp2.Text = "Step 1: Type Patient No && Click Search. See Help for More Details.   [To avoid an Entry, Select && Click Left X]";
			this.lblHelp2.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblIns
			// 
			this.lblIns.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.lblIns.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblIns.Location = new Point(738, 11);
			this.lblIns.Margin = new Padding(0);
			this.lblIns.Name = "lblIns";
			this.lblIns.Size = new Size(59, 15);
			this.lblIns.TabIndex = 234;
			this.lblIns.Text = "Insurance";
			this.lblIns.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// txtRs
			// 
			this.txtRs.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtRs.Location = new Point(564, 28);
			this.txtRs.Margin = new Padding(0);
			this.txtRs.Name = "txtRs";
			this.txtRs.Size = new Size(116, 22);
			this.txtRs.TabIndex = 213;
			this.txtRs.TextAlign = HorizontalAlignment.Center;
			this.txtRs.Leave += new EventHandler(this.txtRs_Leave);
			this.txtRs.KeyUp += new KeyEventHandler(this.txtTc_KeyUp);
			this.txtRs.KeyPress += new KeyPressEventHandler(this.txtTv_KeyPress);
			this.txtRs.Enter += new EventHandler(this.txtRs_Enter);
			// 
			// txtCh
			// 
			this.txtCh.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtCh.Location = new Point(682, 28);
			this.txtCh.Margin = new Padding(0);
			this.txtCh.Name = "txtCh";
			this.txtCh.Size = new Size(54, 22);
			this.txtCh.TabIndex = 215;
			this.txtCh.Tag = "0";
			this.txtCh.Text = "0.00";
			this.txtCh.TextAlign = HorizontalAlignment.Center;
			this.txtCh.Leave += new EventHandler(this.txtCh_Leave);
			this.txtCh.KeyUp += new KeyEventHandler(this.txtTc_KeyUp);
			this.txtCh.KeyPress += new KeyPressEventHandler(this.txtTv_KeyPress);
			this.txtCh.Enter += new EventHandler(this.txtCh_Enter);
			// 
			// lblUt
			// 
			this.lblUt.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.lblUt.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblUt.Location = new Point(482, 11);
			this.lblUt.Name = "lblUt";
			this.lblUt.Size = new Size(77, 15);
			this.lblUt.TabIndex = 220;
			this.lblUt.Text = "Unit";
			this.lblUt.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lblRs
			// 
			this.lblRs.Dock = DockStyle.Fill;
			this.lblRs.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblRs.ForeColor = Color.Maroon;
			this.lblRs.Location = new Point(564, 2);
			this.lblRs.Margin = new Padding(0);
			this.lblRs.Name = "lblRs";
			this.lblRs.Size = new Size(116, 24);
			this.lblRs.TabIndex = 224;
			this.lblRs.Text = "Result";
			this.lblRs.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lblCh
			// 
			this.lblCh.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.lblCh.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblCh.Location = new Point(682, 11);
			this.lblCh.Margin = new Padding(0);
			this.lblCh.Name = "lblCh";
			this.lblCh.Size = new Size(54, 15);
			this.lblCh.TabIndex = 225;
			this.lblCh.Text = "Charges";
			this.lblCh.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// txtTc
			// 
			this.txtTc.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtTc.BackColor = Color.White;
			this.txtTc.CharacterCasing = CharacterCasing.Upper;
			this.txtTc.Location = new Point(63, 28);
			this.txtTc.Margin = new Padding(0);
			this.txtTc.Name = "txtTc";
			this.txtTc.Size = new Size(95, 22);
			this.txtTc.TabIndex = 212;
			this.txtTc.TextAlign = HorizontalAlignment.Center;
			this.txtTc.Leave += new EventHandler(this.txtTc_Leave);
			this.txtTc.KeyUp += new KeyEventHandler(this.txtTc_KeyUp);
			this.txtTc.KeyPress += new KeyPressEventHandler(this.txtTc_KeyPress);
			// 
			// txtNv
			// 
			this.txtNv.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtNv.Location = new Point(336, 28);
			this.txtNv.Margin = new Padding(0);
			this.txtNv.Name = "txtNv";
			this.txtNv.ReadOnly = true;
			this.txtNv.Size = new Size(141, 22);
			this.txtNv.TabIndex = 2144;
			this.txtNv.TextAlign = HorizontalAlignment.Center;
			this.txtNv.KeyUp += new KeyEventHandler(this.txtTc_KeyUp);
			this.txtNv.KeyPress += new KeyPressEventHandler(this.txtTv_KeyPress);
			// 
			// txtUt
			// 
			this.txtUt.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtUt.Location = new Point(479, 28);
			this.txtUt.Margin = new Padding(0);
			this.txtUt.Name = "txtUt";
			this.txtUt.ReadOnly = true;
			this.txtUt.Size = new Size(83, 22);
			this.txtUt.TabIndex = 2155;
			this.txtUt.TextAlign = HorizontalAlignment.Center;
			this.txtUt.KeyUp += new KeyEventHandler(this.txtTc_KeyUp);
			this.txtUt.KeyPress += new KeyPressEventHandler(this.txtTv_KeyPress);
			// 
			// txtTn
			// 
			this.txtTn.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtTn.Enabled = false;
			this.txtTn.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtTn.Location = new Point(160, 28);
			this.txtTn.Margin = new Padding(0);
			this.txtTn.Name = "txtTn";
			this.txtTn.ReadOnly = true;
			this.txtTn.Size = new Size(174, 22);
			this.txtTn.TabIndex = 2133;
			this.txtTn.TextAlign = HorizontalAlignment.Center;
			// 
			// txtSl
			// 
			this.txtSl.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtSl.Enabled = false;
			this.txtSl.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.txtSl.Location = new Point(28, 28);
			this.txtSl.Margin = new Padding(0);
			this.txtSl.Name = "txtSl";
			this.txtSl.ReadOnly = true;
			this.txtSl.Size = new Size(33, 29);
			this.txtSl.TabIndex = 211;
			this.txtSl.Text = "1";
			this.txtSl.TextAlign = HorizontalAlignment.Center;
			// 
			// panel3
			// 
			this.tabTop4.SetColumnSpan(this.panel3, 9);
			this.panel3.Controls.Add(this.lvwDetails);
			this.panel3.Controls.Add(this.g1);
			this.panel3.Dock = DockStyle.Fill;
			this.panel3.Location = new Point(5, 61);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(789, 278);
			this.panel3.TabIndex = 235;
			// 
			// lvwDetails
			// 
			this.lvwDetails.BackColor = Color.FromArgb(255, 224, 192);
			this.lvwDetails.ForeColor = Color.Blue;
			this.lvwDetails.Location = new Point(73, 4);
			this.lvwDetails.Name = "lvwDetails";
			this.lvwDetails.Size = new Size(476, 162);
			this.lvwDetails.TabIndex = 226;
			this.lvwDetails.UseCompatibleStateImageBehavior = false;
			this.lvwDetails.View = View.Details;
			this.lvwDetails.MouseClick += new MouseEventHandler(this.lvwDetails_MouseClick);
			this.lvwDetails.Leave += new EventHandler(this.lvwDetails_Leave);
			this.lvwDetails.KeyPress += new KeyPressEventHandler(this.lvwDetails_KeyPress);
			// 
			// g1
			// 
			this.g1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.g1.ColumnHeadersVisible = false;
			this.g1.Dock = DockStyle.Fill;
			this.g1.Location = new Point(0, 0);
			this.g1.Margin = new Padding(0);
			this.g1.Name = "g1";
			this.g1.RowHeadersWidth = 20;
			this.g1.ScrollBars = ScrollBars.Vertical;
			this.g1.Size = new Size(789, 278);
			this.g1.TabIndex = 5;
			this.g1.CellClick += new DataGridViewCellEventHandler(this.g1_CellClick);
			// 
			// cmdPlus
			// 
			this.cmdPlus.Dock = DockStyle.Fill;
			this.cmdPlus.Enabled = false;
			this.cmdPlus.Font = new Font("Tahoma", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.cmdPlus.ForeColor = Color.Red;
			this.cmdPlus.Location = new Point(2, 2);
			this.cmdPlus.Margin = new Padding(0);
			this.cmdPlus.Name = "cmdPlus";
			this.tabTop4.SetRowSpan(this.cmdPlus, 2);
			this.cmdPlus.Size = new Size(24, 54);
			this.cmdPlus.TabIndex = 221;
			this.cmdPlus.Text = "X";
			this.cmdPlus.UseVisualStyleBackColor = true;
			this.cmdPlus.Click += new EventHandler(this.cmdPlus_Click);
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.BackColor = Color.WhiteSmoke;
			this.tabTop4.SetColumnSpan(this.linkLabel1, 2);
			this.linkLabel1.Dock = DockStyle.Fill;
			this.linkLabel1.LinkColor = Color.FromArgb(0, 0, 192);
			this.linkLabel1.Location = new Point(682, 344);
			this.linkLabel1.Margin = new Padding(0);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new Size(115, 20);
			this.linkLabel1.TabIndex = 230;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Printer Settings";
			this.linkLabel1.TextAlign = ContentAlignment.MiddleCenter;
			this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// tabTop1
			// 
			this.tabTop1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
			this.tabTop1.ColumnCount = 9;
			this.tabTop1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11.13333f));
			this.tabTop1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11.95803f));
			this.tabTop1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.1712f));
			this.tabTop1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.70154f));
			this.tabTop1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13.04762f));
			this.tabTop1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13.04762f));
			this.tabTop1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.51893f));
			this.tabTop1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.33738f));
			this.tabTop1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.084346f));
			this.tabTop1.Controls.Add(this.lblPatientNo, 0, 0);
			this.tabTop1.Controls.Add(this.lblClose, 8, 0);
			this.tabTop1.Controls.Add(this.label17, 6, 0);
			this.tabTop1.Controls.Add(this.txtPatientNo, 1, 0);
			this.tabTop1.Controls.Add(this.lblCategory, 4, 0);
			this.tabTop1.Controls.Add(this.dtpBookingDate, 7, 0);
			this.tabTop1.Controls.Add(this.btnSearchPatientNo, 2, 0);
			this.tabTop1.Controls.Add(this.btnNewPatient, 3, 0);
			this.tabTop1.Controls.Add(this.lblStatus, 5, 0);
			this.tabTop1.Dock = DockStyle.Fill;
			this.tabTop1.Location = new Point(1, 1);
			this.tabTop1.Margin = new Padding(0);
			this.tabTop1.Name = "tabTop1";
			this.tabTop1.RowCount = 1;
			this.tabTop1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tabTop1.Size = new Size(799, 34);
			this.tabTop1.TabIndex = 164;
			// 
			// lblPatientNo
			// 
			this.lblPatientNo.Dock = DockStyle.Fill;
			this.lblPatientNo.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblPatientNo.ForeColor = Color.FromArgb(192, 64, 0);
			this.lblPatientNo.Location = new Point(2, 2);
			this.lblPatientNo.Margin = new Padding(0);
			this.lblPatientNo.Name = "lblPatientNo";
			this.lblPatientNo.Size = new Size(86, 30);
			this.lblPatientNo.TabIndex = 59;
			this.lblPatientNo.Text = "* Patient No";
			this.lblPatientNo.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblClose
			// 
			this.lblClose.AutoSize = true;
			this.lblClose.Dock = DockStyle.Fill;
			this.lblClose.Font = new Font("Tahoma", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblClose.ForeColor = Color.Red;
			this.lblClose.Location = new Point(772, 2);
			this.lblClose.Name = "lblClose";
			this.lblClose.Size = new Size(22, 30);
			this.lblClose.TabIndex = 163;
			this.lblClose.Text = "X";
			this.lblClose.TextAlign = ContentAlignment.MiddleCenter;
			this.lblClose.Click += new EventHandler(this.btnClose_Click);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Dock = DockStyle.Fill;
			this.label17.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label17.Location = new Point(575, 2);
			this.label17.Name = "label17";
			this.label17.Size = new Size(91, 30);
			this.label17.TabIndex = 159;
			this.label17.Text = "Booking Date";
			this.label17.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtPatientNo
			// 
			this.txtPatientNo.CharacterCasing = CharacterCasing.Upper;
			this.txtPatientNo.Dock = DockStyle.Fill;
			this.txtPatientNo.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.txtPatientNo.Location = new Point(91, 2);
			this.txtPatientNo.Margin = new Padding(1, 0, 1, 0);
			this.txtPatientNo.Name = "txtPatientNo";
			this.txtPatientNo.Size = new Size(91, 24);
			this.txtPatientNo.TabIndex = 1;
			this.txtPatientNo.Tag = "0";
			this.txtPatientNo.TextAlign = HorizontalAlignment.Center;
			this.txtPatientNo.Leave += new EventHandler(this.txtPatientNo_Leave);
			this.txtPatientNo.KeyPress += new KeyPressEventHandler(this.txtPatientNo_KeyPress);
			// 
			// lblCategory
			// 
			this.lblCategory.BorderStyle = BorderStyle.FixedSingle;
			this.lblCategory.Dock = DockStyle.Fill;
			this.lblCategory.FlatStyle = FlatStyle.Popup;
			this.lblCategory.Font = new Font("Times New Roman", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblCategory.Location = new Point(367, 2);
			this.lblCategory.Margin = new Padding(1, 0, 1, 0);
			this.lblCategory.Name = "lblCategory";
			this.lblCategory.Size = new Size(99, 30);
			this.lblCategory.TabIndex = 87;
			this.lblCategory.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// dtpBookingDate
			// 
			this.dtpBookingDate.CustomFormat = "dd-MM-yyyy";
			this.dtpBookingDate.Dock = DockStyle.Fill;
			this.dtpBookingDate.Format = DateTimePickerFormat.Custom;
			this.dtpBookingDate.Location = new Point(672, 2);
			this.dtpBookingDate.Margin = new Padding(1, 0, 1, 0);
			this.dtpBookingDate.Name = "dtpBookingDate";
			this.dtpBookingDate.Size = new Size(94, 22);
			this.dtpBookingDate.TabIndex = 160;
			this.dtpBookingDate.ValueChanged += new EventHandler(this.dtpBookingDate_ValueChanged);
			// 
			// btnSearchPatientNo
			// 
			this.btnSearchPatientNo.Dock = DockStyle.Fill;
			this.btnSearchPatientNo.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnSearchPatientNo.ForeColor = Color.FromArgb(192, 64, 0);
			this.btnSearchPatientNo.Location = new Point(185, 2);
			this.btnSearchPatientNo.Margin = new Padding(0);
			this.btnSearchPatientNo.Name = "btnSearchPatientNo";
			this.btnSearchPatientNo.Size = new Size(79, 30);
			this.btnSearchPatientNo.TabIndex = 2;
			this.btnSearchPatientNo.Text = "&Search";
			this.btnSearchPatientNo.UseVisualStyleBackColor = true;
			this.btnSearchPatientNo.Click += new EventHandler(this.btnSearchPatientNo_Click);
			// 
			// btnNewPatient
			// 
			this.btnNewPatient.Dock = DockStyle.Fill;
			this.btnNewPatient.FlatAppearance.BorderColor = Color.OrangeRed;
			this.btnNewPatient.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnNewPatient.ForeColor = Color.Blue;
			this.btnNewPatient.Location = new Point(266, 2);
			this.btnNewPatient.Margin = new Padding(0);
			this.btnNewPatient.Name = "btnNewPatient";
			this.btnNewPatient.Size = new Size(98, 30);
			this.btnNewPatient.TabIndex = 162;
			this.btnNewPatient.Text = "&New Patient [If Month in Age, Click Me.  Ex, 2 Month old]";
			this.toolTip1.SetToolTip(this.btnNewPatient, "[If Month in Age, Click Here.  Ex, 1 or 2 Month old Baby]");
			this.btnNewPatient.UseVisualStyleBackColor = true;
			this.btnNewPatient.Visible = false;
			// 
			// lblStatus
			// 
			this.lblStatus.BorderStyle = BorderStyle.Fixed3D;
			this.lblStatus.Dock = DockStyle.Fill;
			this.lblStatus.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
			this.lblStatus.ForeColor = Color.Maroon;
			this.lblStatus.Location = new Point(470, 2);
			this.lblStatus.Margin = new Padding(1, 0, 1, 0);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new Size(99, 30);
			this.lblStatus.TabIndex = 164;
			this.lblStatus.Text = "status";
			this.lblStatus.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// tabTop3
			// 
			this.tabTop3.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
			this.tabTop3.ColumnCount = 8;
			this.tabTop3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
			this.tabTop3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19f));
			this.tabTop3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
			this.tabTop3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12f));
			this.tabTop3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
			this.tabTop3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
			this.tabTop3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19f));
			this.tabTop3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
			this.tabTop3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.tabTop3.Controls.Add(this.dtpDOB, 2, 0);
			this.tabTop3.Controls.Add(this.txtRemarks, 5, 3);
			this.tabTop3.Controls.Add(this.label8, 2, 3);
			this.tabTop3.Controls.Add(this.label9, 4, 2);
			this.tabTop3.Controls.Add(this.btnSearchBill, 1, 1);
			this.tabTop3.Controls.Add(this.dtpResultTime, 4, 3);
			this.tabTop3.Controls.Add(this.txtGroupAmount, 7, 1);
			this.tabTop3.Controls.Add(this.lblGroupAmount, 7, 0);
			this.tabTop3.Controls.Add(this.label2, 0, 0);
			this.tabTop3.Controls.Add(this.label11, 5, 2);
			this.tabTop3.Controls.Add(this.txtEntryNo, 0, 1);
			this.tabTop3.Controls.Add(this.dtpResultDate, 3, 3);
			this.tabTop3.Controls.Add(this.label6, 3, 2);
			this.tabTop3.Controls.Add(this.cmbTestGroup, 5, 1);
			this.tabTop3.Controls.Add(this.label10, 2, 1);
			this.tabTop3.Controls.Add(this.dtpSampleDate, 3, 1);
			this.tabTop3.Controls.Add(this.label5, 3, 0);
			this.tabTop3.Controls.Add(this.dtpSampleTime, 4, 1);
			this.tabTop3.Controls.Add(this.cmbDoctor, 0, 3);
			this.tabTop3.Controls.Add(this.label7, 4, 0);
			this.tabTop3.Controls.Add(this.label4, 0, 2);
			this.tabTop3.Controls.Add(this.label3, 5, 0);
			this.tabTop3.Controls.Add(this.txtTestGroup, 6, 2);
			this.tabTop3.Controls.Add(this.chkAuto, 1, 0);
			this.tabTop3.Dock = DockStyle.Fill;
			this.tabTop3.Location = new Point(1, 106);
			this.tabTop3.Margin = new Padding(0);
			this.tabTop3.Name = "tabTop3";
			this.tabTop3.RowCount = 4;
			this.tabTop3.RowStyles.Add(new RowStyle(SizeType.Percent, 20f));
			this.tabTop3.RowStyles.Add(new RowStyle(SizeType.Percent, 31f));
			this.tabTop3.RowStyles.Add(new RowStyle(SizeType.Percent, 20f));
			this.tabTop3.RowStyles.Add(new RowStyle(SizeType.Percent, 29f));
			this.tabTop3.Size = new Size(799, 124);
			this.tabTop3.TabIndex = 209;
			// 
			// dtpDOB
			// 
			this.dtpDOB.Anchor = AnchorStyles.Top;
			this.dtpDOB.CustomFormat = "dd-MM-yyyy";
			this.dtpDOB.Format = DateTimePickerFormat.Custom;
			this.dtpDOB.Location = new Point(257, 5);
			this.dtpDOB.Name = "dtpDOB";
			this.dtpDOB.Size = new Size(28, 22);
			this.dtpDOB.TabIndex = 107;
			this.dtpDOB.Visible = false;
			this.dtpDOB.ValueChanged += new EventHandler(this.dtpDOB_ValueChanged);
			// 
			// txtRemarks
			// 
			this.tabTop3.SetColumnSpan(this.txtRemarks, 3);
			this.txtRemarks.Dock = DockStyle.Fill;
			this.txtRemarks.Location = new Point(488, 88);
			this.txtRemarks.Margin = new Padding(1);
			this.txtRemarks.Multiline = true;
			this.txtRemarks.Name = "txtRemarks";
			this.txtRemarks.Size = new Size(308, 33);
			this.txtRemarks.TabIndex = 187;
			this.txtRemarks.TextAlign = HorizontalAlignment.Center;
			// 
			// label8
			// 
			this.label8.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.label8.AutoSize = true;
			this.label8.Font = new Font("Times New Roman", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label8.ForeColor = Color.Purple;
			this.label8.Location = new Point(256, 87);
			this.label8.Name = "label8";
			this.label8.Size = new Size(51, 17);
			this.label8.TabIndex = 208;
			this.label8.Text = "Result";
			// 
			// label9
			// 
			this.label9.Anchor = (AnchorStyles.Bottom);
			this.label9.AutoSize = true;
			this.label9.Font = new Font("Times New Roman", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label9.ForeColor = Color.Purple;
			this.label9.Location = new Point(428, 70);
			this.label9.Name = "label9";
			this.label9.Size = new Size(35, 15);
			this.label9.TabIndex = 194;
			this.label9.Text = "Time";
			// 
			// btnSearchBill
			// 
			this.btnSearchBill.Dock = DockStyle.Fill;
			this.btnSearchBill.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnSearchBill.ForeColor = Color.FromArgb(192, 64, 0);
			this.btnSearchBill.Location = new Point(82, 26);
			this.btnSearchBill.Margin = new Padding(0);
			this.btnSearchBill.Name = "btnSearchBill";
			this.btnSearchBill.Size = new Size(148, 35);
			this.btnSearchBill.TabIndex = 207;
			this.btnSearchBill.Text = "Search Bill";
			this.btnSearchBill.UseVisualStyleBackColor = true;
			this.btnSearchBill.Click += new EventHandler(this.btnSearchBill_Click);
			// 
			// dtpResultTime
			// 
			this.dtpResultTime.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.dtpResultTime.CustomFormat = "dd-MMM-yyyy";
			this.dtpResultTime.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.dtpResultTime.Format = DateTimePickerFormat.Time;
			this.dtpResultTime.Location = new Point(408, 88);
			this.dtpResultTime.Margin = new Padding(1);
			this.dtpResultTime.Name = "dtpResultTime";
			this.dtpResultTime.Size = new Size(76, 21);
			this.dtpResultTime.TabIndex = 193;
			// 
			// txtGroupAmount
			// 
			this.txtGroupAmount.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtGroupAmount.Enabled = false;
			this.txtGroupAmount.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtGroupAmount.Location = new Point(718, 27);
			this.txtGroupAmount.Margin = new Padding(1);
			this.txtGroupAmount.Name = "txtGroupAmount";
			this.txtGroupAmount.Size = new Size(78, 22);
			this.txtGroupAmount.TabIndex = 212;
			this.txtGroupAmount.Tag = "0.00";
			this.txtGroupAmount.Text = "0.00";
			this.txtGroupAmount.TextAlign = HorizontalAlignment.Center;
			this.txtGroupAmount.Leave += new EventHandler(this.txtFee_Leave);
			this.txtGroupAmount.KeyPress += new KeyPressEventHandler(this.txtFee_KeyPress);
			this.txtGroupAmount.Enter += new EventHandler(this.txtFee_Enter);
			// 
			// lblGroupAmount
			// 
			this.lblGroupAmount.Anchor = (AnchorStyles.Bottom);
			this.lblGroupAmount.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblGroupAmount.Location = new Point(723, 8);
			this.lblGroupAmount.Name = "lblGroupAmount";
			this.lblGroupAmount.Size = new Size(67, 16);
			this.lblGroupAmount.TabIndex = 213;
			this.lblGroupAmount.Text = "Amount";
			this.lblGroupAmount.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.Anchor = (AnchorStyles.Bottom);
			this.label2.AutoSize = true;
			this.label2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label2.ForeColor = Color.IndianRed;
			this.label2.Location = new Point(9, 8);
			this.label2.Name = "label2";
			this.label2.Size = new Size(64, 16);
			this.label2.TabIndex = 198;
			this.label2.Text = "* Bill No";
			// 
			// label11
			// 
			this.label11.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.label11.AutoSize = true;
			this.label11.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label11.Location = new Point(490, 72);
			this.label11.Name = "label11";
			this.label11.Size = new Size(56, 13);
			this.label11.TabIndex = 188;
			this.label11.Text = "Remarks";
			// 
			// txtEntryNo
			// 
			this.txtEntryNo.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtEntryNo.CharacterCasing = CharacterCasing.Upper;
			this.txtEntryNo.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.txtEntryNo.Location = new Point(3, 27);
			this.txtEntryNo.Margin = new Padding(1);
			this.txtEntryNo.Name = "txtEntryNo";
			this.txtEntryNo.Size = new Size(76, 24);
			this.txtEntryNo.TabIndex = 197;
			this.txtEntryNo.Tag = "0";
			this.txtEntryNo.TextAlign = HorizontalAlignment.Center;
			// 
			// dtpResultDate
			// 
			this.dtpResultDate.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.dtpResultDate.CustomFormat = "dd-MM-yyyy";
			this.dtpResultDate.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.dtpResultDate.Format = DateTimePickerFormat.Custom;
			this.dtpResultDate.Location = new Point(313, 88);
			this.dtpResultDate.Margin = new Padding(1);
			this.dtpResultDate.Name = "dtpResultDate";
			this.dtpResultDate.Size = new Size(91, 20);
			this.dtpResultDate.TabIndex = 186;
			// 
			// label6
			// 
			this.label6.Anchor = (AnchorStyles.Bottom);
			this.label6.AutoSize = true;
			this.label6.Font = new Font("Times New Roman", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label6.ForeColor = Color.Purple;
			this.label6.Location = new Point(342, 70);
			this.label6.Name = "label6";
			this.label6.Size = new Size(32, 15);
			this.label6.TabIndex = 190;
			this.label6.Text = "Date";
			// 
			// cmbTestGroup
			// 
			this.cmbTestGroup.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.tabTop3.SetColumnSpan(this.cmbTestGroup, 2);
			this.cmbTestGroup.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbTestGroup.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.cmbTestGroup.FormattingEnabled = true;
			this.cmbTestGroup.Location = new Point(488, 27);
			this.cmbTestGroup.Margin = new Padding(1);
			this.cmbTestGroup.Name = "cmbTestGroup";
			this.cmbTestGroup.Size = new Size(226, 23);
			this.cmbTestGroup.TabIndex = 210;
			this.cmbTestGroup.Tag = "0";
			this.cmbTestGroup.SelectedIndexChanged += new EventHandler(this.cmbTestGroup_SelectedIndexChanged);
			this.cmbTestGroup.Leave += new EventHandler(this.cmbTestGroup_Leave);
			// 
			// label10
			// 
			this.label10.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.label10.AutoSize = true;
			this.label10.Font = new Font("Times New Roman", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label10.ForeColor = Color.Purple;
			this.label10.Location = new Point(252, 26);
			this.label10.Name = "label10";
			this.label10.Size = new Size(55, 17);
			this.label10.TabIndex = 209;
			this.label10.Text = "Sample";
			// 
			// dtpSampleDate
			// 
			this.dtpSampleDate.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.dtpSampleDate.CustomFormat = "dd-MM-yyyy";
			this.dtpSampleDate.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.dtpSampleDate.Format = DateTimePickerFormat.Custom;
			this.dtpSampleDate.Location = new Point(313, 27);
			this.dtpSampleDate.Margin = new Padding(1);
			this.dtpSampleDate.Name = "dtpSampleDate";
			this.dtpSampleDate.Size = new Size(91, 20);
			this.dtpSampleDate.TabIndex = 185;
			// 
			// label5
			// 
			this.label5.Anchor = (AnchorStyles.Bottom);
			this.label5.AutoSize = true;
			this.label5.Font = new Font("Times New Roman", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label5.ForeColor = Color.Purple;
			this.label5.Location = new Point(341, 9);
			this.label5.Name = "label5";
			this.label5.Size = new Size(35, 15);
			this.label5.TabIndex = 189;
			this.label5.Text = " Date";
			// 
			// dtpSampleTime
			// 
			this.dtpSampleTime.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.dtpSampleTime.CustomFormat = "dd-MMM-yyyy";
			this.dtpSampleTime.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.dtpSampleTime.Format = DateTimePickerFormat.Time;
			this.dtpSampleTime.Location = new Point(408, 27);
			this.dtpSampleTime.Margin = new Padding(1);
			this.dtpSampleTime.Name = "dtpSampleTime";
			this.dtpSampleTime.Size = new Size(76, 21);
			this.dtpSampleTime.TabIndex = 191;
			// 
			// cmbDoctor
			// 
			this.cmbDoctor.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.tabTop3.SetColumnSpan(this.cmbDoctor, 2);
			this.cmbDoctor.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbDoctor.FormattingEnabled = true;
			this.cmbDoctor.Location = new Point(3, 88);
			this.cmbDoctor.Margin = new Padding(1);
			this.cmbDoctor.Name = "cmbDoctor";
			this.cmbDoctor.Size = new Size(226, 24);
			this.cmbDoctor.TabIndex = 202;
			this.cmbDoctor.Tag = "NA";
			this.cmbDoctor.KeyPress += new KeyPressEventHandler(this.cmbDoctor_KeyPress);
			// 
			// label7
			// 
			this.label7.Anchor = (AnchorStyles.Bottom);
			this.label7.AutoSize = true;
			this.label7.Font = new Font("Times New Roman", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label7.ForeColor = Color.Purple;
			this.label7.Location = new Point(428, 9);
			this.label7.Name = "label7";
			this.label7.Size = new Size(35, 15);
			this.label7.TabIndex = 192;
			this.label7.Text = "Time";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = Color.WhiteSmoke;
			this.tabTop3.SetColumnSpan(this.label4, 2);
			this.label4.Dock = DockStyle.Fill;
			this.label4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label4.ForeColor = Color.FromArgb(192, 0, 192);
			this.label4.Location = new Point(2, 63);
			this.label4.Margin = new Padding(0);
			this.label4.Name = "label4";
			this.label4.Size = new Size(228, 22);
			this.label4.TabIndex = 203;
			this.label4.Text = "Name of Reference Doctor/Self";
			this.label4.TextAlign = ContentAlignment.BottomLeft;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = Color.WhiteSmoke;
			this.tabTop3.SetColumnSpan(this.label3, 2);
			this.label3.Dock = DockStyle.Fill;
			this.label3.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label3.ForeColor = Color.FromArgb(192, 0, 192);
			this.label3.Location = new Point(487, 2);
			this.label3.Margin = new Padding(0);
			this.label3.Name = "label3";
			this.label3.Size = new Size(228, 22);
			this.label3.TabIndex = 211;
			this.label3.Text = "Group Name";
			this.label3.TextAlign = ContentAlignment.BottomLeft;
			// 
			// txtTestGroup
			// 
			this.tabTop3.SetColumnSpan(this.txtTestGroup, 2);
			this.txtTestGroup.Dock = DockStyle.Fill;
			this.txtTestGroup.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtTestGroup.Location = new Point(567, 63);
			this.txtTestGroup.Margin = new Padding(0);
			this.txtTestGroup.Name = "txtTestGroup";
			this.txtTestGroup.ReadOnly = true;
			this.txtTestGroup.Size = new Size(230, 20);
			this.txtTestGroup.TabIndex = 212;
			this.txtTestGroup.Tag = "0.00";
			this.txtTestGroup.Text = "Group Name";
			this.txtTestGroup.Leave += new EventHandler(this.txtFee_Leave);
			this.txtTestGroup.KeyPress += new KeyPressEventHandler(this.txtFee_KeyPress);
			this.txtTestGroup.Enter += new EventHandler(this.txtFee_Enter);
			// 
			// chkAuto
			// 
			this.chkAuto.AutoSize = true;
			this.chkAuto.BackColor = Color.Transparent;
			this.chkAuto.Checked = true;
			this.chkAuto.CheckState = CheckState.Checked;
			this.chkAuto.Dock = DockStyle.Fill;
			this.chkAuto.Location = new Point(84, 2);
			this.chkAuto.Margin = new Padding(2, 0, 0, 0);
			this.chkAuto.Name = "chkAuto";
			this.chkAuto.Size = new Size(146, 22);
			this.chkAuto.TabIndex = 163;
			this.chkAuto.Text = "Auto Increment";
			this.chkAuto.UseVisualStyleBackColor = false;
			// 
			// g2
			// 
			this.g2.BackgroundColor = Color.White;
			this.g2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.g2.Dock = DockStyle.Fill;
			this.g2.Location = new Point(801, 1);
			this.g2.Margin = new Padding(0);
			this.g2.Name = "g2";
			this.g2.RowHeadersWidth = 5;
			this.tabMain.SetRowSpan(this.g2, 4);
			this.g2.Size = new Size(200, 568);
			this.g2.TabIndex = 228;
			this.g2.CellClick += new DataGridViewCellEventHandler(this.g2_CellClick);
			// 
			// tabBottom1
			// 
			this.tabBottom1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
			this.tabBottom1.ColumnCount = 9;
			this.tabBottom1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
			this.tabBottom1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12f));
			this.tabBottom1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8f));
			this.tabBottom1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
			this.tabBottom1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13f));
			this.tabBottom1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12f));
			this.tabBottom1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14f));
			this.tabBottom1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14f));
			this.tabBottom1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7f));
			this.tabBottom1.Controls.Add(this.btnWinPrintReport, 6, 2);
			this.tabBottom1.Controls.Add(this.btnHelp, 8, 1);
			this.tabBottom1.Controls.Add(this.btnAdd, 0, 2);
			this.tabBottom1.Controls.Add(this.chkLabPrintContinously, 1, 2);
			this.tabBottom1.Controls.Add(this.lblFee, 0, 0);
			this.tabBottom1.Controls.Add(this.label13, 1, 0);
			this.tabBottom1.Controls.Add(this.txtInsurance, 1, 1);
			this.tabBottom1.Controls.Add(this.lblDiscount, 4, 0);
			this.tabBottom1.Controls.Add(this.lblPaid, 6, 0);
			this.tabBottom1.Controls.Add(this.dtpCollectionDate, 7, 1);
			this.tabBottom1.Controls.Add(this.txtPaid, 6, 1);
			this.tabBottom1.Controls.Add(this.lblBalance, 5, 0);
			this.tabBottom1.Controls.Add(this.txtBalance, 5, 1);
			this.tabBottom1.Controls.Add(this.txtDiscount, 4, 1);
			this.tabBottom1.Controls.Add(this.txtAmount, 0, 1);
			this.tabBottom1.Controls.Add(this.infCardNo2, 2, 0);
			this.tabBottom1.Controls.Add(this.cmbCardNo, 2, 1);
			this.tabBottom1.Controls.Add(this.btnEdit, 2, 2);
			this.tabBottom1.Controls.Add(this.btnRemove, 3, 2);
			this.tabBottom1.Controls.Add(this.panel7, 4, 2);
			this.tabBottom1.Controls.Add(this.lblCollectionDate, 7, 0);
			this.tabBottom1.Controls.Add(this.btnClose, 8, 2);
			this.tabBottom1.Controls.Add(this.lnkNewCode, 8, 0);
			this.tabBottom1.Controls.Add(this.btnClear, 5, 2);
			this.tabBottom1.Controls.Add(this.btnPdfPrintReport, 7, 2);
			this.tabBottom1.Dock = DockStyle.Fill;
			this.tabBottom1.Location = new Point(1, 598);
			this.tabBottom1.Margin = new Padding(0);
			this.tabBottom1.Name = "tabBottom1";
			this.tabBottom1.RowCount = 3;
			this.tabBottom1.RowStyles.Add(new RowStyle(SizeType.Percent, 25f));
			this.tabBottom1.RowStyles.Add(new RowStyle(SizeType.Percent, 35f));
			this.tabBottom1.RowStyles.Add(new RowStyle(SizeType.Percent, 40f));
			this.tabBottom1.Size = new Size(799, 98);
			this.tabBottom1.TabIndex = 0;
			// 
			// btnWinPrintReport
			// 
			this.btnWinPrintReport.Dock = DockStyle.Fill;
			this.btnWinPrintReport.Enabled = false;
			this.btnWinPrintReport.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnWinPrintReport.Location = new Point(518, 60);
			this.btnWinPrintReport.Margin = new Padding(1);
			this.btnWinPrintReport.Name = "btnWinPrintReport";
			this.btnWinPrintReport.Size = new Size(107, 35);
			this.btnWinPrintReport.TabIndex = 213;
			this.btnWinPrintReport.Text = "Print &Report [W]";
			this.toolTip1.SetToolTip(this.btnWinPrintReport, "[Result must be given to Print]");
			this.btnWinPrintReport.UseVisualStyleBackColor = true;
			this.btnWinPrintReport.Click += new EventHandler(this.btnPrintReportWin_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Dock = DockStyle.Fill;
			this.btnHelp.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnHelp.ForeColor = Color.FromArgb(0, 64, 64);
			this.btnHelp.Location = new Point(739, 26);
			this.btnHelp.Margin = new Padding(0);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new Size(58, 31);
			this.btnHelp.TabIndex = 221;
			this.btnHelp.Text = "&Help?";
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Dock = DockStyle.Fill;
			this.btnAdd.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnAdd.ForeColor = Color.FromArgb(64, 64, 0);
			this.btnAdd.Location = new Point(2, 59);
			this.btnAdd.Margin = new Padding(0);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new Size(77, 37);
			this.btnAdd.TabIndex = 200;
			this.btnAdd.Text = "&OK";
			this.toolTip1.SetToolTip(this.btnAdd, "[Press F1 for Save    F11 for Help]");
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			// 
			// chkLabPrintContinously
			// 
			this.chkLabPrintContinously.AutoSize = true;
			this.chkLabPrintContinously.Dock = DockStyle.Fill;
			this.chkLabPrintContinously.Font = new Font("Times New Roman", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.chkLabPrintContinously.Location = new Point(83, 59);
			this.chkLabPrintContinously.Margin = new Padding(2, 0, 0, 0);
			this.chkLabPrintContinously.Name = "chkLabPrintContinously";
			this.chkLabPrintContinously.Size = new Size(91, 37);
			this.chkLabPrintContinously.TabIndex = 214;
			this.chkLabPrintContinously.Text = "Print [No Preview]";
			this.chkLabPrintContinously.UseVisualStyleBackColor = true;
			// 
			// lblFee
			// 
			this.lblFee.Dock = DockStyle.Fill;
			this.lblFee.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblFee.ForeColor = Color.Purple;
			this.lblFee.Location = new Point(5, 2);
			this.lblFee.Name = "lblFee";
			this.lblFee.Size = new Size(71, 22);
			this.lblFee.TabIndex = 157;
			this.lblFee.Text = "Fee ";
			this.lblFee.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// label13
			// 
			this.label13.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.label13.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label13.Location = new Point(84, 9);
			this.label13.Name = "label13";
			this.label13.Size = new Size(87, 15);
			this.label13.TabIndex = 220;
			this.label13.Text = "Insurance";
			this.label13.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// txtInsurance
			// 
			this.txtInsurance.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtInsurance.Enabled = false;
			this.txtInsurance.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.txtInsurance.Location = new Point(82, 27);
			this.txtInsurance.Margin = new Padding(1);
			this.txtInsurance.Name = "txtInsurance";
			this.txtInsurance.Size = new Size(91, 22);
			this.txtInsurance.TabIndex = 168;
			this.txtInsurance.Text = "0.00";
			this.txtInsurance.TextAlign = HorizontalAlignment.Center;
			this.txtInsurance.Leave += new EventHandler(this.txtFee_Leave);
			this.txtInsurance.KeyPress += new KeyPressEventHandler(this.txtFee_KeyPress);
			this.txtInsurance.Enter += new EventHandler(this.txtFee_Enter);
			// 
			// lblDiscount
			// 
			this.lblDiscount.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.lblDiscount.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblDiscount.Location = new Point(322, 9);
			this.lblDiscount.Name = "lblDiscount";
			this.lblDiscount.Size = new Size(95, 15);
			this.lblDiscount.TabIndex = 159;
			this.lblDiscount.Text = "Discount";
			this.lblDiscount.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lblPaid
			// 
			this.lblPaid.Dock = DockStyle.Fill;
			this.lblPaid.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblPaid.ForeColor = Color.Maroon;
			this.lblPaid.Location = new Point(520, 2);
			this.lblPaid.Name = "lblPaid";
			this.lblPaid.Size = new Size(103, 22);
			this.lblPaid.TabIndex = 163;
			this.lblPaid.Text = "Paid";
			this.lblPaid.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// dtpCollectionDate
			// 
			this.dtpCollectionDate.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.dtpCollectionDate.CustomFormat = "dd-MM-yyyy";
			this.dtpCollectionDate.Format = DateTimePickerFormat.Custom;
			this.dtpCollectionDate.Location = new Point(629, 27);
			this.dtpCollectionDate.Margin = new Padding(1);
			this.dtpCollectionDate.Name = "dtpCollectionDate";
			this.dtpCollectionDate.Size = new Size(107, 22);
			this.dtpCollectionDate.TabIndex = 164;
			this.dtpCollectionDate.ValueChanged += new EventHandler(this.dtpCollectionDate_ValueChanged);
			// 
			// txtPaid
			// 
			this.txtPaid.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtPaid.Location = new Point(518, 27);
			this.txtPaid.Margin = new Padding(1);
			this.txtPaid.Name = "txtPaid";
			this.txtPaid.Size = new Size(107, 22);
			this.txtPaid.TabIndex = 16;
			this.txtPaid.Text = "0.00";
			this.txtPaid.TextAlign = HorizontalAlignment.Center;
			this.txtPaid.Leave += new EventHandler(this.txtFee_Leave);
			this.txtPaid.KeyPress += new KeyPressEventHandler(this.txtFee_KeyPress);
			this.txtPaid.Enter += new EventHandler(this.txtFee_Enter);
			// 
			// lblBalance
			// 
			this.lblBalance.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.lblBalance.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblBalance.Location = new Point(425, 9);
			this.lblBalance.Name = "lblBalance";
			this.lblBalance.Size = new Size(87, 15);
			this.lblBalance.TabIndex = 161;
			this.lblBalance.Text = "Balance";
			this.lblBalance.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// txtBalance
			// 
			this.txtBalance.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtBalance.Enabled = false;
			this.txtBalance.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.txtBalance.Location = new Point(423, 27);
			this.txtBalance.Margin = new Padding(1);
			this.txtBalance.Name = "txtBalance";
			this.txtBalance.Size = new Size(91, 22);
			this.txtBalance.TabIndex = 15;
			this.txtBalance.Text = "0.00";
			this.txtBalance.TextAlign = HorizontalAlignment.Center;
			// 
			// txtDiscount
			// 
			this.txtDiscount.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtDiscount.Location = new Point(320, 27);
			this.txtDiscount.Margin = new Padding(1);
			this.txtDiscount.Name = "txtDiscount";
			this.txtDiscount.Size = new Size(99, 22);
			this.txtDiscount.TabIndex = 14;
			this.txtDiscount.Text = "0.00";
			this.txtDiscount.TextAlign = HorizontalAlignment.Center;
			this.txtDiscount.Leave += new EventHandler(this.txtFee_Leave);
			this.txtDiscount.KeyPress += new KeyPressEventHandler(this.txtFee_KeyPress);
			this.txtDiscount.Enter += new EventHandler(this.txtFee_Enter);
			// 
			// txtAmount
			// 
			this.txtAmount.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtAmount.Enabled = false;
			this.txtAmount.Location = new Point(3, 27);
			this.txtAmount.Margin = new Padding(1);
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Size = new Size(75, 22);
			this.txtAmount.TabIndex = 13;
			this.txtAmount.Tag = "0";
			this.txtAmount.Text = "0.00";
			this.txtAmount.TextAlign = HorizontalAlignment.Center;
			this.txtAmount.Leave += new EventHandler(this.txtFee_Leave);
			this.txtAmount.KeyPress += new KeyPressEventHandler(this.txtFee_KeyPress);
			this.txtAmount.Enter += new EventHandler(this.txtFee_Enter);
			// 
			// infCardNo2
			// 
			this.infCardNo2.AutoSize = true;
			this.infCardNo2.BackColor = Color.WhiteSmoke;
			this.tabBottom1.SetColumnSpan(this.infCardNo2, 2);
			this.infCardNo2.Dock = DockStyle.Fill;
			this.infCardNo2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.infCardNo2.Location = new Point(176, 2);
			this.infCardNo2.Margin = new Padding(0);
			this.infCardNo2.Name = "infCardNo2";
			this.infCardNo2.Size = new Size(141, 22);
			this.infCardNo2.TabIndex = 219;
			this.infCardNo2.Text = "Ins.Card/Policy No";
			this.infCardNo2.TextAlign = ContentAlignment.BottomLeft;
			// 
			// cmbCardNo
			// 
			this.cmbCardNo.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.tabBottom1.SetColumnSpan(this.cmbCardNo, 2);
			this.cmbCardNo.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbCardNo.FormattingEnabled = true;
			this.cmbCardNo.Location = new Point(177, 27);
			this.cmbCardNo.Margin = new Padding(1);
			this.cmbCardNo.Name = "cmbCardNo";
			this.cmbCardNo.Size = new Size(139, 24);
			this.cmbCardNo.TabIndex = 218;
			this.cmbCardNo.Tag = "0";
			this.cmbCardNo.SelectedIndexChanged += new EventHandler(this.cmbCardNo2_SelectedIndexChanged);
			// 
			// btnEdit
			// 
			this.btnEdit.Dock = DockStyle.Fill;
			this.btnEdit.Enabled = false;
			this.btnEdit.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnEdit.Location = new Point(177, 60);
			this.btnEdit.Margin = new Padding(1);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new Size(60, 35);
			this.btnEdit.TabIndex = 215;
			this.btnEdit.Text = "&Edit";
			this.btnEdit.UseVisualStyleBackColor = true;
			this.btnEdit.Click += new EventHandler(this.btnAdd_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Dock = DockStyle.Fill;
			this.btnRemove.Enabled = false;
			this.btnRemove.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnRemove.Location = new Point(241, 60);
			this.btnRemove.Margin = new Padding(1);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new Size(75, 35);
			this.btnRemove.TabIndex = 203;
			this.btnRemove.Text = "&Remove";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.btnDosPrintBill);
			this.panel7.Controls.Add(this.btnWinPrintBill);
			this.panel7.Dock = DockStyle.Fill;
			this.panel7.Location = new Point(320, 60);
			this.panel7.Margin = new Padding(1);
			this.panel7.Name = "panel7";
			this.panel7.Size = new Size(99, 35);
			this.panel7.TabIndex = 228;
			// 
			// btnDosPrintBill
			// 
			this.btnDosPrintBill.Enabled = false;
			this.btnDosPrintBill.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnDosPrintBill.ForeColor = Color.FromArgb(64, 64, 0);
			this.btnDosPrintBill.Location = new Point(0, 0);
			this.btnDosPrintBill.Margin = new Padding(1);
			this.btnDosPrintBill.Name = "btnDosPrintBill";
			this.btnDosPrintBill.Size = new Size(99, 35);
			this.btnDosPrintBill.TabIndex = 204;
			this.btnDosPrintBill.Text = "&Print Bill [D]";
			this.btnDosPrintBill.UseVisualStyleBackColor = true;
			this.btnDosPrintBill.Visible = false;
			this.btnDosPrintBill.Click += new EventHandler(this.btnPrintBillDos_Click);
			// 
			// btnWinPrintBill
			// 
			this.btnWinPrintBill.Dock = DockStyle.Fill;
			this.btnWinPrintBill.Enabled = false;
			this.btnWinPrintBill.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnWinPrintBill.ForeColor = Color.FromArgb(64, 64, 0);
			this.btnWinPrintBill.Location = new Point(0, 0);
			this.btnWinPrintBill.Margin = new Padding(1);
			this.btnWinPrintBill.Name = "btnWinPrintBill";
			this.btnWinPrintBill.Size = new Size(99, 35);
			this.btnWinPrintBill.TabIndex = 212;
			this.btnWinPrintBill.Text = "&Print Bill [W]";
			this.btnWinPrintBill.UseVisualStyleBackColor = true;
			this.btnWinPrintBill.Visible = false;
			this.btnWinPrintBill.Click += new EventHandler(this.btnPrintBillWin_Click);
			// 
			// lblCollectionDate
			// 
			this.lblCollectionDate.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.lblCollectionDate.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblCollectionDate.Location = new Point(631, 9);
			this.lblCollectionDate.Name = "lblCollectionDate";
			this.lblCollectionDate.Size = new Size(103, 15);
			this.lblCollectionDate.TabIndex = 165;
			this.lblCollectionDate.Text = " Date";
			this.lblCollectionDate.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// btnClose
			// 
			this.btnClose.Dock = DockStyle.Fill;
			this.btnClose.Font = new Font("Tahoma", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnClose.ForeColor = Color.Red;
			this.btnClose.Location = new Point(740, 60);
			this.btnClose.Margin = new Padding(1);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(56, 35);
			this.btnClose.TabIndex = 201;
			this.btnClose.Text = "X";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			// 
			// lnkNewCode
			// 
			this.lnkNewCode.AutoSize = true;
			this.lnkNewCode.Dock = DockStyle.Fill;
			this.lnkNewCode.LinkColor = Color.Fuchsia;
			this.lnkNewCode.Location = new Point(739, 2);
			this.lnkNewCode.Margin = new Padding(0);
			this.lnkNewCode.Name = "lnkNewCode";
			this.lnkNewCode.Size = new Size(58, 22);
			this.lnkNewCode.TabIndex = 230;
			this.lnkNewCode.TabStop = true;
			this.lnkNewCode.Text = "Codes";
			this.lnkNewCode.TextAlign = ContentAlignment.MiddleCenter;
			this.lnkNewCode.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkNewCode_LinkClicked);
			// 
			// btnClear
			// 
			this.btnClear.Dock = DockStyle.Fill;
			this.btnClear.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnClear.ForeColor = Color.Red;
			this.btnClear.Location = new Point(423, 60);
			this.btnClear.Margin = new Padding(1);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new Size(91, 35);
			this.btnClear.TabIndex = 222;
			this.btnClear.Text = "&Clear";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new EventHandler(this.btnClear_Click);
			// 
			// btnPdfPrintReport
			// 
			this.btnPdfPrintReport.Dock = DockStyle.Fill;
			this.btnPdfPrintReport.Enabled = false;
			this.btnPdfPrintReport.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnPdfPrintReport.ForeColor = Color.Black;
			this.btnPdfPrintReport.Location = new Point(629, 60);
			this.btnPdfPrintReport.Margin = new Padding(1);
			this.btnPdfPrintReport.Name = "btnPdfPrintReport";
			this.btnPdfPrintReport.Size = new Size(107, 35);
			this.btnPdfPrintReport.TabIndex = 217;
			this.btnPdfPrintReport.Text = "&Print Report [P]";
			this.toolTip1.SetToolTip(this.btnPdfPrintReport, "[Result must be given to Print]");
			this.btnPdfPrintReport.UseVisualStyleBackColor = true;
			this.btnPdfPrintReport.Click += new EventHandler(this.btnPrintReportPdf_Click);
			// 
			// lblOb
			// 
			this.lblOb.AutoSize = true;
			this.lblOb.BackColor = Color.Transparent;
			this.lblOb.Dock = DockStyle.Fill;
			this.lblOb.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblOb.ForeColor = Color.DarkRed;
			this.lblOb.Location = new Point(804, 598);
			this.lblOb.Name = "lblOb";
			this.lblOb.Size = new Size(194, 98);
			this.lblOb.TabIndex = 227;
			this.lblOb.Text = "[O/b]";
			this.lblOb.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.dtpRegDate);
			this.tabPage2.Controls.Add(this.tabCashCounter);
			this.tabPage2.Location = new Point(4, 25);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new Size(1008, 703);
			this.tabPage2.TabIndex = 2;
			this.tabPage2.Text = "Cash Counter";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// dtpRegDate
			// 
			this.dtpRegDate.Anchor = AnchorStyles.None;
			this.dtpRegDate.CustomFormat = "";
			this.dtpRegDate.Enabled = false;
			this.dtpRegDate.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.dtpRegDate.Format = DateTimePickerFormat.Short;
			this.dtpRegDate.Location = new Point(850, 11);
			this.dtpRegDate.Margin = new Padding(0);
			this.dtpRegDate.Name = "dtpRegDate";
			this.dtpRegDate.Size = new Size(89, 22);
			this.dtpRegDate.TabIndex = 12935;
			this.dtpRegDate.Visible = false;
			// 
			// tabCashCounter
			// 
			this.tabCashCounter.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom);
			this.tabCashCounter.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
			this.tabCashCounter.ColumnCount = 6;
			this.tabCashCounter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12f));
			this.tabCashCounter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12f));
			this.tabCashCounter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 38f));
			this.tabCashCounter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17f));
			this.tabCashCounter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12f));
			this.tabCashCounter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9f));
			this.tabCashCounter.Controls.Add(this.label27, 3, 0);
			this.tabCashCounter.Controls.Add(this.label12, 2, 4);
			this.tabCashCounter.Controls.Add(this.button2, 5, 4);
			this.tabCashCounter.Controls.Add(this.chkAuto8, 2, 2);
			this.tabCashCounter.Controls.Add(this.g8, 0, 3);
			this.tabCashCounter.Controls.Add(this.btnHelp8, 4, 4);
			this.tabCashCounter.Controls.Add(this.btnSearchEntryNo8, 1, 2);
			this.tabCashCounter.Controls.Add(this.btnRemove8, 3, 4);
			this.tabCashCounter.Controls.Add(this.btnAdd8, 0, 4);
			this.tabCashCounter.Controls.Add(this.btnEdit8, 1, 4);
			this.tabCashCounter.Controls.Add(this.txtEntryNo8, 0, 2);
			this.tabCashCounter.Controls.Add(this.lblAmount, 4, 1);
			this.tabCashCounter.Controls.Add(this.txtPayment8, 4, 2);
			this.tabCashCounter.Controls.Add(this.txtDiscount8, 5, 2);
			this.tabCashCounter.Controls.Add(this.label24, 5, 1);
			this.tabCashCounter.Controls.Add(this.lblSlno, 0, 1);
			this.tabCashCounter.Controls.Add(this.lblPatientNo8, 0, 0);
			this.tabCashCounter.Controls.Add(this.txtPatientNo8, 1, 0);
			this.tabCashCounter.Controls.Add(this.btnSearchPtNo8, 2, 0);
			this.tabCashCounter.Controls.Add(this.dtpDate8, 1, 1);
			this.tabCashCounter.Controls.Add(this.label23, 3, 1);
			this.tabCashCounter.Controls.Add(this.lblPayable8, 3, 2);
			this.tabCashCounter.Controls.Add(this.lblPatient8, 2, 1);
			this.tabCashCounter.Controls.Add(this.txtOsBalance, 5, 0);
			this.tabCashCounter.Location = new Point(58, 12);
			this.tabCashCounter.Margin = new Padding(0);
			this.tabCashCounter.Name = "tabCashCounter";
			this.tabCashCounter.RowCount = 5;
			this.tabCashCounter.RowStyles.Add(new RowStyle(SizeType.Percent, 5f));
			this.tabCashCounter.RowStyles.Add(new RowStyle(SizeType.Percent, 6f));
			this.tabCashCounter.RowStyles.Add(new RowStyle(SizeType.Percent, 5f));
			this.tabCashCounter.RowStyles.Add(new RowStyle(SizeType.Percent, 76f));
			this.tabCashCounter.RowStyles.Add(new RowStyle(SizeType.Percent, 8f));
			this.tabCashCounter.Size = new Size(910, 655);
			this.tabCashCounter.TabIndex = 12934;
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.BackColor = Color.WhiteSmoke;
			this.tabCashCounter.SetColumnSpan(this.label27, 2);
			this.label27.Dock = DockStyle.Fill;
			this.label27.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label27.ForeColor = Color.Violet;
			this.label27.Location = new Point(562, 2);
			this.label27.Margin = new Padding(0);
			this.label27.Name = "label27";
			this.label27.Size = new Size(261, 32);
			this.label27.TabIndex = 12936;
			this.label27.Text = "O/s Balance [Balance in Mannual A/c Period (Prefix - if Excess Paid)]";
			this.label27.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Dock = DockStyle.Fill;
			this.label12.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label12.ForeColor = SystemColors.MenuHighlight;
			this.label12.Location = new Point(221, 601);
			this.label12.Margin = new Padding(1);
			this.label12.Name = "label12";
			this.label12.Size = new Size(338, 51);
			this.label12.TabIndex = 267;
			this.label12.Text = "* Indicates Amount Paid";
			this.label12.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// button2
			// 
			this.button2.Dock = DockStyle.Fill;
			this.button2.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.button2.Location = new Point(826, 601);
			this.button2.Margin = new Padding(1);
			this.button2.Name = "button2";
			this.button2.Size = new Size(81, 51);
			this.button2.TabIndex = 8;
			this.button2.Text = "X";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new EventHandler(this.btnClose_Click);
			// 
			// chkAuto8
			// 
			this.chkAuto8.AutoSize = true;
			this.chkAuto8.Checked = true;
			this.chkAuto8.CheckState = CheckState.Checked;
			this.chkAuto8.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.chkAuto8.Location = new Point(223, 79);
			this.chkAuto8.Name = "chkAuto8";
			this.chkAuto8.Size = new Size(48, 17);
			this.chkAuto8.TabIndex = 266;
			this.chkAuto8.Text = "Auto";
			this.chkAuto8.UseVisualStyleBackColor = true;
			// 
			// g8
			// 
			this.g8.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.tabCashCounter.SetColumnSpan(this.g8, 6);
			this.g8.Dock = DockStyle.Fill;
			this.g8.Location = new Point(5, 113);
			this.g8.Name = "g8";
			this.g8.RowHeadersWidth = 40;
			this.g8.ScrollBars = ScrollBars.Vertical;
			this.g8.Size = new Size(900, 482);
			this.g8.TabIndex = 6;
			// 
			// btnHelp8
			// 
			this.btnHelp8.Dock = DockStyle.Fill;
			this.btnHelp8.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnHelp8.Location = new Point(717, 601);
			this.btnHelp8.Margin = new Padding(1);
			this.btnHelp8.Name = "btnHelp8";
			this.btnHelp8.Size = new Size(105, 51);
			this.btnHelp8.TabIndex = 7;
			this.btnHelp8.Text = "Help";
			this.btnHelp8.UseVisualStyleBackColor = true;
			this.btnHelp8.Click += new EventHandler(this.btnHelp8_Click);
			// 
			// btnSearchEntryNo8
			// 
			this.btnSearchEntryNo8.Dock = DockStyle.Fill;
			this.btnSearchEntryNo8.ForeColor = Color.Maroon;
			this.btnSearchEntryNo8.Location = new Point(112, 77);
			this.btnSearchEntryNo8.Margin = new Padding(1);
			this.btnSearchEntryNo8.Name = "btnSearchEntryNo8";
			this.btnSearchEntryNo8.Size = new Size(105, 30);
			this.btnSearchEntryNo8.TabIndex = 1;
			this.btnSearchEntryNo8.Text = "Search";
			this.btnSearchEntryNo8.UseVisualStyleBackColor = true;
			this.btnSearchEntryNo8.Click += new EventHandler(this.btnSearchEntryNo8_Click);
			// 
			// btnRemove8
			// 
			this.btnRemove8.Dock = DockStyle.Fill;
			this.btnRemove8.Enabled = false;
			this.btnRemove8.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnRemove8.Location = new Point(563, 601);
			this.btnRemove8.Margin = new Padding(1);
			this.btnRemove8.Name = "btnRemove8";
			this.btnRemove8.Size = new Size(150, 51);
			this.btnRemove8.TabIndex = 2;
			this.btnRemove8.Text = "Remove";
			this.btnRemove8.UseVisualStyleBackColor = true;
			this.btnRemove8.Click += new EventHandler(this.btnRemove8_Click);
			// 
			// btnAdd8
			// 
			this.btnAdd8.Dock = DockStyle.Fill;
			this.btnAdd8.Enabled = false;
			this.btnAdd8.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnAdd8.Location = new Point(3, 601);
			this.btnAdd8.Margin = new Padding(1);
			this.btnAdd8.Name = "btnAdd8";
			this.btnAdd8.Size = new Size(105, 51);
			this.btnAdd8.TabIndex = 1;
			this.btnAdd8.Text = "OK..";
			this.btnAdd8.UseVisualStyleBackColor = true;
			this.btnAdd8.Click += new EventHandler(this.btnAdd8_Click);
			// 
			// btnEdit8
			// 
			this.btnEdit8.Dock = DockStyle.Fill;
			this.btnEdit8.Enabled = false;
			this.btnEdit8.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnEdit8.Location = new Point(112, 601);
			this.btnEdit8.Margin = new Padding(1);
			this.btnEdit8.Name = "btnEdit8";
			this.btnEdit8.Size = new Size(105, 51);
			this.btnEdit8.TabIndex = 9;
			this.btnEdit8.Text = "Edit";
			this.btnEdit8.UseVisualStyleBackColor = true;
			this.btnEdit8.Click += new EventHandler(this.btnAdd8_Click);
			// 
			// txtEntryNo8
			// 
			this.txtEntryNo8.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtEntryNo8.CharacterCasing = CharacterCasing.Upper;
			this.txtEntryNo8.Location = new Point(4, 76);
			this.txtEntryNo8.Margin = new Padding(2, 0, 2, 0);
			this.txtEntryNo8.Name = "txtEntryNo8";
			this.txtEntryNo8.Size = new Size(103, 22);
			this.txtEntryNo8.TabIndex = 0;
			this.txtEntryNo8.TextAlign = HorizontalAlignment.Center;
			// 
			// lblAmount
			// 
			this.lblAmount.AutoSize = true;
			this.lblAmount.Dock = DockStyle.Fill;
			this.lblAmount.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblAmount.ForeColor = Color.FromArgb(0, 192, 0);
			this.lblAmount.Location = new Point(716, 36);
			this.lblAmount.Margin = new Padding(0);
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Size = new Size(107, 38);
			this.lblAmount.TabIndex = 10;
			this.lblAmount.Text = "*Payment";
			this.lblAmount.TextAlign = ContentAlignment.BottomCenter;
			// 
			// txtPayment8
			// 
			this.txtPayment8.Dock = DockStyle.Fill;
			this.txtPayment8.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.txtPayment8.Location = new Point(716, 76);
			this.txtPayment8.Margin = new Padding(0);
			this.txtPayment8.Name = "txtPayment8";
			this.txtPayment8.Size = new Size(107, 26);
			this.txtPayment8.TabIndex = 2;
			this.txtPayment8.Text = "0.00";
			this.txtPayment8.TextAlign = HorizontalAlignment.Center;
			this.txtPayment8.Leave += new EventHandler(this.txtPayment8_Leave);
			this.txtPayment8.KeyPress += new KeyPressEventHandler(this.txtPayment8_KeyPress);
			this.txtPayment8.Enter += new EventHandler(this.txtPayment8_Enter);
			// 
			// txtDiscount8
			// 
			this.txtDiscount8.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtDiscount8.Location = new Point(827, 76);
			this.txtDiscount8.Margin = new Padding(2, 0, 2, 0);
			this.txtDiscount8.Name = "txtDiscount8";
			this.txtDiscount8.Size = new Size(79, 22);
			this.txtDiscount8.TabIndex = 2;
			this.txtDiscount8.Text = "0.00";
			this.txtDiscount8.TextAlign = HorizontalAlignment.Center;
			this.txtDiscount8.Leave += new EventHandler(this.txtPayment8_Leave);
			this.txtDiscount8.KeyPress += new KeyPressEventHandler(this.txtPayment8_KeyPress);
			this.txtDiscount8.Enter += new EventHandler(this.txtPayment8_Enter);
			// 
			// label24
			// 
			this.label24.Anchor = (AnchorStyles.Bottom);
			this.label24.AutoSize = true;
			this.label24.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label24.Location = new Point(838, 61);
			this.label24.Name = "label24";
			this.label24.Size = new Size(57, 13);
			this.label24.TabIndex = 10;
			this.label24.Text = "Discount";
			// 
			// lblSlno
			// 
			this.lblSlno.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.lblSlno.AutoSize = true;
			this.lblSlno.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblSlno.ForeColor = Color.Maroon;
			this.lblSlno.Location = new Point(5, 58);
			this.lblSlno.Name = "lblSlno";
			this.lblSlno.Size = new Size(101, 16);
			this.lblSlno.TabIndex = 9;
			this.lblSlno.Text = "Ref No";
			this.lblSlno.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lblPatientNo8
			// 
			this.lblPatientNo8.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.lblPatientNo8.AutoSize = true;
			this.lblPatientNo8.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblPatientNo8.ForeColor = Color.FromArgb(0, 0, 192);
			this.lblPatientNo8.Location = new Point(5, 10);
			this.lblPatientNo8.Name = "lblPatientNo8";
			this.lblPatientNo8.Size = new Size(101, 16);
			this.lblPatientNo8.TabIndex = 9;
			this.lblPatientNo8.Text = "MR No";
			this.lblPatientNo8.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtPatientNo8
			// 
			this.txtPatientNo8.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.txtPatientNo8.Location = new Point(113, 7);
			this.txtPatientNo8.Margin = new Padding(2, 0, 2, 0);
			this.txtPatientNo8.Name = "txtPatientNo8";
			this.txtPatientNo8.Size = new Size(103, 22);
			this.txtPatientNo8.TabIndex = 0;
			this.txtPatientNo8.TextAlign = HorizontalAlignment.Center;
			// 
			// btnSearchPtNo8
			// 
			this.btnSearchPtNo8.Dock = DockStyle.Fill;
			this.btnSearchPtNo8.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnSearchPtNo8.ForeColor = Color.Black;
			this.btnSearchPtNo8.Location = new Point(221, 3);
			this.btnSearchPtNo8.Margin = new Padding(1);
			this.btnSearchPtNo8.Name = "btnSearchPtNo8";
			this.btnSearchPtNo8.Size = new Size(338, 30);
			this.btnSearchPtNo8.TabIndex = 1;
			this.btnSearchPtNo8.Text = "Search";
			this.btnSearchPtNo8.UseVisualStyleBackColor = true;
			this.btnSearchPtNo8.Click += new EventHandler(this.btnSearchPtNo8_Click);
			// 
			// dtpDate8
			// 
			this.dtpDate8.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.dtpDate8.CustomFormat = "";
			this.dtpDate8.Enabled = false;
			this.dtpDate8.Format = DateTimePickerFormat.Short;
			this.dtpDate8.Location = new Point(111, 44);
			this.dtpDate8.Margin = new Padding(0);
			this.dtpDate8.Name = "dtpDate8";
			this.dtpDate8.Size = new Size(107, 22);
			this.dtpDate8.TabIndex = 24;
			this.dtpDate8.ValueChanged += new EventHandler(this.dtpDate8_ValueChanged);
			// 
			// label23
			// 
			this.label23.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.label23.AutoSize = true;
			this.label23.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label23.ForeColor = SystemColors.MenuHighlight;
			this.label23.Location = new Point(565, 58);
			this.label23.Name = "label23";
			this.label23.Size = new Size(146, 16);
			this.label23.TabIndex = 10;
			this.label23.Text = "Total Payable";
			this.label23.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lblPayable8
			// 
			this.lblPayable8.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.lblPayable8.AutoSize = true;
			this.lblPayable8.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblPayable8.ForeColor = Color.DarkGreen;
			this.lblPayable8.Location = new Point(565, 84);
			this.lblPayable8.Name = "lblPayable8";
			this.lblPayable8.Size = new Size(146, 16);
			this.lblPayable8.TabIndex = 10;
			this.lblPayable8.Text = "0.00";
			this.lblPayable8.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lblPatient8
			// 
			this.lblPatient8.AutoSize = true;
			this.lblPatient8.Dock = DockStyle.Fill;
			this.lblPatient8.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblPatient8.ForeColor = Color.Blue;
			this.lblPatient8.Location = new Point(221, 37);
			this.lblPatient8.Margin = new Padding(1);
			this.lblPatient8.Name = "lblPatient8";
			this.lblPatient8.Size = new Size(338, 36);
			this.lblPatient8.TabIndex = 10;
			this.lblPatient8.Text = "Patient:";
			this.lblPatient8.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// txtOsBalance
			// 
			this.txtOsBalance.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.txtOsBalance.BackColor = Color.SeaShell;
			this.txtOsBalance.Location = new Point(827, 7);
			this.txtOsBalance.Margin = new Padding(2, 0, 2, 0);
			this.txtOsBalance.Name = "txtOsBalance";
			this.txtOsBalance.Size = new Size(79, 22);
			this.txtOsBalance.TabIndex = 2;
			this.txtOsBalance.Text = "0.00";
			this.txtOsBalance.TextAlign = HorizontalAlignment.Center;
			this.txtOsBalance.Leave += new EventHandler(this.txtPayment8_Leave);
			this.txtOsBalance.KeyPress += new KeyPressEventHandler(this.txtPayment8_KeyPress);
			this.txtOsBalance.Enter += new EventHandler(this.txtPayment8_Enter);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.tableLayoutPanel1);
			this.tabPage3.Location = new Point(4, 25);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new Size(1008, 703);
			this.tabPage3.TabIndex = 3;
			this.tabPage3.Text = "Today's Test List";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
			this.tableLayoutPanel1.ColumnCount = 6;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5f));
			this.tableLayoutPanel1.Controls.Add(this.g4, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.label15, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.btnSearchToday, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.button3, 5, 2);
			this.tableLayoutPanel1.Controls.Add(this.btnHome, 4, 2);
			this.tableLayoutPanel1.Controls.Add(this.dtpToday, 2, 2);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 90f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 5f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 5f));
			this.tableLayoutPanel1.Size = new Size(1008, 703);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// g4
			// 
			this.g4.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.tableLayoutPanel1.SetColumnSpan(this.g4, 6);
			this.g4.Dock = DockStyle.Fill;
			this.g4.Location = new Point(5, 5);
			this.g4.Name = "g4";
			this.g4.RowHeadersWidth = 50;
			this.g4.ScrollBars = ScrollBars.Vertical;
			this.g4.Size = new Size(998, 619);
			this.g4.TabIndex = 6;
			this.g4.CellClick += new DataGridViewCellEventHandler(this.g4_CellClick);
			// 
			// label15
			// 
			this.label15.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.label15.AutoSize = true;
			this.label15.ForeColor = Color.Maroon;
			this.label15.Location = new Point(106, 675);
			this.label15.Name = "label15";
			this.label15.Size = new Size(143, 16);
			this.label15.TabIndex = 187;
			this.label15.Text = "Today/Any Date";
			this.label15.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = Color.WhiteSmoke;
			this.tableLayoutPanel1.SetColumnSpan(this.label1, 6);
			this.label1.Dock = DockStyle.Fill;
			this.label1.ForeColor = Color.Maroon;
			this.label1.Location = new Point(5, 629);
			this.label1.Name = "label1";
			this.label1.Size = new Size(998, 34);
			this.label1.TabIndex = 187;
			this.label1.Text = "1.  Select Date   2. Click Search   3.  Click Bill/Ref No for Details [Note: Only Sample taken Cases are Listed..]";
			this.label1.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// btnSearchToday
			// 
			this.btnSearchToday.Dock = DockStyle.Fill;
			this.btnSearchToday.Location = new Point(3, 666);
			this.btnSearchToday.Margin = new Padding(1);
			this.btnSearchToday.Name = "btnSearchToday";
			this.btnSearchToday.Size = new Size(97, 34);
			this.btnSearchToday.TabIndex = 7;
			this.btnSearchToday.Text = "Search";
			this.btnSearchToday.UseVisualStyleBackColor = true;
			this.btnSearchToday.Click += new EventHandler(this.btnSearchToday_Click);
			// 
			// button3
			// 
			this.button3.Dock = DockStyle.Fill;
			this.button3.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.button3.Location = new Point(956, 666);
			this.button3.Margin = new Padding(1);
			this.button3.Name = "button3";
			this.button3.Size = new Size(49, 34);
			this.button3.TabIndex = 7;
			this.button3.Text = "x";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new EventHandler(this.btnClose_Click);
			// 
			// btnHome
			// 
			this.btnHome.Dock = DockStyle.Fill;
			this.btnHome.Location = new Point(805, 666);
			this.btnHome.Margin = new Padding(1);
			this.btnHome.Name = "btnHome";
			this.btnHome.Size = new Size(147, 34);
			this.btnHome.TabIndex = 7;
			this.btnHome.Text = "Home";
			this.btnHome.UseVisualStyleBackColor = true;
			this.btnHome.Click += new EventHandler(this.btnHome_Click);
			// 
			// dtpToday
			// 
			this.dtpToday.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.dtpToday.CalendarForeColor = Color.FromArgb(0, 0, 192);
			this.dtpToday.CustomFormat = "dd-MM-yyyy";
			this.dtpToday.Format = DateTimePickerFormat.Custom;
			this.dtpToday.Location = new Point(257, 672);
			this.dtpToday.Name = "dtpToday";
			this.dtpToday.Size = new Size(143, 22);
			this.dtpToday.TabIndex = 186;
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.tabMain44);
			this.tabPage4.Location = new Point(4, 25);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new Size(1008, 703);
			this.tabPage4.TabIndex = 5;
			this.tabPage4.Text = "Patient's Pending List";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// tabMain44
			// 
			this.tabMain44.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
			this.tabMain44.ColumnCount = 9;
			this.tabMain44.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
			this.tabMain44.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
			this.tabMain44.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
			this.tabMain44.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12f));
			this.tabMain44.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12f));
			this.tabMain44.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12f));
			this.tabMain44.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19f));
			this.tabMain44.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
			this.tabMain44.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5f));
			this.tabMain44.Controls.Add(this.g44, 0, 0);
			this.tabMain44.Controls.Add(this.lblHelp44, 0, 1);
			this.tabMain44.Controls.Add(this.btnSearch44, 0, 2);
			this.tabMain44.Controls.Add(this.button7, 8, 2);
			this.tabMain44.Controls.Add(this.button8, 7, 2);
			this.tabMain44.Controls.Add(this.dtpTo44, 5, 2);
			this.tabMain44.Controls.Add(this.dtpFrom44, 4, 2);
			this.tabMain44.Controls.Add(this.label14, 3, 2);
			this.tabMain44.Controls.Add(this.txtPatientNo44, 2, 2);
			this.tabMain44.Controls.Add(this.lblPatientNo4, 1, 2);
			this.tabMain44.Controls.Add(this.chkClearLabRequest5, 6, 2);
			this.tabMain44.Controls.Add(this.lblClose4, 8, 1);
			this.tabMain44.Dock = DockStyle.Fill;
			this.tabMain44.Location = new Point(0, 0);
			this.tabMain44.Name = "tabMain44";
			this.tabMain44.RowCount = 3;
			this.tabMain44.RowStyles.Add(new RowStyle(SizeType.Percent, 90f));
			this.tabMain44.RowStyles.Add(new RowStyle(SizeType.Percent, 5f));
			this.tabMain44.RowStyles.Add(new RowStyle(SizeType.Percent, 5f));
			this.tabMain44.Size = new Size(1008, 703);
			this.tabMain44.TabIndex = 1;
			// 
			// g44
			// 
			this.g44.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.tabMain44.SetColumnSpan(this.g44, 9);
			this.g44.Dock = DockStyle.Fill;
			this.g44.Location = new Point(5, 5);
			this.g44.Name = "g44";
			this.g44.RowHeadersWidth = 50;
			this.g44.ScrollBars = ScrollBars.Vertical;
			this.g44.Size = new Size(998, 619);
			this.g44.TabIndex = 6;
			this.g44.CellClick += new DataGridViewCellEventHandler(this.g44_CellClick);
			// 
			// lblHelp44
			// 
			this.lblHelp44.AutoSize = true;
			this.lblHelp44.BackColor = Color.WhiteSmoke;
			this.tabMain44.SetColumnSpan(this.lblHelp44, 8);
			this.lblHelp44.Dock = DockStyle.Fill;
			this.lblHelp44.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblHelp44.ForeColor = Color.Maroon;
			this.lblHelp44.Location = new Point(3, 629);
			this.lblHelp44.Margin = new Padding(1, 0, 1, 0);
			this.lblHelp44.Name = "lblHelp44";
			this.lblHelp44.Size = new Size(945, 34);
			this.lblHelp44.TabIndex = 187;
			this.lblHelp44.Text = "1. Type Patient No   2. Select Date   3. Click Search   4. Click S#   5. Click Home     [Note: Single Tests not clubbed while showing Pending Count]";
			this.lblHelp44.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// btnSearch44
			// 
			this.btnSearch44.Dock = DockStyle.Fill;
			this.btnSearch44.Location = new Point(3, 666);
			this.btnSearch44.Margin = new Padding(1);
			this.btnSearch44.Name = "btnSearch44";
			this.btnSearch44.Size = new Size(96, 34);
			this.btnSearch44.TabIndex = 7;
			this.btnSearch44.Tag = "0";
			this.btnSearch44.Text = "Search";
			this.btnSearch44.UseVisualStyleBackColor = true;
			this.btnSearch44.Click += new EventHandler(this.btnSearch44_Click);
			// 
			// button7
			// 
			this.button7.Dock = DockStyle.Fill;
			this.button7.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.button7.ForeColor = Color.FromArgb(192, 0, 0);
			this.button7.Location = new Point(952, 666);
			this.button7.Margin = new Padding(1);
			this.button7.Name = "button7";
			this.button7.Size = new Size(53, 34);
			this.button7.TabIndex = 7;
			this.button7.Text = "X";
			this.button7.UseVisualStyleBackColor = true;
			this.button7.Click += new EventHandler(this.btnClose_Click);
			// 
			// button8
			// 
			this.button8.Dock = DockStyle.Fill;
			this.button8.Location = new Point(852, 666);
			this.button8.Margin = new Padding(1);
			this.button8.Name = "button8";
			this.button8.Size = new Size(96, 34);
			this.button8.TabIndex = 7;
			this.button8.Text = "Home";
			this.button8.UseVisualStyleBackColor = true;
			this.button8.Click += new EventHandler(this.btnHome_Click);
			// 
			// dtpTo44
			// 
			this.dtpTo44.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.dtpTo44.CalendarForeColor = Color.FromArgb(0, 0, 192);
			this.dtpTo44.CustomFormat = "dd-MM-yyyy";
			this.dtpTo44.Format = DateTimePickerFormat.Custom;
			this.dtpTo44.Location = new Point(545, 672);
			this.dtpTo44.Name = "dtpTo44";
			this.dtpTo44.Size = new Size(112, 22);
			this.dtpTo44.TabIndex = 186;
			// 
			// dtpFrom44
			// 
			this.dtpFrom44.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.dtpFrom44.CalendarForeColor = Color.FromArgb(0, 0, 192);
			this.dtpFrom44.CustomFormat = "dd-MM-yyyy";
			this.dtpFrom44.Format = DateTimePickerFormat.Custom;
			this.dtpFrom44.Location = new Point(425, 672);
			this.dtpFrom44.Name = "dtpFrom44";
			this.dtpFrom44.Size = new Size(112, 22);
			this.dtpFrom44.TabIndex = 186;
			// 
			// label14
			// 
			this.label14.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.label14.AutoSize = true;
			this.label14.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label14.ForeColor = Color.Maroon;
			this.label14.Location = new Point(305, 675);
			this.label14.Name = "label14";
			this.label14.Size = new Size(112, 16);
			this.label14.TabIndex = 187;
			this.label14.Text = "Date From - To";
			this.label14.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtPatientNo44
			// 
			this.txtPatientNo44.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.txtPatientNo44.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.txtPatientNo44.Location = new Point(203, 671);
			this.txtPatientNo44.Margin = new Padding(1, 0, 1, 0);
			this.txtPatientNo44.Name = "txtPatientNo44";
			this.txtPatientNo44.Size = new Size(96, 24);
			this.txtPatientNo44.TabIndex = 188;
			this.txtPatientNo44.TextAlign = HorizontalAlignment.Center;
			// 
			// lblPatientNo4
			// 
			this.lblPatientNo4.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.lblPatientNo4.AutoSize = true;
			this.lblPatientNo4.ForeColor = Color.Maroon;
			this.lblPatientNo4.Location = new Point(105, 675);
			this.lblPatientNo4.Name = "lblPatientNo4";
			this.lblPatientNo4.Size = new Size(92, 16);
			this.lblPatientNo4.TabIndex = 187;
			this.lblPatientNo4.Text = "Patient No";
			this.lblPatientNo4.TextAlign = ContentAlignment.MiddleRight;
			// 
			// chkClearLabRequest5
			// 
			this.chkClearLabRequest5.Anchor = (AnchorStyles.Left);
			this.chkClearLabRequest5.AutoSize = true;
			this.chkClearLabRequest5.BackColor = Color.Transparent;
			this.chkClearLabRequest5.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Italic, GraphicsUnit.Point, 0);
			this.chkClearLabRequest5.ForeColor = Color.Maroon;
			this.chkClearLabRequest5.Location = new Point(665, 674);
			this.chkClearLabRequest5.Margin = new Padding(3, 1, 1, 1);
			this.chkClearLabRequest5.Name = "chkClearLabRequest5";
			this.chkClearLabRequest5.Size = new Size(159, 17);
			this.chkClearLabRequest5.TabIndex = 22248;
			this.chkClearLabRequest5.Text = "Clear Test Request from List";
			this.toolTip1.SetToolTip(this.chkClearLabRequest5, "Clear Test Request from List");
			this.chkClearLabRequest5.UseVisualStyleBackColor = false;
			this.chkClearLabRequest5.CheckedChanged += new EventHandler(this.chkClosePrescription_CheckedChanged);
			// 
			// lblClose4
			// 
			this.lblClose4.AutoSize = true;
			this.lblClose4.BackColor = Color.WhiteSmoke;
			this.lblClose4.Dock = DockStyle.Fill;
			this.lblClose4.Enabled = false;
			this.lblClose4.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblClose4.ForeColor = Color.Red;
			this.lblClose4.Location = new Point(952, 629);
			this.lblClose4.Margin = new Padding(1, 0, 1, 0);
			this.lblClose4.Name = "lblClose4";
			this.lblClose4.Size = new Size(53, 34);
			this.lblClose4.TabIndex = 187;
			this.lblClose4.TextAlign = ContentAlignment.MiddleCenter;
			this.lblClose4.Click += new EventHandler(this.btnClose_Click);
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.tabMain9);
			this.tabPage5.Location = new Point(4, 25);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new Size(1008, 703);
			this.tabPage5.TabIndex = 6;
			this.tabPage5.Text = "Search Your Patient [SyP]";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// tabMain9
			// 
			this.tabMain9.BackColor = Color.Transparent;
			this.tabMain9.ColumnCount = 1;
			this.tabMain9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tabMain9.Controls.Add(this.tableLayoutPanel6, 0, 0);
			this.tabMain9.Controls.Add(this.g9, 0, 1);
			this.tabMain9.Controls.Add(this.label25, 0, 2);
			this.tabMain9.Dock = DockStyle.Fill;
			this.tabMain9.Location = new Point(0, 0);
			this.tabMain9.Name = "tabMain9";
			this.tabMain9.RowCount = 3;
			this.tabMain9.RowStyles.Add(new RowStyle(SizeType.Percent, 10f));
			this.tabMain9.RowStyles.Add(new RowStyle(SizeType.Percent, 86f));
			this.tabMain9.RowStyles.Add(new RowStyle(SizeType.Percent, 4f));
			this.tabMain9.Size = new Size(1008, 703);
			this.tabMain9.TabIndex = 186;
			// 
			// tableLayoutPanel6
			// 
			this.tableLayoutPanel6.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
			this.tableLayoutPanel6.ColumnCount = 9;
			this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.52991f));
			this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.837607f));
			this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.52991f));
			this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.25641f));
			this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.52991f));
			this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.52991f));
			this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11.96581f));
			this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9.40171f));
			this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.418803f));
			this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel8, 6, 1);
			this.tableLayoutPanel6.Controls.Add(this.lblPatient, 0, 0);
			this.tableLayoutPanel6.Controls.Add(this.txtPatient9, 0, 1);
			this.tableLayoutPanel6.Controls.Add(this.label18, 3, 0);
			this.tableLayoutPanel6.Controls.Add(this.label22, 2, 0);
			this.tableLayoutPanel6.Controls.Add(this.txtAddress9, 2, 1);
			this.tableLayoutPanel6.Controls.Add(this.txtPhoneNo9, 3, 1);
			this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel11, 5, 1);
			this.tableLayoutPanel6.Controls.Add(this.label19, 5, 0);
			this.tableLayoutPanel6.Controls.Add(this.label20, 6, 0);
			this.tableLayoutPanel6.Controls.Add(this.btnSearch9, 7, 0);
			this.tableLayoutPanel6.Controls.Add(this.button1, 8, 0);
			this.tableLayoutPanel6.Controls.Add(this.optStart9, 1, 0);
			this.tableLayoutPanel6.Controls.Add(this.optMiddle9, 1, 1);
			this.tableLayoutPanel6.Controls.Add(this.label21, 4, 0);
			this.tableLayoutPanel6.Controls.Add(this.cmbPlace9, 4, 1);
			this.tableLayoutPanel6.Dock = DockStyle.Fill;
			this.tableLayoutPanel6.Location = new Point(0, 0);
			this.tableLayoutPanel6.Margin = new Padding(0);
			this.tableLayoutPanel6.Name = "tableLayoutPanel6";
			this.tableLayoutPanel6.RowCount = 2;
			this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel6.Size = new Size(1008, 70);
			this.tableLayoutPanel6.TabIndex = 0;
			// 
			// tableLayoutPanel8
			// 
			this.tableLayoutPanel8.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
			this.tableLayoutPanel8.ColumnCount = 2;
			this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel8.Controls.Add(this.nudAgeTo9, 1, 0);
			this.tableLayoutPanel8.Controls.Add(this.nudAgeFrom9, 0, 0);
			this.tableLayoutPanel8.Dock = DockStyle.Fill;
			this.tableLayoutPanel8.Location = new Point(757, 35);
			this.tableLayoutPanel8.Margin = new Padding(0);
			this.tableLayoutPanel8.Name = "tableLayoutPanel8";
			this.tableLayoutPanel8.RowCount = 1;
			this.tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Absolute, 33f));
			this.tableLayoutPanel8.Size = new Size(119, 34);
			this.tableLayoutPanel8.TabIndex = 0;
			// 
			// nudAgeTo9
			// 
			this.nudAgeTo9.Dock = DockStyle.Fill;
			this.nudAgeTo9.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.nudAgeTo9.Location = new Point(61, 2);
			this.nudAgeTo9.Margin = new Padding(1);
			this.nudAgeTo9.Name = "nudAgeTo9";
			this.nudAgeTo9.Size = new Size(56, 21);
			this.nudAgeTo9.TabIndex = 180;
			this.nudAgeTo9.Value = new decimal(new int[] { 99, 0, 0, 0 });
			this.nudAgeTo9.ValueChanged += new EventHandler(this.nudAgeTo9_ValueChanged);
			// 
			// nudAgeFrom9
			// 
			this.nudAgeFrom9.Dock = DockStyle.Fill;
			this.nudAgeFrom9.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.nudAgeFrom9.Location = new Point(2, 2);
			this.nudAgeFrom9.Margin = new Padding(1);
			this.nudAgeFrom9.Name = "nudAgeFrom9";
			this.nudAgeFrom9.Size = new Size(56, 21);
			this.nudAgeFrom9.TabIndex = 179;
			this.nudAgeFrom9.ValueChanged += new EventHandler(this.nudAgeFrom9_ValueChanged);
			// 
			// lblPatient
			// 
			this.lblPatient.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.lblPatient.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblPatient.ForeColor = Color.FromArgb(192, 64, 0);
			this.lblPatient.Location = new Point(4, 18);
			this.lblPatient.Name = "lblPatient";
			this.lblPatient.Size = new Size(139, 16);
			this.lblPatient.TabIndex = 1;
			this.lblPatient.Text = "Name  [A/B/C..]";
			this.lblPatient.TextAlign = ContentAlignment.BottomLeft;
			// 
			// txtPatient9
			// 
			this.txtPatient9.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtPatient9.CharacterCasing = CharacterCasing.Upper;
			this.txtPatient9.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.txtPatient9.Location = new Point(2, 36);
			this.txtPatient9.Margin = new Padding(1);
			this.txtPatient9.Name = "txtPatient9";
			this.txtPatient9.Size = new Size(143, 21);
			this.txtPatient9.TabIndex = 2;
			this.txtPatient9.TextAlign = HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.txtPatient9, "Patient Name [In Full/Partiall");
			// 
			// label18
			// 
			this.label18.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.label18.AutoSize = true;
			this.label18.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label18.ForeColor = Color.FromArgb(192, 64, 0);
			this.label18.Location = new Point(362, 21);
			this.label18.Margin = new Padding(0);
			this.label18.Name = "label18";
			this.label18.Size = new Size(102, 13);
			this.label18.TabIndex = 187;
			this.label18.Text = "Phone/Mobile#";
			this.label18.TextAlign = ContentAlignment.BottomLeft;
			// 
			// label22
			// 
			this.label22.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.label22.AutoSize = true;
			this.label22.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label22.Location = new Point(219, 18);
			this.label22.Name = "label22";
			this.label22.Size = new Size(139, 16);
			this.label22.TabIndex = 191;
			this.label22.Text = "Address [A/B/C..]";
			this.label22.TextAlign = ContentAlignment.BottomLeft;
			// 
			// txtAddress9
			// 
			this.txtAddress9.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtAddress9.CharacterCasing = CharacterCasing.Upper;
			this.txtAddress9.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.txtAddress9.Location = new Point(217, 36);
			this.txtAddress9.Margin = new Padding(1);
			this.txtAddress9.Name = "txtAddress9";
			this.txtAddress9.Size = new Size(143, 21);
			this.txtAddress9.TabIndex = 190;
			this.txtAddress9.TextAlign = HorizontalAlignment.Center;
			// 
			// txtPhoneNo9
			// 
			this.txtPhoneNo9.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.txtPhoneNo9.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.txtPhoneNo9.Location = new Point(363, 36);
			this.txtPhoneNo9.Margin = new Padding(1);
			this.txtPhoneNo9.Name = "txtPhoneNo9";
			this.txtPhoneNo9.Size = new Size(100, 21);
			this.txtPhoneNo9.TabIndex = 183;
			this.txtPhoneNo9.TextAlign = HorizontalAlignment.Center;
			this.toolTip1.SetToolTip(this.txtPhoneNo9, "Phone/Mobile No [In Full/Partiall");
			// 
			// tableLayoutPanel11
			// 
			this.tableLayoutPanel11.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
			this.tableLayoutPanel11.ColumnCount = 2;
			this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel11.Controls.Add(this.chkMale9, 0, 0);
			this.tableLayoutPanel11.Controls.Add(this.chkFemale9, 1, 0);
			this.tableLayoutPanel11.Dock = DockStyle.Fill;
			this.tableLayoutPanel11.Location = new Point(611, 35);
			this.tableLayoutPanel11.Margin = new Padding(0);
			this.tableLayoutPanel11.Name = "tableLayoutPanel11";
			this.tableLayoutPanel11.RowCount = 1;
			this.tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Absolute, 33f));
			this.tableLayoutPanel11.Size = new Size(145, 34);
			this.tableLayoutPanel11.TabIndex = 0;
			// 
			// chkMale9
			// 
			this.chkMale9.AutoSize = true;
			this.chkMale9.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.chkMale9.Location = new Point(4, 4);
			this.chkMale9.Name = "chkMale9";
			this.chkMale9.Size = new Size(57, 20);
			this.chkMale9.TabIndex = 192;
			this.chkMale9.Text = "Male";
			this.chkMale9.UseVisualStyleBackColor = true;
			// 
			// chkFemale9
			// 
			this.chkFemale9.AutoSize = true;
			this.chkFemale9.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.chkFemale9.ForeColor = Color.FromArgb(192, 0, 192);
			this.chkFemale9.Location = new Point(76, 4);
			this.chkFemale9.Name = "chkFemale9";
			this.chkFemale9.Size = new Size(65, 20);
			this.chkFemale9.TabIndex = 193;
			this.chkFemale9.Text = "Female";
			this.chkFemale9.UseVisualStyleBackColor = true;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Dock = DockStyle.Fill;
			this.label19.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label19.ForeColor = Color.DarkMagenta;
			this.label19.Location = new Point(611, 1);
			this.label19.Margin = new Padding(0);
			this.label19.Name = "label19";
			this.label19.Size = new Size(145, 33);
			this.label19.TabIndex = 187;
			this.label19.Text = "Sex/Gender";
			this.label19.TextAlign = ContentAlignment.BottomLeft;
			// 
			// label20
			// 
			this.label20.Anchor = AnchorStyles.None;
			this.label20.AutoSize = true;
			this.label20.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label20.ForeColor = Color.FromArgb(128, 64, 0);
			this.label20.Location = new Point(781, 2);
			this.label20.Name = "label20";
			this.label20.Size = new Size(71, 30);
			this.label20.TabIndex = 187;
			this.label20.Text = "Age Range [From-To]";
			// 
			// btnSearch9
			// 
			this.btnSearch9.Dock = DockStyle.Fill;
			this.btnSearch9.Font = new Font("Times New Roman", 15.75f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
			this.btnSearch9.ForeColor = Color.FromArgb(192, 64, 0);
			this.btnSearch9.Location = new Point(878, 2);
			this.btnSearch9.Margin = new Padding(1);
			this.btnSearch9.Name = "btnSearch9";
			this.tableLayoutPanel6.SetRowSpan(this.btnSearch9, 2);
			this.btnSearch9.Size = new Size(91, 66);
			this.btnSearch9.TabIndex = 192;
			this.btnSearch9.Text = "Search";
			this.btnSearch9.UseVisualStyleBackColor = true;
			this.btnSearch9.Click += new EventHandler(this.btnSearch9_Click);
			// 
			// button1
			// 
			this.button1.Dock = DockStyle.Fill;
			this.button1.Font = new Font("Times New Roman", 15.75f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
			this.button1.ForeColor = Color.Red;
			this.button1.Location = new Point(972, 2);
			this.button1.Margin = new Padding(1);
			this.button1.Name = "button1";
			this.tableLayoutPanel6.SetRowSpan(this.button1, 2);
			this.button1.Size = new Size(34, 66);
			this.button1.TabIndex = 192;
			this.button1.Text = "X";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.btnClose_Click);
			// 
			// optStart9
			// 
			this.optStart9.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.optStart9.AutoSize = true;
			this.optStart9.ForeColor = Color.FromArgb(192, 0, 192);
			this.optStart9.Location = new Point(149, 7);
			this.optStart9.Margin = new Padding(2, 0, 0, 0);
			this.optStart9.Name = "optStart9";
			this.optStart9.Size = new Size(66, 20);
			this.optStart9.TabIndex = 193;
			this.optStart9.TabStop = true;
			this.optStart9.Text = "[Start]";
			this.optStart9.UseVisualStyleBackColor = true;
			// 
			// optMiddle9
			// 
			this.optMiddle9.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.optMiddle9.AutoSize = true;
			this.optMiddle9.Checked = true;
			this.optMiddle9.Font = new Font("Times New Roman", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.optMiddle9.ForeColor = Color.FromArgb(192, 0, 192);
			this.optMiddle9.Location = new Point(149, 42);
			this.optMiddle9.Margin = new Padding(2, 0, 0, 0);
			this.optMiddle9.Name = "optMiddle9";
			this.optMiddle9.Size = new Size(66, 19);
			this.optMiddle9.TabIndex = 193;
			this.optMiddle9.TabStop = true;
			this.optMiddle9.Text = "[Middle]";
			this.optMiddle9.UseVisualStyleBackColor = true;
			// 
			// label21
			// 
			this.label21.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.label21.AutoSize = true;
			this.label21.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label21.ForeColor = Color.FromArgb(0, 0, 192);
			this.label21.Location = new Point(468, 19);
			this.label21.Name = "label21";
			this.label21.Size = new Size(139, 15);
			this.label21.TabIndex = 187;
			this.label21.Text = "Place";
			this.label21.TextAlign = ContentAlignment.BottomLeft;
			// 
			// cmbPlace9
			// 
			this.cmbPlace9.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.cmbPlace9.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbPlace9.Font = new Font("Times New Roman", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.cmbPlace9.FormattingEnabled = true;
			this.cmbPlace9.Location = new Point(466, 36);
			this.cmbPlace9.Margin = new Padding(1);
			this.cmbPlace9.Name = "cmbPlace9";
			this.cmbPlace9.Size = new Size(143, 21);
			this.cmbPlace9.TabIndex = 194;
			this.cmbPlace9.Tag = "5";
			// 
			// g9
			// 
			this.g9.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.g9.Dock = DockStyle.Fill;
			this.g9.Location = new Point(0, 70);
			this.g9.Margin = new Padding(0);
			this.g9.Name = "g9";
			this.g9.Size = new Size(1008, 604);
			this.g9.TabIndex = 9;
			// 
			// label25
			// 
			this.label25.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.label25.AutoSize = true;
			this.label25.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label25.ForeColor = Color.Maroon;
			this.label25.Location = new Point(3, 681);
			this.label25.Name = "label25";
			this.label25.Size = new Size(1002, 15);
			this.label25.TabIndex = 10;
			this.label25.Text = "Note: In Name, any part is okay, if Middle Ticked.    In Phone/Mobile No,  any Part is okay   [All Criteria is used in Search, if given,  thus gets Smaller List]";
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.tabMain6);
			this.tabPage6.Controls.Add(this.dtpAgeTo);
			this.tabPage6.Controls.Add(this.dtpAgeFrom);
			this.tabPage6.Location = new Point(4, 25);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new Size(1008, 703);
			this.tabPage6.TabIndex = 4;
			this.tabPage6.Text = "Dispaly Column Width";
			this.tabPage6.UseVisualStyleBackColor = true;
			// 
			// tabMain6
			// 
			this.tabMain6.Anchor = AnchorStyles.None;
			this.tabMain6.CellBorderStyle = TableLayoutPanelCellBorderStyle.Outset;
			this.tabMain6.ColumnCount = 6;
			this.tabMain6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 39.13044f));
			this.tabMain6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13.04348f));
			this.tabMain6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13.04348f));
			this.tabMain6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13.04348f));
			this.tabMain6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13.04348f));
			this.tabMain6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.695652f));
			this.tabMain6.Controls.Add(this.txtColumResolutionOffset, 1, 1);
			this.tabMain6.Controls.Add(this.txtColumResolutionOffset2, 2, 1);
			this.tabMain6.Controls.Add(this.label30, 1, 0);
			this.tabMain6.Controls.Add(this.label31, 2, 0);
			this.tabMain6.Controls.Add(this.label32, 3, 0);
			this.tabMain6.Controls.Add(this.txtProductNameOffset, 3, 1);
			this.tabMain6.Controls.Add(this.label28, 0, 1);
			this.tabMain6.Controls.Add(this.button5, 5, 1);
			this.tabMain6.Controls.Add(this.label26, 0, 0);
			this.tabMain6.Controls.Add(this.chkGroupSeperate, 0, 2);
			this.tabMain6.Controls.Add(this.label16, 4, 0);
			this.tabMain6.Controls.Add(this.txtNvalueSize, 4, 1);
			this.tabMain6.Location = new Point(200, 102);
			this.tabMain6.Name = "tabMain6";
			this.tabMain6.RowCount = 3;
			this.tabMain6.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			this.tabMain6.RowStyles.Add(new RowStyle(SizeType.Percent, 50.00001f));
			this.tabMain6.RowStyles.Add(new RowStyle(SizeType.Absolute, 34f));
			this.tabMain6.Size = new Size(638, 129);
			this.tabMain6.TabIndex = 22257;
			// 
			// txtColumResolutionOffset
			// 
			this.txtColumResolutionOffset.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.txtColumResolutionOffset.Location = new Point(249, 57);
			this.txtColumResolutionOffset.Margin = new Padding(1);
			this.txtColumResolutionOffset.Name = "txtColumResolutionOffset";
			this.txtColumResolutionOffset.Size = new Size(79, 22);
			this.txtColumResolutionOffset.TabIndex = 244;
			this.txtColumResolutionOffset.TextAlign = HorizontalAlignment.Center;
			this.txtColumResolutionOffset.Leave += new EventHandler(this.txtLoginPageOffset_Leave);
			this.txtColumResolutionOffset.KeyPress += new KeyPressEventHandler(this.txtLoginPageOffset_KeyPress);
			// 
			// txtColumResolutionOffset2
			// 
			this.txtColumResolutionOffset2.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.txtColumResolutionOffset2.Location = new Point(332, 57);
			this.txtColumResolutionOffset2.Margin = new Padding(1);
			this.txtColumResolutionOffset2.Name = "txtColumResolutionOffset2";
			this.txtColumResolutionOffset2.Size = new Size(79, 22);
			this.txtColumResolutionOffset2.TabIndex = 245;
			this.txtColumResolutionOffset2.TextAlign = HorizontalAlignment.Center;
			this.txtColumResolutionOffset2.Leave += new EventHandler(this.txtLoginPageOffset_Leave);
			this.txtColumResolutionOffset2.KeyPress += new KeyPressEventHandler(this.txtLoginPageOffset_KeyPress);
			// 
			// label30
			// 
			this.label30.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.label30.AutoSize = true;
			this.label30.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label30.ForeColor = Color.OrangeRed;
			this.label30.Location = new Point(249, 28);
			this.label30.Margin = new Padding(1);
			this.label30.Name = "label30";
			this.label30.Size = new Size(79, 16);
			this.label30.TabIndex = 245;
			this.label30.Text = "With Menu";
			this.label30.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// label31
			// 
			this.label31.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.label31.AutoSize = true;
			this.label31.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label31.ForeColor = Color.OrangeRed;
			this.label31.Location = new Point(332, 29);
			this.label31.Margin = new Padding(1);
			this.label31.Name = "label31";
			this.label31.Size = new Size(79, 15);
			this.label31.TabIndex = 245;
			this.label31.Text = "No Menu";
			this.label31.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// label32
			// 
			this.label32.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.label32.AutoSize = true;
			this.label32.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label32.ForeColor = Color.OrangeRed;
			this.label32.Location = new Point(415, 29);
			this.label32.Margin = new Padding(1);
			this.label32.Name = "label32";
			this.label32.Size = new Size(79, 15);
			this.label32.TabIndex = 245;
			this.label32.Text = "Item Name";
			this.label32.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// txtProductNameOffset
			// 
			this.txtProductNameOffset.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.txtProductNameOffset.Location = new Point(415, 57);
			this.txtProductNameOffset.Margin = new Padding(1);
			this.txtProductNameOffset.Name = "txtProductNameOffset";
			this.txtProductNameOffset.Size = new Size(79, 22);
			this.txtProductNameOffset.TabIndex = 245;
			this.txtProductNameOffset.TextAlign = HorizontalAlignment.Center;
			this.txtProductNameOffset.Leave += new EventHandler(this.txtLoginPageOffset_Leave);
			this.txtProductNameOffset.KeyPress += new KeyPressEventHandler(this.txtLoginPageOffset_KeyPress);
			// 
			// label28
			// 
			this.label28.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.label28.AutoSize = true;
			this.label28.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
			this.label28.ForeColor = Color.OrangeRed;
			this.label28.Location = new Point(5, 60);
			this.label28.Name = "label28";
			this.label28.Size = new Size(238, 16);
			this.label28.TabIndex = 245;
			this.label28.Text = "Column Resolution Offset";
			this.label28.TextAlign = ContentAlignment.MiddleRight;
			// 
			// button5
			// 
			this.button5.Dock = DockStyle.Fill;
			this.button5.Location = new Point(581, 48);
			this.button5.Margin = new Padding(1);
			this.button5.Name = "button5";
			this.tabMain6.SetRowSpan(this.button5, 2);
			this.button5.Size = new Size(54, 78);
			this.button5.TabIndex = 22256;
			this.button5.Text = "OK";
			this.button5.UseVisualStyleBackColor = true;
			this.button5.Click += new EventHandler(this.btnOKLocal_Click);
			// 
			// label26
			// 
			this.label26.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.label26.AutoSize = true;
			this.label26.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label26.ForeColor = Color.FromArgb(64, 64, 0);
			this.label26.Location = new Point(5, 17);
			this.label26.Name = "label26";
			this.label26.Size = new Size(238, 13);
			this.label26.TabIndex = 245;
			this.label26.Text = "{Note: Reload Page to take effect]";
			this.label26.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// chkGroupSeperate
			// 
			this.chkGroupSeperate.AutoSize = true;
			this.chkGroupSeperate.BackColor = Color.WhiteSmoke;
			this.tabMain6.SetColumnSpan(this.chkGroupSeperate, 5);
			this.chkGroupSeperate.Dock = DockStyle.Fill;
			this.chkGroupSeperate.Location = new Point(5, 95);
			this.chkGroupSeperate.Name = "chkGroupSeperate";
			this.chkGroupSeperate.Size = new Size(570, 29);
			this.chkGroupSeperate.TabIndex = 22257;
			this.chkGroupSeperate.Text = "Multiple Group under Seperate Headings";
			this.chkGroupSeperate.UseVisualStyleBackColor = false;
			// 
			// label16
			// 
			this.label16.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.label16.AutoSize = true;
			this.label16.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label16.ForeColor = Color.OrangeRed;
			this.label16.Location = new Point(498, 3);
			this.label16.Margin = new Padding(1);
			this.label16.Name = "label16";
			this.label16.Size = new Size(79, 41);
			this.label16.TabIndex = 245;
			this.label16.Text = "Noraml Value Size in Chars [Windows]";
			this.label16.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// txtNvalueSize
			// 
			this.txtNvalueSize.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.txtNvalueSize.Location = new Point(498, 57);
			this.txtNvalueSize.Margin = new Padding(1);
			this.txtNvalueSize.Name = "txtNvalueSize";
			this.txtNvalueSize.Size = new Size(79, 22);
			this.txtNvalueSize.TabIndex = 245;
			this.txtNvalueSize.TextAlign = HorizontalAlignment.Center;
			this.txtNvalueSize.Leave += new EventHandler(this.txtLoginPageOffset_Leave);
			this.txtNvalueSize.KeyPress += new KeyPressEventHandler(this.txtLoginPageOffset_KeyPress);
			// 
			// dtpAgeTo
			// 
			this.dtpAgeTo.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.dtpAgeTo.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.dtpAgeTo.Location = new Point(236, 162);
			this.dtpAgeTo.Name = "dtpAgeTo";
			this.dtpAgeTo.Size = new Size(157, 21);
			this.dtpAgeTo.TabIndex = 22259;
			// 
			// dtpAgeFrom
			// 
			this.dtpAgeFrom.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.dtpAgeFrom.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.dtpAgeFrom.Location = new Point(399, 162);
			this.dtpAgeFrom.Name = "dtpAgeFrom";
			this.dtpAgeFrom.Size = new Size(146, 21);
			this.dtpAgeFrom.TabIndex = 22258;
			// 
			// winPrintBill
			// 
			this.winPrintBill.PrintPage += new PrintPageEventHandler(this.winPrintBill_PrintPage);
			// 
			// printPreviewBill
			// 
			this.printPreviewBill.AutoScrollMargin = new Size(0, 0);
			this.printPreviewBill.AutoScrollMinSize = new Size(0, 0);
			this.printPreviewBill.ClientSize = new Size(392, 292);
			this.printPreviewBill.Enabled = true;
			this.printPreviewBill.Icon = (Icon)c.GetObject("printPreviewBill.Icon");
			this.printPreviewBill.Name = "printPreviewDialog1";
			this.printPreviewBill.Visible = false;
			// 
			// winReport
			// 
			this.winReport.PrintPage += new PrintPageEventHandler(this.winReport_PrintPage);
			// 
			// printPreviewReport
			// 
			this.printPreviewReport.AutoScrollMargin = new Size(0, 0);
			this.printPreviewReport.AutoScrollMinSize = new Size(0, 0);
			this.printPreviewReport.ClientSize = new Size(392, 292);
			this.printPreviewReport.Enabled = true;
			this.printPreviewReport.Icon = (Icon)c.GetObject("printPreviewReport.Icon");
			this.printPreviewReport.Name = "printPreviewDialog1";
			this.printPreviewReport.Visible = false;
			// 
			// timer1
			// 
			this.timer1.Interval = 60000;
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			// 
			// LabMaster
			// 
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1016, 732);
			this.Controls.Add(this.tabControl1);
			this.KeyPreview = true;
			this.Name = "LabMaster";
			this.Text = "LabMaster";
			this.Load += new EventHandler(this.LabMaster_Load);
			this.Shown += new EventHandler(this.LabMaster_Shown);
			this.Activated += new EventHandler(this.LabMaster_Activated);
			this.KeyDown += new KeyEventHandler(this.LabMaster_KeyDown);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabMain.ResumeLayout(false);
			this.tabMain.PerformLayout();
			this.tabTop2.ResumeLayout(false);
			this.tabTop2.PerformLayout();
			this.tabTop4.ResumeLayout(false);
			this.tabTop4.PerformLayout();
			this.panel3.ResumeLayout(false);
			((ISupportInitialize)this.g1).EndInit();
			this.tabTop1.ResumeLayout(false);
			this.tabTop1.PerformLayout();
			this.tabTop3.ResumeLayout(false);
			this.tabTop3.PerformLayout();
			((ISupportInitialize)this.g2).EndInit();
			this.tabBottom1.ResumeLayout(false);
			this.tabBottom1.PerformLayout();
			this.panel7.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabCashCounter.ResumeLayout(false);
			this.tabCashCounter.PerformLayout();
			((ISupportInitialize)this.g8).EndInit();
			this.tabPage3.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((ISupportInitialize)this.g4).EndInit();
			this.tabPage4.ResumeLayout(false);
			this.tabMain44.ResumeLayout(false);
			this.tabMain44.PerformLayout();
			((ISupportInitialize)this.g44).EndInit();
			this.tabPage5.ResumeLayout(false);
			this.tabMain9.ResumeLayout(false);
			this.tabMain9.PerformLayout();
			this.tableLayoutPanel6.ResumeLayout(false);
			this.tableLayoutPanel6.PerformLayout();
			this.tableLayoutPanel8.ResumeLayout(false);
			((ISupportInitialize)this.nudAgeTo9).EndInit();
			((ISupportInitialize)this.nudAgeFrom9).EndInit();
			this.tableLayoutPanel11.ResumeLayout(false);
			this.tableLayoutPanel11.PerformLayout();
			((ISupportInitialize)this.g9).EndInit();
			this.tabPage6.ResumeLayout(false);
			this.tabMain6.ResumeLayout(false);
			this.tabMain6.PerformLayout();
			this.ResumeLayout(false);
		}
    }
}
