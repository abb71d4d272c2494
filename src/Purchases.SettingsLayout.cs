/*
 * Continues form setup: places the supplier search-bar controls and the column-width settings tab
 * into their table grids, setting each control's size, fonts and event handlers.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class Purchases : Form
    {
        /// <summary>
        /// Assigns properties on existing control fields, so it must run only after those controls
        /// have been created.
        /// </summary>
        private void InitializeComponentPart6()
        {
            tableLayoutPanel1.Controls.Add(txtEntryNo23, 4, 1);
            tableLayoutPanel1.Controls.Add(label37, 5, 0);
            tableLayoutPanel1.Controls.Add(txtEntryNo24, 5, 1);
            tableLayoutPanel1.Controls.Add(label13, 1, 0);
            tableLayoutPanel1.Controls.Add(dtpFromDate2, 1, 1);
            tableLayoutPanel1.Controls.Add(label16, 2, 0);
            tableLayoutPanel1.Controls.Add(dtpToDate2, 2, 1);
            tableLayoutPanel1.Controls.Add(btnPurchaseSearch, 3, 1);
            tableLayoutPanel1.Controls.Add(btnOk4, 6, 1);
            tableLayoutPanel1.Controls.Add(label12, 7, 0);
            tableLayoutPanel1.Controls.Add(linkLabel1, 6, 0);
            tableLayoutPanel1.Controls.Add(label14, 0, 0);
            tableLayoutPanel1.Controls.Add(cmbCustomer2, 0, 1);
            tableLayoutPanel1.Controls.Add(btnExcel2, 3, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(5, 1);
            tableLayoutPanel1.Margin = new Padding(4, 0, 0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new Size(954, 57);
            tableLayoutPanel1.TabIndex = 214;
            // 
            // label17
            // 
            label17.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            label17.AutoSize = true;
            label17.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label17.Location = new Point(566, 12);
            label17.Name = "label17";
            label17.Size = new Size(121, 16);
            label17.TabIndex = 211;
            label17.Text = "Existing Invoice No";
            label17.TextAlign = ContentAlignment.BottomLeft;
            // 
            // txtEntryNo23
            // 
            txtEntryNo23.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            txtEntryNo23.CharacterCasing = CharacterCasing.Upper;
            txtEntryNo23.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtEntryNo23.Location = new Point(564, 31);
            txtEntryNo23.Margin = new Padding(1);
            txtEntryNo23.Name = "txtEntryNo23";
            txtEntryNo23.ReadOnly = true;
            txtEntryNo23.Size = new Size(132, 22);
            txtEntryNo23.TabIndex = 216;
            txtEntryNo23.TextAlign = HorizontalAlignment.Center;
            // 
            // label37
            // 
            label37.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            label37.AutoSize = true;
            label37.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label37.ForeColor = Color.Maroon;
            label37.Location = new Point(701, 12);
            label37.Name = "label37";
            label37.Size = new Size(107, 16);
            label37.TabIndex = 211;
            label37.Text = "*New Invoice No";
            label37.TextAlign = ContentAlignment.BottomLeft;
            // 
            // txtEntryNo24
            // 
            txtEntryNo24.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            txtEntryNo24.CharacterCasing = CharacterCasing.Upper;
            txtEntryNo24.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtEntryNo24.Location = new Point(699, 31);
            txtEntryNo24.Margin = new Padding(1);
            txtEntryNo24.Name = "txtEntryNo24";
            txtEntryNo24.Size = new Size(132, 22);
            txtEntryNo24.TabIndex = 216;
            txtEntryNo24.TextAlign = HorizontalAlignment.Center;
            // 
            // label13
            // 
            label13.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            label13.AutoSize = true;
            label13.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label13.Location = new Point(236, 12);
            label13.Name = "label13";
            label13.Size = new Size(39, 16);
            label13.TabIndex = 218;
            label13.Text = "From";
            label13.TextAlign = ContentAlignment.BottomLeft;
            // 
            // dtpFromDate2
            // 
            dtpFromDate2.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            dtpFromDate2.CustomFormat = "dd-MMM-yyyy";
            dtpFromDate2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dtpFromDate2.Format = DateTimePickerFormat.Custom;
            dtpFromDate2.Location = new Point(234, 31);
            dtpFromDate2.Margin = new Padding(1);
            dtpFromDate2.Name = "dtpFromDate2";
            dtpFromDate2.Size = new Size(113, 22);
            dtpFromDate2.TabIndex = 160;
            // 
            // label16
            // 
            label16.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            label16.AutoSize = true;
            label16.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label16.Location = new Point(352, 12);
            label16.Name = "label16";
            label16.Size = new Size(25, 16);
            label16.TabIndex = 163;
            label16.Text = "To";
            label16.TextAlign = ContentAlignment.BottomLeft;
            // 
            // dtpToDate2
            // 
            dtpToDate2.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            dtpToDate2.CustomFormat = "dd-MMM-yyyy";
            dtpToDate2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dtpToDate2.Format = DateTimePickerFormat.Custom;
            dtpToDate2.Location = new Point(350, 31);
            dtpToDate2.Margin = new Padding(1);
            dtpToDate2.Name = "dtpToDate2";
            dtpToDate2.Size = new Size(113, 22);
            dtpToDate2.TabIndex = 162;
            // 
            // btnPurchaseSearch
            // 
            btnPurchaseSearch.Dock = DockStyle.Fill;
            btnPurchaseSearch.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnPurchaseSearch.Location = new Point(466, 30);
            btnPurchaseSearch.Margin = new Padding(1);
            btnPurchaseSearch.Name = "btnPurchaseSearch";
            btnPurchaseSearch.Size = new Size(95, 25);
            btnPurchaseSearch.TabIndex = 220;
            btnPurchaseSearch.Text = "&Search [Step 2]";
            btnPurchaseSearch.UseVisualStyleBackColor = true;
            btnPurchaseSearch.Click += btnPurchaseSearch_Click;
            // 
            // btnOk4
            // 
            tableLayoutPanel1.SetColumnSpan(btnOk4, 2);
            btnOk4.Dock = DockStyle.Fill;
            btnOk4.Enabled = false;
            btnOk4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnOk4.ForeColor = Color.Maroon;
            btnOk4.Location = new Point(833, 29);
            btnOk4.Margin = new Padding(0);
            btnOk4.Name = "btnOk4";
            btnOk4.Size = new Size(120, 27);
            btnOk4.TabIndex = 220;
            btnOk4.Text = "Change Inv No [Step 4]";
            btnOk4.UseVisualStyleBackColor = true;
            btnOk4.Click += btnOk4_Click;
            // 
            // label12
            // 
            label12.BorderStyle = BorderStyle.Fixed3D;
            label12.Dock = DockStyle.Fill;
            label12.FlatStyle = FlatStyle.Popup;
            label12.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            label12.ForeColor = Color.Red;
            label12.Location = new Point(911, 1);
            label12.Margin = new Padding(0);
            label12.Name = "label12";
            label12.Size = new Size(42, 27);
            label12.TabIndex = 219;
            label12.Text = "X";
            label12.TextAlign = ContentAlignment.MiddleCenter;
            label12.Click += btnClose_Click;
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.Dock = DockStyle.Fill;
            linkLabel1.Location = new Point(836, 1);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new Size(71, 27);
            linkLabel1.TabIndex = 221;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "Help?";
            linkLabel1.TextAlign = ContentAlignment.MiddleCenter;
            linkLabel1.LinkClicked += linkLabel1_LinkClicked;
            // 
            // label14
            // 
            label14.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            label14.AutoSize = true;
            label14.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            label14.ForeColor = Color.FromArgb(0, 0, 192);
            label14.Location = new Point(4, 12);
            label14.Name = "label14";
            label14.Size = new Size(186, 16);
            label14.TabIndex = 218;
            label14.Text = "Name of Supplier [Step 1]";
            label14.TextAlign = ContentAlignment.BottomLeft;
            // 
            // cmbCustomer2
            // 
            cmbCustomer2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            cmbCustomer2.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCustomer2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cmbCustomer2.FormattingEnabled = true;
            cmbCustomer2.Location = new Point(2, 30);
            cmbCustomer2.Margin = new Padding(1);
            cmbCustomer2.Name = "cmbCustomer2";
            cmbCustomer2.Size = new Size(229, 23);
            cmbCustomer2.TabIndex = 222;
            cmbCustomer2.Tag = "0";
            // 
            // btnExcel2
            // 
            btnExcel2.Dock = DockStyle.Fill;
            btnExcel2.Enabled = false;
            btnExcel2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnExcel2.ForeColor = Color.Purple;
            btnExcel2.Location = new Point(466, 2);
            btnExcel2.Margin = new Padding(1);
            btnExcel2.Name = "btnExcel2";
            btnExcel2.Size = new Size(95, 25);
            btnExcel2.TabIndex = 220;
            btnExcel2.Text = "[Print]";
            btnExcel2.UseVisualStyleBackColor = true;
            btnExcel2.Click += btnExcel2_Click;
            // 
            // lblTotal4
            // 
            lblTotal4.AutoSize = true;
            lblTotal4.Dock = DockStyle.Fill;
            lblTotal4.ForeColor = Color.FromArgb(192, 64, 0);
            lblTotal4.Location = new Point(1, 532);
            lblTotal4.Margin = new Padding(0);
            lblTotal4.Name = "lblTotal4";
            lblTotal4.Size = new Size(958, 47);
            lblTotal4.TabIndex = 215;
            lblTotal4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabPage3
            // 
            tabPage3.BackColor = Color.Transparent;
            tabPage3.Controls.Add(tabMain7);
            tabPage3.Controls.Add(lblLogOn);
            tabPage3.Controls.Add(lblHelp);
            tabPage3.Location = new Point(4, 34);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new Padding(3);
            tabPage3.Size = new Size(960, 580);
            tabPage3.TabIndex = 1;
            tabPage3.Text = "[Column Width]";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabMain7
            // 
            tabMain7.ColumnCount = 1;
            tabMain7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tabMain7.Controls.Add(tableLayoutPanel4, 0, 0);
            tabMain7.Controls.Add(tableLayoutPanel2, 0, 1);
            tabMain7.Controls.Add(gpbControlPanel2, 0, 3);
            tabMain7.Controls.Add(lblError7, 0, 2);
            tabMain7.Dock = DockStyle.Fill;
            tabMain7.Location = new Point(3, 3);
            tabMain7.Name = "tabMain7";
            tabMain7.RowCount = 4;
            tabMain7.RowStyles.Add(new RowStyle(SizeType.Percent, 22F));
            tabMain7.RowStyles.Add(new RowStyle(SizeType.Percent, 28F));
            tabMain7.RowStyles.Add(new RowStyle(SizeType.Percent, 45F));
            tabMain7.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
            tabMain7.Size = new Size(954, 574);
            tabMain7.TabIndex = 22262;
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.CellBorderStyle = TableLayoutPanelCellBorderStyle.Outset;
            tableLayoutPanel4.ColumnCount = 15;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7.539652F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.346818F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 4.173409F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.64833F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.629211F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5.864175F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.652302F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.652302F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5.864175F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.426643F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.738358F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.422943F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.333402F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.332569F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.375702F));
            tableLayoutPanel4.Controls.Add(txtGrWeight, 3, 3);
            tableLayoutPanel4.Controls.Add(button2, 14, 1);
            tableLayoutPanel4.Controls.Add(label32, 11, 1);
            tableLayoutPanel4.Controls.Add(txtProductNameOffset, 11, 2);
            tableLayoutPanel4.Controls.Add(button3, 14, 2);
            tableLayoutPanel4.Controls.Add(label18, 4, 1);
            tableLayoutPanel4.Controls.Add(txtCodeOffset, 4, 2);
            tableLayoutPanel4.Controls.Add(label19, 5, 1);
            tableLayoutPanel4.Controls.Add(txtQtyOffset, 5, 2);
            tableLayoutPanel4.Controls.Add(label8, 8, 1);
            tableLayoutPanel4.Controls.Add(txtRateOffset, 8, 2);
            tableLayoutPanel4.Controls.Add(txtAmtOffset, 10, 2);
            tableLayoutPanel4.Controls.Add(label22, 10, 1);
            tableLayoutPanel4.Controls.Add(label23, 9, 1);
            tableLayoutPanel4.Controls.Add(txtTaxOffset, 9, 2);
            tableLayoutPanel4.Controls.Add(label39, 0, 0);
            tableLayoutPanel4.Controls.Add(label26, 2, 1);
            tableLayoutPanel4.Controls.Add(label41, 3, 1);
            tableLayoutPanel4.Controls.Add(chkShowFullScreen, 10, 0);
            tableLayoutPanel4.Controls.Add(txtCroSlNo, 2, 2);
            tableLayoutPanel4.Controls.Add(txtCroCyCode, 3, 2);
            tableLayoutPanel4.Controls.Add(label31, 0, 1);
            tableLayoutPanel4.Controls.Add(label30, 1, 1);
            tableLayoutPanel4.Controls.Add(txtColumResolutionOffset2, 1, 2);
            tableLayoutPanel4.Controls.Add(txtColumResolutionOffset, 0, 2);
            tableLayoutPanel4.Controls.Add(label28, 6, 1);
            tableLayoutPanel4.Controls.Add(label44, 7, 1);
            tableLayoutPanel4.Controls.Add(txtCroDpc, 6, 2);
            tableLayoutPanel4.Controls.Add(txtCroDrs, 7, 2);
            tableLayoutPanel4.Controls.Add(label46, 5, 0);
            tableLayoutPanel4.Controls.Add(chkWinPreview6, 0, 3);
            tableLayoutPanel4.Controls.Add(optArabic6, 9, 3);
            tableLayoutPanel4.Controls.Add(button6, 4, 3);
            tableLayoutPanel4.Controls.Add(label73, 12, 1);
            tableLayoutPanel4.Controls.Add(txtPurchaseSize, 12, 2);
            tableLayoutPanel4.Controls.Add(label75, 13, 1);
            tableLayoutPanel4.Controls.Add(txtPaperWidthwA4, 13, 2);
            tableLayoutPanel4.Controls.Add(txtNtWeight, 8, 3);
            tableLayoutPanel4.Controls.Add(txtStWeight, 13, 3);
            tableLayoutPanel4.Controls.Add(txtGmRate, 7, 3);
            tableLayoutPanel4.Controls.Add(txtVaRs, 12, 3);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            tableLayoutPanel4.Location = new Point(3, 3);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 4;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 24.88813F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 25.13952F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 25.13953F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 24.83282F));
            tableLayoutPanel4.Size = new Size(948, 120);
            tableLayoutPanel4.TabIndex = 22258;
            // 
            // txtGrWeight
            // 
            txtGrWeight.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            txtGrWeight.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtGrWeight.Location = new Point(192, 92);
            txtGrWeight.Margin = new Padding(1);
            txtGrWeight.Name = "txtGrWeight";
            txtGrWeight.Size = new Size(58, 22);
            txtGrWeight.TabIndex = 22265;
            txtGrWeight.Text = "0.00";
            txtGrWeight.TextAlign = HorizontalAlignment.Center;
            txtGrWeight.Visible = false;
            txtGrWeight.Leave += txtGrWeight_Leave;
            txtGrWeight.KeyUp += txtGrWeight_KeyUp;
            txtGrWeight.KeyPress += txtGrWeight_KeyPress;
            txtGrWeight.Enter += txtGrWeight_Enter;
            // 
            // button2
            // 
            button2.Dock = DockStyle.Fill;
            button2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button2.ForeColor = Color.FromArgb(192, 0, 0);
            button2.Location = new Point(907, 31);
            button2.Margin = new Padding(0);
            button2.Name = "button2";
            button2.Size = new Size(39, 27);
            button2.TabIndex = 189;
            button2.Text = "X";
            button2.UseVisualStyleBackColor = true;
            button2.Click += btnClose_Click;
            // 
            // label32
            // 
            label32.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            label32.AutoSize = true;
            label32.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label32.ForeColor = Color.OrangeRed;
            label32.Location = new Point(673, 42);
            label32.Margin = new Padding(1);
            label32.Name = "label32";
            label32.Size = new Size(75, 15);
            label32.TabIndex = 245;
            label32.Text = "Item Name";
            label32.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtProductNameOffset
            // 
            txtProductNameOffset.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            txtProductNameOffset.Location = new Point(673, 62);
            txtProductNameOffset.Margin = new Padding(1);
            txtProductNameOffset.Name = "txtProductNameOffset";
            txtProductNameOffset.Size = new Size(75, 22);
            txtProductNameOffset.TabIndex = 245;
            txtProductNameOffset.TextAlign = HorizontalAlignment.Center;
            txtProductNameOffset.Leave += txtLoginPageOffset_Leave;
            txtProductNameOffset.KeyPress += txtLoginPageOffset_KeyPress;
            // 
            // button3
            // 
            button3.Dock = DockStyle.Fill;
            button3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            button3.ForeColor = Color.FromArgb(64, 64, 0);
            button3.Location = new Point(907, 60);
            button3.Margin = new Padding(0);
            button3.Name = "button3";
            tableLayoutPanel4.SetRowSpan(button3, 2);
            button3.Size = new Size(39, 58);
            button3.TabIndex = 22256;
            button3.Text = "OK";
            button3.UseVisualStyleBackColor = true;
            button3.Click += btnOKLocal_Click;
            // 
            // label18
            // 
            label18.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            label18.AutoSize = true;
            label18.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label18.ForeColor = Color.OrangeRed;
            label18.Location = new Point(254, 42);
            label18.Margin = new Padding(1);
            label18.Name = "label18";
            label18.Size = new Size(58, 15);
            label18.TabIndex = 245;
            label18.Text = "Code";
            label18.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtCodeOffset
            // 
            txtCodeOffset.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            txtCodeOffset.Location = new Point(254, 62);
            txtCodeOffset.Margin = new Padding(1);
            txtCodeOffset.Name = "txtCodeOffset";
            txtCodeOffset.Size = new Size(58, 22);
            txtCodeOffset.TabIndex = 245;
            txtCodeOffset.TextAlign = HorizontalAlignment.Center;
            txtCodeOffset.Leave += txtLoginPageOffset_Leave;
            txtCodeOffset.KeyPress += txtLoginPageOffset_KeyPress;
            // 
            // label19
            // 
            label19.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            label19.AutoSize = true;
            label19.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label19.ForeColor = Color.OrangeRed;
            label19.Location = new Point(316, 42);
            label19.Margin = new Padding(1);
            label19.Name = "label19";
            label19.Size = new Size(51, 15);
            label19.TabIndex = 245;
            label19.Text = "Qty";
            label19.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtQtyOffset
            // 
            txtQtyOffset.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            txtQtyOffset.Location = new Point(316, 62);
            txtQtyOffset.Margin = new Padding(1);
            txtQtyOffset.Name = "txtQtyOffset";
            txtQtyOffset.Size = new Size(51, 22);
            txtQtyOffset.TabIndex = 245;
            txtQtyOffset.TextAlign = HorizontalAlignment.Center;
            txtQtyOffset.Leave += txtLoginPageOffset_Leave;
            txtQtyOffset.KeyPress += txtLoginPageOffset_KeyPress;
            // 
            // label8
            // 
            label8.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            label8.AutoSize = true;
            label8.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label8.ForeColor = Color.OrangeRed;
            label8.Location = new Point(495, 42);
            label8.Margin = new Padding(1);
            label8.Name = "label8";
            label8.Size = new Size(51, 15);
            label8.TabIndex = 245;
            label8.Text = "Rate";
            label8.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtRateOffset
            // 
            txtRateOffset.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            txtRateOffset.Location = new Point(495, 62);
            txtRateOffset.Margin = new Padding(1);
            txtRateOffset.Name = "txtRateOffset";
            txtRateOffset.Size = new Size(51, 22);
            txtRateOffset.TabIndex = 245;
            txtRateOffset.TextAlign = HorizontalAlignment.Center;
            txtRateOffset.Leave += txtLoginPageOffset_Leave;
            txtRateOffset.KeyPress += txtLoginPageOffset_KeyPress;
            // 
            // txtAmtOffset
            // 
            txtAmtOffset.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            txtAmtOffset.Location = new Point(610, 62);
            txtAmtOffset.Margin = new Padding(1);
            txtAmtOffset.Name = "txtAmtOffset";
            txtAmtOffset.Size = new Size(59, 22);
            txtAmtOffset.TabIndex = 245;
            txtAmtOffset.TextAlign = HorizontalAlignment.Center;
            txtAmtOffset.Leave += txtLoginPageOffset_Leave;
            txtAmtOffset.KeyPress += txtLoginPageOffset_KeyPress;
            // 
            // label22
            // 
            label22.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            label22.AutoSize = true;
            label22.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label22.ForeColor = Color.OrangeRed;
            label22.Location = new Point(610, 42);
            label22.Margin = new Padding(1);
            label22.Name = "label22";
            label22.Size = new Size(59, 15);
            label22.TabIndex = 245;
            label22.Text = "Amount";
            label22.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            label23.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            label23.AutoSize = true;
            label23.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label23.ForeColor = Color.OrangeRed;
            label23.Location = new Point(550, 42);
            label23.Margin = new Padding(1);
            label23.Name = "label23";
            label23.Size = new Size(56, 15);
            label23.TabIndex = 245;
            label23.Text = "Taxes";
            label23.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtTaxOffset
            // 
            txtTaxOffset.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            txtTaxOffset.Location = new Point(550, 62);
            txtTaxOffset.Margin = new Padding(1);
            txtTaxOffset.Name = "txtTaxOffset";
            txtTaxOffset.Size = new Size(56, 22);
            txtTaxOffset.TabIndex = 245;
            txtTaxOffset.TextAlign = HorizontalAlignment.Center;
            txtTaxOffset.Leave += txtLoginPageOffset_Leave;
            txtTaxOffset.KeyPress += txtLoginPageOffset_KeyPress;
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.BackColor = Color.WhiteSmoke;
            tableLayoutPanel4.SetColumnSpan(label39, 5);
            label39.Dock = DockStyle.Fill;
            label39.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label39.ForeColor = Color.FromArgb(64, 64, 0);
            label39.Location = new Point(2, 2);
            label39.Margin = new Padding(0);
            label39.Name = "label39";
            label39.Size = new Size(311, 27);
            label39.TabIndex = 245;
            label39.Text = "[Note: Reload Page to take effect]";
            label39.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label26
            // 
            label26.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            label26.AutoSize = true;
            label26.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label26.ForeColor = Color.OrangeRed;
            label26.Location = new Point(152, 42);
            label26.Margin = new Padding(1);
            label26.Name = "label26";
            label26.Size = new Size(36, 15);
            label26.TabIndex = 245;
            label26.Text = "S#";
            label26.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label41
            // 
            label41.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            label41.AutoSize = true;
            label41.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label41.ForeColor = Color.OrangeRed;
            label41.Location = new Point(192, 42);
            label41.Margin = new Padding(1);
            label41.Name = "label41";
            label41.Size = new Size(58, 15);
            label41.TabIndex = 245;
            label41.Text = "Cy/Code";
            label41.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // chkShowFullScreen
            // 
            chkShowFullScreen.AutoSize = true;
            chkShowFullScreen.BackColor = Color.WhiteSmoke;
            tableLayoutPanel4.SetColumnSpan(chkShowFullScreen, 5);
            chkShowFullScreen.Dock = DockStyle.Fill;
            chkShowFullScreen.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            chkShowFullScreen.ForeColor = Color.Purple;
            chkShowFullScreen.Location = new Point(612, 2);
            chkShowFullScreen.Margin = new Padding(3, 0, 0, 0);
            chkShowFullScreen.Name = "chkShowFullScreen";
            chkShowFullScreen.Size = new Size(334, 27);
            chkShowFullScreen.TabIndex = 22257;
            chkShowFullScreen.Text = "Show in Full Screen";
            chkShowFullScreen.UseVisualStyleBackColor = false;
            // 
            // txtCroSlNo
            // 
            txtCroSlNo.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            txtCroSlNo.Location = new Point(152, 62);
            txtCroSlNo.Margin = new Padding(1);
            txtCroSlNo.Name = "txtCroSlNo";
            txtCroSlNo.Size = new Size(36, 22);
            txtCroSlNo.TabIndex = 245;
            txtCroSlNo.TextAlign = HorizontalAlignment.Center;
            txtCroSlNo.Leave += txtLoginPageOffset_Leave;
            txtCroSlNo.KeyPress += txtLoginPageOffset_KeyPress;
            // 
            // txtCroCyCode
            // 
            txtCroCyCode.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            txtCroCyCode.Location = new Point(192, 62);
            txtCroCyCode.Margin = new Padding(1);
            txtCroCyCode.Name = "txtCroCyCode";
            txtCroCyCode.Size = new Size(58, 22);
            txtCroCyCode.TabIndex = 245;
            txtCroCyCode.TextAlign = HorizontalAlignment.Center;
            txtCroCyCode.Leave += txtLoginPageOffset_Leave;
            txtCroCyCode.KeyPress += txtLoginPageOffset_KeyPress;
            // 
            // label31
            // 
            label31.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            label31.AutoSize = true;
            label31.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label31.ForeColor = Color.OrangeRed;
            label31.Location = new Point(3, 42);
            label31.Margin = new Padding(1);
            label31.Name = "label31";
            label31.Size = new Size(67, 15);
            label31.TabIndex = 245;
            label31.Text = "No Menu";
            label31.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label30
            // 
            label30.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            label30.AutoSize = true;
            label30.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label30.ForeColor = Color.OrangeRed;
            label30.Location = new Point(74, 44);
            label30.Margin = new Padding(1);
            label30.Name = "label30";
            label30.Size = new Size(74, 13);
            label30.TabIndex = 245;
            label30.Text = "With Menu";
            label30.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtColumResolutionOffset2
            // 
            txtColumResolutionOffset2.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            txtColumResolutionOffset2.Location = new Point(74, 62);
            txtColumResolutionOffset2.Margin = new Padding(1);
            txtColumResolutionOffset2.Name = "txtColumResolutionOffset2";
            txtColumResolutionOffset2.Size = new Size(74, 22);
            txtColumResolutionOffset2.TabIndex = 245;
            txtColumResolutionOffset2.TextAlign = HorizontalAlignment.Center;
            txtColumResolutionOffset2.Leave += txtLoginPageOffset_Leave;
            txtColumResolutionOffset2.KeyPress += txtLoginPageOffset_KeyPress;
            // 
            // txtColumResolutionOffset
            // 
            txtColumResolutionOffset.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            txtColumResolutionOffset.Location = new Point(3, 62);
            txtColumResolutionOffset.Margin = new Padding(1);
            txtColumResolutionOffset.Name = "txtColumResolutionOffset";
            txtColumResolutionOffset.Size = new Size(67, 22);
            txtColumResolutionOffset.TabIndex = 244;
            txtColumResolutionOffset.TextAlign = HorizontalAlignment.Center;
            txtColumResolutionOffset.Leave += txtLoginPageOffset_Leave;
            txtColumResolutionOffset.KeyPress += txtLoginPageOffset_KeyPress;
            // 
            // label28
            // 
            label28.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            label28.AutoSize = true;
            label28.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label28.ForeColor = Color.OrangeRed;
            label28.Location = new Point(371, 42);
            label28.Margin = new Padding(1);
            label28.Name = "label28";
            label28.Size = new Size(58, 15);
            label28.TabIndex = 245;
            label28.Text = "Dis [%]";
            label28.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label44
            // 
            label44.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            label44.AutoSize = true;
            label44.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label44.ForeColor = Color.OrangeRed;
            label44.Location = new Point(433, 42);
            label44.Margin = new Padding(1);
            label44.Name = "label44";
            label44.Size = new Size(58, 15);
            label44.TabIndex = 245;
            label44.Text = "Dis [Rs]";
            label44.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtCroDpc
            // 
            txtCroDpc.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            txtCroDpc.Location = new Point(371, 62);
            txtCroDpc.Margin = new Padding(1);
            txtCroDpc.Name = "txtCroDpc";
            txtCroDpc.Size = new Size(58, 22);
            txtCroDpc.TabIndex = 245;
            txtCroDpc.TextAlign = HorizontalAlignment.Center;
            txtCroDpc.Leave += txtLoginPageOffset_Leave;
            txtCroDpc.KeyPress += txtLoginPageOffset_KeyPress;
            // 
            // txtCroDrs
            // 
            txtCroDrs.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            txtCroDrs.Location = new Point(433, 62);
            txtCroDrs.Margin = new Padding(1);
            txtCroDrs.Name = "txtCroDrs";
            txtCroDrs.Size = new Size(58, 22);
            txtCroDrs.TabIndex = 245;
            txtCroDrs.TextAlign = HorizontalAlignment.Center;
            txtCroDrs.Leave += txtLoginPageOffset_Leave;
            txtCroDrs.KeyPress += txtLoginPageOffset_KeyPress;
            // 
            // label46
            // 
            label46.AutoSize = true;
            label46.BackColor = Color.WhiteSmoke;
            tableLayoutPanel4.SetColumnSpan(label46, 5);
            label46.Dock = DockStyle.Fill;
            label46.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label46.ForeColor = Color.FromArgb(64, 64, 0);
            label46.Location = new Point(315, 2);
            label46.Margin = new Padding(0);
            label46.Name = "label46";
            label46.Size = new Size(292, 27);
            label46.TabIndex = 245;
            label46.Text = "[Column Width Offset]";
            label46.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // chkWinPreview6
            // 
            chkWinPreview6.AutoSize = true;
            chkWinPreview6.BackColor = Color.WhiteSmoke;
            tableLayoutPanel4.SetColumnSpan(chkWinPreview6, 3);
            chkWinPreview6.Dock = DockStyle.Fill;
            chkWinPreview6.Location = new Point(4, 89);
            chkWinPreview6.Margin = new Padding(2, 0, 0, 0);
            chkWinPreview6.Name = "chkWinPreview6";
            chkWinPreview6.Size = new Size(185, 29);
            chkWinPreview6.TabIndex = 22258;
            chkWinPreview6.Text = "Show Print Preview";
            chkWinPreview6.UseVisualStyleBackColor = false;
            // 
            // optArabic6
            // 
            optArabic6.AutoSize = true;
            optArabic6.BackColor = Color.WhiteSmoke;
            tableLayoutPanel4.SetColumnSpan(optArabic6, 3);
            optArabic6.Dock = DockStyle.Fill;
            optArabic6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            optArabic6.ForeColor = Color.Purple;
            optArabic6.Location = new Point(551, 89);
            optArabic6.Margin = new Padding(2, 0, 0, 0);
            optArabic6.Name = "optArabic6";
            optArabic6.Size = new Size(198, 29);
            optArabic6.TabIndex = 22263;
            optArabic6.Tag = "0";
            optArabic6.Text = "Product Name in Regional Language";
            optArabic6.UseVisualStyleBackColor = false;
            // 
            // button6
            // 
            tableLayoutPanel4.SetColumnSpan(button6, 3);
            button6.Dock = DockStyle.Fill;
            button6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            button6.Location = new Point(254, 90);
            button6.Margin = new Padding(1);
            button6.Name = "button6";
            button6.Size = new Size(175, 27);
            button6.TabIndex = 22264;
            button6.Text = "Help on Printer Settings?";
            button6.UseVisualStyleBackColor = true;
            button6.Click += button6_Click;
            // 
            // label73
            // 
            label73.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            label73.AutoSize = true;
            label73.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label73.ForeColor = Color.OrangeRed;
            label73.Location = new Point(752, 42);
            label73.Margin = new Padding(1);
            label73.Name = "label73";
            label73.Size = new Size(74, 15);
            label73.TabIndex = 245;
            label73.Text = "Page Size";
            label73.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtPurchaseSize
            // 
            txtPurchaseSize.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            txtPurchaseSize.Location = new Point(752, 62);
            txtPurchaseSize.Margin = new Padding(1);
            txtPurchaseSize.Name = "txtPurchaseSize";
            txtPurchaseSize.Size = new Size(74, 22);
            txtPurchaseSize.TabIndex = 245;
            txtPurchaseSize.TextAlign = HorizontalAlignment.Center;
            txtPurchaseSize.Leave += txtLoginPageOffset_Leave;
            txtPurchaseSize.KeyPress += txtLoginPageOffset_KeyPress;
            // 
            // label75
            // 
            label75.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            label75.AutoSize = true;
            label75.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label75.ForeColor = Color.OrangeRed;
            label75.Location = new Point(830, 42);
            label75.Margin = new Padding(1);
            label75.Name = "label75";
            label75.Size = new Size(74, 15);
            label75.TabIndex = 245;
            label75.Text = "Page Width";
            label75.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtPaperWidthwA4
            // 
            txtPaperWidthwA4.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            txtPaperWidthwA4.Location = new Point(830, 62);
            txtPaperWidthwA4.Margin = new Padding(1);
            txtPaperWidthwA4.Name = "txtPaperWidthwA4";
            txtPaperWidthwA4.Size = new Size(74, 22);
            txtPaperWidthwA4.TabIndex = 245;
            txtPaperWidthwA4.TextAlign = HorizontalAlignment.Center;
            txtPaperWidthwA4.Leave += txtLoginPageOffset_Leave;
            txtPaperWidthwA4.KeyPress += txtLoginPageOffset_KeyPress;
            // 
            // txtNtWeight
            // 
            txtNtWeight.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            txtNtWeight.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtNtWeight.Location = new Point(495, 92);
            txtNtWeight.Margin = new Padding(1);
            txtNtWeight.Name = "txtNtWeight";
            txtNtWeight.Size = new Size(51, 22);
            txtNtWeight.TabIndex = 22265;
            txtNtWeight.Text = "0.00";
            txtNtWeight.TextAlign = HorizontalAlignment.Center;
            txtNtWeight.Visible = false;
            txtNtWeight.Leave += txtGrWeight_Leave;
            txtNtWeight.KeyUp += txtGrWeight_KeyUp;
            txtNtWeight.KeyPress += txtGrWeight_KeyPress;
            txtNtWeight.Enter += txtGrWeight_Enter;
            // 
            // txtStWeight
            // 
            txtStWeight.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            txtStWeight.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtStWeight.Location = new Point(830, 92);
            txtStWeight.Margin = new Padding(1);
            txtStWeight.Name = "txtStWeight";
            txtStWeight.ReadOnly = true;
            txtStWeight.Size = new Size(74, 22);
            txtStWeight.TabIndex = 22265;
            txtStWeight.Text = "0.00";
            txtStWeight.TextAlign = HorizontalAlignment.Center;
            txtStWeight.Visible = false;
            // 
            // txtGmRate
            // 
            txtGmRate.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            txtGmRate.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtGmRate.Location = new Point(433, 92);
            txtGmRate.Margin = new Padding(1);
            txtGmRate.Name = "txtGmRate";
            txtGmRate.Size = new Size(58, 22);
            txtGmRate.TabIndex = 22265;
            txtGmRate.Text = "0.00";
            txtGmRate.TextAlign = HorizontalAlignment.Center;
            txtGmRate.Visible = false;
            txtGmRate.Leave += txtGrWeight_Leave;
            txtGmRate.KeyUp += txtGrWeight_KeyUp;
            txtGmRate.KeyPress += txtGrWeight_KeyPress;
            txtGmRate.Enter += txtGrWeight_Enter;
            // 
            // txtVaRs
            // 
            txtVaRs.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            txtVaRs.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtVaRs.Location = new Point(752, 92);
            txtVaRs.Margin = new Padding(1);
            txtVaRs.Name = "txtVaRs";
            txtVaRs.Size = new Size(74, 22);
            txtVaRs.TabIndex = 22265;
            txtVaRs.Text = "0.00";
            txtVaRs.TextAlign = HorizontalAlignment.Center;
            txtVaRs.Visible = false;
            txtVaRs.Leave += txtGrWeight_Leave;
            txtVaRs.KeyUp += txtGrWeight_KeyUp;
            txtVaRs.KeyPress += txtGrWeight_KeyPress;
            txtVaRs.Enter += txtGrWeight_Enter;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.CellBorderStyle = TableLayoutPanelCellBorderStyle.Outset;
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanel2.Controls.Add(label25, 0, 2);
            tableLayoutPanel2.Controls.Add(label35, 0, 1);
            tableLayoutPanel2.Controls.Add(lblMwp3, 1, 1);
            tableLayoutPanel2.Controls.Add(lblDmw3, 1, 2);
            tableLayoutPanel2.Controls.Add(lblItemName3, 0, 0);
            tableLayoutPanel2.Controls.Add(label42, 0, 3);
            tableLayoutPanel2.Controls.Add(lblRtw3, 1, 3);
            tableLayoutPanel2.Controls.Add(lblTx3, 0, 4);
            tableLayoutPanel2.Controls.Add(lblTxW3, 1, 4);
            tableLayoutPanel2.Controls.Add(label49, 0, 5);
            tableLayoutPanel2.Controls.Add(lblAmW3, 1, 5);
            tableLayoutPanel2.Controls.Add(label55, 1, 0);
            tableLayoutPanel2.Controls.Add(lblUpdaleHelp, 0, 6);
            tableLayoutPanel2.Controls.Add(label57, 2, 0);
            tableLayoutPanel2.Controls.Add(lblMrp3, 2, 1);
            tableLayoutPanel2.Controls.Add(lblDmr3, 2, 2);
            tableLayoutPanel2.Controls.Add(lblRtr3, 2, 3);
            tableLayoutPanel2.Controls.Add(lblTxR3, 2, 4);
            tableLayoutPanel2.Controls.Add(lblAmR3, 2, 5);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(3, 129);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 7;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 13.06485F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 12.05987F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 10.04988F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 10.04988F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 10.04988F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 12.05987F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 32.66577F));
            tableLayoutPanel2.Size = new Size(948, 154);
            tableLayoutPanel2.TabIndex = 22261;
            // 
            // label25
            // 
            label25.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            label25.AutoSize = true;
            label25.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            label25.ForeColor = Color.OliveDrab;
            label25.Location = new Point(5, 40);
            label25.Name = "label25";
            label25.Size = new Size(558, 13);
            label25.TabIndex = 245;
            label25.Text = "Less[%] to MWP/MRP for [Rate 1]";
            label25.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label35
            // 
            label35.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            label35.AutoSize = true;
            label35.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            label35.ForeColor = Color.MediumTurquoise;
            label35.Location = new Point(5, 22);
            label35.Name = "label35";
            label35.Size = new Size(558, 16);
            label35.TabIndex = 245;
            label35.Text = "MWP/MRP";
            label35.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblMwp3
            // 
            lblMwp3.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
        }
    }
}
