namespace Welsaren
{
    partial class VatSalesReport
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls that the code uses and lays them out plainly, one tab a register: bill-wise
        /// and date-wise by tax rate, the GST invoice register, HSN-wise, cess, the comparative study, work
        /// invoices and the rate summary; each tab's search button in its bottom strip's first cell, where
        /// Load swaps in the purchase one; wires the handlers that exist (btnCompare7 has none).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnSendMail = new System.Windows.Forms.Button();
            this.txtCaption4 = new System.Windows.Forms.TextBox();
            this.lblFile4 = new System.Windows.Forms.Label();
            this.g4 = new Welsaren.WidthGridView();
            this.txtCaption5 = new System.Windows.Forms.TextBox();
            this.lblFile5 = new System.Windows.Forms.Label();
            this.g5 = new Welsaren.WidthGridView();
            this.chkGroupbByHsn4 = new System.Windows.Forms.CheckBox();
            this.chkOrderbyDate4 = new System.Windows.Forms.CheckBox();
            this.tabMain6 = new System.Windows.Forms.TableLayoutPanel();
            this.txtCaption6 = new System.Windows.Forms.TextBox();
            this.dtpFrom6 = new Welsaren.DateTextPicker();
            this.dtpTo6 = new Welsaren.DateTextPicker();
            this.g6 = new Welsaren.WidthGridView();
            this.btnPdf6 = new System.Windows.Forms.Button();
            this.btnExcel6 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tabMain = new System.Windows.Forms.TableLayoutPanel();
            this.tabMain2 = new System.Windows.Forms.TableLayoutPanel();
            this.tabMain3 = new System.Windows.Forms.TableLayoutPanel();
            this.tabMain4 = new System.Windows.Forms.TableLayoutPanel();
            this.tabMain5 = new System.Windows.Forms.TableLayoutPanel();
            this.tabMain8 = new System.Windows.Forms.TableLayoutPanel();
            this.tabMain77 = new System.Windows.Forms.TableLayoutPanel();
            this.tabBottom = new System.Windows.Forms.TableLayoutPanel();
            this.tabBottom2 = new System.Windows.Forms.TableLayoutPanel();
            this.tabBottom3 = new System.Windows.Forms.TableLayoutPanel();
            this.tabBottom4 = new System.Windows.Forms.TableLayoutPanel();
            this.tabBottom5 = new System.Windows.Forms.TableLayoutPanel();
            this.tabBottom6 = new System.Windows.Forms.TableLayoutPanel();
            this.tabBottom7 = new System.Windows.Forms.TableLayoutPanel();
            this.dtpFrom = new Welsaren.DateTextPicker();
            this.dtpTo = new Welsaren.DateTextPicker();
            this.dtpFrom2 = new Welsaren.DateTextPicker();
            this.dtpTo2 = new Welsaren.DateTextPicker();
            this.dtpFrom3 = new Welsaren.DateTextPicker();
            this.dtpTo3 = new Welsaren.DateTextPicker();
            this.dtpFrom4 = new Welsaren.DateTextPicker();
            this.dtpTo4 = new Welsaren.DateTextPicker();
            this.dtpFrom5 = new Welsaren.DateTextPicker();
            this.dtpTo5 = new Welsaren.DateTextPicker();
            this.dtpFrom7 = new Welsaren.DateTextPicker();
            this.dtpTo7 = new Welsaren.DateTextPicker();
            this.chkGoods = new System.Windows.Forms.CheckBox();
            this.chkService = new System.Windows.Forms.CheckBox();
            this.chkRsale = new System.Windows.Forms.CheckBox();
            this.chkWsale = new System.Windows.Forms.CheckBox();
            this.chkShowParticulars = new System.Windows.Forms.CheckBox();
            this.chkGoods2 = new System.Windows.Forms.CheckBox();
            this.chkService2 = new System.Windows.Forms.CheckBox();
            this.chkRsale2 = new System.Windows.Forms.CheckBox();
            this.chkWsale2 = new System.Windows.Forms.CheckBox();
            this.chkGoods3 = new System.Windows.Forms.CheckBox();
            this.chkService3 = new System.Windows.Forms.CheckBox();
            this.chkRsale3 = new System.Windows.Forms.CheckBox();
            this.chkWsale3 = new System.Windows.Forms.CheckBox();
            this.chkRounded3 = new System.Windows.Forms.CheckBox();
            this.chkGoods4 = new System.Windows.Forms.CheckBox();
            this.chkService4 = new System.Windows.Forms.CheckBox();
            this.chkRsale4 = new System.Windows.Forms.CheckBox();
            this.chkWsale4 = new System.Windows.Forms.CheckBox();
            this.chkQtyKgBag4 = new System.Windows.Forms.CheckBox();
            this.chkShowCategory4 = new System.Windows.Forms.CheckBox();
            this.chkShowUnit4 = new System.Windows.Forms.CheckBox();
            this.chkGoods5 = new System.Windows.Forms.CheckBox();
            this.chkService5 = new System.Windows.Forms.CheckBox();
            this.chkRsale5 = new System.Windows.Forms.CheckBox();
            this.chkWsale5 = new System.Windows.Forms.CheckBox();
            this.chkGoods7 = new System.Windows.Forms.CheckBox();
            this.chkService7 = new System.Windows.Forms.CheckBox();
            this.cmbInterState = new System.Windows.Forms.ComboBox();
            this.cm = new System.Windows.Forms.ComboBox();
            this.cmbInterState3 = new System.Windows.Forms.ComboBox();
            this.cmbInterState4 = new System.Windows.Forms.ComboBox();
            this.cmbRate7 = new System.Windows.Forms.ComboBox();
            this.txtCaption = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtCaption2 = new System.Windows.Forms.TextBox();
            this.txtEmail2 = new System.Windows.Forms.TextBox();
            this.txtCaption3 = new System.Windows.Forms.TextBox();
            this.txtEmail3 = new System.Windows.Forms.TextBox();
            this.txtEmail4 = new System.Windows.Forms.TextBox();
            this.txtGstRate5 = new System.Windows.Forms.TextBox();
            this.txtEmail5 = new System.Windows.Forms.TextBox();
            this.txtEmail6 = new System.Windows.Forms.TextBox();
            this.txtCaption7 = new System.Windows.Forms.TextBox();
            this.lblFile = new System.Windows.Forms.Label();
            this.lblFile2 = new System.Windows.Forms.Label();
            this.lblFile3 = new System.Windows.Forms.Label();
            this.lblFile6 = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom2 = new System.Windows.Forms.Label();
            this.lblTo2 = new System.Windows.Forms.Label();
            this.lblFrom3 = new System.Windows.Forms.Label();
            this.lblTo3 = new System.Windows.Forms.Label();
            this.lblFrom4 = new System.Windows.Forms.Label();
            this.lblTo4 = new System.Windows.Forms.Label();
            this.lblFrom5 = new System.Windows.Forms.Label();
            this.lblTo5 = new System.Windows.Forms.Label();
            this.lblFrom6 = new System.Windows.Forms.Label();
            this.lblTo6 = new System.Windows.Forms.Label();
            this.lblFrom7 = new System.Windows.Forms.Label();
            this.lblTo7 = new System.Windows.Forms.Label();
            this.lblGstRate5 = new System.Windows.Forms.Label();
            this.lblRate7 = new System.Windows.Forms.Label();
            this.btnSalesSearch = new System.Windows.Forms.Button();
            this.btnPurchaseSearch = new System.Windows.Forms.Button();
            this.btnPdf = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSalesSearch2 = new System.Windows.Forms.Button();
            this.btnPurchaseSearch2 = new System.Windows.Forms.Button();
            this.btnPdf2 = new System.Windows.Forms.Button();
            this.btnExcel2 = new System.Windows.Forms.Button();
            this.btnSendMail2 = new System.Windows.Forms.Button();
            this.btnSalesSearch3 = new System.Windows.Forms.Button();
            this.btnPurchaseSearch3 = new System.Windows.Forms.Button();
            this.btnPdf3 = new System.Windows.Forms.Button();
            this.btnExcel3 = new System.Windows.Forms.Button();
            this.btnSendMail3 = new System.Windows.Forms.Button();
            this.btnSalesSearch4 = new System.Windows.Forms.Button();
            this.btnPurchaseSearch4 = new System.Windows.Forms.Button();
            this.btnExcel4 = new System.Windows.Forms.Button();
            this.btnSendMail4 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.btnSalesSearch5 = new System.Windows.Forms.Button();
            this.btnExcel5 = new System.Windows.Forms.Button();
            this.btnSendMail5 = new System.Windows.Forms.Button();
            this.btnSearch6 = new System.Windows.Forms.Button();
            this.btnSendMail6 = new System.Windows.Forms.Button();
            this.btnSaleSearch7 = new System.Windows.Forms.Button();
            this.btnPdf7 = new System.Windows.Forms.Button();
            this.btnExcel7 = new System.Windows.Forms.Button();
            this.btnCompare7 = new System.Windows.Forms.Button();
            this.g1 = new Welsaren.WidthGridView();
            this.g2 = new Welsaren.WidthGridView();
            this.g3 = new Welsaren.WidthGridView();
            this.g7 = new Welsaren.WidthGridView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer3XL = new System.Windows.Forms.Timer(this.components);
            this.timer4XL = new System.Windows.Forms.Timer(this.components);
            this.bgWorker3 = new System.ComponentModel.BackgroundWorker();
            this.bgWorker4 = new System.ComponentModel.BackgroundWorker();
            this.bgWorker3XL = new System.ComponentModel.BackgroundWorker();
            this.bgWorker4XL = new System.ComponentModel.BackgroundWorker();
            this.btnPdf4 = new System.Windows.Forms.Button();
            this.btnPdf5 = new System.Windows.Forms.Button();
            this.tabBottom8 = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // btnSendMail
            this.btnSendMail.Name = "btnSendMail";
            this.btnSendMail.Text = "Send Mail";
            this.btnSendMail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSendMail.UseVisualStyleBackColor = true;
            // txtCaption4
            this.txtCaption4.Name = "txtCaption4";
            this.txtCaption4.Dock = System.Windows.Forms.DockStyle.Fill;
            // lblFile4
            this.lblFile4.Name = "lblFile4";
            this.lblFile4.Text = "";
            this.lblFile4.AutoSize = true;
            this.lblFile4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // g4
            this.g4.Name = "g4";
            this.g4.Dock = System.Windows.Forms.DockStyle.Fill;
            // txtCaption5
            this.txtCaption5.Name = "txtCaption5";
            this.txtCaption5.Dock = System.Windows.Forms.DockStyle.Fill;
            // lblFile5
            this.lblFile5.Name = "lblFile5";
            this.lblFile5.Text = "";
            this.lblFile5.AutoSize = true;
            this.lblFile5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // g5
            this.g5.Name = "g5";
            this.g5.Dock = System.Windows.Forms.DockStyle.Fill;
            // chkGroupbByHsn4
            this.chkGroupbByHsn4.Name = "chkGroupbByHsn4";
            this.chkGroupbByHsn4.Text = "Group by HSN";
            this.chkGroupbByHsn4.AutoSize = true;
            this.chkGroupbByHsn4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkOrderbyDate4
            this.chkOrderbyDate4.Name = "chkOrderbyDate4";
            this.chkOrderbyDate4.Text = "Order by Date";
            this.chkOrderbyDate4.AutoSize = true;
            this.chkOrderbyDate4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // tabMain6
            this.tabMain6.Name = "tabMain6";
            this.tabMain6.Tag = "0";
            // txtCaption6
            this.txtCaption6.Name = "txtCaption6";
            this.txtCaption6.Dock = System.Windows.Forms.DockStyle.Fill;
            // dtpFrom6
            this.dtpFrom6.Name = "dtpFrom6";
            this.dtpFrom6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpFrom6.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom6.CustomFormat = "dd/MM/yyyy";
            // dtpTo6
            this.dtpTo6.Name = "dtpTo6";
            this.dtpTo6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpTo6.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo6.CustomFormat = "dd/MM/yyyy";
            // g6
            this.g6.Name = "g6";
            this.g6.Dock = System.Windows.Forms.DockStyle.Fill;
            // btnPdf6
            this.btnPdf6.Name = "btnPdf6";
            this.btnPdf6.Text = "PDF";
            this.btnPdf6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPdf6.UseVisualStyleBackColor = true;
            // btnExcel6
            this.btnExcel6.Name = "btnExcel6";
            this.btnExcel6.Text = "Excel";
            this.btnExcel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcel6.UseVisualStyleBackColor = true;
            // tabControl1
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Tag = "0";
            // tabPage1
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Tax Report [Bill-wise]";
            // tabPage2
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Tax Report [Date-wise]";
            // tabPage3
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "GST Invoice Register";
            // tabPage4
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "HSN-wise";
            // tabPage5
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "Cess";
            // tabPage6
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "Comparative Study";
            // tabPage7
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Text = "Work Invoices";
            // tabPage8
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Text = "Rate Summary";
            // tabMain
            this.tabMain.Name = "tabMain";
            this.tabMain.Tag = "1";
            // tabMain2
            this.tabMain2.Name = "tabMain2";
            this.tabMain2.Tag = "0;0;0";
            // tabMain3
            this.tabMain3.Name = "tabMain3";
            // tabMain4
            this.tabMain4.Name = "tabMain4";
            // tabMain5
            this.tabMain5.Name = "tabMain5";
            // tabMain8
            this.tabMain8.Name = "tabMain8";
            // tabMain77
            this.tabMain77.Name = "tabMain77";
            this.tabMain77.Tag = "0";
            // tabBottom
            this.tabBottom.Name = "tabBottom";
            // tabBottom2
            this.tabBottom2.Name = "tabBottom2";
            // tabBottom3
            this.tabBottom3.Name = "tabBottom3";
            // tabBottom4
            this.tabBottom4.Name = "tabBottom4";
            // tabBottom5
            this.tabBottom5.Name = "tabBottom5";
            // tabBottom6
            this.tabBottom6.Name = "tabBottom6";
            // tabBottom7
            this.tabBottom7.Name = "tabBottom7";
            // dtpFrom
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.CustomFormat = "dd/MM/yyyy";
            this.dtpFrom.Tag = "0";
            // dtpTo
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.CustomFormat = "dd/MM/yyyy";
            // dtpFrom2
            this.dtpFrom2.Name = "dtpFrom2";
            this.dtpFrom2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpFrom2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom2.CustomFormat = "dd/MM/yyyy";
            // dtpTo2
            this.dtpTo2.Name = "dtpTo2";
            this.dtpTo2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpTo2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo2.CustomFormat = "dd/MM/yyyy";
            // dtpFrom3
            this.dtpFrom3.Name = "dtpFrom3";
            this.dtpFrom3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpFrom3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom3.CustomFormat = "dd/MM/yyyy";
            // dtpTo3
            this.dtpTo3.Name = "dtpTo3";
            this.dtpTo3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpTo3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo3.CustomFormat = "dd/MM/yyyy";
            // dtpFrom4
            this.dtpFrom4.Name = "dtpFrom4";
            this.dtpFrom4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpFrom4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom4.CustomFormat = "dd/MM/yyyy";
            // dtpTo4
            this.dtpTo4.Name = "dtpTo4";
            this.dtpTo4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpTo4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo4.CustomFormat = "dd/MM/yyyy";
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
            // chkGoods
            this.chkGoods.Name = "chkGoods";
            this.chkGoods.Text = "Goods";
            this.chkGoods.AutoSize = true;
            this.chkGoods.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkGoods.Checked = true;
            // chkService
            this.chkService.Name = "chkService";
            this.chkService.Text = "Services";
            this.chkService.AutoSize = true;
            this.chkService.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkService.Checked = true;
            // chkRsale
            this.chkRsale.Name = "chkRsale";
            this.chkRsale.Text = "Retail";
            this.chkRsale.AutoSize = true;
            this.chkRsale.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkWsale
            this.chkWsale.Name = "chkWsale";
            this.chkWsale.Text = "Wholesale";
            this.chkWsale.AutoSize = true;
            this.chkWsale.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkShowParticulars
            this.chkShowParticulars.Name = "chkShowParticulars";
            this.chkShowParticulars.Text = "Show Particulars";
            this.chkShowParticulars.AutoSize = true;
            this.chkShowParticulars.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkGoods2
            this.chkGoods2.Name = "chkGoods2";
            this.chkGoods2.Text = "Goods";
            this.chkGoods2.AutoSize = true;
            this.chkGoods2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkGoods2.Checked = true;
            // chkService2
            this.chkService2.Name = "chkService2";
            this.chkService2.Text = "Services";
            this.chkService2.AutoSize = true;
            this.chkService2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkService2.Checked = true;
            // chkRsale2
            this.chkRsale2.Name = "chkRsale2";
            this.chkRsale2.Text = "Retail";
            this.chkRsale2.AutoSize = true;
            this.chkRsale2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkWsale2
            this.chkWsale2.Name = "chkWsale2";
            this.chkWsale2.Text = "Wholesale";
            this.chkWsale2.AutoSize = true;
            this.chkWsale2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkGoods3
            this.chkGoods3.Name = "chkGoods3";
            this.chkGoods3.Text = "Goods";
            this.chkGoods3.AutoSize = true;
            this.chkGoods3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkGoods3.Checked = true;
            // chkService3
            this.chkService3.Name = "chkService3";
            this.chkService3.Text = "Services";
            this.chkService3.AutoSize = true;
            this.chkService3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkService3.Checked = true;
            // chkRsale3
            this.chkRsale3.Name = "chkRsale3";
            this.chkRsale3.Text = "Retail";
            this.chkRsale3.AutoSize = true;
            this.chkRsale3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkWsale3
            this.chkWsale3.Name = "chkWsale3";
            this.chkWsale3.Text = "Wholesale";
            this.chkWsale3.AutoSize = true;
            this.chkWsale3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkRounded3
            this.chkRounded3.Name = "chkRounded3";
            this.chkRounded3.Text = "Rounded";
            this.chkRounded3.AutoSize = true;
            this.chkRounded3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkGoods4
            this.chkGoods4.Name = "chkGoods4";
            this.chkGoods4.Text = "Goods";
            this.chkGoods4.AutoSize = true;
            this.chkGoods4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkGoods4.Checked = true;
            // chkService4
            this.chkService4.Name = "chkService4";
            this.chkService4.Text = "Services";
            this.chkService4.AutoSize = true;
            this.chkService4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkService4.Checked = true;
            // chkRsale4
            this.chkRsale4.Name = "chkRsale4";
            this.chkRsale4.Text = "Retail";
            this.chkRsale4.AutoSize = true;
            this.chkRsale4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkWsale4
            this.chkWsale4.Name = "chkWsale4";
            this.chkWsale4.Text = "Wholesale";
            this.chkWsale4.AutoSize = true;
            this.chkWsale4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkQtyKgBag4
            this.chkQtyKgBag4.Name = "chkQtyKgBag4";
            this.chkQtyKgBag4.Text = "Qty Kg/Bag";
            this.chkQtyKgBag4.AutoSize = true;
            this.chkQtyKgBag4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkShowCategory4
            this.chkShowCategory4.Name = "chkShowCategory4";
            this.chkShowCategory4.Text = "Show Category";
            this.chkShowCategory4.AutoSize = true;
            this.chkShowCategory4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkShowUnit4
            this.chkShowUnit4.Name = "chkShowUnit4";
            this.chkShowUnit4.Text = "Show Unit";
            this.chkShowUnit4.AutoSize = true;
            this.chkShowUnit4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkGoods5
            this.chkGoods5.Name = "chkGoods5";
            this.chkGoods5.Text = "Goods";
            this.chkGoods5.AutoSize = true;
            this.chkGoods5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkGoods5.Checked = true;
            // chkService5
            this.chkService5.Name = "chkService5";
            this.chkService5.Text = "Services";
            this.chkService5.AutoSize = true;
            this.chkService5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkService5.Checked = true;
            // chkRsale5
            this.chkRsale5.Name = "chkRsale5";
            this.chkRsale5.Text = "Retail";
            this.chkRsale5.AutoSize = true;
            this.chkRsale5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkWsale5
            this.chkWsale5.Name = "chkWsale5";
            this.chkWsale5.Text = "Wholesale";
            this.chkWsale5.AutoSize = true;
            this.chkWsale5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkGoods7
            this.chkGoods7.Name = "chkGoods7";
            this.chkGoods7.Text = "Goods";
            this.chkGoods7.AutoSize = true;
            this.chkGoods7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkGoods7.Checked = true;
            // chkService7
            this.chkService7.Name = "chkService7";
            this.chkService7.Text = "Services";
            this.chkService7.AutoSize = true;
            this.chkService7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkService7.Checked = true;
            // cmbInterState
            this.cmbInterState.Name = "cmbInterState";
            this.cmbInterState.Dock = System.Windows.Forms.DockStyle.Fill;
            // cm
            this.cm.Name = "cm";
            this.cm.Dock = System.Windows.Forms.DockStyle.Fill;
            // cmbInterState3
            this.cmbInterState3.Name = "cmbInterState3";
            this.cmbInterState3.Dock = System.Windows.Forms.DockStyle.Fill;
            // cmbInterState4
            this.cmbInterState4.Name = "cmbInterState4";
            this.cmbInterState4.Dock = System.Windows.Forms.DockStyle.Fill;
            // cmbRate7
            this.cmbRate7.Name = "cmbRate7";
            this.cmbRate7.Dock = System.Windows.Forms.DockStyle.Fill;
            // txtCaption
            this.txtCaption.Name = "txtCaption";
            this.txtCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCaption.Tag = "VAT";
            // txtEmail
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            // txtCaption2
            this.txtCaption2.Name = "txtCaption2";
            this.txtCaption2.Dock = System.Windows.Forms.DockStyle.Fill;
            // txtEmail2
            this.txtEmail2.Name = "txtEmail2";
            this.txtEmail2.Dock = System.Windows.Forms.DockStyle.Fill;
            // txtCaption3
            this.txtCaption3.Name = "txtCaption3";
            this.txtCaption3.Dock = System.Windows.Forms.DockStyle.Fill;
            // txtEmail3
            this.txtEmail3.Name = "txtEmail3";
            this.txtEmail3.Dock = System.Windows.Forms.DockStyle.Fill;
            // txtEmail4
            this.txtEmail4.Name = "txtEmail4";
            this.txtEmail4.Dock = System.Windows.Forms.DockStyle.Fill;
            // txtGstRate5
            this.txtGstRate5.Name = "txtGstRate5";
            this.txtGstRate5.Dock = System.Windows.Forms.DockStyle.Fill;
            // txtEmail5
            this.txtEmail5.Name = "txtEmail5";
            this.txtEmail5.Dock = System.Windows.Forms.DockStyle.Fill;
            // txtEmail6
            this.txtEmail6.Name = "txtEmail6";
            this.txtEmail6.Dock = System.Windows.Forms.DockStyle.Fill;
            // txtCaption7
            this.txtCaption7.Name = "txtCaption7";
            this.txtCaption7.Dock = System.Windows.Forms.DockStyle.Fill;
            // lblFile
            this.lblFile.Name = "lblFile";
            this.lblFile.Text = "";
            this.lblFile.AutoSize = true;
            this.lblFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblFile2
            this.lblFile2.Name = "lblFile2";
            this.lblFile2.Text = "";
            this.lblFile2.AutoSize = true;
            this.lblFile2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblFile3
            this.lblFile3.Name = "lblFile3";
            this.lblFile3.Text = "";
            this.lblFile3.AutoSize = true;
            this.lblFile3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblFile6
            this.lblFile6.Name = "lblFile6";
            this.lblFile6.Text = "";
            this.lblFile6.AutoSize = true;
            this.lblFile6.Anchor = System.Windows.Forms.AnchorStyles.Left;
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
            // lblFrom2
            this.lblFrom2.Name = "lblFrom2";
            this.lblFrom2.Text = "From";
            this.lblFrom2.AutoSize = true;
            this.lblFrom2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblTo2
            this.lblTo2.Name = "lblTo2";
            this.lblTo2.Text = "To";
            this.lblTo2.AutoSize = true;
            this.lblTo2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblFrom3
            this.lblFrom3.Name = "lblFrom3";
            this.lblFrom3.Text = "From";
            this.lblFrom3.AutoSize = true;
            this.lblFrom3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblTo3
            this.lblTo3.Name = "lblTo3";
            this.lblTo3.Text = "To";
            this.lblTo3.AutoSize = true;
            this.lblTo3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblFrom4
            this.lblFrom4.Name = "lblFrom4";
            this.lblFrom4.Text = "From";
            this.lblFrom4.AutoSize = true;
            this.lblFrom4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblTo4
            this.lblTo4.Name = "lblTo4";
            this.lblTo4.Text = "To";
            this.lblTo4.AutoSize = true;
            this.lblTo4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblFrom5
            this.lblFrom5.Name = "lblFrom5";
            this.lblFrom5.Text = "From";
            this.lblFrom5.AutoSize = true;
            this.lblFrom5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblTo5
            this.lblTo5.Name = "lblTo5";
            this.lblTo5.Text = "To";
            this.lblTo5.AutoSize = true;
            this.lblTo5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblFrom6
            this.lblFrom6.Name = "lblFrom6";
            this.lblFrom6.Text = "From";
            this.lblFrom6.AutoSize = true;
            this.lblFrom6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblTo6
            this.lblTo6.Name = "lblTo6";
            this.lblTo6.Text = "To";
            this.lblTo6.AutoSize = true;
            this.lblTo6.Anchor = System.Windows.Forms.AnchorStyles.Left;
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
            // lblGstRate5
            this.lblGstRate5.Name = "lblGstRate5";
            this.lblGstRate5.Text = "GST Rate";
            this.lblGstRate5.AutoSize = true;
            this.lblGstRate5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblRate7
            this.lblRate7.Name = "lblRate7";
            this.lblRate7.Text = "Rate";
            this.lblRate7.AutoSize = true;
            this.lblRate7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // btnSalesSearch
            this.btnSalesSearch.Name = "btnSalesSearch";
            this.btnSalesSearch.Text = "Search";
            this.btnSalesSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSalesSearch.UseVisualStyleBackColor = true;
            // btnPurchaseSearch
            this.btnPurchaseSearch.Name = "btnPurchaseSearch";
            this.btnPurchaseSearch.Text = "Search";
            this.btnPurchaseSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPurchaseSearch.UseVisualStyleBackColor = true;
            this.btnPurchaseSearch.Tag = "0";
            // btnPdf
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Text = "PDF";
            this.btnPdf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPdf.UseVisualStyleBackColor = true;
            // btnExcel
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Text = "Excel";
            this.btnExcel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcel.UseVisualStyleBackColor = true;
            // btnExit
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "Close";
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExit.UseVisualStyleBackColor = true;
            // btnSalesSearch2
            this.btnSalesSearch2.Name = "btnSalesSearch2";
            this.btnSalesSearch2.Text = "Search";
            this.btnSalesSearch2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSalesSearch2.UseVisualStyleBackColor = true;
            // btnPurchaseSearch2
            this.btnPurchaseSearch2.Name = "btnPurchaseSearch2";
            this.btnPurchaseSearch2.Text = "Search";
            this.btnPurchaseSearch2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPurchaseSearch2.UseVisualStyleBackColor = true;
            // btnPdf2
            this.btnPdf2.Name = "btnPdf2";
            this.btnPdf2.Text = "PDF";
            this.btnPdf2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPdf2.UseVisualStyleBackColor = true;
            // btnExcel2
            this.btnExcel2.Name = "btnExcel2";
            this.btnExcel2.Text = "Excel";
            this.btnExcel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcel2.UseVisualStyleBackColor = true;
            // btnSendMail2
            this.btnSendMail2.Name = "btnSendMail2";
            this.btnSendMail2.Text = "Send Mail";
            this.btnSendMail2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSendMail2.UseVisualStyleBackColor = true;
            // btnSalesSearch3
            this.btnSalesSearch3.Name = "btnSalesSearch3";
            this.btnSalesSearch3.Text = "Search";
            this.btnSalesSearch3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSalesSearch3.UseVisualStyleBackColor = true;
            // btnPurchaseSearch3
            this.btnPurchaseSearch3.Name = "btnPurchaseSearch3";
            this.btnPurchaseSearch3.Text = "Search";
            this.btnPurchaseSearch3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPurchaseSearch3.UseVisualStyleBackColor = true;
            // btnPdf3
            this.btnPdf3.Name = "btnPdf3";
            this.btnPdf3.Text = "PDF";
            this.btnPdf3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPdf3.UseVisualStyleBackColor = true;
            // btnExcel3
            this.btnExcel3.Name = "btnExcel3";
            this.btnExcel3.Text = "Excel";
            this.btnExcel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcel3.UseVisualStyleBackColor = true;
            // btnSendMail3
            this.btnSendMail3.Name = "btnSendMail3";
            this.btnSendMail3.Text = "Send Mail";
            this.btnSendMail3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSendMail3.UseVisualStyleBackColor = true;
            // btnSalesSearch4
            this.btnSalesSearch4.Name = "btnSalesSearch4";
            this.btnSalesSearch4.Text = "Search";
            this.btnSalesSearch4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSalesSearch4.UseVisualStyleBackColor = true;
            // btnPurchaseSearch4
            this.btnPurchaseSearch4.Name = "btnPurchaseSearch4";
            this.btnPurchaseSearch4.Text = "Search";
            this.btnPurchaseSearch4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPurchaseSearch4.UseVisualStyleBackColor = true;
            // btnExcel4
            this.btnExcel4.Name = "btnExcel4";
            this.btnExcel4.Text = "Excel";
            this.btnExcel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcel4.UseVisualStyleBackColor = true;
            // btnSendMail4
            this.btnSendMail4.Name = "btnSendMail4";
            this.btnSendMail4.Text = "Send Mail";
            this.btnSendMail4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSendMail4.UseVisualStyleBackColor = true;
            // button10
            this.button10.Name = "button10";
            this.button10.Text = "Help";
            this.button10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button10.UseVisualStyleBackColor = true;
            // btnSalesSearch5
            this.btnSalesSearch5.Name = "btnSalesSearch5";
            this.btnSalesSearch5.Text = "Search";
            this.btnSalesSearch5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSalesSearch5.UseVisualStyleBackColor = true;
            // btnExcel5
            this.btnExcel5.Name = "btnExcel5";
            this.btnExcel5.Text = "Excel";
            this.btnExcel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcel5.UseVisualStyleBackColor = true;
            // btnSendMail5
            this.btnSendMail5.Name = "btnSendMail5";
            this.btnSendMail5.Text = "Send Mail";
            this.btnSendMail5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSendMail5.UseVisualStyleBackColor = true;
            // btnSearch6
            this.btnSearch6.Name = "btnSearch6";
            this.btnSearch6.Text = "Search";
            this.btnSearch6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch6.UseVisualStyleBackColor = true;
            // btnSendMail6
            this.btnSendMail6.Name = "btnSendMail6";
            this.btnSendMail6.Text = "Send Mail";
            this.btnSendMail6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSendMail6.UseVisualStyleBackColor = true;
            // btnSaleSearch7
            this.btnSaleSearch7.Name = "btnSaleSearch7";
            this.btnSaleSearch7.Text = "Search";
            this.btnSaleSearch7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSaleSearch7.UseVisualStyleBackColor = true;
            // btnPdf7
            this.btnPdf7.Name = "btnPdf7";
            this.btnPdf7.Text = "PDF";
            this.btnPdf7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPdf7.UseVisualStyleBackColor = true;
            // btnExcel7
            this.btnExcel7.Name = "btnExcel7";
            this.btnExcel7.Text = "Excel";
            this.btnExcel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcel7.UseVisualStyleBackColor = true;
            // btnCompare7
            this.btnCompare7.Name = "btnCompare7";
            this.btnCompare7.Text = "Compare";
            this.btnCompare7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCompare7.UseVisualStyleBackColor = true;
            this.btnCompare7.Tag = "0";
            // g1
            this.g1.Name = "g1";
            this.g1.Dock = System.Windows.Forms.DockStyle.Fill;
            // g2
            this.g2.Name = "g2";
            this.g2.Dock = System.Windows.Forms.DockStyle.Fill;
            // g3
            this.g3.Name = "g3";
            this.g3.Dock = System.Windows.Forms.DockStyle.Fill;
            // g7
            this.g7.Name = "g7";
            this.g7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timer1.Tag = "25";
            this.bgWorker3.WorkerReportsProgress = true;
            this.bgWorker4.WorkerReportsProgress = true;
            this.bgWorker3XL.WorkerReportsProgress = true;
            this.bgWorker4XL.WorkerReportsProgress = true;
            // btnPdf4
            this.btnPdf4.Name = "btnPdf4";
            this.btnPdf4.Text = "PDF";
            this.btnPdf4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPdf4.UseVisualStyleBackColor = true;
            // btnPdf5
            this.btnPdf5.Name = "btnPdf5";
            this.btnPdf5.Text = "PDF";
            this.btnPdf5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPdf5.UseVisualStyleBackColor = true;
            // tabBottom8
            this.tabBottom8.Name = "tabBottom8";
            // tabMain
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.ColumnCount = 1;
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain.RowCount = 2;
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain.Controls.Add(this.tabBottom, 0, 0);
            this.tabMain.Controls.Add(this.g1, 0, 1);
            // tabBottom
            this.tabBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBottom.ColumnCount = 8;
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom.RowCount = 3;
            this.tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBottom.AutoSize = true;
            this.tabBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabBottom.Controls.Add(this.btnSalesSearch, 0, 0);
            this.tabBottom.Controls.Add(this.lblFrom, 1, 0);
            this.tabBottom.Controls.Add(this.dtpFrom, 2, 0);
            this.tabBottom.Controls.Add(this.lblTo, 3, 0);
            this.tabBottom.Controls.Add(this.dtpTo, 4, 0);
            this.tabBottom.Controls.Add(this.chkGoods, 5, 0);
            this.tabBottom.Controls.Add(this.chkService, 6, 0);
            this.tabBottom.Controls.Add(this.chkRsale, 7, 0);
            this.tabBottom.Controls.Add(this.chkWsale, 0, 1);
            this.tabBottom.Controls.Add(this.chkShowParticulars, 1, 1);
            this.tabBottom.Controls.Add(this.cmbInterState, 2, 1);
            this.tabBottom.Controls.Add(this.cm, 3, 1);
            this.tabBottom.Controls.Add(this.txtCaption, 4, 1);
            this.tabBottom.Controls.Add(this.txtEmail, 5, 1);
            this.tabBottom.Controls.Add(this.btnPdf, 6, 1);
            this.tabBottom.Controls.Add(this.btnExcel, 7, 1);
            this.tabBottom.Controls.Add(this.btnSendMail, 0, 2);
            this.tabBottom.Controls.Add(this.lblFile, 1, 2);
            this.tabBottom.Controls.Add(this.btnExit, 2, 2);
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
            this.tabMain2.Controls.Add(this.tabBottom2, 0, 0);
            this.tabMain2.Controls.Add(this.g2, 0, 1);
            // tabBottom2
            this.tabBottom2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBottom2.ColumnCount = 8;
            this.tabBottom2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom2.RowCount = 2;
            this.tabBottom2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBottom2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBottom2.AutoSize = true;
            this.tabBottom2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabBottom2.Controls.Add(this.btnSalesSearch2, 0, 0);
            this.tabBottom2.Controls.Add(this.lblFrom2, 1, 0);
            this.tabBottom2.Controls.Add(this.dtpFrom2, 2, 0);
            this.tabBottom2.Controls.Add(this.lblTo2, 3, 0);
            this.tabBottom2.Controls.Add(this.dtpTo2, 4, 0);
            this.tabBottom2.Controls.Add(this.chkGoods2, 5, 0);
            this.tabBottom2.Controls.Add(this.chkService2, 6, 0);
            this.tabBottom2.Controls.Add(this.chkRsale2, 7, 0);
            this.tabBottom2.Controls.Add(this.chkWsale2, 0, 1);
            this.tabBottom2.Controls.Add(this.txtCaption2, 1, 1);
            this.tabBottom2.Controls.Add(this.txtEmail2, 2, 1);
            this.tabBottom2.Controls.Add(this.btnPdf2, 3, 1);
            this.tabBottom2.Controls.Add(this.btnExcel2, 4, 1);
            this.tabBottom2.Controls.Add(this.btnSendMail2, 5, 1);
            this.tabBottom2.Controls.Add(this.lblFile2, 6, 1);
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
            this.tabMain3.Controls.Add(this.tabBottom3, 0, 0);
            this.tabMain3.Controls.Add(this.g3, 0, 1);
            // tabBottom3
            this.tabBottom3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBottom3.ColumnCount = 8;
            this.tabBottom3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom3.RowCount = 3;
            this.tabBottom3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBottom3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBottom3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBottom3.AutoSize = true;
            this.tabBottom3.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabBottom3.Controls.Add(this.btnSalesSearch3, 0, 0);
            this.tabBottom3.Controls.Add(this.lblFrom3, 1, 0);
            this.tabBottom3.Controls.Add(this.dtpFrom3, 2, 0);
            this.tabBottom3.Controls.Add(this.lblTo3, 3, 0);
            this.tabBottom3.Controls.Add(this.dtpTo3, 4, 0);
            this.tabBottom3.Controls.Add(this.chkGoods3, 5, 0);
            this.tabBottom3.Controls.Add(this.chkService3, 6, 0);
            this.tabBottom3.Controls.Add(this.chkRsale3, 7, 0);
            this.tabBottom3.Controls.Add(this.chkWsale3, 0, 1);
            this.tabBottom3.Controls.Add(this.chkRounded3, 1, 1);
            this.tabBottom3.Controls.Add(this.cmbInterState3, 2, 1);
            this.tabBottom3.Controls.Add(this.txtCaption3, 3, 1);
            this.tabBottom3.Controls.Add(this.txtEmail3, 4, 1);
            this.tabBottom3.Controls.Add(this.btnPdf3, 5, 1);
            this.tabBottom3.Controls.Add(this.btnExcel3, 6, 1);
            this.tabBottom3.Controls.Add(this.btnSendMail3, 7, 1);
            this.tabBottom3.Controls.Add(this.lblFile3, 0, 2);
            // tabPage3
            this.tabPage3.Controls.Add(this.tabMain3);
            this.tabPage3.UseVisualStyleBackColor = true;
            // tabMain4
            this.tabMain4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain4.ColumnCount = 1;
            this.tabMain4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain4.RowCount = 2;
            this.tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain4.Controls.Add(this.tabBottom4, 0, 0);
            this.tabMain4.Controls.Add(this.g4, 0, 1);
            // tabBottom4
            this.tabBottom4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBottom4.ColumnCount = 8;
            this.tabBottom4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom4.RowCount = 3;
            this.tabBottom4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBottom4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBottom4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBottom4.AutoSize = true;
            this.tabBottom4.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabBottom4.Controls.Add(this.btnSalesSearch4, 0, 0);
            this.tabBottom4.Controls.Add(this.lblFrom4, 1, 0);
            this.tabBottom4.Controls.Add(this.dtpFrom4, 2, 0);
            this.tabBottom4.Controls.Add(this.lblTo4, 3, 0);
            this.tabBottom4.Controls.Add(this.dtpTo4, 4, 0);
            this.tabBottom4.Controls.Add(this.chkGoods4, 5, 0);
            this.tabBottom4.Controls.Add(this.chkService4, 6, 0);
            this.tabBottom4.Controls.Add(this.chkRsale4, 7, 0);
            this.tabBottom4.Controls.Add(this.chkWsale4, 0, 1);
            this.tabBottom4.Controls.Add(this.chkGroupbByHsn4, 1, 1);
            this.tabBottom4.Controls.Add(this.chkOrderbyDate4, 2, 1);
            this.tabBottom4.Controls.Add(this.chkQtyKgBag4, 3, 1);
            this.tabBottom4.Controls.Add(this.chkShowCategory4, 4, 1);
            this.tabBottom4.Controls.Add(this.chkShowUnit4, 5, 1);
            this.tabBottom4.Controls.Add(this.cmbInterState4, 6, 1);
            this.tabBottom4.Controls.Add(this.txtCaption4, 7, 1);
            this.tabBottom4.Controls.Add(this.txtEmail4, 0, 2);
            this.tabBottom4.Controls.Add(this.btnPdf4, 1, 2);
            this.tabBottom4.Controls.Add(this.btnExcel4, 2, 2);
            this.tabBottom4.Controls.Add(this.btnSendMail4, 3, 2);
            this.tabBottom4.Controls.Add(this.lblFile4, 4, 2);
            this.tabBottom4.Controls.Add(this.button10, 5, 2);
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
            this.tabMain5.Controls.Add(this.tabBottom5, 0, 0);
            this.tabMain5.Controls.Add(this.g5, 0, 1);
            // tabBottom5
            this.tabBottom5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBottom5.ColumnCount = 8;
            this.tabBottom5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom5.RowCount = 3;
            this.tabBottom5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBottom5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBottom5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBottom5.AutoSize = true;
            this.tabBottom5.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabBottom5.Controls.Add(this.btnSalesSearch5, 0, 0);
            this.tabBottom5.Controls.Add(this.lblFrom5, 1, 0);
            this.tabBottom5.Controls.Add(this.dtpFrom5, 2, 0);
            this.tabBottom5.Controls.Add(this.lblTo5, 3, 0);
            this.tabBottom5.Controls.Add(this.dtpTo5, 4, 0);
            this.tabBottom5.Controls.Add(this.chkGoods5, 5, 0);
            this.tabBottom5.Controls.Add(this.chkService5, 6, 0);
            this.tabBottom5.Controls.Add(this.chkRsale5, 7, 0);
            this.tabBottom5.Controls.Add(this.chkWsale5, 0, 1);
            this.tabBottom5.Controls.Add(this.lblGstRate5, 1, 1);
            this.tabBottom5.Controls.Add(this.txtGstRate5, 2, 1);
            this.tabBottom5.Controls.Add(this.txtCaption5, 3, 1);
            this.tabBottom5.Controls.Add(this.txtEmail5, 4, 1);
            this.tabBottom5.Controls.Add(this.btnPdf5, 5, 1);
            this.tabBottom5.Controls.Add(this.btnExcel5, 6, 1);
            this.tabBottom5.Controls.Add(this.btnSendMail5, 7, 1);
            this.tabBottom5.Controls.Add(this.lblFile5, 0, 2);
            // tabPage5
            this.tabPage5.Controls.Add(this.tabMain5);
            this.tabPage5.UseVisualStyleBackColor = true;
            // tabMain8
            this.tabMain8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain8.ColumnCount = 1;
            this.tabMain8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain8.RowCount = 1;
            this.tabMain8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain8.Controls.Add(this.tabBottom7, 0, 0);
            // tabBottom7
            this.tabBottom7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBottom7.ColumnCount = 8;
            this.tabBottom7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom7.RowCount = 1;
            this.tabBottom7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBottom7.AutoSize = true;
            this.tabBottom7.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabBottom7.Controls.Add(this.lblRate7, 0, 0);
            this.tabBottom7.Controls.Add(this.cmbRate7, 1, 0);
            this.tabBottom7.Controls.Add(this.btnCompare7, 2, 0);
            // tabPage6
            this.tabPage6.Controls.Add(this.tabMain8);
            this.tabPage6.UseVisualStyleBackColor = true;
            // tabMain6
            this.tabMain6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain6.ColumnCount = 1;
            this.tabMain6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain6.RowCount = 2;
            this.tabMain6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain6.Controls.Add(this.tabBottom6, 0, 0);
            this.tabMain6.Controls.Add(this.g6, 0, 1);
            // tabBottom6
            this.tabBottom6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBottom6.ColumnCount = 8;
            this.tabBottom6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom6.RowCount = 2;
            this.tabBottom6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBottom6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBottom6.AutoSize = true;
            this.tabBottom6.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabBottom6.Controls.Add(this.btnSearch6, 0, 0);
            this.tabBottom6.Controls.Add(this.lblFrom6, 1, 0);
            this.tabBottom6.Controls.Add(this.dtpFrom6, 2, 0);
            this.tabBottom6.Controls.Add(this.lblTo6, 3, 0);
            this.tabBottom6.Controls.Add(this.dtpTo6, 4, 0);
            this.tabBottom6.Controls.Add(this.txtCaption6, 5, 0);
            this.tabBottom6.Controls.Add(this.txtEmail6, 6, 0);
            this.tabBottom6.Controls.Add(this.btnPdf6, 7, 0);
            this.tabBottom6.Controls.Add(this.btnExcel6, 0, 1);
            this.tabBottom6.Controls.Add(this.btnSendMail6, 1, 1);
            this.tabBottom6.Controls.Add(this.lblFile6, 2, 1);
            // tabPage7
            this.tabPage7.Controls.Add(this.tabMain6);
            this.tabPage7.UseVisualStyleBackColor = true;
            // tabMain77
            this.tabMain77.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain77.ColumnCount = 1;
            this.tabMain77.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain77.RowCount = 2;
            this.tabMain77.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain77.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            this.tabMain77.Controls.Add(this.tabBottom8, 0, 0);
            this.tabMain77.Controls.Add(this.g7, 0, 1);
            // tabBottom8
            this.tabBottom8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBottom8.ColumnCount = 8;
            this.tabBottom8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tabBottom8.RowCount = 2;
            this.tabBottom8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBottom8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabBottom8.AutoSize = true;
            this.tabBottom8.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabBottom8.Controls.Add(this.btnSaleSearch7, 0, 0);
            this.tabBottom8.Controls.Add(this.lblFrom7, 1, 0);
            this.tabBottom8.Controls.Add(this.dtpFrom7, 2, 0);
            this.tabBottom8.Controls.Add(this.lblTo7, 3, 0);
            this.tabBottom8.Controls.Add(this.dtpTo7, 4, 0);
            this.tabBottom8.Controls.Add(this.chkGoods7, 5, 0);
            this.tabBottom8.Controls.Add(this.chkService7, 6, 0);
            this.tabBottom8.Controls.Add(this.txtCaption7, 7, 0);
            this.tabBottom8.Controls.Add(this.btnPdf7, 0, 1);
            this.tabBottom8.Controls.Add(this.btnExcel7, 1, 1);
            // tabPage8
            this.tabPage8.Controls.Add(this.tabMain77);
            this.tabPage8.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.SelectedIndex = 0;
            this.Controls.Add(this.tabControl1);
            this.btnPdf4.Click += new System.EventHandler(this.btnPdf4_Click);
            this.btnPdf5.Click += new System.EventHandler(this.btnPdf5_Click);
            this.chkGroupbByHsn4.Click += new System.EventHandler(this.chkGroupByHsn_Click);
            this.button10.Click += new System.EventHandler(this.button10_Click);
            this.btnSearch6.Click += new System.EventHandler(this.btnSearch6_Click);
            this.btnPdf6.Click += new System.EventHandler(this.btnPdf6_Click);
            this.btnExcel6.Click += new System.EventHandler(this.btnExcel6_Click);
            this.cmbRate7.SelectedIndexChanged += new System.EventHandler(this.cmbRate7_SelectedIndexChanged);
            this.bgWorker3.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            this.bgWorker3.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker_ProgressChanged);
            this.bgWorker3.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.bgWorker4.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker4_DoWork);
            this.bgWorker4.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker4_RunWorkerCompleted);
            this.dtpFrom.ValueChanged += new System.EventHandler(this.dtpFrom_ValueChanged);
            this.dtpTo.ValueChanged += new System.EventHandler(this.dtpTo_ValueChanged);
            this.btnSaleSearch7.Click += new System.EventHandler(this.btnSaleSearch7_Click);
            this.btnExcel7.Click += new System.EventHandler(this.btnExcel7_Click);
            this.btnPdf7.Click += new System.EventHandler(this.btnPdf6_Click);
            this.bgWorker3XL.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker3XL_ProgressChanged);
            this.timer3XL.Tick += new System.EventHandler(this.timer3XL_Tick);
            this.bgWorker4XL.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker4XL_ProgressChanged);
            this.timer4XL.Tick += new System.EventHandler(this.timer4XL_Tick);
            this.Load += new System.EventHandler(this.VatSalesReport_Load);
            this.btnSalesSearch.Click += new System.EventHandler(this.btnSalesSearch_Click);
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.btnPurchaseSearch.Click += new System.EventHandler(this.btnPurchaseSearch_Click);
            this.btnPdf.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnSendMail.Click += new System.EventHandler(this.btnSendMail_Click);
            this.btnSendMail2.Click += new System.EventHandler(this.btnSendMail_Click);
            this.btnSendMail3.Click += new System.EventHandler(this.btnSendMail_Click);
            this.btnSendMail4.Click += new System.EventHandler(this.btnSendMail_Click);
            this.btnSendMail5.Click += new System.EventHandler(this.btnSendMail_Click);
            this.btnSendMail6.Click += new System.EventHandler(this.btnSendMail_Click);
            this.btnExcel.Click += new System.EventHandler(this.btnExporttoExcel_Click);
            this.btnSalesSearch2.Click += new System.EventHandler(this.btnSalesSearch2_Click);
            this.btnExcel2.Click += new System.EventHandler(this.btnExporttoExcel2_Click);
            this.btnPdf2.Click += new System.EventHandler(this.btnPrintPdf2_Click);
            this.txtEmail.Leave += new System.EventHandler(this.txtEmail_Leave);
            this.btnSalesSearch3.Click += new System.EventHandler(this.btnSalesSearch3_Click);
            this.btnExcel3.Click += new System.EventHandler(this.btnToExcel3_Click);
            this.btnSalesSearch4.Click += new System.EventHandler(this.btnSalesSearch4_Click);
            this.btnExcel4.Click += new System.EventHandler(this.btnToExcel4_Click);
            this.btnSalesSearch5.Click += new System.EventHandler(this.btnSalesSearch5_Click);
            this.txtGstRate5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGstRate5_KeyPress);
            this.txtGstRate5.Enter += new System.EventHandler(this.txtGstRate5_Enter);
            this.txtGstRate5.Leave += new System.EventHandler(this.txtGstRate5_Leave);
            this.btnExcel5.Click += new System.EventHandler(this.btnExcel5_Click);
            this.btnPurchaseSearch3.Click += new System.EventHandler(this.btnPurchaseSearch3_Click);
            this.btnPurchaseSearch4.Click += new System.EventHandler(this.btnPurchaseSearch4_Click);
            this.btnPurchaseSearch2.Click += new System.EventHandler(this.btnPurchaseSearch2_Click);
            this.btnPdf3.Click += new System.EventHandler(this.btnPdf9_Click);
            // VatSalesReport
            this.ClientSize = new System.Drawing.Size(1200, 650);
            this.Name = "VatSalesReport";
            this.Text = "Tax Report";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TableLayoutPanel tabMain;
        private System.Windows.Forms.TableLayoutPanel tabMain2;
        private System.Windows.Forms.TableLayoutPanel tabMain3;
        private System.Windows.Forms.TableLayoutPanel tabMain4;
        private System.Windows.Forms.TableLayoutPanel tabMain5;
        private System.Windows.Forms.TableLayoutPanel tabMain8;
        private System.Windows.Forms.TableLayoutPanel tabMain77;
        private System.Windows.Forms.TableLayoutPanel tabBottom;
        private System.Windows.Forms.TableLayoutPanel tabBottom2;
        private System.Windows.Forms.TableLayoutPanel tabBottom3;
        private System.Windows.Forms.TableLayoutPanel tabBottom4;
        private System.Windows.Forms.TableLayoutPanel tabBottom5;
        private System.Windows.Forms.TableLayoutPanel tabBottom6;
        private System.Windows.Forms.TableLayoutPanel tabBottom7;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.DateTimePicker dtpFrom2;
        private System.Windows.Forms.DateTimePicker dtpTo2;
        private System.Windows.Forms.DateTimePicker dtpFrom3;
        private System.Windows.Forms.DateTimePicker dtpTo3;
        private System.Windows.Forms.DateTimePicker dtpFrom4;
        private System.Windows.Forms.DateTimePicker dtpTo4;
        private System.Windows.Forms.DateTimePicker dtpFrom5;
        private System.Windows.Forms.DateTimePicker dtpTo5;
        private System.Windows.Forms.DateTimePicker dtpFrom7;
        private System.Windows.Forms.DateTimePicker dtpTo7;
        private System.Windows.Forms.CheckBox chkGoods;
        private System.Windows.Forms.CheckBox chkService;
        private System.Windows.Forms.CheckBox chkRsale;
        private System.Windows.Forms.CheckBox chkWsale;
        private System.Windows.Forms.CheckBox chkShowParticulars;
        private System.Windows.Forms.CheckBox chkGoods2;
        private System.Windows.Forms.CheckBox chkService2;
        private System.Windows.Forms.CheckBox chkRsale2;
        private System.Windows.Forms.CheckBox chkWsale2;
        private System.Windows.Forms.CheckBox chkGoods3;
        private System.Windows.Forms.CheckBox chkService3;
        private System.Windows.Forms.CheckBox chkRsale3;
        private System.Windows.Forms.CheckBox chkWsale3;
        private System.Windows.Forms.CheckBox chkRounded3;
        private System.Windows.Forms.CheckBox chkGoods4;
        private System.Windows.Forms.CheckBox chkService4;
        private System.Windows.Forms.CheckBox chkRsale4;
        private System.Windows.Forms.CheckBox chkWsale4;
        private System.Windows.Forms.CheckBox chkQtyKgBag4;
        private System.Windows.Forms.CheckBox chkShowCategory4;
        private System.Windows.Forms.CheckBox chkShowUnit4;
        private System.Windows.Forms.CheckBox chkGoods5;
        private System.Windows.Forms.CheckBox chkService5;
        private System.Windows.Forms.CheckBox chkRsale5;
        private System.Windows.Forms.CheckBox chkWsale5;
        private System.Windows.Forms.CheckBox chkGoods7;
        private System.Windows.Forms.CheckBox chkService7;
        private System.Windows.Forms.ComboBox cmbInterState;
        private System.Windows.Forms.ComboBox cm;
        private System.Windows.Forms.ComboBox cmbInterState3;
        private System.Windows.Forms.ComboBox cmbInterState4;
        private System.Windows.Forms.ComboBox cmbRate7;
        private System.Windows.Forms.TextBox txtCaption;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.TextBox txtCaption2;
        private System.Windows.Forms.TextBox txtEmail2;
        private System.Windows.Forms.TextBox txtCaption3;
        private System.Windows.Forms.TextBox txtEmail3;
        private System.Windows.Forms.TextBox txtEmail4;
        private System.Windows.Forms.TextBox txtGstRate5;
        private System.Windows.Forms.TextBox txtEmail5;
        private System.Windows.Forms.TextBox txtEmail6;
        private System.Windows.Forms.TextBox txtCaption7;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.Label lblFile2;
        private System.Windows.Forms.Label lblFile3;
        private System.Windows.Forms.Label lblFile6;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblFrom2;
        private System.Windows.Forms.Label lblTo2;
        private System.Windows.Forms.Label lblFrom3;
        private System.Windows.Forms.Label lblTo3;
        private System.Windows.Forms.Label lblFrom4;
        private System.Windows.Forms.Label lblTo4;
        private System.Windows.Forms.Label lblFrom5;
        private System.Windows.Forms.Label lblTo5;
        private System.Windows.Forms.Label lblFrom6;
        private System.Windows.Forms.Label lblTo6;
        private System.Windows.Forms.Label lblFrom7;
        private System.Windows.Forms.Label lblTo7;
        private System.Windows.Forms.Label lblGstRate5;
        private System.Windows.Forms.Label lblRate7;
        private System.Windows.Forms.Button btnSalesSearch;
        private System.Windows.Forms.Button btnPurchaseSearch;
        private System.Windows.Forms.Button btnPdf;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSalesSearch2;
        private System.Windows.Forms.Button btnPurchaseSearch2;
        private System.Windows.Forms.Button btnPdf2;
        private System.Windows.Forms.Button btnExcel2;
        private System.Windows.Forms.Button btnSendMail2;
        private System.Windows.Forms.Button btnSalesSearch3;
        private System.Windows.Forms.Button btnPurchaseSearch3;
        private System.Windows.Forms.Button btnPdf3;
        private System.Windows.Forms.Button btnExcel3;
        private System.Windows.Forms.Button btnSendMail3;
        private System.Windows.Forms.Button btnSalesSearch4;
        private System.Windows.Forms.Button btnPurchaseSearch4;
        private System.Windows.Forms.Button btnExcel4;
        private System.Windows.Forms.Button btnSendMail4;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button btnSalesSearch5;
        private System.Windows.Forms.Button btnExcel5;
        private System.Windows.Forms.Button btnSendMail5;
        private System.Windows.Forms.Button btnSearch6;
        private System.Windows.Forms.Button btnSendMail6;
        private System.Windows.Forms.Button btnSaleSearch7;
        private System.Windows.Forms.Button btnPdf7;
        private System.Windows.Forms.Button btnExcel7;
        private System.Windows.Forms.Button btnCompare7;
        private System.Windows.Forms.DataGridView g1;
        private System.Windows.Forms.DataGridView g2;
        private System.Windows.Forms.DataGridView g3;
        private System.Windows.Forms.DataGridView g7;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer3XL;
        private System.Windows.Forms.Timer timer4XL;
        private System.ComponentModel.BackgroundWorker bgWorker3;
        private System.ComponentModel.BackgroundWorker bgWorker4;
        private System.ComponentModel.BackgroundWorker bgWorker3XL;
        private System.ComponentModel.BackgroundWorker bgWorker4XL;
        private System.Windows.Forms.Button btnPdf4;
        private System.Windows.Forms.Button btnPdf5;
        private System.Windows.Forms.TableLayoutPanel tabBottom8;
        private System.ComponentModel.IContainer components = null;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
        
        private System.Data.SqlClient.SqlCommand cmdR;
        /// <summary>The tab1 grid's columns: rate pairs (amount, tax) at 6/7, 8/9, c31/c32, c41/c42, c51/c52, 16/c62, c71/c72; then the total sale ta, total tax tx, grand total ia, TCS ts and cess cs (g1 has 25 columns).</summary>
        private int c31 = 10, c32 = 11, c41 = 12, c42 = 13, c51 = 14, c52 = 15, c62 = 17, c71 = 18, c72 = 19, ta = 20, tx = 21, ia = 22, ts = 23, cs = 24;
        private int sl3 = 0, g3RowCount, g4RowCount;
        private bool sortOnEntryNo;
    }
}
