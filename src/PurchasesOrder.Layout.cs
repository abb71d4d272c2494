/*
 * Builds the five-tab purchase order form's controls, layout and event wiring.
 */
namespace Welsaren
{
    public partial class PurchasesOrder : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle c = new System.Windows.Forms.DataGridViewCellStyle();
            g1 = new System.Windows.Forms.DataGridView();
            lvwDetails = new System.Windows.Forms.ListView();
            btnAdd = new System.Windows.Forms.Button();
            dtpDate = new DateTextPicker();
            btnClose = new System.Windows.Forms.Button();
            btnOrderNo = new System.Windows.Forms.Button();
            label22 = new System.Windows.Forms.Label();
            lblSupplier = new System.Windows.Forms.Label();
            cmbCustomer = new System.Windows.Forms.ComboBox();
            btnHelp = new System.Windows.Forms.Button();
            btnEmail = new System.Windows.Forms.Button();
            lblJobDetails = new System.Windows.Forms.Label();
            chkAsap = new System.Windows.Forms.CheckBox();
            lblEmpNo = new System.Windows.Forms.Label();
            cmbEmpNo = new System.Windows.Forms.ComboBox();
            btnEdit = new System.Windows.Forms.Button();
            btnPdfOrder = new System.Windows.Forms.Button();
            lblGrand = new System.Windows.Forms.Label();
            lblGrandTotal = new System.Windows.Forms.Label();
            btnRemove = new System.Windows.Forms.Button();
            btnClear = new System.Windows.Forms.Button();
            dtpDeliveryDate = new DateTextPicker();
            btnMasters2 = new System.Windows.Forms.Button();
            chkPayment = new System.Windows.Forms.CheckedListBox();
            btnMasters = new System.Windows.Forms.Button();
            chkDelivery = new System.Windows.Forms.CheckedListBox();
            chkExpired = new System.Windows.Forms.CheckBox();
            optNameS = new System.Windows.Forms.RadioButton();
            optPartNo = new System.Windows.Forms.RadioButton();
            optCode = new System.Windows.Forms.RadioButton();
            g2 = new System.Windows.Forms.DataGridView();
            lblSupplierType = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            lblDate = new System.Windows.Forms.Label();
            lvwBatchNos = new System.Windows.Forms.ListView();
            lvwMfg = new System.Windows.Forms.ListView();
            txtMfg = new System.Windows.Forms.TextBox();
            lblMfg = new System.Windows.Forms.Label();
            txtEy = new System.Windows.Forms.TextBox();
            txtCc = new System.Windows.Forms.TextBox();
            lblCc = new System.Windows.Forms.Label();
            lblUt = new System.Windows.Forms.Label();
            txtUt = new System.Windows.Forms.TextBox();
            lblMrp = new System.Windows.Forms.Label();
            txtMrp = new System.Windows.Forms.TextBox();
            lblTx = new System.Windows.Forms.Label();
            txtTx = new System.Windows.Forms.TextBox();
            lblIt = new System.Windows.Forms.Label();
            cmdPlus = new System.Windows.Forms.Button();
            lblAm = new System.Windows.Forms.Label();
            txtSl = new System.Windows.Forms.TextBox();
            lblEy = new System.Windows.Forms.Label();
            txtCy = new System.Windows.Forms.TextBox();
            lblRt = new System.Windows.Forms.Label();
            txtIt = new System.Windows.Forms.TextBox();
            lblBh = new System.Windows.Forms.Label();
            txtIc = new System.Windows.Forms.TextBox();
            lblQy = new System.Windows.Forms.Label();
            txtQy = new System.Windows.Forms.TextBox();
            lblIc = new System.Windows.Forms.Label();
            txtBh = new System.Windows.Forms.TextBox();
            lblCy = new System.Windows.Forms.Label();
            txtAm = new System.Windows.Forms.TextBox();
            lblSl = new System.Windows.Forms.Label();
            txtRt = new System.Windows.Forms.TextBox();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            txtLines2 = new System.Windows.Forms.TextBox();
            txtLines1 = new System.Windows.Forms.TextBox();
            tabControl1 = new System.Windows.Forms.TabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            tabMain = new System.Windows.Forms.TableLayoutPanel();
            tabTop = new System.Windows.Forms.TableLayoutPanel();
            lblCurrency = new System.Windows.Forms.Label();
            chkAutoTax = new System.Windows.Forms.CheckBox();
            chkAuto = new System.Windows.Forms.CheckBox();
            lblQy0Help = new System.Windows.Forms.Label();
            lblHelp0 = new System.Windows.Forms.Label();
            txtCustNo = new System.Windows.Forms.TextBox();
            btnCustNo = new System.Windows.Forms.Button();
            cmbInterState = new System.Windows.Forms.ComboBox();
            txtOrderNo = new System.Windows.Forms.TextBox();
            lblDeliveryNo = new System.Windows.Forms.Label();
            txtDeliveryNo = new System.Windows.Forms.TextBox();
            tabMiddle = new System.Windows.Forms.TableLayoutPanel();
            panel2 = new System.Windows.Forms.Panel();
            panel3 = new System.Windows.Forms.Panel();
            optNameM = new System.Windows.Forms.RadioButton();
            chkZeroStock = new System.Windows.Forms.CheckBox();
            lblQy0 = new System.Windows.Forms.Label();
            txtQy0 = new System.Windows.Forms.TextBox();
            tabTerms = new System.Windows.Forms.TableLayoutPanel();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            tabBottom = new System.Windows.Forms.TableLayoutPanel();
            lblStock = new System.Windows.Forms.Label();
            txtRemarks = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            lblEmployee = new System.Windows.Forms.Label();
            lblEmail = new System.Windows.Forms.Label();
            tabPage2 = new System.Windows.Forms.TabPage();
            lbLHelp = new System.Windows.Forms.Label();
            lblHelp2 = new System.Windows.Forms.Label();
            lblHelpSub = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            btnSalesStatus = new System.Windows.Forms.Button();
            button1 = new System.Windows.Forms.Button();
            button2 = new System.Windows.Forms.Button();
            btnAllN = new System.Windows.Forms.Button();
            btAddOrderVsEmployee = new System.Windows.Forms.Button();
            btnAllY = new System.Windows.Forms.Button();
            g21 = new System.Windows.Forms.DataGridView();
            groupBox1 = new System.Windows.Forms.GroupBox();
            lblCategory = new System.Windows.Forms.Label();
            cmbItemGroup2 = new System.Windows.Forms.ComboBox();
            cmbDoctor2 = new System.Windows.Forms.ComboBox();
            lblLocation = new System.Windows.Forms.Label();
            lblProductName = new System.Windows.Forms.Label();
            cmbCommodity2 = new System.Windows.Forms.ComboBox();
            tabPage3 = new System.Windows.Forms.TabPage();
            tabMain3 = new System.Windows.Forms.TableLayoutPanel();
            g3 = new System.Windows.Forms.DataGridView();
            tabTop2 = new System.Windows.Forms.TableLayoutPanel();
            label8 = new System.Windows.Forms.Label();
            cmbCommodity3 = new System.Windows.Forms.ComboBox();
            label33 = new System.Windows.Forms.Label();
            txtItemName3 = new System.Windows.Forms.TextBox();
            optStartWith3 = new System.Windows.Forms.RadioButton();
            optInMiddle3 = new System.Windows.Forms.RadioButton();
            btnSearch3 = new System.Windows.Forms.Button();
            cmbItemGroup3 = new System.Windows.Forms.ComboBox();
            label9 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            dtpDate3 = new DateTextPicker();
            label11 = new System.Windows.Forms.Label();
            txtItemGroup3 = new System.Windows.Forms.TextBox();
            label12 = new System.Windows.Forms.Label();
            tabPage5 = new System.Windows.Forms.TabPage();
            tabMain4 = new System.Windows.Forms.TableLayoutPanel();
            g4 = new System.Windows.Forms.DataGridView();
            panel5 = new System.Windows.Forms.Panel();
            lblHelpSub4 = new System.Windows.Forms.Label();
            lblHelp42 = new System.Windows.Forms.Label();
            tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            chkShowListOnCommodity4 = new System.Windows.Forms.CheckBox();
            label13 = new System.Windows.Forms.Label();
            cmbCommodity4 = new System.Windows.Forms.ComboBox();
            label15 = new System.Windows.Forms.Label();
            cmbItemGroup4 = new System.Windows.Forms.ComboBox();
            cmbCustomer4 = new System.Windows.Forms.ComboBox();
            label16 = new System.Windows.Forms.Label();
            txtLetter4 = new System.Windows.Forms.TextBox();
            label14 = new System.Windows.Forms.Label();
            panel4 = new System.Windows.Forms.Panel();
            tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            btnHelp4 = new System.Windows.Forms.Button();
            button5 = new System.Windows.Forms.Button();
            btAdd4 = new System.Windows.Forms.Button();
            btnAllY4 = new System.Windows.Forms.Button();
            btnAllN4 = new System.Windows.Forms.Button();
            tabPage4 = new System.Windows.Forms.TabPage();
            tabRemarks = new System.Windows.Forms.TableLayoutPanel();
            label17 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            txtRemarks1 = new System.Windows.Forms.TextBox();
            txtRemarks2 = new System.Windows.Forms.TextBox();
            txtRemarks3 = new System.Windows.Forms.TextBox();
            txtRemarks4 = new System.Windows.Forms.TextBox();
            lblEntryNo = new System.Windows.Forms.Label();
            txtApprovalNo = new System.Windows.Forms.TextBox();
            btnGrnNo = new System.Windows.Forms.Button();
            btnPdfGrn = new System.Windows.Forms.Button();
            btnApprovalNoSearch = new System.Windows.Forms.Button();
            txtGrnNo = new System.Windows.Forms.TextBox();
            lblGrnNo = new System.Windows.Forms.Label();
            lblWorkOrder = new System.Windows.Forms.Label();
            lblRequestDetails = new System.Windows.Forms.Label();
            lblOrderDetails = new System.Windows.Forms.Label();
            lblWorkOrder1 = new System.Windows.Forms.Label();
            lblApproval1 = new System.Windows.Forms.Label();
            tabMain5 = new System.Windows.Forms.TableLayoutPanel();
            txtColumResolutionOffset = new System.Windows.Forms.TextBox();
            txtColumResolutionOffset2 = new System.Windows.Forms.TextBox();
            label30 = new System.Windows.Forms.Label();
            button4 = new System.Windows.Forms.Button();
            label31 = new System.Windows.Forms.Label();
            label32 = new System.Windows.Forms.Label();
            txtProductNameOffset = new System.Windows.Forms.TextBox();
            label28 = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            txtRateOffset = new System.Windows.Forms.TextBox();
            txtCodeOffset = new System.Windows.Forms.TextBox();
            txtAmtOffset = new System.Windows.Forms.TextBox();
            label6 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            button3 = new System.Windows.Forms.Button();
            chkShowRateInPorderPrint = new System.Windows.Forms.CheckBox();
            chkShowProdUnderSupplier = new System.Windows.Forms.CheckBox();
            chkOrderConditionTyped = new System.Windows.Forms.CheckBox();
            chkPorderGrnExact = new System.Windows.Forms.CheckBox();
            toolTip3 = new System.Windows.Forms.ToolTip(components);
            ((System.ComponentModel.ISupportInitialize)g1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)g2).BeginInit();
            contextMenuStrip1.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabMain.SuspendLayout();
            tabTop.SuspendLayout();
            tabMiddle.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            tabTerms.SuspendLayout();
            tabBottom.SuspendLayout();
            tabPage2.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)g21).BeginInit();
            groupBox1.SuspendLayout();
            tabPage3.SuspendLayout();
            tabMain3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)g3).BeginInit();
            tabTop2.SuspendLayout();
            tabPage5.SuspendLayout();
            tabMain4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)g4).BeginInit();
            panel5.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            tabPage4.SuspendLayout();
            tabRemarks.SuspendLayout();
            tabMain5.SuspendLayout();
            SuspendLayout();
            // 
            // g1
            // 
            g1.AllowUserToResizeColumns = false;
            g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            g1.ColumnHeadersVisible = false;
            g1.Dock = System.Windows.Forms.DockStyle.Fill;
            g1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            g1.Location = new System.Drawing.Point(0, 0);
            g1.Margin = new System.Windows.Forms.Padding(1);
            g1.Name = "g1";
            g1.ReadOnly = true;
            g1.RowHeadersWidth = 20;
            g1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            g1.Size = new System.Drawing.Size(939, 191);
            g1.TabIndex = 3;
            g1.MouseDown += g1_MouseDown;
            g1.CellClick += g1_CellClick;
            g1.CellEnter += g2_CellEnter;
            // 
            // lvwDetails
            // 
            lvwDetails.BackColor = System.Drawing.Color.AliceBlue;
            lvwDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lvwDetails.ForeColor = System.Drawing.Color.Blue;
            lvwDetails.Location = new System.Drawing.Point(103, -2);
            lvwDetails.Name = "lvwDetails";
            lvwDetails.Size = new System.Drawing.Size(687, 233);
            lvwDetails.TabIndex = 5;
            lvwDetails.UseCompatibleStateImageBehavior = false;
            lvwDetails.View = System.Windows.Forms.View.Details;
            lvwDetails.Visible = false;
            lvwDetails.MouseClick += lvwDetails_MouseClick;
            lvwDetails.Leave += lvwDetails_Leave;
            lvwDetails.KeyPress += lvwDetails_KeyPress;
            // 
            // btnAdd
            // 
            btnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnAdd.Location = new System.Drawing.Point(1, 67);
            btnAdd.Margin = new System.Windows.Forms.Padding(0);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(93, 34);
            btnAdd.TabIndex = 7;
            btnAdd.Text = "OK [F1]";
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += btnAdd_Click;
            // 
            // dtpDate
            // 
            dtpDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dtpDate.CustomFormat = "dd-MM-yyyy";
            dtpDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpDate.Location = new System.Drawing.Point(856, 37);
            dtpDate.Margin = new System.Windows.Forms.Padding(1);
            dtpDate.Name = "dtpDate";
            dtpDate.Size = new System.Drawing.Size(84, 20);
            dtpDate.TabIndex = 94;
            // 
            // btnClose
            // 
            btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnClose.ForeColor = System.Drawing.Color.Firebrick;
            btnClose.Location = new System.Drawing.Point(913, 67);
            btnClose.Margin = new System.Windows.Forms.Padding(0);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(29, 34);
            btnClose.TabIndex = 96;
            btnClose.Text = "X";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            // 
            // btnOrderNo
            // 
            btnOrderNo.Dock = System.Windows.Forms.DockStyle.Fill;
            btnOrderNo.Location = new System.Drawing.Point(114, 36);
            btnOrderNo.Margin = new System.Windows.Forms.Padding(0);
            btnOrderNo.Name = "btnOrderNo";
            btnOrderNo.Size = new System.Drawing.Size(91, 32);
            btnOrderNo.TabIndex = 97;
            btnOrderNo.Tag = "0";
            btnOrderNo.Text = "&Search";
            btnOrderNo.UseVisualStyleBackColor = true;
            btnOrderNo.Click += btnOrderNo_Click;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Dock = System.Windows.Forms.DockStyle.Fill;
            label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label22.ForeColor = System.Drawing.Color.FromArgb(192, 0, 192);
            label22.Location = new System.Drawing.Point(754, 35);
            label22.Margin = new System.Windows.Forms.Padding(1);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(91, 30);
            label22.TabIndex = 169;
            label22.Text = " Delivery Date";
            label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSupplier
            // 
            lblSupplier.AutoSize = true;
            lblSupplier.BackColor = System.Drawing.Color.WhiteSmoke;
            lblSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
            lblSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblSupplier.Location = new System.Drawing.Point(417, 2);
            lblSupplier.Margin = new System.Windows.Forms.Padding(0);
            lblSupplier.Name = "lblSupplier";
            lblSupplier.Size = new System.Drawing.Size(276, 32);
            lblSupplier.TabIndex = 2;
            lblSupplier.Text = "*Name of Supplier Co [STEP 1]";
            lblSupplier.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            lblSupplier.Click += lblSupplier_Click;
            // 
            // cmbCustomer
            // 
            cmbCustomer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cmbCustomer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            cmbCustomer.FormattingEnabled = true;
            cmbCustomer.Location = new System.Drawing.Point(418, 37);
            cmbCustomer.Margin = new System.Windows.Forms.Padding(1);
            cmbCustomer.Name = "cmbCustomer";
            cmbCustomer.Size = new System.Drawing.Size(274, 23);
            cmbCustomer.TabIndex = 0;
            cmbCustomer.Tag = "1";
            cmbCustomer.SelectedIndexChanged += cmbCustomer_SelectedIndexChanged;
            // 
            // btnHelp
            // 
            btnHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnHelp.Location = new System.Drawing.Point(848, 68);
            btnHelp.Margin = new System.Windows.Forms.Padding(1);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new System.Drawing.Size(63, 32);
            btnHelp.TabIndex = 1990;
            btnHelp.Text = "Help";
            btnHelp.UseVisualStyleBackColor = true;
            btnHelp.Click += btnHelp_Click;
            // 
            // btnEmail
            // 
            btnEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            btnEmail.Enabled = false;
            btnEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnEmail.Location = new System.Drawing.Point(378, 68);
            btnEmail.Margin = new System.Windows.Forms.Padding(1);
            btnEmail.Name = "btnEmail";
            btnEmail.Size = new System.Drawing.Size(91, 32);
            btnEmail.TabIndex = 1989;
            btnEmail.Text = "E Mail";
            btnEmail.UseVisualStyleBackColor = true;
            btnEmail.Click += btnEmail_Click;
            // 
            // lblJobDetails
            // 
            lblJobDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblJobDetails.ForeColor = System.Drawing.Color.Blue;
            lblJobDetails.Location = new System.Drawing.Point(380, 34);
            lblJobDetails.Name = "lblJobDetails";
            lblJobDetails.Size = new System.Drawing.Size(85, 20);
            lblJobDetails.TabIndex = 1988;
            lblJobDetails.Text = "Job details:";
            lblJobDetails.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblJobDetails.Visible = false;
            // 
            // chkAsap
            // 
            chkAsap.AutoSize = true;
            chkAsap.Checked = true;
            chkAsap.CheckState = System.Windows.Forms.CheckState.Checked;
            chkAsap.ForeColor = System.Drawing.Color.Blue;
            chkAsap.Location = new System.Drawing.Point(662, 37);
            chkAsap.Name = "chkAsap";
            chkAsap.Size = new System.Drawing.Size(63, 20);
            chkAsap.TabIndex = 1985;
            chkAsap.Text = "Asap";
            toolTip1.SetToolTip(chkAsap, "As soon as Possible..");
            chkAsap.UseVisualStyleBackColor = true;
            // 
            // lblEmpNo
            // 
            lblEmpNo.AutoSize = true;
            lblEmpNo.Dock = System.Windows.Forms.DockStyle.Fill;
            lblEmpNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblEmpNo.Location = new System.Drawing.Point(2, 35);
            lblEmpNo.Margin = new System.Windows.Forms.Padding(1);
            lblEmpNo.Name = "lblEmpNo";
            lblEmpNo.Size = new System.Drawing.Size(91, 30);
            lblEmpNo.TabIndex = 214;
            lblEmpNo.Text = "* Prepared by";
            lblEmpNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbEmpNo
            // 
            cmbEmpNo.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbEmpNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbEmpNo.FormattingEnabled = true;
            cmbEmpNo.Location = new System.Drawing.Point(96, 35);
            cmbEmpNo.Margin = new System.Windows.Forms.Padding(1);
            cmbEmpNo.Name = "cmbEmpNo";
            cmbEmpNo.Size = new System.Drawing.Size(91, 24);
            cmbEmpNo.TabIndex = 215;
            cmbEmpNo.Tag = "0";
            cmbEmpNo.SelectedIndexChanged += cmbEmpNo_SelectedIndexChanged;
            // 
            // btnEdit
            // 
            btnEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            btnEdit.Enabled = false;
            btnEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnEdit.Location = new System.Drawing.Point(96, 68);
            btnEdit.Margin = new System.Windows.Forms.Padding(1);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new System.Drawing.Size(91, 32);
            btnEdit.TabIndex = 201;
            btnEdit.Text = "&Edit";
            btnEdit.UseVisualStyleBackColor = true;
            btnEdit.Click += btnAdd_Click;
            // 
            // btnPdfOrder
            // 
            btnPdfOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            btnPdfOrder.Enabled = false;
            btnPdfOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnPdfOrder.ForeColor = System.Drawing.Color.Purple;
            btnPdfOrder.Location = new System.Drawing.Point(283, 67);
            btnPdfOrder.Margin = new System.Windows.Forms.Padding(0);
            btnPdfOrder.Name = "btnPdfOrder";
            btnPdfOrder.Size = new System.Drawing.Size(93, 34);
            btnPdfOrder.TabIndex = 200;
            btnPdfOrder.Text = "Print [P/o]";
            btnPdfOrder.UseVisualStyleBackColor = true;
            btnPdfOrder.Click += btnPdfOrder_Click;
            // 
            // lblGrand
            // 
            lblGrand.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblGrand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblGrand.Location = new System.Drawing.Point(472, 39);
            lblGrand.Margin = new System.Windows.Forms.Padding(1);
            lblGrand.Name = "lblGrand";
            lblGrand.Size = new System.Drawing.Size(91, 21);
            lblGrand.TabIndex = 199;
            lblGrand.Text = "Grand Total";
            lblGrand.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblGrandTotal
            // 
            lblGrandTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblGrandTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            lblGrandTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblGrandTotal.ForeColor = System.Drawing.Color.Red;
            lblGrandTotal.Location = new System.Drawing.Point(566, 35);
            lblGrandTotal.Margin = new System.Windows.Forms.Padding(1);
            lblGrandTotal.Name = "lblGrandTotal";
            lblGrandTotal.Size = new System.Drawing.Size(91, 30);
            lblGrandTotal.TabIndex = 198;
            lblGrandTotal.Text = "0.00";
            lblGrandTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            toolTip1.SetToolTip(lblGrandTotal, "Total + Expense + Discount\r\n ");
            // 
            // btnRemove
            // 
            btnRemove.Dock = System.Windows.Forms.DockStyle.Fill;
            btnRemove.Enabled = false;
            btnRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnRemove.Location = new System.Drawing.Point(190, 68);
            btnRemove.Margin = new System.Windows.Forms.Padding(1);
            btnRemove.Name = "btnRemove";
            btnRemove.Size = new System.Drawing.Size(91, 32);
            btnRemove.TabIndex = 192;
            btnRemove.Text = "&Remove";
            btnRemove.UseVisualStyleBackColor = true;
            btnRemove.Click += btnRemove_Click;
            // 
            // btnClear
            // 
            btnClear.Dock = System.Windows.Forms.DockStyle.Fill;
            btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnClear.Location = new System.Drawing.Point(660, 68);
            btnClear.Margin = new System.Windows.Forms.Padding(1);
            btnClear.Name = "btnClear";
            btnClear.Size = new System.Drawing.Size(91, 32);
            btnClear.TabIndex = 190;
            btnClear.Text = "&Clear";
            btnClear.UseVisualStyleBackColor = true;
            btnClear.Click += btnClear_Click;
            // 
            // dtpDeliveryDate
            // 
            dtpDeliveryDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tabBottom.SetColumnSpan(dtpDeliveryDate, 2);
            dtpDeliveryDate.CustomFormat = "dd-MM-yyyy";
            dtpDeliveryDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dtpDeliveryDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpDeliveryDate.Location = new System.Drawing.Point(848, 35);
            dtpDeliveryDate.Margin = new System.Windows.Forms.Padding(1);
            dtpDeliveryDate.Name = "dtpDeliveryDate";
            dtpDeliveryDate.Size = new System.Drawing.Size(93, 20);
            dtpDeliveryDate.TabIndex = 168;
            // 
            // btnMasters2
            // 
            btnMasters2.Dock = System.Windows.Forms.DockStyle.Fill;
            btnMasters2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnMasters2.Location = new System.Drawing.Point(848, 2);
            btnMasters2.Margin = new System.Windows.Forms.Padding(0);
            btnMasters2.Name = "btnMasters2";
            btnMasters2.Size = new System.Drawing.Size(95, 23);
            btnMasters2.TabIndex = 22239;
            btnMasters2.Text = "New";
            toolTip1.SetToolTip(btnMasters2, "Entried added in [Masters 1] is available in Dropdown List, without Reloadding...");
            btnMasters2.UseVisualStyleBackColor = true;
            btnMasters2.Click += btnMasters_Click;
            // 
            // chkPayment
            // 
            tabTerms.SetColumnSpan(chkPayment, 2);
            chkPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            chkPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkPayment.FormattingEnabled = true;
            chkPayment.Location = new System.Drawing.Point(474, 28);
            chkPayment.Margin = new System.Windows.Forms.Padding(1);
            chkPayment.Name = "chkPayment";
            tabTerms.SetRowSpan(chkPayment, 2);
            chkPayment.Size = new System.Drawing.Size(468, 84);
            chkPayment.TabIndex = 1;
            // 
            // btnMasters
            // 
            btnMasters.Dock = System.Windows.Forms.DockStyle.Fill;
            btnMasters.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnMasters.Location = new System.Drawing.Point(378, 2);
            btnMasters.Margin = new System.Windows.Forms.Padding(0);
            btnMasters.Name = "btnMasters";
            btnMasters.Size = new System.Drawing.Size(93, 23);
            btnMasters.TabIndex = 22240;
            btnMasters.Text = "New";
            toolTip1.SetToolTip(btnMasters, "Entried added in [Masters 1] is available in Dropdown List, without Reloadding...");
            btnMasters.UseVisualStyleBackColor = true;
            btnMasters.Click += btnMasters_Click;
            // 
            // chkDelivery
            // 
            tabTerms.SetColumnSpan(chkDelivery, 3);
            chkDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
            chkDelivery.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkDelivery.FormattingEnabled = true;
            chkDelivery.Location = new System.Drawing.Point(3, 28);
            chkDelivery.Margin = new System.Windows.Forms.Padding(1);
            chkDelivery.Name = "chkDelivery";
            tabTerms.SetRowSpan(chkDelivery, 2);
            chkDelivery.Size = new System.Drawing.Size(467, 84);
            chkDelivery.TabIndex = 1;
            chkDelivery.SelectedIndexChanged += chkDelivery_SelectedIndexChanged;
            // 
            // chkExpired
            // 
            chkExpired.AutoSize = true;
            chkExpired.BackColor = System.Drawing.Color.WhiteSmoke;
            chkExpired.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkExpired.Location = new System.Drawing.Point(2, 2);
            chkExpired.Name = "chkExpired";
            chkExpired.Size = new System.Drawing.Size(91, 17);
            chkExpired.TabIndex = 189;
            chkExpired.Tag = "1";
            chkExpired.Text = "Show Expired";
            chkExpired.UseVisualStyleBackColor = false;
            // 
            // optNameS
            // 
            optNameS.AutoSize = true;
            optNameS.BackColor = System.Drawing.Color.WhiteSmoke;
            optNameS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            optNameS.ForeColor = System.Drawing.Color.Purple;
            optNameS.Location = new System.Drawing.Point(423, 4);
            optNameS.Name = "optNameS";
            optNameS.Size = new System.Drawing.Size(94, 17);
            optNameS.TabIndex = 22243;
            optNameS.Text = "Name [start]";
            optNameS.UseVisualStyleBackColor = false;
            // 
            // optPartNo
            // 
            optPartNo.AutoSize = true;
            optPartNo.BackColor = System.Drawing.Color.WhiteSmoke;
            optPartNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            optPartNo.ForeColor = System.Drawing.Color.FromArgb(0, 64, 0);
            optPartNo.Location = new System.Drawing.Point(331, 4);
            optPartNo.Name = "optPartNo";
            optPartNo.Size = new System.Drawing.Size(68, 17);
            optPartNo.TabIndex = 22242;
            optPartNo.Text = "Part No";
            optPartNo.UseVisualStyleBackColor = false;
            // 
            // optCode
            // 
            optCode.AutoSize = true;
            optCode.BackColor = System.Drawing.Color.WhiteSmoke;
            optCode.Checked = true;
            optCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            optCode.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            optCode.Location = new System.Drawing.Point(262, 4);
            optCode.Name = "optCode";
            optCode.Size = new System.Drawing.Size(54, 17);
            optCode.TabIndex = 22241;
            optCode.TabStop = true;
            optCode.Text = "Code";
            optCode.UseVisualStyleBackColor = false;
            // 
            // g2
            // 
            g2.AllowUserToResizeColumns = false;
            g2.ColumnHeadersHeight = 40;
            g2.Dock = System.Windows.Forms.DockStyle.Fill;
            g2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            g2.Location = new System.Drawing.Point(0, 0);
            g2.Margin = new System.Windows.Forms.Padding(1);
            g2.Name = "g2";
            g2.ReadOnly = true;
            g2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            g2.RowHeadersWidth = 20;
            g2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            g2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            g2.Size = new System.Drawing.Size(939, 27);
            g2.TabIndex = 22238;
            // 
            // lblSupplierType
            // 
            lblSupplierType.AutoSize = true;
            lblSupplierType.BackColor = System.Drawing.Color.Transparent;
            lblSupplierType.Dock = System.Windows.Forms.DockStyle.Fill;
            lblSupplierType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSupplierType.ForeColor = System.Drawing.Color.FromArgb(192, 0, 192);
            lblSupplierType.Location = new System.Drawing.Point(293, 2);
            lblSupplierType.Margin = new System.Windows.Forms.Padding(0);
            lblSupplierType.Name = "lblSupplierType";
            lblSupplierType.Size = new System.Drawing.Size(60, 32);
            lblSupplierType.TabIndex = 1984;
            lblSupplierType.Text = "Supp/No";
            lblSupplierType.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Dock = System.Windows.Forms.DockStyle.Fill;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(2, 2);
            label1.Margin = new System.Windows.Forms.Padding(0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(110, 32);
            label1.TabIndex = 192;
            label1.Text = "*Order No";
            label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblDate
            // 
            lblDate.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblDate.AutoSize = true;
            lblDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblDate.Location = new System.Drawing.Point(858, 19);
            lblDate.Name = "lblDate";
            lblDate.Size = new System.Drawing.Size(80, 15);
            lblDate.TabIndex = 188;
            lblDate.Text = "Order Date";
            lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lvwBatchNos
            // 
            lvwBatchNos.BackColor = System.Drawing.Color.AliceBlue;
            lvwBatchNos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lvwBatchNos.ForeColor = System.Drawing.Color.Blue;
            lvwBatchNos.Location = new System.Drawing.Point(373, -2);
            lvwBatchNos.Name = "lvwBatchNos";
            lvwBatchNos.Size = new System.Drawing.Size(421, 181);
            lvwBatchNos.TabIndex = 22240;
            lvwBatchNos.UseCompatibleStateImageBehavior = false;
            lvwBatchNos.View = System.Windows.Forms.View.Details;
            lvwBatchNos.Visible = false;
            lvwBatchNos.MouseClick += lvwBatchNos_MouseClick;
            lvwBatchNos.Leave += lvwBatchNos_Leave;
            lvwBatchNos.KeyPress += lvwBatchNos_KeyPress;
            // 
            // lvwMfg
            // 
            lvwMfg.BackColor = System.Drawing.Color.AliceBlue;
            lvwMfg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lvwMfg.ForeColor = System.Drawing.Color.Blue;
            lvwMfg.Location = new System.Drawing.Point(249, -2);
            lvwMfg.Name = "lvwMfg";
            lvwMfg.Size = new System.Drawing.Size(250, 181);
            lvwMfg.TabIndex = 22239;
            lvwMfg.UseCompatibleStateImageBehavior = false;
            lvwMfg.View = System.Windows.Forms.View.Details;
            lvwMfg.Visible = false;
            lvwMfg.MouseClick += lvwMfg_MouseClick;
            lvwMfg.Leave += txtMfg_Leave;
            lvwMfg.KeyPress += lvwMfg_KeyPress;
            // 
            // txtMfg
            // 
            txtMfg.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtMfg.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtMfg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtMfg.Location = new System.Drawing.Point(162, 22);
            txtMfg.Margin = new System.Windows.Forms.Padding(0);
            txtMfg.Name = "txtMfg";
            txtMfg.Size = new System.Drawing.Size(42, 20);
            txtMfg.TabIndex = 22237;
            txtMfg.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMfg
            // 
            lblMfg.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblMfg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblMfg.Location = new System.Drawing.Point(163, 8);
            lblMfg.Margin = new System.Windows.Forms.Padding(1);
            lblMfg.Name = "lblMfg";
            lblMfg.Size = new System.Drawing.Size(40, 11);
            lblMfg.TabIndex = 22236;
            lblMfg.Text = "Mfg Co";
            lblMfg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtEy
            // 
            txtEy.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtEy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtEy.Location = new System.Drawing.Point(392, 22);
            txtEy.Margin = new System.Windows.Forms.Padding(0);
            txtEy.MaxLength = 5;
            txtEy.Name = "txtEy";
            txtEy.Size = new System.Drawing.Size(42, 20);
            txtEy.TabIndex = 22235;
            txtEy.Text = "00/00";
            txtEy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtEy.KeyUp += txtIc_KeyUp;
            txtEy.KeyPress += txtQy_KeyPress;
            // 
            // txtCc
            // 
            txtCc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtCc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtCc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtCc.Location = new System.Drawing.Point(494, 22);
            txtCc.Margin = new System.Windows.Forms.Padding(0);
            txtCc.Name = "txtCc";
            txtCc.Size = new System.Drawing.Size(56, 20);
            txtCc.TabIndex = 22234;
            txtCc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtCc.KeyUp += txtIc_KeyUp;
            // 
            // lblCc
            // 
            lblCc.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblCc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblCc.Location = new System.Drawing.Point(495, 8);
            lblCc.Margin = new System.Windows.Forms.Padding(1);
            lblCc.Name = "lblCc";
            lblCc.Size = new System.Drawing.Size(54, 11);
            lblCc.TabIndex = 22233;
            lblCc.Tag = "0";
            lblCc.Text = "Part No";
            lblCc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUt
            // 
            lblUt.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblUt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblUt.Location = new System.Drawing.Point(877, 8);
            lblUt.Margin = new System.Windows.Forms.Padding(1);
            lblUt.Name = "lblUt";
            lblUt.Size = new System.Drawing.Size(63, 11);
            lblUt.TabIndex = 194;
            lblUt.Text = "Unit";
            lblUt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtUt
            // 
            txtUt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtUt.Enabled = false;
            txtUt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtUt.Location = new System.Drawing.Point(876, 22);
            txtUt.Margin = new System.Windows.Forms.Padding(0);
            txtUt.Name = "txtUt";
            txtUt.ReadOnly = true;
            txtUt.Size = new System.Drawing.Size(65, 20);
            txtUt.TabIndex = 193;
            txtUt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMrp
            // 
            lblMrp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblMrp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblMrp.Location = new System.Drawing.Point(680, 8);
            lblMrp.Margin = new System.Windows.Forms.Padding(1);
            lblMrp.Name = "lblMrp";
            lblMrp.Size = new System.Drawing.Size(54, 11);
            lblMrp.TabIndex = 192;
            lblMrp.Text = "MRP";
            lblMrp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMrp
            // 
            txtMrp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtMrp.Enabled = false;
            txtMrp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtMrp.Location = new System.Drawing.Point(679, 22);
            txtMrp.Margin = new System.Windows.Forms.Padding(0);
            txtMrp.Name = "txtMrp";
            txtMrp.Size = new System.Drawing.Size(56, 20);
            txtMrp.TabIndex = 191;
            txtMrp.Text = "0.00";
            txtMrp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtMrp.KeyUp += txtIc_KeyUp;
            // 
            // lblTx
            // 
            lblTx.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblTx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblTx.Location = new System.Drawing.Point(553, 8);
            lblTx.Margin = new System.Windows.Forms.Padding(1);
            lblTx.Name = "lblTx";
            lblTx.Size = new System.Drawing.Size(53, 11);
            lblTx.TabIndex = 190;
            lblTx.Text = "Taxes";
            lblTx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTx
            // 
            txtTx.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtTx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtTx.Location = new System.Drawing.Point(552, 22);
            txtTx.Margin = new System.Windows.Forms.Padding(0);
            txtTx.Name = "txtTx";
            txtTx.ReadOnly = true;
            txtTx.Size = new System.Drawing.Size(55, 20);
            txtTx.TabIndex = 189;
            txtTx.Text = "0.00";
            txtTx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblIt
            // 
            lblIt.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblIt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblIt.Location = new System.Drawing.Point(738, 8);
            lblIt.Margin = new System.Windows.Forms.Padding(1);
            lblIt.Name = "lblIt";
            lblIt.Size = new System.Drawing.Size(135, 11);
            lblIt.TabIndex = 185;
            lblIt.Text = "Product Name";
            lblIt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmdPlus
            // 
            cmdPlus.Dock = System.Windows.Forms.DockStyle.Fill;
            cmdPlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            cmdPlus.ForeColor = System.Drawing.Color.Red;
            cmdPlus.Location = new System.Drawing.Point(2, 3);
            cmdPlus.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            cmdPlus.Name = "cmdPlus";
            tabMiddle.SetRowSpan(cmdPlus, 2);
            cmdPlus.Size = new System.Drawing.Size(25, 41);
            cmdPlus.TabIndex = 186;
            cmdPlus.Text = "x";
            cmdPlus.UseVisualStyleBackColor = true;
            cmdPlus.Click += cmdPlus_Click;
            // 
            // lblAm
            // 
            lblAm.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblAm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblAm.Location = new System.Drawing.Point(610, 8);
            lblAm.Margin = new System.Windows.Forms.Padding(1);
            lblAm.Name = "lblAm";
            lblAm.Size = new System.Drawing.Size(66, 11);
            lblAm.TabIndex = 183;
            lblAm.Text = "Amount";
            lblAm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSl
            // 
            txtSl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtSl.Enabled = false;
            txtSl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtSl.Location = new System.Drawing.Point(29, 22);
            txtSl.Margin = new System.Windows.Forms.Padding(0);
            txtSl.Name = "txtSl";
            txtSl.Size = new System.Drawing.Size(34, 20);
            txtSl.TabIndex = 2;
            txtSl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtSl.KeyPress += txtSl_KeyPress;
            // 
            // lblEy
            // 
            lblEy.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblEy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblEy.Location = new System.Drawing.Point(393, 8);
            lblEy.Margin = new System.Windows.Forms.Padding(1);
            lblEy.Name = "lblEy";
            lblEy.Size = new System.Drawing.Size(40, 11);
            lblEy.TabIndex = 183;
            lblEy.Text = "Expiry";
            lblEy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCy
            // 
            txtCy.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtCy.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtCy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtCy.Location = new System.Drawing.Point(65, 22);
            txtCy.Margin = new System.Windows.Forms.Padding(0);
            txtCy.Name = "txtCy";
            txtCy.Size = new System.Drawing.Size(17, 20);
            txtCy.TabIndex = 3;
            txtCy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtCy.KeyUp += txtIc_KeyUp;
            txtCy.KeyPress += txtCy_KeyPress;
            txtCy.Enter += txtCy_Enter;
            // 
            // lblRt
            // 
            lblRt.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblRt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblRt.Location = new System.Drawing.Point(437, 8);
            lblRt.Margin = new System.Windows.Forms.Padding(1);
            lblRt.Name = "lblRt";
            lblRt.Size = new System.Drawing.Size(54, 11);
            lblRt.TabIndex = 183;
            lblRt.Text = "Rate";
            lblRt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIt
            // 
            txtIt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtIt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtIt.Location = new System.Drawing.Point(737, 22);
            txtIt.Margin = new System.Windows.Forms.Padding(0);
            txtIt.Name = "txtIt";
            txtIt.ReadOnly = true;
            txtIt.Size = new System.Drawing.Size(137, 20);
            txtIt.TabIndex = 184;
            txtIt.KeyPress += txtIt_KeyPress;
            // 
            // lblBh
            // 
            lblBh.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblBh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblBh.Location = new System.Drawing.Point(323, 8);
            lblBh.Margin = new System.Windows.Forms.Padding(1);
            lblBh.Name = "lblBh";
            lblBh.Size = new System.Drawing.Size(66, 11);
            lblBh.TabIndex = 181;
            lblBh.Text = "Batch No";
            lblBh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIc
            // 
            txtIc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtIc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtIc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtIc.Location = new System.Drawing.Point(84, 22);
            txtIc.Margin = new System.Windows.Forms.Padding(0);
            txtIc.Name = "txtIc";
            txtIc.Size = new System.Drawing.Size(76, 20);
            txtIc.TabIndex = 4;
            txtIc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtIc.KeyUp += txtIc_KeyUp;
            txtIc.KeyPress += txtIc_KeyPress;
            txtIc.MouseHover += txtIc_MouseHover;
            // 
            // lblQy
            // 
            lblQy.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblQy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblQy.Location = new System.Drawing.Point(265, 8);
            lblQy.Margin = new System.Windows.Forms.Padding(1);
            lblQy.Name = "lblQy";
            lblQy.Size = new System.Drawing.Size(54, 11);
            lblQy.TabIndex = 181;
            lblQy.Text = "Qty";
            lblQy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtQy
            // 
            txtQy.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtQy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtQy.Location = new System.Drawing.Point(264, 22);
            txtQy.Margin = new System.Windows.Forms.Padding(0);
            txtQy.Name = "txtQy";
            txtQy.Size = new System.Drawing.Size(56, 20);
            txtQy.TabIndex = 5;
            txtQy.Text = "0";
            txtQy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtQy.Leave += txtQy_Leave;
            txtQy.KeyUp += txtIc_KeyUp;
            txtQy.KeyPress += txtQy_KeyPress;
            txtQy.Enter += txtQy_Enter;
            // 
            // lblIc
            // 
            lblIc.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblIc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblIc.Location = new System.Drawing.Point(84, 7);
            lblIc.Margin = new System.Windows.Forms.Padding(0);
            lblIc.Name = "lblIc";
            lblIc.Size = new System.Drawing.Size(76, 13);
            lblIc.TabIndex = 179;
            lblIc.Text = "Code/Name";
            lblIc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtBh
            // 
            txtBh.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtBh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtBh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtBh.Location = new System.Drawing.Point(322, 22);
            txtBh.Margin = new System.Windows.Forms.Padding(0);
            txtBh.Name = "txtBh";
            txtBh.Size = new System.Drawing.Size(68, 20);
            txtBh.TabIndex = 7;
            txtBh.Tag = "5";
            txtBh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtBh.KeyUp += txtIc_KeyUp;
            txtBh.KeyPress += txtBh_KeyPress;
            // 
            // lblCy
            // 
            lblCy.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblCy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblCy.Location = new System.Drawing.Point(66, 8);
            lblCy.Margin = new System.Windows.Forms.Padding(1);
            lblCy.Name = "lblCy";
            lblCy.Size = new System.Drawing.Size(15, 11);
            lblCy.TabIndex = 177;
            lblCy.Text = "c";
            lblCy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtAm
            // 
            txtAm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtAm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtAm.Location = new System.Drawing.Point(609, 22);
            txtAm.Margin = new System.Windows.Forms.Padding(0);
            txtAm.Name = "txtAm";
            txtAm.ReadOnly = true;
            txtAm.Size = new System.Drawing.Size(68, 20);
            txtAm.TabIndex = 10;
            txtAm.Text = "0.00";
            txtAm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtAm.KeyPress += txtAm_KeyPress;
            // 
            // lblSl
            // 
            lblSl.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblSl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblSl.Location = new System.Drawing.Point(30, 8);
            lblSl.Margin = new System.Windows.Forms.Padding(1);
            lblSl.Name = "lblSl";
            lblSl.Size = new System.Drawing.Size(32, 11);
            lblSl.TabIndex = 175;
            lblSl.Text = "S#";
            lblSl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtRt
            // 
            txtRt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtRt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtRt.Location = new System.Drawing.Point(436, 22);
            txtRt.Margin = new System.Windows.Forms.Padding(0);
            txtRt.Name = "txtRt";
            txtRt.Size = new System.Drawing.Size(56, 20);
            txtRt.TabIndex = 6;
            txtRt.Text = "0.00";
            txtRt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtRt.Leave += txtQy_Leave;
            txtRt.KeyUp += txtIc_KeyUp;
            txtRt.KeyPress += txtQy_KeyPress;
            txtRt.Enter += txtQy_Enter;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem1 });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(143, 26);
            contextMenuStrip1.Text = "INSERT ROW";
            toolTip1.SetToolTip(contextMenuStrip1, "Insert One New Row at this Position..");
            contextMenuStrip1.Click += toolStripMenuItem1_Click;
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            toolStripMenuItem1.Text = "INSERT ROW";
            // 
            // txtLines2
            // 
            txtLines2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtLines2.ForeColor = System.Drawing.Color.Green;
            txtLines2.Location = new System.Drawing.Point(580, 429);
            txtLines2.MaxLength = 2;
            txtLines2.Name = "txtLines2";
            txtLines2.Size = new System.Drawing.Size(44, 22);
            txtLines2.TabIndex = 22264;
            txtLines2.Tag = "[PDF Print]  Spacing between Final Approval && Instructions..";
            txtLines2.Text = "35";
            txtLines2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            toolTip1.SetToolTip(txtLines2, "[PDF Print]  Spacing between Final Approval & Instructions..");
            txtLines2.Visible = false;
            // 
            // txtLines1
            // 
            txtLines1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtLines1.ForeColor = System.Drawing.Color.Green;
            txtLines1.Location = new System.Drawing.Point(486, 429);
            txtLines1.MaxLength = 2;
            txtLines1.Name = "txtLines1";
            txtLines1.Size = new System.Drawing.Size(44, 22);
            txtLines1.TabIndex = 22263;
            txtLines1.Tag = "[PDF Print]  Spacing between Product List && Delivery Details..";
            txtLines1.Text = "1";
            txtLines1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            toolTip1.SetToolTip(txtLines1, "[PDF Print]  Spacing between Product List & Delivery Details..");
            txtLines1.Visible = false;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Controls.Add(tabPage5);
            tabControl1.Controls.Add(tabPage4);
            tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            tabControl1.Location = new System.Drawing.Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(961, 643);
            tabControl1.TabIndex = 3;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(tabMain);
            tabPage1.Location = new System.Drawing.Point(4, 25);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(953, 614);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Main Page";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabMain
            // 
            tabMain.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tabMain.ColumnCount = 1;
            tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tabMain.Controls.Add(tabTop, 0, 0);
            tabMain.Controls.Add(tabMiddle, 0, 1);
            tabMain.Controls.Add(tabTerms, 0, 2);
            tabMain.Controls.Add(tabBottom, 0, 3);
            tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tabMain.Location = new System.Drawing.Point(3, 3);
            tabMain.Name = "tabMain";
            tabMain.RowCount = 4;
            tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17F));
            tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 21F));
            tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17F));
            tabMain.Size = new System.Drawing.Size(947, 608);
            tabMain.TabIndex = 3;
            // 
            // tabTop
            // 
            tabTop.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            tabTop.ColumnCount = 9;
            tabMain.SetColumnSpan(tabTop, 2);
            tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.95215F));
            tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.914886F));
            tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.13712F));
            tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.599031F));
            tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.599031F));
            tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.92713F));
            tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.97085F));
            tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.987854F));
            tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.911953F));
            tabTop.Controls.Add(lblCurrency, 4, 0);
            tabTop.Controls.Add(chkAutoTax, 6, 0);
            tabTop.Controls.Add(chkAuto, 2, 1);
            tabTop.Controls.Add(label1, 0, 0);
            tabTop.Controls.Add(btnOrderNo, 1, 1);
            tabTop.Controls.Add(cmbCustomer, 5, 1);
            tabTop.Controls.Add(lblSupplier, 5, 0);
            tabTop.Controls.Add(lblQy0Help, 0, 2);
            tabTop.Controls.Add(dtpDate, 8, 1);
            tabTop.Controls.Add(lblHelp0, 1, 0);
            tabTop.Controls.Add(lblDate, 8, 0);
            tabTop.Controls.Add(txtCustNo, 3, 1);
            tabTop.Controls.Add(lblSupplierType, 3, 0);
            tabTop.Controls.Add(btnCustNo, 4, 1);
            tabTop.Controls.Add(cmbInterState, 6, 1);
            tabTop.Controls.Add(txtOrderNo, 0, 1);
            tabTop.Controls.Add(lblDeliveryNo, 5, 2);
            tabTop.Controls.Add(txtDeliveryNo, 6, 2);
            tabTop.Dock = System.Windows.Forms.DockStyle.Fill;
            tabTop.Location = new System.Drawing.Point(2, 2);
            tabTop.Margin = new System.Windows.Forms.Padding(1);
            tabTop.Name = "tabTop";
            tabTop.RowCount = 3;
            tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            tabTop.Size = new System.Drawing.Size(943, 100);
            tabTop.TabIndex = 0;
            // 
            // lblCurrency
            // 
            lblCurrency.AutoSize = true;
            lblCurrency.BackColor = System.Drawing.Color.Transparent;
            lblCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
            lblCurrency.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblCurrency.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            lblCurrency.Location = new System.Drawing.Point(355, 2);
            lblCurrency.Margin = new System.Windows.Forms.Padding(0);
            lblCurrency.Name = "lblCurrency";
            lblCurrency.Size = new System.Drawing.Size(60, 32);
            lblCurrency.TabIndex = 22270;
            lblCurrency.Tag = "0;1";
            lblCurrency.Text = "Currency Rs ";
            lblCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkAutoTax
            // 
            chkAutoTax.AutoSize = true;
            chkAutoTax.BackColor = System.Drawing.Color.WhiteSmoke;
            chkAutoTax.Checked = true;
            chkAutoTax.CheckState = System.Windows.Forms.CheckState.Checked;
            tabTop.SetColumnSpan(chkAutoTax, 2);
            chkAutoTax.Dock = System.Windows.Forms.DockStyle.Fill;
            chkAutoTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            chkAutoTax.ForeColor = System.Drawing.Color.Navy;
            chkAutoTax.Location = new System.Drawing.Point(698, 2);
            chkAutoTax.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            chkAutoTax.Name = "chkAutoTax";
            chkAutoTax.Size = new System.Drawing.Size(155, 32);
            chkAutoTax.TabIndex = 22269;
            chkAutoTax.Text = "Auto Calculate Taxes";
            chkAutoTax.UseVisualStyleBackColor = false;
            // 
            // chkAuto
            // 
            chkAuto.AutoSize = true;
            chkAuto.Checked = true;
            chkAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            chkAuto.Dock = System.Windows.Forms.DockStyle.Fill;
            chkAuto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            chkAuto.Location = new System.Drawing.Point(209, 36);
            chkAuto.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            chkAuto.Name = "chkAuto";
            chkAuto.Size = new System.Drawing.Size(82, 32);
            chkAuto.TabIndex = 1963;
            chkAuto.Text = "Auto No";
            chkAuto.UseVisualStyleBackColor = true;
            chkAuto.MouseLeave += chkAuto_MouseLeave;
            chkAuto.MouseHover += chkAuto_MouseHover;
            // 
            // lblQy0Help
            // 
            lblQy0Help.BackColor = System.Drawing.Color.WhiteSmoke;
            tabTop.SetColumnSpan(lblQy0Help, 5);
            lblQy0Help.Dock = System.Windows.Forms.DockStyle.Fill;
            lblQy0Help.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblQy0Help.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            lblQy0Help.Location = new System.Drawing.Point(3, 71);
            lblQy0Help.Margin = new System.Windows.Forms.Padding(1);
            lblQy0Help.Name = "lblQy0Help";
            lblQy0Help.Size = new System.Drawing.Size(411, 26);
            lblQy0Help.TabIndex = 181;
            lblQy0Help.Text = "R/O Qty:  Received Quantity excluding this GRN/Order Quantity";
            lblQy0Help.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHelp0
            // 
            lblHelp0.BackColor = System.Drawing.Color.WhiteSmoke;
            tabTop.SetColumnSpan(lblHelp0, 2);
            lblHelp0.Dock = System.Windows.Forms.DockStyle.Fill;
            lblHelp0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            lblHelp0.ForeColor = System.Drawing.Color.Navy;
            lblHelp0.Location = new System.Drawing.Point(114, 2);
            lblHelp0.Margin = new System.Windows.Forms.Padding(0);
            lblHelp0.Name = "lblHelp0";
            lblHelp0.Size = new System.Drawing.Size(177, 32);
            lblHelp0.TabIndex = 192;
            lblHelp0.Text = "[Help: Start with Supplier for his Product List, see Settings]";
            lblHelp0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCustNo
            // 
            txtCustNo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtCustNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtCustNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtCustNo.Location = new System.Drawing.Point(293, 36);
            txtCustNo.Margin = new System.Windows.Forms.Padding(0);
            txtCustNo.Name = "txtCustNo";
            txtCustNo.Size = new System.Drawing.Size(60, 22);
            txtCustNo.TabIndex = 4;
            txtCustNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnCustNo
            // 
            btnCustNo.Dock = System.Windows.Forms.DockStyle.Fill;
            btnCustNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            btnCustNo.ForeColor = System.Drawing.Color.FromArgb(192, 0, 192);
            btnCustNo.Location = new System.Drawing.Point(355, 36);
            btnCustNo.Margin = new System.Windows.Forms.Padding(0);
            btnCustNo.Name = "btnCustNo";
            btnCustNo.Size = new System.Drawing.Size(60, 32);
            btnCustNo.TabIndex = 97;
            btnCustNo.Text = "&Search";
            btnCustNo.UseVisualStyleBackColor = true;
            btnCustNo.Click += cmbCustomer_SelectedIndexChanged;
            // 
            // cmbInterState
            // 
            cmbInterState.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tabTop.SetColumnSpan(cmbInterState, 2);
            cmbInterState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbInterState.Enabled = false;
            cmbInterState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            cmbInterState.FormattingEnabled = true;
            cmbInterState.Location = new System.Drawing.Point(696, 37);
            cmbInterState.Margin = new System.Windows.Forms.Padding(1);
            cmbInterState.Name = "cmbInterState";
            cmbInterState.Size = new System.Drawing.Size(156, 23);
            cmbInterState.TabIndex = 0;
            // 
            // txtOrderNo
            // 
            txtOrderNo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtOrderNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtOrderNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtOrderNo.Location = new System.Drawing.Point(2, 36);
            txtOrderNo.Margin = new System.Windows.Forms.Padding(0);
            txtOrderNo.Name = "txtOrderNo";
            txtOrderNo.Size = new System.Drawing.Size(110, 22);
            txtOrderNo.TabIndex = 4;
            txtOrderNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblDeliveryNo
            // 
            lblDeliveryNo.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblDeliveryNo.AutoSize = true;
            lblDeliveryNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblDeliveryNo.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            lblDeliveryNo.Location = new System.Drawing.Point(420, 76);
            lblDeliveryNo.Name = "lblDeliveryNo";
            lblDeliveryNo.Size = new System.Drawing.Size(270, 15);
            lblDeliveryNo.TabIndex = 188;
            lblDeliveryNo.Text = "Delivery Note No && Date";
            lblDeliveryNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDeliveryNo
            // 
            txtDeliveryNo.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtDeliveryNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            tabTop.SetColumnSpan(txtDeliveryNo, 3);
            txtDeliveryNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtDeliveryNo.Location = new System.Drawing.Point(695, 73);
            txtDeliveryNo.Margin = new System.Windows.Forms.Padding(0);
            txtDeliveryNo.Name = "txtDeliveryNo";
            txtDeliveryNo.Size = new System.Drawing.Size(246, 22);
            txtDeliveryNo.TabIndex = 4;
            txtDeliveryNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabMiddle
            // 
            tabMiddle.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            tabMiddle.ColumnCount = 16;
            tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2.809935F));
            tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.746581F));
            tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.915873F));
            tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.411146F));
            tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.695842F));
            tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.24414F));
            tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.244305F));
            tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.533129F));
            tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.708204F));
            tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.244305F));
            tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.244305F));
            tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.086432F));
            tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.490993F));
            tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.244305F));
            tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.1362F));
            tabMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.244305F));
            tabMiddle.Controls.Add(lblSl, 1, 0);
            tabMiddle.Controls.Add(lblCy, 2, 0);
            tabMiddle.Controls.Add(lblIc, 3, 0);
            tabMiddle.Controls.Add(txtAm, 12, 1);
            tabMiddle.Controls.Add(txtCc, 10, 1);
            tabMiddle.Controls.Add(lblIt, 14, 0);
            tabMiddle.Controls.Add(lblMfg, 4, 0);
            tabMiddle.Controls.Add(lblQy, 6, 0);
            tabMiddle.Controls.Add(lblBh, 7, 0);
            tabMiddle.Controls.Add(lblEy, 8, 0);
            tabMiddle.Controls.Add(txtUt, 15, 1);
            tabMiddle.Controls.Add(txtEy, 8, 1);
            tabMiddle.Controls.Add(txtMrp, 13, 1);
            tabMiddle.Controls.Add(txtMfg, 4, 1);
            tabMiddle.Controls.Add(txtTx, 11, 1);
            tabMiddle.Controls.Add(lblRt, 9, 0);
            tabMiddle.Controls.Add(lblCc, 10, 0);
            tabMiddle.Controls.Add(lblTx, 11, 0);
            tabMiddle.Controls.Add(lblAm, 12, 0);
            tabMiddle.Controls.Add(lblUt, 15, 0);
            tabMiddle.Controls.Add(lblMrp, 13, 0);
            tabMiddle.Controls.Add(txtSl, 1, 1);
            tabMiddle.Controls.Add(txtRt, 9, 1);
            tabMiddle.Controls.Add(txtCy, 2, 1);
            tabMiddle.Controls.Add(txtBh, 7, 1);
            tabMiddle.Controls.Add(txtQy, 6, 1);
            tabMiddle.Controls.Add(txtIc, 3, 1);
            tabMiddle.Controls.Add(txtIt, 14, 1);
            tabMiddle.Controls.Add(panel2, 0, 2);
            tabMiddle.Controls.Add(panel3, 0, 3);
            tabMiddle.Controls.Add(cmdPlus, 0, 0);
            tabMiddle.Controls.Add(lblQy0, 5, 0);
            tabMiddle.Controls.Add(txtQy0, 5, 1);
            tabMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            tabMiddle.Location = new System.Drawing.Point(2, 105);
            tabMiddle.Margin = new System.Windows.Forms.Padding(1);
            tabMiddle.Name = "tabMiddle";
            tabMiddle.RowCount = 4;
            tabMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            tabMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9F));
            tabMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 74F));
            tabMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tabMiddle.Size = new System.Drawing.Size(943, 269);
            tabMiddle.TabIndex = 1;
            // 
            // panel2
            // 
            tabMiddle.SetColumnSpan(panel2, 17);
            panel2.Controls.Add(lvwBatchNos);
            panel2.Controls.Add(lvwMfg);
            panel2.Controls.Add(lvwDetails);
            panel2.Controls.Add(g1);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(2, 47);
            panel2.Margin = new System.Windows.Forms.Padding(0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(939, 191);
            panel2.TabIndex = 22238;
            // 
            // panel3
            // 
            tabMiddle.SetColumnSpan(panel3, 16);
            panel3.Controls.Add(optNameM);
            panel3.Controls.Add(optCode);
            panel3.Controls.Add(optNameS);
            panel3.Controls.Add(chkZeroStock);
            panel3.Controls.Add(chkExpired);
            panel3.Controls.Add(optPartNo);
            panel3.Controls.Add(g2);
            panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            panel3.Location = new System.Drawing.Point(2, 240);
            panel3.Margin = new System.Windows.Forms.Padding(0);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(939, 27);
            panel3.TabIndex = 22239;
            // 
            // optNameM
            // 
            optNameM.AutoSize = true;
            optNameM.BackColor = System.Drawing.Color.WhiteSmoke;
            optNameM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            optNameM.ForeColor = System.Drawing.Color.Navy;
            optNameM.Location = new System.Drawing.Point(614, 4);
            optNameM.Name = "optNameM";
            optNameM.Size = new System.Drawing.Size(131, 17);
            optNameM.TabIndex = 22244;
            optNameM.Text = "Name [Middle F11]";
            optNameM.UseVisualStyleBackColor = false;
            // 
            // chkZeroStock
            // 
            chkZeroStock.AutoSize = true;
            chkZeroStock.BackColor = System.Drawing.Color.WhiteSmoke;
            chkZeroStock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chkZeroStock.Location = new System.Drawing.Point(94, 2);
            chkZeroStock.Name = "chkZeroStock";
            chkZeroStock.Size = new System.Drawing.Size(63, 17);
            chkZeroStock.TabIndex = 189;
            chkZeroStock.Tag = "0";
            chkZeroStock.Text = "0 Stock";
            chkZeroStock.UseVisualStyleBackColor = false;
            // 
            // lblQy0
            // 
            lblQy0.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblQy0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblQy0.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            lblQy0.Location = new System.Drawing.Point(207, 8);
            lblQy0.Margin = new System.Windows.Forms.Padding(1);
            lblQy0.Name = "lblQy0";
            lblQy0.Size = new System.Drawing.Size(54, 11);
            lblQy0.TabIndex = 181;
            lblQy0.Text = "R/O Qty";
            lblQy0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtQy0
            // 
            txtQy0.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtQy0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtQy0.Location = new System.Drawing.Point(206, 22);
            txtQy0.Margin = new System.Windows.Forms.Padding(0);
            txtQy0.Name = "txtQy0";
            txtQy0.ReadOnly = true;
            txtQy0.Size = new System.Drawing.Size(56, 20);
            txtQy0.TabIndex = 5;
            txtQy0.Text = "0";
            txtQy0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtQy0.Leave += txtQy_Leave;
            txtQy0.KeyUp += txtIc_KeyUp;
            txtQy0.KeyPress += txtQy_KeyPress;
            txtQy0.Enter += txtQy_Enter;
            // 
            // tabTerms
            // 
            tabTerms.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            tabTerms.ColumnCount = 5;
            tabMain.SetColumnSpan(tabTerms, 2);
            tabTerms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tabTerms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tabTerms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tabTerms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            tabTerms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tabTerms.Controls.Add(btnMasters2, 4, 0);
            tabTerms.Controls.Add(btnMasters, 2, 0);
            tabTerms.Controls.Add(chkDelivery, 0, 1);
            tabTerms.Controls.Add(label2, 0, 0);
            tabTerms.Controls.Add(chkPayment, 3, 1);
            tabTerms.Controls.Add(label3, 3, 0);
            tabTerms.Dock = System.Windows.Forms.DockStyle.Fill;
            tabTerms.Location = new System.Drawing.Point(1, 376);
            tabTerms.Margin = new System.Windows.Forms.Padding(0);
            tabTerms.Name = "tabTerms";
            tabTerms.RowCount = 3;
            tabTerms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tabTerms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            tabTerms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tabTerms.Size = new System.Drawing.Size(945, 126);
            tabTerms.TabIndex = 2;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label2.Location = new System.Drawing.Point(5, 2);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(173, 23);
            label2.TabIndex = 188;
            label2.Text = "Delivery Terms [Not Recorded, in Print only] ";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label3.Location = new System.Drawing.Point(476, 2);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(250, 15);
            label3.TabIndex = 188;
            label3.Text = "Payment Terms [Not Recorded, in Print only] ";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabBottom
            // 
            tabBottom.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tabBottom.ColumnCount = 11;
            tabMain.SetColumnSpan(tabBottom, 2);
            tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7F));
            tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3F));
            tabBottom.Controls.Add(lblStock, 8, 2);
            tabBottom.Controls.Add(btnAdd, 0, 2);
            tabBottom.Controls.Add(btnEdit, 1, 2);
            tabBottom.Controls.Add(btnEmail, 4, 2);
            tabBottom.Controls.Add(chkAsap, 7, 1);
            tabBottom.Controls.Add(btnRemove, 2, 2);
            tabBottom.Controls.Add(txtRemarks, 1, 0);
            tabBottom.Controls.Add(btnPdfOrder, 3, 2);
            tabBottom.Controls.Add(label5, 0, 0);
            tabBottom.Controls.Add(cmbEmpNo, 1, 1);
            tabBottom.Controls.Add(btnClear, 7, 2);
            tabBottom.Controls.Add(lblEmpNo, 0, 1);
            tabBottom.Controls.Add(dtpDeliveryDate, 9, 1);
            tabBottom.Controls.Add(label22, 8, 1);
            tabBottom.Controls.Add(lblJobDetails, 4, 1);
            tabBottom.Controls.Add(lblEmployee, 2, 1);
            tabBottom.Controls.Add(lblEmail, 5, 2);
            tabBottom.Controls.Add(lblGrand, 5, 1);
            tabBottom.Controls.Add(lblGrandTotal, 6, 1);
            tabBottom.Controls.Add(btnClose, 10, 2);
            tabBottom.Controls.Add(btnHelp, 9, 2);
            tabBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            tabBottom.Location = new System.Drawing.Point(2, 504);
            tabBottom.Margin = new System.Windows.Forms.Padding(1);
            tabBottom.Name = "tabBottom";
            tabBottom.RowCount = 3;
            tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tabBottom.Size = new System.Drawing.Size(943, 102);
            tabBottom.TabIndex = 3;
            // 
            // lblStock
            // 
            lblStock.AutoSize = true;
            lblStock.Dock = System.Windows.Forms.DockStyle.Fill;
            lblStock.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblStock.ForeColor = System.Drawing.Color.Green;
            lblStock.Location = new System.Drawing.Point(756, 67);
            lblStock.Name = "lblStock";
            lblStock.Size = new System.Drawing.Size(87, 34);
            lblStock.TabIndex = 22241;
            lblStock.Text = "Stock";
            lblStock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtRemarks
            // 
            txtRemarks.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tabBottom.SetColumnSpan(txtRemarks, 10);
            txtRemarks.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtRemarks.Location = new System.Drawing.Point(95, 6);
            txtRemarks.Margin = new System.Windows.Forms.Padding(0);
            txtRemarks.Name = "txtRemarks";
            txtRemarks.Size = new System.Drawing.Size(847, 22);
            txtRemarks.TabIndex = 4;
            // 
            // label5
            // 
            label5.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label5.ForeColor = System.Drawing.Color.Blue;
            label5.Location = new System.Drawing.Point(4, 7);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(87, 20);
            label5.TabIndex = 1988;
            label5.Text = "Remarks";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEmployee
            // 
            lblEmployee.BackColor = System.Drawing.Color.WhiteSmoke;
            tabBottom.SetColumnSpan(lblEmployee, 2);
            lblEmployee.Dock = System.Windows.Forms.DockStyle.Fill;
            lblEmployee.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblEmployee.ForeColor = System.Drawing.Color.Blue;
            lblEmployee.Location = new System.Drawing.Point(190, 35);
            lblEmployee.Margin = new System.Windows.Forms.Padding(1);
            lblEmployee.Name = "lblEmployee";
            lblEmployee.Size = new System.Drawing.Size(185, 30);
            lblEmployee.TabIndex = 1991;
            lblEmployee.Text = "Employee";
            lblEmployee.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEmail
            // 
            lblEmail.BackColor = System.Drawing.Color.WhiteSmoke;
            tabBottom.SetColumnSpan(lblEmail, 2);
            lblEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            lblEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblEmail.ForeColor = System.Drawing.Color.Blue;
            lblEmail.Location = new System.Drawing.Point(472, 68);
            lblEmail.Margin = new System.Windows.Forms.Padding(1);
            lblEmail.Name = "lblEmail";
            lblEmail.Size = new System.Drawing.Size(185, 32);
            lblEmail.TabIndex = 1991;
            lblEmail.Text = "Email";
            lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(lbLHelp);
            tabPage2.Controls.Add(lblHelp2);
            tabPage2.Controls.Add(lblHelpSub);
            tabPage2.Controls.Add(panel1);
            tabPage2.Controls.Add(g21);
            tabPage2.Controls.Add(groupBox1);
            tabPage2.Location = new System.Drawing.Point(4, 25);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(953, 614);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Order Vs Doctor";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // lbLHelp
            // 
            lbLHelp.BackColor = System.Drawing.Color.Beige;
            lbLHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbLHelp.ForeColor = System.Drawing.Color.DarkRed;
            lbLHelp.Location = new System.Drawing.Point(368, 287);
            lbLHelp.Name = "lbLHelp";
            lbLHelp.Size = new System.Drawing.Size(217, 40);
            lbLHelp.TabIndex = 22257;
            lbLHelp.Text = "Help:  ";
            lbLHelp.Visible = false;
            // 
            // lblHelp2
            // 
            lblHelp2.AutoSize = true;
            lblHelp2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblHelp2.ForeColor = System.Drawing.Color.Crimson;
            lblHelp2.Location = new System.Drawing.Point(704, 449);
            lblHelp2.Name = "lblHelp2";
            lblHelp2.Size = new System.Drawing.Size(29, 13);
            lblHelp2.TabIndex = 15;
            lblHelp2.Text = "Help";
            lblHelp2.Visible = false;
            // 
            // lblHelpSub
            // 
            lblHelpSub.AutoSize = true;
            lblHelpSub.BackColor = System.Drawing.Color.Transparent;
            lblHelpSub.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblHelpSub.ForeColor = System.Drawing.Color.Blue;
            lblHelpSub.Location = new System.Drawing.Point(56, 446);
            lblHelpSub.Name = "lblHelpSub";
            lblHelpSub.Size = new System.Drawing.Size(29, 13);
            lblHelpSub.TabIndex = 14;
            lblHelpSub.Text = "Help";
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.Transparent;
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel1.Controls.Add(btnSalesStatus);
            panel1.Controls.Add(button1);
            panel1.Controls.Add(button2);
            panel1.Controls.Add(btnAllN);
            panel1.Controls.Add(btAddOrderVsEmployee);
            panel1.Controls.Add(btnAllY);
            panel1.Location = new System.Drawing.Point(52, 466);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(773, 53);
            panel1.TabIndex = 13;
            // 
            // btnSalesStatus
            // 
            btnSalesStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSalesStatus.Location = new System.Drawing.Point(472, 11);
            btnSalesStatus.Name = "btnSalesStatus";
            btnSalesStatus.Size = new System.Drawing.Size(114, 30);
            btnSalesStatus.TabIndex = 12;
            btnSalesStatus.Text = "Sales Vs Doctor";
            btnSalesStatus.UseVisualStyleBackColor = true;
            btnSalesStatus.Click += btnSalesStatus_Click;
            // 
            // button1
            // 
            button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            button1.Location = new System.Drawing.Point(654, 11);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(58, 30);
            button1.TabIndex = 11;
            button1.Text = "&Help?";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // button2
            // 
            button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            button2.Location = new System.Drawing.Point(712, 11);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(40, 30);
            button2.TabIndex = 9;
            button2.Text = "&X";
            button2.UseVisualStyleBackColor = true;
            button2.Click += btnClose_Click;
            // 
            // btnAllN
            // 
            btnAllN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnAllN.Location = new System.Drawing.Point(320, 11);
            btnAllN.Name = "btnAllN";
            btnAllN.Size = new System.Drawing.Size(89, 30);
            btnAllN.TabIndex = 8;
            btnAllN.Text = "All [N]";
            btnAllN.UseVisualStyleBackColor = true;
            btnAllN.Click += btnAllY_Click;
            // 
            // btAddOrderVsEmployee
            // 
            btAddOrderVsEmployee.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btAddOrderVsEmployee.Location = new System.Drawing.Point(16, 11);
            btAddOrderVsEmployee.Name = "btAddOrderVsEmployee";
            btAddOrderVsEmployee.Size = new System.Drawing.Size(89, 30);
            btAddOrderVsEmployee.TabIndex = 6;
            btAddOrderVsEmployee.Text = "&OK";
            btAddOrderVsEmployee.UseVisualStyleBackColor = true;
            btAddOrderVsEmployee.Click += btAddOrderVsEmployee_Click;
            // 
            // btnAllY
            // 
            btnAllY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnAllY.Location = new System.Drawing.Point(168, 11);
            btnAllY.Name = "btnAllY";
            btnAllY.Size = new System.Drawing.Size(89, 30);
            btnAllY.TabIndex = 7;
            btnAllY.Text = "All [Y]";
            btnAllY.UseVisualStyleBackColor = true;
            btnAllY.Click += btnAllY_Click;
            // 
            // g21
            // 
            g21.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            g21.Location = new System.Drawing.Point(52, 64);
            g21.Name = "g21";
            g21.RowHeadersWidth = 20;
            g21.Size = new System.Drawing.Size(773, 378);
            g21.TabIndex = 12;
            g21.EditingControlShowing += g21_EditingControlShowing;
            // 
            // groupBox1
            // 
            groupBox1.BackColor = System.Drawing.Color.Transparent;
            groupBox1.Controls.Add(lblCategory);
            groupBox1.Controls.Add(cmbItemGroup2);
            groupBox1.Controls.Add(cmbDoctor2);
            groupBox1.Controls.Add(lblLocation);
            groupBox1.Controls.Add(lblProductName);
            groupBox1.Controls.Add(cmbCommodity2);
            groupBox1.Location = new System.Drawing.Point(52, 2);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(773, 61);
            groupBox1.TabIndex = 11;
            groupBox1.TabStop = false;
            // 
            // lblCategory
            // 
            lblCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblCategory.Location = new System.Drawing.Point(282, 14);
            lblCategory.Name = "lblCategory";
            lblCategory.Size = new System.Drawing.Size(184, 16);
            lblCategory.TabIndex = 1990;
            lblCategory.Text = "* Category/Brand  Name";
            lblCategory.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbItemGroup2
            // 
            cmbItemGroup2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbItemGroup2.FormattingEnabled = true;
            cmbItemGroup2.Location = new System.Drawing.Point(279, 32);
            cmbItemGroup2.Name = "cmbItemGroup2";
            cmbItemGroup2.Size = new System.Drawing.Size(190, 24);
            cmbItemGroup2.TabIndex = 1989;
            cmbItemGroup2.SelectedIndexChanged += cmbItemGroup_SelectedIndexChanged;
            // 
            // cmbDoctor2
            // 
            cmbDoctor2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDoctor2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            cmbDoctor2.FormattingEnabled = true;
            cmbDoctor2.Location = new System.Drawing.Point(561, 32);
            cmbDoctor2.Name = "cmbDoctor2";
            cmbDoctor2.Size = new System.Drawing.Size(193, 21);
            cmbDoctor2.TabIndex = 239;
            cmbDoctor2.SelectedIndexChanged += cmbItemGroup_SelectedIndexChanged;
            // 
            // lblLocation
            // 
            lblLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblLocation.Location = new System.Drawing.Point(561, 14);
            lblLocation.Name = "lblLocation";
            lblLocation.Size = new System.Drawing.Size(193, 13);
            lblLocation.TabIndex = 238;
            lblLocation.Text = "Name of Doctor";
            lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblProductName
            // 
            lblProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblProductName.Location = new System.Drawing.Point(60, 14);
            lblProductName.Name = "lblProductName";
            lblProductName.Size = new System.Drawing.Size(85, 16);
            lblProductName.TabIndex = 237;
            lblProductName.Text = "Group Name";
            lblProductName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCommodity2
            // 
            cmbCommodity2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbCommodity2.FormattingEnabled = true;
            cmbCommodity2.Location = new System.Drawing.Point(17, 32);
            cmbCommodity2.Name = "cmbCommodity2";
            cmbCommodity2.Size = new System.Drawing.Size(170, 24);
            cmbCommodity2.TabIndex = 236;
            cmbCommodity2.Tag = "1";
            cmbCommodity2.SelectedIndexChanged += cmbCategory_SelectedIndexChanged;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(tabMain3);
            tabPage3.Location = new System.Drawing.Point(4, 25);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new System.Drawing.Size(953, 614);
            tabPage3.TabIndex = 3;
            tabPage3.Text = "Purchase Rate [Compare List]";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabMain3
            // 
            tabMain3.BackColor = System.Drawing.Color.Transparent;
            tabMain3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tabMain3.ColumnCount = 1;
            tabMain3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tabMain3.Controls.Add(g3, 0, 1);
            tabMain3.Controls.Add(tabTop2, 0, 0);
            tabMain3.Dock = System.Windows.Forms.DockStyle.Fill;
            tabMain3.Location = new System.Drawing.Point(0, 0);
            tabMain3.Name = "tabMain3";
            tabMain3.RowCount = 2;
            tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 90F));
            tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tabMain3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tabMain3.Size = new System.Drawing.Size(953, 614);
            tabMain3.TabIndex = 114;
            // 
            // g3
            // 
            c.BackColor = System.Drawing.SystemColors.Control;
            c.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            c.ForeColor = System.Drawing.SystemColors.WindowText;
            c.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            c.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            c.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            g3.ColumnHeadersDefaultCellStyle = c;
            g3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            g3.Dock = System.Windows.Forms.DockStyle.Fill;
            g3.Location = new System.Drawing.Point(4, 66);
            g3.Name = "g3";
            g3.RowHeadersWidth = 15;
            g3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            g3.Size = new System.Drawing.Size(945, 544);
            g3.TabIndex = 142;
            // 
            // tabTop2
            // 
            tabTop2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            tabTop2.ColumnCount = 9;
            tabTop2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
            tabTop2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
            tabTop2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            tabTop2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tabTop2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
            tabTop2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            tabTop2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
            tabTop2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            tabTop2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
            tabTop2.Controls.Add(label8, 0, 0);
            tabTop2.Controls.Add(cmbCommodity3, 0, 1);
            tabTop2.Controls.Add(label33, 4, 0);
            tabTop2.Controls.Add(txtItemName3, 4, 1);
            tabTop2.Controls.Add(optStartWith3, 5, 0);
            tabTop2.Controls.Add(optInMiddle3, 6, 0);
            tabTop2.Controls.Add(btnSearch3, 6, 1);
            tabTop2.Controls.Add(cmbItemGroup3, 3, 1);
            tabTop2.Controls.Add(label9, 3, 0);
            tabTop2.Controls.Add(label10, 7, 0);
            tabTop2.Controls.Add(dtpDate3, 7, 1);
            tabTop2.Controls.Add(label11, 2, 0);
            tabTop2.Controls.Add(txtItemGroup3, 2, 1);
            tabTop2.Controls.Add(label12, 8, 0);
            tabTop2.Dock = System.Windows.Forms.DockStyle.Fill;
            tabTop2.Location = new System.Drawing.Point(1, 1);
            tabTop2.Margin = new System.Windows.Forms.Padding(0);
            tabTop2.Name = "tabTop2";
            tabTop2.RowCount = 2;
            tabTop2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tabTop2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tabTop2.Size = new System.Drawing.Size(951, 61);
            tabTop2.TabIndex = 113;
            // 
            // label8
            // 
            label8.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label8.BackColor = System.Drawing.Color.WhiteSmoke;
            tabTop2.SetColumnSpan(label8, 2);
            label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label8.Location = new System.Drawing.Point(5, 11);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(200, 18);
            label8.TabIndex = 1;
            label8.Text = "* Group Name";
            label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbCommodity3
            // 
            cmbCommodity3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tabTop2.SetColumnSpan(cmbCommodity3, 2);
            cmbCommodity3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbCommodity3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            cmbCommodity3.FormattingEnabled = true;
            cmbCommodity3.Location = new System.Drawing.Point(3, 32);
            cmbCommodity3.Margin = new System.Windows.Forms.Padding(1);
            cmbCommodity3.Name = "cmbCommodity3";
            cmbCommodity3.Size = new System.Drawing.Size(204, 21);
            cmbCommodity3.TabIndex = 0;
            cmbCommodity3.SelectedIndexChanged += cmbCommodity3_SelectedIndexChanged;
            // 
            // label33
            // 
            label33.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label33.BackColor = System.Drawing.Color.WhiteSmoke;
            label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label33.ForeColor = System.Drawing.Color.FromArgb(192, 0, 192);
            label33.Location = new System.Drawing.Point(495, 11);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(115, 18);
            label33.TabIndex = 8;
            label33.Text = "Product Name [Min 3 Char]  [Size: 8x6]";
            label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtItemName3
            // 
            txtItemName3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtItemName3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            tabTop2.SetColumnSpan(txtItemName3, 2);
            txtItemName3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtItemName3.Location = new System.Drawing.Point(493, 32);
            txtItemName3.Margin = new System.Windows.Forms.Padding(1);
            txtItemName3.MaxLength = 50;
            txtItemName3.Name = "txtItemName3";
            txtItemName3.Size = new System.Drawing.Size(214, 22);
            txtItemName3.TabIndex = 6;
            txtItemName3.Tag = "0";
            txtItemName3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // optStartWith3
            // 
            optStartWith3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            optStartWith3.AutoSize = true;
            optStartWith3.Checked = true;
            optStartWith3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            optStartWith3.Location = new System.Drawing.Point(616, 10);
            optStartWith3.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            optStartWith3.Name = "optStartWith3";
            optStartWith3.Size = new System.Drawing.Size(92, 19);
            optStartWith3.TabIndex = 120;
            optStartWith3.TabStop = true;
            optStartWith3.Text = "Start with";
            optStartWith3.UseVisualStyleBackColor = true;
            // 
            // optInMiddle3
            // 
            optInMiddle3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            optInMiddle3.AutoSize = true;
            optInMiddle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            optInMiddle3.Location = new System.Drawing.Point(711, 10);
            optInMiddle3.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            optInMiddle3.Name = "optInMiddle3";
            optInMiddle3.Size = new System.Drawing.Size(101, 19);
            optInMiddle3.TabIndex = 121;
            optInMiddle3.Text = "in Middle";
            optInMiddle3.UseVisualStyleBackColor = true;
            // 
            // btnSearch3
            // 
            btnSearch3.Dock = System.Windows.Forms.DockStyle.Fill;
            btnSearch3.Location = new System.Drawing.Point(710, 31);
            btnSearch3.Margin = new System.Windows.Forms.Padding(0);
            btnSearch3.Name = "btnSearch3";
            btnSearch3.Size = new System.Drawing.Size(102, 28);
            btnSearch3.TabIndex = 122;
            btnSearch3.Tag = "C";
            btnSearch3.Text = "Search";
            btnSearch3.UseVisualStyleBackColor = true;
            btnSearch3.Click += btnSearch3_Click;
            // 
            // cmbItemGroup3
            // 
            cmbItemGroup3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cmbItemGroup3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbItemGroup3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            cmbItemGroup3.FormattingEnabled = true;
            cmbItemGroup3.Location = new System.Drawing.Point(259, 32);
            cmbItemGroup3.Margin = new System.Windows.Forms.Padding(1);
            cmbItemGroup3.Name = "cmbItemGroup3";
            cmbItemGroup3.Size = new System.Drawing.Size(230, 21);
            cmbItemGroup3.TabIndex = 2;
            cmbItemGroup3.Tag = "0.00";
            // 
            // label9
            // 
            label9.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label9.BackColor = System.Drawing.Color.WhiteSmoke;
            label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label9.Location = new System.Drawing.Point(261, 11);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(226, 18);
            label9.TabIndex = 3;
            label9.Text = "  Category/Brand  Name";
            label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            label10.BackColor = System.Drawing.Color.WhiteSmoke;
            label10.Dock = System.Windows.Forms.DockStyle.Fill;
            label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label10.ForeColor = System.Drawing.Color.FromArgb(64, 0, 0);
            label10.Location = new System.Drawing.Point(814, 2);
            label10.Margin = new System.Windows.Forms.Padding(0);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(111, 27);
            label10.TabIndex = 8;
            label10.Text = "Purchase from";
            label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpDate3
            // 
            dtpDate3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tabTop2.SetColumnSpan(dtpDate3, 2);
            dtpDate3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dtpDate3.Location = new System.Drawing.Point(817, 34);
            dtpDate3.Name = "dtpDate3";
            dtpDate3.Size = new System.Drawing.Size(129, 21);
            dtpDate3.TabIndex = 123;
            // 
            // label11
            // 
            label11.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label11.BackColor = System.Drawing.Color.WhiteSmoke;
            label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label11.ForeColor = System.Drawing.Color.FromArgb(192, 0, 192);
            label11.Location = new System.Drawing.Point(213, 11);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(40, 18);
            label11.TabIndex = 8;
            label11.Text = "[A/B..]";
            label11.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtItemGroup3
            // 
            txtItemGroup3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtItemGroup3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtItemGroup3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtItemGroup3.Location = new System.Drawing.Point(211, 32);
            txtItemGroup3.Margin = new System.Windows.Forms.Padding(1);
            txtItemGroup3.MaxLength = 2;
            txtItemGroup3.Name = "txtItemGroup3";
            txtItemGroup3.Size = new System.Drawing.Size(44, 22);
            txtItemGroup3.TabIndex = 6;
            txtItemGroup3.Tag = "0";
            txtItemGroup3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtItemGroup3.Leave += cmbCommodity3_SelectedIndexChanged;
            // 
            // label12
            // 
            label12.BackColor = System.Drawing.Color.WhiteSmoke;
            label12.Dock = System.Windows.Forms.DockStyle.Fill;
            label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            label12.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            label12.Location = new System.Drawing.Point(930, 2);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(16, 27);
            label12.TabIndex = 8;
            label12.Text = "X";
            label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label12.Click += btnClose_Click;
            // 
            // tabPage5
            // 
            tabPage5.Controls.Add(tabMain4);
            tabPage5.Location = new System.Drawing.Point(4, 25);
            tabPage5.Name = "tabPage5";
            tabPage5.Size = new System.Drawing.Size(953, 614);
            tabPage5.TabIndex = 4;
            tabPage5.Text = "Supplier Vs Items";
            tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabMain4
            // 
            tabMain4.BackColor = System.Drawing.Color.Transparent;
            tabMain4.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tabMain4.ColumnCount = 3;
            tabMain4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            tabMain4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 84F));
            tabMain4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            tabMain4.Controls.Add(g4, 1, 1);
            tabMain4.Controls.Add(panel5, 1, 3);
            tabMain4.Controls.Add(tableLayoutPanel5, 1, 0);
            tabMain4.Controls.Add(panel4, 0, 1);
            tabMain4.Controls.Add(tableLayoutPanel6, 1, 2);
            tabMain4.Dock = System.Windows.Forms.DockStyle.Fill;
            tabMain4.Location = new System.Drawing.Point(0, 0);
            tabMain4.Name = "tabMain4";
            tabMain4.RowCount = 4;
            tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
            tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 76F));
            tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            tabMain4.Size = new System.Drawing.Size(953, 614);
            tabMain4.TabIndex = 12;
            // 
            // g4
            // 
            g4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            g4.Dock = System.Windows.Forms.DockStyle.Fill;
            g4.Location = new System.Drawing.Point(80, 78);
            g4.Name = "g4";
            g4.RowHeadersWidth = 20;
            g4.Size = new System.Drawing.Size(791, 456);
            g4.TabIndex = 5;
            // 
            // panel5
            // 
            panel5.Controls.Add(lblHelpSub4);
            panel5.Controls.Add(lblHelp42);
            panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            panel5.Location = new System.Drawing.Point(80, 584);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(791, 26);
            panel5.TabIndex = 8;
            // 
            // lblHelpSub4
            // 
            lblHelpSub4.AutoSize = true;
            lblHelpSub4.BackColor = System.Drawing.Color.Transparent;
            lblHelpSub4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblHelpSub4.ForeColor = System.Drawing.Color.Blue;
            lblHelpSub4.Location = new System.Drawing.Point(3, 5);
            lblHelpSub4.Name = "lblHelpSub4";
            lblHelpSub4.Size = new System.Drawing.Size(29, 13);
            lblHelpSub4.TabIndex = 9;
            lblHelpSub4.Text = "Help";
            // 
            // lblHelp42
            // 
            lblHelp42.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblHelp42.AutoSize = true;
            lblHelp42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblHelp42.ForeColor = System.Drawing.Color.Crimson;
            lblHelp42.Location = new System.Drawing.Point(756, 5);
            lblHelp42.Name = "lblHelp42";
            lblHelp42.Size = new System.Drawing.Size(29, 13);
            lblHelp42.TabIndex = 10;
            lblHelp42.Text = "Help";
            lblHelp42.Visible = false;
            // 
            // tableLayoutPanel5
            // 
            tableLayoutPanel5.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanel5.ColumnCount = 5;
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8F));
            tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36F));
            tableLayoutPanel5.Controls.Add(chkShowListOnCommodity4, 1, 1);
            tableLayoutPanel5.Controls.Add(label13, 2, 0);
            tableLayoutPanel5.Controls.Add(cmbCommodity4, 0, 1);
            tableLayoutPanel5.Controls.Add(label15, 0, 0);
            tableLayoutPanel5.Controls.Add(cmbItemGroup4, 2, 1);
            tableLayoutPanel5.Controls.Add(cmbCustomer4, 4, 1);
            tableLayoutPanel5.Controls.Add(label16, 4, 0);
            tableLayoutPanel5.Controls.Add(txtLetter4, 3, 1);
            tableLayoutPanel5.Controls.Add(label14, 3, 0);
            tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel5.Location = new System.Drawing.Point(80, 4);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 2;
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel5.Size = new System.Drawing.Size(791, 67);
            tableLayoutPanel5.TabIndex = 0;
            // 
            // chkShowListOnCommodity4
            // 
            chkShowListOnCommodity4.AutoSize = true;
            chkShowListOnCommodity4.Dock = System.Windows.Forms.DockStyle.Fill;
            chkShowListOnCommodity4.Location = new System.Drawing.Point(162, 37);
            chkShowListOnCommodity4.Name = "chkShowListOnCommodity4";
            chkShowListOnCommodity4.Size = new System.Drawing.Size(56, 26);
            chkShowListOnCommodity4.TabIndex = 1989;
            chkShowListOnCommodity4.Text = "List";
            chkShowListOnCommodity4.UseVisualStyleBackColor = true;
            chkShowListOnCommodity4.CheckedChanged += cmbCommodity4_SelectedIndexChanged;
            // 
            // label13
            // 
            label13.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label13.Location = new System.Drawing.Point(225, 17);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(213, 16);
            label13.TabIndex = 1988;
            label13.Text = "* Category/Brand  Name";
            label13.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // cmbCommodity4
            // 
            cmbCommodity4.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbCommodity4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbCommodity4.FormattingEnabled = true;
            cmbCommodity4.Location = new System.Drawing.Point(4, 37);
            cmbCommodity4.Name = "cmbCommodity4";
            cmbCommodity4.Size = new System.Drawing.Size(151, 24);
            cmbCommodity4.TabIndex = 236;
            cmbCommodity4.SelectedIndexChanged += cmbCommodity4_SelectedIndexChanged;
            // 
            // label15
            // 
            label15.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label15.Location = new System.Drawing.Point(4, 17);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(151, 16);
            label15.TabIndex = 237;
            label15.Text = "Group Name";
            label15.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // cmbItemGroup4
            // 
            cmbItemGroup4.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbItemGroup4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbItemGroup4.FormattingEnabled = true;
            cmbItemGroup4.Location = new System.Drawing.Point(225, 37);
            cmbItemGroup4.Name = "cmbItemGroup4";
            cmbItemGroup4.Size = new System.Drawing.Size(213, 24);
            cmbItemGroup4.TabIndex = 1987;
            cmbItemGroup4.SelectedIndexChanged += cmbCommodity4_SelectedIndexChanged;
            // 
            // cmbCustomer4
            // 
            cmbCustomer4.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbCustomer4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbCustomer4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            cmbCustomer4.FormattingEnabled = true;
            cmbCustomer4.Location = new System.Drawing.Point(508, 37);
            cmbCustomer4.Name = "cmbCustomer4";
            cmbCustomer4.Size = new System.Drawing.Size(279, 21);
            cmbCustomer4.TabIndex = 239;
            cmbCustomer4.Tag = "1";
            cmbCustomer4.SelectedIndexChanged += cmbCommodity4_SelectedIndexChanged;
            // 
            // label16
            // 
            label16.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label16.AutoSize = true;
            label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label16.Location = new System.Drawing.Point(508, 20);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(279, 13);
            label16.TabIndex = 238;
            label16.Text = "Supplier";
            label16.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtLetter4
            // 
            txtLetter4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtLetter4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtLetter4.Location = new System.Drawing.Point(443, 35);
            txtLetter4.Margin = new System.Windows.Forms.Padding(1);
            txtLetter4.Name = "txtLetter4";
            txtLetter4.Size = new System.Drawing.Size(60, 22);
            txtLetter4.TabIndex = 1990;
            txtLetter4.Leave += txtLetter4_Leave;
            // 
            // label14
            // 
            label14.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label14.Location = new System.Drawing.Point(445, 17);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(56, 16);
            label14.TabIndex = 237;
            label14.Text = "[A/B..]";
            label14.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // panel4
            // 
            panel4.BackColor = System.Drawing.Color.Transparent;
            panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            panel4.Location = new System.Drawing.Point(4, 78);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(69, 456);
            panel4.TabIndex = 7;
            // 
            // tableLayoutPanel6
            // 
            tableLayoutPanel6.BackColor = System.Drawing.Color.Transparent;
            tableLayoutPanel6.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanel6.ColumnCount = 11;
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6F));
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6F));
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6F));
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7F));
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            tableLayoutPanel6.Controls.Add(btnHelp4, 7, 0);
            tableLayoutPanel6.Controls.Add(button5, 9, 0);
            tableLayoutPanel6.Controls.Add(btAdd4, 1, 0);
            tableLayoutPanel6.Controls.Add(btnAllY4, 3, 0);
            tableLayoutPanel6.Controls.Add(btnAllN4, 5, 0);
            tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel6.Location = new System.Drawing.Point(77, 538);
            tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 1;
            tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel6.Size = new System.Drawing.Size(797, 42);
            tableLayoutPanel6.TabIndex = 3;
            // 
            // btnHelp4
            // 
            btnHelp4.Dock = System.Windows.Forms.DockStyle.Fill;
            btnHelp4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnHelp4.Location = new System.Drawing.Point(516, 2);
            btnHelp4.Margin = new System.Windows.Forms.Padding(1);
            btnHelp4.Name = "btnHelp4";
            btnHelp4.Size = new System.Drawing.Size(107, 38);
            btnHelp4.TabIndex = 11;
            btnHelp4.Text = "&Help?";
            btnHelp4.UseVisualStyleBackColor = true;
            // 
            // button5
            // 
            button5.Dock = System.Windows.Forms.DockStyle.Fill;
            button5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            button5.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            button5.Location = new System.Drawing.Point(681, 2);
            button5.Margin = new System.Windows.Forms.Padding(1);
            button5.Name = "button5";
            button5.Size = new System.Drawing.Size(68, 38);
            button5.TabIndex = 9;
            button5.Text = "&X";
            button5.UseVisualStyleBackColor = true;
            button5.Click += btnClose_Click;
            // 
            // btAdd4
            // 
            btAdd4.Dock = System.Windows.Forms.DockStyle.Fill;
            btAdd4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btAdd4.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            btAdd4.Location = new System.Drawing.Point(42, 2);
            btAdd4.Margin = new System.Windows.Forms.Padding(1);
            btAdd4.Name = "btAdd4";
            btAdd4.Size = new System.Drawing.Size(107, 38);
            btAdd4.TabIndex = 6;
            btAdd4.Text = "&OK";
            btAdd4.UseVisualStyleBackColor = true;
            btAdd4.Click += btAdd4_Click;
            // 
            // btnAllY4
            // 
            btnAllY4.Dock = System.Windows.Forms.DockStyle.Fill;
            btnAllY4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnAllY4.Location = new System.Drawing.Point(200, 2);
            btnAllY4.Margin = new System.Windows.Forms.Padding(1);
            btnAllY4.Name = "btnAllY4";
            btnAllY4.Size = new System.Drawing.Size(107, 38);
            btnAllY4.TabIndex = 7;
            btnAllY4.Text = "All [Y]";
            btnAllY4.UseVisualStyleBackColor = true;
            btnAllY4.Click += btnAllY4_Click;
            // 
            // btnAllN4
            // 
            btnAllN4.Dock = System.Windows.Forms.DockStyle.Fill;
            btnAllN4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnAllN4.Location = new System.Drawing.Point(358, 2);
            btnAllN4.Margin = new System.Windows.Forms.Padding(1);
            btnAllN4.Name = "btnAllN4";
            btnAllN4.Size = new System.Drawing.Size(107, 38);
            btnAllN4.TabIndex = 8;
            btnAllN4.Text = "All [N]";
            btnAllN4.UseVisualStyleBackColor = true;
            btnAllN4.Click += btnAllY4_Click;
            // 
            // tabPage4
            // 
            tabPage4.Controls.Add(tabRemarks);
            tabPage4.Controls.Add(lblEntryNo);
            tabPage4.Controls.Add(txtApprovalNo);
            tabPage4.Controls.Add(btnGrnNo);
            tabPage4.Controls.Add(btnPdfGrn);
            tabPage4.Controls.Add(btnApprovalNoSearch);
            tabPage4.Controls.Add(txtLines2);
            tabPage4.Controls.Add(txtGrnNo);
            tabPage4.Controls.Add(txtLines1);
            tabPage4.Controls.Add(lblGrnNo);
            tabPage4.Controls.Add(lblWorkOrder);
            tabPage4.Controls.Add(lblRequestDetails);
            tabPage4.Controls.Add(lblOrderDetails);
            tabPage4.Controls.Add(lblWorkOrder1);
            tabPage4.Controls.Add(lblApproval1);
            tabPage4.Controls.Add(tabMain5);
            tabPage4.Location = new System.Drawing.Point(4, 25);
            tabPage4.Name = "tabPage4";
            tabPage4.Size = new System.Drawing.Size(953, 614);
            tabPage4.TabIndex = 2;
            tabPage4.Text = "Settings";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabRemarks
            // 
            tabRemarks.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tabRemarks.ColumnCount = 2;
            tabRemarks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            tabRemarks.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 95F));
            tabRemarks.Controls.Add(label17, 0, 0);
            tabRemarks.Controls.Add(label18, 0, 1);
            tabRemarks.Controls.Add(label19, 0, 2);
            tabRemarks.Controls.Add(label20, 0, 3);
            tabRemarks.Controls.Add(label21, 0, 4);
            tabRemarks.Controls.Add(txtRemarks1, 1, 1);
            tabRemarks.Controls.Add(txtRemarks2, 1, 2);
            tabRemarks.Controls.Add(txtRemarks3, 1, 3);
            tabRemarks.Controls.Add(txtRemarks4, 1, 4);
            tabRemarks.Location = new System.Drawing.Point(85, 153);
            tabRemarks.Margin = new System.Windows.Forms.Padding(0);
            tabRemarks.Name = "tabRemarks";
            tabRemarks.RowCount = 5;
            tabRemarks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tabRemarks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tabRemarks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tabRemarks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tabRemarks.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tabRemarks.Size = new System.Drawing.Size(751, 137);
            tabRemarks.TabIndex = 22268;
            tabRemarks.Tag = "0";
            tabRemarks.Visible = false;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.BackColor = System.Drawing.Color.WhiteSmoke;
            tabRemarks.SetColumnSpan(label17, 2);
            label17.Dock = System.Windows.Forms.DockStyle.Fill;
            label17.Location = new System.Drawing.Point(4, 1);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(743, 26);
            label17.TabIndex = 0;
            label17.Text = "Delivery && Payment Conditions [Printed in Purchase Order]";
            label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Dock = System.Windows.Forms.DockStyle.Fill;
            label18.Location = new System.Drawing.Point(1, 28);
            label18.Margin = new System.Windows.Forms.Padding(0);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(37, 26);
            label18.TabIndex = 1;
            label18.Text = "1";
            label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Dock = System.Windows.Forms.DockStyle.Fill;
            label19.Location = new System.Drawing.Point(1, 55);
            label19.Margin = new System.Windows.Forms.Padding(0);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(37, 26);
            label19.TabIndex = 1;
            label19.Text = "2";
            label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Dock = System.Windows.Forms.DockStyle.Fill;
            label20.Location = new System.Drawing.Point(1, 82);
            label20.Margin = new System.Windows.Forms.Padding(0);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(37, 26);
            label20.TabIndex = 1;
            label20.Text = "3";
            label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Dock = System.Windows.Forms.DockStyle.Fill;
            label21.Location = new System.Drawing.Point(1, 109);
            label21.Margin = new System.Windows.Forms.Padding(0);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(37, 27);
            label21.TabIndex = 1;
            label21.Text = "4";
            label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtRemarks1
            // 
            txtRemarks1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtRemarks1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtRemarks1.Location = new System.Drawing.Point(40, 30);
            txtRemarks1.Margin = new System.Windows.Forms.Padding(1);
            txtRemarks1.Name = "txtRemarks1";
            txtRemarks1.Size = new System.Drawing.Size(709, 22);
            txtRemarks1.TabIndex = 2;
            txtRemarks1.KeyPress += txtRemarks1_KeyPress;
            // 
            // txtRemarks2
            // 
            txtRemarks2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtRemarks2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtRemarks2.Location = new System.Drawing.Point(40, 57);
            txtRemarks2.Margin = new System.Windows.Forms.Padding(1);
            txtRemarks2.Name = "txtRemarks2";
            txtRemarks2.Size = new System.Drawing.Size(709, 22);
            txtRemarks2.TabIndex = 2;
            // 
            // txtRemarks3
            // 
            txtRemarks3.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtRemarks3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtRemarks3.Location = new System.Drawing.Point(40, 84);
            txtRemarks3.Margin = new System.Windows.Forms.Padding(1);
            txtRemarks3.Name = "txtRemarks3";
            txtRemarks3.Size = new System.Drawing.Size(709, 22);
            txtRemarks3.TabIndex = 2;
            // 
            // txtRemarks4
            // 
            txtRemarks4.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtRemarks4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtRemarks4.Location = new System.Drawing.Point(40, 111);
            txtRemarks4.Margin = new System.Windows.Forms.Padding(1);
            txtRemarks4.Name = "txtRemarks4";
            txtRemarks4.Size = new System.Drawing.Size(709, 22);
            txtRemarks4.TabIndex = 2;
            // 
            // lblEntryNo
            // 
            lblEntryNo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblEntryNo.AutoSize = true;
            lblEntryNo.BackColor = System.Drawing.Color.Transparent;
            lblEntryNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblEntryNo.ForeColor = System.Drawing.Color.Green;
            lblEntryNo.Location = new System.Drawing.Point(428, 372);
            lblEntryNo.Name = "lblEntryNo";
            lblEntryNo.Size = new System.Drawing.Size(80, 15);
            lblEntryNo.TabIndex = 22266;
            lblEntryNo.Text = "* Approval#";
            lblEntryNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblEntryNo.Visible = false;
            // 
            // txtApprovalNo
            // 
            txtApprovalNo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtApprovalNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtApprovalNo.Location = new System.Drawing.Point(548, 356);
            txtApprovalNo.Margin = new System.Windows.Forms.Padding(1);
            txtApprovalNo.Name = "txtApprovalNo";
            txtApprovalNo.Size = new System.Drawing.Size(89, 20);
            txtApprovalNo.TabIndex = 22265;
            txtApprovalNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtApprovalNo.Visible = false;
            // 
            // btnGrnNo
            // 
            btnGrnNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnGrnNo.ForeColor = System.Drawing.Color.Navy;
            btnGrnNo.Location = new System.Drawing.Point(342, 384);
            btnGrnNo.Margin = new System.Windows.Forms.Padding(0);
            btnGrnNo.Name = "btnGrnNo";
            btnGrnNo.Size = new System.Drawing.Size(62, 30);
            btnGrnNo.TabIndex = 22267;
            btnGrnNo.Tag = "0";
            btnGrnNo.Text = "Search";
            btnGrnNo.UseVisualStyleBackColor = true;
            btnGrnNo.Visible = false;
            btnGrnNo.Click += btnGrnNo_Click;
            // 
            // btnPdfGrn
            // 
            btnPdfGrn.Enabled = false;
            btnPdfGrn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnPdfGrn.Location = new System.Drawing.Point(298, 414);
            btnPdfGrn.Margin = new System.Windows.Forms.Padding(0);
            btnPdfGrn.Name = "btnPdfGrn";
            btnPdfGrn.Size = new System.Drawing.Size(106, 30);
            btnPdfGrn.TabIndex = 22267;
            btnPdfGrn.Text = "Print [GRN]";
            btnPdfGrn.UseVisualStyleBackColor = true;
            btnPdfGrn.Visible = false;
            btnPdfGrn.Click += btnPdfGrn_Click;
            // 
            // btnApprovalNoSearch
            // 
            btnApprovalNoSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnApprovalNoSearch.Location = new System.Drawing.Point(669, 365);
            btnApprovalNoSearch.Margin = new System.Windows.Forms.Padding(1);
            btnApprovalNoSearch.Name = "btnApprovalNoSearch";
            btnApprovalNoSearch.Size = new System.Drawing.Size(43, 30);
            btnApprovalNoSearch.TabIndex = 22267;
            btnApprovalNoSearch.Text = "Search";
            btnApprovalNoSearch.UseVisualStyleBackColor = true;
            btnApprovalNoSearch.Visible = false;
            // 
            // txtGrnNo
            // 
            txtGrnNo.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtGrnNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtGrnNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txtGrnNo.ForeColor = System.Drawing.Color.Green;
            txtGrnNo.Location = new System.Drawing.Point(291, 384);
            txtGrnNo.Margin = new System.Windows.Forms.Padding(1);
            txtGrnNo.MaxLength = 40;
            txtGrnNo.Name = "txtGrnNo";
            txtGrnNo.Size = new System.Drawing.Size(44, 22);
            txtGrnNo.TabIndex = 22263;
            txtGrnNo.Tag = "[PDF Print]  Spacing between Product List && Delivery Details..";
            txtGrnNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtGrnNo.Visible = false;
            // 
            // lblGrnNo
            // 
            lblGrnNo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblGrnNo.AutoSize = true;
            lblGrnNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblGrnNo.ForeColor = System.Drawing.Color.Navy;
            lblGrnNo.Location = new System.Drawing.Point(213, 385);
            lblGrnNo.Margin = new System.Windows.Forms.Padding(0);
            lblGrnNo.Name = "lblGrnNo";
            lblGrnNo.Size = new System.Drawing.Size(65, 15);
            lblGrnNo.TabIndex = 22262;
            lblGrnNo.Tag = "";
            lblGrnNo.Text = "*GRN No";
            lblGrnNo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            lblGrnNo.Visible = false;
            // 
            // lblWorkOrder
            // 
            lblWorkOrder.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblWorkOrder.AutoSize = true;
            lblWorkOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblWorkOrder.ForeColor = System.Drawing.Color.Green;
            lblWorkOrder.Location = new System.Drawing.Point(435, 337);
            lblWorkOrder.Name = "lblWorkOrder";
            lblWorkOrder.Size = new System.Drawing.Size(79, 15);
            lblWorkOrder.TabIndex = 22262;
            lblWorkOrder.Tag = "";
            lblWorkOrder.Text = "Work Order";
            lblWorkOrder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblWorkOrder.Visible = false;
            // 
            // lblRequestDetails
            // 
            lblRequestDetails.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblRequestDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblRequestDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblRequestDetails.Location = new System.Drawing.Point(438, 295);
            lblRequestDetails.Margin = new System.Windows.Forms.Padding(1);
            lblRequestDetails.Name = "lblRequestDetails";
            lblRequestDetails.Size = new System.Drawing.Size(92, 24);
            lblRequestDetails.TabIndex = 22260;
            lblRequestDetails.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblRequestDetails.Visible = false;
            // 
            // lblOrderDetails
            // 
            lblOrderDetails.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblOrderDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblOrderDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblOrderDetails.Location = new System.Drawing.Point(134, 295);
            lblOrderDetails.Margin = new System.Windows.Forms.Padding(1);
            lblOrderDetails.Name = "lblOrderDetails";
            lblOrderDetails.Size = new System.Drawing.Size(70, 24);
            lblOrderDetails.TabIndex = 22258;
            lblOrderDetails.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblOrderDetails.Visible = false;
            // 
            // lblWorkOrder1
            // 
            lblWorkOrder1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblWorkOrder1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblWorkOrder1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblWorkOrder1.ForeColor = System.Drawing.Color.Green;
            lblWorkOrder1.Location = new System.Drawing.Point(726, 295);
            lblWorkOrder1.Margin = new System.Windows.Forms.Padding(1);
            lblWorkOrder1.Name = "lblWorkOrder1";
            lblWorkOrder1.Size = new System.Drawing.Size(92, 24);
            lblWorkOrder1.TabIndex = 22261;
            lblWorkOrder1.Tag = "";
            lblWorkOrder1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblWorkOrder1.Visible = false;
            // 
            // lblApproval1
            // 
            lblApproval1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblApproval1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblApproval1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblApproval1.Location = new System.Drawing.Point(342, 295);
            lblApproval1.Margin = new System.Windows.Forms.Padding(1);
            lblApproval1.Name = "lblApproval1";
            lblApproval1.Size = new System.Drawing.Size(92, 24);
            lblApproval1.TabIndex = 22259;
            lblApproval1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblApproval1.Visible = false;
            // 
            // tabMain5
            // 
            tabMain5.Anchor = System.Windows.Forms.AnchorStyles.None;
            tabMain5.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            tabMain5.ColumnCount = 8;
            tabMain5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.0362F));
            tabMain5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.3454F));
            tabMain5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.3454F));
            tabMain5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.34264F));
            tabMain5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.3454F));
            tabMain5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.34264F));
            tabMain5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.3454F));
            tabMain5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.896931F));
            tabMain5.Controls.Add(txtColumResolutionOffset, 1, 1);
            tabMain5.Controls.Add(txtColumResolutionOffset2, 2, 1);
            tabMain5.Controls.Add(label30, 1, 0);
            tabMain5.Controls.Add(button4, 7, 0);
            tabMain5.Controls.Add(label31, 2, 0);
            tabMain5.Controls.Add(label32, 6, 0);
            tabMain5.Controls.Add(txtProductNameOffset, 6, 1);
            tabMain5.Controls.Add(label28, 0, 1);
            tabMain5.Controls.Add(label26, 0, 0);
            tabMain5.Controls.Add(label4, 4, 0);
            tabMain5.Controls.Add(txtRateOffset, 4, 1);
            tabMain5.Controls.Add(txtCodeOffset, 3, 1);
            tabMain5.Controls.Add(txtAmtOffset, 5, 1);
            tabMain5.Controls.Add(label6, 3, 0);
            tabMain5.Controls.Add(label7, 5, 0);
            tabMain5.Controls.Add(button3, 7, 2);
            tabMain5.Controls.Add(chkShowRateInPorderPrint, 0, 2);
            tabMain5.Controls.Add(chkShowProdUnderSupplier, 3, 2);
            tabMain5.Controls.Add(chkOrderConditionTyped, 1, 2);
            tabMain5.Controls.Add(chkPorderGrnExact, 5, 2);
            tabMain5.Location = new System.Drawing.Point(85, 25);
            tabMain5.Name = "tabMain5";
            tabMain5.RowCount = 3;
            tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            tabMain5.Size = new System.Drawing.Size(751, 111);
            tabMain5.TabIndex = 22257;
            // 
            // txtColumResolutionOffset
            // 
            txtColumResolutionOffset.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtColumResolutionOffset.Location = new System.Drawing.Point(232, 38);
            txtColumResolutionOffset.Margin = new System.Windows.Forms.Padding(1);
            txtColumResolutionOffset.Name = "txtColumResolutionOffset";
            txtColumResolutionOffset.Size = new System.Drawing.Size(73, 22);
            txtColumResolutionOffset.TabIndex = 244;
            txtColumResolutionOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtColumResolutionOffset.Leave += txtLoginPageOffset_Leave;
            txtColumResolutionOffset.KeyPress += txtLoginPageOffset_KeyPress;
            // 
            // txtColumResolutionOffset2
            // 
            txtColumResolutionOffset2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtColumResolutionOffset2.Location = new System.Drawing.Point(309, 38);
            txtColumResolutionOffset2.Margin = new System.Windows.Forms.Padding(1);
            txtColumResolutionOffset2.Name = "txtColumResolutionOffset2";
            txtColumResolutionOffset2.Size = new System.Drawing.Size(73, 22);
            txtColumResolutionOffset2.TabIndex = 245;
            txtColumResolutionOffset2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtColumResolutionOffset2.Leave += txtLoginPageOffset_Leave;
            txtColumResolutionOffset2.KeyPress += txtLoginPageOffset_KeyPress;
            // 
            // label30
            // 
            label30.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label30.AutoSize = true;
            label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label30.ForeColor = System.Drawing.Color.OrangeRed;
            label30.Location = new System.Drawing.Point(232, 15);
            label30.Margin = new System.Windows.Forms.Padding(1);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(73, 16);
            label30.TabIndex = 245;
            label30.Text = "With Menu";
            label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button4
            // 
            button4.Dock = System.Windows.Forms.DockStyle.Fill;
            button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            button4.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            button4.Location = new System.Drawing.Point(694, 3);
            button4.Margin = new System.Windows.Forms.Padding(1);
            button4.Name = "button4";
            button4.Size = new System.Drawing.Size(54, 28);
            button4.TabIndex = 22267;
            button4.Text = "X";
            button4.UseVisualStyleBackColor = true;
            button4.Click += btnClose_Click;
            // 
            // label31
            // 
            label31.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label31.AutoSize = true;
            label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label31.ForeColor = System.Drawing.Color.OrangeRed;
            label31.Location = new System.Drawing.Point(309, 16);
            label31.Margin = new System.Windows.Forms.Padding(1);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(73, 15);
            label31.TabIndex = 245;
            label31.Text = "No Menu";
            label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label32
            // 
            label32.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label32.AutoSize = true;
            label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label32.ForeColor = System.Drawing.Color.OrangeRed;
            label32.Location = new System.Drawing.Point(617, 16);
            label32.Margin = new System.Windows.Forms.Padding(1);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(73, 15);
            label32.TabIndex = 245;
            label32.Text = "Item Name";
            label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtProductNameOffset
            // 
            txtProductNameOffset.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtProductNameOffset.Location = new System.Drawing.Point(617, 38);
            txtProductNameOffset.Margin = new System.Windows.Forms.Padding(1);
            txtProductNameOffset.Name = "txtProductNameOffset";
            txtProductNameOffset.Size = new System.Drawing.Size(73, 22);
            txtProductNameOffset.TabIndex = 245;
            txtProductNameOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtProductNameOffset.Leave += txtLoginPageOffset_Leave;
            txtProductNameOffset.KeyPress += txtLoginPageOffset_KeyPress;
            // 
            // label28
            // 
            label28.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label28.AutoSize = true;
            label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            label28.ForeColor = System.Drawing.Color.OrangeRed;
            label28.Location = new System.Drawing.Point(5, 41);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(221, 16);
            label28.TabIndex = 245;
            label28.Text = "Column Resolution Offset";
            label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label26
            // 
            label26.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label26.AutoSize = true;
            label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label26.ForeColor = System.Drawing.Color.FromArgb(64, 64, 0);
            label26.Location = new System.Drawing.Point(5, 10);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(221, 13);
            label26.TabIndex = 245;
            label26.Text = "[Note: Reload Page to take effect]";
            label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            label4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label4.ForeColor = System.Drawing.Color.OrangeRed;
            label4.Location = new System.Drawing.Point(463, 16);
            label4.Margin = new System.Windows.Forms.Padding(1);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(73, 15);
            label4.TabIndex = 245;
            label4.Text = "Rate";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtRateOffset
            // 
            txtRateOffset.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtRateOffset.Location = new System.Drawing.Point(463, 38);
            txtRateOffset.Margin = new System.Windows.Forms.Padding(1);
            txtRateOffset.Name = "txtRateOffset";
            txtRateOffset.Size = new System.Drawing.Size(73, 22);
            txtRateOffset.TabIndex = 245;
            txtRateOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtRateOffset.Leave += txtLoginPageOffset_Leave;
            txtRateOffset.KeyPress += txtLoginPageOffset_KeyPress;
            // 
            // txtCodeOffset
            // 
            txtCodeOffset.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtCodeOffset.Location = new System.Drawing.Point(386, 38);
            txtCodeOffset.Margin = new System.Windows.Forms.Padding(1);
            txtCodeOffset.Name = "txtCodeOffset";
            txtCodeOffset.Size = new System.Drawing.Size(73, 22);
            txtCodeOffset.TabIndex = 245;
            txtCodeOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtCodeOffset.Leave += txtLoginPageOffset_Leave;
            txtCodeOffset.KeyPress += txtLoginPageOffset_KeyPress;
            // 
            // txtAmtOffset
            // 
            txtAmtOffset.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtAmtOffset.Location = new System.Drawing.Point(540, 38);
            txtAmtOffset.Margin = new System.Windows.Forms.Padding(1);
            txtAmtOffset.Name = "txtAmtOffset";
            txtAmtOffset.Size = new System.Drawing.Size(73, 22);
            txtAmtOffset.TabIndex = 245;
            txtAmtOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtAmtOffset.Leave += txtLoginPageOffset_Leave;
            txtAmtOffset.KeyPress += txtLoginPageOffset_KeyPress;
            // 
            // label6
            // 
            label6.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label6.ForeColor = System.Drawing.Color.OrangeRed;
            label6.Location = new System.Drawing.Point(386, 16);
            label6.Margin = new System.Windows.Forms.Padding(1);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(73, 15);
            label6.TabIndex = 245;
            label6.Text = "Code";
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            label7.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label7.ForeColor = System.Drawing.Color.OrangeRed;
            label7.Location = new System.Drawing.Point(540, 16);
            label7.Margin = new System.Windows.Forms.Padding(1);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(73, 15);
            label7.TabIndex = 245;
            label7.Text = "Amount";
            label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button3
            // 
            button3.Dock = System.Windows.Forms.DockStyle.Fill;
            button3.Location = new System.Drawing.Point(694, 67);
            button3.Margin = new System.Windows.Forms.Padding(1);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(54, 41);
            button3.TabIndex = 22256;
            button3.Text = "OK";
            button3.UseVisualStyleBackColor = true;
            button3.Click += btnOKLocal_Click;
            // 
            // chkShowRateInPorderPrint
            // 
            chkShowRateInPorderPrint.AutoSize = true;
            chkShowRateInPorderPrint.BackColor = System.Drawing.Color.WhiteSmoke;
            chkShowRateInPorderPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            chkShowRateInPorderPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            chkShowRateInPorderPrint.Location = new System.Drawing.Point(4, 66);
            chkShowRateInPorderPrint.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            chkShowRateInPorderPrint.Name = "chkShowRateInPorderPrint";
            chkShowRateInPorderPrint.Size = new System.Drawing.Size(225, 43);
            chkShowRateInPorderPrint.TabIndex = 22268;
            chkShowRateInPorderPrint.Text = "Print Amount  in  Purchase Order";
            chkShowRateInPorderPrint.UseVisualStyleBackColor = false;
            // 
            // chkShowProdUnderSupplier
            // 
            chkShowProdUnderSupplier.AutoSize = true;
            chkShowProdUnderSupplier.BackColor = System.Drawing.Color.WhiteSmoke;
            tabMain5.SetColumnSpan(chkShowProdUnderSupplier, 2);
            chkShowProdUnderSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
            chkShowProdUnderSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            chkShowProdUnderSupplier.Location = new System.Drawing.Point(387, 66);
            chkShowProdUnderSupplier.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            chkShowProdUnderSupplier.Name = "chkShowProdUnderSupplier";
            chkShowProdUnderSupplier.Size = new System.Drawing.Size(150, 43);
            chkShowProdUnderSupplier.TabIndex = 22268;
            chkShowProdUnderSupplier.Text = "Show Produst List under Supplier";
            chkShowProdUnderSupplier.UseVisualStyleBackColor = false;
            // 
            // chkOrderConditionTyped
            // 
            chkOrderConditionTyped.AutoSize = true;
            chkOrderConditionTyped.BackColor = System.Drawing.Color.WhiteSmoke;
            tabMain5.SetColumnSpan(chkOrderConditionTyped, 2);
            chkOrderConditionTyped.Dock = System.Windows.Forms.DockStyle.Fill;
            chkOrderConditionTyped.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            chkOrderConditionTyped.Location = new System.Drawing.Point(233, 66);
            chkOrderConditionTyped.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            chkOrderConditionTyped.Name = "chkOrderConditionTyped";
            chkOrderConditionTyped.Size = new System.Drawing.Size(150, 43);
            chkOrderConditionTyped.TabIndex = 22268;
            chkOrderConditionTyped.Text = "Delivery && Payment Terms Typed";
            chkOrderConditionTyped.UseVisualStyleBackColor = false;
            // 
            // chkPorderGrnExact
            // 
            chkPorderGrnExact.AutoSize = true;
            chkPorderGrnExact.BackColor = System.Drawing.Color.WhiteSmoke;
            tabMain5.SetColumnSpan(chkPorderGrnExact, 2);
            chkPorderGrnExact.Dock = System.Windows.Forms.DockStyle.Fill;
            chkPorderGrnExact.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            chkPorderGrnExact.Location = new System.Drawing.Point(541, 66);
            chkPorderGrnExact.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            chkPorderGrnExact.Name = "chkPorderGrnExact";
            chkPorderGrnExact.Size = new System.Drawing.Size(150, 43);
            chkPorderGrnExact.TabIndex = 22268;
            chkPorderGrnExact.Text = "Purchase Order Qty && GRN Qty Exact";
            chkPorderGrnExact.UseVisualStyleBackColor = false;
            // 
            // PurchasesOrder
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(196, 222, 232);
            ClientSize = new System.Drawing.Size(961, 643);
            Controls.Add(tabControl1);
            KeyPreview = true;
            Name = "PurchasesOrder";
            Load += Sales_Load;
            KeyDown += PurchasesOrder_KeyDown;
            ((System.ComponentModel.ISupportInitialize)g1).EndInit();
            ((System.ComponentModel.ISupportInitialize)g2).EndInit();
            contextMenuStrip1.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabMain.ResumeLayout(false);
            tabTop.ResumeLayout(false);
            tabTop.PerformLayout();
            tabMiddle.ResumeLayout(false);
            tabMiddle.PerformLayout();
            panel2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            tabTerms.ResumeLayout(false);
            tabTerms.PerformLayout();
            tabBottom.ResumeLayout(false);
            tabBottom.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)g21).EndInit();
            groupBox1.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            tabMain3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)g3).EndInit();
            tabTop2.ResumeLayout(false);
            tabTop2.PerformLayout();
            tabPage5.ResumeLayout(false);
            tabMain4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)g4).EndInit();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            tableLayoutPanel6.ResumeLayout(false);
            tabPage4.ResumeLayout(false);
            tabPage4.PerformLayout();
            tabRemarks.ResumeLayout(false);
            tabRemarks.PerformLayout();
            tabMain5.ResumeLayout(false);
            tabMain5.PerformLayout();
            ResumeLayout(false);
        }
    }
}
