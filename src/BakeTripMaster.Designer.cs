namespace Welsaren
{
    partial class BakeTripMaster
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls that the code uses and lays them out plainly: the process run
        /// (heads, finished product, line boxes over the raw-material grid, totals, buttons), the
        /// register, the process master and the settings, each on its tab; wires the handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOk2 = new System.Windows.Forms.Button();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.btnClear2 = new System.Windows.Forms.Button();
            this.lblMfgTrip2 = new System.Windows.Forms.Label();
            this.cmbMfgTrip2 = new System.Windows.Forms.ComboBox();
            this.btnRemove2 = new System.Windows.Forms.Button();
            this.txtSl2 = new System.Windows.Forms.TextBox();
            this.lblIpFee = new System.Windows.Forms.Label();
            this.lblHelpSub = new System.Windows.Forms.Label();
            this.btnHelp2 = new System.Windows.Forms.Button();
            this.btnNewEntry = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtQty2 = new System.Windows.Forms.TextBox();
            this.txtItem2 = new System.Windows.Forms.TextBox();
            this.txtCode2 = new System.Windows.Forms.TextBox();
            this.txtItemGroup2 = new System.Windows.Forms.TextBox();
            this.txtUnit2 = new System.Windows.Forms.TextBox();
            this.txtQty22 = new System.Windows.Forms.TextBox();
            this.cmbCode2 = new System.Windows.Forms.ComboBox();
            this.lblItem2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCutOff2 = new System.Windows.Forms.TextBox();
            this.btnEdit2 = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.btnAddCon = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btnRemoveCon = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnEditCon = new System.Windows.Forms.Button();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.lblMfgTrip = new System.Windows.Forms.Label();
            this.cmbMfgTrip = new System.Windows.Forms.ComboBox();
            this.lblItem = new System.Windows.Forms.Label();
            this.lblToStock = new System.Windows.Forms.Label();
            this.lblCutOff = new System.Windows.Forms.Label();
            this.txtFinQty = new System.Windows.Forms.TextBox();
            this.txtCutOff = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.txtSl = new System.Windows.Forms.TextBox();
            this.txtItem = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.txtUnit = new System.Windows.Forms.TextBox();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.optLc = new System.Windows.Forms.RadioButton();
            this.optLastRate = new System.Windows.Forms.RadioButton();
            this.optDfRate = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.lblEmpNo = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbRateType = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtFinRate = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtSaleTotal = new System.Windows.Forms.TextBox();
            this.g01 = new System.Windows.Forms.DataGridView();
            this.label14 = new System.Windows.Forms.Label();
            this.txtVariationPc = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtVariation = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.btnConSearch = new System.Windows.Forms.Button();
            this.chkAuto = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtEntryNo = new System.Windows.Forms.TextBox();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.dtpDate = new Welsaren.DateTextPicker();
            this.dtpFinishDate = new Welsaren.DateTextPicker();
            this.txtFinishTime = new System.Windows.Forms.TextBox();
            this.cmbEmpNo = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtStock = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtToStock = new System.Windows.Forms.TextBox();
            this.lblCurrStock = new System.Windows.Forms.Label();
            this.g02 = new System.Windows.Forms.DataGridView();
            this.tabMainReport = new System.Windows.Forms.TableLayoutPanel();
            this.g3 = new System.Windows.Forms.DataGridView();
            this.tabTop = new System.Windows.Forms.TableLayoutPanel();
            this.lblCareOf = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.cmbStatus3 = new System.Windows.Forms.ComboBox();
            this.dtpToDate = new Welsaren.DateTextPicker();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.cmbEmpNo3 = new System.Windows.Forms.ComboBox();
            this.dtpFromDate = new Welsaren.DateTextPicker();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.btnExporttoExcel = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnPdfSub = new System.Windows.Forms.Button();
            this.btnPdfMain = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnSearchReturn = new System.Windows.Forms.Button();
            this.txtHeading = new System.Windows.Forms.TextBox();
            this.g03 = new System.Windows.Forms.DataGridView();
            this.cmbMfgTrip3 = new System.Windows.Forms.ComboBox();
            this.lblMfgTrip3 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.fgggggg = new System.Windows.Forms.GroupBox();
            this.txtDfOutputQty = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.btnUserSettings = new System.Windows.Forms.Button();
            this.chkSingleStageMfgProcess = new System.Windows.Forms.CheckBox();
            this.cmbCommodity2 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbCommodity = new System.Windows.Forms.ComboBox();
            this.lblCommodity = new System.Windows.Forms.Label();
            this.txtMfgProcessName = new System.Windows.Forms.TextBox();
            this.lblAstName = new System.Windows.Forms.Label();
            this.cmbStatus4 = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.cmbMfgTrip4 = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            // btnClose
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            // btnOk2
            this.btnOk2.Name = "btnOk2";
            this.btnOk2.Text = "OK";
            // g2
            this.g2.Name = "g2";
            this.g2.AllowUserToAddRows = false;
            this.g2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // btnClear2
            this.btnClear2.Name = "btnClear2";
            this.btnClear2.Text = "Clear";
            // lblMfgTrip2
            this.lblMfgTrip2.Name = "lblMfgTrip2";
            this.lblMfgTrip2.Text = "* Name of Process";
            this.lblMfgTrip2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // cmbMfgTrip2
            this.cmbMfgTrip2.Name = "cmbMfgTrip2";
            // btnRemove2
            this.btnRemove2.Name = "btnRemove2";
            this.btnRemove2.Text = "Remove";
            // txtSl2
            this.txtSl2.Name = "txtSl2";
            // lblIpFee
            this.lblIpFee.Name = "lblIpFee";
            this.lblIpFee.Text = "";
            this.lblIpFee.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // lblHelpSub
            this.lblHelpSub.Name = "lblHelpSub";
            this.lblHelpSub.Text = "";
            this.lblHelpSub.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // btnHelp2
            this.btnHelp2.Name = "btnHelp2";
            this.btnHelp2.Text = "Help?";
            // btnNewEntry
            this.btnNewEntry.Name = "btnNewEntry";
            this.btnNewEntry.Text = "New Name";
            // tableLayoutPanel1
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 580F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1000, 650);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Controls.Add(this.txtHeading, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            // groupBox3
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Text = "Process";
            this.groupBox3.Controls.Add(this.lblMfgTrip2);
            this.groupBox3.Controls.Add(this.cmbMfgTrip2);
            this.groupBox3.Controls.Add(this.btnNewEntry);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.cmbCode2);
            this.groupBox3.Controls.Add(this.lblItem2);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.txtQty22);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.txtCutOff2);
            this.groupBox3.Controls.Add(this.btnOk2);
            this.groupBox3.Controls.Add(this.btnEdit2);
            this.groupBox3.Controls.Add(this.btnRemove2);
            this.groupBox3.Controls.Add(this.btnClear2);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            // tableLayoutPanel2
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.0F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.0F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.0F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.0F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Controls.Add(this.lblIpFee, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnHelp2, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnClose, 3, 0);
            // tableLayoutPanel3
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.RowCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Controls.Add(this.groupBox3, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.g2, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.g02, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblHelpSub, 0, 4);
            // tabControl1
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            // tabPage3
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Master";
            this.tabPage3.Controls.Add(this.tableLayoutPanel3);
            // tabPage2
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Report";
            this.tabPage2.Controls.Add(this.tabMainReport);
            // tableLayoutPanel4
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.ColumnCount = 6;
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.txtSl2, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label3, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.txtCode2, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.label4, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.txtItem2, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.label5, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.txtQty2, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.label6, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.txtUnit2, 4, 1);
            this.tableLayoutPanel4.Controls.Add(this.label37, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.txtItemGroup2, 5, 1);
            // label2
            this.label2.Name = "label2";
            this.label2.Text = "S#";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // label3
            this.label3.Name = "label3";
            this.label3.Text = "Code";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // label4
            this.label4.Name = "label4";
            this.label4.Text = "Raw Material";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // label5
            this.label5.Name = "label5";
            this.label5.Text = "Qty";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // label6
            this.label6.Name = "label6";
            this.label6.Text = "Unit";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // txtQty2
            this.txtQty2.Name = "txtQty2";
            this.txtQty2.Text = "0";
            // txtItem2
            this.txtItem2.Name = "txtItem2";
            // txtCode2
            this.txtCode2.Name = "txtCode2";
            // txtItemGroup2
            this.txtItemGroup2.Name = "txtItemGroup2";
            // txtUnit2
            this.txtUnit2.Name = "txtUnit2";
            // txtQty22
            this.txtQty22.Name = "txtQty22";
            this.txtQty22.Text = "0";
            // cmbCode2
            this.cmbCode2.Name = "cmbCode2";
            // lblItem2
            this.lblItem2.Name = "lblItem2";
            this.lblItem2.Text = "";
            this.lblItem2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // label8
            this.label8.Name = "label8";
            this.label8.Text = "Code";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // label9
            this.label9.Name = "label9";
            this.label9.Text = "Finished Qty";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // label7
            this.label7.Name = "label7";
            this.label7.Text = "Cut Off %";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // txtCutOff2
            this.txtCutOff2.Name = "txtCutOff2";
            this.txtCutOff2.Text = "0";
            // btnEdit2
            this.btnEdit2.Name = "btnEdit2";
            this.btnEdit2.Text = "Edit";
            // tabPage1
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Process [Begin-End]";
            this.tabPage1.Controls.Add(this.tableLayoutPanel5);
            // tableLayoutPanel5
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.RowCount = 7;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel11, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel7, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel8, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.g1, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.g01, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel9, 0, 5);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel6, 0, 6);
            // tableLayoutPanel6
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.ColumnCount = 8;
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Controls.Add(this.btnAddCon, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnEditCon, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnRemoveCon, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnClear, 3, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnPrint, 4, 0);
            this.tableLayoutPanel6.Controls.Add(this.button2, 5, 0);
            this.tableLayoutPanel6.Controls.Add(this.button4, 6, 0);
            this.tableLayoutPanel6.Controls.Add(this.button3, 7, 0);
            // btnAddCon
            this.btnAddCon.Name = "btnAddCon";
            this.btnAddCon.Text = "Add";
            // button2
            this.button2.Name = "button2";
            this.button2.Text = "";
            // btnRemoveCon
            this.btnRemoveCon.Name = "btnRemoveCon";
            this.btnRemoveCon.Text = "Remove";
            // button4
            this.button4.Name = "button4";
            this.button4.Text = "";
            // btnClear
            this.btnClear.Name = "btnClear";
            this.btnClear.Text = "Clear";
            // btnPrint
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = "Print";
            // btnEditCon
            this.btnEditCon.Name = "btnEditCon";
            this.btnEditCon.Text = "Edit/Finish";
            // tableLayoutPanel7
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.ColumnCount = 8;
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Controls.Add(this.lblMfgTrip, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.cmbMfgTrip, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.lblItem, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.lblCurrStock, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.label22, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.txtFinQty, 2, 1);
            this.tableLayoutPanel7.Controls.Add(this.lblToStock, 3, 0);
            this.tableLayoutPanel7.Controls.Add(this.txtToStock, 3, 1);
            this.tableLayoutPanel7.Controls.Add(this.label11, 4, 0);
            this.tableLayoutPanel7.Controls.Add(this.cmbRateType, 4, 1);
            this.tableLayoutPanel7.Controls.Add(this.label25, 5, 0);
            this.tableLayoutPanel7.Controls.Add(this.txtFinRate, 5, 1);
            this.tableLayoutPanel7.Controls.Add(this.lblCutOff, 6, 0);
            this.tableLayoutPanel7.Controls.Add(this.txtCutOff, 6, 1);
            this.tableLayoutPanel7.Controls.Add(this.label26, 7, 0);
            this.tableLayoutPanel7.Controls.Add(this.txtSaleTotal, 7, 1);
            // lblMfgTrip
            this.lblMfgTrip.Name = "lblMfgTrip";
            this.lblMfgTrip.Text = "* Name of Process";
            this.lblMfgTrip.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // cmbMfgTrip
            this.cmbMfgTrip.Name = "cmbMfgTrip";
            // lblItem
            this.lblItem.Name = "lblItem";
            this.lblItem.Text = "Finished Product";
            this.lblItem.Tag = "";
            this.lblItem.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // lblToStock
            this.lblToStock.Name = "lblToStock";
            this.lblToStock.Text = "Actual Qty [To Stock]";
            this.lblToStock.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // lblCutOff
            this.lblCutOff.Name = "lblCutOff";
            this.lblCutOff.Text = "Cut Off";
            this.lblCutOff.Tag = "0";
            this.lblCutOff.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // txtFinQty
            this.txtFinQty.Name = "txtFinQty";
            this.txtFinQty.Text = "0";
            // txtCutOff
            this.txtCutOff.Name = "txtCutOff";
            this.txtCutOff.Text = "0";
            // tableLayoutPanel8
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.ColumnCount = 8;
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Controls.Add(this.label16, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.txtSl, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.label17, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.txtCode, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.label18, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.txtItem, 2, 1);
            this.tableLayoutPanel8.Controls.Add(this.label19, 3, 0);
            this.tableLayoutPanel8.Controls.Add(this.txtQty, 3, 1);
            this.tableLayoutPanel8.Controls.Add(this.label20, 4, 0);
            this.tableLayoutPanel8.Controls.Add(this.txtRate, 4, 1);
            this.tableLayoutPanel8.Controls.Add(this.label21, 5, 0);
            this.tableLayoutPanel8.Controls.Add(this.txtAmount, 5, 1);
            this.tableLayoutPanel8.Controls.Add(this.label13, 6, 0);
            this.tableLayoutPanel8.Controls.Add(this.txtStock, 6, 1);
            this.tableLayoutPanel8.Controls.Add(this.label23, 7, 0);
            this.tableLayoutPanel8.Controls.Add(this.txtUnit, 7, 1);
            // txtQty
            this.txtQty.Name = "txtQty";
            this.txtQty.Text = "0";
            // label16
            this.label16.Name = "label16";
            this.label16.Text = "S#";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // label17
            this.label17.Name = "label17";
            this.label17.Text = "Code";
            this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // label18
            this.label18.Name = "label18";
            this.label18.Text = "Raw Material";
            this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // label19
            this.label19.Name = "label19";
            this.label19.Text = "Qty";
            this.label19.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // label20
            this.label20.Name = "label20";
            this.label20.Text = "Rate";
            this.label20.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // label21
            this.label21.Name = "label21";
            this.label21.Text = "Amount";
            this.label21.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // g1
            this.g1.Name = "g1";
            this.g1.AllowUserToAddRows = false;
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // txtSl
            this.txtSl.Name = "txtSl";
            // txtItem
            this.txtItem.Name = "txtItem";
            // txtCode
            this.txtCode.Name = "txtCode";
            // txtRate
            this.txtRate.Name = "txtRate";
            // txtUnit
            this.txtUnit.Name = "txtUnit";
            // txtAmount
            this.txtAmount.Name = "txtAmount";
            // label22
            this.label22.Name = "label22";
            this.label22.Text = "Expected Qty";
            this.label22.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // optLc
            this.optLc.Name = "optLc";
            this.optLc.Text = "Landing Cost";
            // optLastRate
            this.optLastRate.Name = "optLastRate";
            this.optLastRate.Text = "Last Rate";
            // optDfRate
            this.optDfRate.Name = "optDfRate";
            this.optDfRate.Text = "P/Rate";
            this.optDfRate.Checked = true;
            // tableLayoutPanel9
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.ColumnCount = 4;
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.0F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.0F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.0F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.0F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Controls.Add(this.optDfRate, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.optLastRate, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.optLc, 2, 0);
            this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel10, 3, 0);
            // tableLayoutPanel10
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.ColumnCount = 6;
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.67F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Controls.Add(this.label14, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.txtTotal, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.label24, 2, 0);
            this.tableLayoutPanel10.Controls.Add(this.txtVariation, 3, 0);
            this.tableLayoutPanel10.Controls.Add(this.label38, 4, 0);
            this.tableLayoutPanel10.Controls.Add(this.txtVariationPc, 5, 0);
            // lblEmpNo
            this.lblEmpNo.Name = "lblEmpNo";
            this.lblEmpNo.Text = "* In Charge";
            this.lblEmpNo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // label23
            this.label23.Name = "label23";
            this.label23.Text = "Unit";
            this.label23.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // txtTotal
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Text = "0";
            // label11
            this.label11.Name = "label11";
            this.label11.Text = "Rate Type";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // cmbRateType
            this.cmbRateType.Name = "cmbRateType";
            this.cmbRateType.Tag = "";
            // label25
            this.label25.Name = "label25";
            this.label25.Text = "Final Rate";
            this.label25.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // txtFinRate
            this.txtFinRate.Name = "txtFinRate";
            this.txtFinRate.Text = "0";
            // label26
            this.label26.Name = "label26";
            this.label26.Text = "Sale Total";
            this.label26.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // txtSaleTotal
            this.txtSaleTotal.Name = "txtSaleTotal";
            this.txtSaleTotal.Text = "0";
            // g01
            this.g01.Name = "g01";
            this.g01.AllowUserToAddRows = false;
            this.g01.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // label14
            this.label14.Name = "label14";
            this.label14.Text = "Total";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // txtVariationPc
            this.txtVariationPc.Name = "txtVariationPc";
            this.txtVariationPc.Text = "0";
            // label24
            this.label24.Name = "label24";
            this.label24.Text = "Variation";
            this.label24.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // txtVariation
            this.txtVariation.Name = "txtVariation";
            this.txtVariation.Text = "0";
            // label27
            this.label27.Name = "label27";
            this.label27.Text = "Finish Date";
            this.label27.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // label28
            this.label28.Name = "label28";
            this.label28.Text = "Finish Time";
            this.label28.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // tableLayoutPanel11
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.ColumnCount = 10;
            this.tableLayoutPanel11.RowCount = 2;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.0F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.0F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.0F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.0F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.0F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.0F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.0F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.0F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.0F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.0F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Controls.Add(this.label15, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.txtEntryNo, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.chkAuto, 1, 1);
            this.tableLayoutPanel11.Controls.Add(this.btnConSearch, 2, 1);
            this.tableLayoutPanel11.Controls.Add(this.label29, 3, 0);
            this.tableLayoutPanel11.Controls.Add(this.dtpDate, 3, 1);
            this.tableLayoutPanel11.Controls.Add(this.label32, 4, 0);
            this.tableLayoutPanel11.Controls.Add(this.txtTime, 4, 1);
            this.tableLayoutPanel11.Controls.Add(this.lblEmpNo, 5, 0);
            this.tableLayoutPanel11.Controls.Add(this.cmbEmpNo, 5, 1);
            this.tableLayoutPanel11.Controls.Add(this.label33, 6, 0);
            this.tableLayoutPanel11.Controls.Add(this.cmbStatus, 6, 1);
            this.tableLayoutPanel11.Controls.Add(this.label27, 7, 0);
            this.tableLayoutPanel11.Controls.Add(this.dtpFinishDate, 7, 1);
            this.tableLayoutPanel11.Controls.Add(this.label28, 8, 0);
            this.tableLayoutPanel11.Controls.Add(this.txtFinishTime, 8, 1);
            this.tableLayoutPanel11.Controls.Add(this.txtRemarks, 9, 1);
            // label15
            this.label15.Name = "label15";
            this.label15.Text = "* Ref No";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // btnConSearch
            this.btnConSearch.Name = "btnConSearch";
            this.btnConSearch.Text = "Search";
            // chkAuto
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Text = "Auto";
            this.chkAuto.Checked = true;
            // label29
            this.label29.Name = "label29";
            this.label29.Text = "Date";
            this.label29.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // txtEntryNo
            this.txtEntryNo.Name = "txtEntryNo";
            // txtRemarks
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Text = "-Remarks-";
            // label32
            this.label32.Name = "label32";
            this.label32.Text = "Time";
            this.label32.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // cmbStatus
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Tag = "0";
            this.cmbStatus.Enabled = true;
            // txtTime
            this.txtTime.Name = "txtTime";
            // dtpDate
            this.dtpDate.Name = "dtpDate";
            // dtpFinishDate
            this.dtpFinishDate.Name = "dtpFinishDate";
            // txtFinishTime
            this.txtFinishTime.Name = "txtFinishTime";
            // cmbEmpNo
            this.cmbEmpNo.Name = "cmbEmpNo";
            // label33
            this.label33.Name = "label33";
            this.label33.Text = "Status";
            this.label33.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // txtStock
            this.txtStock.Name = "txtStock";
            // label13
            this.label13.Name = "label13";
            this.label13.Text = "Stock";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // txtToStock
            this.txtToStock.Name = "txtToStock";
            this.txtToStock.Text = "0";
            // lblCurrStock
            this.lblCurrStock.Name = "lblCurrStock";
            this.lblCurrStock.Text = "Stock:";
            this.lblCurrStock.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // g02
            this.g02.Name = "g02";
            this.g02.AllowUserToAddRows = false;
            this.g02.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // tabMainReport
            this.tabMainReport.Name = "tabMainReport";
            this.tabMainReport.ColumnCount = 1;
            this.tabMainReport.RowCount = 4;
            this.tabMainReport.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMainReport.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tabMainReport.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 380F));
            this.tabMainReport.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tabMainReport.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tabMainReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMainReport.Controls.Add(this.tabTop, 0, 0);
            this.tabMainReport.Controls.Add(this.g3, 0, 1);
            this.tabMainReport.Controls.Add(this.g03, 0, 2);
            this.tabMainReport.Controls.Add(this.tableLayoutPanel12, 0, 3);
            // g3
            this.g3.Name = "g3";
            this.g3.AllowUserToAddRows = false;
            this.g3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // tabTop
            this.tabTop.Name = "tabTop";
            this.tabTop.ColumnCount = 7;
            this.tabTop.RowCount = 2;
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.29F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.29F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.29F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.29F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.29F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.29F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.29F));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tabTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTop.Controls.Add(this.label12, 0, 0);
            this.tabTop.Controls.Add(this.dtpFromDate, 0, 1);
            this.tabTop.Controls.Add(this.label30, 1, 0);
            this.tabTop.Controls.Add(this.dtpToDate, 1, 1);
            this.tabTop.Controls.Add(this.lblMfgTrip3, 2, 0);
            this.tabTop.Controls.Add(this.cmbMfgTrip3, 2, 1);
            this.tabTop.Controls.Add(this.lblEmployee, 3, 0);
            this.tabTop.Controls.Add(this.cmbEmpNo3, 3, 1);
            this.tabTop.Controls.Add(this.label31, 4, 0);
            this.tabTop.Controls.Add(this.cmbStatus3, 4, 1);
            this.tabTop.Controls.Add(this.lblCareOf, 5, 0);
            this.tabTop.Controls.Add(this.cmbUser, 5, 1);
            this.tabTop.Controls.Add(this.panel1, 6, 1);
            // lblCareOf
            this.lblCareOf.Name = "lblCareOf";
            this.lblCareOf.Text = "User";
            this.lblCareOf.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // label12
            this.label12.Name = "label12";
            this.label12.Text = "From";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // label30
            this.label30.Name = "label30";
            this.label30.Text = "To";
            this.label30.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // label31
            this.label31.Name = "label31";
            this.label31.Text = "Status";
            this.label31.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // cmbUser
            this.cmbUser.Name = "cmbUser";
            // cmbStatus3
            this.cmbStatus3.Name = "cmbStatus3";
            // dtpToDate
            this.dtpToDate.Name = "dtpToDate";
            // lblEmployee
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Text = "In Charge";
            this.lblEmployee.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // cmbEmpNo3
            this.cmbEmpNo3.Name = "cmbEmpNo3";
            // dtpFromDate
            this.dtpFromDate.Name = "dtpFromDate";
            // tableLayoutPanel12
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.ColumnCount = 4;
            this.tableLayoutPanel12.RowCount = 1;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.0F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.0F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.0F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.0F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel12.Controls.Add(this.btnExporttoExcel, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.button1, 1, 0);
            this.tableLayoutPanel12.Controls.Add(this.btnPdfSub, 2, 0);
            this.tableLayoutPanel12.Controls.Add(this.btnPdfMain, 3, 0);
            // btnExporttoExcel
            this.btnExporttoExcel.Name = "btnExporttoExcel";
            this.btnExporttoExcel.Text = "Excel";
            // button1
            this.button1.Name = "button1";
            this.button1.Text = "";
            // btnPdfSub
            this.btnPdfSub.Name = "btnPdfSub";
            this.btnPdfSub.Text = "PDF [Items]";
            // btnPdfMain
            this.btnPdfMain.Name = "btnPdfMain";
            this.btnPdfMain.Text = "PDF";
            // panel1
            this.panel1.Name = "panel1";
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.btnSearchReturn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            // btnSearch
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "Search";
            // btnSearchReturn
            this.btnSearchReturn.Name = "btnSearchReturn";
            this.btnSearchReturn.Text = "Return";
            // txtHeading
            this.txtHeading.Name = "txtHeading";
            this.txtHeading.Text = "Manufacturing Trips";
            this.txtHeading.ReadOnly = true;
            this.txtHeading.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // g03
            this.g03.Name = "g03";
            this.g03.AllowUserToAddRows = false;
            this.g03.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // cmbMfgTrip3
            this.cmbMfgTrip3.Name = "cmbMfgTrip3";
            // lblMfgTrip3
            this.lblMfgTrip3.Name = "lblMfgTrip3";
            this.lblMfgTrip3.Text = "Name of Process";
            this.lblMfgTrip3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // button3
            this.button3.Name = "button3";
            this.button3.Text = "Master";
            // tabPage4
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Settings";
            this.tabPage4.Controls.Add(this.fgggggg);
            this.fgggggg.Location = new System.Drawing.Point(10, 10);
            this.fgggggg.Size = new System.Drawing.Size(900, 300);
            // fgggggg
            this.fgggggg.Name = "fgggggg";
            this.fgggggg.Text = "Settings";
            this.fgggggg.Controls.Add(this.lblAstName);
            this.fgggggg.Controls.Add(this.txtMfgProcessName);
            this.fgggggg.Controls.Add(this.lblCommodity);
            this.fgggggg.Controls.Add(this.cmbCommodity);
            this.fgggggg.Controls.Add(this.label1);
            this.fgggggg.Controls.Add(this.cmbCommodity2);
            this.fgggggg.Controls.Add(this.label10);
            this.fgggggg.Controls.Add(this.txtDfOutputQty);
            this.fgggggg.Controls.Add(this.label35);
            this.fgggggg.Controls.Add(this.cmbMfgTrip4);
            this.fgggggg.Controls.Add(this.label34);
            this.fgggggg.Controls.Add(this.cmbStatus4);
            this.fgggggg.Controls.Add(this.chkSingleStageMfgProcess);
            this.fgggggg.Controls.Add(this.btnUserSettings);
            this.fgggggg.Controls.Add(this.button5);
            this.fgggggg.Controls.Add(this.label36);
            // txtDfOutputQty
            this.txtDfOutputQty.Name = "txtDfOutputQty";
            this.txtDfOutputQty.Text = "0";
            // label10
            this.label10.Name = "label10";
            this.label10.Text = "Default Output Qty";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // button5
            this.button5.Name = "button5";
            this.button5.Text = "";
            // btnUserSettings
            this.btnUserSettings.Name = "btnUserSettings";
            this.btnUserSettings.Text = "Save Settings";
            // chkSingleStageMfgProcess
            this.chkSingleStageMfgProcess.Name = "chkSingleStageMfgProcess";
            this.chkSingleStageMfgProcess.Text = "Single Stage Process [Finish at Start]";
            // cmbCommodity2
            this.cmbCommodity2.Name = "cmbCommodity2";
            // label1
            this.label1.Name = "label1";
            this.label1.Text = "Finished Products Group";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // cmbCommodity
            this.cmbCommodity.Name = "cmbCommodity";
            // lblCommodity
            this.lblCommodity.Name = "lblCommodity";
            this.lblCommodity.Text = "Raw Materials Group";
            this.lblCommodity.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // txtMfgProcessName
            this.txtMfgProcessName.Name = "txtMfgProcessName";
            this.txtMfgProcessName.Tag = "";
            // lblAstName
            this.lblAstName.Name = "lblAstName";
            this.lblAstName.Text = "Process Name";
            this.lblAstName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // cmbStatus4
            this.cmbStatus4.Name = "cmbStatus4";
            // label34
            this.label34.Name = "label34";
            this.label34.Text = "Default Status";
            this.label34.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // cmbMfgTrip4
            this.cmbMfgTrip4.Name = "cmbMfgTrip4";
            // label35
            this.label35.Name = "label35";
            this.label35.Text = "Default Process";
            this.label35.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // label37
            this.label37.Name = "label37";
            this.label37.Text = "Group";
            this.label37.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // label36
            this.label36.Name = "label36";
            this.label36.Text = "";
            this.label36.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // label38
            this.label38.Name = "label38";
            this.label38.Text = "Variation %";
            this.label38.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblMfgTrip2.Location = new System.Drawing.Point(10, 18);
            this.lblMfgTrip2.Size = new System.Drawing.Size(200, 18);
            this.cmbMfgTrip2.Location = new System.Drawing.Point(10, 38);
            this.cmbMfgTrip2.Size = new System.Drawing.Size(200, 21);
            this.btnNewEntry.Location = new System.Drawing.Point(215, 37);
            this.btnNewEntry.Size = new System.Drawing.Size(80, 23);
            this.label8.Location = new System.Drawing.Point(305, 18);
            this.label8.Size = new System.Drawing.Size(90, 18);
            this.cmbCode2.Location = new System.Drawing.Point(305, 38);
            this.cmbCode2.Size = new System.Drawing.Size(90, 21);
            this.lblItem2.Location = new System.Drawing.Point(400, 40);
            this.lblItem2.Size = new System.Drawing.Size(200, 18);
            this.label9.Location = new System.Drawing.Point(610, 18);
            this.label9.Size = new System.Drawing.Size(80, 18);
            this.txtQty22.Location = new System.Drawing.Point(610, 38);
            this.txtQty22.Size = new System.Drawing.Size(80, 20);
            this.label7.Location = new System.Drawing.Point(700, 18);
            this.label7.Size = new System.Drawing.Size(80, 18);
            this.txtCutOff2.Location = new System.Drawing.Point(700, 38);
            this.txtCutOff2.Size = new System.Drawing.Size(80, 20);
            this.btnOk2.Location = new System.Drawing.Point(10, 64);
            this.btnOk2.Size = new System.Drawing.Size(75, 23);
            this.btnEdit2.Location = new System.Drawing.Point(90, 64);
            this.btnEdit2.Size = new System.Drawing.Size(75, 23);
            this.btnRemove2.Location = new System.Drawing.Point(170, 64);
            this.btnRemove2.Size = new System.Drawing.Size(75, 23);
            this.btnClear2.Location = new System.Drawing.Point(250, 64);
            this.btnClear2.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.Location = new System.Drawing.Point(0, 0);
            this.btnSearch.Size = new System.Drawing.Size(70, 23);
            this.btnSearchReturn.Location = new System.Drawing.Point(72, 0);
            this.btnSearchReturn.Size = new System.Drawing.Size(70, 23);
            this.lblAstName.Location = new System.Drawing.Point(10, 20);
            this.lblAstName.Size = new System.Drawing.Size(200, 18);
            this.txtMfgProcessName.Location = new System.Drawing.Point(220, 18);
            this.txtMfgProcessName.Size = new System.Drawing.Size(200, 20);
            this.lblCommodity.Location = new System.Drawing.Point(10, 48);
            this.lblCommodity.Size = new System.Drawing.Size(200, 18);
            this.cmbCommodity.Location = new System.Drawing.Point(220, 46);
            this.cmbCommodity.Size = new System.Drawing.Size(200, 21);
            this.label1.Location = new System.Drawing.Point(10, 76);
            this.label1.Size = new System.Drawing.Size(200, 18);
            this.cmbCommodity2.Location = new System.Drawing.Point(220, 74);
            this.cmbCommodity2.Size = new System.Drawing.Size(200, 21);
            this.label10.Location = new System.Drawing.Point(10, 104);
            this.label10.Size = new System.Drawing.Size(200, 18);
            this.txtDfOutputQty.Location = new System.Drawing.Point(220, 102);
            this.txtDfOutputQty.Size = new System.Drawing.Size(80, 20);
            this.label35.Location = new System.Drawing.Point(10, 132);
            this.label35.Size = new System.Drawing.Size(200, 18);
            this.cmbMfgTrip4.Location = new System.Drawing.Point(220, 130);
            this.cmbMfgTrip4.Size = new System.Drawing.Size(200, 21);
            this.label34.Location = new System.Drawing.Point(10, 160);
            this.label34.Size = new System.Drawing.Size(200, 18);
            this.cmbStatus4.Location = new System.Drawing.Point(220, 158);
            this.cmbStatus4.Size = new System.Drawing.Size(200, 21);
            this.chkSingleStageMfgProcess.Location = new System.Drawing.Point(10, 188);
            this.chkSingleStageMfgProcess.Size = new System.Drawing.Size(300, 20);
            this.btnUserSettings.Location = new System.Drawing.Point(10, 216);
            this.btnUserSettings.Size = new System.Drawing.Size(120, 25);
            this.button5.Location = new System.Drawing.Point(140, 216);
            this.button5.Size = new System.Drawing.Size(120, 25);
            this.label36.Location = new System.Drawing.Point(10, 250);
            this.label36.Size = new System.Drawing.Size(700, 18);
            this.txtHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIpFee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHelp2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEntryNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkAuto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnConSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEmpNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbEmpNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpFinishDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFinishTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRemarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMfgTrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbMfgTrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCurrStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFinQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblToStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtToStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbRateType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFinRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCutOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCutOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSaleTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optDfRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optLastRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optLc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtVariation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label38.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtVariationPc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddCon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEditCon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemoveCon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g03.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpFromDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpToDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMfgTrip3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbMfgTrip3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbEmpNo3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbStatus3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCareOf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExporttoExcel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPdfSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPdfMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHelpSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCode2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtItem2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtQty2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUnit2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtItemGroup2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Load += new System.EventHandler(this.PolicyRates_Load);
            this.g2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g2_CellClick);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnOk2.Click += new System.EventHandler(this.btnOk2_Click);
            this.btnEdit2.Click += new System.EventHandler(this.btnOk2_Click);
            this.g1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.g1_EditingControlShowing);
            this.btnRemove2.Click += new System.EventHandler(this.btnRemove2_Click);
            this.btnHelp2.Click += new System.EventHandler(this.btnHelp_Click);
            this.cmbMfgTrip2.SelectedIndexChanged += new System.EventHandler(this.cmbTestGroup2_SelectedIndexChanged);
            this.btnNewEntry.Click += new System.EventHandler(this.btnNewEntry_Click);
            this.cmbCode2.SelectedIndexChanged += new System.EventHandler(this.cmbCode2_SelectedIndexChanged);
            this.btnClear2.Click += new System.EventHandler(this.btnClear2_Click);
            this.cmbMfgTrip.SelectedIndexChanged += new System.EventHandler(this.cmbMfgTrip_SelectedIndexChanged);
            this.cmbRateType.SelectedIndexChanged += new System.EventHandler(this.cmbRateType_SelectedIndexChanged);
            this.btnAddCon.Click += new System.EventHandler(this.btnAddCon_Click);
            this.btnEditCon.Click += new System.EventHandler(this.btnAddCon_Click);
            this.btnRemoveCon.Click += new System.EventHandler(this.btnRemoveCon_Click);
            this.cmbEmpNo.SelectedIndexChanged += new System.EventHandler(this.cmbEmpNo_SelectedIndexChanged);
            this.btnConSearch.Click += new System.EventHandler(this.btnConSearch_Click);
            this.cmbStatus.SelectedIndexChanged += new System.EventHandler(this.cmbStatus_SelectedIndexChanged);
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.txtRemarks.Enter += new System.EventHandler(this.txtRemarks_Enter);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.g3.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g3_CellClick);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.lblEmpNo.Click += new System.EventHandler(this.lblEmpNo_Click);
            this.btnUserSettings.Click += new System.EventHandler(this.btnUserSettings_Click);
            this.txtQty.Enter += new System.EventHandler(this.txtQty_Enter);
            this.txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQty_KeyPress);
            this.txtQty.Leave += new System.EventHandler(this.txtQty_Leave);
            this.txtQty.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtQty_KeyUp);
            this.txtQty2.Enter += new System.EventHandler(this.txtQty_Enter);
            this.txtQty2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQty_KeyPress);
            this.txtQty2.Leave += new System.EventHandler(this.txtQty_Leave);
            this.txtQty2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtQty_KeyUp);
            this.txtDfOutputQty.Enter += new System.EventHandler(this.txtQty_Enter);
            this.txtDfOutputQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQty_KeyPress);
            this.txtDfOutputQty.Leave += new System.EventHandler(this.txtQty_Leave);
            this.txtDfOutputQty.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtQty_KeyUp);
            this.txtFinQty.Enter += new System.EventHandler(this.txtQty_Enter);
            this.txtFinQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQty_KeyPress);
            this.txtFinQty.Leave += new System.EventHandler(this.txtQty_Leave);
            this.txtFinQty.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtQty_KeyUp);
            this.txtFinRate.Enter += new System.EventHandler(this.txtQty_Enter);
            this.txtFinRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQty_KeyPress);
            this.txtFinRate.Leave += new System.EventHandler(this.txtQty_Leave);
            this.txtFinRate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtQty_KeyUp);
            this.txtToStock.Enter += new System.EventHandler(this.txtQty_Enter);
            this.txtToStock.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQty_KeyPress);
            this.txtToStock.Leave += new System.EventHandler(this.txtQty_Leave);
            this.txtToStock.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtQty_KeyUp);
            this.txtQty22.Enter += new System.EventHandler(this.txtQty_Enter);
            this.txtQty22.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQty_KeyPress);
            this.txtQty22.Leave += new System.EventHandler(this.txtQty_Leave);
            this.txtQty22.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtQty_KeyUp);
            this.txtCutOff2.Enter += new System.EventHandler(this.txtQty_Enter);
            this.txtCutOff2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQty_KeyPress);
            this.txtCutOff2.Leave += new System.EventHandler(this.txtQty_Leave);
            this.txtCutOff2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtQty_KeyUp);
            // BakeTripMaster
            this.ClientSize = new System.Drawing.Size(1020, 670);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "BakeTripMaster";
            this.Text = "Manufacturing Trips";
        }

        #endregion
    }
}
