namespace Welsaren
{
    partial class RentIssueMaster
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblHelp = new System.Windows.Forms.Label();
            this.lblTax = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage0 = new System.Windows.Forms.TabPage();
            this.tabMain = new System.Windows.Forms.TableLayoutPanel();
            this.tabTop0 = new System.Windows.Forms.TableLayoutPanel();
            this.btnX0 = new System.Windows.Forms.Button();
            this.label33 = new System.Windows.Forms.Label();
            this.txtSL = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.txtRentFor = new System.Windows.Forms.TextBox();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.label44 = new System.Windows.Forms.Label();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.g12 = new System.Windows.Forms.DataGridView();
            this.lblSaleTo = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label64 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.label72 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.label79 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.button6 = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label81 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.label84 = new System.Windows.Forms.Label();
            this.button7 = new System.Windows.Forms.Button();
            this.label85 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.chkPrintVoucherReceipt2 = new System.Windows.Forms.CheckBox();
            this.label43 = new System.Windows.Forms.Label();
            this.lblAcReload2 = new System.Windows.Forms.Label();
            this.lblAcReload = new System.Windows.Forms.Label();
            this.lblAcName = new System.Windows.Forms.Label();
            this.lblAcName2 = new System.Windows.Forms.Label();
            this.linkLabel8 = new System.Windows.Forms.LinkLabel();
            this.lblAcDescription = new System.Windows.Forms.Label();
            this.lblAcDescription2 = new System.Windows.Forms.Label();
            this.linkLabel7 = new System.Windows.Forms.LinkLabel();
            this.linkLabel9 = new System.Windows.Forms.LinkLabel();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.lblAcName3 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.lblAcName4 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.label51 = new System.Windows.Forms.Label();
            this.txtPrintVoucherReceiptGap = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtSupPaymentEntriesFrom = new System.Windows.Forms.TextBox();
            this.lblAcReload5 = new System.Windows.Forms.Label();
            this.lblAcName5 = new System.Windows.Forms.Label();
            this.lblAcDescription5 = new System.Windows.Forms.Label();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.label53 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.label54 = new System.Windows.Forms.Label();
            this.lblAcName6 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.lblAcName7 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.lblAcName8 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.lblAcName9 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.lblAcName10 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblHelp0 = new System.Windows.Forms.Label();
            this.dtpDate = new Welsaren.DateTextPicker();
            this.label39 = new System.Windows.Forms.Label();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.cmbSaleTo = new System.Windows.Forms.ComboBox();
            this.txtLetter = new System.Windows.Forms.TextBox();
            this.txtCustNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.btnSearchMob = new System.Windows.Forms.Button();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtEntryNo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtEmpNo = new System.Windows.Forms.TextBox();
            this.chkAuto = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtAdvance = new System.Windows.Forms.TextBox();
            this.tabMain2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.btnX2 = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.txtSL2 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.lblItemName2 = new System.Windows.Forms.Label();
            this.txtCode2 = new System.Windows.Forms.TextBox();
            this.txtItemName2 = new System.Windows.Forms.TextBox();
            this.lblSaleTo2 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtTime2 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtIssueNo2 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.dtpDate2 = new Welsaren.DateTextPicker();
            this.txtReturn2 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtTime22 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtQty2 = new System.Windows.Forms.TextBox();
            this.btnSearch2 = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.g2 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.btnAdd2 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.btnEdit2 = new System.Windows.Forms.Button();
            this.btnClear2 = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.txtAdvance2 = new System.Windows.Forms.TextBox();
            this.g22 = new System.Windows.Forms.DataGridView();
            this.label31 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.txtAmount2 = new System.Windows.Forms.TextBox();
            this.dtpDate22 = new Welsaren.DateTextPicker();
            this.txtDur02 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtDur2 = new System.Windows.Forms.TextBox();
            this.lblGrandTotal2 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.txtBalance2 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtLessRs2 = new System.Windows.Forms.TextBox();
            this.lblPayment2 = new System.Windows.Forms.Label();
            this.txtPayment2 = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.txtEntryNo2 = new System.Windows.Forms.TextBox();
            this.chkAuto2 = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDate23 = new System.Windows.Forms.Label();
            this.dtpDate23 = new Welsaren.DateTextPicker();
            this.label40 = new System.Windows.Forms.Label();
            this.txtRemarks2 = new System.Windows.Forms.TextBox();
            this.txtCustNo2 = new System.Windows.Forms.Label();
            this.txtSaleTo2 = new System.Windows.Forms.Label();
            this.txtPhone2 = new System.Windows.Forms.Label();
            this.btn24Hour = new System.Windows.Forms.Button();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabMain3 = new System.Windows.Forms.TableLayoutPanel();
            this.g3 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.txtName3 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtItemName3 = new System.Windows.Forms.TextBox();
            this.btnSearch3 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabMain4 = new System.Windows.Forms.TableLayoutPanel();
            this.g4 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.txtName4 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txtItemName4 = new System.Windows.Forms.TextBox();
            this.btnSearch4 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.dtpFrom4 = new Welsaren.DateTextPicker();
            this.dtpTo4 = new Welsaren.DateTextPicker();
            this.g42 = new System.Windows.Forms.DataGridView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabMain5 = new System.Windows.Forms.TableLayoutPanel();
            this.g5 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.txtName5 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.btnSearch5 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.label42 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.dtpFrom5 = new Welsaren.DateTextPicker();
            this.dtpTo5 = new Welsaren.DateTextPicker();
            this.g52 = new System.Windows.Forms.DataGridView();
            this.lblOsBalance2 = new System.Windows.Forms.Label();
            this.btnCustomer = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabMain6 = new System.Windows.Forms.TableLayoutPanel();
            this.g6 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.label60 = new System.Windows.Forms.Label();
            this.btnSearch6 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.label100 = new System.Windows.Forms.Label();
            this.cmbCategory6 = new System.Windows.Forms.ComboBox();
            this.cmbStatus6 = new System.Windows.Forms.ComboBox();
            this.label101 = new System.Windows.Forms.Label();
            this.txtEmpName = new System.Windows.Forms.TextBox();
            this.lblOsBalance = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.label102 = new System.Windows.Forms.Label();
            this.txtEmpNo2 = new System.Windows.Forms.TextBox();
            this.lblEmpName2 = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabMain7 = new System.Windows.Forms.TableLayoutPanel();
            this.g7 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.txtName7 = new System.Windows.Forms.TextBox();
            this.label103 = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.txtItemName7 = new System.Windows.Forms.TextBox();
            this.btnSearch7 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.label105 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.dtpFrom7 = new Welsaren.DateTextPicker();
            this.dtpTo7 = new Welsaren.DateTextPicker();
            this.g72 = new System.Windows.Forms.DataGridView();
            this.txtHeading7 = new System.Windows.Forms.TextBox();
            this.btnExcel7 = new System.Windows.Forms.Button();
            this.txtHeading3 = new System.Windows.Forms.TextBox();
            this.btnExcel3 = new System.Windows.Forms.Button();
            this.btnExcel4 = new System.Windows.Forms.Button();
            this.txtHeading4 = new System.Windows.Forms.TextBox();
            this.btnExcel6 = new System.Windows.Forms.Button();
            this.txtHeading6 = new System.Windows.Forms.TextBox();
            this.mainPgbar = new System.Windows.Forms.ToolStripProgressBar();
            this.mainSstip = new System.Windows.Forms.StatusStrip();
            this.SuspendLayout();
            // lblHelp
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.AutoSize = true;
            this.lblHelp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblTax
            this.lblTax.Name = "lblTax";
            this.lblTax.AutoSize = true;
            this.lblTax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblCode
            this.lblCode.Name = "lblCode";
            this.lblCode.AutoSize = true;
            this.lblCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblDiscount
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.AutoSize = true;
            this.lblDiscount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // toolTip1
            // tabControl1
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            // tabPage2
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Return";
            // tabPage0
            this.tabPage0.Name = "tabPage0";
            this.tabPage0.Text = "Issue";
            // tabMain
            this.tabMain.Name = "tabMain";
            this.tabMain.AutoSize = true;
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.AutoSize = false;
            // tabTop0
            this.tabTop0.Name = "tabTop0";
            this.tabTop0.AutoSize = true;
            // btnX0
            this.btnX0.Name = "btnX0";
            this.btnX0.AutoSize = true;
            this.btnX0.Text = "X";
            // label33
            this.label33.Name = "label33";
            this.label33.AutoSize = true;
            this.label33.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label33.Text = "S#";
            // txtSL
            this.txtSL.Name = "txtSL";
            this.txtSL.Size = new System.Drawing.Size(90, 20);
            this.txtSL.Size = new System.Drawing.Size(35, 20);
            this.txtSL.ReadOnly = true;
            // label34
            this.label34.Name = "label34";
            this.label34.AutoSize = true;
            this.label34.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label34.Text = "Code/No";
            // label35
            this.label35.Name = "label35";
            this.label35.AutoSize = true;
            this.label35.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label35.Text = "Item Name";
            // label37
            this.label37.Name = "label37";
            this.label37.AutoSize = true;
            this.label37.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label37.Text = "Status";
            // txtCode
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(90, 20);
            this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode.Size = new System.Drawing.Size(90, 20);
            // txtItemName
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.Size = new System.Drawing.Size(90, 20);
            this.txtItemName.Size = new System.Drawing.Size(220, 20);
            // txtStatus
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(90, 20);
            // txtRentFor
            this.txtRentFor.Name = "txtRentFor";
            this.txtRentFor.Size = new System.Drawing.Size(90, 20);
            // g1
            this.g1.Name = "g1";
            this.g1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g1.AllowUserToAddRows = true;
            this.g1.RowHeadersWidth = 30;
            // label44
            this.label44.Name = "label44";
            this.label44.AutoSize = true;
            this.label44.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label44.Text = "Rate";
            // txtRate
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(90, 20);
            // tableLayoutPanel8
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.AutoSize = true;
            // btnAdd
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.AutoSize = true;
            this.btnAdd.Text = "OK";
            // button5
            this.button5.Name = "button5";
            this.button5.AutoSize = true;
            this.button5.Text = "Exit";
            // btnHelp
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.AutoSize = true;
            this.btnHelp.Text = "Help?";
            // g12
            this.g12.Name = "g12";
            this.g12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g12.AllowUserToAddRows = true;
            this.g12.RowHeadersWidth = 30;
            this.g12.Height = 26;
            this.g12.ColumnHeadersHeight = 24;
            this.g12.ScrollBars = System.Windows.Forms.ScrollBars.None;
            // lblSaleTo
            this.lblSaleTo.Name = "lblSaleTo";
            this.lblSaleTo.AutoSize = true;
            this.lblSaleTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSaleTo.Text = "Customer";
            this.lblSaleTo.Tag = "0";
            // tabPage5
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "Settings";
            // tableLayoutPanel12
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.AutoSize = true;
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel12.AutoSize = false;
            // checkBox1
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.AutoSize = true;
            // label64
            this.label64.Name = "label64";
            this.label64.AutoSize = true;
            this.label64.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label66
            this.label66.Name = "label66";
            this.label66.AutoSize = true;
            this.label66.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label67
            this.label67.Name = "label67";
            this.label67.AutoSize = true;
            this.label67.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label68
            this.label68.Name = "label68";
            this.label68.AutoSize = true;
            this.label68.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label69
            this.label69.Name = "label69";
            this.label69.AutoSize = true;
            this.label69.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // linkLabel1
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label70
            this.label70.Name = "label70";
            this.label70.AutoSize = true;
            this.label70.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label71
            this.label71.Name = "label71";
            this.label71.AutoSize = true;
            this.label71.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // linkLabel2
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // linkLabel3
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.AutoSize = true;
            this.linkLabel3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label72
            this.label72.Name = "label72";
            this.label72.AutoSize = true;
            this.label72.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label73
            this.label73.Name = "label73";
            this.label73.AutoSize = true;
            this.label73.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label74
            this.label74.Name = "label74";
            this.label74.AutoSize = true;
            this.label74.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label75
            this.label75.Name = "label75";
            this.label75.AutoSize = true;
            this.label75.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label76
            this.label76.Name = "label76";
            this.label76.AutoSize = true;
            this.label76.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label77
            this.label77.Name = "label77";
            this.label77.AutoSize = true;
            this.label77.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label78
            this.label78.Name = "label78";
            this.label78.AutoSize = true;
            this.label78.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // tableLayoutPanel16
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            this.tableLayoutPanel16.AutoSize = true;
            // label79
            this.label79.Name = "label79";
            this.label79.AutoSize = true;
            this.label79.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // textBox1
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(90, 20);
            // label80
            this.label80.Name = "label80";
            this.label80.AutoSize = true;
            this.label80.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // button6
            this.button6.Name = "button6";
            this.button6.AutoSize = true;
            // textBox2
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(90, 20);
            // label81
            this.label81.Name = "label81";
            this.label81.AutoSize = true;
            this.label81.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label82
            this.label82.Name = "label82";
            this.label82.AutoSize = true;
            this.label82.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label83
            this.label83.Name = "label83";
            this.label83.AutoSize = true;
            this.label83.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // tableLayoutPanel17
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            this.tableLayoutPanel17.AutoSize = true;
            // label84
            this.label84.Name = "label84";
            this.label84.AutoSize = true;
            this.label84.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // button7
            this.button7.Name = "button7";
            this.button7.AutoSize = true;
            // label85
            this.label85.Name = "label85";
            this.label85.AutoSize = true;
            this.label85.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label86
            this.label86.Name = "label86";
            this.label86.AutoSize = true;
            this.label86.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label87
            this.label87.Name = "label87";
            this.label87.AutoSize = true;
            this.label87.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label88
            this.label88.Name = "label88";
            this.label88.AutoSize = true;
            this.label88.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label89
            this.label89.Name = "label89";
            this.label89.AutoSize = true;
            this.label89.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label90
            this.label90.Name = "label90";
            this.label90.AutoSize = true;
            this.label90.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label91
            this.label91.Name = "label91";
            this.label91.AutoSize = true;
            this.label91.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label92
            this.label92.Name = "label92";
            this.label92.AutoSize = true;
            this.label92.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label93
            this.label93.Name = "label93";
            this.label93.AutoSize = true;
            this.label93.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label94
            this.label94.Name = "label94";
            this.label94.AutoSize = true;
            this.label94.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label95
            this.label95.Name = "label95";
            this.label95.AutoSize = true;
            this.label95.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label96
            this.label96.Name = "label96";
            this.label96.AutoSize = true;
            this.label96.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label97
            this.label97.Name = "label97";
            this.label97.AutoSize = true;
            this.label97.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label98
            this.label98.Name = "label98";
            this.label98.AutoSize = true;
            this.label98.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label99
            this.label99.Name = "label99";
            this.label99.AutoSize = true;
            this.label99.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // chkPrintVoucherReceipt2
            this.chkPrintVoucherReceipt2.Name = "chkPrintVoucherReceipt2";
            this.chkPrintVoucherReceipt2.AutoSize = true;
            // label43
            this.label43.Name = "label43";
            this.label43.AutoSize = true;
            this.label43.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblAcReload2
            this.lblAcReload2.Name = "lblAcReload2";
            this.lblAcReload2.AutoSize = true;
            this.lblAcReload2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblAcReload
            this.lblAcReload.Name = "lblAcReload";
            this.lblAcReload.AutoSize = true;
            this.lblAcReload.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblAcName
            this.lblAcName.Name = "lblAcName";
            this.lblAcName.AutoSize = true;
            this.lblAcName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblAcName2
            this.lblAcName2.Name = "lblAcName2";
            this.lblAcName2.AutoSize = true;
            this.lblAcName2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // linkLabel8
            this.linkLabel8.Name = "linkLabel8";
            this.linkLabel8.AutoSize = true;
            this.linkLabel8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblAcDescription
            this.lblAcDescription.Name = "lblAcDescription";
            this.lblAcDescription.AutoSize = true;
            this.lblAcDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblAcDescription2
            this.lblAcDescription2.Name = "lblAcDescription2";
            this.lblAcDescription2.AutoSize = true;
            this.lblAcDescription2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // linkLabel7
            this.linkLabel7.Name = "linkLabel7";
            this.linkLabel7.AutoSize = true;
            this.linkLabel7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // linkLabel9
            this.linkLabel9.Name = "linkLabel9";
            this.linkLabel9.AutoSize = true;
            this.linkLabel9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label46
            this.label46.Name = "label46";
            this.label46.AutoSize = true;
            this.label46.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label47
            this.label47.Name = "label47";
            this.label47.AutoSize = true;
            this.label47.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblAcName3
            this.lblAcName3.Name = "lblAcName3";
            this.lblAcName3.AutoSize = true;
            this.lblAcName3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label48
            this.label48.Name = "label48";
            this.label48.AutoSize = true;
            this.label48.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label49
            this.label49.Name = "label49";
            this.label49.AutoSize = true;
            this.label49.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblAcName4
            this.lblAcName4.Name = "lblAcName4";
            this.lblAcName4.AutoSize = true;
            this.lblAcName4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label50
            this.label50.Name = "label50";
            this.label50.AutoSize = true;
            this.label50.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // tableLayoutPanel13
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.AutoSize = true;
            // label51
            this.label51.Name = "label51";
            this.label51.AutoSize = true;
            this.label51.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // txtPrintVoucherReceiptGap
            this.txtPrintVoucherReceiptGap.Name = "txtPrintVoucherReceiptGap";
            this.txtPrintVoucherReceiptGap.Size = new System.Drawing.Size(90, 20);
            // label52
            this.label52.Name = "label52";
            this.label52.AutoSize = true;
            this.label52.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // btnSave
            this.btnSave.Name = "btnSave";
            this.btnSave.AutoSize = true;
            // txtSupPaymentEntriesFrom
            this.txtSupPaymentEntriesFrom.Name = "txtSupPaymentEntriesFrom";
            this.txtSupPaymentEntriesFrom.Size = new System.Drawing.Size(90, 20);
            // lblAcReload5
            this.lblAcReload5.Name = "lblAcReload5";
            this.lblAcReload5.AutoSize = true;
            this.lblAcReload5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblAcName5
            this.lblAcName5.Name = "lblAcName5";
            this.lblAcName5.AutoSize = true;
            this.lblAcName5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblAcDescription5
            this.lblAcDescription5.Name = "lblAcDescription5";
            this.lblAcDescription5.AutoSize = true;
            this.lblAcDescription5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // tableLayoutPanel15
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.AutoSize = true;
            // label53
            this.label53.Name = "label53";
            this.label53.AutoSize = true;
            this.label53.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // button2
            this.button2.Name = "button2";
            this.button2.AutoSize = true;
            // label54
            this.label54.Name = "label54";
            this.label54.AutoSize = true;
            this.label54.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblAcName6
            this.lblAcName6.Name = "lblAcName6";
            this.lblAcName6.AutoSize = true;
            this.lblAcName6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label55
            this.label55.Name = "label55";
            this.label55.AutoSize = true;
            this.label55.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label56
            this.label56.Name = "label56";
            this.label56.AutoSize = true;
            this.label56.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblAcName7
            this.lblAcName7.Name = "lblAcName7";
            this.lblAcName7.AutoSize = true;
            this.lblAcName7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label57
            this.label57.Name = "label57";
            this.label57.AutoSize = true;
            this.label57.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label58
            this.label58.Name = "label58";
            this.label58.AutoSize = true;
            this.label58.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblAcName8
            this.lblAcName8.Name = "lblAcName8";
            this.lblAcName8.AutoSize = true;
            this.lblAcName8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label59
            this.label59.Name = "label59";
            this.label59.AutoSize = true;
            this.label59.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label61
            this.label61.Name = "label61";
            this.label61.AutoSize = true;
            this.label61.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblAcName9
            this.lblAcName9.Name = "lblAcName9";
            this.lblAcName9.AutoSize = true;
            this.lblAcName9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label62
            this.label62.Name = "label62";
            this.label62.AutoSize = true;
            this.label62.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label63
            this.label63.Name = "label63";
            this.label63.AutoSize = true;
            this.label63.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // lblAcName10
            this.lblAcName10.Name = "lblAcName10";
            this.lblAcName10.AutoSize = true;
            this.lblAcName10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // label65
            this.label65.Name = "label65";
            this.label65.AutoSize = true;
            this.label65.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // btnRemove
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.AutoSize = true;
            this.btnRemove.Text = "REMOVE";
            this.btnRemove.Enabled = false;
            // btnEdit
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.AutoSize = true;
            this.btnEdit.Text = "EDIT";
            this.btnEdit.Enabled = false;
            // btnClear
            this.btnClear.Name = "btnClear";
            this.btnClear.AutoSize = true;
            this.btnClear.Text = "CLEAR";
            // lblHelp0
            this.lblHelp0.Name = "lblHelp0";
            this.lblHelp0.AutoSize = true;
            this.lblHelp0.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHelp0.AutoSize = true;
            // dtpDate
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(110, 20);
            // label39
            this.label39.Name = "label39";
            this.label39.AutoSize = true;
            this.label39.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label39.Text = "Date";
            // txtTime
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(90, 20);
            // cmbSaleTo
            this.cmbSaleTo.Name = "cmbSaleTo";
            this.cmbSaleTo.Size = new System.Drawing.Size(200, 21);
            this.cmbSaleTo.Size = new System.Drawing.Size(250, 21);
            // txtLetter
            this.txtLetter.Name = "txtLetter";
            this.txtLetter.Size = new System.Drawing.Size(90, 20);
            // txtCustNo
            this.txtCustNo.Name = "txtCustNo";
            this.txtCustNo.Size = new System.Drawing.Size(90, 20);
            // label1
            this.label1.Name = "label1";
            this.label1.AutoSize = true;
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.Text = "Letter";
            // label2
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.Text = "Cust No";
            // txtPhone
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(90, 20);
            // btnSearchMob
            this.btnSearchMob.Name = "btnSearchMob";
            this.btnSearchMob.AutoSize = true;
            this.btnSearchMob.Text = "Search Phone";
            // lblPhone
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.AutoSize = true;
            this.lblPhone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPhone.Text = "Phone";
            // txtEntryNo
            this.txtEntryNo.Name = "txtEntryNo";
            this.txtEntryNo.Size = new System.Drawing.Size(90, 20);
            // label6
            this.label6.Name = "label6";
            this.label6.AutoSize = true;
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.Text = "Issue No";
            // btnSearch
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.AutoSize = true;
            this.btnSearch.Text = "Search";
            this.btnSearch.Tag = "0";
            // label7
            this.label7.Name = "label7";
            this.label7.AutoSize = true;
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.Text = "Time";
            // label8
            this.label8.Name = "label8";
            this.label8.AutoSize = true;
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.Text = "Rent for";
            // txtEmpNo
            this.txtEmpNo.Name = "txtEmpNo";
            this.txtEmpNo.Size = new System.Drawing.Size(90, 20);
            this.txtEmpNo.Tag = "";
            this.txtEmpNo.Size = new System.Drawing.Size(90, 20);
            // chkAuto
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.AutoSize = true;
            this.chkAuto.Text = "Auto";
            this.chkAuto.Checked = true;
            // label9
            this.label9.Name = "label9";
            this.label9.AutoSize = true;
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.Text = "Salesman No";
            // label10
            this.label10.Name = "label10";
            this.label10.AutoSize = true;
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.Text = "Advance";
            // txtAdvance
            this.txtAdvance.Name = "txtAdvance";
            this.txtAdvance.Size = new System.Drawing.Size(90, 20);
            this.txtAdvance.Text = "0.00";
            this.txtAdvance.Tag = "0";
            // tabMain2
            this.tabMain2.Name = "tabMain2";
            this.tabMain2.AutoSize = true;
            this.tabMain2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain2.AutoSize = false;
            // tableLayoutPanel5
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.AutoSize = true;
            // btnX2
            this.btnX2.Name = "btnX2";
            this.btnX2.AutoSize = true;
            this.btnX2.Text = "X";
            // label11
            this.label11.Name = "label11";
            this.label11.AutoSize = true;
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.Text = "S#";
            // txtSL2
            this.txtSL2.Name = "txtSL2";
            this.txtSL2.Size = new System.Drawing.Size(90, 20);
            this.txtSL2.Size = new System.Drawing.Size(35, 20);
            this.txtSL2.ReadOnly = true;
            // label12
            this.label12.Name = "label12";
            this.label12.AutoSize = true;
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label12.Text = "Code";
            // lblItemName2
            this.lblItemName2.Name = "lblItemName2";
            this.lblItemName2.AutoSize = true;
            this.lblItemName2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblItemName2.Text = "*Item Name";
            // txtCode2
            this.txtCode2.Name = "txtCode2";
            this.txtCode2.Size = new System.Drawing.Size(90, 20);
            // txtItemName2
            this.txtItemName2.Name = "txtItemName2";
            this.txtItemName2.Size = new System.Drawing.Size(90, 20);
            this.txtItemName2.Size = new System.Drawing.Size(220, 20);
            // lblSaleTo2
            this.lblSaleTo2.Name = "lblSaleTo2";
            this.lblSaleTo2.AutoSize = true;
            this.lblSaleTo2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSaleTo2.Tag = "0";
            // label16
            this.label16.Name = "label16";
            this.label16.AutoSize = true;
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label16.Text = "Time";
            // txtTime2
            this.txtTime2.Name = "txtTime2";
            this.txtTime2.Size = new System.Drawing.Size(90, 20);
            // label17
            this.label17.Name = "label17";
            this.label17.AutoSize = true;
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label17.Text = "Customer";
            // label18
            this.label18.Name = "label18";
            this.label18.AutoSize = true;
            this.label18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label18.Text = "Issue No";
            // txtIssueNo2
            this.txtIssueNo2.Name = "txtIssueNo2";
            this.txtIssueNo2.Size = new System.Drawing.Size(90, 20);
            // label19
            this.label19.Name = "label19";
            this.label19.AutoSize = true;
            this.label19.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label19.Text = "Issue Date";
            // dtpDate2
            this.dtpDate2.Name = "dtpDate2";
            this.dtpDate2.Size = new System.Drawing.Size(110, 20);
            // txtReturn2
            this.txtReturn2.Name = "txtReturn2";
            this.txtReturn2.Size = new System.Drawing.Size(90, 20);
            this.txtReturn2.Size = new System.Drawing.Size(45, 20);
            this.txtReturn2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // label21
            this.label21.Name = "label21";
            this.label21.AutoSize = true;
            this.label21.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label21.Text = "Return [Y]";
            // label22
            this.label22.Name = "label22";
            this.label22.AutoSize = true;
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label22.Text = "Return Date";
            // label23
            this.label23.Name = "label23";
            this.label23.AutoSize = true;
            this.label23.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label23.Text = "Time";
            // txtTime22
            this.txtTime22.Name = "txtTime22";
            this.txtTime22.Size = new System.Drawing.Size(90, 20);
            // label25
            this.label25.Name = "label25";
            this.label25.AutoSize = true;
            this.label25.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label25.Text = "Calc. Dur.";
            // txtQty2
            this.txtQty2.Name = "txtQty2";
            this.txtQty2.Size = new System.Drawing.Size(90, 20);
            this.txtQty2.Size = new System.Drawing.Size(45, 20);
            this.txtQty2.Text = "1";
            // btnSearch2
            this.btnSearch2.Name = "btnSearch2";
            this.btnSearch2.AutoSize = true;
            this.btnSearch2.Text = "Search";
            this.btnSearch2.Tag = "0";
            // label26
            this.label26.Name = "label26";
            this.label26.AutoSize = true;
            this.label26.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label26.Text = "Qty";
            // g2
            this.g2.Name = "g2";
            this.g2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g2.AllowUserToAddRows = true;
            this.g2.RowHeadersWidth = 30;
            // tableLayoutPanel6
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.AutoSize = true;
            // btnAdd2
            this.btnAdd2.Name = "btnAdd2";
            this.btnAdd2.AutoSize = true;
            this.btnAdd2.Text = "OK";
            this.btnAdd2.Tag = "0";
            // button10
            this.button10.Name = "button10";
            this.button10.AutoSize = true;
            this.button10.Text = "Exit";
            // button12
            this.button12.Name = "button12";
            this.button12.AutoSize = true;
            this.button12.Text = "Close";
            // btnEdit2
            this.btnEdit2.Name = "btnEdit2";
            this.btnEdit2.AutoSize = true;
            this.btnEdit2.Text = "EDIT";
            this.btnEdit2.Tag = "0";
            this.btnEdit2.Enabled = false;
            // btnClear2
            this.btnClear2.Name = "btnClear2";
            this.btnClear2.AutoSize = true;
            this.btnClear2.Text = "CLEAR";
            // label30
            this.label30.Name = "label30";
            this.label30.AutoSize = true;
            this.label30.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label30.Text = "Advance";
            // txtAdvance2
            this.txtAdvance2.Name = "txtAdvance2";
            this.txtAdvance2.Size = new System.Drawing.Size(90, 20);
            this.txtAdvance2.Text = "0.00";
            // g22
            this.g22.Name = "g22";
            this.g22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g22.AllowUserToAddRows = true;
            this.g22.RowHeadersWidth = 30;
            this.g22.Height = 26;
            this.g22.ColumnHeadersHeight = 24;
            this.g22.ScrollBars = System.Windows.Forms.ScrollBars.None;
            // label31
            this.label31.Name = "label31";
            this.label31.AutoSize = true;
            this.label31.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label31.Text = "Grand Total";
            // label15
            this.label15.Name = "label15";
            this.label15.AutoSize = true;
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label15.Text = "Amount";
            // label32
            this.label32.Name = "label32";
            this.label32.AutoSize = true;
            this.label32.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // txtAmount2
            this.txtAmount2.Name = "txtAmount2";
            this.txtAmount2.Size = new System.Drawing.Size(90, 20);
            this.txtAmount2.Text = "0.00";
            // dtpDate22
            this.dtpDate22.Name = "dtpDate22";
            this.dtpDate22.Size = new System.Drawing.Size(110, 20);
            // txtDur02
            this.txtDur02.Name = "txtDur02";
            this.txtDur02.Size = new System.Drawing.Size(90, 20);
            this.txtDur02.Text = "0.00";
            // label14
            this.label14.Name = "label14";
            this.label14.AutoSize = true;
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.Text = "Rounded";
            // txtDur2
            this.txtDur2.Name = "txtDur2";
            this.txtDur2.Size = new System.Drawing.Size(90, 20);
            this.txtDur2.Text = "0.00";
            // lblGrandTotal2
            this.lblGrandTotal2.Name = "lblGrandTotal2";
            this.lblGrandTotal2.AutoSize = true;
            this.lblGrandTotal2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblGrandTotal2.Text = "0.00";
            // label36
            this.label36.Name = "label36";
            this.label36.AutoSize = true;
            this.label36.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label36.Text = "Balance";
            // txtBalance2
            this.txtBalance2.Name = "txtBalance2";
            this.txtBalance2.Size = new System.Drawing.Size(90, 20);
            this.txtBalance2.Text = "0.00";
            // label38
            this.label38.Name = "label38";
            this.label38.AutoSize = true;
            this.label38.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label38.Text = "Discount";
            // txtLessRs2
            this.txtLessRs2.Name = "txtLessRs2";
            this.txtLessRs2.Size = new System.Drawing.Size(90, 20);
            this.txtLessRs2.Text = "0.00";
            this.txtLessRs2.Tag = "0";
            // lblPayment2
            this.lblPayment2.Name = "lblPayment2";
            this.lblPayment2.AutoSize = true;
            this.lblPayment2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPayment2.Text = "Final Payment";
            // txtPayment2
            this.txtPayment2.Name = "txtPayment2";
            this.txtPayment2.Size = new System.Drawing.Size(90, 20);
            this.txtPayment2.Text = "0.00";
            // label41
            this.label41.Name = "label41";
            this.label41.AutoSize = true;
            this.label41.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label41.Text = "Receipt No";
            // txtEntryNo2
            this.txtEntryNo2.Name = "txtEntryNo2";
            this.txtEntryNo2.Size = new System.Drawing.Size(90, 20);
            // chkAuto2
            this.chkAuto2.Name = "chkAuto2";
            this.chkAuto2.AutoSize = true;
            this.chkAuto2.Text = "Auto";
            this.chkAuto2.Checked = true;
            // tableLayoutPanel1
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.AutoSize = true;
            // lblDate23
            this.lblDate23.Name = "lblDate23";
            this.lblDate23.AutoSize = true;
            this.lblDate23.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDate23.Text = "Payment Date";
            // dtpDate23
            this.dtpDate23.Name = "dtpDate23";
            this.dtpDate23.Size = new System.Drawing.Size(110, 20);
            // label40
            this.label40.Name = "label40";
            this.label40.AutoSize = true;
            this.label40.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label40.Text = "Remarks";
            // txtRemarks2
            this.txtRemarks2.Name = "txtRemarks2";
            this.txtRemarks2.Size = new System.Drawing.Size(90, 20);
            this.txtRemarks2.Size = new System.Drawing.Size(250, 20);
            // txtCustNo2
            this.txtCustNo2.Name = "txtCustNo2";
            this.txtCustNo2.AutoSize = true;
            this.txtCustNo2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCustNo2.AutoSize = true;
            this.txtCustNo2.Text = "";
            // txtSaleTo2
            this.txtSaleTo2.Name = "txtSaleTo2";
            this.txtSaleTo2.AutoSize = true;
            this.txtSaleTo2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtSaleTo2.AutoSize = true;
            this.txtSaleTo2.Text = "";
            // txtPhone2
            this.txtPhone2.Name = "txtPhone2";
            this.txtPhone2.AutoSize = true;
            this.txtPhone2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtPhone2.AutoSize = true;
            this.txtPhone2.Text = "";
            // btn24Hour
            this.btn24Hour.Name = "btn24Hour";
            this.btn24Hour.AutoSize = true;
            this.btn24Hour.Text = "24 Hour";
            // linkLabel4
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.AutoSize = true;
            this.linkLabel4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // tabPage1
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Pending Returns";
            // tabMain3
            this.tabMain3.Name = "tabMain3";
            this.tabMain3.AutoSize = true;
            this.tabMain3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain3.AutoSize = false;
            // g3
            this.g3.Name = "g3";
            this.g3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g3.AllowUserToAddRows = true;
            this.g3.RowHeadersWidth = 30;
            // tableLayoutPanel3
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.AutoSize = true;
            // txtName3
            this.txtName3.Name = "txtName3";
            this.txtName3.Size = new System.Drawing.Size(90, 20);
            // label3
            this.label3.Name = "label3";
            this.label3.AutoSize = true;
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.Text = "Customer";
            // label4
            this.label4.Name = "label4";
            this.label4.AutoSize = true;
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.Text = "Item";
            // txtItemName3
            this.txtItemName3.Name = "txtItemName3";
            this.txtItemName3.Size = new System.Drawing.Size(90, 20);
            // btnSearch3
            this.btnSearch3.Name = "btnSearch3";
            this.btnSearch3.AutoSize = true;
            this.btnSearch3.Text = "Search";
            // button3
            this.button3.Name = "button3";
            this.button3.AutoSize = true;
            this.button3.Text = "Exit";
            // tabPage3
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Returns";
            // tabMain4
            this.tabMain4.Name = "tabMain4";
            this.tabMain4.AutoSize = true;
            this.tabMain4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain4.AutoSize = false;
            // g4
            this.g4.Name = "g4";
            this.g4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g4.AllowUserToAddRows = true;
            this.g4.RowHeadersWidth = 30;
            // tableLayoutPanel4
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.AutoSize = true;
            // txtName4
            this.txtName4.Name = "txtName4";
            this.txtName4.Size = new System.Drawing.Size(90, 20);
            // label13
            this.label13.Name = "label13";
            this.label13.AutoSize = true;
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label13.Text = "Customer";
            // label24
            this.label24.Name = "label24";
            this.label24.AutoSize = true;
            this.label24.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label24.Text = "Item";
            // txtItemName4
            this.txtItemName4.Name = "txtItemName4";
            this.txtItemName4.Size = new System.Drawing.Size(90, 20);
            // btnSearch4
            this.btnSearch4.Name = "btnSearch4";
            this.btnSearch4.AutoSize = true;
            this.btnSearch4.Text = "Search";
            // button4
            this.button4.Name = "button4";
            this.button4.AutoSize = true;
            this.button4.Text = "Exit";
            // label27
            this.label27.Name = "label27";
            this.label27.AutoSize = true;
            this.label27.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label27.Text = "From";
            // label28
            this.label28.Name = "label28";
            this.label28.AutoSize = true;
            this.label28.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label28.Text = "To";
            // dtpFrom4
            this.dtpFrom4.Name = "dtpFrom4";
            this.dtpFrom4.Size = new System.Drawing.Size(110, 20);
            // dtpTo4
            this.dtpTo4.Name = "dtpTo4";
            this.dtpTo4.Size = new System.Drawing.Size(110, 20);
            // g42
            this.g42.Name = "g42";
            this.g42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g42.AllowUserToAddRows = true;
            this.g42.RowHeadersWidth = 30;
            this.g42.Height = 26;
            this.g42.ColumnHeadersHeight = 24;
            this.g42.ScrollBars = System.Windows.Forms.ScrollBars.None;
            // tabPage4
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Receipts";
            // tabMain5
            this.tabMain5.Name = "tabMain5";
            this.tabMain5.AutoSize = true;
            this.tabMain5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain5.AutoSize = false;
            // g5
            this.g5.Name = "g5";
            this.g5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g5.AllowUserToAddRows = true;
            this.g5.RowHeadersWidth = 30;
            // tableLayoutPanel7
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.AutoSize = true;
            // txtName5
            this.txtName5.Name = "txtName5";
            this.txtName5.Size = new System.Drawing.Size(90, 20);
            // label29
            this.label29.Name = "label29";
            this.label29.AutoSize = true;
            this.label29.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label29.Text = "Customer";
            // btnSearch5
            this.btnSearch5.Name = "btnSearch5";
            this.btnSearch5.AutoSize = true;
            this.btnSearch5.Text = "Search";
            // button8
            this.button8.Name = "button8";
            this.button8.AutoSize = true;
            this.button8.Text = "Exit";
            // label42
            this.label42.Name = "label42";
            this.label42.AutoSize = true;
            this.label42.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label42.Text = "From";
            // label45
            this.label45.Name = "label45";
            this.label45.AutoSize = true;
            this.label45.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label45.Text = "To";
            // dtpFrom5
            this.dtpFrom5.Name = "dtpFrom5";
            this.dtpFrom5.Size = new System.Drawing.Size(110, 20);
            // dtpTo5
            this.dtpTo5.Name = "dtpTo5";
            this.dtpTo5.Size = new System.Drawing.Size(110, 20);
            // g52
            this.g52.Name = "g52";
            this.g52.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g52.AllowUserToAddRows = true;
            this.g52.RowHeadersWidth = 30;
            this.g52.Height = 26;
            this.g52.ColumnHeadersHeight = 24;
            this.g52.ScrollBars = System.Windows.Forms.ScrollBars.None;
            // lblOsBalance2
            this.lblOsBalance2.Name = "lblOsBalance2";
            this.lblOsBalance2.AutoSize = true;
            this.lblOsBalance2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOsBalance2.Text = "O/s Balance";
            // btnCustomer
            this.btnCustomer.Name = "btnCustomer";
            this.btnCustomer.AutoSize = true;
            this.btnCustomer.Text = "New Customer";
            // label20
            this.label20.Name = "label20";
            this.label20.AutoSize = true;
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // tabPage6
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "Stock";
            // tabMain6
            this.tabMain6.Name = "tabMain6";
            this.tabMain6.AutoSize = true;
            this.tabMain6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain6.AutoSize = false;
            // g6
            this.g6.Name = "g6";
            this.g6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g6.AllowUserToAddRows = true;
            this.g6.RowHeadersWidth = 30;
            // tableLayoutPanel9
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.AutoSize = true;
            // label60
            this.label60.Name = "label60";
            this.label60.AutoSize = true;
            this.label60.Anchor = System.Windows.Forms.AnchorStyles.Left;
            // btnSearch6
            this.btnSearch6.Name = "btnSearch6";
            this.btnSearch6.AutoSize = true;
            this.btnSearch6.Text = "Search";
            // button9
            this.button9.Name = "button9";
            this.button9.AutoSize = true;
            this.button9.Text = "Exit";
            // label100
            this.label100.Name = "label100";
            this.label100.AutoSize = true;
            this.label100.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label100.Text = "Category";
            // cmbCategory6
            this.cmbCategory6.Name = "cmbCategory6";
            this.cmbCategory6.Size = new System.Drawing.Size(200, 21);
            this.cmbCategory6.Tag = "0";
            this.cmbCategory6.Size = new System.Drawing.Size(150, 21);
            // cmbStatus6
            this.cmbStatus6.Name = "cmbStatus6";
            this.cmbStatus6.Size = new System.Drawing.Size(200, 21);
            // label101
            this.label101.Name = "label101";
            this.label101.AutoSize = true;
            this.label101.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label101.Text = "Status";
            // txtEmpName
            this.txtEmpName.Name = "txtEmpName";
            this.txtEmpName.Size = new System.Drawing.Size(90, 20);
            this.txtEmpName.Size = new System.Drawing.Size(150, 20);
            // lblOsBalance
            this.lblOsBalance.Name = "lblOsBalance";
            this.lblOsBalance.AutoSize = true;
            this.lblOsBalance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOsBalance.Text = "O/s Balance";
            // label5
            this.label5.Name = "label5";
            this.label5.AutoSize = true;
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.Text = "Qty";
            // txtQty
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(90, 20);
            this.txtQty.Size = new System.Drawing.Size(45, 20);
            this.txtQty.Text = "1";
            // label102
            this.label102.Name = "label102";
            this.label102.AutoSize = true;
            this.label102.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label102.Text = "Salesman No";
            // txtEmpNo2
            this.txtEmpNo2.Name = "txtEmpNo2";
            this.txtEmpNo2.Size = new System.Drawing.Size(90, 20);
            this.txtEmpNo2.Tag = "";
            this.txtEmpNo2.Size = new System.Drawing.Size(90, 20);
            // lblEmpName2
            this.lblEmpName2.Name = "lblEmpName2";
            this.lblEmpName2.AutoSize = true;
            this.lblEmpName2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEmpName2.AutoSize = true;
            this.lblEmpName2.Text = "";
            // tabPage7
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Text = "Issued Items";
            // tabMain7
            this.tabMain7.Name = "tabMain7";
            this.tabMain7.AutoSize = true;
            this.tabMain7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain7.AutoSize = false;
            // g7
            this.g7.Name = "g7";
            this.g7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g7.AllowUserToAddRows = true;
            this.g7.RowHeadersWidth = 30;
            // tableLayoutPanel10
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.AutoSize = true;
            // txtName7
            this.txtName7.Name = "txtName7";
            this.txtName7.Size = new System.Drawing.Size(90, 20);
            // label103
            this.label103.Name = "label103";
            this.label103.AutoSize = true;
            this.label103.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label103.Text = "Customer";
            // label104
            this.label104.Name = "label104";
            this.label104.AutoSize = true;
            this.label104.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label104.Text = "Item";
            // txtItemName7
            this.txtItemName7.Name = "txtItemName7";
            this.txtItemName7.Size = new System.Drawing.Size(90, 20);
            // btnSearch7
            this.btnSearch7.Name = "btnSearch7";
            this.btnSearch7.AutoSize = true;
            this.btnSearch7.Text = "Search";
            // button11
            this.button11.Name = "button11";
            this.button11.AutoSize = true;
            this.button11.Text = "Exit";
            // label105
            this.label105.Name = "label105";
            this.label105.AutoSize = true;
            this.label105.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label105.Text = "From";
            // label106
            this.label106.Name = "label106";
            this.label106.AutoSize = true;
            this.label106.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label106.Text = "To";
            // dtpFrom7
            this.dtpFrom7.Name = "dtpFrom7";
            this.dtpFrom7.Size = new System.Drawing.Size(110, 20);
            // dtpTo7
            this.dtpTo7.Name = "dtpTo7";
            this.dtpTo7.Size = new System.Drawing.Size(110, 20);
            // g72
            this.g72.Name = "g72";
            this.g72.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g72.AllowUserToAddRows = true;
            this.g72.RowHeadersWidth = 30;
            this.g72.Height = 26;
            this.g72.ColumnHeadersHeight = 24;
            this.g72.ScrollBars = System.Windows.Forms.ScrollBars.None;
            // txtHeading7
            this.txtHeading7.Name = "txtHeading7";
            this.txtHeading7.Size = new System.Drawing.Size(90, 20);
            this.txtHeading7.Text = "ISSUED ITEMS";
            this.txtHeading7.Size = new System.Drawing.Size(200, 20);
            // btnExcel7
            this.btnExcel7.Name = "btnExcel7";
            this.btnExcel7.AutoSize = true;
            this.btnExcel7.Text = "Excel";
            // txtHeading3
            this.txtHeading3.Name = "txtHeading3";
            this.txtHeading3.Size = new System.Drawing.Size(90, 20);
            this.txtHeading3.Text = "PENDING RETURNS";
            this.txtHeading3.Size = new System.Drawing.Size(200, 20);
            // btnExcel3
            this.btnExcel3.Name = "btnExcel3";
            this.btnExcel3.AutoSize = true;
            this.btnExcel3.Text = "Excel";
            // btnExcel4
            this.btnExcel4.Name = "btnExcel4";
            this.btnExcel4.AutoSize = true;
            this.btnExcel4.Text = "Excel";
            // txtHeading4
            this.txtHeading4.Name = "txtHeading4";
            this.txtHeading4.Size = new System.Drawing.Size(90, 20);
            this.txtHeading4.Text = "RETURNS";
            this.txtHeading4.Size = new System.Drawing.Size(200, 20);
            // btnExcel6
            this.btnExcel6.Name = "btnExcel6";
            this.btnExcel6.AutoSize = true;
            this.btnExcel6.Text = "Excel";
            // txtHeading6
            this.txtHeading6.Name = "txtHeading6";
            this.txtHeading6.Size = new System.Drawing.Size(90, 20);
            this.txtHeading6.Text = "STOCK";
            this.txtHeading6.Size = new System.Drawing.Size(200, 20);
            // mainPgbar
            this.mainPgbar.Name = "mainPgbar";
            // mainSstip
            this.mainSstip.Name = "mainSstip";
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.mainSstip);
            this.mainSstip.Items.Add(this.mainPgbar);
            this.tabControl1.Controls.Add(this.tabPage0);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabPage0.Controls.Add(this.tabMain);
            this.tabPage2.Controls.Add(this.tabMain2);
            this.tabPage1.Controls.Add(this.tabMain3);
            this.tabPage3.Controls.Add(this.tabMain4);
            this.tabPage4.Controls.Add(this.tabMain5);
            this.tabPage6.Controls.Add(this.tabMain6);
            this.tabPage7.Controls.Add(this.tabMain7);
            this.tabPage5.Controls.Add(this.tableLayoutPanel12);
            this.tabMain.ColumnCount = 10;
            this.tabMain.RowCount = 9;
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.label6, 0, 0);
            this.tabMain.Controls.Add(this.txtEntryNo, 1, 0);
            this.tabMain.Controls.Add(this.btnSearch, 2, 0);
            this.tabMain.Controls.Add(this.chkAuto, 3, 0);
            this.tabMain.Controls.Add(this.label39, 4, 0);
            this.tabMain.Controls.Add(this.dtpDate, 5, 0);
            this.tabMain.Controls.Add(this.label7, 6, 0);
            this.tabMain.Controls.Add(this.txtTime, 7, 0);
            this.tabMain.Controls.Add(this.label10, 8, 0);
            this.tabMain.Controls.Add(this.txtAdvance, 9, 0);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.label1, 0, 1);
            this.tabMain.Controls.Add(this.txtLetter, 1, 1);
            this.tabMain.Controls.Add(this.label2, 2, 1);
            this.tabMain.Controls.Add(this.txtCustNo, 3, 1);
            this.tabMain.Controls.Add(this.lblSaleTo, 4, 1);
            this.tabMain.Controls.Add(this.cmbSaleTo, 5, 1);
            this.tabMain.Controls.Add(this.btnCustomer, 6, 1);
            this.tabMain.Controls.Add(this.lblPhone, 7, 1);
            this.tabMain.Controls.Add(this.txtPhone, 8, 1);
            this.tabMain.Controls.Add(this.btnSearchMob, 9, 1);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.lblOsBalance, 0, 2);
            this.tabMain.SetColumnSpan(this.lblOsBalance, 10);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.tabTop0, 0, 3);
            this.tabMain.SetColumnSpan(this.tabTop0, 10);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain.Controls.Add(this.g1, 0, 4);
            this.tabMain.SetColumnSpan(this.g1, 10);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain.Controls.Add(this.g12, 0, 5);
            this.tabMain.SetColumnSpan(this.g12, 10);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.tableLayoutPanel8, 0, 6);
            this.tabMain.SetColumnSpan(this.tableLayoutPanel8, 10);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.lblHelp0, 0, 7);
            this.tabMain.SetColumnSpan(this.lblHelp0, 10);
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain.Controls.Add(this.lblHelp, 0, 8);
            this.tabMain.Controls.Add(this.lblTax, 1, 8);
            this.tabMain.Controls.Add(this.lblCode, 2, 8);
            this.tabMain.Controls.Add(this.lblDiscount, 3, 8);
            this.tabTop0.ColumnCount = 10;
            this.tabTop0.RowCount = 2;
            this.tabTop0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop0.Controls.Add(this.label33, 1, 0);
            this.tabTop0.Controls.Add(this.label34, 2, 0);
            this.tabTop0.Controls.Add(this.label35, 3, 0);
            this.tabTop0.Controls.Add(this.label37, 4, 0);
            this.tabTop0.Controls.Add(this.label44, 5, 0);
            this.tabTop0.Controls.Add(this.label8, 6, 0);
            this.tabTop0.Controls.Add(this.label5, 7, 0);
            this.tabTop0.Controls.Add(this.label9, 8, 0);
            this.tabTop0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabTop0.Controls.Add(this.btnX0, 0, 1);
            this.tabTop0.Controls.Add(this.txtSL, 1, 1);
            this.tabTop0.Controls.Add(this.txtCode, 2, 1);
            this.tabTop0.Controls.Add(this.txtItemName, 3, 1);
            this.tabTop0.Controls.Add(this.txtStatus, 4, 1);
            this.tabTop0.Controls.Add(this.txtRate, 5, 1);
            this.tabTop0.Controls.Add(this.txtRentFor, 6, 1);
            this.tabTop0.Controls.Add(this.txtQty, 7, 1);
            this.tabTop0.Controls.Add(this.txtEmpNo, 8, 1);
            this.tabTop0.Controls.Add(this.txtEmpName, 9, 1);
            this.tableLayoutPanel8.ColumnCount = 6;
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel8.Controls.Add(this.btnAdd, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.btnEdit, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.btnRemove, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.btnClear, 3, 0);
            this.tableLayoutPanel8.Controls.Add(this.btnHelp, 4, 0);
            this.tableLayoutPanel8.Controls.Add(this.button5, 5, 0);
            this.tabMain2.ColumnCount = 9;
            this.tabMain2.RowCount = 7;
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.label18, 0, 0);
            this.tabMain2.Controls.Add(this.txtIssueNo2, 1, 0);
            this.tabMain2.Controls.Add(this.btnSearch2, 2, 0);
            this.tabMain2.Controls.Add(this.label19, 3, 0);
            this.tabMain2.Controls.Add(this.dtpDate2, 4, 0);
            this.tabMain2.Controls.Add(this.label16, 5, 0);
            this.tabMain2.Controls.Add(this.txtTime2, 6, 0);
            this.tabMain2.Controls.Add(this.btn24Hour, 7, 0);
            this.tabMain2.Controls.Add(this.linkLabel4, 8, 0);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.label17, 0, 1);
            this.tabMain2.Controls.Add(this.txtCustNo2, 1, 1);
            this.tabMain2.Controls.Add(this.txtSaleTo2, 2, 1);
            this.tabMain2.Controls.Add(this.txtPhone2, 3, 1);
            this.tabMain2.Controls.Add(this.lblSaleTo2, 4, 1);
            this.tabMain2.Controls.Add(this.lblOsBalance2, 5, 1);
            this.tabMain2.Controls.Add(this.label20, 6, 1);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.tableLayoutPanel5, 0, 2);
            this.tabMain2.SetColumnSpan(this.tableLayoutPanel5, 9);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain2.Controls.Add(this.g2, 0, 3);
            this.tabMain2.SetColumnSpan(this.g2, 9);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain2.Controls.Add(this.g22, 0, 4);
            this.tabMain2.SetColumnSpan(this.g22, 9);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.tableLayoutPanel1, 0, 5);
            this.tabMain2.SetColumnSpan(this.tableLayoutPanel1, 9);
            this.tabMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain2.Controls.Add(this.tableLayoutPanel6, 0, 6);
            this.tabMain2.SetColumnSpan(this.tableLayoutPanel6, 9);
            this.tableLayoutPanel5.ColumnCount = 13;
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.Controls.Add(this.label11, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.label12, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.lblItemName2, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.label21, 4, 0);
            this.tableLayoutPanel5.Controls.Add(this.label22, 5, 0);
            this.tableLayoutPanel5.Controls.Add(this.label23, 6, 0);
            this.tableLayoutPanel5.Controls.Add(this.label25, 7, 0);
            this.tableLayoutPanel5.Controls.Add(this.label14, 8, 0);
            this.tableLayoutPanel5.Controls.Add(this.label26, 9, 0);
            this.tableLayoutPanel5.Controls.Add(this.label102, 10, 0);
            this.tableLayoutPanel5.Controls.Add(this.label15, 11, 0);
            this.tableLayoutPanel5.Controls.Add(this.label32, 12, 0);
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel5.Controls.Add(this.btnX2, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.txtSL2, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.txtCode2, 2, 1);
            this.tableLayoutPanel5.Controls.Add(this.txtItemName2, 3, 1);
            this.tableLayoutPanel5.Controls.Add(this.txtReturn2, 4, 1);
            this.tableLayoutPanel5.Controls.Add(this.dtpDate22, 5, 1);
            this.tableLayoutPanel5.Controls.Add(this.txtTime22, 6, 1);
            this.tableLayoutPanel5.Controls.Add(this.txtDur02, 7, 1);
            this.tableLayoutPanel5.Controls.Add(this.txtDur2, 8, 1);
            this.tableLayoutPanel5.Controls.Add(this.txtQty2, 9, 1);
            this.tableLayoutPanel5.Controls.Add(this.txtEmpNo2, 10, 1);
            this.tableLayoutPanel5.Controls.Add(this.txtAmount2, 11, 1);
            this.tableLayoutPanel5.Controls.Add(this.lblEmpName2, 12, 1);
            this.tableLayoutPanel1.ColumnCount = 10;
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.Controls.Add(this.label30, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtAdvance2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label36, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtBalance2, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label38, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtLessRs2, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.label31, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblGrandTotal2, 7, 0);
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.Controls.Add(this.lblPayment2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtPayment2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label41, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtEntryNo2, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkAuto2, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblDate23, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.dtpDate23, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.label40, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtRemarks2, 8, 1);
            this.tableLayoutPanel1.SetColumnSpan(this.txtRemarks2, 2);
            this.tableLayoutPanel6.ColumnCount = 5;
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel6.Controls.Add(this.btnAdd2, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnEdit2, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnClear2, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.button12, 3, 0);
            this.tableLayoutPanel6.Controls.Add(this.button10, 4, 0);
            this.tabMain3.ColumnCount = 1;
            this.tabMain3.RowCount = 2;
            this.tabMain3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain3.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain3.Controls.Add(this.g3, 0, 1);
            this.tableLayoutPanel3.ColumnCount = 8;
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel3.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.txtName3, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.label4, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.txtItemName3, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnSearch3, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.txtHeading3, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnExcel3, 6, 0);
            this.tableLayoutPanel3.Controls.Add(this.button3, 7, 0);
            this.tabMain4.ColumnCount = 1;
            this.tabMain4.RowCount = 3;
            this.tabMain4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain4.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain4.Controls.Add(this.g4, 0, 1);
            this.tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain4.Controls.Add(this.g42, 0, 2);
            this.tableLayoutPanel4.ColumnCount = 12;
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel4.Controls.Add(this.label27, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.dtpFrom4, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.label28, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.dtpTo4, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.label13, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.txtName4, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.label24, 6, 0);
            this.tableLayoutPanel4.Controls.Add(this.txtItemName4, 7, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnSearch4, 8, 0);
            this.tableLayoutPanel4.Controls.Add(this.txtHeading4, 9, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnExcel4, 10, 0);
            this.tableLayoutPanel4.Controls.Add(this.button4, 11, 0);
            this.tabMain5.ColumnCount = 1;
            this.tabMain5.RowCount = 3;
            this.tabMain5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain5.Controls.Add(this.tableLayoutPanel7, 0, 0);
            this.tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain5.Controls.Add(this.g5, 0, 1);
            this.tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain5.Controls.Add(this.g52, 0, 2);
            this.tableLayoutPanel7.ColumnCount = 8;
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel7.Controls.Add(this.label42, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.dtpFrom5, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.label45, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.dtpTo5, 3, 0);
            this.tableLayoutPanel7.Controls.Add(this.label29, 4, 0);
            this.tableLayoutPanel7.Controls.Add(this.txtName5, 5, 0);
            this.tableLayoutPanel7.Controls.Add(this.btnSearch5, 6, 0);
            this.tableLayoutPanel7.Controls.Add(this.button8, 7, 0);
            this.tabMain6.ColumnCount = 1;
            this.tabMain6.RowCount = 2;
            this.tabMain6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain6.Controls.Add(this.tableLayoutPanel9, 0, 0);
            this.tabMain6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain6.Controls.Add(this.g6, 0, 1);
            this.tableLayoutPanel9.ColumnCount = 9;
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel9.Controls.Add(this.label60, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.label100, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.cmbCategory6, 2, 0);
            this.tableLayoutPanel9.Controls.Add(this.label101, 3, 0);
            this.tableLayoutPanel9.Controls.Add(this.cmbStatus6, 4, 0);
            this.tableLayoutPanel9.Controls.Add(this.btnSearch6, 5, 0);
            this.tableLayoutPanel9.Controls.Add(this.txtHeading6, 6, 0);
            this.tableLayoutPanel9.Controls.Add(this.btnExcel6, 7, 0);
            this.tableLayoutPanel9.Controls.Add(this.button9, 8, 0);
            this.tabMain7.ColumnCount = 1;
            this.tabMain7.RowCount = 3;
            this.tabMain7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tabMain7.Controls.Add(this.tableLayoutPanel10, 0, 0);
            this.tabMain7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain7.Controls.Add(this.g7, 0, 1);
            this.tabMain7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabMain7.Controls.Add(this.g72, 0, 2);
            this.tableLayoutPanel10.ColumnCount = 12;
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel10.Controls.Add(this.label105, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.dtpFrom7, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.label106, 2, 0);
            this.tableLayoutPanel10.Controls.Add(this.dtpTo7, 3, 0);
            this.tableLayoutPanel10.Controls.Add(this.label103, 4, 0);
            this.tableLayoutPanel10.Controls.Add(this.txtName7, 5, 0);
            this.tableLayoutPanel10.Controls.Add(this.label104, 6, 0);
            this.tableLayoutPanel10.Controls.Add(this.txtItemName7, 7, 0);
            this.tableLayoutPanel10.Controls.Add(this.btnSearch7, 8, 0);
            this.tableLayoutPanel10.Controls.Add(this.txtHeading7, 9, 0);
            this.tableLayoutPanel10.Controls.Add(this.btnExcel7, 10, 0);
            this.tableLayoutPanel10.Controls.Add(this.button11, 11, 0);
            this.tableLayoutPanel12.ColumnCount = 8;
            this.tableLayoutPanel12.RowCount = 12;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel12.Controls.Add(this.checkBox1, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.label64, 1, 0);
            this.tableLayoutPanel12.Controls.Add(this.label66, 2, 0);
            this.tableLayoutPanel12.Controls.Add(this.label67, 3, 0);
            this.tableLayoutPanel12.Controls.Add(this.label68, 4, 0);
            this.tableLayoutPanel12.Controls.Add(this.label69, 5, 0);
            this.tableLayoutPanel12.Controls.Add(this.linkLabel1, 6, 0);
            this.tableLayoutPanel12.Controls.Add(this.label70, 7, 0);
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel12.Controls.Add(this.label71, 0, 1);
            this.tableLayoutPanel12.Controls.Add(this.linkLabel2, 1, 1);
            this.tableLayoutPanel12.Controls.Add(this.linkLabel3, 2, 1);
            this.tableLayoutPanel12.Controls.Add(this.label72, 3, 1);
            this.tableLayoutPanel12.Controls.Add(this.label73, 4, 1);
            this.tableLayoutPanel12.Controls.Add(this.label74, 5, 1);
            this.tableLayoutPanel12.Controls.Add(this.label75, 6, 1);
            this.tableLayoutPanel12.Controls.Add(this.label76, 7, 1);
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel12.Controls.Add(this.label77, 0, 2);
            this.tableLayoutPanel12.Controls.Add(this.label78, 1, 2);
            this.tableLayoutPanel12.Controls.Add(this.label79, 2, 2);
            this.tableLayoutPanel12.Controls.Add(this.textBox1, 3, 2);
            this.tableLayoutPanel12.Controls.Add(this.label80, 4, 2);
            this.tableLayoutPanel12.Controls.Add(this.button6, 5, 2);
            this.tableLayoutPanel12.Controls.Add(this.textBox2, 6, 2);
            this.tableLayoutPanel12.Controls.Add(this.label81, 7, 2);
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel12.Controls.Add(this.label82, 0, 3);
            this.tableLayoutPanel12.Controls.Add(this.label83, 1, 3);
            this.tableLayoutPanel12.Controls.Add(this.label84, 2, 3);
            this.tableLayoutPanel12.Controls.Add(this.button7, 3, 3);
            this.tableLayoutPanel12.Controls.Add(this.label85, 4, 3);
            this.tableLayoutPanel12.Controls.Add(this.label86, 5, 3);
            this.tableLayoutPanel12.Controls.Add(this.label87, 6, 3);
            this.tableLayoutPanel12.Controls.Add(this.label88, 7, 3);
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel12.Controls.Add(this.label89, 0, 4);
            this.tableLayoutPanel12.Controls.Add(this.label90, 1, 4);
            this.tableLayoutPanel12.Controls.Add(this.label91, 2, 4);
            this.tableLayoutPanel12.Controls.Add(this.label92, 3, 4);
            this.tableLayoutPanel12.Controls.Add(this.label93, 4, 4);
            this.tableLayoutPanel12.Controls.Add(this.label94, 5, 4);
            this.tableLayoutPanel12.Controls.Add(this.label95, 6, 4);
            this.tableLayoutPanel12.Controls.Add(this.label96, 7, 4);
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel12.Controls.Add(this.label97, 0, 5);
            this.tableLayoutPanel12.Controls.Add(this.label98, 1, 5);
            this.tableLayoutPanel12.Controls.Add(this.label99, 2, 5);
            this.tableLayoutPanel12.Controls.Add(this.chkPrintVoucherReceipt2, 3, 5);
            this.tableLayoutPanel12.Controls.Add(this.label43, 4, 5);
            this.tableLayoutPanel12.Controls.Add(this.lblAcReload2, 5, 5);
            this.tableLayoutPanel12.Controls.Add(this.lblAcReload, 6, 5);
            this.tableLayoutPanel12.Controls.Add(this.lblAcName, 7, 5);
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel12.Controls.Add(this.lblAcName2, 0, 6);
            this.tableLayoutPanel12.Controls.Add(this.linkLabel8, 1, 6);
            this.tableLayoutPanel12.Controls.Add(this.lblAcDescription, 2, 6);
            this.tableLayoutPanel12.Controls.Add(this.lblAcDescription2, 3, 6);
            this.tableLayoutPanel12.Controls.Add(this.linkLabel7, 4, 6);
            this.tableLayoutPanel12.Controls.Add(this.linkLabel9, 5, 6);
            this.tableLayoutPanel12.Controls.Add(this.label46, 6, 6);
            this.tableLayoutPanel12.Controls.Add(this.label47, 7, 6);
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel12.Controls.Add(this.lblAcName3, 0, 7);
            this.tableLayoutPanel12.Controls.Add(this.label48, 1, 7);
            this.tableLayoutPanel12.Controls.Add(this.label49, 2, 7);
            this.tableLayoutPanel12.Controls.Add(this.lblAcName4, 3, 7);
            this.tableLayoutPanel12.Controls.Add(this.label50, 4, 7);
            this.tableLayoutPanel12.Controls.Add(this.label51, 5, 7);
            this.tableLayoutPanel12.Controls.Add(this.txtPrintVoucherReceiptGap, 6, 7);
            this.tableLayoutPanel12.Controls.Add(this.label52, 7, 7);
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel12.Controls.Add(this.btnSave, 0, 8);
            this.tableLayoutPanel12.Controls.Add(this.txtSupPaymentEntriesFrom, 1, 8);
            this.tableLayoutPanel12.Controls.Add(this.lblAcReload5, 2, 8);
            this.tableLayoutPanel12.Controls.Add(this.lblAcName5, 3, 8);
            this.tableLayoutPanel12.Controls.Add(this.lblAcDescription5, 4, 8);
            this.tableLayoutPanel12.Controls.Add(this.label53, 5, 8);
            this.tableLayoutPanel12.Controls.Add(this.button2, 6, 8);
            this.tableLayoutPanel12.Controls.Add(this.label54, 7, 8);
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel12.Controls.Add(this.lblAcName6, 0, 9);
            this.tableLayoutPanel12.Controls.Add(this.label55, 1, 9);
            this.tableLayoutPanel12.Controls.Add(this.label56, 2, 9);
            this.tableLayoutPanel12.Controls.Add(this.lblAcName7, 3, 9);
            this.tableLayoutPanel12.Controls.Add(this.label57, 4, 9);
            this.tableLayoutPanel12.Controls.Add(this.label58, 5, 9);
            this.tableLayoutPanel12.Controls.Add(this.lblAcName8, 6, 9);
            this.tableLayoutPanel12.Controls.Add(this.label59, 7, 9);
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel12.Controls.Add(this.label61, 0, 10);
            this.tableLayoutPanel12.Controls.Add(this.lblAcName9, 1, 10);
            this.tableLayoutPanel12.Controls.Add(this.label62, 2, 10);
            this.tableLayoutPanel12.Controls.Add(this.label63, 3, 10);
            this.tableLayoutPanel12.Controls.Add(this.lblAcName10, 4, 10);
            this.tableLayoutPanel12.Controls.Add(this.label65, 5, 10);
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel12.Controls.Add(this.tableLayoutPanel16, 0, 11);
            this.tableLayoutPanel12.Controls.Add(this.tableLayoutPanel17, 1, 11);
            this.tableLayoutPanel12.Controls.Add(this.tableLayoutPanel13, 2, 11);
            this.tableLayoutPanel12.Controls.Add(this.tableLayoutPanel15, 3, 11);
            // The buttons whose handlers the screen holds, after Exit in the issue page's button row
            // (the settings page is removed once the screen's picture loads): printer settings,
            // account help, the expense payments' approval, its help and a payment voucher to fill
            // in by hand.
            this.btnPrinterSettings = new System.Windows.Forms.Button { Name = "btnPrinterSettings", AutoSize = true, Text = "Printer" };
            this.btnAcHelp = new System.Windows.Forms.Button { Name = "btnAcHelp", AutoSize = true, Text = "A/c Help?" };
            this.btnPymtApproval = new System.Windows.Forms.Button { Name = "btnPymtApproval", AutoSize = true, Text = "Pymt Approval" };
            this.button30 = new System.Windows.Forms.Button { Name = "button30", AutoSize = true, Text = "Pymt Help?" };
            this.btnPrintPymtVoucher = new System.Windows.Forms.Button { Name = "btnPrintPymtVoucher", AutoSize = true, Text = "Pymt Voucher" };
            this.tableLayoutPanel8.ColumnCount = 11;
            System.Windows.Forms.Button[] restored = { this.btnPrinterSettings, this.btnAcHelp, this.btnPymtApproval, this.button30, this.btnPrintPymtVoucher };
            for (int i = 0; i < restored.Length; i++)
            {
                this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
                this.tableLayoutPanel8.Controls.Add(restored[i], 6 + i, 0);
            }
            this.btnPrinterSettings.Click += new System.EventHandler(this.btnPrinterSettings_Click);
            this.btnAcHelp.Click += new System.EventHandler(this.btnAcHelp_Click);
            this.btnPymtApproval.Click += new System.EventHandler(this.btnPymtApproval_Click);
            this.button30.Click += new System.EventHandler(this.button30_Click);
            this.btnPrintPymtVoucher.Click += new System.EventHandler(this.btnPrintPymtVoucher_Click);
            this.tableLayoutPanel16.ColumnCount = 0;
            this.tableLayoutPanel16.RowCount = 1;
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel17.ColumnCount = 0;
            this.tableLayoutPanel17.RowCount = 1;
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel13.ColumnCount = 0;
            this.tableLayoutPanel13.RowCount = 1;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel15.ColumnCount = 0;
            this.tableLayoutPanel15.RowCount = 1;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Load += new System.EventHandler(this.ReceiptsPayments_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReceiptsPayments_KeyDown);
            this.button5.Click += new System.EventHandler(this.btExit_Click);
            this.button10.Click += new System.EventHandler(this.btExit_Click);
            this.button3.Click += new System.EventHandler(this.btExit_Click);
            this.button4.Click += new System.EventHandler(this.btExit_Click);
            this.button8.Click += new System.EventHandler(this.btExit_Click);
            this.button9.Click += new System.EventHandler(this.btExit_Click);
            this.button11.Click += new System.EventHandler(this.btExit_Click);
            this.txtAdvance.Enter += new System.EventHandler(this.txtAdvance_Enter);
            this.txtTime.Enter += new System.EventHandler(this.txtAdvance_Enter);
            this.txtTime22.Enter += new System.EventHandler(this.txtAdvance_Enter);
            this.txtDur2.Enter += new System.EventHandler(this.txtAdvance_Enter);
            this.txtPayment2.Enter += new System.EventHandler(this.txtAdvance_Enter);
            this.txtLessRs2.Enter += new System.EventHandler(this.txtAdvance_Enter);
            this.txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            this.txtQty2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            this.txtAdvance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            this.txtLessRs2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            this.txtTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            this.txtTime22.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            this.txtDur2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            this.txtPayment2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            this.txtAdvance.Leave += new System.EventHandler(this.txtAmount_Leave);
            this.txtDur2.Leave += new System.EventHandler(this.txtAmount_Leave);
            this.txtLessRs2.Leave += new System.EventHandler(this.txtAmount_Leave);
            this.txtPayment2.Leave += new System.EventHandler(this.txtAmount_Leave);
            this.txtTime.Leave += new System.EventHandler(this.txtAmount_Leave);
            this.g1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.g1_DataError);
            this.g2.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.g1_DataError);
            this.txtCode.Leave += new System.EventHandler(this.txtAcName0_Leave);
            this.txtCode.Enter += new System.EventHandler(this.txtAcName0_Enter);
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAcName0_KeyDown);
            this.txtItemName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAcName0_KeyDown);
            this.txtStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAcName0_KeyDown);
            this.txtQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAcName0_KeyDown);
            this.txtEmpNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAcName0_KeyDown);
            this.txtRentFor.Enter += new System.EventHandler(this.txtReceipt0_Enter);
            this.txtRate.Enter += new System.EventHandler(this.txtReceipt0_Enter);
            this.txtEmpName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEmpNo_KeyPress);
            this.txtItemName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAcName0_KeyUp);
            this.txtStatus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAcName0_KeyUp);
            this.txtRentFor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAcName0_KeyUp);
            this.txtRate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAcName0_KeyUp);
            this.txtQty.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAcName0_KeyUp);
            this.txtEmpNo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAcName0_KeyUp);
            this.btnHelp.Click += new System.EventHandler(this.btnHelp0_Click);
            this.txtLetter.Leave += new System.EventHandler(this.txtLetter_Leave);
            this.txtCustNo.Leave += new System.EventHandler(this.txtPartyNo_Leave);
            this.cmbSaleTo.SelectedIndexChanged += new System.EventHandler(this.cmbSaleTo_SelectedIndexChanged);
            this.btnSearchMob.Click += new System.EventHandler(this.cmbSaleTo_SelectedIndexChanged);
            this.txtCustNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustNo_KeyPress);
            this.cmbSaleTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSaleTo_KeyPress);
            this.txtLetter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSaleTo_KeyPress);
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnSearch2.Click += new System.EventHandler(this.btnSearch2_Click);
            this.txtReturn2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtReturn2_KeyUp);
            this.txtTime22.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtReturn2_KeyUp);
            this.txtDur2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtReturn2_KeyUp);
            this.txtQty2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtReturn2_KeyUp);
            this.txtEmpNo2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtReturn2_KeyUp);
            this.dtpDate22.ValueChanged += new System.EventHandler(this.dtpDate22_ValueChanged);
            this.txtTime22.Leave += new System.EventHandler(this.txtTime22_Leave);
            this.g2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g2_CellClick);
            this.btnAdd2.Click += new System.EventHandler(this.btnAdd2_Click);
            this.btnEdit2.Click += new System.EventHandler(this.btnAdd2_Click);
            this.btn24Hour.Click += new System.EventHandler(this.btn24Hour_Click);
            this.btnSearch3.Click += new System.EventHandler(this.btnSearch3_Click);
            this.btnSearch4.Click += new System.EventHandler(this.btnSearch4_Click);
            this.btnSearch5.Click += new System.EventHandler(this.btnSearch5_Click);
            this.btnSearch6.Click += new System.EventHandler(this.btnSearch6_Click);
            this.btnSearch7.Click += new System.EventHandler(this.btnSearch7_Click);
            this.btnClear2.Click += new System.EventHandler(this.btnClear2_Click);
            this.btnCustomer.Click += new System.EventHandler(this.btnCustomer_Click);
            this.g3.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g3_CellClick);
            this.txtPhone.TextChanged += new System.EventHandler(this.txtPhone_TextChanged);
            this.txtEmpNo.Leave += new System.EventHandler(this.txtEmpNo_Leave);
            this.txtEmpNo2.Leave += new System.EventHandler(this.txtEmpNo2_Leave);
            this.txtReturn2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEmpNo2_KeyDown);
            this.txtTime22.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEmpNo2_KeyDown);
            this.txtDur2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEmpNo2_KeyDown);
            this.txtEmpNo2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEmpNo2_KeyDown);
            this.btnExcel7.Click += new System.EventHandler(this.btnExcel7_Click);
            this.btnExcel3.Click += new System.EventHandler(this.btnExcel3_Click);
            this.btnExcel4.Click += new System.EventHandler(this.btnExcel4_Click);
            this.btnExcel6.Click += new System.EventHandler(this.btnExcel6_Click);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnEdit.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnRemove.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.ClientSize = new System.Drawing.Size(1180, 680);
            this.KeyPreview = true;
            this.Name = "RentIssueMaster";
            this.Text = "Issue & Return of Items";

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnPrinterSettings;
        private System.Windows.Forms.Button btnAcHelp;
        private System.Windows.Forms.Button btnPymtApproval;
        private System.Windows.Forms.Button button30;
        private System.Windows.Forms.Button btnPrintPymtVoucher;
    }
}
