namespace Welsaren
{
    partial class WoPurchaseRequest
    {
        /// <summary>The columns of g1 that the PDF reads, at the indexes the grid uses (the S#, quantity,
        /// rate, item, unit and amount columns that Load, btnAdd_Click and findTotals fill).</summary>
        enum dgj { srNo = sl, qty = qy, rate = rt, description = it, uom = ut, fpoitem = am }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls that the code uses and lays them out plainly: the request (heads, line
        /// boxes over the item grid, control panel) on the first tab, each approval stage on a tab of its
        /// own (the work order details over the stage box), the unused second set of boxes on the last;
        /// wires the handlers that exist, the edit buttons to the add handlers that tell them by sender.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.lvwDetails = new System.Windows.Forms.ListView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblSl = new System.Windows.Forms.Label();
            this.txtSl = new System.Windows.Forms.TextBox();
            this.lblIc = new System.Windows.Forms.Label();
            this.txtIc = new System.Windows.Forms.TextBox();
            this.lblCy = new System.Windows.Forms.Label();
            this.txtCy = new System.Windows.Forms.TextBox();
            this.lblAm = new System.Windows.Forms.Label();
            this.txtAm = new System.Windows.Forms.TextBox();
            this.lblDu = new System.Windows.Forms.Label();
            this.lblRt = new System.Windows.Forms.Label();
            this.txtDu = new System.Windows.Forms.TextBox();
            this.txtRt = new System.Windows.Forms.TextBox();
            this.lblQy = new System.Windows.Forms.Label();
            this.txtQy = new System.Windows.Forms.TextBox();
            this.txtIt = new System.Windows.Forms.TextBox();
            this.lblIt = new System.Windows.Forms.Label();
            this.g1Box = new System.Windows.Forms.GroupBox();
            this.cmdPlus = new System.Windows.Forms.Button();
            this.lblUt = new System.Windows.Forms.Label();
            this.txtUt = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblEntryNo = new System.Windows.Forms.Label();
            this.txtEntryNo = new System.Windows.Forms.TextBox();
            this.chkShowPrn = new System.Windows.Forms.CheckBox();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.winPrint = new System.Drawing.Printing.PrintDocument();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.chkExpired = new System.Windows.Forms.CheckBox();
            this.tab = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lblDetails2 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txtRemarks2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTime2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnEditChecking = new System.Windows.Forms.Button();
            this.lblEmployee2 = new System.Windows.Forms.Label();
            this.dtpDate2 = new Welsaren.DateTextPicker();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.cmbEmpNo2 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnRemoveChecking = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.btnAddChecking = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.gpbChecking = new System.Windows.Forms.GroupBox();
            this.gpbOverChecking = new System.Windows.Forms.GroupBox();
            this.button13 = new System.Windows.Forms.Button();
            this.btnAddOverChecking = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.btnRemoveOverChecking = new System.Windows.Forms.Button();
            this.button17 = new System.Windows.Forms.Button();
            this.btnEditOverChecking = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.txtRemarks3 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtTime3 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.lblEmployee3 = new System.Windows.Forms.Label();
            this.dtpDate3 = new Welsaren.DateTextPicker();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.cmbEmpNo3 = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.lblDetails3 = new System.Windows.Forms.Label();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.button5 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new Welsaren.DateTextPicker();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.lblDetails4 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.lblDetails5 = new System.Windows.Forms.Label();
            this.gpbApproval = new System.Windows.Forms.GroupBox();
            this.button19 = new System.Windows.Forms.Button();
            this.btnAddApproval = new System.Windows.Forms.Button();
            this.button21 = new System.Windows.Forms.Button();
            this.btnRemoveApproval = new System.Windows.Forms.Button();
            this.button23 = new System.Windows.Forms.Button();
            this.btnEditApproval = new System.Windows.Forms.Button();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.txtRemarks4 = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtTime4 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.lblEmployee4 = new System.Windows.Forms.Label();
            this.dtpDate4 = new Welsaren.DateTextPicker();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.cmbEmpNo4 = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.gpbPassing = new System.Windows.Forms.GroupBox();
            this.button25 = new System.Windows.Forms.Button();
            this.btnAddPassed = new System.Windows.Forms.Button();
            this.button27 = new System.Windows.Forms.Button();
            this.btnRemovePassed = new System.Windows.Forms.Button();
            this.button29 = new System.Windows.Forms.Button();
            this.btnEditPassed = new System.Windows.Forms.Button();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.txtRemarks5 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtTime5 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.lblEmployee5 = new System.Windows.Forms.Label();
            this.dtpDate5 = new Welsaren.DateTextPicker();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.cmbEmpNo5 = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.cmdPlus2 = new System.Windows.Forms.Button();
            this.gpbControlPanel1 = new System.Windows.Forms.GroupBox();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.optCritical = new System.Windows.Forms.RadioButton();
            this.optUrgent = new System.Windows.Forms.RadioButton();
            this.optNormal = new System.Windows.Forms.RadioButton();
            this.btnClear = new System.Windows.Forms.Button();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.btnEdit = new System.Windows.Forms.Button();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.dtpDate = new Welsaren.DateTextPicker();
            this.lblDate = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.btnPDF = new System.Windows.Forms.Button();
            this.cmbEmpNo = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnPatientDetails = new System.Windows.Forms.Button();
            this.lblFee = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lblRequestNo = new System.Windows.Forms.Label();
            this.lblJobDetails = new System.Windows.Forms.Label();
            this.cmbJobNo = new System.Windows.Forms.ComboBox();
            this.lblJobNo = new System.Windows.Forms.Label();
            this.cmbRequestNo = new System.Windows.Forms.ComboBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.cmbLocation = new System.Windows.Forms.ComboBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.lvwWorkOrder = new System.Windows.Forms.ListView();
            this.btnHelp = new System.Windows.Forms.Button();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.optRejected2 = new System.Windows.Forms.RadioButton();
            this.optApproved2 = new System.Windows.Forms.RadioButton();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.optRejected3 = new System.Windows.Forms.RadioButton();
            this.optApproved3 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.optRejected4 = new System.Windows.Forms.RadioButton();
            this.optApproved4 = new System.Windows.Forms.RadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.optRejected5 = new System.Windows.Forms.RadioButton();
            this.optApproved5 = new System.Windows.Forms.RadioButton();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.gpbStoreClearance = new System.Windows.Forms.GroupBox();
            this.button20 = new System.Windows.Forms.Button();
            this.btnAddStoreClearance = new System.Windows.Forms.Button();
            this.btnClose6 = new System.Windows.Forms.Button();
            this.btnRemoveStoreClearance = new System.Windows.Forms.Button();
            this.button28 = new System.Windows.Forms.Button();
            this.btnEditStoreClearance = new System.Windows.Forms.Button();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.optRejected6 = new System.Windows.Forms.RadioButton();
            this.optApproved6 = new System.Windows.Forms.RadioButton();
            this.txtRemarks6 = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txtTime6 = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.lblEmployee6 = new System.Windows.Forms.Label();
            this.dtpDate6 = new Welsaren.DateTextPicker();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.cmbEmpNo6 = new System.Windows.Forms.ComboBox();
            this.label51 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.lblDetails6 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.button16 = new System.Windows.Forms.Button();
            this.button18 = new System.Windows.Forms.Button();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new Welsaren.DateTextPicker();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.chkAuto = new System.Windows.Forms.CheckBox();
            this.cmdRefNoSearch = new System.Windows.Forms.Button();
            this.txtReqRefNo = new System.Windows.Forms.TextBox();
            this.lblRefNo = new System.Windows.Forms.Label();
            this.dtpDeliveryDate = new Welsaren.DateTextPicker();
            this.label1 = new System.Windows.Forms.Label();
            this.chkFull = new System.Windows.Forms.CheckBox();
            this.lblSupplierType = new System.Windows.Forms.Label();
            this.cmbCustomerType = new System.Windows.Forms.ComboBox();
            this.cmbSupplier = new System.Windows.Forms.ComboBox();
            this.lblSupplier = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbReason = new System.Windows.Forms.ComboBox();
            this.txtLines1 = new System.Windows.Forms.TextBox();
            this.chkAsap = new System.Windows.Forms.CheckBox();
            this.chkPrintDate2 = new System.Windows.Forms.CheckBox();
            this.chkPrintDate5 = new System.Windows.Forms.CheckBox();
            this.btnMasters = new System.Windows.Forms.Button();
            this.lblHeading = new System.Windows.Forms.Label();
            this.txtHeading = new System.Windows.Forms.TextBox();
            this.txtLines2 = new System.Windows.Forms.TextBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.btnNewAssignment = new System.Windows.Forms.Button();
            this.optItemCode = new System.Windows.Forms.RadioButton();
            this.optCatelogCode = new System.Windows.Forms.RadioButton();
            this.txtCc = new System.Windows.Forms.TextBox();
            this.lblCc = new System.Windows.Forms.Label();
            this.lblLogOn = new System.Windows.Forms.Label();
            this.lblHelp = new System.Windows.Forms.Label();
            this.lblHover = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // g1
            this.g1.Name = "g1";
            this.g1.Location = new System.Drawing.Point(8, 18);
            this.g1.Size = new System.Drawing.Size(1124, 305);
            this.g1.TabIndex = 1;
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.ContextMenuStrip = this.contextMenuStrip1;
            // lvwDetails
            this.lvwDetails.Name = "lvwDetails";
            this.lvwDetails.Location = new System.Drawing.Point(140, 276);
            this.lvwDetails.Size = new System.Drawing.Size(700, 200);
            this.lvwDetails.TabIndex = 2;
            this.lvwDetails.View = System.Windows.Forms.View.Details;
            this.lvwDetails.FullRowSelect = true;
            // groupBox1
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Location = new System.Drawing.Point(8, 184);
            this.groupBox1.Size = new System.Drawing.Size(1140, 92);
            this.groupBox1.Text = "";
            this.groupBox1.Controls.Add(this.optItemCode);
            this.groupBox1.Controls.Add(this.optCatelogCode);
            this.groupBox1.Controls.Add(this.cmdPlus);
            this.groupBox1.Controls.Add(this.lblSl);
            this.groupBox1.Controls.Add(this.txtSl);
            this.groupBox1.Controls.Add(this.lblCy);
            this.groupBox1.Controls.Add(this.txtCy);
            this.groupBox1.Controls.Add(this.lblIc);
            this.groupBox1.Controls.Add(this.txtIc);
            this.groupBox1.Controls.Add(this.lblQy);
            this.groupBox1.Controls.Add(this.txtQy);
            this.groupBox1.Controls.Add(this.lblRt);
            this.groupBox1.Controls.Add(this.txtRt);
            this.groupBox1.Controls.Add(this.lblDu);
            this.groupBox1.Controls.Add(this.txtDu);
            this.groupBox1.Controls.Add(this.lblCc);
            this.groupBox1.Controls.Add(this.txtCc);
            this.groupBox1.Controls.Add(this.lblIt);
            this.groupBox1.Controls.Add(this.txtIt);
            this.groupBox1.Controls.Add(this.lblUt);
            this.groupBox1.Controls.Add(this.txtUt);
            this.groupBox1.Controls.Add(this.lblAm);
            this.groupBox1.Controls.Add(this.txtAm);
            this.groupBox1.Controls.Add(this.cmdPlus2);
            // lblSl
            this.lblSl.Name = "lblSl";
            this.lblSl.Location = new System.Drawing.Point(36, 16);
            this.lblSl.Size = new System.Drawing.Size(35, 23);
            this.lblSl.Text = "S#";
            // txtSl
            this.txtSl.Name = "txtSl";
            this.txtSl.Location = new System.Drawing.Point(36, 36);
            this.txtSl.Size = new System.Drawing.Size(35, 23);
            this.txtSl.TabIndex = 3;
            // lblIc
            this.lblIc.Name = "lblIc";
            this.lblIc.Location = new System.Drawing.Point(121, 16);
            this.lblIc.Size = new System.Drawing.Size(100, 23);
            this.lblIc.Text = "Code";
            // txtIc
            this.txtIc.Name = "txtIc";
            this.txtIc.Location = new System.Drawing.Point(121, 36);
            this.txtIc.Size = new System.Drawing.Size(100, 23);
            this.txtIc.TabIndex = 4;
            // lblCy
            this.lblCy.Name = "lblCy";
            this.lblCy.Location = new System.Drawing.Point(71, 16);
            this.lblCy.Size = new System.Drawing.Size(50, 23);
            this.lblCy.Text = "Cy";
            // txtCy
            this.txtCy.Name = "txtCy";
            this.txtCy.Location = new System.Drawing.Point(71, 36);
            this.txtCy.Size = new System.Drawing.Size(50, 23);
            this.txtCy.TabIndex = 5;
            // lblAm
            this.lblAm.Name = "lblAm";
            this.lblAm.Location = new System.Drawing.Point(871, 16);
            this.lblAm.Size = new System.Drawing.Size(90, 23);
            this.lblAm.Text = "Amount";
            // txtAm
            this.txtAm.Name = "txtAm";
            this.txtAm.Location = new System.Drawing.Point(871, 36);
            this.txtAm.Size = new System.Drawing.Size(90, 23);
            this.txtAm.TabIndex = 6;
            // lblDu
            this.lblDu.Name = "lblDu";
            this.lblDu.Location = new System.Drawing.Point(351, 16);
            this.lblDu.Size = new System.Drawing.Size(60, 23);
            this.lblDu.Text = "Duration";
            this.lblDu.Visible = false;
            // lblRt
            this.lblRt.Name = "lblRt";
            this.lblRt.Location = new System.Drawing.Point(281, 16);
            this.lblRt.Size = new System.Drawing.Size(70, 23);
            this.lblRt.Text = "Rate";
            // txtDu
            this.txtDu.Name = "txtDu";
            this.txtDu.Location = new System.Drawing.Point(351, 36);
            this.txtDu.Size = new System.Drawing.Size(60, 23);
            this.txtDu.TabIndex = 7;
            this.txtDu.Visible = false;
            // txtRt
            this.txtRt.Name = "txtRt";
            this.txtRt.Location = new System.Drawing.Point(281, 36);
            this.txtRt.Size = new System.Drawing.Size(70, 23);
            this.txtRt.TabIndex = 8;
            // lblQy
            this.lblQy.Name = "lblQy";
            this.lblQy.Location = new System.Drawing.Point(221, 16);
            this.lblQy.Size = new System.Drawing.Size(60, 23);
            this.lblQy.Text = "Qty";
            // txtQy
            this.txtQy.Name = "txtQy";
            this.txtQy.Location = new System.Drawing.Point(221, 36);
            this.txtQy.Size = new System.Drawing.Size(60, 23);
            this.txtQy.TabIndex = 9;
            // txtIt
            this.txtIt.Name = "txtIt";
            this.txtIt.Location = new System.Drawing.Point(501, 36);
            this.txtIt.Size = new System.Drawing.Size(300, 23);
            this.txtIt.TabIndex = 10;
            // lblIt
            this.lblIt.Name = "lblIt";
            this.lblIt.Location = new System.Drawing.Point(501, 16);
            this.lblIt.Size = new System.Drawing.Size(300, 23);
            this.lblIt.Text = "Item";
            // g1Box
            this.g1Box.Name = "g1Box";
            this.g1Box.Location = new System.Drawing.Point(8, 280);
            this.g1Box.Size = new System.Drawing.Size(1140, 330);
            this.g1Box.Text = "";
            this.g1Box.Controls.Add(this.g1);
            // cmdPlus
            this.cmdPlus.Name = "cmdPlus";
            this.cmdPlus.Location = new System.Drawing.Point(8, 35);
            this.cmdPlus.Size = new System.Drawing.Size(28, 25);
            this.cmdPlus.TabIndex = 11;
            this.cmdPlus.Text = "+";
            // lblUt
            this.lblUt.Name = "lblUt";
            this.lblUt.Location = new System.Drawing.Point(801, 16);
            this.lblUt.Size = new System.Drawing.Size(70, 23);
            this.lblUt.Text = "Unit";
            // txtUt
            this.txtUt.Name = "txtUt";
            this.txtUt.Location = new System.Drawing.Point(801, 36);
            this.txtUt.Size = new System.Drawing.Size(70, 23);
            this.txtUt.TabIndex = 12;
            // btnSearch
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Location = new System.Drawing.Point(132, 53);
            this.btnSearch.Size = new System.Drawing.Size(60, 25);
            this.btnSearch.TabIndex = 13;
            this.btnSearch.Text = "Search";
            // lblEntryNo
            this.lblEntryNo.Name = "lblEntryNo";
            this.lblEntryNo.Location = new System.Drawing.Point(8, 34);
            this.lblEntryNo.Size = new System.Drawing.Size(120, 23);
            this.lblEntryNo.Text = "Work Order#";
            // txtEntryNo
            this.txtEntryNo.Name = "txtEntryNo";
            this.txtEntryNo.Location = new System.Drawing.Point(8, 54);
            this.txtEntryNo.Size = new System.Drawing.Size(120, 23);
            this.txtEntryNo.TabIndex = 14;
            // chkShowPrn
            this.chkShowPrn.Name = "chkShowPrn";
            this.chkShowPrn.Location = new System.Drawing.Point(940, 104);
            this.chkShowPrn.Size = new System.Drawing.Size(100, 23);
            this.chkShowPrn.TabIndex = 15;
            this.chkShowPrn.Text = "Show Print";
            // chkExpired
            this.chkExpired.Name = "chkExpired";
            this.chkExpired.Location = new System.Drawing.Point(1045, 104);
            this.chkExpired.Size = new System.Drawing.Size(100, 23);
            this.chkExpired.TabIndex = 16;
            this.chkExpired.Text = "Expired";
            // tab
            this.tab.Name = "tab";
            this.tab.Location = new System.Drawing.Point(4, 4);
            this.tab.Size = new System.Drawing.Size(1170, 780);
            this.tab.Controls.Add(this.tabPage1);
            this.tab.Controls.Add(this.tabPage2);
            this.tab.Controls.Add(this.tabPage3);
            this.tab.Controls.Add(this.tabPage4);
            this.tab.Controls.Add(this.tabPage5);
            this.tab.Controls.Add(this.tabPage6);
            this.tab.Controls.Add(this.tabPage7);
            // tabPage1
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Purchase Request";
            this.tabPage1.Controls.Add(this.lvwDetails);
            this.tabPage1.Controls.Add(this.lvwWorkOrder);
            this.tabPage1.Controls.Add(this.txtHeading);
            this.tabPage1.Controls.Add(this.lblHeading);
            this.tabPage1.Controls.Add(this.lblEntryNo);
            this.tabPage1.Controls.Add(this.txtEntryNo);
            this.tabPage1.Controls.Add(this.btnSearch);
            this.tabPage1.Controls.Add(this.lblRequestNo);
            this.tabPage1.Controls.Add(this.cmbRequestNo);
            this.tabPage1.Controls.Add(this.lblRefNo);
            this.tabPage1.Controls.Add(this.txtReqRefNo);
            this.tabPage1.Controls.Add(this.cmdRefNoSearch);
            this.tabPage1.Controls.Add(this.chkAuto);
            this.tabPage1.Controls.Add(this.btnNewAssignment);
            this.tabPage1.Controls.Add(this.cmbLocation);
            this.tabPage1.Controls.Add(this.lblJobDetails);
            this.tabPage1.Controls.Add(this.lblJobNo);
            this.tabPage1.Controls.Add(this.cmbJobNo);
            this.tabPage1.Controls.Add(this.lblLocation);
            this.tabPage1.Controls.Add(this.lblSupplierType);
            this.tabPage1.Controls.Add(this.cmbCustomerType);
            this.tabPage1.Controls.Add(this.lblSupplier);
            this.tabPage1.Controls.Add(this.cmbSupplier);
            this.tabPage1.Controls.Add(this.lblDate);
            this.tabPage1.Controls.Add(this.dtpDate);
            this.tabPage1.Controls.Add(this.lblTime);
            this.tabPage1.Controls.Add(this.txtTime);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.cmbReason);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.dtpDeliveryDate);
            this.tabPage1.Controls.Add(this.chkFull);
            this.tabPage1.Controls.Add(this.chkAsap);
            this.tabPage1.Controls.Add(this.chkShowPrn);
            this.tabPage1.Controls.Add(this.chkExpired);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.g1Box);
            this.tabPage1.Controls.Add(this.gpbControlPanel1);
            this.tabPage1.Controls.Add(this.lblLogOn);
            this.tabPage1.Controls.Add(this.lblHelp);
            this.tabPage1.Controls.Add(this.lblHover);
            // tabPage2
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Checking and Approval";
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.gpbChecking);
            this.tabPage2.Controls.Add(this.gpbOverChecking);
            this.tabPage2.Controls.Add(this.gpbApproval);
            // tabPage3
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Over-Checking";
            this.tabPage3.Controls.Add(this.groupBox11);
            this.tabPage3.Controls.Add(this.groupBox8);
            // groupBox5
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Location = new System.Drawing.Point(8, 20);
            this.groupBox5.Size = new System.Drawing.Size(1130, 70);
            this.groupBox5.Text = "";
            this.groupBox5.Controls.Add(this.lblDetails2);
            // lblDetails2
            this.lblDetails2.Name = "lblDetails2";
            this.lblDetails2.Location = new System.Drawing.Point(8, 20);
            this.lblDetails2.Size = new System.Drawing.Size(1100, 40);
            this.lblDetails2.Text = "";
            // groupBox6
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Location = new System.Drawing.Point(8, 20);
            this.groupBox6.Size = new System.Drawing.Size(1100, 112);
            this.groupBox6.Text = "";
            this.groupBox6.Controls.Add(this.groupBox23);
            this.groupBox6.Controls.Add(this.label12);
            this.groupBox6.Controls.Add(this.cmbEmpNo2);
            this.groupBox6.Controls.Add(this.lblEmployee2);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Controls.Add(this.dtpDate2);
            this.groupBox6.Controls.Add(this.label5);
            this.groupBox6.Controls.Add(this.txtTime2);
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Controls.Add(this.label4);
            this.groupBox6.Controls.Add(this.txtRemarks2);
            // txtRemarks2
            this.txtRemarks2.Name = "txtRemarks2";
            this.txtRemarks2.Location = new System.Drawing.Point(472, 79);
            this.txtRemarks2.Size = new System.Drawing.Size(400, 23);
            this.txtRemarks2.TabIndex = 17;
            // label4
            this.label4.Name = "label4";
            this.label4.Location = new System.Drawing.Point(356, 79);
            this.label4.Size = new System.Drawing.Size(110, 23);
            this.label4.Text = "Remarks";
            // txtTime2
            this.txtTime2.Name = "txtTime2";
            this.txtTime2.Location = new System.Drawing.Point(124, 79);
            this.txtTime2.Size = new System.Drawing.Size(110, 23);
            this.txtTime2.TabIndex = 18;
            // label5
            this.label5.Name = "label5";
            this.label5.Location = new System.Drawing.Point(8, 79);
            this.label5.Size = new System.Drawing.Size(110, 23);
            this.label5.Text = "Time";
            // btnEditChecking
            this.btnEditChecking.Name = "btnEditChecking";
            this.btnEditChecking.Location = new System.Drawing.Point(104, 138);
            this.btnEditChecking.Size = new System.Drawing.Size(90, 27);
            this.btnEditChecking.TabIndex = 19;
            this.btnEditChecking.Text = "Edit";
            // lblEmployee2
            this.lblEmployee2.Name = "lblEmployee2";
            this.lblEmployee2.Location = new System.Drawing.Point(576, 20);
            this.lblEmployee2.Size = new System.Drawing.Size(200, 23);
            this.lblEmployee2.Text = "";
            // dtpDate2
            this.dtpDate2.Name = "dtpDate2";
            this.dtpDate2.Location = new System.Drawing.Point(898, 20);
            this.dtpDate2.Size = new System.Drawing.Size(120, 23);
            this.dtpDate2.TabIndex = 20;
            // label9
            this.label9.Name = "label9";
            this.label9.Location = new System.Drawing.Point(782, 20);
            this.label9.Size = new System.Drawing.Size(110, 23);
            this.label9.Text = "Date";
            // label10
            this.label10.Name = "label10";
            this.label10.Location = new System.Drawing.Point(240, 79);
            this.label10.Size = new System.Drawing.Size(110, 23);
            this.label10.Text = "";
            // button2
            this.button2.Name = "button2";
            this.button2.Location = new System.Drawing.Point(296, 138);
            this.button2.Size = new System.Drawing.Size(90, 27);
            this.button2.TabIndex = 21;
            this.button2.Text = "";
            // cmbEmpNo2
            this.cmbEmpNo2.Name = "cmbEmpNo2";
            this.cmbEmpNo2.Location = new System.Drawing.Point(430, 20);
            this.cmbEmpNo2.Size = new System.Drawing.Size(140, 23);
            this.cmbEmpNo2.TabIndex = 22;
            // label12
            this.label12.Name = "label12";
            this.label12.Location = new System.Drawing.Point(314, 20);
            this.label12.Size = new System.Drawing.Size(110, 23);
            this.label12.Text = "Emp No";
            // btnRemoveChecking
            this.btnRemoveChecking.Name = "btnRemoveChecking";
            this.btnRemoveChecking.Location = new System.Drawing.Point(200, 138);
            this.btnRemoveChecking.Size = new System.Drawing.Size(90, 27);
            this.btnRemoveChecking.TabIndex = 23;
            this.btnRemoveChecking.Text = "Remove";
            // button4
            this.button4.Name = "button4";
            this.button4.Location = new System.Drawing.Point(392, 138);
            this.button4.Size = new System.Drawing.Size(90, 27);
            this.button4.TabIndex = 24;
            this.button4.Text = "";
            // button6
            this.button6.Name = "button6";
            this.button6.Location = new System.Drawing.Point(488, 138);
            this.button6.Size = new System.Drawing.Size(90, 27);
            this.button6.TabIndex = 25;
            this.button6.Text = "Quit";
            // btnAddChecking
            this.btnAddChecking.Name = "btnAddChecking";
            this.btnAddChecking.Location = new System.Drawing.Point(8, 138);
            this.btnAddChecking.Size = new System.Drawing.Size(90, 27);
            this.btnAddChecking.TabIndex = 26;
            this.btnAddChecking.Text = "Add";
            // label3
            this.label3.Name = "label3";
            this.label3.Location = new System.Drawing.Point(124, 20);
            this.label3.Size = new System.Drawing.Size(110, 23);
            this.label3.Text = "";
            // gpbChecking
            this.gpbChecking.Name = "gpbChecking";
            this.gpbChecking.Location = new System.Drawing.Point(8, 96);
            this.gpbChecking.Size = new System.Drawing.Size(1130, 175);
            this.gpbChecking.Text = "Checking";
            this.gpbChecking.Controls.Add(this.groupBox6);
            this.gpbChecking.Controls.Add(this.btnAddChecking);
            this.gpbChecking.Controls.Add(this.btnEditChecking);
            this.gpbChecking.Controls.Add(this.btnRemoveChecking);
            this.gpbChecking.Controls.Add(this.button2);
            this.gpbChecking.Controls.Add(this.button4);
            this.gpbChecking.Controls.Add(this.button6);
            // gpbOverChecking
            this.gpbOverChecking.Name = "gpbOverChecking";
            this.gpbOverChecking.Location = new System.Drawing.Point(8, 277);
            this.gpbOverChecking.Size = new System.Drawing.Size(1130, 175);
            this.gpbOverChecking.Text = "Over-Checking";
            this.gpbOverChecking.Controls.Add(this.groupBox12);
            this.gpbOverChecking.Controls.Add(this.btnAddOverChecking);
            this.gpbOverChecking.Controls.Add(this.btnEditOverChecking);
            this.gpbOverChecking.Controls.Add(this.btnRemoveOverChecking);
            this.gpbOverChecking.Controls.Add(this.button13);
            this.gpbOverChecking.Controls.Add(this.button15);
            this.gpbOverChecking.Controls.Add(this.button17);
            // button13
            this.button13.Name = "button13";
            this.button13.Location = new System.Drawing.Point(296, 138);
            this.button13.Size = new System.Drawing.Size(90, 27);
            this.button13.TabIndex = 27;
            this.button13.Text = "";
            // btnAddOverChecking
            this.btnAddOverChecking.Name = "btnAddOverChecking";
            this.btnAddOverChecking.Location = new System.Drawing.Point(8, 138);
            this.btnAddOverChecking.Size = new System.Drawing.Size(90, 27);
            this.btnAddOverChecking.TabIndex = 28;
            this.btnAddOverChecking.Text = "Add";
            // button15
            this.button15.Name = "button15";
            this.button15.Location = new System.Drawing.Point(392, 138);
            this.button15.Size = new System.Drawing.Size(90, 27);
            this.button15.TabIndex = 29;
            this.button15.Text = "Quit";
            // btnRemoveOverChecking
            this.btnRemoveOverChecking.Name = "btnRemoveOverChecking";
            this.btnRemoveOverChecking.Location = new System.Drawing.Point(200, 138);
            this.btnRemoveOverChecking.Size = new System.Drawing.Size(90, 27);
            this.btnRemoveOverChecking.TabIndex = 30;
            this.btnRemoveOverChecking.Text = "Remove";
            // button17
            this.button17.Name = "button17";
            this.button17.Location = new System.Drawing.Point(488, 138);
            this.button17.Size = new System.Drawing.Size(90, 27);
            this.button17.TabIndex = 31;
            this.button17.Text = "";
            // btnEditOverChecking
            this.btnEditOverChecking.Name = "btnEditOverChecking";
            this.btnEditOverChecking.Location = new System.Drawing.Point(104, 138);
            this.btnEditOverChecking.Size = new System.Drawing.Size(90, 27);
            this.btnEditOverChecking.TabIndex = 32;
            this.btnEditOverChecking.Text = "Edit";
            // groupBox12
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Location = new System.Drawing.Point(8, 20);
            this.groupBox12.Size = new System.Drawing.Size(1100, 112);
            this.groupBox12.Text = "";
            this.groupBox12.Controls.Add(this.groupBox22);
            this.groupBox12.Controls.Add(this.label28);
            this.groupBox12.Controls.Add(this.cmbEmpNo3);
            this.groupBox12.Controls.Add(this.lblEmployee3);
            this.groupBox12.Controls.Add(this.label26);
            this.groupBox12.Controls.Add(this.dtpDate3);
            this.groupBox12.Controls.Add(this.label24);
            this.groupBox12.Controls.Add(this.txtTime3);
            this.groupBox12.Controls.Add(this.label27);
            this.groupBox12.Controls.Add(this.label21);
            this.groupBox12.Controls.Add(this.txtRemarks3);
            // txtRemarks3
            this.txtRemarks3.Name = "txtRemarks3";
            this.txtRemarks3.Location = new System.Drawing.Point(472, 79);
            this.txtRemarks3.Size = new System.Drawing.Size(400, 23);
            this.txtRemarks3.TabIndex = 33;
            // label21
            this.label21.Name = "label21";
            this.label21.Location = new System.Drawing.Point(356, 79);
            this.label21.Size = new System.Drawing.Size(110, 23);
            this.label21.Text = "Remarks";
            // txtTime3
            this.txtTime3.Name = "txtTime3";
            this.txtTime3.Location = new System.Drawing.Point(124, 79);
            this.txtTime3.Size = new System.Drawing.Size(110, 23);
            this.txtTime3.TabIndex = 34;
            // label24
            this.label24.Name = "label24";
            this.label24.Location = new System.Drawing.Point(8, 79);
            this.label24.Size = new System.Drawing.Size(110, 23);
            this.label24.Text = "Time";
            // lblEmployee3
            this.lblEmployee3.Name = "lblEmployee3";
            this.lblEmployee3.Location = new System.Drawing.Point(576, 20);
            this.lblEmployee3.Size = new System.Drawing.Size(200, 23);
            this.lblEmployee3.Text = "";
            // dtpDate3
            this.dtpDate3.Name = "dtpDate3";
            this.dtpDate3.Location = new System.Drawing.Point(898, 20);
            this.dtpDate3.Size = new System.Drawing.Size(120, 23);
            this.dtpDate3.TabIndex = 35;
            // label26
            this.label26.Name = "label26";
            this.label26.Location = new System.Drawing.Point(782, 20);
            this.label26.Size = new System.Drawing.Size(110, 23);
            this.label26.Text = "Date";
            // label27
            this.label27.Name = "label27";
            this.label27.Location = new System.Drawing.Point(240, 79);
            this.label27.Size = new System.Drawing.Size(110, 23);
            this.label27.Text = "";
            // cmbEmpNo3
            this.cmbEmpNo3.Name = "cmbEmpNo3";
            this.cmbEmpNo3.Location = new System.Drawing.Point(430, 20);
            this.cmbEmpNo3.Size = new System.Drawing.Size(140, 23);
            this.cmbEmpNo3.TabIndex = 36;
            // label28
            this.label28.Name = "label28";
            this.label28.Location = new System.Drawing.Point(314, 20);
            this.label28.Size = new System.Drawing.Size(110, 23);
            this.label28.Text = "Emp No";
            // groupBox11
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Location = new System.Drawing.Point(8, 20);
            this.groupBox11.Size = new System.Drawing.Size(1130, 226);
            this.groupBox11.Text = "";
            this.groupBox11.Controls.Add(this.lblDetails3);
            this.groupBox11.Controls.Add(this.dataGridView2);
            // lblDetails3
            this.lblDetails3.Name = "lblDetails3";
            this.lblDetails3.Location = new System.Drawing.Point(8, 20);
            this.lblDetails3.Size = new System.Drawing.Size(1100, 40);
            this.lblDetails3.Text = "";
            // dataGridView2
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Location = new System.Drawing.Point(8, 66);
            this.dataGridView2.Size = new System.Drawing.Size(1100, 150);
            this.dataGridView2.TabIndex = 37;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // groupBox8
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Location = new System.Drawing.Point(8, 252);
            this.groupBox8.Size = new System.Drawing.Size(1130, 145);
            this.groupBox8.Text = "";
            this.groupBox8.Controls.Add(this.groupBox10);
            this.groupBox8.Controls.Add(this.button5);
            this.groupBox8.Controls.Add(this.button8);
            this.groupBox8.Controls.Add(this.button9);
            this.groupBox8.Controls.Add(this.button10);
            this.groupBox8.Controls.Add(this.button11);
            this.groupBox8.Controls.Add(this.button12);
            // button5
            this.button5.Name = "button5";
            this.button5.Location = new System.Drawing.Point(8, 108);
            this.button5.Size = new System.Drawing.Size(90, 27);
            this.button5.TabIndex = 38;
            this.button5.Text = "";
            // button8
            this.button8.Name = "button8";
            this.button8.Location = new System.Drawing.Point(104, 108);
            this.button8.Size = new System.Drawing.Size(90, 27);
            this.button8.TabIndex = 39;
            this.button8.Text = "";
            // button9
            this.button9.Name = "button9";
            this.button9.Location = new System.Drawing.Point(200, 108);
            this.button9.Size = new System.Drawing.Size(90, 27);
            this.button9.TabIndex = 40;
            this.button9.Text = "";
            // button10
            this.button10.Name = "button10";
            this.button10.Location = new System.Drawing.Point(296, 108);
            this.button10.Size = new System.Drawing.Size(90, 27);
            this.button10.TabIndex = 41;
            this.button10.Text = "";
            // button11
            this.button11.Name = "button11";
            this.button11.Location = new System.Drawing.Point(392, 108);
            this.button11.Size = new System.Drawing.Size(90, 27);
            this.button11.TabIndex = 42;
            this.button11.Text = "";
            // button12
            this.button12.Name = "button12";
            this.button12.Location = new System.Drawing.Point(488, 108);
            this.button12.Size = new System.Drawing.Size(90, 27);
            this.button12.TabIndex = 43;
            this.button12.Text = "";
            // groupBox9
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Location = new System.Drawing.Point(8, 96);
            this.groupBox9.Size = new System.Drawing.Size(1130, 53);
            this.groupBox9.Text = "";
            this.groupBox9.Controls.Add(this.label6);
            this.groupBox9.Controls.Add(this.label3);
            this.groupBox9.Controls.Add(this.label19);
            // label6
            this.label6.Name = "label6";
            this.label6.Location = new System.Drawing.Point(8, 20);
            this.label6.Size = new System.Drawing.Size(110, 23);
            this.label6.Text = "";
            // groupBox10
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Location = new System.Drawing.Point(8, 20);
            this.groupBox10.Size = new System.Drawing.Size(1100, 82);
            this.groupBox10.Text = "";
            this.groupBox10.Controls.Add(this.label18);
            this.groupBox10.Controls.Add(this.comboBox2);
            this.groupBox10.Controls.Add(this.label15);
            this.groupBox10.Controls.Add(this.label16);
            this.groupBox10.Controls.Add(this.dateTimePicker2);
            this.groupBox10.Controls.Add(this.label14);
            this.groupBox10.Controls.Add(this.textBox4);
            this.groupBox10.Controls.Add(this.label17);
            this.groupBox10.Controls.Add(this.label13);
            this.groupBox10.Controls.Add(this.textBox3);
            // textBox3
            this.textBox3.Name = "textBox3";
            this.textBox3.Location = new System.Drawing.Point(8, 49);
            this.textBox3.Size = new System.Drawing.Size(110, 23);
            this.textBox3.TabIndex = 44;
            // label13
            this.label13.Name = "label13";
            this.label13.Location = new System.Drawing.Point(976, 20);
            this.label13.Size = new System.Drawing.Size(110, 23);
            this.label13.Text = "";
            // textBox4
            this.textBox4.Name = "textBox4";
            this.textBox4.Location = new System.Drawing.Point(744, 20);
            this.textBox4.Size = new System.Drawing.Size(110, 23);
            this.textBox4.TabIndex = 45;
            // label14
            this.label14.Name = "label14";
            this.label14.Location = new System.Drawing.Point(628, 20);
            this.label14.Size = new System.Drawing.Size(110, 23);
            this.label14.Text = "";
            // label15
            this.label15.Name = "label15";
            this.label15.Location = new System.Drawing.Point(270, 20);
            this.label15.Size = new System.Drawing.Size(110, 23);
            this.label15.Text = "";
            // dateTimePicker2
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Location = new System.Drawing.Point(502, 20);
            this.dateTimePicker2.Size = new System.Drawing.Size(120, 23);
            this.dateTimePicker2.TabIndex = 46;
            // label16
            this.label16.Name = "label16";
            this.label16.Location = new System.Drawing.Point(386, 20);
            this.label16.Size = new System.Drawing.Size(110, 23);
            this.label16.Text = "";
            // label17
            this.label17.Name = "label17";
            this.label17.Location = new System.Drawing.Point(860, 20);
            this.label17.Size = new System.Drawing.Size(110, 23);
            this.label17.Text = "";
            // comboBox2
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Location = new System.Drawing.Point(124, 20);
            this.comboBox2.Size = new System.Drawing.Size(140, 23);
            this.comboBox2.TabIndex = 47;
            // label18
            this.label18.Name = "label18";
            this.label18.Location = new System.Drawing.Point(8, 20);
            this.label18.Size = new System.Drawing.Size(110, 23);
            this.label18.Text = "";
            // label19
            this.label19.Name = "label19";
            this.label19.Location = new System.Drawing.Point(240, 20);
            this.label19.Size = new System.Drawing.Size(110, 23);
            this.label19.Text = "";
            // tabPage4
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Approval";
            this.tabPage4.Controls.Add(this.groupBox14);
            this.tabPage4.Controls.Add(this.groupBox9);
            this.tabPage4.Controls.Add(this.groupBox19);
            // groupBox14
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Location = new System.Drawing.Point(8, 20);
            this.groupBox14.Size = new System.Drawing.Size(1130, 70);
            this.groupBox14.Text = "";
            this.groupBox14.Controls.Add(this.lblDetails4);
            // lblDetails4
            this.lblDetails4.Name = "lblDetails4";
            this.lblDetails4.Location = new System.Drawing.Point(8, 20);
            this.lblDetails4.Size = new System.Drawing.Size(1100, 40);
            this.lblDetails4.Text = "";
            // tabPage5
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "Passing";
            this.tabPage5.Controls.Add(this.groupBox15);
            this.tabPage5.Controls.Add(this.gpbPassing);
            // groupBox15
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Location = new System.Drawing.Point(8, 20);
            this.groupBox15.Size = new System.Drawing.Size(1130, 70);
            this.groupBox15.Text = "";
            this.groupBox15.Controls.Add(this.lblDetails5);
            // lblDetails5
            this.lblDetails5.Name = "lblDetails5";
            this.lblDetails5.Location = new System.Drawing.Point(8, 20);
            this.lblDetails5.Size = new System.Drawing.Size(1100, 40);
            this.lblDetails5.Text = "";
            // gpbApproval
            this.gpbApproval.Name = "gpbApproval";
            this.gpbApproval.Location = new System.Drawing.Point(8, 458);
            this.gpbApproval.Size = new System.Drawing.Size(1130, 175);
            this.gpbApproval.Text = "Finance Approval";
            this.gpbApproval.Controls.Add(this.groupBox16);
            this.gpbApproval.Controls.Add(this.btnAddApproval);
            this.gpbApproval.Controls.Add(this.btnEditApproval);
            this.gpbApproval.Controls.Add(this.btnRemoveApproval);
            this.gpbApproval.Controls.Add(this.button19);
            this.gpbApproval.Controls.Add(this.button21);
            this.gpbApproval.Controls.Add(this.button23);
            // button19
            this.button19.Name = "button19";
            this.button19.Location = new System.Drawing.Point(296, 138);
            this.button19.Size = new System.Drawing.Size(90, 27);
            this.button19.TabIndex = 48;
            this.button19.Text = "";
            // btnAddApproval
            this.btnAddApproval.Name = "btnAddApproval";
            this.btnAddApproval.Location = new System.Drawing.Point(8, 138);
            this.btnAddApproval.Size = new System.Drawing.Size(90, 27);
            this.btnAddApproval.TabIndex = 49;
            this.btnAddApproval.Text = "Add";
            // button21
            this.button21.Name = "button21";
            this.button21.Location = new System.Drawing.Point(392, 138);
            this.button21.Size = new System.Drawing.Size(90, 27);
            this.button21.TabIndex = 50;
            this.button21.Text = "Quit";
            // btnRemoveApproval
            this.btnRemoveApproval.Name = "btnRemoveApproval";
            this.btnRemoveApproval.Location = new System.Drawing.Point(200, 138);
            this.btnRemoveApproval.Size = new System.Drawing.Size(90, 27);
            this.btnRemoveApproval.TabIndex = 51;
            this.btnRemoveApproval.Text = "Remove";
            // button23
            this.button23.Name = "button23";
            this.button23.Location = new System.Drawing.Point(488, 138);
            this.button23.Size = new System.Drawing.Size(90, 27);
            this.button23.TabIndex = 52;
            this.button23.Text = "";
            // btnEditApproval
            this.btnEditApproval.Name = "btnEditApproval";
            this.btnEditApproval.Location = new System.Drawing.Point(104, 138);
            this.btnEditApproval.Size = new System.Drawing.Size(90, 27);
            this.btnEditApproval.TabIndex = 53;
            this.btnEditApproval.Text = "Edit";
            // groupBox16
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Location = new System.Drawing.Point(8, 20);
            this.groupBox16.Size = new System.Drawing.Size(1100, 112);
            this.groupBox16.Text = "";
            this.groupBox16.Controls.Add(this.groupBox2);
            this.groupBox16.Controls.Add(this.label36);
            this.groupBox16.Controls.Add(this.cmbEmpNo4);
            this.groupBox16.Controls.Add(this.lblEmployee4);
            this.groupBox16.Controls.Add(this.label34);
            this.groupBox16.Controls.Add(this.dtpDate4);
            this.groupBox16.Controls.Add(this.label32);
            this.groupBox16.Controls.Add(this.txtTime4);
            this.groupBox16.Controls.Add(this.label35);
            this.groupBox16.Controls.Add(this.label31);
            this.groupBox16.Controls.Add(this.txtRemarks4);
            // txtRemarks4
            this.txtRemarks4.Name = "txtRemarks4";
            this.txtRemarks4.Location = new System.Drawing.Point(472, 79);
            this.txtRemarks4.Size = new System.Drawing.Size(400, 23);
            this.txtRemarks4.TabIndex = 54;
            // label31
            this.label31.Name = "label31";
            this.label31.Location = new System.Drawing.Point(356, 79);
            this.label31.Size = new System.Drawing.Size(110, 23);
            this.label31.Text = "Remarks";
            // txtTime4
            this.txtTime4.Name = "txtTime4";
            this.txtTime4.Location = new System.Drawing.Point(124, 79);
            this.txtTime4.Size = new System.Drawing.Size(110, 23);
            this.txtTime4.TabIndex = 55;
            // label32
            this.label32.Name = "label32";
            this.label32.Location = new System.Drawing.Point(8, 79);
            this.label32.Size = new System.Drawing.Size(110, 23);
            this.label32.Text = "Time";
            // lblEmployee4
            this.lblEmployee4.Name = "lblEmployee4";
            this.lblEmployee4.Location = new System.Drawing.Point(576, 20);
            this.lblEmployee4.Size = new System.Drawing.Size(200, 23);
            this.lblEmployee4.Text = "";
            // dtpDate4
            this.dtpDate4.Name = "dtpDate4";
            this.dtpDate4.Location = new System.Drawing.Point(898, 20);
            this.dtpDate4.Size = new System.Drawing.Size(120, 23);
            this.dtpDate4.TabIndex = 56;
            // label34
            this.label34.Name = "label34";
            this.label34.Location = new System.Drawing.Point(782, 20);
            this.label34.Size = new System.Drawing.Size(110, 23);
            this.label34.Text = "Date";
            // label35
            this.label35.Name = "label35";
            this.label35.Location = new System.Drawing.Point(240, 79);
            this.label35.Size = new System.Drawing.Size(110, 23);
            this.label35.Text = "";
            // cmbEmpNo4
            this.cmbEmpNo4.Name = "cmbEmpNo4";
            this.cmbEmpNo4.Location = new System.Drawing.Point(430, 20);
            this.cmbEmpNo4.Size = new System.Drawing.Size(140, 23);
            this.cmbEmpNo4.TabIndex = 57;
            // label36
            this.label36.Name = "label36";
            this.label36.Location = new System.Drawing.Point(314, 20);
            this.label36.Size = new System.Drawing.Size(110, 23);
            this.label36.Text = "Emp No";
            // gpbPassing
            this.gpbPassing.Name = "gpbPassing";
            this.gpbPassing.Location = new System.Drawing.Point(8, 96);
            this.gpbPassing.Size = new System.Drawing.Size(1130, 175);
            this.gpbPassing.Text = "Passing";
            this.gpbPassing.Controls.Add(this.groupBox17);
            this.gpbPassing.Controls.Add(this.btnAddPassed);
            this.gpbPassing.Controls.Add(this.btnEditPassed);
            this.gpbPassing.Controls.Add(this.btnRemovePassed);
            this.gpbPassing.Controls.Add(this.button25);
            this.gpbPassing.Controls.Add(this.button27);
            this.gpbPassing.Controls.Add(this.button29);
            // button25
            this.button25.Name = "button25";
            this.button25.Location = new System.Drawing.Point(296, 138);
            this.button25.Size = new System.Drawing.Size(90, 27);
            this.button25.TabIndex = 58;
            this.button25.Text = "";
            // btnAddPassed
            this.btnAddPassed.Name = "btnAddPassed";
            this.btnAddPassed.Location = new System.Drawing.Point(8, 138);
            this.btnAddPassed.Size = new System.Drawing.Size(90, 27);
            this.btnAddPassed.TabIndex = 59;
            this.btnAddPassed.Text = "Add";
            // button27
            this.button27.Name = "button27";
            this.button27.Location = new System.Drawing.Point(392, 138);
            this.button27.Size = new System.Drawing.Size(90, 27);
            this.button27.TabIndex = 60;
            this.button27.Text = "Quit";
            // btnRemovePassed
            this.btnRemovePassed.Name = "btnRemovePassed";
            this.btnRemovePassed.Location = new System.Drawing.Point(200, 138);
            this.btnRemovePassed.Size = new System.Drawing.Size(90, 27);
            this.btnRemovePassed.TabIndex = 61;
            this.btnRemovePassed.Text = "Remove";
            // button29
            this.button29.Name = "button29";
            this.button29.Location = new System.Drawing.Point(488, 138);
            this.button29.Size = new System.Drawing.Size(90, 27);
            this.button29.TabIndex = 62;
            this.button29.Text = "";
            // btnEditPassed
            this.btnEditPassed.Name = "btnEditPassed";
            this.btnEditPassed.Location = new System.Drawing.Point(104, 138);
            this.btnEditPassed.Size = new System.Drawing.Size(90, 27);
            this.btnEditPassed.TabIndex = 63;
            this.btnEditPassed.Text = "Edit";
            // groupBox17
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Location = new System.Drawing.Point(8, 20);
            this.groupBox17.Size = new System.Drawing.Size(1100, 112);
            this.groupBox17.Text = "";
            this.groupBox17.Controls.Add(this.groupBox7);
            this.groupBox17.Controls.Add(this.label42);
            this.groupBox17.Controls.Add(this.cmbEmpNo5);
            this.groupBox17.Controls.Add(this.lblEmployee5);
            this.groupBox17.Controls.Add(this.label40);
            this.groupBox17.Controls.Add(this.dtpDate5);
            this.groupBox17.Controls.Add(this.label38);
            this.groupBox17.Controls.Add(this.txtTime5);
            this.groupBox17.Controls.Add(this.label41);
            this.groupBox17.Controls.Add(this.label37);
            this.groupBox17.Controls.Add(this.txtRemarks5);
            // txtRemarks5
            this.txtRemarks5.Name = "txtRemarks5";
            this.txtRemarks5.Location = new System.Drawing.Point(472, 79);
            this.txtRemarks5.Size = new System.Drawing.Size(400, 23);
            this.txtRemarks5.TabIndex = 64;
            // label37
            this.label37.Name = "label37";
            this.label37.Location = new System.Drawing.Point(356, 79);
            this.label37.Size = new System.Drawing.Size(110, 23);
            this.label37.Text = "Remarks";
            // txtTime5
            this.txtTime5.Name = "txtTime5";
            this.txtTime5.Location = new System.Drawing.Point(124, 79);
            this.txtTime5.Size = new System.Drawing.Size(110, 23);
            this.txtTime5.TabIndex = 65;
            // label38
            this.label38.Name = "label38";
            this.label38.Location = new System.Drawing.Point(8, 79);
            this.label38.Size = new System.Drawing.Size(110, 23);
            this.label38.Text = "Time";
            // lblEmployee5
            this.lblEmployee5.Name = "lblEmployee5";
            this.lblEmployee5.Location = new System.Drawing.Point(576, 20);
            this.lblEmployee5.Size = new System.Drawing.Size(200, 23);
            this.lblEmployee5.Text = "";
            // dtpDate5
            this.dtpDate5.Name = "dtpDate5";
            this.dtpDate5.Location = new System.Drawing.Point(898, 20);
            this.dtpDate5.Size = new System.Drawing.Size(120, 23);
            this.dtpDate5.TabIndex = 66;
            // label40
            this.label40.Name = "label40";
            this.label40.Location = new System.Drawing.Point(782, 20);
            this.label40.Size = new System.Drawing.Size(110, 23);
            this.label40.Text = "Date";
            // label41
            this.label41.Name = "label41";
            this.label41.Location = new System.Drawing.Point(240, 79);
            this.label41.Size = new System.Drawing.Size(110, 23);
            this.label41.Text = "";
            // cmbEmpNo5
            this.cmbEmpNo5.Name = "cmbEmpNo5";
            this.cmbEmpNo5.Location = new System.Drawing.Point(430, 20);
            this.cmbEmpNo5.Size = new System.Drawing.Size(140, 23);
            this.cmbEmpNo5.TabIndex = 67;
            // label42
            this.label42.Name = "label42";
            this.label42.Location = new System.Drawing.Point(314, 20);
            this.label42.Size = new System.Drawing.Size(110, 23);
            this.label42.Text = "Emp No";
            // cmdPlus2
            this.cmdPlus2.Name = "cmdPlus2";
            this.cmdPlus2.Location = new System.Drawing.Point(961, 35);
            this.cmdPlus2.Size = new System.Drawing.Size(28, 25);
            this.cmdPlus2.TabIndex = 68;
            this.cmdPlus2.Text = "+";
            // gpbControlPanel1
            this.gpbControlPanel1.Name = "gpbControlPanel1";
            this.gpbControlPanel1.Location = new System.Drawing.Point(8, 614);
            this.gpbControlPanel1.Size = new System.Drawing.Size(1140, 142);
            this.gpbControlPanel1.Text = "";
            this.gpbControlPanel1.Controls.Add(this.groupBox20);
            this.gpbControlPanel1.Controls.Add(this.label48);
            this.gpbControlPanel1.Controls.Add(this.cmbEmpNo);
            this.gpbControlPanel1.Controls.Add(this.lblEmployee);
            this.gpbControlPanel1.Controls.Add(this.label2);
            this.gpbControlPanel1.Controls.Add(this.txtRemarks);
            this.gpbControlPanel1.Controls.Add(this.label23);
            this.gpbControlPanel1.Controls.Add(this.txtTotal);
            this.gpbControlPanel1.Controls.Add(this.lblFee);
            this.gpbControlPanel1.Controls.Add(this.btnPatientDetails);
            this.gpbControlPanel1.Controls.Add(this.btnAdd);
            this.gpbControlPanel1.Controls.Add(this.btnEdit);
            this.gpbControlPanel1.Controls.Add(this.btnRemove);
            this.gpbControlPanel1.Controls.Add(this.btnClear);
            this.gpbControlPanel1.Controls.Add(this.btnPDF);
            this.gpbControlPanel1.Controls.Add(this.btnMasters);
            this.gpbControlPanel1.Controls.Add(this.btnHelp);
            this.gpbControlPanel1.Controls.Add(this.btnClose);
            this.gpbControlPanel1.Controls.Add(this.label43);
            this.gpbControlPanel1.Controls.Add(this.txtLines1);
            this.gpbControlPanel1.Controls.Add(this.label39);
            this.gpbControlPanel1.Controls.Add(this.txtLines2);
            this.gpbControlPanel1.Controls.Add(this.chkPrintDate2);
            this.gpbControlPanel1.Controls.Add(this.chkPrintDate5);
            // groupBox20
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Location = new System.Drawing.Point(8, 14);
            this.groupBox20.Size = new System.Drawing.Size(300, 60);
            this.groupBox20.Text = "Priority";
            this.groupBox20.Controls.Add(this.optNormal);
            this.groupBox20.Controls.Add(this.optUrgent);
            this.groupBox20.Controls.Add(this.optCritical);
            // optCritical
            this.optCritical.Name = "optCritical";
            this.optCritical.Location = new System.Drawing.Point(192, 18);
            this.optCritical.Size = new System.Drawing.Size(90, 23);
            this.optCritical.TabIndex = 69;
            this.optCritical.Text = "Critical";
            // optUrgent
            this.optUrgent.Name = "optUrgent";
            this.optUrgent.Location = new System.Drawing.Point(100, 18);
            this.optUrgent.Size = new System.Drawing.Size(90, 23);
            this.optUrgent.TabIndex = 70;
            this.optUrgent.Text = "Urgent";
            // optNormal
            this.optNormal.Name = "optNormal";
            this.optNormal.Location = new System.Drawing.Point(8, 18);
            this.optNormal.Size = new System.Drawing.Size(90, 23);
            this.optNormal.TabIndex = 71;
            this.optNormal.Text = "Normal";
            this.optNormal.Checked = true;
            // btnClear
            this.btnClear.Name = "btnClear";
            this.btnClear.Location = new System.Drawing.Point(260, 80);
            this.btnClear.Size = new System.Drawing.Size(80, 27);
            this.btnClear.TabIndex = 72;
            this.btnClear.Text = "Clear";
            // txtRemarks
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Location = new System.Drawing.Point(400, 46);
            this.txtRemarks.Size = new System.Drawing.Size(400, 23);
            this.txtRemarks.TabIndex = 73;
            // label2
            this.label2.Name = "label2";
            this.label2.Location = new System.Drawing.Point(316, 48);
            this.label2.Size = new System.Drawing.Size(80, 23);
            this.label2.Text = "Remarks";
            // txtTime
            this.txtTime.Name = "txtTime";
            this.txtTime.Location = new System.Drawing.Point(400, 104);
            this.txtTime.Size = new System.Drawing.Size(50, 23);
            this.txtTime.TabIndex = 74;
            // lblTime
            this.lblTime.Name = "lblTime";
            this.lblTime.Location = new System.Drawing.Point(400, 84);
            this.lblTime.Size = new System.Drawing.Size(55, 23);
            this.lblTime.Text = "Time";
            // btnEdit
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Location = new System.Drawing.Point(92, 80);
            this.btnEdit.Size = new System.Drawing.Size(80, 27);
            this.btnEdit.TabIndex = 75;
            this.btnEdit.Text = "Edit";
            // lblEmployee
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Location = new System.Drawing.Point(546, 18);
            this.lblEmployee.Size = new System.Drawing.Size(250, 23);
            this.lblEmployee.Text = "";
            // dtpDate
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Location = new System.Drawing.Point(195, 104);
            this.dtpDate.Size = new System.Drawing.Size(200, 23);
            this.dtpDate.TabIndex = 76;
            // lblDate
            this.lblDate.Name = "lblDate";
            this.lblDate.Location = new System.Drawing.Point(195, 84);
            this.lblDate.Size = new System.Drawing.Size(200, 23);
            this.lblDate.Text = "Date";
            // label48
            this.label48.Name = "label48";
            this.label48.Location = new System.Drawing.Point(316, 18);
            this.label48.Size = new System.Drawing.Size(80, 23);
            this.label48.Text = "Prepared by";
            // btnPDF
            this.btnPDF.Name = "btnPDF";
            this.btnPDF.Location = new System.Drawing.Point(344, 80);
            this.btnPDF.Size = new System.Drawing.Size(80, 27);
            this.btnPDF.TabIndex = 77;
            this.btnPDF.Text = "PDF";
            // cmbEmpNo
            this.cmbEmpNo.Name = "cmbEmpNo";
            this.cmbEmpNo.Location = new System.Drawing.Point(400, 16);
            this.cmbEmpNo.Size = new System.Drawing.Size(140, 23);
            this.cmbEmpNo.TabIndex = 78;
            // label23
            this.label23.Name = "label23";
            this.label23.Location = new System.Drawing.Point(806, 48);
            this.label23.Size = new System.Drawing.Size(40, 23);
            this.label23.Text = "Total";
            // txtTotal
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Location = new System.Drawing.Point(850, 46);
            this.txtTotal.Size = new System.Drawing.Size(100, 23);
            this.txtTotal.TabIndex = 79;
            this.txtTotal.ReadOnly = true;
            // btnRemove
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Location = new System.Drawing.Point(176, 80);
            this.btnRemove.Size = new System.Drawing.Size(80, 27);
            this.btnRemove.TabIndex = 80;
            this.btnRemove.Text = "Remove";
            // btnPatientDetails
            this.btnPatientDetails.Name = "btnPatientDetails";
            this.btnPatientDetails.Location = new System.Drawing.Point(512, 80);
            this.btnPatientDetails.Size = new System.Drawing.Size(80, 27);
            this.btnPatientDetails.TabIndex = 81;
            this.btnPatientDetails.Text = "Details";
            // lblFee
            this.lblFee.Name = "lblFee";
            this.lblFee.Location = new System.Drawing.Point(956, 48);
            this.lblFee.Size = new System.Drawing.Size(60, 23);
            this.lblFee.Text = "";
            // btnClose
            this.btnClose.Name = "btnClose";
            this.btnClose.Location = new System.Drawing.Point(680, 80);
            this.btnClose.Size = new System.Drawing.Size(80, 27);
            this.btnClose.TabIndex = 82;
            this.btnClose.Text = "Close";
            // btnAdd
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Location = new System.Drawing.Point(8, 80);
            this.btnAdd.Size = new System.Drawing.Size(80, 27);
            this.btnAdd.TabIndex = 83;
            this.btnAdd.Text = "Add";
            // lblRequestNo
            this.lblRequestNo.Name = "lblRequestNo";
            this.lblRequestNo.Location = new System.Drawing.Point(200, 34);
            this.lblRequestNo.Size = new System.Drawing.Size(160, 23);
            this.lblRequestNo.Text = "Request#";
            // lblJobDetails
            this.lblJobDetails.Name = "lblJobDetails";
            this.lblJobDetails.Location = new System.Drawing.Point(796, 34);
            this.lblJobDetails.Size = new System.Drawing.Size(360, 46);
            this.lblJobDetails.Text = "";
            // cmbJobNo
            this.cmbJobNo.Name = "cmbJobNo";
            this.cmbJobNo.Location = new System.Drawing.Point(366, 54);
            this.cmbJobNo.Size = new System.Drawing.Size(120, 23);
            this.cmbJobNo.TabIndex = 84;
            // lblJobNo
            this.lblJobNo.Name = "lblJobNo";
            this.lblJobNo.Location = new System.Drawing.Point(366, 34);
            this.lblJobNo.Size = new System.Drawing.Size(120, 23);
            this.lblJobNo.Text = "Job#";
            // cmbRequestNo
            this.cmbRequestNo.Name = "cmbRequestNo";
            this.cmbRequestNo.Location = new System.Drawing.Point(200, 54);
            this.cmbRequestNo.Size = new System.Drawing.Size(160, 23);
            this.cmbRequestNo.TabIndex = 85;
            // lblLocation
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Location = new System.Drawing.Point(610, 34);
            this.lblLocation.Size = new System.Drawing.Size(180, 23);
            this.lblLocation.Text = "Warehouse/Br";
            // cmbLocation
            this.cmbLocation.Name = "cmbLocation";
            this.cmbLocation.Location = new System.Drawing.Point(610, 54);
            this.cmbLocation.Size = new System.Drawing.Size(180, 23);
            this.cmbLocation.TabIndex = 86;
            // contextMenuStrip1
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem1 });
            // toolStripMenuItem1
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "Remove Row";
            // lvwWorkOrder
            this.lvwWorkOrder.Name = "lvwWorkOrder";
            this.lvwWorkOrder.Location = new System.Drawing.Point(8, 78);
            this.lvwWorkOrder.Size = new System.Drawing.Size(750, 200);
            this.lvwWorkOrder.TabIndex = 87;
            this.lvwWorkOrder.View = System.Windows.Forms.View.Details;
            this.lvwWorkOrder.FullRowSelect = true;
            // btnHelp
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Location = new System.Drawing.Point(596, 80);
            this.btnHelp.Size = new System.Drawing.Size(80, 27);
            this.btnHelp.TabIndex = 88;
            this.btnHelp.Text = "Help";
            // groupBox23
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Location = new System.Drawing.Point(8, 20);
            this.groupBox23.Size = new System.Drawing.Size(300, 53);
            this.groupBox23.Text = "";
            this.groupBox23.Controls.Add(this.optApproved2);
            this.groupBox23.Controls.Add(this.optRejected2);
            // optRejected2
            this.optRejected2.Name = "optRejected2";
            this.optRejected2.Location = new System.Drawing.Point(114, 20);
            this.optRejected2.Size = new System.Drawing.Size(100, 23);
            this.optRejected2.TabIndex = 89;
            this.optRejected2.Text = "Rejected";
            // optApproved2
            this.optApproved2.Name = "optApproved2";
            this.optApproved2.Location = new System.Drawing.Point(8, 20);
            this.optApproved2.Size = new System.Drawing.Size(100, 23);
            this.optApproved2.TabIndex = 90;
            this.optApproved2.Text = "Approved";
            // groupBox22
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Location = new System.Drawing.Point(8, 20);
            this.groupBox22.Size = new System.Drawing.Size(300, 53);
            this.groupBox22.Text = "";
            this.groupBox22.Controls.Add(this.optApproved3);
            this.groupBox22.Controls.Add(this.optRejected3);
            // optRejected3
            this.optRejected3.Name = "optRejected3";
            this.optRejected3.Location = new System.Drawing.Point(114, 20);
            this.optRejected3.Size = new System.Drawing.Size(100, 23);
            this.optRejected3.TabIndex = 91;
            this.optRejected3.Text = "Rejected";
            // optApproved3
            this.optApproved3.Name = "optApproved3";
            this.optApproved3.Location = new System.Drawing.Point(8, 20);
            this.optApproved3.Size = new System.Drawing.Size(100, 23);
            this.optApproved3.TabIndex = 92;
            this.optApproved3.Text = "Approved";
            // groupBox2
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Location = new System.Drawing.Point(8, 20);
            this.groupBox2.Size = new System.Drawing.Size(300, 53);
            this.groupBox2.Text = "";
            this.groupBox2.Controls.Add(this.optApproved4);
            this.groupBox2.Controls.Add(this.optRejected4);
            // optRejected4
            this.optRejected4.Name = "optRejected4";
            this.optRejected4.Location = new System.Drawing.Point(114, 20);
            this.optRejected4.Size = new System.Drawing.Size(100, 23);
            this.optRejected4.TabIndex = 93;
            this.optRejected4.Text = "Rejected";
            // optApproved4
            this.optApproved4.Name = "optApproved4";
            this.optApproved4.Location = new System.Drawing.Point(8, 20);
            this.optApproved4.Size = new System.Drawing.Size(100, 23);
            this.optApproved4.TabIndex = 94;
            this.optApproved4.Text = "Approved";
            // groupBox7
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Location = new System.Drawing.Point(8, 20);
            this.groupBox7.Size = new System.Drawing.Size(300, 53);
            this.groupBox7.Text = "";
            this.groupBox7.Controls.Add(this.optApproved5);
            this.groupBox7.Controls.Add(this.optRejected5);
            // optRejected5
            this.optRejected5.Name = "optRejected5";
            this.optRejected5.Location = new System.Drawing.Point(114, 20);
            this.optRejected5.Size = new System.Drawing.Size(100, 23);
            this.optRejected5.TabIndex = 95;
            this.optRejected5.Text = "Rejected";
            // optApproved5
            this.optApproved5.Name = "optApproved5";
            this.optApproved5.Location = new System.Drawing.Point(8, 20);
            this.optApproved5.Size = new System.Drawing.Size(100, 23);
            this.optApproved5.TabIndex = 96;
            this.optApproved5.Text = "Approved";
            // tabPage6
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "Store Clearance";
            this.tabPage6.Controls.Add(this.groupBox13);
            this.tabPage6.Controls.Add(this.gpbStoreClearance);
            // gpbStoreClearance
            this.gpbStoreClearance.Name = "gpbStoreClearance";
            this.gpbStoreClearance.Location = new System.Drawing.Point(8, 96);
            this.gpbStoreClearance.Size = new System.Drawing.Size(1130, 175);
            this.gpbStoreClearance.Text = "Store Clearance";
            this.gpbStoreClearance.Controls.Add(this.groupBox18);
            this.gpbStoreClearance.Controls.Add(this.btnAddStoreClearance);
            this.gpbStoreClearance.Controls.Add(this.btnEditStoreClearance);
            this.gpbStoreClearance.Controls.Add(this.btnRemoveStoreClearance);
            this.gpbStoreClearance.Controls.Add(this.button20);
            this.gpbStoreClearance.Controls.Add(this.btnClose6);
            this.gpbStoreClearance.Controls.Add(this.button28);
            // button20
            this.button20.Name = "button20";
            this.button20.Location = new System.Drawing.Point(296, 138);
            this.button20.Size = new System.Drawing.Size(90, 27);
            this.button20.TabIndex = 97;
            this.button20.Text = "";
            // btnAddStoreClearance
            this.btnAddStoreClearance.Name = "btnAddStoreClearance";
            this.btnAddStoreClearance.Location = new System.Drawing.Point(8, 138);
            this.btnAddStoreClearance.Size = new System.Drawing.Size(90, 27);
            this.btnAddStoreClearance.TabIndex = 98;
            this.btnAddStoreClearance.Text = "Add";
            // btnClose6
            this.btnClose6.Name = "btnClose6";
            this.btnClose6.Location = new System.Drawing.Point(392, 138);
            this.btnClose6.Size = new System.Drawing.Size(90, 27);
            this.btnClose6.TabIndex = 99;
            this.btnClose6.Text = "Close";
            // btnRemoveStoreClearance
            this.btnRemoveStoreClearance.Name = "btnRemoveStoreClearance";
            this.btnRemoveStoreClearance.Location = new System.Drawing.Point(200, 138);
            this.btnRemoveStoreClearance.Size = new System.Drawing.Size(90, 27);
            this.btnRemoveStoreClearance.TabIndex = 100;
            this.btnRemoveStoreClearance.Text = "Remove";
            // button28
            this.button28.Name = "button28";
            this.button28.Location = new System.Drawing.Point(488, 138);
            this.button28.Size = new System.Drawing.Size(90, 27);
            this.button28.TabIndex = 101;
            this.button28.Text = "";
            // btnEditStoreClearance
            this.btnEditStoreClearance.Name = "btnEditStoreClearance";
            this.btnEditStoreClearance.Location = new System.Drawing.Point(104, 138);
            this.btnEditStoreClearance.Size = new System.Drawing.Size(90, 27);
            this.btnEditStoreClearance.TabIndex = 102;
            this.btnEditStoreClearance.Text = "Edit";
            // groupBox18
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Location = new System.Drawing.Point(8, 20);
            this.groupBox18.Size = new System.Drawing.Size(1100, 112);
            this.groupBox18.Text = "";
            this.groupBox18.Controls.Add(this.groupBox21);
            this.groupBox18.Controls.Add(this.label51);
            this.groupBox18.Controls.Add(this.cmbEmpNo6);
            this.groupBox18.Controls.Add(this.lblEmployee6);
            this.groupBox18.Controls.Add(this.label49);
            this.groupBox18.Controls.Add(this.dtpDate6);
            this.groupBox18.Controls.Add(this.label46);
            this.groupBox18.Controls.Add(this.txtTime6);
            this.groupBox18.Controls.Add(this.label50);
            this.groupBox18.Controls.Add(this.label45);
            this.groupBox18.Controls.Add(this.txtRemarks6);
            // groupBox21
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Location = new System.Drawing.Point(8, 20);
            this.groupBox21.Size = new System.Drawing.Size(300, 53);
            this.groupBox21.Text = "";
            this.groupBox21.Controls.Add(this.optApproved6);
            this.groupBox21.Controls.Add(this.optRejected6);
            // optRejected6
            this.optRejected6.Name = "optRejected6";
            this.optRejected6.Location = new System.Drawing.Point(114, 20);
            this.optRejected6.Size = new System.Drawing.Size(100, 23);
            this.optRejected6.TabIndex = 103;
            this.optRejected6.Text = "Rejected";
            // optApproved6
            this.optApproved6.Name = "optApproved6";
            this.optApproved6.Location = new System.Drawing.Point(8, 20);
            this.optApproved6.Size = new System.Drawing.Size(100, 23);
            this.optApproved6.TabIndex = 104;
            this.optApproved6.Text = "Approved";
            // txtRemarks6
            this.txtRemarks6.Name = "txtRemarks6";
            this.txtRemarks6.Location = new System.Drawing.Point(472, 79);
            this.txtRemarks6.Size = new System.Drawing.Size(400, 23);
            this.txtRemarks6.TabIndex = 105;
            // label45
            this.label45.Name = "label45";
            this.label45.Location = new System.Drawing.Point(356, 79);
            this.label45.Size = new System.Drawing.Size(110, 23);
            this.label45.Text = "Remarks";
            // txtTime6
            this.txtTime6.Name = "txtTime6";
            this.txtTime6.Location = new System.Drawing.Point(124, 79);
            this.txtTime6.Size = new System.Drawing.Size(110, 23);
            this.txtTime6.TabIndex = 106;
            // label46
            this.label46.Name = "label46";
            this.label46.Location = new System.Drawing.Point(8, 79);
            this.label46.Size = new System.Drawing.Size(110, 23);
            this.label46.Text = "Time";
            // lblEmployee6
            this.lblEmployee6.Name = "lblEmployee6";
            this.lblEmployee6.Location = new System.Drawing.Point(576, 20);
            this.lblEmployee6.Size = new System.Drawing.Size(200, 23);
            this.lblEmployee6.Text = "";
            // dtpDate6
            this.dtpDate6.Name = "dtpDate6";
            this.dtpDate6.Location = new System.Drawing.Point(898, 20);
            this.dtpDate6.Size = new System.Drawing.Size(120, 23);
            this.dtpDate6.TabIndex = 107;
            // label49
            this.label49.Name = "label49";
            this.label49.Location = new System.Drawing.Point(782, 20);
            this.label49.Size = new System.Drawing.Size(110, 23);
            this.label49.Text = "Date";
            // label50
            this.label50.Name = "label50";
            this.label50.Location = new System.Drawing.Point(240, 79);
            this.label50.Size = new System.Drawing.Size(110, 23);
            this.label50.Text = "";
            // cmbEmpNo6
            this.cmbEmpNo6.Name = "cmbEmpNo6";
            this.cmbEmpNo6.Location = new System.Drawing.Point(430, 20);
            this.cmbEmpNo6.Size = new System.Drawing.Size(140, 23);
            this.cmbEmpNo6.TabIndex = 108;
            // label51
            this.label51.Name = "label51";
            this.label51.Location = new System.Drawing.Point(314, 20);
            this.label51.Size = new System.Drawing.Size(110, 23);
            this.label51.Text = "Emp No";
            // groupBox13
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Location = new System.Drawing.Point(8, 20);
            this.groupBox13.Size = new System.Drawing.Size(1130, 70);
            this.groupBox13.Text = "";
            this.groupBox13.Controls.Add(this.lblDetails6);
            // lblDetails6
            this.lblDetails6.Name = "lblDetails6";
            this.lblDetails6.Location = new System.Drawing.Point(8, 20);
            this.lblDetails6.Size = new System.Drawing.Size(1100, 40);
            this.lblDetails6.Text = "";
            // button1
            this.button1.Name = "button1";
            this.button1.Location = new System.Drawing.Point(356, 49);
            this.button1.Size = new System.Drawing.Size(90, 27);
            this.button1.TabIndex = 109;
            this.button1.Text = "";
            // button3
            this.button3.Name = "button3";
            this.button3.Location = new System.Drawing.Point(452, 49);
            this.button3.Size = new System.Drawing.Size(90, 27);
            this.button3.TabIndex = 110;
            this.button3.Text = "";
            // button7
            this.button7.Name = "button7";
            this.button7.Location = new System.Drawing.Point(548, 49);
            this.button7.Size = new System.Drawing.Size(90, 27);
            this.button7.TabIndex = 111;
            this.button7.Text = "";
            // button14
            this.button14.Name = "button14";
            this.button14.Location = new System.Drawing.Point(644, 49);
            this.button14.Size = new System.Drawing.Size(90, 27);
            this.button14.TabIndex = 112;
            this.button14.Text = "";
            // button16
            this.button16.Name = "button16";
            this.button16.Location = new System.Drawing.Point(740, 49);
            this.button16.Size = new System.Drawing.Size(90, 27);
            this.button16.TabIndex = 113;
            this.button16.Text = "";
            // button18
            this.button18.Name = "button18";
            this.button18.Location = new System.Drawing.Point(836, 49);
            this.button18.Size = new System.Drawing.Size(90, 27);
            this.button18.TabIndex = 114;
            this.button18.Text = "";
            // groupBox19
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Location = new System.Drawing.Point(8, 155);
            this.groupBox19.Size = new System.Drawing.Size(1130, 86);
            this.groupBox19.Text = "";
            this.groupBox19.Controls.Add(this.radioButton3);
            this.groupBox19.Controls.Add(this.radioButton4);
            this.groupBox19.Controls.Add(this.label33);
            this.groupBox19.Controls.Add(this.comboBox1);
            this.groupBox19.Controls.Add(this.label25);
            this.groupBox19.Controls.Add(this.label29);
            this.groupBox19.Controls.Add(this.dateTimePicker1);
            this.groupBox19.Controls.Add(this.label20);
            this.groupBox19.Controls.Add(this.textBox2);
            this.groupBox19.Controls.Add(this.label30);
            this.groupBox19.Controls.Add(this.label8);
            this.groupBox19.Controls.Add(this.textBox1);
            this.groupBox19.Controls.Add(this.button1);
            this.groupBox19.Controls.Add(this.button3);
            this.groupBox19.Controls.Add(this.button7);
            this.groupBox19.Controls.Add(this.button14);
            this.groupBox19.Controls.Add(this.button16);
            this.groupBox19.Controls.Add(this.button18);
            // radioButton3
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Location = new System.Drawing.Point(8, 20);
            this.radioButton3.Size = new System.Drawing.Size(100, 23);
            this.radioButton3.TabIndex = 115;
            this.radioButton3.Text = "";
            // radioButton4
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Location = new System.Drawing.Point(114, 20);
            this.radioButton4.Size = new System.Drawing.Size(100, 23);
            this.radioButton4.TabIndex = 116;
            this.radioButton4.Text = "";
            // textBox1
            this.textBox1.Name = "textBox1";
            this.textBox1.Location = new System.Drawing.Point(240, 49);
            this.textBox1.Size = new System.Drawing.Size(110, 23);
            this.textBox1.TabIndex = 117;
            // label8
            this.label8.Name = "label8";
            this.label8.Location = new System.Drawing.Point(124, 49);
            this.label8.Size = new System.Drawing.Size(110, 23);
            this.label8.Text = "";
            // textBox2
            this.textBox2.Name = "textBox2";
            this.textBox2.Location = new System.Drawing.Point(956, 20);
            this.textBox2.Size = new System.Drawing.Size(110, 23);
            this.textBox2.TabIndex = 118;
            // label20
            this.label20.Name = "label20";
            this.label20.Location = new System.Drawing.Point(840, 20);
            this.label20.Size = new System.Drawing.Size(110, 23);
            this.label20.Text = "";
            // label25
            this.label25.Name = "label25";
            this.label25.Location = new System.Drawing.Point(482, 20);
            this.label25.Size = new System.Drawing.Size(110, 23);
            this.label25.Text = "";
            // dateTimePicker1
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Location = new System.Drawing.Point(714, 20);
            this.dateTimePicker1.Size = new System.Drawing.Size(120, 23);
            this.dateTimePicker1.TabIndex = 119;
            // label29
            this.label29.Name = "label29";
            this.label29.Location = new System.Drawing.Point(598, 20);
            this.label29.Size = new System.Drawing.Size(110, 23);
            this.label29.Text = "";
            // label30
            this.label30.Name = "label30";
            this.label30.Location = new System.Drawing.Point(8, 49);
            this.label30.Size = new System.Drawing.Size(110, 23);
            this.label30.Text = "";
            // comboBox1
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Location = new System.Drawing.Point(336, 20);
            this.comboBox1.Size = new System.Drawing.Size(140, 23);
            this.comboBox1.TabIndex = 120;
            // label33
            this.label33.Name = "label33";
            this.label33.Location = new System.Drawing.Point(220, 20);
            this.label33.Size = new System.Drawing.Size(110, 23);
            this.label33.Text = "";
            // label39
            this.label39.Name = "label39";
            this.label39.Location = new System.Drawing.Point(210, 114);
            this.label39.Size = new System.Drawing.Size(150, 23);
            this.label39.Text = "PDF lines (instructions)";
            // label43
            this.label43.Name = "label43";
            this.label43.Location = new System.Drawing.Point(8, 114);
            this.label43.Size = new System.Drawing.Size(130, 23);
            this.label43.Text = "PDF lines (delivery)";
            // chkAuto
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Location = new System.Drawing.Point(166, 54);
            this.chkAuto.Size = new System.Drawing.Size(60, 23);
            this.chkAuto.TabIndex = 121;
            this.chkAuto.Text = "Auto";
            this.chkAuto.Checked = true;
            this.chkAuto.Visible = false;
            // cmdRefNoSearch
            this.cmdRefNoSearch.Name = "cmdRefNoSearch";
            this.cmdRefNoSearch.Location = new System.Drawing.Point(132, 53);
            this.cmdRefNoSearch.Size = new System.Drawing.Size(30, 25);
            this.cmdRefNoSearch.TabIndex = 122;
            this.cmdRefNoSearch.Text = "...";
            this.cmdRefNoSearch.Visible = false;
            // txtReqRefNo
            this.txtReqRefNo.Name = "txtReqRefNo";
            this.txtReqRefNo.Location = new System.Drawing.Point(8, 54);
            this.txtReqRefNo.Size = new System.Drawing.Size(120, 23);
            this.txtReqRefNo.TabIndex = 123;
            this.txtReqRefNo.Visible = false;
            // lblRefNo
            this.lblRefNo.Name = "lblRefNo";
            this.lblRefNo.Location = new System.Drawing.Point(8, 34);
            this.lblRefNo.Size = new System.Drawing.Size(120, 23);
            this.lblRefNo.Text = "Request Ref#";
            this.lblRefNo.Visible = false;
            // dtpDeliveryDate
            this.dtpDeliveryDate.Name = "dtpDeliveryDate";
            this.dtpDeliveryDate.Location = new System.Drawing.Point(505, 154);
            this.dtpDeliveryDate.Size = new System.Drawing.Size(120, 23);
            this.dtpDeliveryDate.TabIndex = 124;
            // label1
            this.label1.Name = "label1";
            this.label1.Location = new System.Drawing.Point(505, 134);
            this.label1.Size = new System.Drawing.Size(120, 23);
            this.label1.Text = "Delivery Date";
            // chkFull
            this.chkFull.Name = "chkFull";
            this.chkFull.Location = new System.Drawing.Point(632, 154);
            this.chkFull.Size = new System.Drawing.Size(110, 23);
            this.chkFull.TabIndex = 125;
            this.chkFull.Text = "Full Delivery";
            // lblSupplierType
            this.lblSupplierType.Name = "lblSupplierType";
            this.lblSupplierType.Location = new System.Drawing.Point(8, 134);
            this.lblSupplierType.Size = new System.Drawing.Size(110, 23);
            this.lblSupplierType.Text = "Supplier Type";
            // cmbCustomerType
            this.cmbCustomerType.Name = "cmbCustomerType";
            this.cmbCustomerType.Location = new System.Drawing.Point(8, 154);
            this.cmbCustomerType.Size = new System.Drawing.Size(180, 23);
            this.cmbCustomerType.TabIndex = 126;
            // cmbSupplier
            this.cmbSupplier.Name = "cmbSupplier";
            this.cmbSupplier.Location = new System.Drawing.Point(195, 154);
            this.cmbSupplier.Size = new System.Drawing.Size(300, 23);
            this.cmbSupplier.TabIndex = 127;
            // lblSupplier
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Location = new System.Drawing.Point(195, 134);
            this.lblSupplier.Size = new System.Drawing.Size(200, 23);
            this.lblSupplier.Text = "Supplier";
            // label7
            this.label7.Name = "label7";
            this.label7.Location = new System.Drawing.Point(485, 84);
            this.label7.Size = new System.Drawing.Size(200, 23);
            this.label7.Text = "Reason";
            // cmbReason
            this.cmbReason.Name = "cmbReason";
            this.cmbReason.Location = new System.Drawing.Point(460, 104);
            this.cmbReason.Size = new System.Drawing.Size(400, 23);
            this.cmbReason.TabIndex = 128;
            // txtLines1
            this.txtLines1.Name = "txtLines1";
            this.txtLines1.Location = new System.Drawing.Point(140, 112);
            this.txtLines1.Size = new System.Drawing.Size(60, 23);
            this.txtLines1.TabIndex = 129;
            // chkAsap
            this.chkAsap.Name = "chkAsap";
            this.chkAsap.Location = new System.Drawing.Point(870, 104);
            this.chkAsap.Size = new System.Drawing.Size(60, 23);
            this.chkAsap.TabIndex = 130;
            this.chkAsap.Text = "ASAP";
            // chkPrintDate2
            this.chkPrintDate2.Name = "chkPrintDate2";
            this.chkPrintDate2.Location = new System.Drawing.Point(440, 112);
            this.chkPrintDate2.Size = new System.Drawing.Size(100, 23);
            this.chkPrintDate2.TabIndex = 131;
            this.chkPrintDate2.Text = "Print Date";
            // chkPrintDate5
            this.chkPrintDate5.Name = "chkPrintDate5";
            this.chkPrintDate5.Location = new System.Drawing.Point(544, 112);
            this.chkPrintDate5.Size = new System.Drawing.Size(100, 23);
            this.chkPrintDate5.TabIndex = 132;
            this.chkPrintDate5.Text = "Print Date";
            // btnMasters
            this.btnMasters.Name = "btnMasters";
            this.btnMasters.Location = new System.Drawing.Point(428, 80);
            this.btnMasters.Size = new System.Drawing.Size(80, 27);
            this.btnMasters.TabIndex = 133;
            this.btnMasters.Text = "Reasons";
            // lblHeading
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Location = new System.Drawing.Point(414, 9);
            this.lblHeading.Size = new System.Drawing.Size(80, 23);
            this.lblHeading.Text = "Heading";
            // txtHeading
            this.txtHeading.Name = "txtHeading";
            this.txtHeading.Location = new System.Drawing.Point(8, 6);
            this.txtHeading.Size = new System.Drawing.Size(400, 23);
            this.txtHeading.TabIndex = 134;
            // txtLines2
            this.txtLines2.Name = "txtLines2";
            this.txtLines2.Location = new System.Drawing.Point(364, 112);
            this.txtLines2.Size = new System.Drawing.Size(60, 23);
            this.txtLines2.TabIndex = 135;
            // tabPage7
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Text = "";
            // btnNewAssignment
            this.btnNewAssignment.Name = "btnNewAssignment";
            this.btnNewAssignment.Location = new System.Drawing.Point(492, 53);
            this.btnNewAssignment.Size = new System.Drawing.Size(110, 25);
            this.btnNewAssignment.TabIndex = 136;
            this.btnNewAssignment.Text = "New Request";
            // optItemCode
            this.optItemCode.Name = "optItemCode";
            this.optItemCode.Location = new System.Drawing.Point(8, 64);
            this.optItemCode.Size = new System.Drawing.Size(100, 23);
            this.optItemCode.TabIndex = 137;
            this.optItemCode.Text = "Item Code";
            this.optItemCode.Checked = true;
            // optCatelogCode
            this.optCatelogCode.Name = "optCatelogCode";
            this.optCatelogCode.Location = new System.Drawing.Point(112, 64);
            this.optCatelogCode.Size = new System.Drawing.Size(110, 23);
            this.optCatelogCode.TabIndex = 138;
            this.optCatelogCode.Text = "Catalog Code";
            // txtCc
            this.txtCc.Name = "txtCc";
            this.txtCc.Location = new System.Drawing.Point(411, 36);
            this.txtCc.Size = new System.Drawing.Size(90, 23);
            this.txtCc.TabIndex = 139;
            this.txtCc.Visible = false;
            // lblCc
            this.lblCc.Name = "lblCc";
            this.lblCc.Location = new System.Drawing.Point(411, 16);
            this.lblCc.Size = new System.Drawing.Size(90, 23);
            this.lblCc.Text = "Catalog";
            this.lblCc.Visible = false;
            // lblLogOn
            this.lblLogOn.Name = "lblLogOn";
            this.lblLogOn.Location = new System.Drawing.Point(8, 760);
            this.lblLogOn.Size = new System.Drawing.Size(300, 23);
            this.lblLogOn.Text = "";
            // lblHelp
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Location = new System.Drawing.Point(320, 760);
            this.lblHelp.Size = new System.Drawing.Size(400, 23);
            this.lblHelp.Text = "";
            // lblHover
            this.lblHover.Name = "lblHover";
            this.lblHover.Location = new System.Drawing.Point(730, 760);
            this.lblHover.Size = new System.Drawing.Size(400, 23);
            this.lblHover.Text = "";
            // handlers
            this.lvwDetails.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwDetails_MouseClick);
            this.lvwDetails.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwDetails_KeyPress);
            this.lvwDetails.Leave += new System.EventHandler(this.lvwDetails_Leave);
            this.txtIc.Leave += new System.EventHandler(this.txtIc_Leave);
            this.txtIc.MouseHover += new System.EventHandler(this.txtIc_MouseHover);
            this.txtCy.Enter += new System.EventHandler(this.txtCy_Enter);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose6.Click += new System.EventHandler(this.btnClose_Click);
            this.cmbEmpNo.SelectedIndexChanged += new System.EventHandler(this.cmbEmpNo_SelectedIndexChanged);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.btnAddChecking.Click += new System.EventHandler(this.btnAddChecking_Click);
            this.btnEditChecking.Click += new System.EventHandler(this.btnAddChecking_Click);
            this.btnAddOverChecking.Click += new System.EventHandler(this.btnAddOverChecking_Click);
            this.btnEditOverChecking.Click += new System.EventHandler(this.btnAddOverChecking_Click);
            this.btnAddApproval.Click += new System.EventHandler(this.btnApproval_Click);
            this.btnEditApproval.Click += new System.EventHandler(this.btnApproval_Click);
            this.btnAddPassed.Click += new System.EventHandler(this.btnPassed_Click);
            this.btnEditPassed.Click += new System.EventHandler(this.btnPassed_Click);
            this.btnAddStoreClearance.Click += new System.EventHandler(this.btnAddStoreClearance_Click);
            this.btnEditStoreClearance.Click += new System.EventHandler(this.btnAddStoreClearance_Click);
            this.btnRemoveChecking.Click += new System.EventHandler(this.btnRemoveChecking_Click);
            this.btnRemoveOverChecking.Click += new System.EventHandler(this.btnRemoveOverChecking_Click);
            this.btnRemoveApproval.Click += new System.EventHandler(this.btnRemoveApproval_Click);
            this.btnRemovePassed.Click += new System.EventHandler(this.btnRemovePassed_Click);
            this.btnRemoveStoreClearance.Click += new System.EventHandler(this.btnRemovePassed_Click);
            this.tabPage2.Click += new System.EventHandler(this.tabPage2_Click);
            this.tabPage3.Click += new System.EventHandler(this.tabPage3_Click);
            this.tabPage5.Click += new System.EventHandler(this.tabPage5_Click);
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            this.groupBox7.Enter += new System.EventHandler(this.groupBox7_Enter);
            this.button27.Click += new System.EventHandler(this.button27_Click);
            this.button21.Click += new System.EventHandler(this.button21_Click);
            this.button15.Click += new System.EventHandler(this.button15_Click);
            this.button6.Click += new System.EventHandler(this.button6_Click);
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.txtUt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUt_KeyPress);
            this.cmbRequestNo.SelectedIndexChanged += new System.EventHandler(this.cmbReqestNo_SelectedIndexChanged);
            this.cmdRefNoSearch.Click += new System.EventHandler(this.cmbReqestNo_SelectedIndexChanged);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnEdit.Click += new System.EventHandler(this.btnAdd_Click);
            this.g1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.g1_MouseDown);
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            this.txtEntryNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEntryNo_KeyPress);
            this.txtEntryNo.Click += new System.EventHandler(this.txtEntryNo_Click);
            this.txtEntryNo.Leave += new System.EventHandler(this.txtEntryNo_Leave);
            this.lvwWorkOrder.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwWorkOrder_MouseClick);
            this.lvwWorkOrder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwWorkOrder_KeyPress);
            this.lvwWorkOrder.Leave += new System.EventHandler(this.lvwWorkOrder_Leave);
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click_1);
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.btnPDF.Click += new System.EventHandler(this.btnPdf_Click);
            this.txtLines1.Enter += new System.EventHandler(this.txtLines_Enter);
            this.txtLines1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLines_KeyPress);
            this.txtLines1.Leave += new System.EventHandler(this.txtLines_Leave);
            this.txtLines2.Enter += new System.EventHandler(this.txtLines_Enter);
            this.txtLines2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLines_KeyPress);
            this.txtLines2.Leave += new System.EventHandler(this.txtLines_Leave);
            this.txtQy.Enter += new System.EventHandler(this.txtQy_Enter);
            this.txtRt.Enter += new System.EventHandler(this.txtQy_Enter);
            this.txtDu.Enter += new System.EventHandler(this.txtQy_Enter);
            this.btnMasters.Click += new System.EventHandler(this.btnMasters_Click);
            this.txtRt.TextChanged += new System.EventHandler(this.txtRt_TextChanged);
            this.cmbSupplier.SelectedIndexChanged += new System.EventHandler(this.cmbSupplier_SelectedIndexChanged);
            this.btnNewAssignment.Click += new System.EventHandler(this.btnNewAssignment_Click);
            this.txtReqRefNo.Leave += new System.EventHandler(this.txtReqRefNo_Leave);
            this.cmbCustomerType.SelectedIndexChanged += new System.EventHandler(this.cmbCustomerType_SelectedIndexChanged);
            this.cmbEmpNo2.SelectedIndexChanged += new System.EventHandler(this.cmbEmpNo2_SelectedIndexChanged);
            this.cmbEmpNo3.SelectedIndexChanged += new System.EventHandler(this.cmbEmpNo3_SelectedIndexChanged);
            this.cmbEmpNo4.SelectedIndexChanged += new System.EventHandler(this.cmbEmpNo4_SelectedIndexChanged);
            this.cmbEmpNo5.SelectedIndexChanged += new System.EventHandler(this.cmbEmpNo5_SelectedIndexChanged);
            this.txtRemarks.Leave += new System.EventHandler(this.txtRemarks_Leave);
            this.txtRemarks2.Leave += new System.EventHandler(this.txtRemarks2_Leave);
            this.txtRemarks3.Leave += new System.EventHandler(this.txtRemarks3_Leave);
            this.txtRemarks4.Leave += new System.EventHandler(this.txtRemarks4_Leave);
            this.txtRemarks5.Leave += new System.EventHandler(this.txtRemarks5_Leave);
            this.txtRemarks6.Leave += new System.EventHandler(this.txtRemarks6_Leave);
            this.txtCy.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtIc.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtQy.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtRt.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtDu.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtUt.Leave += new System.EventHandler(this.txtQy_Leave);
            // WoPurchaseRequest
            this.ClientSize = new System.Drawing.Size(1180, 790);
            this.Controls.Add(this.tab);
            this.Name = "WoPurchaseRequest";
            this.Text = "Purchase Request";
            this.Load += new System.EventHandler(this.Sales_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
