namespace Welsaren
{
    partial class RentItemHistory
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabMain4 = new System.Windows.Forms.TableLayoutPanel();
            this.g4 = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSearch4 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.dtpFrom4 = new Welsaren.DateTextPicker();
            this.dtpTo4 = new Welsaren.DateTextPicker();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbSaleTo4 = new System.Windows.Forms.ComboBox();
            this.txtLetter4 = new System.Windows.Forms.TextBox();
            this.btnExcel4 = new System.Windows.Forms.Button();
            this.g42 = new System.Windows.Forms.DataGridView();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabMain5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCategory5 = new System.Windows.Forms.Label();
            this.cmbCategory5 = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cmbItem5 = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.dtpFrom5 = new Welsaren.DateTextPicker();
            this.dtpTo5 = new Welsaren.DateTextPicker();
            this.btnSearch5 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.txtCode5 = new System.Windows.Forms.TextBox();
            this.g5 = new System.Windows.Forms.DataGridView();
            this.g52 = new System.Windows.Forms.DataGridView();
            this.g53 = new System.Windows.Forms.DataGridView();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabMain4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g4)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g42)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.tabMain5.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g53)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(770, 573);
            this.tabControl1.TabIndex = 74;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tabMain4);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(762, 544);
            this.tabPage1.TabIndex = 5;
            this.tabPage1.Text = "Customer History [Branch wise]";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabMain4
            // 
            this.tabMain4.BackColor = System.Drawing.Color.Transparent;
            this.tabMain4.ColumnCount = 1;
            this.tabMain4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain4.Controls.Add(this.g4, 0, 1);
            this.tabMain4.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.tabMain4.Controls.Add(this.g42, 0, 2);
            this.tabMain4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain4.Location = new System.Drawing.Point(0, 0);
            this.tabMain4.Name = "tabMain4";
            this.tabMain4.RowCount = 3;
            this.tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11F));
            this.tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 84F));
            this.tabMain4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tabMain4.Size = new System.Drawing.Size(762, 544);
            this.tabMain4.TabIndex = 214;
            // 
            // g4
            // 
            this.g4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g4.Location = new System.Drawing.Point(3, 62);
            this.g4.Name = "g4";
            this.g4.RowHeadersWidth = 20;
            this.g4.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.g4.Size = new System.Drawing.Size(756, 450);
            this.g4.TabIndex = 207;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel4.ColumnCount = 7;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4F));
            this.tableLayoutPanel4.Controls.Add(this.btnSearch4, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.button4, 6, 0);
            this.tableLayoutPanel4.Controls.Add(this.label27, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label28, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.dtpFrom4, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.dtpTo4, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.label13, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.cmbSaleTo4, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.txtLetter4, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnExcel4, 5, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(762, 59);
            this.tableLayoutPanel4.TabIndex = 209;
            // 
            // btnSearch4
            // 
            this.btnSearch4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch4.Location = new System.Drawing.Point(575, 1);
            this.btnSearch4.Margin = new System.Windows.Forms.Padding(0);
            this.btnSearch4.Name = "btnSearch4";
            this.tableLayoutPanel4.SetRowSpan(this.btnSearch4, 2);
            this.btnSearch4.Size = new System.Drawing.Size(75, 57);
            this.btnSearch4.TabIndex = 209;
            this.btnSearch4.Text = "&Search";
            this.btnSearch4.UseVisualStyleBackColor = true;
            this.btnSearch4.Click += new System.EventHandler(this.btnSearch4_Click);
            // 
            // button4
            // 
            this.button4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.button4.Location = new System.Drawing.Point(727, 1);
            this.button4.Margin = new System.Windows.Forms.Padding(0);
            this.button4.Name = "button4";
            this.tableLayoutPanel4.SetRowSpan(this.button4, 2);
            this.button4.Size = new System.Drawing.Size(34, 57);
            this.button4.TabIndex = 209;
            this.button4.Text = "X";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label27
            // 
            this.label27.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.Navy;
            this.label27.Location = new System.Drawing.Point(4, 35);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(174, 17);
            this.label27.TabIndex = 209;
            this.label27.Text = "Returned Date [From]";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label28
            // 
            this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label28.Location = new System.Drawing.Point(288, 35);
            this.label28.Margin = new System.Windows.Forms.Padding(0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(180, 17);
            this.label28.TabIndex = 209;
            this.label28.Text = "Returned Date [To]";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpFrom4
            // 
            this.dtpFrom4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpFrom4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom4.Location = new System.Drawing.Point(183, 31);
            this.dtpFrom4.Margin = new System.Windows.Forms.Padding(1);
            this.dtpFrom4.Name = "dtpFrom4";
            this.dtpFrom4.Size = new System.Drawing.Size(103, 21);
            this.dtpFrom4.TabIndex = 210;
            // 
            // dtpTo4
            // 
            this.dtpTo4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpTo4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTo4.Location = new System.Drawing.Point(470, 31);
            this.dtpTo4.Margin = new System.Windows.Forms.Padding(1);
            this.dtpTo4.Name = "dtpTo4";
            this.dtpTo4.Size = new System.Drawing.Size(103, 21);
            this.dtpTo4.TabIndex = 210;
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.OrangeRed;
            this.label13.Location = new System.Drawing.Point(1, 6);
            this.label13.Margin = new System.Windows.Forms.Padding(0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(180, 17);
            this.label13.TabIndex = 209;
            this.label13.Text = "*Customer Name ";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbSaleTo4
            // 
            this.cmbSaleTo4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel4.SetColumnSpan(this.cmbSaleTo4, 2);
            this.cmbSaleTo4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSaleTo4.FormattingEnabled = true;
            this.cmbSaleTo4.Location = new System.Drawing.Point(289, 4);
            this.cmbSaleTo4.Margin = new System.Windows.Forms.Padding(1);
            this.cmbSaleTo4.Name = "cmbSaleTo4";
            this.cmbSaleTo4.Size = new System.Drawing.Size(284, 24);
            this.cmbSaleTo4.TabIndex = 210;
            // 
            // txtLetter4
            // 
            this.txtLetter4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLetter4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLetter4.Location = new System.Drawing.Point(183, 2);
            this.txtLetter4.Margin = new System.Windows.Forms.Padding(1);
            this.txtLetter4.MaxLength = 1;
            this.txtLetter4.Name = "txtLetter4";
            this.txtLetter4.Size = new System.Drawing.Size(103, 22);
            this.txtLetter4.TabIndex = 211;
            this.txtLetter4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtLetter4.Leave += new System.EventHandler(this.txtLetter4_Leave);
            // 
            // btnExcel4
            // 
            this.btnExcel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExcel4.Enabled = false;
            this.btnExcel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExcel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnExcel4.Location = new System.Drawing.Point(651, 1);
            this.btnExcel4.Margin = new System.Windows.Forms.Padding(0);
            this.btnExcel4.Name = "btnExcel4";
            this.tableLayoutPanel4.SetRowSpan(this.btnExcel4, 2);
            this.btnExcel4.Size = new System.Drawing.Size(75, 57);
            this.btnExcel4.TabIndex = 209;
            this.btnExcel4.Text = "To Excel";
            this.btnExcel4.UseVisualStyleBackColor = true;
            this.btnExcel4.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // g42
            // 
            this.g42.ColumnHeadersHeight = 30;
            this.g42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g42.Location = new System.Drawing.Point(0, 515);
            this.g42.Margin = new System.Windows.Forms.Padding(0);
            this.g42.Name = "g42";
            this.g42.Size = new System.Drawing.Size(762, 29);
            this.g42.TabIndex = 210;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.tabMain5);
            this.tabPage5.Location = new System.Drawing.Point(4, 25);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(762, 544);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Stockwise - Item History [Branch wise]";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabMain5
            // 
            this.tabMain5.BackColor = System.Drawing.Color.Transparent;
            this.tabMain5.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tabMain5.ColumnCount = 1;
            this.tabMain5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain5.Controls.Add(this.tableLayoutPanel9, 0, 0);
            this.tabMain5.Controls.Add(this.g5, 0, 1);
            this.tabMain5.Controls.Add(this.g52, 0, 2);
            this.tabMain5.Controls.Add(this.g53, 0, 3);
            this.tabMain5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain5.Location = new System.Drawing.Point(0, 0);
            this.tabMain5.Name = "tabMain5";
            this.tabMain5.RowCount = 4;
            this.tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabMain5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tabMain5.Size = new System.Drawing.Size(762, 544);
            this.tabMain5.TabIndex = 77;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel9.ColumnCount = 7;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.99922F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.99898F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.999609F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.00145F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.00145F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.99953F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.999756F));
            this.tableLayoutPanel9.Controls.Add(this.lblCategory5, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.cmbCategory5, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.label23, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.cmbItem5, 1, 1);
            this.tableLayoutPanel9.Controls.Add(this.label22, 3, 0);
            this.tableLayoutPanel9.Controls.Add(this.label24, 4, 0);
            this.tableLayoutPanel9.Controls.Add(this.dtpFrom5, 3, 1);
            this.tableLayoutPanel9.Controls.Add(this.dtpTo5, 4, 1);
            this.tableLayoutPanel9.Controls.Add(this.btnSearch5, 5, 0);
            this.tableLayoutPanel9.Controls.Add(this.button2, 6, 0);
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClear.Name = "btnClear";
            this.btnClear.Text = "Close";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.tableLayoutPanel9.Controls.Add(this.btnClear, 5, 1);
            this.tableLayoutPanel9.Controls.Add(this.label26, 2, 0);
            this.tableLayoutPanel9.Controls.Add(this.txtCode5, 2, 1);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(1, 1);
            this.tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 2;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47.36842F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52.63158F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(760, 64);
            this.tableLayoutPanel9.TabIndex = 69;
            // 
            // lblCategory5
            // 
            this.lblCategory5.AutoSize = true;
            this.lblCategory5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblCategory5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCategory5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCategory5.ForeColor = System.Drawing.Color.Black;
            this.lblCategory5.Location = new System.Drawing.Point(1, 1);
            this.lblCategory5.Margin = new System.Windows.Forms.Padding(0);
            this.lblCategory5.Name = "lblCategory5";
            this.lblCategory5.Size = new System.Drawing.Size(150, 28);
            this.lblCategory5.TabIndex = 51;
            this.lblCategory5.Tag = "0";
            this.lblCategory5.Text = "Category";
            this.lblCategory5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // cmbCategory5
            // 
            this.cmbCategory5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCategory5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory5.FormattingEnabled = true;
            this.cmbCategory5.Location = new System.Drawing.Point(2, 31);
            this.cmbCategory5.Margin = new System.Windows.Forms.Padding(1);
            this.cmbCategory5.Name = "cmbCategory5";
            this.cmbCategory5.Size = new System.Drawing.Size(148, 24);
            this.cmbCategory5.TabIndex = 68;
            this.cmbCategory5.Tag = "1";
            this.cmbCategory5.SelectedIndexChanged += new System.EventHandler(this.cmbCategory5_SelectedIndexChanged);
            // 
            // label23
            // 
            this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label23.Location = new System.Drawing.Point(155, 14);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(189, 15);
            this.label23.TabIndex = 51;
            this.label23.Text = "Item Name";
            this.label23.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // cmbItem5
            // 
            this.cmbItem5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbItem5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItem5.FormattingEnabled = true;
            this.cmbItem5.Location = new System.Drawing.Point(153, 31);
            this.cmbItem5.Margin = new System.Windows.Forms.Padding(1);
            this.cmbItem5.Name = "cmbItem5";
            this.cmbItem5.Size = new System.Drawing.Size(193, 24);
            this.cmbItem5.TabIndex = 68;
            this.cmbItem5.SelectedIndexChanged += new System.EventHandler(this.cmbItem5_SelectedIndexChanged);
            // 
            // label22
            // 
            this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label22.Location = new System.Drawing.Point(427, 14);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(99, 15);
            this.label22.TabIndex = 51;
            this.label22.Text = "From";
            this.label22.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label24
            // 
            this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label24.Location = new System.Drawing.Point(533, 14);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(99, 15);
            this.label24.TabIndex = 51;
            this.label24.Text = "To";
            this.label24.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // dtpFrom5
            // 
            this.dtpFrom5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpFrom5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom5.Location = new System.Drawing.Point(425, 31);
            this.dtpFrom5.Margin = new System.Windows.Forms.Padding(1);
            this.dtpFrom5.Name = "dtpFrom5";
            this.dtpFrom5.Size = new System.Drawing.Size(103, 20);
            this.dtpFrom5.TabIndex = 70;
            // 
            // dtpTo5
            // 
            this.dtpTo5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpTo5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTo5.Location = new System.Drawing.Point(531, 31);
            this.dtpTo5.Margin = new System.Windows.Forms.Padding(1);
            this.dtpTo5.Name = "dtpTo5";
            this.dtpTo5.Size = new System.Drawing.Size(103, 20);
            this.dtpTo5.TabIndex = 70;
            // 
            // btnSearch5
            // 
            this.btnSearch5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSearch5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch5.ForeColor = System.Drawing.Color.Purple;
            this.btnSearch5.Location = new System.Drawing.Point(637, 2);
            this.btnSearch5.Margin = new System.Windows.Forms.Padding(1);
            this.btnSearch5.Name = "btnSearch5";
            // Search takes the upper cell and Close (btnClear, whose handler closes the screen) the lower.
            this.tableLayoutPanel9.SetRowSpan(this.btnSearch5, 1);
            this.btnSearch5.Size = new System.Drawing.Size(88, 60);
            this.btnSearch5.TabIndex = 69;
            this.btnSearch5.Text = "Search";
            this.btnSearch5.UseVisualStyleBackColor = true;
            this.btnSearch5.Click += new System.EventHandler(this.btnSearch5_Click);
            // 
            // button2
            // 
            this.button2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.ForeColor = System.Drawing.Color.Maroon;
            this.button2.Location = new System.Drawing.Point(728, 2);
            this.button2.Margin = new System.Windows.Forms.Padding(1);
            this.button2.Name = "button2";
            this.tableLayoutPanel9.SetRowSpan(this.button2, 2);
            this.button2.Size = new System.Drawing.Size(30, 60);
            this.button2.TabIndex = 69;
            this.button2.Text = "X";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label26
            // 
            this.label26.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = System.Drawing.Color.Purple;
            this.label26.Location = new System.Drawing.Point(351, 14);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(69, 15);
            this.label26.TabIndex = 51;
            this.label26.Text = "*Code";
            this.label26.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // txtCode5
            // 
            this.txtCode5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCode5.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCode5.Location = new System.Drawing.Point(349, 31);
            this.txtCode5.Margin = new System.Windows.Forms.Padding(1);
            this.txtCode5.Name = "txtCode5";
            this.txtCode5.Size = new System.Drawing.Size(73, 22);
            this.txtCode5.TabIndex = 71;
            this.txtCode5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // g5
            // 
            this.g5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g5.Location = new System.Drawing.Point(1, 66);
            this.g5.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.g5.Name = "g5";
            this.g5.RowHeadersWidth = 20;
            this.g5.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.g5.Size = new System.Drawing.Size(760, 176);
            this.g5.TabIndex = 66;
            this.g5.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g5_CellClick);
            // 
            // g52
            // 
            this.g52.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g52.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g52.Location = new System.Drawing.Point(1, 245);
            this.g52.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.g52.Name = "g52";
            this.g52.RowHeadersWidth = 20;
            this.g52.Size = new System.Drawing.Size(760, 268);
            this.g52.TabIndex = 66;
            // 
            // g53
            // 
            this.g53.ColumnHeadersHeight = 30;
            this.g53.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g53.Location = new System.Drawing.Point(1, 515);
            this.g53.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.g53.Name = "g53";
            this.g53.Size = new System.Drawing.Size(760, 28);
            this.g53.TabIndex = 70;
            // 
            // RentItemHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(770, 573);
            this.Controls.Add(this.tabControl1);
            this.Name = "RentItemHistory";
            this.Text = "Units";
            this.Load += new System.EventHandler(this.Units_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabMain4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g4)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g42)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabMain5.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g53)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TableLayoutPanel tabMain5;
        private System.Windows.Forms.DataGridView g5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Label lblCategory5;
        private System.Windows.Forms.ComboBox cmbCategory5;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cmbItem5;
        private System.Windows.Forms.DataGridView g52;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button btnSearch5;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.DateTimePicker dtpFrom5;
        private System.Windows.Forms.DateTimePicker dtpTo5;
        private System.Windows.Forms.DataGridView g53;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtCode5;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TableLayoutPanel tabMain4;
        private System.Windows.Forms.DataGridView g4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnSearch4;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.DateTimePicker dtpFrom4;
        private System.Windows.Forms.DateTimePicker dtpTo4;
        private System.Windows.Forms.DataGridView g42;
        private System.Windows.Forms.ComboBox cmbSaleTo4;
        private System.Windows.Forms.TextBox txtLetter4;
        private System.Windows.Forms.Button btnExcel4;
        private System.Windows.Forms.Button btnClear;
    }
}
