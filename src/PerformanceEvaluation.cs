/*
 * Shows the billed amounts for one doctor or one department over a date range, either as a grid or
 * as a row of month bars, and also writes a PDF report header and shows help text. The Load
 * handler binds three commands to the shared DbModule.con connection, fills the selection combos,
 * and builds the 12 bar buttons and labels inside gb2. btnSearch_Click is the handler for the
 * Search button and all five radio buttons. It picks one of fourteen stored procedures from the
 * Doctor, Department and Services selections. It then either binds the result to the grid or turns
 * each result row into a bar, so Load must have run first. btnPdf_Click reads company and registry
 * settings with a plain text query, writes the header to a PDF file and opens that file.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.Globalization;

namespace Welsaren
{
    /// <summary>
    /// A WinForms form that holds all of its query and drawing state in its own fields, so each
    /// instance keeps its own bars, combos and commands.
    /// </summary>
    public class PerformanceEvaluation : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the designer components that Dispose releases. InitializeComponent never assigns
        /// it here, so it stays null and only base.Dispose runs.
        /// </summary>
        private System.ComponentModel.IContainer components;

        // Declare variables
        private int buttonCount = 12;
        private string fmtStr = "{0:0.00}";

        // Controls for first-level search
        private System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbDoctor;
        private System.Windows.Forms.Label lblDoctor;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtpToDate;

        // Controls for second-level display for table
        private System.Windows.Forms.DataGridView g1;

        // Controls for second-level display for visual
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblServices;
        private System.Windows.Forms.ComboBox cmbServices;
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton optVisual;
        private System.Windows.Forms.RadioButton optTable;
        private System.Windows.Forms.RadioButton optThousand;
        private System.Windows.Forms.RadioButton optHundred;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton optTenThousand;
        private System.Windows.Forms.Button btnPdf;
        private System.Windows.Forms.Button btnHelp;
        /// <summary>
        /// Stored-procedure command used by Load to fill the combos and by btnSearch_Click for
        /// every search. Each use rewrites its CommandText and clears its parameters before adding
        /// new ones.
        /// </summary>
        private SqlCommand cmdR;
        private SqlCommand cmdW;
        /// <summary>
        /// Plain-text command. btnPdf_Click uses it for the query that reads company and registry
        /// entries.
        /// </summary>
        private SqlCommand cmdT;
        /// <summary>
        /// Bars of the chart, created once in Load. Each search reuses them in order, one per
        /// result row, so a search can draw at most buttonCount bars.
        /// </summary>
        private Button[] btnBed;
        /// <summary>
        /// Month captions that sit under the bars. Index i always pairs with btnBed[i].
        /// </summary>
        private Label[] lblBed;
        /// <summary>
        /// Shows the currency note under the chart. It is visible only in bar mode, and its text is
        /// set only when at least one row is drawn.
        /// </summary>
        private Label lblCurrency;

        /// <summary>
        /// Asks Windows to paint the form and all its child controls through one off-screen buffer.
        /// This limits flicker when a search moves and resizes many bar buttons at once.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// The designer builds the controls first. DoubleBuffered then adds buffering for the
        /// form's own painting on top of the composited style set in CreateParams.
        /// </summary>
        public PerformanceEvaluation()
        {
            InitializeComponent();
            DoubleBuffered = true;
        }

        /// <summary>
        /// Disposes the designer container when the form is disposed explicitly. The base class
        /// then releases the controls, including the bars added to gb2 at load time.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.lblCategory = new System.Windows.Forms.Label();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.optTenThousand = new System.Windows.Forms.RadioButton();
            this.optThousand = new System.Windows.Forms.RadioButton();
            this.optHundred = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.optVisual = new System.Windows.Forms.RadioButton();
            this.optTable = new System.Windows.Forms.RadioButton();
            this.lblServices = new System.Windows.Forms.Label();
            this.cmbServices = new System.Windows.Forms.ComboBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.cmbDoctor = new System.Windows.Forms.ComboBox();
            this.lblDoctor = new System.Windows.Forms.Label();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnPdf = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbCategory
            // 
            this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory.FormattingEnabled = true;
            this.cmbCategory.Location = new System.Drawing.Point(105, 18);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(178, 21);
            this.cmbCategory.TabIndex = 0;
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCategory.Location = new System.Drawing.Point(22, 19);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(78, 16);
            this.lblCategory.TabIndex = 1;
            this.lblCategory.Text = "Department";
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpFromDate.Location = new System.Drawing.Point(343, 30);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(90, 20);
            this.dtpFromDate.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.lblServices);
            this.groupBox1.Controls.Add(this.cmbServices);
            this.groupBox1.Controls.Add(this.lblTo);
            this.groupBox1.Controls.Add(this.lblFrom);
            this.groupBox1.Controls.Add(this.lblDate);
            this.groupBox1.Controls.Add(this.dtpToDate);
            this.groupBox1.Controls.Add(this.cmbDoctor);
            this.groupBox1.Controls.Add(this.dtpFromDate);
            this.groupBox1.Controls.Add(this.lblDoctor);
            this.groupBox1.Controls.Add(this.lblCategory);
            this.groupBox1.Controls.Add(this.cmbCategory);
            this.groupBox1.Location = new System.Drawing.Point(83, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(539, 157);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.optTenThousand);
            this.groupBox4.Controls.Add(this.optThousand);
            this.groupBox4.Controls.Add(this.optHundred);
            this.groupBox4.Location = new System.Drawing.Point(319, 104);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(205, 44);
            this.groupBox4.TabIndex = 11;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Scale in Currency [Size of Bar]";
            // 
            // optTenThousand
            // 
            this.optTenThousand.AutoSize = true;
            this.optTenThousand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optTenThousand.Location = new System.Drawing.Point(131, 18);
            this.optTenThousand.Name = "optTenThousand";
            this.optTenThousand.Size = new System.Drawing.Size(68, 20);
            this.optTenThousand.TabIndex = 4;
            this.optTenThousand.Text = "10000s";
            this.optTenThousand.UseVisualStyleBackColor = true;
            this.optTenThousand.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // optThousand
            // 
            this.optThousand.AutoSize = true;
            this.optThousand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optThousand.Location = new System.Drawing.Point(66, 18);
            this.optThousand.Name = "optThousand";
            this.optThousand.Size = new System.Drawing.Size(61, 20);
            this.optThousand.TabIndex = 3;
            this.optThousand.Text = "1000s";
            this.optThousand.UseVisualStyleBackColor = true;
            this.optThousand.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // optHundred
            // 
            this.optHundred.AutoSize = true;
            this.optHundred.Checked = true;
            this.optHundred.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optHundred.Location = new System.Drawing.Point(9, 18);
            this.optHundred.Name = "optHundred";
            this.optHundred.Size = new System.Drawing.Size(54, 20);
            this.optHundred.TabIndex = 2;
            this.optHundred.TabStop = true;
            this.optHundred.Text = "100s";
            this.optHundred.UseVisualStyleBackColor = true;
            this.optHundred.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.optVisual);
            this.groupBox3.Controls.Add(this.optTable);
            this.groupBox3.Location = new System.Drawing.Point(319, 58);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(205, 46);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "View Mode";
            // 
            // optVisual
            // 
            this.optVisual.AutoSize = true;
            this.optVisual.Checked = true;
            this.optVisual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optVisual.Location = new System.Drawing.Point(113, 21);
            this.optVisual.Name = "optVisual";
            this.optVisual.Size = new System.Drawing.Size(88, 20);
            this.optVisual.TabIndex = 1;
            this.optVisual.TabStop = true;
            this.optVisual.Text = "Visual/Bar";
            this.optVisual.UseVisualStyleBackColor = true;
            this.optVisual.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // optTable
            // 
            this.optTable.AutoSize = true;
            this.optTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optTable.Location = new System.Drawing.Point(8, 21);
            this.optTable.Name = "optTable";
            this.optTable.Size = new System.Drawing.Size(86, 20);
            this.optTable.TabIndex = 0;
            this.optTable.Text = "Table/List";
            this.optTable.UseVisualStyleBackColor = true;
            this.optTable.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblServices
            // 
            this.lblServices.AutoSize = true;
            this.lblServices.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServices.Location = new System.Drawing.Point(39, 113);
            this.lblServices.Name = "lblServices";
            this.lblServices.Size = new System.Drawing.Size(61, 16);
            this.lblServices.TabIndex = 9;
            this.lblServices.Text = "Services";
            // 
            // cmbServices
            // 
            this.cmbServices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbServices.FormattingEnabled = true;
            this.cmbServices.Location = new System.Drawing.Point(105, 113);
            this.cmbServices.Name = "cmbServices";
            this.cmbServices.Size = new System.Drawing.Size(178, 21);
            this.cmbServices.TabIndex = 8;
            this.cmbServices.SelectedIndexChanged += new System.EventHandler(this.cmbServices_SelectedIndexChanged);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(464, 12);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(25, 16);
            this.lblTo.TabIndex = 7;
            this.lblTo.Text = "To";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(377, 12);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(39, 16);
            this.lblFrom.TabIndex = 6;
            this.lblFrom.Text = "From";
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(298, 29);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(37, 16);
            this.lblDate.TabIndex = 5;
            this.lblDate.Text = "Date";
            // 
            // dtpToDate
            // 
            this.dtpToDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpToDate.Location = new System.Drawing.Point(440, 30);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(90, 20);
            this.dtpToDate.TabIndex = 4;
            // 
            // cmbDoctor
            // 
            this.cmbDoctor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDoctor.FormattingEnabled = true;
            this.cmbDoctor.Location = new System.Drawing.Point(105, 64);
            this.cmbDoctor.Name = "cmbDoctor";
            this.cmbDoctor.Size = new System.Drawing.Size(178, 21);
            this.cmbDoctor.TabIndex = 3;
            // 
            // lblDoctor
            // 
            this.lblDoctor.AutoSize = true;
            this.lblDoctor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDoctor.Location = new System.Drawing.Point(52, 64);
            this.lblDoctor.Name = "lblDoctor";
            this.lblDoctor.Size = new System.Drawing.Size(48, 16);
            this.lblDoctor.TabIndex = 2;
            this.lblDoctor.Text = "Doctor";
            // 
            // g1
            // 
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Location = new System.Drawing.Point(189, 170);
            this.g1.Name = "g1";
            this.g1.Size = new System.Drawing.Size(343, 22);
            this.g1.TabIndex = 4;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.btnHelp);
            this.groupBox2.Controls.Add(this.btnPdf);
            this.groupBox2.Controls.Add(this.btnClose);
            this.groupBox2.Controls.Add(this.btnSearch);
            this.groupBox2.Location = new System.Drawing.Point(83, 555);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(539, 55);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(370, 15);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(61, 29);
            this.btnHelp.TabIndex = 4;
            this.btnHelp.Text = "&Help?";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnPdf
            // 
            this.btnPdf.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPdf.Location = new System.Drawing.Point(224, 16);
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new System.Drawing.Size(99, 29);
            this.btnPdf.TabIndex = 3;
            this.btnPdf.Text = "Print Report";
            this.btnPdf.UseVisualStyleBackColor = true;
            this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(436, 15);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(40, 29);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.Location = new System.Drawing.Point(67, 16);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(99, 29);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // gb2
            // 
            this.gb2.BackColor = System.Drawing.Color.Transparent;
            this.gb2.Location = new System.Drawing.Point(83, 189);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(539, 360);
            this.gb2.TabIndex = 6;
            this.gb2.TabStop = false;
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrency.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrency.ForeColor = System.Drawing.Color.Red;
            this.lblCurrency.Location = new System.Drawing.Point(105, 541);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(0, 13);
            this.lblCurrency.TabIndex = 7;
            this.lblCurrency.Visible = false;
            // 
            // PerformanceEvaluation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(677, 650);
            this.Controls.Add(this.lblCurrency);
            this.Controls.Add(this.gb2);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.groupBox1);
            this.Name = "PerformanceEvaluation";
            this.Text = "PerformanceEvaluation";
            this.Load += new System.EventHandler(this.PerformanceEvaluation_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Runs once when the form loads. It binds the commands, builds the bar controls, sets the
        /// date pickers, fills the three combos, sets up the grid style and tries the background
        /// image. A database failure is swallowed, which leaves some combos only partly filled.
        /// </summary>
        private void PerformanceEvaluation_Load(object sender, EventArgs e)
        {
            // All three commands share DbModule.con and none of them opens it, so the connection
            // must already be open. Otherwise the first ExecuteReader throws, the catch below
            // swallows it, and the Doctor and Department lists stay empty.
            cmdR = new SqlCommand(); cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand(); cmdW.Connection = DbModule.con;
            cmdT = new SqlCommand(); cmdT.Connection = DbModule.con; cmdT.CommandType = CommandType.Text;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;

            // Reused for the doctor query and then the category query. Each reader is closed
            // before the next command runs on the same connection.
            SqlDataReader R = null;

            // The 12 bar buttons and month labels are created once and reused by every search.
            // They are built before the queries, so a failing query below does not leave the
            // arrays null.
            btnBed = new Button[buttonCount];
            lblBed = new Label[buttonCount];
            for (int i = 0; i < buttonCount; i++)
            {
                btnBed[i] = new Button();
                // Adding each control to gb2 places it in the group box's coordinates and hides it
                // along with gb2. The control stays invisible until a search shows it.
                gb2.Controls.Add(btnBed[i]);
                btnBed[i].Visible = false;
                lblBed[i] = new Label();
                gb2.Controls.Add(lblBed[i]);
                lblBed[i].Visible = false;
            }

            // Format and CustomFormat are set so the pickers display dd-MM-yyyy. This overrides
            // the designer's dd-MMM-yyyy.
            dtpFromDate.Format = DateTimePickerFormat.Custom;
            dtpFromDate.CustomFormat = "dd-MM-yyyy";
            // The default range runs from one month before CModule.systemDate to that date, both
            // at midnight. For example, a system date of 15 March gives 15 February to 15 March.
            dtpFromDate.Value = CModule.systemDate.AddMonths(-1).Date;
            dtpToDate.Format = DateTimePickerFormat.Custom;
            dtpToDate.CustomFormat = "dd-MM-yyyy";
            dtpToDate.Value = CModule.systemDate.Date;
            try
            {
                // Fills the Doctor list from the employees whose designation parameter is
                // "DOCTOR". Each row adds its "employee" column as text.
                cmdR.CommandText = "select_employees_on_designation";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pDesignation", SqlDbType.VarChar).Value = "DOCTOR";
                R = cmdR.ExecuteReader();
                while (R.Read())
                {
                    cmbDoctor.Items.Add(R["employee"].ToString());
                }
                R.Close();
                // The placeholder is added after the names so that setting Text can select it. A
                // DropDownList combo only accepts Text that matches an item. btnSearch_Click
                // compares against this exact string.
                cmbDoctor.Items.Add("-Select One-"); cmbDoctor.Text = "-Select One-";

                cmdR.CommandText = "select_categories_all";
                cmdR.Parameters.Clear();
                R = cmdR.ExecuteReader();
                while (R.Read())
                {
                    // Each category becomes one Department entry. Its text is later passed
                    // unchanged as @pCategory.
                    cmbCategory.Items.Add(R["category"].ToString());
                }
                R.Close();
                cmbCategory.Items.Add("-Select One-"); cmbCategory.Text = "-Select One-";

                // These item texts must match the strings that btnSearch_Click tests character for
                // character. A new service added here needs matching branches in both the table
                // and the bar sections.
                cmbServices.Items.Add("-Select One-");
                cmbServices.Items.Add("LABORATORY");
                cmbServices.Items.Add("SERVICES");
                cmbServices.Items.Add("OP ROOM");
                cmbServices.Items.Add("IP ROOM");
                cmbServices.Items.Add("OP/IP");
                cmbServices.Items.Add("OPERATIONS");
                cmbServices.Text = "-Select One-";

                cmdR.CommandText = "select_entryValue";
                // The Clear before the category query left the collection empty, so Parameters[0]
                // is this new parameter.
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar); cmdR.Parameters[0].Value = "dfMedicalDeptId";
                // Reads the configured medical department id. If the procedure returns no row,
                // ExecuteScalar gives null, ToString throws, and the catch leaves Department on
                // its placeholder.
                string categoryId = cmdR.ExecuteScalar().ToString();
                // The id is joined into a filter string for DbModule.getSingleFieldT, which
                // returns the matching category name.
                string category = DbModule.getSingleFieldT("categories", "category", "categoryId=" + categoryId);
                // A result of "0" is treated as no category. Any other name is selected in
                // Department, and that only works if the name is already in the list.
                if (category == "0") cmbCategory.Text = "-Select One-"; else cmbCategory.Text = category;
            }
            catch (Exception) { }

            //DataGridView properties
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            // The grid starts hidden. Only a search in Table mode shows it, and then it hides gb2.
            g1.Visible = false;
            try //change BackGroundImage
            {
                // The background image depends on DbModule.rensalin. A missing or unreadable file
                // leaves the plain back colour.
                this.BackgroundImage = System.Drawing.Image.FromFile(Application.StartupPath + "\\Images\\" + (!DbModule.rensalin ? "kaisap2.jpg" : "frntlogo3.jpg"));
            }
            catch (Exception) { ; }
        }

        private void cmbServices_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by the Search button and all five radio buttons, so changing the view mode or the
        /// scale reruns the whole search at once. A failure leaves the display as far as it got and
        /// shows its message.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Used only in bar mode. The finally block closes it if an exception leaves it open.
            SqlDataReader R = null;
            SqlDataAdapter A = new SqlDataAdapter();
            DataSet ds = new DataSet();

            // Index of the last bar drawn. It starts at -1 so that the first row's i++ gives 0.
            int i = -1;
            int j = 0;
            // Whole-number part of the current amount. It is also the text shown on the bar.
            int h = 0;
            float f = 0;

            try
            {
                // Table mode takes over gb2's height, hides the chart and its currency note, and
                // binds the result set to g1.
                if (optTable.Checked)
                {
                    g1.Visible = true;
                    // g1's top edge stays where it is and it takes gb2's height of 360, so the
                    // grid fills the space the chart uses.
                    g1.Height = gb2.Height;
                    gb2.Visible = false;
                    lblCurrency.Visible = false;

                    // The doctor procedures run only when Department is on its placeholder and a
                    // doctor is chosen. Every other combination goes to the department branch,
                    // including the case where both are on placeholders, and that branch passes
                    // the Department text unchanged.
                    if (cmbCategory.Text.Equals("-Select One-") && (!cmbDoctor.Text.Equals("-Select One-")))
                    {
                        if (cmbServices.Text.Equals("-Select One-"))
                        {
                            cmdR.CommandText = "select_all_demandAmount_on_doctor";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pDoctor", SqlDbType.VarChar).Value = cmbDoctor.Text;
                            // Dates are passed as the pickers' values with the time part dropped,
                            // so the display format does not affect them.
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                        }
                        else if (cmbServices.Text.Equals("LABORATORY"))
                        {
                            cmdR.CommandText = "select_labAmount_on_doctor";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pDoctor", SqlDbType.VarChar).Value = cmbDoctor.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                        }
                        else if (cmbServices.Text.Equals("SERVICES"))
                        {
                            cmdR.CommandText = "select_serviceAmount_on_doctor";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pDoctor", SqlDbType.VarChar).Value = cmbDoctor.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                        }
                        else if (cmbServices.Text.Equals("OP ROOM"))
                        {
                            cmdR.CommandText = "select_consultAmount_on_doctor";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pDoctor", SqlDbType.VarChar).Value = cmbDoctor.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                        }
                        else if (cmbServices.Text.Equals("IP ROOM"))
                        {
                            cmdR.CommandText = "select_roomVisitAmount_on_doctor";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pDoctor", SqlDbType.VarChar).Value = cmbDoctor.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                        }
                        else if (cmbServices.Text.Equals("OP/IP"))
                        {
                            cmdR.CommandText = "select_opIpAmount_on_doctor";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pDoctor", SqlDbType.VarChar).Value = cmbDoctor.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                        }
                        else if (cmbServices.Text.Equals("OPERATIONS"))
                        {
                            cmdR.CommandText = "select_surgeryAmount_on_doctor";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pDoctor", SqlDbType.VarChar).Value = cmbDoctor.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                        }
                    }
                    else
                    {
                        if (cmbServices.Text.Equals("-Select One-"))
                        {
                            cmdR.CommandText = "select_all_demandAmount_on_department";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                        }
                        else if (cmbServices.Text.Equals("LABORATORY"))
                        {
                            cmdR.CommandText = "select_labAmount_on_department";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                        }
                        else if (cmbServices.Text.Equals("SERVICES"))
                        {
                            cmdR.CommandText = "select_serviceAmount_on_department";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                        }
                        else if (cmbServices.Text.Equals("OP ROOM"))
                        {
                            cmdR.CommandText = "select_consultAmount_on_department";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                        }
                        else if (cmbServices.Text.Equals("IP ROOM"))
                        {
                            cmdR.CommandText = "select_roomVisitAmount_on_department";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                        }
                        else if (cmbServices.Text.Equals("OP/IP"))
                        {
                            cmdR.CommandText = "select_opIpAmount_on_department";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                        }
                        else if (cmbServices.Text.Equals("OPERATIONS"))
                        {
                            cmdR.CommandText = "select_surgeryAmount_on_department";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                        }
                    }

                    // The adapter opens no connection of its own here because cmdR's connection is
                    // already open. The first result table becomes the grid source, and its column
                    // set comes from whichever procedure ran.
                    A.SelectCommand = cmdR; A.Fill(ds);
                    g1.DataSource = ds.Tables[0];
                    // Overwrites the first column of every data row with a 1-based row number.
                    // With the default AllowUserToAddRows, RowCount includes the empty new-row
                    // line, and RowCount - 1 skips it. For example, 3 data rows give RowCount 4
                    // and the numbers 1, 2 and 3.
                    for (int x = 0; x < (g1.RowCount - 1); x++)
                    {
                        g1.Rows[x].Cells[0].Value = (x + 1).ToString();
                    }
                }
                else if (optVisual.Checked)
                {
                    // Bar mode moves gb2 up to the grid's top and hides the grid, so both modes
                    // share the same screen area.
                    gb2.Top = g1.Top;
                    gb2.Visible = true;
                    g1.Visible = false;
                    lblCurrency.Visible = true;

                    i = 0;
                    // Hides every bar from the previous search first. A search with fewer rows
                    // then leaves no old bars behind.
                    for (i = 0; i < buttonCount; i++) { btnBed[i].Visible = false; lblBed[i].Visible = false; }
                    // Resets the bar index so the loop below starts drawing at slot 0.
                    i = -1;

                    // Uses the same doctor or department rule and the same fourteen procedures as
                    // table mode. Here the result is read row by row through R instead of through
                    // an adapter.
                    if (cmbCategory.Text.Equals("-Select One-") && (!cmbDoctor.Text.Equals("-Select One-")))
                    {
                        if (cmbServices.Text.Equals("-Select One-"))
                        {
                            cmdR.CommandText = "select_all_demandAmount_on_doctor";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pDoctor", SqlDbType.VarChar).Value = cmbDoctor.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                            R = cmdR.ExecuteReader();
                        }
                        else if (cmbServices.Text.Equals("LABORATORY"))
                        {
                            cmdR.CommandText = "select_labAmount_on_doctor";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pDoctor", SqlDbType.VarChar).Value = cmbDoctor.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                            R = cmdR.ExecuteReader();
                        }
                        else if (cmbServices.Text.Equals("SERVICES"))
                        {
                            cmdR.CommandText = "select_serviceAmount_on_doctor";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pDoctor", SqlDbType.VarChar).Value = cmbDoctor.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                            R = cmdR.ExecuteReader();
                        }
                        else if (cmbServices.Text.Equals("OP ROOM"))
                        {
                            cmdR.CommandText = "select_consultAmount_on_doctor";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pDoctor", SqlDbType.VarChar).Value = cmbDoctor.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                            R = cmdR.ExecuteReader();
                        }
                        else if (cmbServices.Text.Equals("IP ROOM"))
                        {
                            cmdR.CommandText = "select_roomVisitAmount_on_doctor";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pDoctor", SqlDbType.VarChar).Value = cmbDoctor.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                            R = cmdR.ExecuteReader();
                        }
                        else if (cmbServices.Text.Equals("OP/IP"))
                        {
                            cmdR.CommandText = "select_opIpAmount_on_doctor";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pDoctor", SqlDbType.VarChar).Value = cmbDoctor.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                            R = cmdR.ExecuteReader();
                        }
                        else if (cmbServices.Text.Equals("OPERATIONS"))
                        {
                            cmdR.CommandText = "select_surgeryAmount_on_doctor";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pDoctor", SqlDbType.VarChar).Value = cmbDoctor.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                            R = cmdR.ExecuteReader();
                        }
                    }
                    else
                    {
                        if (cmbServices.Text.Equals("-Select One-"))
                        {
                            cmdR.CommandText = "select_all_demandAmount_on_department";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                            R = cmdR.ExecuteReader();
                        }
                        else if (cmbServices.Text.Equals("LABORATORY"))
                        {
                            cmdR.CommandText = "select_labAmount_on_department";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                            R = cmdR.ExecuteReader();
                        }
                        else if (cmbServices.Text.Equals("SERVICES"))
                        {
                            cmdR.CommandText = "select_serviceAmount_on_department";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                            R = cmdR.ExecuteReader();
                        }
                        else if (cmbServices.Text.Equals("OP ROOM"))
                        {
                            cmdR.CommandText = "select_consultAmount_on_department";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                            R = cmdR.ExecuteReader();
                        }
                        else if (cmbServices.Text.Equals("IP ROOM"))
                        {
                            cmdR.CommandText = "select_roomVisitAmount_on_department";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                            R = cmdR.ExecuteReader();
                        }
                        else if (cmbServices.Text.Equals("OP/IP"))
                        {
                            cmdR.CommandText = "select_opIpAmount_on_department";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                            R = cmdR.ExecuteReader();
                        }
                        else if (cmbServices.Text.Equals("OPERATIONS"))
                        {
                            cmdR.CommandText = "select_surgeryAmount_on_department";
                            cmdR.Parameters.Clear();
                            cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = cmbCategory.Text;
                            cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = dtpFromDate.Value.Date;
                            cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = dtpToDate.Value.Date;
                            R = cmdR.ExecuteReader();
                        }
                    }

                    // R is set only when the Services text matches one of the branches above.
                    while (R.Read())
                    {
                        // Each row must have "Amount" and "Month" columns. Parsing uses the
                        // current culture's float format, and a non-numeric value throws and ends
                        // the search with a message box.
                        f = float.Parse(R["Amount"].ToString());
                        // Drops the fractional part toward zero. For example, 1234.75 gives 1234
                        // and -3.5 gives -3.
                        h = (int)(f - (f % 1)); 
                        // Bar height in pixels comes from integer division, so remainders are
                        // dropped. 100s gives 5 px per full hundred (1234 → 12 × 5 = 60 px). 1000s
                        // gives 5 px per full thousand (1234 → 5 px). The remaining option gives
                        // 5 px per full ten-thousand (25000 → 10 px). Any amount below the divisor
                        // gets a zero-height bar.
                        if (optHundred.Checked) j = (h / 100) * 5;
                        else if (optThousand.Checked) j = (h / 1000) * 5;
                        else j = (h / 10000) * 5;
                        // With gb2.Height at 360, lastGap is 335. That is the y position of the
                        // month labels, and the bars end 10 px above it.
                        int lastGap = gb2.Height - 25; i++;
                        // The bar is 50 px wide and j px high, and its caption is the whole
                        // amount. A 13th result row would exceed the 12 slots, throw, and leave
                        // the first 12 bars drawn.
                        btnBed[i].Size = new Size(50, j); btnBed[i].Text = h.ToString();
                        lblBed[i].Size = new Size(50, 20); lblBed[i].Text = R["Month"].ToString();

                        // Places the bar's bottom edge at lastGap - 10, so a taller bar starts
                        // higher. For example, j = 60 puts its top at 335 - 60 - 10 = 265.
                        btnBed[i].Location = new Point(10, lastGap - j - 10);
                        lblBed[i].Location = new Point(10, lastGap);
                        if (i > 0)
                        {
                            // Each later bar and label starts 5 px to the right of the previous
                            // one. With 50 px widths the x positions step by 55: 10, 65, 120 and
                            // so on.
                            btnBed[i].Location = new Point(btnBed[i - 1].Left + (btnBed[i - 1].Width) + 5, lastGap - j - 10);
                            lblBed[i].Location = new Point(lblBed[i - 1].Left + lblBed[i - 1].Width + 5, lastGap);
                        }

                        btnBed[i].Visible = true; btnBed[i].BackColor = Color.LightSkyBlue;
                        lblBed[i].Visible = true; lblBed[i].ForeColor = Color.DarkGreen; lblBed[i].TextAlign = ContentAlignment.MiddleCenter;
                        // The currency text is set from DbModule.gCurrency only when a row is
                        // drawn. An empty result keeps whatever text the label showed before.
                        lblCurrency.Text = "Figures Given in " + DbModule.gCurrency;
                    }
                    // A Services text that matches no branch leaves R null, so R.Read throws and
                    // the catch shows the message.
                    R.Close();
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
            finally { if (R != null && !R.IsClosed) R.Close(); }
        }

        /// <summary>
        /// Before closing, clears this form's entry in CModule.displayorder. The form's Tag must
        /// look like "x;n", and the entry equal to n is set to 0.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // If Tag is null or its second part is not a number, the exception is swallowed
                // and the form still closes.
                string[] T = this.Tag.ToString().Split(new char[] { ';' });
                // The loop runs only when Tag has at least two parts. It stops at the first match,
                // so only one entry equal to n is reset.
                for (int i = 0; i < CModule.displayorder.Length && T.Length > 1; i++)
                {
                    if (CModule.displayorder[i] == int.Parse(T[1])) { CModule.displayorder[i] = 0; break; }
                }
            }
            catch (Exception) { }
            // Close runs after the bookkeeping whatever happened above.
            this.Close();
        }

        /// <summary>
        /// Builds an A4 PDF with the company header under the configured folder, then opens it with
        /// the program the system associates with PDF files. A failure while creating the file is
        /// reported with its own hint, and other failures get messages based on the exception text.
        /// </summary>
        private void btnPdf_Click(object sender, EventArgs e)
        {
            int i = 0;
            string path = "";
            string cName = "", rpthead = "", rptdate = "";
            TextInfo ti = new CultureInfo("en-us", false).TextInfo;
            string reportContentBold = "0"; int reportContentSize = 0;

            // A4 page with 50-point margins on the left, right and top and 35 points at the
            // bottom.
            Document document = new Document(PageSize.A4, 50f, 50f, 50f, 35f);
            // All fonts come from DbModule.pdfFontName at different sizes and weights. A size of 0
            // for HeaderFont is passed through as it stands.
            iTextSharp.text.Font NormalFont1 = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font HeaderFont = FontFactory.GetFont(DbModule.pdfFontName, 0);
            iTextSharp.text.Font ExtraBoldFont = FontFactory.GetFont(DbModule.pdfFontName, 15, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font NormalFont = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.NORMAL);
            iTextSharp.text.Font NormalFont2 = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font ExtraBoldFont1 = FontFactory.GetFont(DbModule.pdfFontName, 12, iTextSharp.text.Font.BOLD);
            iTextSharp.text.Font HeaderFont1 = FontFactory.GetFont(DbModule.pdfFontName, 9, iTextSharp.text.Font.NORMAL);

            try
            {
                // Gets the company lines and several registry settings as (fentry, value) rows in
                // one result. The second SELECT uses *, so registryTable must have exactly two
                // columns for the UNION to succeed.
                string sel = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine') " +
                    "UNION select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf','showSalesPages','coExperienceLabel')";
                cmdT.CommandText = sel;
                SqlDataReader R = cmdT.ExecuteReader();
                while (R.Read())
                {
                    if (R[0].ToString().Equals("companyName"))
                    {
                        cName = R[1].ToString();
                    }
                    else if (R[0].ToString().Equals("secondLine"))
                    {
                        rpthead = R[1].ToString();
                    }
                    else if (R[0].ToString().Equals("thirdLine"))
                    {
                        rptdate = R[1].ToString();
                    }
                    else if (R[0].ToString().Equals("reportContentBold"))
                    {
                        reportContentBold = R[1].ToString();
                    }
                    else if (R[0].ToString().Equals("reportContentSize"))
                    {
                        // A non-numeric reportContentSize makes int.Parse throw, which skips the
                        // PDF and shows the message from the outer catch.
                        reportContentSize = int.Parse(R[1].ToString());
                    }
                }
                R.Close();
                // The output folder comes from the application config key "printingMedia", not
                // from the row with the same name. It is joined directly to the file name, so it
                // must end with a path separator.
                path = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                // The size and weight come from the registry values read above. The weight is bold
                // only when reportContentBold is exactly "1".
                iTextSharp.text.Font ReportContentFont = FontFactory.GetFont(DbModule.pdfFontName, reportContentSize, (reportContentBold.Equals("1")) ? iTextSharp.text.Font.BOLD : iTextSharp.text.Font.NORMAL);

                PdfWriter writer;
                try
                {
                    // FileMode.Create overwrites any earlier report with the same name.
                    // TwoColumnHeaderFooter is attached as the page event handler before Open, so
                    // it sees every page.
                    writer = PdfWriter.GetInstance(document, new System.IO.FileStream(path + "Performance Evaluation.pdf", System.IO.FileMode.Create));
                    TwoColumnHeaderFooter PageEventHandler = new TwoColumnHeaderFooter();
                    writer.PageEvent = PageEventHandler;
                    document.Open();
                }
                catch (Exception Ex)
                {
                    // A failure here returns before anything is written. An error whose text
                    // mentions "privilege" gets the drive hint, and any other error shows its
                    // message with the path.
                    string msg = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    MessageBox.Show(Ex.ToString().Contains("privilege") ? msg : Ex.Message.ToString() + " " + path + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Five-column table at full page width. Every header cell spans all five columns.
                PdfPTable headerTbl = new PdfPTable(5);
                headerTbl.WidthPercentage = 100;

                //---header start
                PdfPCell hedCell = new PdfPCell();

                //logo start
                if (DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showCustomerLogo'").Equals("1"))
                {
                    // The logo is added only when registryTable's showCustomerLogo entry is "1".
                    // The image file must exist under the Images folder, or the outer catch
                    // reports the error.
                    string imagepath = Application.StartupPath + "\\Images\\LOGO100x60.jpg";
                    System.Drawing.Image I = System.Drawing.Image.FromFile(imagepath);
                    iTextSharp.text.Image gif = iTextSharp.text.Image.GetInstance(I, System.Drawing.Imaging.ImageFormat.Jpeg);
                    // Scales the logo to 100 by 61 points and gives it a 1-point black border.
                    gif.ScaleAbsolute(100, 61);
                    gif.Border = 15; gif.BorderColor = iTextSharp.text.BaseColor.BLACK; gif.BorderWidth = 1f;
                    hedCell = new PdfPCell(gif);
                    // The logo cell spans five rows.
                    hedCell.Rowspan = 5;
                    headerTbl.AddCell(hedCell);
                }
                //logo end

                hedCell = new PdfPCell(new Phrase(cName, NormalFont1));
                // Centred company name with no border, followed by the secondLine text in the same
                // style.
                hedCell.BorderWidth = 0; hedCell.Colspan = 5; hedCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                headerTbl.AddCell(hedCell);

                hedCell = new PdfPCell(new Phrase(rpthead, ExtraBoldFont1));
                hedCell.BorderWidth = 0; hedCell.Colspan = 5; hedCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                headerTbl.AddCell(hedCell);

                // Adds three empty borderless cells, each spanning all columns and two rows. They
                // act as spacing under the header.
                for (i = 0; i < 3; i++)
                {
                    hedCell = new PdfPCell(new Phrase("", ExtraBoldFont1));
                    hedCell.BorderWidth = 0; hedCell.Colspan = 5; hedCell.Rowspan = 2; hedCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                    headerTbl.AddCell(hedCell);
                }

                //---header end


                document.Add(headerTbl);
                // Close completes the PDF and releases the file. Opening it afterwards only works
                // once this has run.
                document.Close();

                System.Diagnostics.Process p1 = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo si1 = new System.Diagnostics.ProcessStartInfo(path + "Performance Evaluation.pdf");
                p1.StartInfo = si1;
                // Starts the PDF through the ProcessStartInfo path alone, so the system's default
                // handler for .pdf files opens it.
                p1.Start();
            }
            catch (Exception Ex)
            {
                // The error text is matched against fixed phrases. A file locked by another
                // program asks the user to close it, and access errors point the user to another
                // drive.
                if (Ex.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Ex.ToString().Contains("required privilege") || Ex.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else MessageBox.Show(Ex.Message.ToString());
            }
        }

        /// <summary>
        /// Builds three short numbered sections for department, doctor and service searches, and
        /// shows them together in one message box.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            string hs = "";

            hs += "I.   How to get  Performance Evaluation of a Department";
            hs += "\n\n(i)   Select Department, Select  From Date and To Date";
            hs += "\n(ii)   Select Scale in Currency";
            hs += "\n(iii)  Click Search";

            hs += "\n\nII.   How to get  Performance Evaluation of Doctor";
            hs += "\n\n(i)   Select Doctor, Select From Date and To Date";
            hs += "\n(ii)   Select Scale in Currency";
            hs += "\n(iii)  Click Search";

            hs += "\n\nIII.   How to get  Performance Evaluation of Service(ex:- Lab,Radiology etc)";
            hs += "\n\n(i)   Select Service, Select From Date and To Date";
            hs += "\n(ii)   Select Scale in Currency";
            hs += "\n(iii)  Click Search";

            MessageBox.Show(hs, "[Help?]");
        }
    }
}
