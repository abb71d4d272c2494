namespace Welsaren
{
    partial class StockTransfer
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls that the code uses and lays them out plainly: the entry heads on
        /// top, the line boxes over their grid columns (layout column n + 1 over grid column n), the
        /// item grid with its lookup lists, the totals grid and list options, the buttons below;
        /// wires the handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabMain = new System.Windows.Forms.TableLayoutPanel();
            this.tabTop = new System.Windows.Forms.TableLayoutPanel();
            this.tabMiddle = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabBottom = new System.Windows.Forms.TableLayoutPanel();
            this.g1 = new Welsaren.WidthGridView();
            this.g2 = new Welsaren.WidthGridView();
            this.lvwDetails = new System.Windows.Forms.ListView();
            this.lvwBatchNos = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip3 = new System.Windows.Forms.ToolTip(this.components);
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpDate = new Welsaren.DateTextPicker();
            this.lblRefNo = new System.Windows.Forms.Label();
            this.txtEntryNo = new System.Windows.Forms.TextBox();
            this.lblParty = new System.Windows.Forms.Label();
            this.cmbParty = new System.Windows.Forms.ComboBox();
            this.lblInvDetails = new System.Windows.Forms.Label();
            this.lblInvNo = new System.Windows.Forms.Label();
            this.txtInvNo = new System.Windows.Forms.TextBox();
            this.lblNewQty = new System.Windows.Forms.Label();
            this.txtNewQty = new System.Windows.Forms.TextBox();
            this.btnInvNo = new System.Windows.Forms.Button();
            this.txtHeading = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbRateType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.cmdPlus = new System.Windows.Forms.Button();
            this.lblSl = new System.Windows.Forms.Label();
            this.txtSl = new System.Windows.Forms.TextBox();
            this.lblCy = new System.Windows.Forms.Label();
            this.txtCy = new System.Windows.Forms.TextBox();
            this.lblIc = new System.Windows.Forms.Label();
            this.txtIc = new System.Windows.Forms.TextBox();
            this.lblQy = new System.Windows.Forms.Label();
            this.txtQy = new System.Windows.Forms.TextBox();
            this.lblBh = new System.Windows.Forms.Label();
            this.txtBh = new System.Windows.Forms.TextBox();
            this.lblEy = new System.Windows.Forms.Label();
            this.txtEy = new System.Windows.Forms.TextBox();
            this.lblRt = new System.Windows.Forms.Label();
            this.txtRt = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTx = new System.Windows.Forms.TextBox();
            this.lblCc = new System.Windows.Forms.Label();
            this.txtCc = new System.Windows.Forms.TextBox();
            this.lblIt = new System.Windows.Forms.Label();
            this.txtIt = new System.Windows.Forms.TextBox();
            this.lblAm = new System.Windows.Forms.Label();
            this.txtAm = new System.Windows.Forms.TextBox();
            this.lblDmg = new System.Windows.Forms.Label();
            this.txtDmg = new System.Windows.Forms.TextBox();
            this.lblUt = new System.Windows.Forms.Label();
            this.txtUt = new System.Windows.Forms.TextBox();
            this.chkExpired = new System.Windows.Forms.CheckBox();
            this.chkZeroStock = new System.Windows.Forms.CheckBox();
            this.optCode = new System.Windows.Forms.RadioButton();
            this.optPartNo = new System.Windows.Forms.RadioButton();
            this.optNameS = new System.Windows.Forms.RadioButton();
            this.optNameM = new System.Windows.Forms.RadioButton();
            this.lblStock0 = new System.Windows.Forms.Label();
            this.lblStock = new System.Windows.Forms.Label();
            this.lblHover = new System.Windows.Forms.Label();
            this.btnSearchTransfer = new System.Windows.Forms.Button();
            this.btnAddTransfer = new System.Windows.Forms.Button();
            this.btnEditTransfer = new System.Windows.Forms.Button();
            this.btnRemoveTransfer = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.chkAuto = new System.Windows.Forms.CheckBox();
            this.chkAutoCalculateTax = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtAddRs = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtLessRs = new System.Windows.Forms.TextBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblLogOn = new System.Windows.Forms.Label();
            this.btnSearchReceipt = new System.Windows.Forms.Button();
            this.btnAddReceipt = new System.Windows.Forms.Button();
            this.btnEditReceipt = new System.Windows.Forms.Button();
            this.btnRemoveReceipt = new System.Windows.Forms.Button();
            this.lblHelp = new System.Windows.Forms.Label();
            this.lblClose = new System.Windows.Forms.Label();
            // lblDate
            this.lblDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "Date";
            // dtpDate
            this.dtpDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.TabIndex = 1;
            // lblRefNo
            this.lblRefNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRefNo.Name = "lblRefNo";
            this.lblRefNo.Text = "Entry No";
            // txtEntryNo
            this.txtEntryNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEntryNo.Name = "txtEntryNo";
            this.txtEntryNo.Text = "";
            this.txtEntryNo.TabIndex = 2;
            // lblParty
            this.lblParty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblParty.Name = "lblParty";
            this.lblParty.Text = "To [Branch]";
            // cmbParty
            this.cmbParty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbParty.Name = "cmbParty";
            this.cmbParty.Text = "";
            this.cmbParty.TabIndex = 3;
            // lblInvDetails
            this.lblInvDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInvDetails.Name = "lblInvDetails";
            this.lblInvDetails.Text = "";
            // lblInvNo
            this.lblInvNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInvNo.Name = "lblInvNo";
            this.lblInvNo.Text = "Purchase Inv No";
            // txtInvNo
            this.txtInvNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInvNo.Name = "txtInvNo";
            this.txtInvNo.Text = "";
            this.txtInvNo.TabIndex = 4;
            // lblNewQty
            this.lblNewQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNewQty.Name = "lblNewQty";
            this.lblNewQty.Tag = "0";
            this.lblNewQty.Text = "No of Packets";
            // txtNewQty
            this.txtNewQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNewQty.Name = "txtNewQty";
            this.txtNewQty.Tag = "0";
            this.txtNewQty.Text = "0";
            this.txtNewQty.TabIndex = 5;
            // btnInvNo
            this.btnInvNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnInvNo.Name = "btnInvNo";
            this.btnInvNo.Tag = "0";
            this.btnInvNo.Text = "Copy Invoice";
            this.btnInvNo.TabIndex = 6;
            // txtHeading
            this.txtHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHeading.Name = "txtHeading";
            this.txtHeading.Text = "";
            this.txtHeading.ReadOnly = true;
            // label9
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Name = "label9";
            this.label9.Text = "Rate Type";
            // cmbRateType
            this.cmbRateType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbRateType.Name = "cmbRateType";
            this.cmbRateType.Text = "";
            this.cmbRateType.TabIndex = 7;
            // label6
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Name = "label6";
            this.label6.Text = "Time";
            // txtTime
            this.txtTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTime.Name = "txtTime";
            this.txtTime.Text = "";
            // cmdPlus
            this.cmdPlus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmdPlus.Name = "cmdPlus";
            this.cmdPlus.Text = "-";
            this.cmdPlus.TabIndex = 8;
            // lblSl
            this.lblSl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSl.Name = "lblSl";
            this.lblSl.Text = "Sl";
            // txtSl
            this.txtSl.Size = new System.Drawing.Size(35, 20);
            this.txtSl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSl.Name = "txtSl";
            this.txtSl.Text = "";
            this.txtSl.TabIndex = 9;
            // lblCy
            this.lblCy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCy.Name = "lblCy";
            this.lblCy.Text = "Cy";
            // txtCy
            this.txtCy.Size = new System.Drawing.Size(40, 20);
            this.txtCy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCy.Name = "txtCy";
            this.txtCy.Text = "";
            this.txtCy.TabIndex = 10;
            // lblIc
            this.lblIc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIc.Name = "lblIc";
            this.lblIc.Text = "Code";
            // txtIc
            this.txtIc.Size = new System.Drawing.Size(73, 20);
            this.txtIc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtIc.Name = "txtIc";
            this.txtIc.Text = "";
            this.txtIc.TabIndex = 11;
            // lblQy
            this.lblQy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblQy.Name = "lblQy";
            this.lblQy.Text = "Qty";
            // txtQy
            this.txtQy.Size = new System.Drawing.Size(55, 20);
            this.txtQy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtQy.Name = "txtQy";
            this.txtQy.Text = "";
            this.txtQy.TabIndex = 12;
            // lblBh
            this.lblBh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBh.Name = "lblBh";
            this.lblBh.Text = "Batch";
            // txtBh
            this.txtBh.Size = new System.Drawing.Size(70, 20);
            this.txtBh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBh.Name = "txtBh";
            this.txtBh.Text = "";
            this.txtBh.TabIndex = 13;
            // lblEy
            this.lblEy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEy.Name = "lblEy";
            this.lblEy.Text = "Expiry";
            // txtEy
            this.txtEy.Size = new System.Drawing.Size(55, 20);
            this.txtEy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEy.Name = "txtEy";
            this.txtEy.Text = "";
            this.txtEy.TabIndex = 14;
            // lblRt
            this.lblRt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRt.Name = "lblRt";
            this.lblRt.Text = "Rate";
            // txtRt
            this.txtRt.Size = new System.Drawing.Size(65, 20);
            this.txtRt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRt.Name = "txtRt";
            this.txtRt.Text = "";
            this.txtRt.TabIndex = 15;
            // label1
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Name = "label1";
            this.label1.Text = "Tax%";
            // txtTx
            this.txtTx.Size = new System.Drawing.Size(45, 20);
            this.txtTx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTx.Name = "txtTx";
            this.txtTx.Text = "";
            this.txtTx.TabIndex = 16;
            // lblCc
            this.lblCc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCc.Name = "lblCc";
            this.lblCc.Text = "Part No";
            // txtCc
            this.txtCc.Size = new System.Drawing.Size(70, 20);
            this.txtCc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCc.Name = "txtCc";
            this.txtCc.Text = "";
            this.txtCc.TabIndex = 17;
            // lblIt
            this.lblIt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIt.Name = "lblIt";
            this.lblIt.Text = "Product";
            // txtIt
            this.txtIt.Size = new System.Drawing.Size(230, 20);
            this.txtIt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtIt.Name = "txtIt";
            this.txtIt.Text = "";
            this.txtIt.TabIndex = 18;
            // lblAm
            this.lblAm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAm.Name = "lblAm";
            this.lblAm.Text = "Amount";
            // txtAm
            this.txtAm.Size = new System.Drawing.Size(80, 20);
            this.txtAm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAm.Name = "txtAm";
            this.txtAm.Text = "";
            this.txtAm.TabIndex = 19;
            // lblDmg
            this.lblDmg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDmg.Name = "lblDmg";
            this.lblDmg.Text = "Damage";
            // txtDmg
            this.txtDmg.Size = new System.Drawing.Size(55, 20);
            this.txtDmg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDmg.Name = "txtDmg";
            this.txtDmg.Text = "";
            this.txtDmg.TabIndex = 20;
            // lblUt
            this.lblUt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUt.Name = "lblUt";
            this.lblUt.Text = "Unit";
            // txtUt
            this.txtUt.Size = new System.Drawing.Size(55, 20);
            this.txtUt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUt.Name = "txtUt";
            this.txtUt.Text = "";
            this.txtUt.TabIndex = 21;
            // g1
            this.g1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g1.Name = "g1";
            this.g1.TabIndex = 22;
            this.g1.AllowUserToAddRows = false;
            this.g1.ContextMenuStrip = this.contextMenuStrip1;
            // lvwDetails
            this.lvwDetails.Location = new System.Drawing.Point(60, 30);
            this.lvwDetails.Size = new System.Drawing.Size(600, 200);
            this.lvwDetails.Name = "lvwDetails";
            this.lvwDetails.View = System.Windows.Forms.View.Details;
            this.lvwDetails.FullRowSelect = true;
            this.lvwDetails.MultiSelect = false;
            // lvwBatchNos
            this.lvwBatchNos.Location = new System.Drawing.Point(200, 30);
            this.lvwBatchNos.Size = new System.Drawing.Size(520, 160);
            this.lvwBatchNos.Name = "lvwBatchNos";
            this.lvwBatchNos.View = System.Windows.Forms.View.Details;
            this.lvwBatchNos.FullRowSelect = true;
            this.lvwBatchNos.MultiSelect = false;
            // toolStripMenuItem1
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "Insert a Row Here";
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem1 });
            // contextMenuStrip1
            this.contextMenuStrip1.Size = new System.Drawing.Size(160, 26);
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // g2
            this.g2.Location = new System.Drawing.Point(0, 0);
            this.g2.Size = new System.Drawing.Size(1000, 52);
            this.g2.Name = "g2";
            this.g2.AllowUserToAddRows = false;
            this.g2.ReadOnly = true;
            this.g2.ColumnHeadersVisible = false;
            // chkExpired
            this.chkExpired.Location = new System.Drawing.Point(10, 56);
            this.chkExpired.Size = new System.Drawing.Size(100, 20);
            this.chkExpired.Name = "chkExpired";
            this.chkExpired.Text = "Expired Also";
            // chkZeroStock
            this.chkZeroStock.Location = new System.Drawing.Point(115, 56);
            this.chkZeroStock.Size = new System.Drawing.Size(90, 20);
            this.chkZeroStock.Name = "chkZeroStock";
            this.chkZeroStock.Text = "Zero Stock";
            // optCode
            this.optCode.Location = new System.Drawing.Point(210, 56);
            this.optCode.Size = new System.Drawing.Size(70, 20);
            this.optCode.Name = "optCode";
            this.optCode.Checked = true;
            this.optCode.Text = "Code";
            // optPartNo
            this.optPartNo.Location = new System.Drawing.Point(285, 56);
            this.optPartNo.Size = new System.Drawing.Size(80, 20);
            this.optPartNo.Name = "optPartNo";
            this.optPartNo.Tag = "0";
            this.optPartNo.Text = "Part No";
            // optNameS
            this.optNameS.Location = new System.Drawing.Point(370, 56);
            this.optNameS.Size = new System.Drawing.Size(70, 20);
            this.optNameS.Name = "optNameS";
            this.optNameS.Tag = "0";
            this.optNameS.Text = "Name";
            // optNameM
            this.optNameM.Location = new System.Drawing.Point(445, 56);
            this.optNameM.Size = new System.Drawing.Size(80, 20);
            this.optNameM.Name = "optNameM";
            this.optNameM.Text = "Name[M]";
            // lblStock0
            this.lblStock0.Location = new System.Drawing.Point(530, 56);
            this.lblStock0.Size = new System.Drawing.Size(45, 20);
            this.lblStock0.Name = "lblStock0";
            this.lblStock0.Text = "Stock";
            // lblStock
            this.lblStock.Location = new System.Drawing.Point(580, 56);
            this.lblStock.Size = new System.Drawing.Size(80, 20);
            this.lblStock.Name = "lblStock";
            this.lblStock.Text = "0";
            // lblHover
            this.lblHover.Location = new System.Drawing.Point(665, 56);
            this.lblHover.Size = new System.Drawing.Size(330, 20);
            this.lblHover.Name = "lblHover";
            this.lblHover.Text = "";
            // btnSearchTransfer
            this.btnSearchTransfer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearchTransfer.Name = "btnSearchTransfer";
            this.btnSearchTransfer.Tag = "0";
            this.btnSearchTransfer.Text = "Search";
            this.btnSearchTransfer.TabIndex = 23;
            // btnAddTransfer
            this.btnAddTransfer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddTransfer.Name = "btnAddTransfer";
            this.btnAddTransfer.Text = "Save";
            this.btnAddTransfer.TabIndex = 24;
            // btnEditTransfer
            this.btnEditTransfer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEditTransfer.Name = "btnEditTransfer";
            this.btnEditTransfer.Text = "Edit";
            this.btnEditTransfer.TabIndex = 25;
            // btnRemoveTransfer
            this.btnRemoveTransfer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemoveTransfer.Name = "btnRemoveTransfer";
            this.btnRemoveTransfer.Text = "Remove";
            this.btnRemoveTransfer.TabIndex = 26;
            // btnClear
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClear.Name = "btnClear";
            this.btnClear.Text = "Clear";
            this.btnClear.TabIndex = 27;
            // btnExcel
            this.btnExcel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Text = "Excel";
            this.btnExcel.TabIndex = 28;
            // btnClose
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            this.btnClose.TabIndex = 29;
            // btnHelp
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Text = "Help";
            this.btnHelp.TabIndex = 30;
            // label10
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Name = "label10";
            this.label10.Text = "Remarks";
            // txtRemarks
            this.txtRemarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Text = "";
            this.txtRemarks.TabIndex = 31;
            // chkAuto
            this.chkAuto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkAuto.Name = "chkAuto";
            this.chkAuto.Text = "Auto No";
            this.chkAuto.TabIndex = 32;
            // chkAutoCalculateTax
            this.chkAutoCalculateTax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkAutoCalculateTax.Name = "chkAutoCalculateTax";
            this.chkAutoCalculateTax.Text = "Auto Tax";
            this.chkAutoCalculateTax.TabIndex = 33;
            // label2
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Name = "label2";
            this.label2.Text = "Add Rs";
            // txtAddRs
            this.txtAddRs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAddRs.Name = "txtAddRs";
            this.txtAddRs.Text = "0";
            this.txtAddRs.TabIndex = 34;
            // label3
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Name = "label3";
            this.label3.Text = "Less Rs";
            // txtLessRs
            this.txtLessRs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLessRs.Name = "txtLessRs";
            this.txtLessRs.Text = "0";
            this.txtLessRs.TabIndex = 35;
            // lblTotal
            this.lblTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "0.00";
            // lblLogOn
            this.lblLogOn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLogOn.Name = "lblLogOn";
            this.lblLogOn.Text = "";
            this.chkAuto.Checked = true;
            // btnSearchReceipt
            this.btnSearchReceipt.Name = "btnSearchReceipt";
            this.btnSearchReceipt.Tag = "0";
            this.btnSearchReceipt.Text = "Search";
            this.btnSearchReceipt.TabIndex = 36;
            // btnAddReceipt
            this.btnAddReceipt.Name = "btnAddReceipt";
            this.btnAddReceipt.Text = "Save";
            this.btnAddReceipt.TabIndex = 37;
            // btnEditReceipt
            this.btnEditReceipt.Name = "btnEditReceipt";
            this.btnEditReceipt.Text = "Edit";
            this.btnEditReceipt.TabIndex = 38;
            // btnRemoveReceipt
            this.btnRemoveReceipt.Name = "btnRemoveReceipt";
            this.btnRemoveReceipt.Text = "Remove";
            this.btnRemoveReceipt.TabIndex = 39;
            // lblHelp
            this.lblHelp.Size = new System.Drawing.Size(10, 10);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Text = "";
            this.lblHelp.Visible = false;
            // lblClose
            this.lblClose.Size = new System.Drawing.Size(10, 10);
            this.lblClose.Name = "lblClose";
            this.lblClose.Text = "";
            this.lblClose.Visible = false;
            // tabTop
            this.tabTop.ColumnCount = 8;
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tabTop.RowCount = 2;
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabTop.Controls.Add(this.lblDate, 0, 0);
            this.tabTop.Controls.Add(this.dtpDate, 0, 1);
            this.tabTop.Controls.Add(this.lblRefNo, 1, 0);
            this.tabTop.Controls.Add(this.txtEntryNo, 1, 1);
            this.tabTop.Controls.Add(this.lblParty, 2, 0);
            this.tabTop.Controls.Add(this.cmbParty, 2, 1);
            this.tabTop.Controls.Add(this.lblInvDetails, 3, 0);
            this.tabTop.Controls.Add(this.lblInvNo, 4, 0);
            this.tabTop.Controls.Add(this.txtInvNo, 4, 1);
            this.tabTop.Controls.Add(this.btnInvNo, 5, 1);
            this.tabTop.Controls.Add(this.txtHeading, 6, 0);
            this.tabTop.Controls.Add(this.label9, 5, 0);
            this.tabTop.Controls.Add(this.cmbRateType, 6, 1);
            this.tabTop.Controls.Add(this.label6, 7, 0);
            this.tabTop.Controls.Add(this.txtTime, 7, 1);
            this.tabTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTop.Name = "tabTop";
            this.tabTop.SetRowSpan(this.txtHeading, 1);
            // tabMiddle
            this.tabMiddle.ColumnCount = 14;
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tabMiddle.RowCount = 2;
            this.tabMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tabMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tabMiddle.Controls.Add(this.cmdPlus, 0, 1);
            this.tabMiddle.Controls.Add(this.lblSl, 1, 0);
            this.tabMiddle.Controls.Add(this.txtSl, 1, 1);
            this.tabMiddle.Controls.Add(this.lblCy, 2, 0);
            this.tabMiddle.Controls.Add(this.txtCy, 2, 1);
            this.tabMiddle.Controls.Add(this.lblIc, 3, 0);
            this.tabMiddle.Controls.Add(this.txtIc, 3, 1);
            this.tabMiddle.Controls.Add(this.lblQy, 4, 0);
            this.tabMiddle.Controls.Add(this.txtQy, 4, 1);
            this.tabMiddle.Controls.Add(this.lblBh, 5, 0);
            this.tabMiddle.Controls.Add(this.txtBh, 5, 1);
            this.tabMiddle.Controls.Add(this.lblEy, 6, 0);
            this.tabMiddle.Controls.Add(this.txtEy, 6, 1);
            this.tabMiddle.Controls.Add(this.lblRt, 7, 0);
            this.tabMiddle.Controls.Add(this.txtRt, 7, 1);
            this.tabMiddle.Controls.Add(this.label1, 8, 0);
            this.tabMiddle.Controls.Add(this.txtTx, 8, 1);
            this.tabMiddle.Controls.Add(this.lblCc, 9, 0);
            this.tabMiddle.Controls.Add(this.txtCc, 9, 1);
            this.tabMiddle.Controls.Add(this.lblIt, 10, 0);
            this.tabMiddle.Controls.Add(this.txtIt, 10, 1);
            this.tabMiddle.Controls.Add(this.lblAm, 11, 0);
            this.tabMiddle.Controls.Add(this.txtAm, 11, 1);
            this.tabMiddle.Controls.Add(this.lblDmg, 12, 0);
            this.tabMiddle.Controls.Add(this.txtDmg, 12, 1);
            this.tabMiddle.Controls.Add(this.lblUt, 13, 0);
            this.tabMiddle.Controls.Add(this.txtUt, 13, 1);
            this.tabMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMiddle.Name = "tabMiddle";
            this.panel1.Controls.Add(this.lvwDetails);
            this.panel1.Controls.Add(this.lvwBatchNos);
            this.panel1.Controls.Add(this.g1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel2.Controls.Add(this.g2);
            this.panel2.Controls.Add(this.chkExpired);
            this.panel2.Controls.Add(this.chkZeroStock);
            this.panel2.Controls.Add(this.optCode);
            this.panel2.Controls.Add(this.optPartNo);
            this.panel2.Controls.Add(this.optNameS);
            this.panel2.Controls.Add(this.optNameM);
            this.panel2.Controls.Add(this.lblStock0);
            this.panel2.Controls.Add(this.lblStock);
            this.panel2.Controls.Add(this.lblHover);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            // tabBottom
            this.tabBottom.ColumnCount = 6;
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tabBottom.RowCount = 3;
            this.tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tabBottom.Controls.Add(this.btnSearchTransfer, 2, 1);
            this.tabBottom.Controls.Add(this.btnAddTransfer, 0, 2);
            this.tabBottom.Controls.Add(this.btnEditTransfer, 1, 2);
            this.tabBottom.Controls.Add(this.btnRemoveTransfer, 2, 2);
            this.tabBottom.Controls.Add(this.btnClear, 3, 2);
            this.tabBottom.Controls.Add(this.btnExcel, 4, 2);
            this.tabBottom.Controls.Add(this.btnClose, 5, 2);
            this.tabBottom.Controls.Add(this.btnHelp, 5, 1);
            this.tabBottom.Controls.Add(this.label10, 0, 0);
            this.tabBottom.Controls.Add(this.txtRemarks, 1, 0);
            this.tabBottom.Controls.Add(this.chkAuto, 0, 1);
            this.tabBottom.Controls.Add(this.chkAutoCalculateTax, 1, 1);
            this.tabBottom.Controls.Add(this.label2, 2, 0);
            this.tabBottom.Controls.Add(this.txtAddRs, 3, 0);
            this.tabBottom.Controls.Add(this.label3, 4, 0);
            this.tabBottom.Controls.Add(this.txtLessRs, 5, 0);
            this.tabBottom.Controls.Add(this.lblTotal, 3, 1);
            this.tabBottom.Controls.Add(this.lblLogOn, 4, 1);
            this.tabBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBottom.Name = "tabBottom";
            // tabMain
            this.tabMain.ColumnCount = 1;
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain.RowCount = 5;
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tabMain.Controls.Add(this.tabTop, 0, 0);
            this.tabMain.Controls.Add(this.tabMiddle, 0, 1);
            this.tabMain.Controls.Add(this.panel1, 0, 2);
            this.tabMain.Controls.Add(this.panel2, 0, 3);
            this.tabMain.Controls.Add(this.tabBottom, 0, 4);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Name = "tabMain";
            // tabPage1
            this.tabPage1.Controls.Add(this.tabMain);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Entry";
            // tabPage2
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "List";
            // tabControl1
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.txtIc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIc_KeyPress);
            this.txtIc.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIc_KeyUp);
            this.txtIc.Enter += new System.EventHandler(this.txtIc_Enter);
            this.txtIc.Leave += new System.EventHandler(this.txtQy_Leave);
            this.lvwDetails.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwDetails_MouseClick);
            this.lvwDetails.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwDetails_KeyPress);
            this.lvwDetails.Leave += new System.EventHandler(this.lvwDetails_Leave);
            this.lvwDetails.MouseHover += new System.EventHandler(this.lvwDetails_MouseHover);
            this.lvwBatchNos.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwBatchNos_MouseClick);
            this.lvwBatchNos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwBatchNos_KeyPress);
            this.lvwBatchNos.Leave += new System.EventHandler(this.lvwBatchNos_Leave);
            this.lvwBatchNos.MouseHover += new System.EventHandler(this.lvwDetails_MouseHover);
            this.txtBh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBh_KeyPress);
            this.txtBh.Leave += new System.EventHandler(this.txtBh_Leave);
            this.txtBh.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIc_KeyUp);
            this.txtEy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEy_KeyPress);
            this.txtEy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtEy_KeyUp);
            this.txtEy.Leave += new System.EventHandler(this.txtEy_Leave);
            this.txtQy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQy_KeyPress);
            this.txtQy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIc_KeyUp);
            this.txtQy.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtQy.Enter += new System.EventHandler(this.txtQy_Enter);
            this.txtRt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQy_KeyPress);
            this.txtRt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIc_KeyUp);
            this.txtRt.Leave += new System.EventHandler(this.txtQy_Leave);
            this.txtTx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQy_KeyPress);
            this.txtDmg.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtIc_KeyUp);
            this.txtDmg.Leave += new System.EventHandler(this.txtQy_Leave);
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            this.g1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.g1_MouseDown);
            this.cmdPlus.Click += new System.EventHandler(this.cmdPlus_Click);
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            this.btnAddTransfer.Click += new System.EventHandler(this.btnAddTransfer_Click);
            this.btnEditTransfer.Click += new System.EventHandler(this.btnAddTransfer_Click);
            this.btnSearchTransfer.Click += new System.EventHandler(this.btnTransferSearch_Click);
            this.btnRemoveTransfer.Click += new System.EventHandler(this.btnRemoveTransfer_Click);
            this.btnAddReceipt.Click += new System.EventHandler(this.btnAddReceipt_Click);
            this.btnEditReceipt.Click += new System.EventHandler(this.btnAddReceipt_Click);
            this.btnSearchReceipt.Click += new System.EventHandler(this.btnReceiptSearch_Click);
            this.btnRemoveReceipt.Click += new System.EventHandler(this.btnRemoveR_Click);
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.btnInvNo.Click += new System.EventHandler(this.btnInvNo_Click);
            this.lblStock.TextChanged += new System.EventHandler(this.lblStock_TextChanged);
            this.cmbParty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbParty_KeyPress);
            this.txtNewQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNewQty_KeyPress);
            // StockTransfer
            this.ClientSize = new System.Drawing.Size(900, 590);
            this.Controls.Add(this.tabControl1);
            this.KeyPreview = true;
            this.Name = "StockTransfer";
            this.Text = "Stock Transfer";
            this.Load += new System.EventHandler(this.StockTransfer_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.StockTransfer_KeyDown);
        }

        #endregion
    }
}
