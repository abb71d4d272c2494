using System;
using System.Drawing;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class Purchases : Form
    {
        // === Designer layout: expense page, tax calculation panel, instrument details ===
        private void InitializeComponentPart4()
        {
            // btnAdd9
            this.btnAdd9.Location = new Point(0, 0);
            this.btnAdd9.Margin = new Padding(1);
            this.btnAdd9.Name = "btnAdd9";
            this.btnAdd9.Size = new Size(112, 55);
            this.btnAdd9.TabIndex = 0;
            this.btnAdd9.Text = "OK";
            this.btnAdd9.UseVisualStyleBackColor = true;
            this.btnAdd9.Click += new EventHandler(this.btnAdd9_Click);

            // btnAddPlus9
            this.btnAddPlus9.Dock = DockStyle.Fill;
            this.btnAddPlus9.Enabled = false;
            this.btnAddPlus9.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnAddPlus9.Location = new Point(0, 0);
            this.btnAddPlus9.Margin = new Padding(1);
            this.btnAddPlus9.Name = "btnAddPlus9";
            this.btnAddPlus9.Size = new Size(112, 55);
            this.btnAddPlus9.TabIndex = 1;
            this.btnAddPlus9.Text = "OK [++]";
            this.btnAddPlus9.UseVisualStyleBackColor = true;
            this.btnAddPlus9.Click += new EventHandler(this.btnAdd9_Click);

            // label173
            this.label173.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label173.AutoSize = true;
            this.label173.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label173.ForeColor = Color.FromArgb(192, 0, 192);
            this.label173.Location = new Point(304, 1);
            this.label173.Margin = new Padding(0);
            this.label173.Name = "label173";
            this.label173.Size = new Size(357, 16);
            this.label173.TabIndex = 0;
            this.label173.Text = "[Type Details/Narration of each Expense here]";
            this.label173.TextAlign = ContentAlignment.MiddleCenter;

            // txtEntryNo92
            this.txtEntryNo92.Dock = DockStyle.Fill;
            this.txtEntryNo92.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtEntryNo92.Location = new Point(305, 19);
            this.txtEntryNo92.Margin = new Padding(1);
            this.txtEntryNo92.MaxLength = 195;
            this.txtEntryNo92.Multiline = true;
            this.txtEntryNo92.Name = "txtEntryNo92";
            this.txtEntryNo92.Size = new Size(355, 36);
            this.txtEntryNo92.TabIndex = 2;
            this.txtEntryNo92.KeyUp += new KeyEventHandler(this.txtAcName9_KeyUp);
            this.txtEntryNo92.KeyPress += new KeyPressEventHandler(this.txtEntryNo9_KeyPress);

            // g92
            this.g92.ColumnHeadersHeight = 30;
            this.g92.Dock = DockStyle.Fill;
            this.g92.Location = new Point(1, 198);
            this.g92.Margin = new Padding(0, 1, 0, 0);
            this.g92.Name = "g92";
            this.g92.RowHeadersWidth = 15;
            this.g92.ScrollBars = ScrollBars.None;
            this.g92.Size = new Size(950, 26);
            this.g92.TabIndex = 3;
            this.g92.Tag = "0";

            // tableLayoutPanel22
            this.tableLayoutPanel22.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel22.ColumnCount = 11;
            this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 1.92656F));
            this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.910337F));
            this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 4.771887F));
            this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 21.19031F));
            this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7.636146F));
            this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7.635019F));
            this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7.636146F));
            this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.852786F));
            this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.47909F));
            this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 21.19032F));
            this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 4.77141F));
            this.tableLayoutPanel22.Controls.Add(this.dtpDate9, 1, 1);
            this.tableLayoutPanel22.Controls.Add(this.label109, 1, 0);
            this.tableLayoutPanel22.Controls.Add(this.label110, 2, 0);
            this.tableLayoutPanel22.Controls.Add(this.btnX9, 0, 0);
            this.tableLayoutPanel22.Controls.Add(this.label114, 3, 0);
            this.tableLayoutPanel22.Controls.Add(this.label116, 5, 0);
            this.tableLayoutPanel22.Controls.Add(this.label122, 8, 0);
            this.tableLayoutPanel22.Controls.Add(this.txtAcNo9, 2, 1);
            this.tableLayoutPanel22.Controls.Add(this.txtAcName9, 3, 1);
            this.tableLayoutPanel22.Controls.Add(this.txtAmount9, 5, 1);
            this.tableLayoutPanel22.Controls.Add(this.txtEntryNo9, 8, 1);
            this.tableLayoutPanel22.Controls.Add(this.label124, 9, 0);
            this.tableLayoutPanel22.Controls.Add(this.txtAcName92, 9, 1);
            this.tableLayoutPanel22.Controls.Add(this.label125, 10, 0);
            this.tableLayoutPanel22.Controls.Add(this.txtAcNo92, 10, 1);
            this.tableLayoutPanel22.Controls.Add(this.label66, 7, 0);
            this.tableLayoutPanel22.Controls.Add(this.txtCurrency9, 7, 1);
            this.tableLayoutPanel22.Controls.Add(this.label67, 4, 0);
            this.tableLayoutPanel22.Controls.Add(this.txtSl9, 4, 1);
            this.tableLayoutPanel22.Controls.Add(this.label69, 6, 0);
            this.tableLayoutPanel22.Controls.Add(this.txtTaxRs9, 6, 1);
            this.tableLayoutPanel22.Dock = DockStyle.Fill;
            this.tableLayoutPanel22.Location = new Point(1, 1);
            this.tableLayoutPanel22.Margin = new Padding(0);
            this.tableLayoutPanel22.Name = "tableLayoutPanel22";
            this.tableLayoutPanel22.RowCount = 2;
            this.tableLayoutPanel22.RowStyles.Add(new RowStyle(SizeType.Percent, 56.25F));
            this.tableLayoutPanel22.RowStyles.Add(new RowStyle(SizeType.Percent, 43.75F));
            this.tableLayoutPanel22.Size = new Size(950, 55);
            this.tableLayoutPanel22.TabIndex = 0;

            // dtpDate9
            this.dtpDate9.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dtpDate9.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpDate9.Location = new Point(21, 32);
            this.dtpDate9.Margin = new Padding(1);
            this.dtpDate9.Name = "dtpDate9";
            this.dtpDate9.Size = new Size(81, 21);
            this.dtpDate9.TabIndex = 6;
            this.dtpDate9.Tag = "01-05-2018";
            this.dtpDate9.ValueChanged += new EventHandler(this.dtpDate9_ValueChanged);

            // label109
            this.label109.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label109.AutoSize = true;
            this.label109.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label109.Location = new Point(20, 17);
            this.label109.Margin = new Padding(0);
            this.label109.Name = "label109";
            this.label109.Size = new Size(83, 13);
            this.label109.TabIndex = 1;
            this.label109.Text = "*Date";
            this.label109.TextAlign = ContentAlignment.BottomCenter;

            // label110
            this.label110.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label110.AutoSize = true;
            this.label110.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label110.Location = new Point(104, 4);
            this.label110.Margin = new Padding(0);
            this.label110.Name = "label110";
            this.label110.Size = new Size(44, 26);
            this.label110.TabIndex = 1;
            this.label110.Text = "A/c No";
            this.label110.TextAlign = ContentAlignment.BottomCenter;

            // btnX9
            this.btnX9.Dock = DockStyle.Fill;
            this.btnX9.Enabled = false;
            this.btnX9.ForeColor = Color.Red;
            this.btnX9.Location = new Point(1, 1);
            this.btnX9.Margin = new Padding(0);
            this.btnX9.Name = "btnX9";
            this.tableLayoutPanel22.SetRowSpan(this.btnX9, 2);
            this.btnX9.Size = new Size(18, 53);
            this.btnX9.TabIndex = 0;
            this.btnX9.Text = "X";
            this.btnX9.UseVisualStyleBackColor = true;
            this.btnX9.Click += new EventHandler(this.btnClose_Click);

            // label114
            this.label114.AutoSize = true;
            this.label114.BackColor = Color.WhiteSmoke;
            this.label114.Dock = DockStyle.Fill;
            this.label114.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label114.ForeColor = Color.FromArgb(64, 0, 0);
            this.label114.Location = new Point(149, 1);
            this.label114.Margin = new Padding(0);
            this.label114.Name = "label114";
            this.label114.Size = new Size(198, 29);
            this.label114.TabIndex = 1;
            this.label114.Text = "*Expense/Debit A/c Name [Type A/B..]";
            this.label114.TextAlign = ContentAlignment.BottomLeft;

            // label116
            this.label116.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label116.AutoSize = true;
            this.label116.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label116.ForeColor = Color.FromArgb(192, 0, 0);
            this.label116.Location = new Point(423, 17);
            this.label116.Name = "label116";
            this.label116.Size = new Size(65, 13);
            this.label116.TabIndex = 1;
            this.label116.Text = "*Amount";
            this.label116.TextAlign = ContentAlignment.BottomRight;

            // label122
            this.label122.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label122.AutoSize = true;
            this.label122.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label122.Location = new Point(601, 4);
            this.label122.Margin = new Padding(0);
            this.label122.Name = "label122";
            this.label122.Size = new Size(98, 26);
            this.label122.TabIndex = 1;
            this.label122.Text = "*Invoice/Ref No";
            this.label122.TextAlign = ContentAlignment.BottomLeft;

            // txtAcNo9
            this.txtAcNo9.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtAcNo9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtAcNo9.Location = new Point(105, 32);
            this.txtAcNo9.Margin = new Padding(1);
            this.txtAcNo9.Name = "txtAcNo9";
            this.txtAcNo9.ReadOnly = true;
            this.txtAcNo9.Size = new Size(42, 20);
            this.txtAcNo9.TabIndex = 2;
            this.txtAcNo9.TextAlign = HorizontalAlignment.Center;

            // txtAcName9
            this.txtAcName9.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtAcName9.CharacterCasing = CharacterCasing.Upper;
            this.txtAcName9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtAcName9.Location = new Point(150, 32);
            this.txtAcName9.Margin = new Padding(1);
            this.txtAcName9.Name = "txtAcName9";
            this.txtAcName9.Size = new Size(196, 20);
            this.txtAcName9.TabIndex = 2;
            this.txtAcName9.KeyDown += new KeyEventHandler(this.txtAcName9_KeyDown);
            this.txtAcName9.Leave += new EventHandler(this.txtAcName9_Leave);
            this.txtAcName9.KeyUp += new KeyEventHandler(this.txtAcName9_KeyUp);
            this.txtAcName9.Enter += new EventHandler(this.txtAcName9_Enter);

            // txtAmount9
            this.txtAmount9.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtAmount9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount9.Location = new Point(421, 32);
            this.txtAmount9.Margin = new Padding(1);
            this.txtAmount9.Name = "txtAmount9";
            this.txtAmount9.Size = new Size(69, 20);
            this.txtAmount9.TabIndex = 2;
            this.txtAmount9.Text = "0.00";
            this.txtAmount9.TextAlign = HorizontalAlignment.Center;
            this.txtAmount9.Leave += new EventHandler(this.txtExgRate5_Leave);
            this.txtAmount9.KeyUp += new KeyEventHandler(this.txtAcName9_KeyUp);
            this.txtAmount9.KeyPress += new KeyPressEventHandler(this.txtExgRate5_KeyPress);

            // txtEntryNo9
            this.txtEntryNo9.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtEntryNo9.CharacterCasing = CharacterCasing.Upper;
            this.txtEntryNo9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtEntryNo9.Location = new Point(602, 32);
            this.txtEntryNo9.Margin = new Padding(1);
            this.txtEntryNo9.MaxLength = 30;
            this.txtEntryNo9.Name = "txtEntryNo9";
            this.txtEntryNo9.Size = new Size(96, 20);
            this.txtEntryNo9.TabIndex = 2;
            this.txtEntryNo9.KeyUp += new KeyEventHandler(this.txtAcName9_KeyUp);
            this.txtEntryNo9.KeyPress += new KeyPressEventHandler(this.txtEntryNo9_KeyPress);

            // label124
            this.label124.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label124.AutoSize = true;
            this.label124.BackColor = Color.WhiteSmoke;
            this.label124.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label124.ForeColor = Color.Black;
            this.label124.Location = new Point(700, 4);
            this.label124.Margin = new Padding(0);
            this.label124.Name = "label124";
            this.label124.Size = new Size(198, 26);
            this.label124.TabIndex = 1;
            this.label124.Text = "*Party/Credit A/c Name [Type A/B..]";
            this.label124.TextAlign = ContentAlignment.BottomLeft;

            // label125
            this.label125.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label125.AutoSize = true;
            this.label125.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label125.Location = new Point(902, 4);
            this.label125.Name = "label125";
            this.label125.Size = new Size(44, 26);
            this.label125.TabIndex = 1;
            this.label125.Tag = "0";
            this.label125.Text = "A/c No";
            this.label125.TextAlign = ContentAlignment.BottomCenter;

            // txtAcNo92
            this.txtAcNo92.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtAcNo92.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtAcNo92.Location = new Point(900, 32);
            this.txtAcNo92.Margin = new Padding(1);
            this.txtAcNo92.Name = "txtAcNo92";
            this.txtAcNo92.ReadOnly = true;
            this.txtAcNo92.Size = new Size(48, 20);
            this.txtAcNo92.TabIndex = 2;
            this.txtAcNo92.Tag = "0";

            // label66
            this.label66.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label66.AutoSize = true;
            this.label66.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.label66.ForeColor = Color.FromArgb(192, 0, 0);
            this.label66.Location = new Point(564, 4);
            this.label66.Margin = new Padding(0);
            this.label66.Name = "label66";
            this.label66.Size = new Size(36, 26);
            this.label66.TabIndex = 1;
            this.label66.Text = "Currency";
            this.label66.TextAlign = ContentAlignment.BottomCenter;

            // txtCurrency9
            this.txtCurrency9.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtCurrency9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrency9.Location = new Point(565, 32);
            this.txtCurrency9.Margin = new Padding(1);
            this.txtCurrency9.Name = "txtCurrency9";
            this.txtCurrency9.ReadOnly = true;
            this.txtCurrency9.Size = new Size(34, 20);
            this.txtCurrency9.TabIndex = 2;
            this.txtCurrency9.TextAlign = HorizontalAlignment.Center;

            // label67
            this.label67.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label67.AutoSize = true;
            this.label67.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label67.ForeColor = Color.FromArgb(64, 64, 0);
            this.label67.Location = new Point(351, 1);
            this.label67.Name = "label67";
            this.label67.Size = new Size(65, 29);
            this.label67.TabIndex = 1;
            this.label67.Text = "C/Duty to S# in Main Page";
            this.label67.TextAlign = ContentAlignment.BottomCenter;

            // txtSl9
            this.txtSl9.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSl9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtSl9.Location = new Point(349, 32);
            this.txtSl9.Margin = new Padding(1);
            this.txtSl9.Name = "txtSl9";
            this.txtSl9.Size = new Size(69, 20);
            this.txtSl9.TabIndex = 2;
            this.txtSl9.TextAlign = HorizontalAlignment.Center;
            this.txtSl9.KeyUp += new KeyEventHandler(this.txtAcName9_KeyUp);
            this.txtSl9.KeyPress += new KeyPressEventHandler(this.txtExgRate5_KeyPress);

            // label69
            this.label69.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label69.AutoSize = true;
            this.label69.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label69.ForeColor = Color.FromArgb(192, 0, 0);
            this.label69.Location = new Point(495, 17);
            this.label69.Name = "label69";
            this.label69.Size = new Size(65, 13);
            this.label69.TabIndex = 1;
            this.label69.Text = "Tax Rs";
            this.label69.TextAlign = ContentAlignment.BottomRight;

            // txtTaxRs9
            this.txtTaxRs9.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTaxRs9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtTaxRs9.Location = new Point(493, 32);
            this.txtTaxRs9.Margin = new Padding(1);
            this.txtTaxRs9.Name = "txtTaxRs9";
            this.txtTaxRs9.Size = new Size(69, 20);
            this.txtTaxRs9.TabIndex = 2;
            this.txtTaxRs9.Text = "0.00";
            this.txtTaxRs9.TextAlign = HorizontalAlignment.Center;
            this.txtTaxRs9.Leave += new EventHandler(this.txtExgRate5_Leave);
            this.txtTaxRs9.KeyUp += new KeyEventHandler(this.txtAcName9_KeyUp);
            this.txtTaxRs9.KeyPress += new KeyPressEventHandler(this.txtExgRate5_KeyPress);

            // tableLayoutPanel5
            this.tableLayoutPanel5.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel5.ColumnCount = 6;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 2.89883F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 4.831385F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35.82955F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.9053F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 26.87216F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9.662769F));
            this.tableLayoutPanel5.Controls.Add(this.txtExgRate5, 3, 1);
            this.tableLayoutPanel5.Controls.Add(this.txtCurrency5, 4, 1);
            this.tableLayoutPanel5.Controls.Add(this.btnX5, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.txtAbvr5, 5, 1);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel6, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.lblParticulars5, 2, 1);
            this.tableLayoutPanel5.Controls.Add(this.label59, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.lblSlNo5, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.label61, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.label62, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.label64, 4, 0);
            this.tableLayoutPanel5.Controls.Add(this.label65, 5, 0);
            this.tableLayoutPanel5.Controls.Add(this.g5, 0, 2);
            this.tableLayoutPanel5.Dock = DockStyle.Fill;
            this.tableLayoutPanel5.Location = new Point(193, 1);
            this.tableLayoutPanel5.Margin = new Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 4;
            this.tabMain5.SetRowSpan(this.tableLayoutPanel5, 2);
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 11.11111F));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 11.11111F));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 66.66666F));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 11.11111F));
            this.tableLayoutPanel5.Size = new Size(573, 288);
            this.tableLayoutPanel5.TabIndex = 228;

            // txtExgRate5
            this.txtExgRate5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtExgRate5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtExgRate5.ForeColor = Color.DarkRed;
            this.txtExgRate5.Location = new Point(250, 34);
            this.txtExgRate5.Margin = new Padding(1);
            this.txtExgRate5.MaxLength = 15;
            this.txtExgRate5.Name = "txtExgRate5";
            this.txtExgRate5.Size = new Size(110, 21);
            this.txtExgRate5.TabIndex = 5;
            this.txtExgRate5.Tag = "0";
            this.txtExgRate5.Text = "0.00";
            this.txtExgRate5.TextAlign = HorizontalAlignment.Center;
            this.txtExgRate5.Leave += new EventHandler(this.txtExgRate5_Leave);
            this.txtExgRate5.KeyPress += new KeyPressEventHandler(this.txtExgRate5_KeyPress);

            // txtCurrency5
            this.txtCurrency5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtCurrency5.CharacterCasing = CharacterCasing.Upper;
            this.txtCurrency5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtCurrency5.ForeColor = Color.DarkRed;
            this.txtCurrency5.Location = new Point(362, 33);
            this.txtCurrency5.Margin = new Padding(0);
            this.txtCurrency5.Name = "txtCurrency5";
            this.txtCurrency5.Size = new Size(152, 21);
            this.txtCurrency5.TabIndex = 3;
            this.txtCurrency5.Tag = "0";
            this.txtCurrency5.TextAlign = HorizontalAlignment.Center;

            // btnX5
            this.btnX5.Dock = DockStyle.Fill;
            this.btnX5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnX5.ForeColor = Color.Red;
            this.btnX5.Location = new Point(1, 1);
            this.btnX5.Margin = new Padding(0);
            this.btnX5.Name = "btnX5";
            this.tableLayoutPanel5.SetRowSpan(this.btnX5, 2);
            this.btnX5.Size = new Size(16, 63);
            this.btnX5.TabIndex = 0;
            this.btnX5.Text = "X";
            this.btnX5.UseVisualStyleBackColor = true;
            this.btnX5.Click += new EventHandler(this.btnClose_Click);

            // txtAbvr5
            this.txtAbvr5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtAbvr5.CharacterCasing = CharacterCasing.Upper;
            this.txtAbvr5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtAbvr5.ForeColor = Color.DarkRed;
            this.txtAbvr5.Location = new Point(515, 33);
            this.txtAbvr5.Margin = new Padding(0);
            this.txtAbvr5.Name = "txtAbvr5";
            this.txtAbvr5.Size = new Size(57, 21);
            this.txtAbvr5.TabIndex = 3;
            this.txtAbvr5.TextAlign = HorizontalAlignment.Center;

            // tableLayoutPanel6
            this.tableLayoutPanel6.BackColor = Color.WhiteSmoke;
            this.tableLayoutPanel6.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel6.ColumnCount = 5;
            this.tableLayoutPanel5.SetColumnSpan(this.tableLayoutPanel6, 6);
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.27158F));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.27158F));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 42.90989F));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.27539F));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.27158F));
            this.tableLayoutPanel6.Controls.Add(this.btnOk5, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnEdit5, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnRemove5, 4, 0);
            this.tableLayoutPanel6.Controls.Add(this.btnClear5, 3, 0);
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.Location = new Point(1, 254);
            this.tableLayoutPanel6.Margin = new Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new Size(571, 33);
            this.tableLayoutPanel6.TabIndex = 11;

            // btnOk5
            this.btnOk5.Dock = DockStyle.Fill;
            this.btnOk5.Location = new Point(1, 1);
            this.btnOk5.Margin = new Padding(0);
            this.btnOk5.Name = "btnOk5";
            this.btnOk5.Size = new Size(80, 31);
            this.btnOk5.TabIndex = 0;
            this.btnOk5.Text = "Add";
            this.btnOk5.UseVisualStyleBackColor = true;
            this.btnOk5.Click += new EventHandler(this.btnOk5_Click);

            // btnEdit5
            this.btnEdit5.Dock = DockStyle.Fill;
            this.btnEdit5.Enabled = false;
            this.btnEdit5.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnEdit5.ForeColor = Color.Red;
            this.btnEdit5.Location = new Point(82, 1);
            this.btnEdit5.Margin = new Padding(0);
            this.btnEdit5.Name = "btnEdit5";
            this.btnEdit5.Size = new Size(80, 31);
            this.btnEdit5.TabIndex = 0;
            this.btnEdit5.Text = "Change";
            this.btnEdit5.UseVisualStyleBackColor = true;
            this.btnEdit5.Click += new EventHandler(this.btnOk5_Click);

            // btnRemove5
            this.btnRemove5.Dock = DockStyle.Fill;
            this.btnRemove5.Enabled = false;
            this.btnRemove5.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnRemove5.Location = new Point(487, 1);
            this.btnRemove5.Margin = new Padding(0);
            this.btnRemove5.Name = "btnRemove5";
            this.btnRemove5.Size = new Size(83, 31);
            this.btnRemove5.TabIndex = 0;
            this.btnRemove5.Text = "Remove";
            this.btnRemove5.UseVisualStyleBackColor = true;

            // btnClear5
            this.btnClear5.Dock = DockStyle.Fill;
            this.btnClear5.Enabled = false;
            this.btnClear5.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnClear5.Location = new Point(406, 1);
            this.btnClear5.Margin = new Padding(0);
            this.btnClear5.Name = "btnClear5";
            this.btnClear5.Size = new Size(80, 31);
            this.btnClear5.TabIndex = 0;
            this.btnClear5.Text = "Clear";
            this.btnClear5.UseVisualStyleBackColor = true;
            this.btnClear5.Click += new EventHandler(this.btnClear5_Click);

            // lblParticulars5
            this.lblParticulars5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblParticulars5.AutoSize = true;
            this.lblParticulars5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblParticulars5.ForeColor = Color.Maroon;
            this.lblParticulars5.Location = new Point(47, 34);
            this.lblParticulars5.Margin = new Padding(1);
            this.lblParticulars5.Name = "lblParticulars5";
            this.lblParticulars5.Size = new Size(200, 15);
            this.lblParticulars5.TabIndex = 9;
            this.lblParticulars5.Text = "Particulars";

            // label59
            this.label59.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label59.AutoSize = true;
            this.label59.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label59.ForeColor = Color.Maroon;
            this.label59.Location = new Point(46, 19);
            this.label59.Margin = new Padding(0);
            this.label59.Name = "label59";
            this.label59.Size = new Size(202, 13);
            this.label59.TabIndex = 9;
            this.label59.Text = "Particulars";

            // lblSlNo5
            this.lblSlNo5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblSlNo5.AutoSize = true;
            this.lblSlNo5.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSlNo5.ForeColor = Color.Maroon;
            this.lblSlNo5.Location = new Point(19, 34);
            this.lblSlNo5.Margin = new Padding(1);
            this.lblSlNo5.Name = "lblSlNo5";
            this.lblSlNo5.Size = new Size(25, 29);
            this.lblSlNo5.TabIndex = 9;
            this.lblSlNo5.Text = "S#";
            this.lblSlNo5.TextAlign = ContentAlignment.BottomCenter;

            // label61
            this.label61.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label61.AutoSize = true;
            this.label61.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label61.ForeColor = Color.Maroon;
            this.label61.Location = new Point(18, 16);
            this.label61.Margin = new Padding(0);
            this.label61.Name = "label61";
            this.label61.Size = new Size(27, 16);
            this.label61.TabIndex = 9;
            this.label61.Text = "S#";

            // label62
            this.label62.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label62.AutoSize = true;
            this.label62.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label62.ForeColor = Color.Maroon;
            this.label62.Location = new Point(249, 6);
            this.label62.Margin = new Padding(0);
            this.label62.Name = "label62";
            this.label62.Size = new Size(112, 26);
            this.label62.TabIndex = 9;
            this.label62.Text = "Exchange Rate [max 9 decimals]";
            this.label62.TextAlign = ContentAlignment.BottomCenter;

            // label64
            this.label64.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label64.AutoSize = true;
            this.label64.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label64.ForeColor = Color.Maroon;
            this.label64.Location = new Point(362, 19);
            this.label64.Margin = new Padding(0);
            this.label64.Name = "label64";
            this.label64.Size = new Size(152, 13);
            this.label64.TabIndex = 9;
            this.label64.Text = "Currency Name";

            // label65
            this.label65.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label65.AutoSize = true;
            this.label65.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label65.ForeColor = Color.Maroon;
            this.label65.Location = new Point(515, 6);
            this.label65.Margin = new Padding(0);
            this.label65.Name = "label65";
            this.label65.Size = new Size(57, 26);
            this.label65.TabIndex = 9;
            this.label65.Text = "Short Form";
            this.label65.TextAlign = ContentAlignment.BottomCenter;

            // g5
            this.g5.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g5.ColumnHeadersVisible = false;
            this.tableLayoutPanel5.SetColumnSpan(this.g5, 6);
            this.g5.Dock = DockStyle.Fill;
            this.g5.Location = new Point(1, 65);
            this.g5.Margin = new Padding(0);
            this.g5.Name = "g5";
            this.g5.RowHeadersWidth = 15;
            this.g5.ScrollBars = ScrollBars.Vertical;
            this.g5.Size = new Size(571, 188);
            this.g5.TabIndex = 10;
            this.g5.Tag = "0";
            this.g5.CellClick += new DataGridViewCellEventHandler(this.g5_CellClick);

            // groupBox2
            this.groupBox2.BackColor = Color.WhiteSmoke;
            this.groupBox2.Controls.Add(this.lblEntryNo2);
            this.groupBox2.Controls.Add(this.btnPdfPrintR);
            this.groupBox2.Controls.Add(this.txtBn);
            this.groupBox2.Controls.Add(this.btnDosPrintR);
            this.groupBox2.Controls.Add(this.chkAuto2);
            this.groupBox2.Controls.Add(this.btnRetSearch);
            this.groupBox2.Controls.Add(this.dtpReturnDate);
            this.groupBox2.Controls.Add(this.txtRetEntryNo);
            this.groupBox2.Controls.Add(this.btnRetEdit);
            this.groupBox2.Controls.Add(this.btnReturnAdd);
            this.groupBox2.Controls.Add(this.btnRetRemove);
            this.groupBox2.Controls.Add(this.txtExpFrmParty);
            this.groupBox2.Controls.Add(this.txtBankCharges2);
            this.groupBox2.Controls.Add(this.lblBuisnessBank);
            this.groupBox2.Controls.Add(this.cmbBank);
            this.groupBox2.Controls.Add(this.lblXchange);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtTotal);
            this.groupBox2.Controls.Add(this.txtCollection);
            this.groupBox2.Controls.Add(this.txtEntryNo2);
            this.groupBox2.Controls.Add(this.txtGraceDays);
            this.groupBox2.Controls.Add(this.txtAmount);
            this.groupBox2.Controls.Add(this.dtpDate3);
            this.groupBox2.Controls.Add(this.txtCheque);
            this.groupBox2.Controls.Add(this.cmbBranch);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new Point(4, 131);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(185, 155);
            this.groupBox2.TabIndex = 227;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Instrument Details";
            this.groupBox2.Visible = false;

            // lblEntryNo2
            this.lblEntryNo2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblEntryNo2.AutoSize = true;
            this.lblEntryNo2.BackColor = Color.Transparent;
            this.lblEntryNo2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblEntryNo2.Location = new Point(19, 116);
            this.lblEntryNo2.Margin = new Padding(0);
            this.lblEntryNo2.Name = "lblEntryNo2";
            this.lblEntryNo2.Size = new Size(47, 13);
            this.lblEntryNo2.TabIndex = 22258;
            this.lblEntryNo2.Tag = "0";
            this.lblEntryNo2.Text = "File No";
            this.lblEntryNo2.TextAlign = ContentAlignment.MiddleRight;

            // btnPdfPrintR
            this.btnPdfPrintR.Enabled = false;
            this.btnPdfPrintR.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnPdfPrintR.Location = new Point(29, 254);
            this.btnPdfPrintR.Margin = new Padding(1);
            this.btnPdfPrintR.Name = "btnPdfPrintR";
            this.btnPdfPrintR.Size = new Size(104, 35);
            this.btnPdfPrintR.TabIndex = 22257;
            this.btnPdfPrintR.Text = "&Print [P]";
            this.btnPdfPrintR.UseVisualStyleBackColor = true;
            this.btnPdfPrintR.Visible = false;
            this.btnPdfPrintR.Click += new EventHandler(this.btnPdfPrintR_Click);

            // btnDosPrintR
            this.btnDosPrintR.Enabled = false;
            this.btnDosPrintR.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDosPrintR.Location = new Point(246, 254);
            this.btnDosPrintR.Margin = new Padding(1);
            this.btnDosPrintR.Name = "btnDosPrintR";
            this.btnDosPrintR.Size = new Size(104, 35);
            this.btnDosPrintR.TabIndex = 22255;
            this.btnDosPrintR.Text = "&Print [D]";
            this.btnDosPrintR.UseVisualStyleBackColor = true;
            this.btnDosPrintR.Visible = false;
            this.btnDosPrintR.Click += new EventHandler(this.btnDosPrintR_Click);

            // chkAuto2
            this.chkAuto2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.chkAuto2.AutoSize = true;
            this.chkAuto2.BackColor = Color.Transparent;
            this.chkAuto2.Checked = true;
            this.chkAuto2.CheckState = CheckState.Checked;
            this.chkAuto2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chkAuto2.ForeColor = Color.Maroon;
            this.chkAuto2.Location = new Point(116, 79);
            this.chkAuto2.Margin = new Padding(2, 0, 0, 0);
            this.chkAuto2.Name = "chkAuto2";
            this.chkAuto2.Size = new Size(54, 19);
            this.chkAuto2.TabIndex = 254;
            this.chkAuto2.Text = "Auto";
            this.chkAuto2.UseVisualStyleBackColor = false;
            this.chkAuto2.Visible = false;

            // btnRetSearch
            this.btnRetSearch.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnRetSearch.ForeColor = Color.MediumPurple;
            this.btnRetSearch.Location = new Point(17, 168);
            this.btnRetSearch.Margin = new Padding(1);
            this.btnRetSearch.Name = "btnRetSearch";
            this.btnRetSearch.Size = new Size(72, 28);
            this.btnRetSearch.TabIndex = 253;
            this.btnRetSearch.Text = "Search";
            this.btnRetSearch.UseVisualStyleBackColor = true;
            this.btnRetSearch.Visible = false;
            this.btnRetSearch.Click += new EventHandler(this.btnReturnSearch_Click);

            // dtpReturnDate
            this.dtpReturnDate.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.dtpReturnDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpReturnDate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.dtpReturnDate.Format = DateTimePickerFormat.Custom;
            this.dtpReturnDate.Location = new Point(426, 43);
            this.dtpReturnDate.Margin = new Padding(1);
            this.dtpReturnDate.Name = "dtpReturnDate";
            this.dtpReturnDate.Size = new Size(0, 20);
            this.dtpReturnDate.TabIndex = 252;
            this.dtpReturnDate.Visible = false;
            this.dtpReturnDate.ValueChanged += new EventHandler(this.dtpPurDate_ValueChanged);

            // txtRetEntryNo
            this.txtRetEntryNo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtRetEntryNo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtRetEntryNo.Location = new Point(17, 228);
            this.txtRetEntryNo.Margin = new Padding(1);
            this.txtRetEntryNo.Name = "txtRetEntryNo";
            this.txtRetEntryNo.Size = new Size(0, 22);
            this.txtRetEntryNo.TabIndex = 251;
            this.txtRetEntryNo.Tag = "0";
            this.txtRetEntryNo.TextAlign = HorizontalAlignment.Center;
            this.txtRetEntryNo.Visible = false;

            // btnRetEdit
            this.btnRetEdit.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnRetEdit.Location = new Point(217, 123);
            this.btnRetEdit.Margin = new Padding(1);
            this.btnRetEdit.Name = "btnRetEdit";
            this.btnRetEdit.Size = new Size(89, 23);
            this.btnRetEdit.TabIndex = 250;
            this.btnRetEdit.Text = "&Edit";
            this.btnRetEdit.UseVisualStyleBackColor = true;
            this.btnRetEdit.Click += new EventHandler(this.btnReturnAdd_Click);

            // btnReturnAdd
            this.btnReturnAdd.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnReturnAdd.ForeColor = Color.Maroon;
            this.btnReturnAdd.Location = new Point(503, 173);
            this.btnReturnAdd.Margin = new Padding(1);
            this.btnReturnAdd.Name = "btnReturnAdd";
            this.btnReturnAdd.Size = new Size(89, 36);
            this.btnReturnAdd.TabIndex = 249;
            this.btnReturnAdd.Tag = "0";
            this.btnReturnAdd.Text = "&Return";
            this.btnReturnAdd.UseVisualStyleBackColor = true;
            this.btnReturnAdd.Click += new EventHandler(this.btnReturnAdd_Click);

            // btnRetRemove
            this.btnRetRemove.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnRetRemove.Location = new Point(104, 51);
            this.btnRetRemove.Margin = new Padding(1);
            this.btnRetRemove.Name = "btnRetRemove";
            this.btnRetRemove.Size = new Size(84, 25);
            this.btnRetRemove.TabIndex = 248;
            this.btnRetRemove.Text = "&Remove";
            this.btnRetRemove.UseVisualStyleBackColor = true;
            this.btnRetRemove.Click += new EventHandler(this.btnDeleteRet_Click);

            // txtExpFrmParty
            this.txtExpFrmParty.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtExpFrmParty.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtExpFrmParty.ForeColor = Color.DarkRed;
            this.txtExpFrmParty.Location = new Point(351, 183);
            this.txtExpFrmParty.Margin = new Padding(1);
            this.txtExpFrmParty.Name = "txtExpFrmParty";
            this.txtExpFrmParty.ReadOnly = true;
            this.txtExpFrmParty.Size = new Size(0, 20);
            this.txtExpFrmParty.TabIndex = 244;
            this.txtExpFrmParty.Tag = "0";
            this.txtExpFrmParty.Text = "0.00";
            this.txtExpFrmParty.TextAlign = HorizontalAlignment.Center;
            this.txtExpFrmParty.Visible = false;
            this.txtExpFrmParty.Leave += new EventHandler(this.txtTotal_Leave);
            this.txtExpFrmParty.KeyPress += new KeyPressEventHandler(this.txtTotal_KeyPress);
            this.txtExpFrmParty.Enter += new EventHandler(this.txtTotal_Enter);

            // txtBankCharges2
            this.txtBankCharges2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtBankCharges2.Enabled = false;
            this.txtBankCharges2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtBankCharges2.ForeColor = Color.DarkRed;
            this.txtBankCharges2.Location = new Point(225, 155);
            this.txtBankCharges2.Margin = new Padding(1);
            this.txtBankCharges2.Name = "txtBankCharges2";
            this.txtBankCharges2.Size = new Size(0, 20);
            this.txtBankCharges2.TabIndex = 244;
            this.txtBankCharges2.Text = "0.00";
            this.txtBankCharges2.TextAlign = HorizontalAlignment.Center;
            this.txtBankCharges2.Visible = false;

            // lblBuisnessBank
            this.lblBuisnessBank.AutoSize = true;
            this.lblBuisnessBank.BackColor = Color.WhiteSmoke;
            this.lblBuisnessBank.Dock = DockStyle.Fill;
            this.lblBuisnessBank.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBuisnessBank.Location = new Point(3, 18);
            this.lblBuisnessBank.Margin = new Padding(0);
            this.lblBuisnessBank.Name = "lblBuisnessBank";
            this.lblBuisnessBank.Size = new Size(123, 16);
            this.lblBuisnessBank.TabIndex = 246;
            this.lblBuisnessBank.Text = "Company Bank A/c";
            this.lblBuisnessBank.Visible = false;

            // cmbBank
            this.cmbBank.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbBank.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBank.FormattingEnabled = true;
            this.cmbBank.Location = new Point(318, 228);
            this.cmbBank.Margin = new Padding(1);
            this.cmbBank.Name = "cmbBank";
            this.cmbBank.Size = new Size(0, 24);
            this.cmbBank.TabIndex = 247;
            this.cmbBank.Visible = false;

            // lblXchange
            this.lblXchange.Anchor = AnchorStyles.Bottom;
            this.lblXchange.AutoSize = true;
            this.lblXchange.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblXchange.Location = new Point(75, 26);
            this.lblXchange.Margin = new Padding(0);
            this.lblXchange.Name = "lblXchange";
            this.lblXchange.Size = new Size(50, 13);
            this.lblXchange.TabIndex = 245;
            this.lblXchange.Text = "Xchange";
            this.lblXchange.Visible = false;

            // label11
            this.label11.AutoSize = true;
            this.label11.BackColor = Color.DarkGray;
            this.label11.Location = new Point(506, 10);
            this.label11.Name = "label11";
            this.label11.Size = new Size(16, 16);
            this.label11.TabIndex = 12;
            this.label11.Text = "X";
            this.label11.Click += new EventHandler(this.btnClose_Click);

            // label10
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new Point(398, 59);
            this.label10.Name = "label10";
            this.label10.Size = new Size(39, 15);
            this.label10.TabIndex = 11;
            this.label10.Text = "Total";

            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new Point(180, 60);
            this.label6.Name = "label6";
            this.label6.Size = new Size(171, 16);
            this.label6.TabIndex = 10;
            this.label6.Text = "Collection Charge/Xchange";

            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new Point(68, 60);
            this.label5.Name = "label5";
            this.label5.Size = new Size(53, 16);
            this.label5.TabIndex = 9;
            this.label5.Text = "Amount";

            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new Point(398, 16);
            this.label4.Name = "label4";
            this.label4.Size = new Size(37, 16);
            this.label4.TabIndex = 8;
            this.label4.Text = "Date";

            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point(208, 16);
            this.label3.Name = "label3";
            this.label3.Size = new Size(100, 16);
            this.label3.TabIndex = 7;
            this.label3.Text = "Cheque/DD No";

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(44, 14);
            this.label1.Name = "label1";
            this.label1.Size = new Size(112, 16);
            this.label1.TabIndex = 6;
            this.label1.Text = "Bank/Card Name";

            // txtTotal
            this.txtTotal.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.ForeColor = Color.DarkRed;
            this.txtTotal.Location = new Point(349, 74);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new Size(129, 21);
            this.txtTotal.TabIndex = 5;
            this.txtTotal.Text = "0.00";
            this.txtTotal.TextAlign = HorizontalAlignment.Center;

            // txtCollection
            this.txtCollection.ForeColor = Color.DarkRed;
            this.txtCollection.Location = new Point(182, 74);
            this.txtCollection.Name = "txtCollection";
            this.txtCollection.Size = new Size(135, 22);
            this.txtCollection.TabIndex = 4;
            this.txtCollection.Text = "0.00";
            this.txtCollection.TextAlign = HorizontalAlignment.Center;

            // txtEntryNo2
            this.txtEntryNo2.CharacterCasing = CharacterCasing.Upper;
            this.txtEntryNo2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtEntryNo2.ForeColor = Color.DarkRed;
            this.txtEntryNo2.Location = new Point(2, 136);
            this.txtEntryNo2.Margin = new Padding(1);
            this.txtEntryNo2.Name = "txtEntryNo2";
            this.txtEntryNo2.Size = new Size(121, 21);
            this.txtEntryNo2.TabIndex = 3;
            this.txtEntryNo2.Tag = "0";
            this.txtEntryNo2.TextAlign = HorizontalAlignment.Center;

            // txtGraceDays
            this.txtGraceDays.ForeColor = Color.DarkRed;
            this.txtGraceDays.Location = new Point(-4, 84);
            this.txtGraceDays.Name = "txtGraceDays";
            this.txtGraceDays.Size = new Size(121, 22);
            this.txtGraceDays.TabIndex = 3;
            this.txtGraceDays.Text = "30";
            this.txtGraceDays.TextAlign = HorizontalAlignment.Center;
            this.txtGraceDays.KeyPress += new KeyPressEventHandler(this.txtGraceDays_KeyPress);

            // txtAmount
            this.txtAmount.ForeColor = Color.DarkRed;
            this.txtAmount.Location = new Point(2, 56);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new Size(121, 22);
            this.txtAmount.TabIndex = 3;
            this.txtAmount.Text = "0.00";
            this.txtAmount.TextAlign = HorizontalAlignment.Center;

            // dtpDate3
            this.dtpDate3.Location = new Point(349, 31);
            this.dtpDate3.Name = "dtpDate3";
            this.dtpDate3.Size = new Size(129, 22);
            this.dtpDate3.TabIndex = 2;
        }
    }
}
