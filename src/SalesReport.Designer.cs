namespace Welsaren
{
    partial class SalesReport
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the declared controls and lays them out plainly, one tab a job: the bill register
        /// (the filters in tabTop, whose cells (4,0) and (4,1) Load gives the retail and wholesale boxes),
        /// the care-of items against purchases, the date-wise list with its bulk jobs, the GST register,
        /// an unused tab that Load removes, and the order status; wires the handlers that exist
        /// (btnRemove_Click on btnRemoveAll, btnExporttoExcel_Click on btnExcelMain, txtCustNo_Leave on
        /// txtPatientNo, cmbSalesTo_SelectedIndexChanged on cmbSaleTo; chkShowToday_CheckedChanged has no box).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabTop6 = new System.Windows.Forms.TableLayoutPanel();
            this.g1 = new Welsaren.WidthGridView();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnExcelMain = new System.Windows.Forms.Button();
            this.cmbCareOf = new System.Windows.Forms.ComboBox();
            this.chkIp = new System.Windows.Forms.CheckBox();
            this.chkOp = new System.Windows.Forms.CheckBox();
            this.chkExternal = new System.Windows.Forms.CheckBox();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbEmployee = new System.Windows.Forms.ComboBox();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.txtPatientNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpToDate = new Welsaren.DateTextPicker();
            this.label15 = new System.Windows.Forms.Label();
            this.dtpFromDate = new Welsaren.DateTextPicker();
            this.btnExcelSub = new System.Windows.Forms.Button();
            this.btnPdfMain = new System.Windows.Forms.Button();
            this.btnSearchReturn = new System.Windows.Forms.Button();
            this.lblSaleTo = new System.Windows.Forms.Label();
            this.lblCareOf = new System.Windows.Forms.Label();
            this.chkCancelledOnly = new System.Windows.Forms.CheckBox();
            this.lblLetter = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbDoctor2 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.dtpDateTo2 = new Welsaren.DateTextPicker();
            this.label16 = new System.Windows.Forms.Label();
            this.dtpDateFrom2 = new Welsaren.DateTextPicker();
            this.g2 = new Welsaren.WidthGridView();
            this.btnSearchCareOf = new System.Windows.Forms.Button();
            this.btnPdfCareOf = new System.Windows.Forms.Button();
            this.btnOrderStatus = new System.Windows.Forms.Button();
            this.tabMain = new System.Windows.Forms.TableLayoutPanel();
            this.tabTop = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabMain2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabMain3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.dtpToDate2 = new Welsaren.DateTextPicker();
            this.dtpFromDate2 = new Welsaren.DateTextPicker();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.btnSearchDate = new System.Windows.Forms.Button();
            this.g3 = new Welsaren.WidthGridView();
            this.btnChangeBillNo = new System.Windows.Forms.Button();
            this.g13 = new Welsaren.WidthGridView();
            this.lblSaleTo2 = new System.Windows.Forms.Label();
            this.cmbSaleTo = new System.Windows.Forms.ComboBox();
            this.btnRemoveAll = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tabEstimateOnly = new System.Windows.Forms.TableLayoutPanel();
            this.chkEstimateAlso = new System.Windows.Forms.CheckBox();
            this.btnHelp2 = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.g5 = new Welsaren.WidthGridView();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.dtpToDate5 = new Welsaren.DateTextPicker();
            this.label10 = new System.Windows.Forms.Label();
            this.button7 = new System.Windows.Forms.Button();
            this.btnSearch5 = new System.Windows.Forms.Button();
            this.btnExel5 = new System.Windows.Forms.Button();
            this.btnPdf5 = new System.Windows.Forms.Button();
            this.dtpFromDate5 = new Welsaren.DateTextPicker();
            this.txtHeading5 = new System.Windows.Forms.TextBox();
            this.g12 = new Welsaren.WidthGridView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridView1 = new Welsaren.WidthGridView();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.button2 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new Welsaren.DateTextPicker();
            this.dateTimePicker2 = new Welsaren.DateTextPicker();
            this.button4 = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.chkSortEntryNo = new System.Windows.Forms.CheckBox();
            this.chkSortEntryNo2 = new System.Windows.Forms.CheckBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabMain6 = new System.Windows.Forms.TableLayoutPanel();
            this.g6 = new Welsaren.WidthGridView();
            this.g62 = new Welsaren.WidthGridView();
            this.g63 = new Welsaren.WidthGridView();
            this.chkRefNo2BillPage = new System.Windows.Forms.CheckBox();
            this.chkAdjustStock2 = new System.Windows.Forms.CheckBox();
            this.chkShowInRed = new System.Windows.Forms.CheckBox();
            this.txtHeading = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.btnJson = new System.Windows.Forms.Button();
            this.chkRetail = new System.Windows.Forms.CheckBox();
            this.chkWholeSale = new System.Windows.Forms.CheckBox();
            this.chkShowCustNo = new System.Windows.Forms.CheckBox();
            this.btnRecovery = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // tabTop6
            this.tabTop6.Name = "tabTop6";
            // g1
            this.g1.Name = "g1";
            this.g1.Dock = System.Windows.Forms.DockStyle.Fill;
            // btnClose
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.UseVisualStyleBackColor = true;
            // btnSearch
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "Search";
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch.UseVisualStyleBackColor = true;
            // btnExcelMain
            this.btnExcelMain.Name = "btnExcelMain";
            this.btnExcelMain.Text = "Excel";
            this.btnExcelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcelMain.UseVisualStyleBackColor = true;
            // cmbCareOf
            this.cmbCareOf.Name = "cmbCareOf";
            this.cmbCareOf.Dock = System.Windows.Forms.DockStyle.Fill;
            // chkIp
            this.chkIp.Name = "chkIp";
            this.chkIp.Text = "IP";
            this.chkIp.AutoSize = true;
            this.chkIp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkOp
            this.chkOp.Name = "chkOp";
            this.chkOp.Text = "OP";
            this.chkOp.AutoSize = true;
            this.chkOp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkExternal
            this.chkExternal.Name = "chkExternal";
            this.chkExternal.Text = "External";
            this.chkExternal.AutoSize = true;
            this.chkExternal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // cmbUser
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbUser.Tag = "";
            // label7
            this.label7.Name = "label7";
            this.label7.Text = "User";
            this.label7.AutoSize = true;
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // cmbEmployee
            this.cmbEmployee.Name = "cmbEmployee";
            this.cmbEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
            // lblEmployee
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Text = "Employee";
            this.lblEmployee.AutoSize = true;
            this.lblEmployee.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // txtPatientNo
            this.txtPatientNo.Name = "txtPatientNo";
            this.txtPatientNo.Dock = System.Windows.Forms.DockStyle.Fill;
            // label1
            this.label1.Name = "label1";
            this.label1.Text = "Patient/Cust No";
            this.label1.AutoSize = true;
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // dtpToDate
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToDate.CustomFormat = "dd/MM/yyyy";
            // label15
            this.label15.Name = "label15";
            this.label15.Text = "From";
            this.label15.AutoSize = true;
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // dtpFromDate
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromDate.CustomFormat = "dd/MM/yyyy";
            this.dtpFromDate.Tag = "0";
            // btnExcelSub
            this.btnExcelSub.Name = "btnExcelSub";
            this.btnExcelSub.Text = "Excel [Items]";
            this.btnExcelSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcelSub.UseVisualStyleBackColor = true;
            // btnPdfMain
            this.btnPdfMain.Name = "btnPdfMain";
            this.btnPdfMain.Text = "PDF";
            this.btnPdfMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPdfMain.UseVisualStyleBackColor = true;
            // btnSearchReturn
            this.btnSearchReturn.Name = "btnSearchReturn";
            this.btnSearchReturn.Text = "Returns";
            this.btnSearchReturn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearchReturn.UseVisualStyleBackColor = true;
            // lblSaleTo
            this.lblSaleTo.Name = "lblSaleTo";
            this.lblSaleTo.Text = "Sale To";
            this.lblSaleTo.AutoSize = true;
            this.lblSaleTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblCareOf
            this.lblCareOf.Name = "lblCareOf";
            this.lblCareOf.Text = "Care Of";
            this.lblCareOf.AutoSize = true;
            this.lblCareOf.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkCancelledOnly
            this.chkCancelledOnly.Name = "chkCancelledOnly";
            this.chkCancelledOnly.Text = "Cancelled Only";
            this.chkCancelledOnly.AutoSize = true;
            this.chkCancelledOnly.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblLetter
            this.lblLetter.Name = "lblLetter";
            this.lblLetter.Text = "";
            this.lblLetter.AutoSize = true;
            this.lblLetter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // tabControl1
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            // tabPage1
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Sales Register";
            // tabPage2
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Care Of vs Purchase";
            // groupBox1
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Text = "";
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            // label8
            this.label8.Name = "label8";
            this.label8.Text = "Doctor";
            this.label8.AutoSize = true;
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // cmbDoctor2
            this.cmbDoctor2.Name = "cmbDoctor2";
            this.cmbDoctor2.Dock = System.Windows.Forms.DockStyle.Fill;
            // label11
            this.label11.Name = "label11";
            this.label11.Text = "";
            this.label11.AutoSize = true;
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label14
            this.label14.Name = "label14";
            this.label14.Text = "To";
            this.label14.AutoSize = true;
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // dtpDateTo2
            this.dtpDateTo2.Name = "dtpDateTo2";
            this.dtpDateTo2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpDateTo2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateTo2.CustomFormat = "dd/MM/yyyy";
            // label16
            this.label16.Name = "label16";
            this.label16.Text = "From";
            this.label16.AutoSize = true;
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // dtpDateFrom2
            this.dtpDateFrom2.Name = "dtpDateFrom2";
            this.dtpDateFrom2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpDateFrom2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateFrom2.CustomFormat = "dd/MM/yyyy";
            // g2
            this.g2.Name = "g2";
            this.g2.Dock = System.Windows.Forms.DockStyle.Fill;
            // btnSearchCareOf
            this.btnSearchCareOf.Name = "btnSearchCareOf";
            this.btnSearchCareOf.Text = "Search";
            this.btnSearchCareOf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearchCareOf.UseVisualStyleBackColor = true;
            // btnPdfCareOf
            this.btnPdfCareOf.Name = "btnPdfCareOf";
            this.btnPdfCareOf.Text = "PDF";
            this.btnPdfCareOf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPdfCareOf.UseVisualStyleBackColor = true;
            // btnOrderStatus
            this.btnOrderStatus.Name = "btnOrderStatus";
            this.btnOrderStatus.Text = "Order Status";
            this.btnOrderStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOrderStatus.UseVisualStyleBackColor = true;
            // tabMain
            this.tabMain.Name = "tabMain";
            // tabTop
            this.tabTop.Name = "tabTop";
            // tableLayoutPanel3
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // panel1
            this.panel1.Name = "panel1";
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            // tabMain2
            this.tabMain2.Name = "tabMain2";
            // tableLayoutPanel5
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // tabPage3
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Date-wise";
            // tabMain3
            this.tabMain3.Name = "tabMain3";
            // tableLayoutPanel7
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // dtpToDate2
            this.dtpToDate2.Name = "dtpToDate2";
            this.dtpToDate2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpToDate2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToDate2.CustomFormat = "dd/MM/yyyy";
            // dtpFromDate2
            this.dtpFromDate2.Name = "dtpFromDate2";
            this.dtpFromDate2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpFromDate2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromDate2.CustomFormat = "dd/MM/yyyy";
            // label4
            this.label4.Name = "label4";
            this.label4.Text = "To";
            this.label4.AutoSize = true;
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label3
            this.label3.Name = "label3";
            this.label3.Text = "From";
            this.label3.AutoSize = true;
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // button1
            this.button1.Name = "button1";
            this.button1.Text = "";
            this.button1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1.UseVisualStyleBackColor = true;
            // btnSearchDate
            this.btnSearchDate.Name = "btnSearchDate";
            this.btnSearchDate.Text = "Search";
            this.btnSearchDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearchDate.UseVisualStyleBackColor = true;
            // g3
            this.g3.Name = "g3";
            this.g3.Dock = System.Windows.Forms.DockStyle.Fill;
            // btnChangeBillNo
            this.btnChangeBillNo.Name = "btnChangeBillNo";
            this.btnChangeBillNo.Text = "Renumber Bills";
            this.btnChangeBillNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnChangeBillNo.UseVisualStyleBackColor = true;
            // g13
            this.g13.Name = "g13";
            this.g13.Dock = System.Windows.Forms.DockStyle.Fill;
            // lblSaleTo2
            this.lblSaleTo2.Name = "lblSaleTo2";
            this.lblSaleTo2.Text = "Sale To";
            this.lblSaleTo2.AutoSize = true;
            this.lblSaleTo2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // cmbSaleTo
            this.cmbSaleTo.Name = "cmbSaleTo";
            this.cmbSaleTo.Dock = System.Windows.Forms.DockStyle.Fill;
            // btnRemoveAll
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Text = "Remove Listed Bills";
            this.btnRemoveAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemoveAll.UseVisualStyleBackColor = true;
            this.btnRemoveAll.Tag = "0";
            // label2
            this.label2.Name = "label2";
            this.label2.Text = "";
            this.label2.AutoSize = true;
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // tabEstimateOnly
            this.tabEstimateOnly.Name = "tabEstimateOnly";
            // chkEstimateAlso
            this.chkEstimateAlso.Name = "chkEstimateAlso";
            this.chkEstimateAlso.Text = "Estimates also";
            this.chkEstimateAlso.AutoSize = true;
            this.chkEstimateAlso.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // btnHelp2
            this.btnHelp2.Name = "btnHelp2";
            this.btnHelp2.Text = "Help";
            this.btnHelp2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHelp2.UseVisualStyleBackColor = true;
            // tabPage5
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "GST Register";
            // tableLayoutPanel1
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // g5
            this.g5.Name = "g5";
            this.g5.Dock = System.Windows.Forms.DockStyle.Fill;
            // tableLayoutPanel6
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // label9
            this.label9.Name = "label9";
            this.label9.Text = "From";
            this.label9.AutoSize = true;
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // dtpToDate5
            this.dtpToDate5.Name = "dtpToDate5";
            this.dtpToDate5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpToDate5.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToDate5.CustomFormat = "dd/MM/yyyy";
            // label10
            this.label10.Name = "label10";
            this.label10.Text = "To";
            this.label10.AutoSize = true;
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // button7
            this.button7.Name = "button7";
            this.button7.Text = "";
            this.button7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button7.UseVisualStyleBackColor = true;
            // btnSearch5
            this.btnSearch5.Name = "btnSearch5";
            this.btnSearch5.Text = "Search";
            this.btnSearch5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch5.UseVisualStyleBackColor = true;
            // btnExel5
            this.btnExel5.Name = "btnExel5";
            this.btnExel5.Text = "Excel";
            this.btnExel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExel5.UseVisualStyleBackColor = true;
            // btnPdf5
            this.btnPdf5.Name = "btnPdf5";
            this.btnPdf5.Text = "PDF";
            this.btnPdf5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPdf5.UseVisualStyleBackColor = true;
            // dtpFromDate5
            this.dtpFromDate5.Name = "dtpFromDate5";
            // the taxes-firm setting until Load reads it (Load tests it; null stopped the Load there)
            this.dtpFromDate5.Tag = "0";
            this.dtpFromDate5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpFromDate5.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromDate5.CustomFormat = "dd/MM/yyyy";
            // txtHeading5
            this.txtHeading5.Name = "txtHeading5";
            this.txtHeading5.Dock = System.Windows.Forms.DockStyle.Fill;
            // g12
            this.g12.Name = "g12";
            this.g12.Dock = System.Windows.Forms.DockStyle.Fill;
            // tabPage4
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "";
            // tableLayoutPanel2
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // dataGridView1
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            // tableLayoutPanel4
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // button2
            this.button2.Name = "button2";
            this.button2.Text = "";
            this.button2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2.UseVisualStyleBackColor = true;
            // label5
            this.label5.Name = "label5";
            this.label5.Text = "";
            this.label5.AutoSize = true;
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label6
            this.label6.Name = "label6";
            this.label6.Text = "";
            this.label6.AutoSize = true;
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // button3
            this.button3.Name = "button3";
            this.button3.Text = "";
            this.button3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button3.UseVisualStyleBackColor = true;
            // label12
            this.label12.Name = "label12";
            this.label12.Text = "";
            this.label12.AutoSize = true;
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // dateTimePicker1
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.CustomFormat = "dd/MM/yyyy";
            // dateTimePicker2
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.CustomFormat = "dd/MM/yyyy";
            // button4
            this.button4.Name = "button4";
            this.button4.Text = "";
            this.button4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button4.UseVisualStyleBackColor = true;
            // label13
            this.label13.Name = "label13";
            this.label13.Text = "";
            this.label13.AutoSize = true;
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // comboBox1
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            // label17
            this.label17.Name = "label17";
            this.label17.Text = "To";
            this.label17.AutoSize = true;
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkSortEntryNo
            this.chkSortEntryNo.Name = "chkSortEntryNo";
            this.chkSortEntryNo.Text = "Sort on Entry No";
            this.chkSortEntryNo.AutoSize = true;
            this.chkSortEntryNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkSortEntryNo2
            this.chkSortEntryNo2.Name = "chkSortEntryNo2";
            this.chkSortEntryNo2.Text = "Sort on Entry No";
            this.chkSortEntryNo2.AutoSize = true;
            this.chkSortEntryNo2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // tabPage6
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "Order Status";
            // tabMain6
            this.tabMain6.Name = "tabMain6";
            // g6
            this.g6.Name = "g6";
            this.g6.Dock = System.Windows.Forms.DockStyle.Fill;
            // g62
            this.g62.Name = "g62";
            this.g62.Dock = System.Windows.Forms.DockStyle.Fill;
            // g63
            this.g63.Name = "g63";
            this.g63.Dock = System.Windows.Forms.DockStyle.Fill;
            // chkRefNo2BillPage
            this.chkRefNo2BillPage.Name = "chkRefNo2BillPage";
            this.chkRefNo2BillPage.Text = "Ref No to Bill Page";
            this.chkRefNo2BillPage.AutoSize = true;
            this.chkRefNo2BillPage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkAdjustStock2
            this.chkAdjustStock2.Name = "chkAdjustStock2";
            this.chkAdjustStock2.Text = "Adjust Stock";
            this.chkAdjustStock2.AutoSize = true;
            this.chkAdjustStock2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkShowInRed
            this.chkShowInRed.Name = "chkShowInRed";
            this.chkShowInRed.Text = "Show in Red";
            this.chkShowInRed.AutoSize = true;
            this.chkShowInRed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // txtHeading
            this.txtHeading.Name = "txtHeading";
            this.txtHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            // label18
            this.label18.Name = "label18";
            this.label18.Text = "Heading";
            this.label18.AutoSize = true;
            this.label18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // btnJson
            this.btnJson.Name = "btnJson";
            this.btnJson.Text = "E-Invoice JSON";
            this.btnJson.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnJson.UseVisualStyleBackColor = true;
            // chkRetail
            this.chkRetail.Name = "chkRetail";
            this.chkRetail.Text = "Retail";
            this.chkRetail.AutoSize = true;
            this.chkRetail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkWholeSale
            this.chkWholeSale.Name = "chkWholeSale";
            this.chkWholeSale.Text = "Wholesale";
            this.chkWholeSale.AutoSize = true;
            this.chkWholeSale.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkShowCustNo
            this.chkShowCustNo.Name = "chkShowCustNo";
            this.chkShowCustNo.Text = "Show Cust No";
            this.chkShowCustNo.AutoSize = true;
            this.chkShowCustNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // btnRecovery
            this.btnRecovery.Name = "btnRecovery";
            this.btnRecovery.Text = "Repair Cash Book";
            this.btnRecovery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRecovery.UseVisualStyleBackColor = true;
            // tabMain
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.ColumnCount = 1;
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain.RowCount = 2;
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain.Controls.Add(this.tabTop, 0, 0);
            this.tabMain.Controls.Add(this.tableLayoutPanel3, 0, 1);
            // tabTop
            this.tabTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTop.ColumnCount = 8;
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop.RowCount = 5;
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop.AutoSize = true;
            this.tabTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabTop.Controls.Add(this.label15, 0, 0);
            this.tabTop.Controls.Add(this.dtpFromDate, 1, 0);
            this.tabTop.Controls.Add(this.label17, 2, 0);
            this.tabTop.Controls.Add(this.dtpToDate, 3, 0);
            this.tabTop.Controls.Add(this.chkOp, 4, 0);
            this.tabTop.Controls.Add(this.chkIp, 5, 0);
            this.tabTop.Controls.Add(this.chkExternal, 6, 0);
            this.tabTop.Controls.Add(this.chkCancelledOnly, 7, 0);
            this.tabTop.Controls.Add(this.lblSaleTo, 0, 1);
            this.tabTop.Controls.Add(this.cmbSaleTo, 1, 1);
            this.tabTop.Controls.Add(this.label1, 2, 1);
            this.tabTop.Controls.Add(this.txtPatientNo, 3, 1);
            this.tabTop.Controls.Add(this.lblLetter, 6, 1);
            this.tabTop.Controls.Add(this.chkShowCustNo, 7, 1);
            this.tabTop.Controls.Add(this.chkRefNo2BillPage, 0, 2);
            this.tabTop.Controls.Add(this.chkSortEntryNo, 1, 2);
            this.tabTop.Controls.Add(this.lblCareOf, 2, 2);
            this.tabTop.Controls.Add(this.cmbCareOf, 3, 2);
            this.tabTop.Controls.Add(this.label7, 4, 2);
            this.tabTop.Controls.Add(this.cmbUser, 5, 2);
            this.tabTop.Controls.Add(this.lblEmployee, 6, 2);
            this.tabTop.Controls.Add(this.cmbEmployee, 7, 2);
            this.tabTop.Controls.Add(this.chkEstimateAlso, 0, 3);
            this.tabTop.Controls.Add(this.label2, 1, 3);
            this.tabTop.Controls.Add(this.btnSearch, 2, 3);
            this.tabTop.Controls.Add(this.btnSearchReturn, 3, 3);
            this.tabTop.Controls.Add(this.btnPdfMain, 4, 3);
            this.tabTop.Controls.Add(this.btnExcelMain, 5, 3);
            this.tabTop.Controls.Add(this.btnExcelSub, 6, 3);
            this.tabTop.Controls.Add(this.btnOrderStatus, 7, 3);
            this.tabTop.Controls.Add(this.btnClose, 0, 4);
            this.tabTop.Controls.Add(this.label18, 1, 4);
            this.tabTop.Controls.Add(this.txtHeading, 2, 4);
            // tabPage1
            this.tabPage1.Controls.Add(this.tabMain);
            this.tabPage1.UseVisualStyleBackColor = true;
            // tabMain2
            this.tabMain2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain2.ColumnCount = 1;
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain2.RowCount = 2;
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain2.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tabMain2.Controls.Add(this.g2, 0, 1);
            // tableLayoutPanel5
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.ColumnCount = 8;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel5.Controls.Add(this.label16, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.dtpDateFrom2, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.label14, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.dtpDateTo2, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.label8, 4, 0);
            this.tableLayoutPanel5.Controls.Add(this.cmbDoctor2, 5, 0);
            this.tableLayoutPanel5.Controls.Add(this.label11, 6, 0);
            this.tableLayoutPanel5.Controls.Add(this.btnSearchCareOf, 7, 0);
            this.tableLayoutPanel5.Controls.Add(this.btnPdfCareOf, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.groupBox1, 1, 1);
            // tabPage2
            this.tabPage2.Controls.Add(this.tabMain2);
            this.tabPage2.UseVisualStyleBackColor = true;
            // tabMain3
            this.tabMain3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain3.ColumnCount = 1;
            this.tabMain3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain3.RowCount = 2;
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain3.Controls.Add(this.tableLayoutPanel7, 0, 0);
            this.tabMain3.Controls.Add(this.g3, 0, 1);
            // tableLayoutPanel7
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.ColumnCount = 8;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.AutoSize = true;
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel7.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.dtpFromDate2, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.label4, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.dtpToDate2, 3, 0);
            this.tableLayoutPanel7.Controls.Add(this.chkSortEntryNo2, 4, 0);
            this.tableLayoutPanel7.Controls.Add(this.chkAdjustStock2, 5, 0);
            this.tableLayoutPanel7.Controls.Add(this.chkShowInRed, 6, 0);
            this.tableLayoutPanel7.Controls.Add(this.btnSearchDate, 7, 0);
            this.tableLayoutPanel7.Controls.Add(this.btnChangeBillNo, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.btnRemoveAll, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.btnJson, 2, 1);
            this.tableLayoutPanel7.Controls.Add(this.btnRecovery, 3, 1);
            this.tableLayoutPanel7.Controls.Add(this.btnHelp2, 4, 1);
            this.tableLayoutPanel7.Controls.Add(this.button1, 5, 1);
            // tabPage3
            this.tabPage3.Controls.Add(this.tabMain3);
            this.tabPage3.UseVisualStyleBackColor = true;
            // tableLayoutPanel1
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel6, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.g5, 0, 1);
            // tableLayoutPanel6
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.ColumnCount = 8;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.AutoSize = true;
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel6.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.dtpFromDate5, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.label10, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.dtpToDate5, 3, 0);
            this.tableLayoutPanel6.Controls.Add(this.txtHeading5, 4, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnSearch5, 5, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnExel5, 6, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnPdf5, 7, 0);
            this.tableLayoutPanel6.Controls.Add(this.button7, 0, 1);
            // tabPage5
            this.tabPage5.Controls.Add(this.tableLayoutPanel1);
            this.tabPage5.UseVisualStyleBackColor = true;
            // tableLayoutPanel2
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.dataGridView1, 0, 1);
            // tableLayoutPanel4
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.ColumnCount = 8;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel4.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.dateTimePicker1, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.label6, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.dateTimePicker2, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.label13, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.comboBox1, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.label12, 6, 0);
            this.tableLayoutPanel4.Controls.Add(this.button2, 7, 0);
            this.tableLayoutPanel4.Controls.Add(this.button3, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.button4, 1, 1);
            // tabPage4
            this.tabPage4.Controls.Add(this.tableLayoutPanel2);
            this.tabPage4.UseVisualStyleBackColor = true;
            // tabMain6
            this.tabMain6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain6.ColumnCount = 1;
            this.tabMain6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain6.RowCount = 4;
            this.tabMain6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabMain6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tabMain6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tabMain6.Controls.Add(this.tabTop6, 0, 0);
            this.tabMain6.Controls.Add(this.g6, 0, 1);
            this.tabMain6.Controls.Add(this.g62, 0, 2);
            this.tabMain6.Controls.Add(this.g63, 0, 3);
            // tabTop6
            this.tabTop6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTop6.ColumnCount = 8;
            this.tabTop6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop6.RowCount = 1;
            this.tabTop6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop6.AutoSize = true;
            this.tabTop6.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabTop6.Controls.Add(this.lblSaleTo2, 0, 0);
            // tabPage6
            this.tabPage6.Controls.Add(this.tabMain6);
            this.tabPage6.UseVisualStyleBackColor = true;
            // tableLayoutPanel3
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.Controls.Add(this.g1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.g12, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.tabEstimateOnly, 0, 3);
            // panel1
            this.panel1.Controls.Add(this.g13);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.SelectedIndex = 0;
            this.Controls.Add(this.tabControl1);
            this.Load += new System.EventHandler(this.SalesReport_Load);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            this.btnExcelMain.Click += new System.EventHandler(this.btnExporttoExcel_Click);
            this.txtPatientNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPatientNo_KeyPress);
            this.btnPdfMain.Click += new System.EventHandler(this.btnPdfMain_Click);
            this.btnSearchReturn.Click += new System.EventHandler(this.btnSearchReturn_Click);
            this.cmbSaleTo.SelectedIndexChanged += new System.EventHandler(this.cmbSalesTo_SelectedIndexChanged);
            this.txtPatientNo.Leave += new System.EventHandler(this.txtCustNo_Leave);
            this.btnExcelSub.Click += new System.EventHandler(this.btnExcelSub_Click);
            this.btnSearchCareOf.Click += new System.EventHandler(this.btnSearchCareOf_Click);
            this.btnOrderStatus.Click += new System.EventHandler(this.btnOrderStatus_Click);
            this.btnPdfCareOf.Click += new System.EventHandler(this.btnPdfCareOf_Click);
            this.g1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.g1_KeyUp);
            this.btnSearchDate.Click += new System.EventHandler(this.btnSearchDate_Click);
            this.g5.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.g5_EditingControlShowing);
            this.btnChangeBillNo.Click += new System.EventHandler(this.btnChangeBillNo_Click);
            this.txtHeading.Enter += new System.EventHandler(this.txtHeading_Enter);
            this.btnRemoveAll.Click += new System.EventHandler(this.btnRemove_Click);
            this.dtpFromDate.ValueChanged += new System.EventHandler(this.dtpFromDate_ValueChanged);
            this.btnHelp2.Click += new System.EventHandler(this.btnHelp2_Click);
            this.btnSearch5.Click += new System.EventHandler(this.btnSearch5_Click);
            this.btnExel5.Click += new System.EventHandler(this.btnExel5_Click);
            this.cmbSaleTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSaleTo_KeyPress);
            this.g6.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g6_CellClick);
            this.btnJson.Click += new System.EventHandler(this.btnJson_Click);
            this.g1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.g1_EditingControlShowing);
            this.btnRecovery.Click += new System.EventHandler(this.btnRecovery_Click);
            this.txtPatientNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPatientNo_KeyPress_1);
            // SalesReport
            this.ClientSize = new System.Drawing.Size(1200, 650);
            this.Name = "SalesReport";
            this.Text = "Sales Report";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tabTop6;
    }
}
