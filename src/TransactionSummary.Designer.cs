namespace Welsaren
{
    partial class TransactionSummary
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the declared controls and lays them out plainly, one tab a job: the transaction
        /// summary and cash book (no handlers in the first commit), receipts and payments by account
        /// category, the income summary, today's opening cash balance and the edit-history audit with
        /// the login lock; wires the handlers that exist (txtTodaysOpCashBalance_* act on txtOpCashBalance,
        /// cmbCategory_SelectedIndexChanged, which sets cmbCategory2's id, on both category lists).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dtpFrom = new Welsaren.DateTextPicker();
            this.dtpTo = new Welsaren.DateTextPicker();
            this.g1 = new Welsaren.WidthGridView();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.g13 = new Welsaren.WidthGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.g12 = new Welsaren.WidthGridView();
            this.g14 = new Welsaren.WidthGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.btnPdfMain = new System.Windows.Forms.Button();
            this.btnPdfSub = new System.Windows.Forms.Button();
            this.btnPrinterSettings = new System.Windows.Forms.Button();
            this.chkDebitTeam = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.chkShowOpBalance = new System.Windows.Forms.CheckBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tabMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabMain2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnSearch2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btnPdfMain2 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.btnPdfSub2 = new System.Windows.Forms.Button();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.chkRunningCbMethod = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpFrom2 = new Welsaren.DateTextPicker();
            this.cmbCategory2 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpTo2 = new Welsaren.DateTextPicker();
            this.cmbUser2 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.g23 = new Welsaren.WidthGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.g2 = new Welsaren.WidthGridView();
            this.g22 = new Welsaren.WidthGridView();
            this.g24 = new Welsaren.WidthGridView();
            this.label9 = new System.Windows.Forms.Label();
            this.btnXLMain = new System.Windows.Forms.Button();
            this.btnXLSub = new System.Windows.Forms.Button();
            this.btnXLMain2 = new System.Windows.Forms.Button();
            this.btnXLSub2 = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabMain3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.button2 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.btnPdfMain3 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.btnPdfSub3 = new System.Windows.Forms.Button();
            this.btnXLMain3 = new System.Windows.Forms.Button();
            this.btnXLSub3 = new System.Windows.Forms.Button();
            this.g33 = new Welsaren.WidthGridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.g3 = new Welsaren.WidthGridView();
            this.g32 = new Welsaren.WidthGridView();
            this.g34 = new Welsaren.WidthGridView();
            this.label14 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.txtOpCashBalance = new System.Windows.Forms.TextBox();
            this.btnOK2 = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabMain5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.dtpFrom5 = new Welsaren.DateTextPicker();
            this.dtpTo5 = new Welsaren.DateTextPicker();
            this.cmbUser5 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.g5 = new Welsaren.WidthGridView();
            this.btnSearch5 = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.chkCloseLogin2 = new System.Windows.Forms.CheckBox();
            this.btnCloseLogin2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // dtpFrom
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.CustomFormat = "dd/MM/yyyy";
            // dtpTo
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.CustomFormat = "dd/MM/yyyy";
            // g1
            this.g1.Name = "g1";
            this.g1.Dock = System.Windows.Forms.DockStyle.Fill;
            // btnSearch
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "Search";
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch.UseVisualStyleBackColor = true;
            // btnClose
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.UseVisualStyleBackColor = true;
            // g13
            this.g13.Name = "g13";
            this.g13.Dock = System.Windows.Forms.DockStyle.Fill;
            // label2
            this.label2.Name = "label2";
            this.label2.Text = "From";
            this.label2.AutoSize = true;
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label3
            this.label3.Name = "label3";
            this.label3.Text = "To";
            this.label3.AutoSize = true;
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // cmbUser
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Dock = System.Windows.Forms.DockStyle.Fill;
            // g12
            this.g12.Name = "g12";
            this.g12.Dock = System.Windows.Forms.DockStyle.Fill;
            // g14
            this.g14.Name = "g14";
            this.g14.Dock = System.Windows.Forms.DockStyle.Fill;
            // label1
            this.label1.Name = "label1";
            this.label1.Text = "Category";
            this.label1.AutoSize = true;
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // cmbCategory
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            // btnPdfMain
            this.btnPdfMain.Name = "btnPdfMain";
            this.btnPdfMain.Text = "PDF Main";
            this.btnPdfMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPdfMain.UseVisualStyleBackColor = true;
            // btnPdfSub
            this.btnPdfSub.Name = "btnPdfSub";
            this.btnPdfSub.Text = "PDF Sub";
            this.btnPdfSub.Enabled = false;
            this.btnPdfSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPdfSub.UseVisualStyleBackColor = true;
            // btnPrinterSettings
            this.btnPrinterSettings.Name = "btnPrinterSettings";
            this.btnPrinterSettings.Text = "Printer Settings";
            this.btnPrinterSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrinterSettings.UseVisualStyleBackColor = true;
            // chkDebitTeam
            this.chkDebitTeam.Name = "chkDebitTeam";
            this.chkDebitTeam.Text = "Debit Team";
            this.chkDebitTeam.AutoSize = true;
            this.chkDebitTeam.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkShowOpBalance
            this.chkShowOpBalance.Name = "chkShowOpBalance";
            this.chkShowOpBalance.Text = "Show Op Balance";
            this.chkShowOpBalance.AutoSize = true;
            this.chkShowOpBalance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // btnHelp
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Text = "Help";
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHelp.UseVisualStyleBackColor = true;
            // tableLayoutPanel2
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // tabMain
            this.tabMain.Name = "tabMain";
            // tableLayoutPanel3
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // label4
            this.label4.Name = "label4";
            this.label4.Text = "User";
            this.label4.AutoSize = true;
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // panel1
            this.panel1.Name = "panel1";
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            // tabControl1
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            // tabPage1
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Transaction Summary";
            // tabPage2
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Receipts/Payments";
            // tabMain2
            this.tabMain2.Name = "tabMain2";
            // tableLayoutPanel4
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // button1
            this.button1.Name = "button1";
            this.button1.Text = "";
            this.button1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1.UseVisualStyleBackColor = true;
            // btnSearch2
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch2.Text = "Search";
            this.btnSearch2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch2.UseVisualStyleBackColor = true;
            // button3
            this.button3.Name = "button3";
            this.button3.Text = "";
            this.button3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button3.UseVisualStyleBackColor = true;
            // btnPdfMain2
            this.btnPdfMain2.Name = "btnPdfMain2";
            this.btnPdfMain2.Text = "PDF Main";
            this.btnPdfMain2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPdfMain2.UseVisualStyleBackColor = true;
            // button5
            this.button5.Name = "button5";
            this.button5.Text = "";
            this.button5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button5.UseVisualStyleBackColor = true;
            // btnPdfSub2
            this.btnPdfSub2.Name = "btnPdfSub2";
            this.btnPdfSub2.Text = "PDF Sub";
            this.btnPdfSub2.Enabled = false;
            this.btnPdfSub2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPdfSub2.UseVisualStyleBackColor = true;
            // tableLayoutPanel5
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // chkRunningCbMethod
            this.chkRunningCbMethod.Name = "chkRunningCbMethod";
            this.chkRunningCbMethod.Text = "Running Cb Method";
            this.chkRunningCbMethod.AutoSize = true;
            this.chkRunningCbMethod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label5
            this.label5.Name = "label5";
            this.label5.Text = "From";
            this.label5.AutoSize = true;
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // dtpFrom2
            this.dtpFrom2.Name = "dtpFrom2";
            this.dtpFrom2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpFrom2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom2.CustomFormat = "dd/MM/yyyy";
            // cmbCategory2
            this.cmbCategory2.Name = "cmbCategory2";
            this.cmbCategory2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbCategory2.Tag = "0";
            // label6
            this.label6.Name = "label6";
            this.label6.Text = "To";
            this.label6.AutoSize = true;
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // dtpTo2
            this.dtpTo2.Name = "dtpTo2";
            this.dtpTo2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpTo2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo2.CustomFormat = "dd/MM/yyyy";
            // cmbUser2
            this.cmbUser2.Name = "cmbUser2";
            this.cmbUser2.Dock = System.Windows.Forms.DockStyle.Fill;
            // label7
            this.label7.Name = "label7";
            this.label7.Text = "Category";
            this.label7.AutoSize = true;
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label8
            this.label8.Name = "label8";
            this.label8.Text = "User";
            this.label8.AutoSize = true;
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // g23
            this.g23.Name = "g23";
            this.g23.Dock = System.Windows.Forms.DockStyle.Fill;
            // panel2
            this.panel2.Name = "panel2";
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            // checkBox2
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Text = "";
            this.checkBox2.AutoSize = true;
            this.checkBox2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // g2
            this.g2.Name = "g2";
            this.g2.Dock = System.Windows.Forms.DockStyle.Fill;
            // g22
            this.g22.Name = "g22";
            this.g22.Dock = System.Windows.Forms.DockStyle.Fill;
            // g24
            this.g24.Name = "g24";
            this.g24.Dock = System.Windows.Forms.DockStyle.Fill;
            // label9
            this.label9.Name = "label9";
            this.label9.Text = "Details";
            this.label9.AutoSize = true;
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // btnXLMain
            this.btnXLMain.Name = "btnXLMain";
            this.btnXLMain.Text = "Excel Main";
            this.btnXLMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnXLMain.UseVisualStyleBackColor = true;
            // btnXLSub
            this.btnXLSub.Name = "btnXLSub";
            this.btnXLSub.Text = "Excel Sub";
            this.btnXLSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnXLSub.UseVisualStyleBackColor = true;
            // btnXLMain2
            this.btnXLMain2.Name = "btnXLMain2";
            this.btnXLMain2.Text = "Excel Main";
            this.btnXLMain2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnXLMain2.UseVisualStyleBackColor = true;
            // btnXLSub2
            this.btnXLSub2.Name = "btnXLSub2";
            this.btnXLSub2.Text = "Excel Sub";
            this.btnXLSub2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnXLSub2.UseVisualStyleBackColor = true;
            // tabPage3
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Income Summary";
            // tabMain3
            this.tabMain3.Name = "tabMain3";
            // tableLayoutPanel6
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // button2
            this.button2.Name = "button2";
            this.button2.Text = "";
            this.button2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2.UseVisualStyleBackColor = true;
            // button6
            this.button6.Name = "button6";
            this.button6.Text = "";
            this.button6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button6.UseVisualStyleBackColor = true;
            // btnPdfMain3
            this.btnPdfMain3.Name = "btnPdfMain3";
            this.btnPdfMain3.Text = "PDF Main";
            this.btnPdfMain3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPdfMain3.UseVisualStyleBackColor = true;
            // button8
            this.button8.Name = "button8";
            this.button8.Text = "";
            this.button8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button8.UseVisualStyleBackColor = true;
            // btnPdfSub3
            this.btnPdfSub3.Name = "btnPdfSub3";
            this.btnPdfSub3.Text = "PDF Sub";
            this.btnPdfSub3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPdfSub3.UseVisualStyleBackColor = true;
            // btnXLMain3
            this.btnXLMain3.Name = "btnXLMain3";
            this.btnXLMain3.Text = "Excel Main";
            this.btnXLMain3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnXLMain3.UseVisualStyleBackColor = true;
            // btnXLSub3
            this.btnXLSub3.Name = "btnXLSub3";
            this.btnXLSub3.Text = "Excel Sub";
            this.btnXLSub3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnXLSub3.UseVisualStyleBackColor = true;
            // g33
            this.g33.Name = "g33";
            this.g33.Dock = System.Windows.Forms.DockStyle.Fill;
            // panel3
            this.panel3.Name = "panel3";
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            // g3
            this.g3.Name = "g3";
            this.g3.Dock = System.Windows.Forms.DockStyle.Fill;
            // g32
            this.g32.Name = "g32";
            this.g32.Dock = System.Windows.Forms.DockStyle.Fill;
            // g34
            this.g34.Name = "g34";
            this.g34.Dock = System.Windows.Forms.DockStyle.Fill;
            // label14
            this.label14.Name = "label14";
            this.label14.Text = "Details";
            this.label14.AutoSize = true;
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // tabPage4
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Today's Opening Balance";
            // tableLayoutPanel1
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // label10
            this.label10.Name = "label10";
            this.label10.Text = "Today's Opening Cash Balance";
            this.label10.AutoSize = true;
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // txtOpCashBalance
            this.txtOpCashBalance.Name = "txtOpCashBalance";
            this.txtOpCashBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            // btnOK2
            this.btnOK2.Name = "btnOK2";
            this.btnOK2.Text = "OK";
            this.btnOK2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOK2.UseVisualStyleBackColor = true;
            // tabPage5
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "Edit History";
            // tabMain5
            this.tabMain5.Name = "tabMain5";
            // tableLayoutPanel9
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // label11
            this.label11.Name = "label11";
            this.label11.Text = "From";
            this.label11.AutoSize = true;
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // dtpFrom5
            this.dtpFrom5.Name = "dtpFrom5";
            this.dtpFrom5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpFrom5.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom5.CustomFormat = "dd/MM/yyyy";
            // dtpTo5
            this.dtpTo5.Name = "dtpTo5";
            this.dtpTo5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpTo5.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo5.CustomFormat = "dd/MM/yyyy";
            // cmbUser5
            this.cmbUser5.Name = "cmbUser5";
            this.cmbUser5.Dock = System.Windows.Forms.DockStyle.Fill;
            // label13
            this.label13.Name = "label13";
            this.label13.Text = "To";
            this.label13.AutoSize = true;
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label15
            this.label15.Name = "label15";
            this.label15.Text = "User";
            this.label15.AutoSize = true;
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // panel4
            this.panel4.Name = "panel4";
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            // g5
            this.g5.Name = "g5";
            this.g5.Dock = System.Windows.Forms.DockStyle.Fill;
            // btnSearch5
            this.btnSearch5.Name = "btnSearch5";
            this.btnSearch5.Text = "Search";
            this.btnSearch5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch5.UseVisualStyleBackColor = true;
            // label12
            this.label12.Name = "label12";
            this.label12.Text = "";
            this.label12.AutoSize = true;
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // button4
            this.button4.Name = "button4";
            this.button4.Text = "";
            this.button4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button4.UseVisualStyleBackColor = true;
            // chkCloseLogin2
            this.chkCloseLogin2.Name = "chkCloseLogin2";
            this.chkCloseLogin2.Text = "Close Login";
            this.chkCloseLogin2.AutoSize = true;
            this.chkCloseLogin2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // btnCloseLogin2
            this.btnCloseLogin2.Name = "btnCloseLogin2";
            this.btnCloseLogin2.Text = "Close Login";
            this.btnCloseLogin2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCloseLogin2.UseVisualStyleBackColor = true;
            // tabMain
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.ColumnCount = 1;
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain.RowCount = 2;
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tabMain.Controls.Add(this.tableLayoutPanel3, 0, 1);
            // tableLayoutPanel2
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.ColumnCount = 8;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.dtpFrom, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label3, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.dtpTo, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.label1, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.cmbCategory, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.label4, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.cmbUser, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkDebitTeam, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.chkShowOpBalance, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnSearch, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnPdfMain, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnPdfSub, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnXLMain, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnXLSub, 6, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnPrinterSettings, 7, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnHelp, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.btnClose, 1, 2);
            // tabPage1
            this.tabPage1.Controls.Add(this.tabMain);
            this.tabPage1.UseVisualStyleBackColor = true;
            // tabMain2
            this.tabMain2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain2.ColumnCount = 1;
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain2.RowCount = 2;
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain2.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tabMain2.Controls.Add(this.tableLayoutPanel4, 0, 1);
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
            this.tableLayoutPanel5.RowCount = 3;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel5.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.dtpFrom2, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.label6, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.dtpTo2, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.label7, 4, 0);
            this.tableLayoutPanel5.Controls.Add(this.cmbCategory2, 5, 0);
            this.tableLayoutPanel5.Controls.Add(this.label8, 6, 0);
            this.tableLayoutPanel5.Controls.Add(this.cmbUser2, 7, 0);
            this.tableLayoutPanel5.Controls.Add(this.chkRunningCbMethod, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.checkBox2, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.btnSearch2, 2, 1);
            this.tableLayoutPanel5.Controls.Add(this.btnPdfMain2, 3, 1);
            this.tableLayoutPanel5.Controls.Add(this.btnPdfSub2, 4, 1);
            this.tableLayoutPanel5.Controls.Add(this.btnXLMain2, 5, 1);
            this.tableLayoutPanel5.Controls.Add(this.btnXLSub2, 6, 1);
            this.tableLayoutPanel5.Controls.Add(this.button1, 7, 1);
            this.tableLayoutPanel5.Controls.Add(this.button3, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.button5, 1, 2);
            // tabPage2
            this.tabPage2.Controls.Add(this.tabMain2);
            this.tabPage2.UseVisualStyleBackColor = true;
            // tabMain3
            this.tabMain3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain3.ColumnCount = 1;
            this.tabMain3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain3.RowCount = 6;
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tabMain3.Controls.Add(this.tableLayoutPanel6, 0, 0);
            this.tabMain3.Controls.Add(this.g3, 0, 1);
            this.tabMain3.Controls.Add(this.g32, 0, 2);
            this.tabMain3.Controls.Add(this.label14, 0, 3);
            this.tabMain3.Controls.Add(this.panel3, 0, 4);
            this.tabMain3.Controls.Add(this.g34, 0, 5);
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
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.AutoSize = true;
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel6.Controls.Add(this.button2, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.button6, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnPdfMain3, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.button8, 3, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnPdfSub3, 4, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnXLMain3, 5, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnXLSub3, 6, 0);
            // tabPage3
            this.tabPage3.Controls.Add(this.tabMain3);
            this.tabPage3.UseVisualStyleBackColor = true;
            // tableLayoutPanel1
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label10, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtOpCashBalance, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnOK2, 2, 0);
            this.tabPage4.Controls.Add(this.tableLayoutPanel1);
            this.tabPage4.UseVisualStyleBackColor = true;
            // tabMain5
            this.tabMain5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain5.ColumnCount = 1;
            this.tabMain5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain5.RowCount = 2;
            this.tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain5.Controls.Add(this.tableLayoutPanel9, 0, 0);
            this.tabMain5.Controls.Add(this.panel4, 0, 1);
            // tableLayoutPanel9
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.ColumnCount = 8;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel9.RowCount = 2;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel9.AutoSize = true;
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel9.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.dtpFrom5, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.label13, 2, 0);
            this.tableLayoutPanel9.Controls.Add(this.dtpTo5, 3, 0);
            this.tableLayoutPanel9.Controls.Add(this.label15, 4, 0);
            this.tableLayoutPanel9.Controls.Add(this.cmbUser5, 5, 0);
            this.tableLayoutPanel9.Controls.Add(this.btnSearch5, 6, 0);
            this.tableLayoutPanel9.Controls.Add(this.chkCloseLogin2, 7, 0);
            this.tableLayoutPanel9.Controls.Add(this.btnCloseLogin2, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.label12, 1, 1);
            this.tableLayoutPanel9.Controls.Add(this.button4, 2, 1);
            // tabPage5
            this.tabPage5.Controls.Add(this.tabMain5);
            this.tabPage5.UseVisualStyleBackColor = true;
            // tableLayoutPanel3
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel3.Controls.Add(this.g1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.g12, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.g14, 0, 3);
            // panel1
            this.panel1.Controls.Add(this.g13);
            // tableLayoutPanel4
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tableLayoutPanel4.RowCount = 5;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel4.Controls.Add(this.g2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.g22, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label9, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.panel2, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.g24, 0, 4);
            // panel2
            this.panel2.Controls.Add(this.g23);
            // panel4
            this.panel4.Controls.Add(this.g5);
            // panel3
            this.panel3.Controls.Add(this.g33);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.SelectedIndex = 0;
            this.Controls.Add(this.tabControl1);
            this.Load += new System.EventHandler(this.transactionSummary_Load);
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.btnSearch2.Click += new System.EventHandler(this.btnSearch2_Click);
            this.btnPdfMain2.Click += new System.EventHandler(this.btnPdfMain2_Click);
            this.btnPdfSub2.Click += new System.EventHandler(this.btnPdfSub2_Click);
            this.g32.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.g32_DataError);
            this.btnXLMain2.Click += new System.EventHandler(this.btnXLMain2_Click);
            this.btnXLSub2.Click += new System.EventHandler(this.btnXLSub2_Click);
            this.g3.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g3_CellClick);
            this.btnPdfMain3.Click += new System.EventHandler(this.btnPdfMain3_Click);
            this.btnPdfSub3.Click += new System.EventHandler(this.btnPdfSub3_Click);
            this.btnXLMain3.Click += new System.EventHandler(this.btnXLMain3_Click);
            this.btnXLSub3.Click += new System.EventHandler(this.btnXLSub3_Click);
            this.cmbCategory.SelectedIndexChanged += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
            this.cmbCategory2.SelectedIndexChanged += new System.EventHandler(this.cmbCategory_SelectedIndexChanged);
            this.txtOpCashBalance.Enter += new System.EventHandler(this.txtTodaysOpCashBalance_Enter);
            this.txtOpCashBalance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTodaysOpCashBalance_KeyPress);
            this.txtOpCashBalance.Leave += new System.EventHandler(this.txtTodaysOpCashBalance_Leave);
            this.txtOpCashBalance.TextChanged += new System.EventHandler(this.txtOpCashBalance_TextChanged);
            this.btnOK2.Click += new System.EventHandler(this.btnOK2_Click);
            this.btnSearch5.Click += new System.EventHandler(this.btnSearch5_Click);
            this.chkCloseLogin2.Click += new System.EventHandler(this.chkCloseLogin2_Click);
            this.btnCloseLogin2.Click += new System.EventHandler(this.btnCloseLogin2_Click);
            this.g2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g2_CellClick);
            // TransactionSummary
            this.ClientSize = new System.Drawing.Size(1200, 650);
            this.Name = "TransactionSummary";
            this.Text = "Transaction Summary";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
