namespace Welsaren
{
    partial class ItemMultiWiseReport
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls that the code uses and lays them out plainly, one tab a report: the
        /// items sold or bought in a period, the items of an invoice range, the item groups and the
        /// sales by group; wires the handlers that exist (cmbItemGroup4_SelectedIndexChanged, which
        /// refills the groups of the chosen commodity, on cmbCommodity4, as cmbCommidity_ on cmbCommodity).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabMain = new System.Windows.Forms.TableLayoutPanel();
            this.tabMain4 = new System.Windows.Forms.TableLayoutPanel();
            this.tabMain5 = new System.Windows.Forms.TableLayoutPanel();
            this.tabMain7 = new System.Windows.Forms.TableLayoutPanel();
            this.tabTop = new System.Windows.Forms.TableLayoutPanel();
            this.tabTop4 = new System.Windows.Forms.TableLayoutPanel();
            this.tabTop5 = new System.Windows.Forms.TableLayoutPanel();
            this.tabTop7 = new System.Windows.Forms.TableLayoutPanel();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblLetter = new System.Windows.Forms.Label();
            this.lblParty = new System.Windows.Forms.Label();
            this.lblParty2 = new System.Windows.Forms.Label();
            this.lblCommodity = new System.Windows.Forms.Label();
            this.lblItemGroup = new System.Windows.Forms.Label();
            this.lblProduct0 = new System.Windows.Forms.Label();
            this.lblLocation4 = new System.Windows.Forms.Label();
            this.lblCustomer4 = new System.Windows.Forms.Label();
            this.lblInvFrom4 = new System.Windows.Forms.Label();
            this.lblInvTo4 = new System.Windows.Forms.Label();
            this.lblCommodity4 = new System.Windows.Forms.Label();
            this.lblItemGroup4 = new System.Windows.Forms.Label();
            this.lblItemGroup5 = new System.Windows.Forms.Label();
            this.lblLocation7 = new System.Windows.Forms.Label();
            this.lblFrom7 = new System.Windows.Forms.Label();
            this.lblTo7 = new System.Windows.Forms.Label();
            this.lblCommodity7 = new System.Windows.Forms.Label();
            this.lblItemGroup7 = new System.Windows.Forms.Label();
            this.cmbLocation = new System.Windows.Forms.ComboBox();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.cmbParty = new System.Windows.Forms.ComboBox();
            this.cmbParty2 = new System.Windows.Forms.ComboBox();
            this.cmbCommodity = new System.Windows.Forms.ComboBox();
            this.cmbItemGroup = new System.Windows.Forms.ComboBox();
            this.cmbLocation4 = new System.Windows.Forms.ComboBox();
            this.cmbCustomer4 = new System.Windows.Forms.ComboBox();
            this.cmbInvFrom4 = new System.Windows.Forms.ComboBox();
            this.cmbInvTo4 = new System.Windows.Forms.ComboBox();
            this.cmbCommodity4 = new System.Windows.Forms.ComboBox();
            this.cmbItemGroup4 = new System.Windows.Forms.ComboBox();
            this.cmbLocation7 = new System.Windows.Forms.ComboBox();
            this.cmbCommodity7 = new System.Windows.Forms.ComboBox();
            this.cmbItemGroup7 = new System.Windows.Forms.ComboBox();
            this.dtpFrom = new Welsaren.DateTextPicker();
            this.dtpTo = new Welsaren.DateTextPicker();
            this.dtpFrom7 = new Welsaren.DateTextPicker();
            this.dtpTo7 = new Welsaren.DateTextPicker();
            this.txtLetter = new System.Windows.Forms.TextBox();
            this.txtItemGroup = new System.Windows.Forms.TextBox();
            this.txtHeading = new System.Windows.Forms.TextBox();
            this.txtItemGroup4 = new System.Windows.Forms.TextBox();
            this.txtHeading4 = new System.Windows.Forms.TextBox();
            this.txtItemGroup5 = new System.Windows.Forms.TextBox();
            this.txtItemGroup7 = new System.Windows.Forms.TextBox();
            this.txtHeading7 = new System.Windows.Forms.TextBox();
            this.chkEstimateAlso = new System.Windows.Forms.CheckBox();
            this.chkStaredAlso = new System.Windows.Forms.CheckBox();
            this.chkGroupReport = new System.Windows.Forms.CheckBox();
            this.chkBillReport = new System.Windows.Forms.CheckBox();
            this.optCommodity7 = new System.Windows.Forms.RadioButton();
            this.optItemGroup7 = new System.Windows.Forms.RadioButton();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnIssuePrint = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.btExit = new System.Windows.Forms.Button();
            this.btnSearch4 = new System.Windows.Forms.Button();
            this.btnExcel4 = new System.Windows.Forms.Button();
            this.btnPdf4 = new System.Windows.Forms.Button();
            this.btnSearch5 = new System.Windows.Forms.Button();
            this.btnSearch7 = new System.Windows.Forms.Button();
            this.btnExcel7 = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.g1 = new Welsaren.WidthGridView();
            this.g4 = new Welsaren.WidthGridView();
            this.g5 = new Welsaren.WidthGridView();
            this.g7 = new Welsaren.WidthGridView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // tabControl1
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            // tabPage1
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Itemwise";
            // tabPage4
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Invoice Range";
            // tabPage5
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "Categories";
            // tabPage7
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Text = "Sales by Group";
            // tabMain
            this.tabMain.Name = "tabMain";
            // tabMain4
            this.tabMain4.Name = "tabMain4";
            // tabMain5
            this.tabMain5.Name = "tabMain5";
            // tabMain7
            this.tabMain7.Name = "tabMain7";
            // tabTop
            this.tabTop.Name = "tabTop";
            // tabTop4
            this.tabTop4.Name = "tabTop4";
            // tabTop5
            this.tabTop5.Name = "tabTop5";
            // tabTop7
            this.tabTop7.Name = "tabTop7";
            // lblLocation
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Text = "Location";
            this.lblLocation.AutoSize = true;
            this.lblLocation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblType
            this.lblType.Name = "lblType";
            this.lblType.Text = "Type";
            this.lblType.AutoSize = true;
            this.lblType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblFrom
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Text = "From";
            this.lblFrom.AutoSize = true;
            this.lblFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblTo
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "To";
            this.lblTo.AutoSize = true;
            this.lblTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblLetter
            this.lblLetter.Name = "lblLetter";
            this.lblLetter.Text = "Letter";
            this.lblLetter.AutoSize = true;
            this.lblLetter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblParty
            this.lblParty.Name = "lblParty";
            this.lblParty.Text = "Customer Name";
            this.lblParty.AutoSize = true;
            this.lblParty.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblParty2
            this.lblParty2.Name = "lblParty2";
            this.lblParty2.Text = "Supplied by";
            this.lblParty2.AutoSize = true;
            this.lblParty2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblCommodity
            this.lblCommodity.Name = "lblCommodity";
            this.lblCommodity.Text = "Group";
            this.lblCommodity.AutoSize = true;
            this.lblCommodity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblItemGroup
            this.lblItemGroup.Name = "lblItemGroup";
            this.lblItemGroup.Text = "Category";
            this.lblItemGroup.AutoSize = true;
            this.lblItemGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblProduct0
            this.lblProduct0.Name = "lblProduct0";
            this.lblProduct0.Text = "Products";
            this.lblProduct0.AutoSize = true;
            this.lblProduct0.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblLocation4
            this.lblLocation4.Name = "lblLocation4";
            this.lblLocation4.Text = "Location";
            this.lblLocation4.AutoSize = true;
            this.lblLocation4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblCustomer4
            this.lblCustomer4.Name = "lblCustomer4";
            this.lblCustomer4.Text = "Customer";
            this.lblCustomer4.AutoSize = true;
            this.lblCustomer4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblInvFrom4
            this.lblInvFrom4.Name = "lblInvFrom4";
            this.lblInvFrom4.Text = "Inv No From";
            this.lblInvFrom4.AutoSize = true;
            this.lblInvFrom4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblInvTo4
            this.lblInvTo4.Name = "lblInvTo4";
            this.lblInvTo4.Text = "Inv No To";
            this.lblInvTo4.AutoSize = true;
            this.lblInvTo4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblCommodity4
            this.lblCommodity4.Name = "lblCommodity4";
            this.lblCommodity4.Text = "Group";
            this.lblCommodity4.AutoSize = true;
            this.lblCommodity4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblItemGroup4
            this.lblItemGroup4.Name = "lblItemGroup4";
            this.lblItemGroup4.Text = "Category";
            this.lblItemGroup4.AutoSize = true;
            this.lblItemGroup4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblItemGroup5
            this.lblItemGroup5.Name = "lblItemGroup5";
            this.lblItemGroup5.Text = "Category";
            this.lblItemGroup5.AutoSize = true;
            this.lblItemGroup5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblLocation7
            this.lblLocation7.Name = "lblLocation7";
            this.lblLocation7.Text = "Location";
            this.lblLocation7.AutoSize = true;
            this.lblLocation7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblFrom7
            this.lblFrom7.Name = "lblFrom7";
            this.lblFrom7.Text = "From";
            this.lblFrom7.AutoSize = true;
            this.lblFrom7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblTo7
            this.lblTo7.Name = "lblTo7";
            this.lblTo7.Text = "To";
            this.lblTo7.AutoSize = true;
            this.lblTo7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblCommodity7
            this.lblCommodity7.Name = "lblCommodity7";
            this.lblCommodity7.Text = "Group";
            this.lblCommodity7.AutoSize = true;
            this.lblCommodity7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblItemGroup7
            this.lblItemGroup7.Name = "lblItemGroup7";
            this.lblItemGroup7.Text = "Category";
            this.lblItemGroup7.AutoSize = true;
            this.lblItemGroup7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // cmbLocation
            this.cmbLocation.Name = "cmbLocation";
            this.cmbLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            // cmbType
            this.cmbType.Name = "cmbType";
            this.cmbType.Dock = System.Windows.Forms.DockStyle.Fill;
            // cmbParty
            this.cmbParty.Name = "cmbParty";
            this.cmbParty.Dock = System.Windows.Forms.DockStyle.Fill;
            // cmbParty2
            this.cmbParty2.Name = "cmbParty2";
            this.cmbParty2.Dock = System.Windows.Forms.DockStyle.Fill;
            // cmbCommodity
            this.cmbCommodity.Name = "cmbCommodity";
            this.cmbCommodity.Dock = System.Windows.Forms.DockStyle.Fill;
            // cmbItemGroup
            this.cmbItemGroup.Name = "cmbItemGroup";
            this.cmbItemGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            // cmbLocation4
            this.cmbLocation4.Name = "cmbLocation4";
            this.cmbLocation4.Dock = System.Windows.Forms.DockStyle.Fill;
            // cmbCustomer4
            this.cmbCustomer4.Name = "cmbCustomer4";
            this.cmbCustomer4.Dock = System.Windows.Forms.DockStyle.Fill;
            // cmbInvFrom4
            this.cmbInvFrom4.Name = "cmbInvFrom4";
            this.cmbInvFrom4.Dock = System.Windows.Forms.DockStyle.Fill;
            // cmbInvTo4
            this.cmbInvTo4.Name = "cmbInvTo4";
            this.cmbInvTo4.Dock = System.Windows.Forms.DockStyle.Fill;
            // cmbCommodity4
            this.cmbCommodity4.Name = "cmbCommodity4";
            this.cmbCommodity4.Dock = System.Windows.Forms.DockStyle.Fill;
            // cmbItemGroup4
            this.cmbItemGroup4.Name = "cmbItemGroup4";
            this.cmbItemGroup4.Dock = System.Windows.Forms.DockStyle.Fill;
            // cmbLocation7
            this.cmbLocation7.Name = "cmbLocation7";
            this.cmbLocation7.Dock = System.Windows.Forms.DockStyle.Fill;
            // cmbCommodity7
            this.cmbCommodity7.Name = "cmbCommodity7";
            this.cmbCommodity7.Dock = System.Windows.Forms.DockStyle.Fill;
            // cmbItemGroup7
            this.cmbItemGroup7.Name = "cmbItemGroup7";
            this.cmbItemGroup7.Dock = System.Windows.Forms.DockStyle.Fill;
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
            // dtpFrom7
            this.dtpFrom7.Name = "dtpFrom7";
            this.dtpFrom7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpFrom7.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom7.CustomFormat = "dd/MM/yyyy";
            // dtpTo7
            this.dtpTo7.Name = "dtpTo7";
            this.dtpTo7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpTo7.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo7.CustomFormat = "dd/MM/yyyy";
            // txtLetter
            this.txtLetter.Name = "txtLetter";
            this.txtLetter.Dock = System.Windows.Forms.DockStyle.Fill;
            // txtItemGroup
            this.txtItemGroup.Name = "txtItemGroup";
            this.txtItemGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            // txtHeading
            this.txtHeading.Name = "txtHeading";
            this.txtHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHeading.Text = "Itemwise Report";
            // txtItemGroup4
            this.txtItemGroup4.Name = "txtItemGroup4";
            this.txtItemGroup4.Dock = System.Windows.Forms.DockStyle.Fill;
            // txtHeading4
            this.txtHeading4.Name = "txtHeading4";
            this.txtHeading4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHeading4.Text = "Itemwise Report";
            // txtItemGroup5
            this.txtItemGroup5.Name = "txtItemGroup5";
            this.txtItemGroup5.Dock = System.Windows.Forms.DockStyle.Fill;
            // txtItemGroup7
            this.txtItemGroup7.Name = "txtItemGroup7";
            this.txtItemGroup7.Dock = System.Windows.Forms.DockStyle.Fill;
            // txtHeading7
            this.txtHeading7.Name = "txtHeading7";
            this.txtHeading7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHeading7.Text = "Sales by Group";
            // chkEstimateAlso
            this.chkEstimateAlso.Name = "chkEstimateAlso";
            this.chkEstimateAlso.Text = "Estimates also";
            this.chkEstimateAlso.AutoSize = true;
            this.chkEstimateAlso.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkStaredAlso
            this.chkStaredAlso.Name = "chkStaredAlso";
            this.chkStaredAlso.Text = "Starred items also";
            this.chkStaredAlso.AutoSize = true;
            this.chkStaredAlso.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkGroupReport
            this.chkGroupReport.Name = "chkGroupReport";
            this.chkGroupReport.Text = "Group Report";
            this.chkGroupReport.AutoSize = true;
            this.chkGroupReport.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkBillReport
            this.chkBillReport.Name = "chkBillReport";
            this.chkBillReport.Text = "Bill Report";
            this.chkBillReport.AutoSize = true;
            this.chkBillReport.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // optCommodity7
            this.optCommodity7.Name = "optCommodity7";
            this.optCommodity7.Text = "By Group";
            this.optCommodity7.AutoSize = true;
            this.optCommodity7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.optCommodity7.Checked = true;
            // optItemGroup7
            this.optItemGroup7.Name = "optItemGroup7";
            this.optItemGroup7.Text = "By Category";
            this.optItemGroup7.AutoSize = true;
            this.optItemGroup7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // btnSearch
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "Search";
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch.UseVisualStyleBackColor = true;
            // btnPrint
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = "PDF";
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrint.UseVisualStyleBackColor = true;
            // btnIssuePrint
            this.btnIssuePrint.Name = "btnIssuePrint";
            this.btnIssuePrint.Text = "PDF [Wide]";
            this.btnIssuePrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnIssuePrint.UseVisualStyleBackColor = true;
            // btnExcel
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Text = "Excel";
            this.btnExcel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcel.UseVisualStyleBackColor = true;
            // button3
            this.button3.Name = "button3";
            this.button3.Text = "Save as Default";
            this.button3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button3.UseVisualStyleBackColor = true;
            // btExit
            this.btExit.Name = "btExit";
            this.btExit.Text = "Close";
            this.btExit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btExit.UseVisualStyleBackColor = true;
            // btnSearch4
            this.btnSearch4.Name = "btnSearch4";
            this.btnSearch4.Text = "Search";
            this.btnSearch4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch4.UseVisualStyleBackColor = true;
            // btnExcel4
            this.btnExcel4.Name = "btnExcel4";
            this.btnExcel4.Text = "Excel";
            this.btnExcel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcel4.UseVisualStyleBackColor = true;
            // btnPdf4
            this.btnPdf4.Name = "btnPdf4";
            this.btnPdf4.Text = "PDF";
            this.btnPdf4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPdf4.UseVisualStyleBackColor = true;
            // btnSearch5
            this.btnSearch5.Name = "btnSearch5";
            this.btnSearch5.Text = "Search";
            this.btnSearch5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch5.UseVisualStyleBackColor = true;
            this.btnSearch5.Tag = "0";
            // btnSearch7
            this.btnSearch7.Name = "btnSearch7";
            this.btnSearch7.Text = "Search";
            this.btnSearch7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch7.UseVisualStyleBackColor = true;
            // btnExcel7
            this.btnExcel7.Name = "btnExcel7";
            this.btnExcel7.Text = "Excel";
            this.btnExcel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcel7.UseVisualStyleBackColor = true;
            // linkLabel1
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Text = "Product Search";
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // g1
            this.g1.Name = "g1";
            this.g1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g1.Tag = "Product Name";
            // g4
            this.g4.Name = "g4";
            this.g4.Dock = System.Windows.Forms.DockStyle.Fill;
            // g5
            this.g5.Name = "g5";
            this.g5.Dock = System.Windows.Forms.DockStyle.Fill;
            // g7
            this.g7.Name = "g7";
            this.g7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timer1.Tag = "25";
            this.bgWorker.WorkerReportsProgress = true;
            // tabMain
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.ColumnCount = 1;
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain.RowCount = 2;
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain.Controls.Add(this.tabTop, 0, 0);
            this.tabMain.Controls.Add(this.g1, 0, 1);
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
            this.tabTop.RowCount = 4;
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop.AutoSize = true;
            this.tabTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabTop.Controls.Add(this.lblLocation, 0, 0);
            this.tabTop.Controls.Add(this.cmbLocation, 1, 0);
            this.tabTop.Controls.Add(this.lblType, 2, 0);
            this.tabTop.Controls.Add(this.cmbType, 3, 0);
            this.tabTop.Controls.Add(this.lblFrom, 4, 0);
            this.tabTop.Controls.Add(this.dtpFrom, 5, 0);
            this.tabTop.Controls.Add(this.lblTo, 6, 0);
            this.tabTop.Controls.Add(this.dtpTo, 7, 0);
            this.tabTop.Controls.Add(this.lblLetter, 0, 1);
            this.tabTop.Controls.Add(this.txtLetter, 1, 1);
            this.tabTop.Controls.Add(this.lblParty, 2, 1);
            this.tabTop.Controls.Add(this.cmbParty, 3, 1);
            this.tabTop.Controls.Add(this.lblParty2, 4, 1);
            this.tabTop.Controls.Add(this.cmbParty2, 5, 1);
            this.tabTop.Controls.Add(this.lblCommodity, 6, 1);
            this.tabTop.Controls.Add(this.cmbCommodity, 7, 1);
            this.tabTop.Controls.Add(this.lblItemGroup, 0, 2);
            this.tabTop.Controls.Add(this.txtItemGroup, 1, 2);
            this.tabTop.Controls.Add(this.cmbItemGroup, 2, 2);
            this.tabTop.Controls.Add(this.chkEstimateAlso, 3, 2);
            this.tabTop.Controls.Add(this.chkStaredAlso, 4, 2);
            this.tabTop.Controls.Add(this.chkGroupReport, 5, 2);
            this.tabTop.Controls.Add(this.chkBillReport, 6, 2);
            this.tabTop.Controls.Add(this.button3, 7, 2);
            this.tabTop.Controls.Add(this.lblProduct0, 0, 3);
            this.tabTop.Controls.Add(this.txtHeading, 1, 3);
            this.tabTop.Controls.Add(this.btnSearch, 2, 3);
            this.tabTop.Controls.Add(this.btnPrint, 3, 3);
            this.tabTop.Controls.Add(this.btnIssuePrint, 4, 3);
            this.tabTop.Controls.Add(this.btnExcel, 5, 3);
            this.tabTop.Controls.Add(this.linkLabel1, 6, 3);
            this.tabTop.Controls.Add(this.btExit, 7, 3);
            // tabPage1
            this.tabPage1.Controls.Add(this.tabMain);
            this.tabPage1.UseVisualStyleBackColor = true;
            // tabMain4
            this.tabMain4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain4.ColumnCount = 1;
            this.tabMain4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain4.RowCount = 2;
            this.tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain4.Controls.Add(this.tabTop4, 0, 0);
            this.tabMain4.Controls.Add(this.g4, 0, 1);
            // tabTop4
            this.tabTop4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTop4.ColumnCount = 8;
            this.tabTop4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop4.RowCount = 3;
            this.tabTop4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop4.AutoSize = true;
            this.tabTop4.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabTop4.Controls.Add(this.lblLocation4, 0, 0);
            this.tabTop4.Controls.Add(this.cmbLocation4, 1, 0);
            this.tabTop4.Controls.Add(this.lblCustomer4, 2, 0);
            this.tabTop4.Controls.Add(this.cmbCustomer4, 3, 0);
            this.tabTop4.Controls.Add(this.lblInvFrom4, 4, 0);
            this.tabTop4.Controls.Add(this.cmbInvFrom4, 5, 0);
            this.tabTop4.Controls.Add(this.lblInvTo4, 6, 0);
            this.tabTop4.Controls.Add(this.cmbInvTo4, 7, 0);
            this.tabTop4.Controls.Add(this.lblCommodity4, 0, 1);
            this.tabTop4.Controls.Add(this.cmbCommodity4, 1, 1);
            this.tabTop4.Controls.Add(this.lblItemGroup4, 2, 1);
            this.tabTop4.Controls.Add(this.txtItemGroup4, 3, 1);
            this.tabTop4.Controls.Add(this.cmbItemGroup4, 4, 1);
            this.tabTop4.Controls.Add(this.txtHeading4, 5, 1);
            this.tabTop4.Controls.Add(this.btnSearch4, 6, 1);
            this.tabTop4.Controls.Add(this.btnExcel4, 7, 1);
            this.tabTop4.Controls.Add(this.btnPdf4, 0, 2);
            // tabPage4
            this.tabPage4.Controls.Add(this.tabMain4);
            this.tabPage4.UseVisualStyleBackColor = true;
            // tabMain5
            this.tabMain5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain5.ColumnCount = 1;
            this.tabMain5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain5.RowCount = 2;
            this.tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain5.Controls.Add(this.tabTop5, 0, 0);
            this.tabMain5.Controls.Add(this.g5, 0, 1);
            // tabTop5
            this.tabTop5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTop5.ColumnCount = 8;
            this.tabTop5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop5.RowCount = 1;
            this.tabTop5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop5.AutoSize = true;
            this.tabTop5.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabTop5.Controls.Add(this.lblItemGroup5, 0, 0);
            this.tabTop5.Controls.Add(this.txtItemGroup5, 1, 0);
            this.tabTop5.Controls.Add(this.btnSearch5, 2, 0);
            // tabPage5
            this.tabPage5.Controls.Add(this.tabMain5);
            this.tabPage5.UseVisualStyleBackColor = true;
            // tabMain7
            this.tabMain7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain7.ColumnCount = 1;
            this.tabMain7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain7.RowCount = 2;
            this.tabMain7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain7.Controls.Add(this.tabTop7, 0, 0);
            this.tabMain7.Controls.Add(this.g7, 0, 1);
            // tabTop7
            this.tabTop7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTop7.ColumnCount = 8;
            this.tabTop7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabTop7.RowCount = 2;
            this.tabTop7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop7.AutoSize = true;
            this.tabTop7.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabTop7.Controls.Add(this.lblLocation7, 0, 0);
            this.tabTop7.Controls.Add(this.cmbLocation7, 1, 0);
            this.tabTop7.Controls.Add(this.lblFrom7, 2, 0);
            this.tabTop7.Controls.Add(this.dtpFrom7, 3, 0);
            this.tabTop7.Controls.Add(this.lblTo7, 4, 0);
            this.tabTop7.Controls.Add(this.dtpTo7, 5, 0);
            this.tabTop7.Controls.Add(this.lblCommodity7, 6, 0);
            this.tabTop7.Controls.Add(this.cmbCommodity7, 7, 0);
            this.tabTop7.Controls.Add(this.lblItemGroup7, 0, 1);
            this.tabTop7.Controls.Add(this.txtItemGroup7, 1, 1);
            this.tabTop7.Controls.Add(this.cmbItemGroup7, 2, 1);
            this.tabTop7.Controls.Add(this.optCommodity7, 3, 1);
            this.tabTop7.Controls.Add(this.optItemGroup7, 4, 1);
            this.tabTop7.Controls.Add(this.txtHeading7, 5, 1);
            this.tabTop7.Controls.Add(this.btnSearch7, 6, 1);
            this.tabTop7.Controls.Add(this.btnExcel7, 7, 1);
            // tabPage7
            this.tabPage7.Controls.Add(this.tabMain7);
            this.tabPage7.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.SelectedIndex = 0;
            this.Controls.Add(this.tabControl1);
            this.cmbType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbType_KeyPress);
            this.btExit.Click += new System.EventHandler(this.btExit_Click);
            this.cmbCommodity.SelectedIndexChanged += new System.EventHandler(this.cmbCommidity_SelectedIndexChanged);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnIssuePrint.Click += new System.EventHandler(this.btnIssuePrint_Click);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged_1);
            this.btnExcel4.Click += new System.EventHandler(this.btnExcel4_Click);
            this.btnPdf4.Click += new System.EventHandler(this.btnPdf4_Click);
            this.cmbCommodity7.SelectedIndexChanged += new System.EventHandler(this.cmbCommodity7_SelectedIndexChanged);
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            this.cmbParty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbParty_KeyPress);
            this.txtLetter.Leave += new System.EventHandler(this.txtLetter_Leave);
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            this.bgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker_ProgressChanged);
            this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.cmbParty2.SelectedIndexChanged += new System.EventHandler(this.cmbParty2_SelectedIndexChanged);
            this.g7.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.g7_DataError);
            this.btnSearch5.Click += new System.EventHandler(this.btnSearch5_Click);
            this.btnSearch7.Click += new System.EventHandler(this.btnSearch7_Click);
            this.btnExcel7.Click += new System.EventHandler(this.btnExcel7_Click);
            this.btnSearch4.Click += new System.EventHandler(this.btnSearch4_Click);
            this.cmbCommodity4.SelectedIndexChanged += new System.EventHandler(this.cmbItemGroup4_SelectedIndexChanged);
            this.Load += new System.EventHandler(this.ItemMultiWiseReport_Load);
            // ItemMultiWiseReport
            this.ClientSize = new System.Drawing.Size(1200, 650);
            this.Name = "ItemMultiWiseReport";
            this.Text = "Item Wise Report";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TableLayoutPanel tabMain;
        private System.Windows.Forms.TableLayoutPanel tabMain4;
        private System.Windows.Forms.TableLayoutPanel tabMain5;
        private System.Windows.Forms.TableLayoutPanel tabMain7;
        private System.Windows.Forms.TableLayoutPanel tabTop;
        private System.Windows.Forms.TableLayoutPanel tabTop4;
        private System.Windows.Forms.TableLayoutPanel tabTop5;
        private System.Windows.Forms.TableLayoutPanel tabTop7;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblLetter;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.Label lblParty2;
        private System.Windows.Forms.Label lblCommodity;
        private System.Windows.Forms.Label lblItemGroup;
        private System.Windows.Forms.Label lblProduct0;
        private System.Windows.Forms.Label lblLocation4;
        private System.Windows.Forms.Label lblCustomer4;
        private System.Windows.Forms.Label lblInvFrom4;
        private System.Windows.Forms.Label lblInvTo4;
        private System.Windows.Forms.Label lblCommodity4;
        private System.Windows.Forms.Label lblItemGroup4;
        private System.Windows.Forms.Label lblItemGroup5;
        private System.Windows.Forms.Label lblLocation7;
        private System.Windows.Forms.Label lblFrom7;
        private System.Windows.Forms.Label lblTo7;
        private System.Windows.Forms.Label lblCommodity7;
        private System.Windows.Forms.Label lblItemGroup7;
        private System.Windows.Forms.ComboBox cmbLocation;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.ComboBox cmbParty;
        private System.Windows.Forms.ComboBox cmbParty2;
        private System.Windows.Forms.ComboBox cmbCommodity;
        private System.Windows.Forms.ComboBox cmbItemGroup;
        private System.Windows.Forms.ComboBox cmbLocation4;
        private System.Windows.Forms.ComboBox cmbCustomer4;
        private System.Windows.Forms.ComboBox cmbInvFrom4;
        private System.Windows.Forms.ComboBox cmbInvTo4;
        private System.Windows.Forms.ComboBox cmbCommodity4;
        private System.Windows.Forms.ComboBox cmbItemGroup4;
        private System.Windows.Forms.ComboBox cmbLocation7;
        private System.Windows.Forms.ComboBox cmbCommodity7;
        private System.Windows.Forms.ComboBox cmbItemGroup7;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.DateTimePicker dtpFrom7;
        private System.Windows.Forms.DateTimePicker dtpTo7;
        private System.Windows.Forms.TextBox txtLetter;
        private System.Windows.Forms.TextBox txtItemGroup;
        private System.Windows.Forms.TextBox txtHeading;
        private System.Windows.Forms.TextBox txtItemGroup4;
        private System.Windows.Forms.TextBox txtHeading4;
        private System.Windows.Forms.TextBox txtItemGroup5;
        private System.Windows.Forms.TextBox txtItemGroup7;
        private System.Windows.Forms.TextBox txtHeading7;
        private System.Windows.Forms.CheckBox chkEstimateAlso;
        private System.Windows.Forms.CheckBox chkStaredAlso;
        private System.Windows.Forms.CheckBox chkGroupReport;
        private System.Windows.Forms.CheckBox chkBillReport;
        private System.Windows.Forms.RadioButton optCommodity7;
        private System.Windows.Forms.RadioButton optItemGroup7;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnIssuePrint;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button btExit;
        private System.Windows.Forms.Button btnSearch4;
        private System.Windows.Forms.Button btnExcel4;
        private System.Windows.Forms.Button btnPdf4;
        private System.Windows.Forms.Button btnSearch5;
        private System.Windows.Forms.Button btnSearch7;
        private System.Windows.Forms.Button btnExcel7;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.DataGridView g4;
        private System.Windows.Forms.DataGridView g5;
        private System.Windows.Forms.DataGridView g7;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.BackgroundWorker bgWorker;
        private System.ComponentModel.IContainer components = null;
    }
}
