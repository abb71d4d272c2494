/*
 * Searches the inpatient admission register and shows the matches in the upper grid g1, the room
 * allotment rows of the selected admission in the lower grid g2, and exports g1 to an Excel sheet
 * or either grid to a PDF file that is then opened. The load handler points three SqlCommand
 * objects at the shared DbModule.con connection, fills the captions, the decimal setting and the
 * category and doctor lists, then sets the date and age defaults. The search handler builds a SQL
 * text on cmdT, binds the result to g1 and calls the g1 cell-click handler for the first row,
 * which runs a stored procedure on cmdR to fill g2. The exports read the grids by fixed column
 * positions, so they depend on the column order of the search query and of the accommodation
 * procedure. Because all the commands share one connection, each reader must be closed before the
 * next command runs.
 */
namespace Welsaren
{
    using ExcelLibrary;
    using iTextSharp.text;
    using iTextSharp.text.pdf;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// Designer-built Windows form whose Tag string steers loading and closing: exactly "External"
    /// sets a flag, a value containing "roomSearch" with a patient number after a semicolon starts
    /// a search, and the second semicolon-separated part is parsed as a slot number when the form
    /// closes.
    /// </summary>
    public class IpRegister : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs the stored procedures for captions, lists, the IP lookup and the accommodation
        /// rows; its parameters are cleared and rebuilt before each use because every handler
        /// reuses the same object.
        /// </summary>
        private System.Data.SqlClient.SqlCommand cmdR;
        private System.Data.SqlClient.SqlCommand cmdW;
        /// <summary>
        /// Runs the SQL text built by the search and by fillGrid, keeping the default Text command
        /// type; its parameters are cleared at the start of each build so values from an earlier
        /// search do not carry over.
        /// </summary>
        private System.Data.SqlClient.SqlCommand cmdT;
        private bool formLoaded;
        /// <summary>
        /// Set only when the form's Tag is exactly "External".
        /// </summary>
        private bool external;
        private int pn;
        /// <summary>
        /// Holds, as text, the ipId from hidden g1 column 11 of the admission last loaded into g2;
        /// it starts as "0" before any row is picked.
        /// </summary>
        private string clickedId = "0";
        /// <summary>
        /// Decimal format chosen at load: "{0:0.00}" when the registry entry paisaHas2DigitsOnly is
        /// "1", otherwise "{0:0.000}"; g1_CellClick turns it into 2 or 3 for the accommodation
        /// procedure.
        /// </summary>
        private string fmtStr = "{0:0.00}";
        private string whereString = string.Empty;
        /// <summary>
        /// IP number last looked up by txtIpNo_Leave, so leaving the box again with the same text
        /// does not query the database a second time.
        /// </summary>
        private string oldIpNo = "";
        /// <summary>
        /// Receives the drive hint shown when the Excel file cannot be written.
        /// </summary>
        private string temp = "";
        private int pt = 2;
        private int ip = 1;
        private int em = 3;
        private int db = 4;
        private int sx = 5;
        private int gd = 6;
        private int ar = 7;
        private int pl = 8;
        private int ph = 9;
        private int ct = 10;
        private int op = 11;
        private int cs = 12;
        private int rm = 13;
        private int rt = 14;
        private int ad = 15;
        private int dd = 16;
        private int us = 17;
        /// <summary>
        /// Lower grid bound to the accommodation rows of the admission picked in g1; it is rebound
        /// on every pick and read by the PDF [Sub] export.
        /// </summary>
        private System.Windows.Forms.DataGridView g2;
        /// <summary>
        /// The two birth-date pickers dtpAgeTo and dtpAgeFrom are set in code only by the age
        /// spinners' handlers; the search reads their dates for the age filter.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpAgeTo;
        private System.Windows.Forms.DateTimePicker dtpAgeFrom;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.DateTimePicker dtpAdmittedFrom;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton optPatientName;
        private System.Windows.Forms.RadioButton optPatientNo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.DateTimePicker dtpDischargedFrom;
        private System.Windows.Forms.DateTimePicker dtpDischargedTo;
        private System.Windows.Forms.DateTimePicker dtpAdmittedTo;
        private System.Windows.Forms.Button btnPdfMain;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtPatient;
        private System.Windows.Forms.Label lblPatient;
        private System.Windows.Forms.Button cmdSearch;
        /// <summary>
        /// Upper grid bound to the search result; its column indexes 0 to 11 follow the select list
        /// of the search query and are used by number in the handlers below.
        /// </summary>
        private System.Windows.Forms.DataGridView g1;
        /// <summary>
        /// Filled at load with the registry default patient number; any non-empty value makes the
        /// search ignore every filter and look up that patient number alone.
        /// </summary>
        private System.Windows.Forms.TextBox txtPatientNo;
        private System.Windows.Forms.Label lblPatientNo;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ComboBox cmbCategory;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox chkAge;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown nudAgeTo;
        private System.Windows.Forms.NumericUpDown nudAgeFrom;
        private System.Windows.Forms.Button btnExporttoExcel;
        private System.Windows.Forms.TextBox txtIpNo;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cmbDoctor;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnPdfSub;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Gender filter: only one of M or F ticked restricts the search; both or neither leave sex
        /// unfiltered.
        /// </summary>
        private System.Windows.Forms.CheckBox chkMale;
        private System.Windows.Forms.CheckBox chkFemale;
        /// <summary>
        /// chkAdmitted and chkDischarged each switch on the date range of their group; when
        /// unticked, the pickers beside them are ignored by the search.
        /// </summary>
        private System.Windows.Forms.CheckBox chkAdmitted;
        private System.Windows.Forms.CheckBox chkDischarged;
        private System.Windows.Forms.Label lblPrintHeading;
        /// <summary>
        /// Text printed as the heading of the PDF [Main] report.
        /// </summary>
        private System.Windows.Forms.TextBox txtPrintHeading;
        private System.Windows.Forms.Button button1;

        /// <summary>
        /// Double buffering paints the form through an off-screen buffer, so redraws of the grids
        /// over the background image show less flicker.
        /// </summary>
        public IpRegister()
        {
            this.InitializeComponent();
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Window creation parameters: the base set is taken and one extended-style bit is ORed in,
        /// so every style the base class already chose stays set.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get {
                System.Windows.Forms.CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 33554432;
                return createParams;
            }
        }

        /// <summary>
        /// Load handler, whose order matters: commands and lists come first, a "roomSearch" Tag may
        /// start a search inside the try, then the date pickers and age bounds get their defaults,
        /// and formLoaded is set last.
        /// </summary>
        private void PatientSearch_Load(object sender, System.EventArgs e)
        {
            System.Data.SqlClient.SqlDataReader sqlDataReader = null;
            // The three commands share DbModule.con, which must already be open because
            // ExecuteScalar and ExecuteReader below need an open connection; any failure lands in
            // the empty catch, so captions and lists keep their designer values.
            this.cmdR = new System.Data.SqlClient.SqlCommand();
            this.cmdR.Connection = Welsaren.DbModule.con;
            this.cmdW = new System.Data.SqlClient.SqlCommand();
            this.cmdW.Connection = Welsaren.DbModule.con;
            this.cmdT = new System.Data.SqlClient.SqlCommand();
            this.cmdT.Connection = Welsaren.DbModule.con;
            // Only cmdR runs stored procedures; cmdT keeps CommandType.Text for the SQL strings
            // built in cmdSearch_Click.
            this.cmdR.CommandType = System.Data.CommandType.StoredProcedure;
            // The caller must set Tag before the form loads: the value is read outside the try, so
            // a missing Tag stops the load with an exception.
            if (this.Tag.ToString() == "External")
            {
                this.external = true;
            }
            // Both grids get the same look: a form-coloured background, alternating row colours,
            // orange selection with yellow text and bold centred headers.
            this.g1.BackgroundColor = this.BackColor;
            this.g1.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
            this.g1.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            this.g1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
            this.g1.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
            this.g1.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
            this.g1.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.g2.BackgroundColor = this.BackColor;
            this.g2.RowsDefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
            this.g2.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            this.g2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
            this.g2.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
            this.g2.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Yellow;
            this.g2.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.g2.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            try
            {
                // select_entryValue returns one registry value for the key in @pFEntry; the same
                // command and parameter serve three keys by changing only the value.
                this.cmdR.CommandText = "select_entryValue";
                this.cmdR.Parameters.Clear();
                this.cmdR.Parameters.Add("@pFEntry", System.Data.SqlDbType.VarChar, 40);
                this.cmdR.Parameters[0].Value = "PatientNoCaption";
                // The captions from the registry replace the designer labels and later become g1's
                // column headers in the search.
                this.lblPatientNo.Text = this.cmdR.ExecuteScalar().ToString();
                this.cmdR.Parameters[0].Value = "PatientCaption";
                this.lblPatient.Text = this.cmdR.ExecuteScalar().ToString();
                this.cmdR.Parameters[0].Value = "paisaHas2DigitsOnly";
                // For example, a value of "1" gives "{0:0.00}" and two decimals; "0", or any other
                // text, gives "{0:0.000}".
                this.fmtStr = (this.cmdR.ExecuteScalar().ToString() == "1" ? "{0:0.00}" : "{0:0.000}");
                // A non-empty default here means a search run without clearing the box takes the
                // patient-number branch and ignores every other filter.
                this.txtPatientNo.Text = Welsaren.DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='defaultPatientNo'");
                this.cmdR.CommandText = "select_categories_all";
                this.cmdR.Parameters.Clear();
                // The reader is closed before the next ExecuteReader because both commands share
                // one connection, which by default serves one open reader at a time.
                sqlDataReader = this.cmdR.ExecuteReader();
                while (sqlDataReader.Read()) {
                    this.cmbCategory.Items.Add(sqlDataReader["category"].ToString());
                }
                sqlDataReader.Close();
                // "-Select One-" is added after the database entries and selected; the search
                // treats this exact text as "no category filter", so the two strings must stay the
                // same.
                this.cmbCategory.Items.Add("-Select One-");
                this.cmbCategory.Text = "-Select One-";
                this.cmdR.CommandText = "select_employees_on_designation";
                this.cmdR.Parameters.Clear();
                // Only employees with the designation DOCTOR fill the doctor list; the same
                // "-Select One-" sentinel stands for no doctor filter.
                this.cmdR.Parameters.Add("@pDesignation", System.Data.SqlDbType.VarChar).Value = "DOCTOR";
                sqlDataReader = this.cmdR.ExecuteReader();
                while (sqlDataReader.Read()) {
                    this.cmbDoctor.Items.Add(sqlDataReader["employee"].ToString());
                }
                sqlDataReader.Close();
                this.cmbDoctor.Items.Add("-Select One-");
                this.cmbDoctor.Text = "-Select One-";
                // A Tag such as "roomSearch;P100" puts "P100" in the patient number box and
                // searches at once. This runs before the date pickers get their defaults below,
                // which does not matter because a filled patient number skips the date filters. A
                // Tag without a semicolon makes tstr[1] throw, the empty catch absorbs it, and no
                // search runs.
                if (this.Tag.ToString().Contains("roomSearch")) {
                    string[] tstr = this.Tag.ToString().Split(';');
                    this.txtPatientNo.Text = tstr[1];
                    this.cmdSearch_Click(sender, e);
                }
            } catch (System.Exception) {
            }
            // Upper casing is set here, so the LIKE prefix and the exact number matches in the
            // search receive upper-case text.
            this.txtPatient.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPatientNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIpNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // Cells can be changed only by code, which still lets the search and g1_CellClick
            // write the S# numbers.
            this.g1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            // This loop reaches only the columns g1 has at this moment, which exist only if the
            // roomSearch search above has already bound data.
            foreach (System.Windows.Forms.DataGridViewColumn column in this.g1.Columns) {
                column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            }
            // The admitted and discharged ranges default to the last three months ending on
            // CModule.systemDate, shown as day-month-year; a system date of 15-06-2024 gives
            // 15-03-2024 to 15-06-2024.
            this.dtpAdmittedFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAdmittedFrom.CustomFormat = "dd-MM-yyyy";
            this.dtpAdmittedFrom.Text = Welsaren.CModule.systemDate.AddMonths(-3).ToLongDateString();
            this.dtpAdmittedTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAdmittedTo.CustomFormat = "dd-MM-yyyy";
            this.dtpAdmittedTo.Text = Welsaren.CModule.systemDate.ToLongDateString();
            this.dtpDischargedFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDischargedFrom.CustomFormat = "dd-MM-yyyy";
            this.dtpDischargedFrom.Text = Welsaren.CModule.systemDate.AddMonths(-3).ToLongDateString();
            this.dtpDischargedTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDischargedTo.CustomFormat = "dd-MM-yyyy";
            this.dtpDischargedTo.Text = Welsaren.CModule.systemDate.ToLongDateString();
            // The designer sets the spinner values before attaching their ValueChanged handlers,
            // so the handlers are called here to fill the birth-date bounds; with the designer
            // values 1 and 20, the age filter starts as ages 1 to 20.
            this.nudAgeFrom_ValueChanged(sender, e);
            this.nudAgeTo_ValueChanged(sender, e);
            try {
                // The logo file depends on DbModule.rensalin. If the file is missing, the form has
                // no background image.
                this.BackgroundImage = System.Drawing.Image.FromFile(System.Windows.Forms.Application.StartupPath + @"\Images\" + (Welsaren.DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg"));
            } catch (System.Exception) {
            }
            this.formLoaded = true;
        }

        /// <summary>
        /// Search handler: chooses between an exact lookup by patient or IP number and a filtered
        /// list, runs the query on cmdT, formats g1 and loads g2 for the first row. Any exception
        /// is swallowed and g1 keeps what it showed before.
        /// </summary>
        private void cmdSearch_Click(object sender, System.EventArgs e)
        {
            string selectSql = "";
            string conditions = "";
            System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
            System.Data.DataSet dataSet = new System.Data.DataSet();
            // Each date is written as year-month-day without zero padding, so 5 June 2024 becomes
            // "2024-6-5"; these strings go inside quotes in the SQL text rather than as
            // parameters.
            string admittedFrom = string.Concat(new object[] {
                dtpAdmittedFrom.Value.Year,
                "-",
                dtpAdmittedFrom.Value.Month,
                "-",
                dtpAdmittedFrom.Value.Day
            });
            string admittedTo = string.Concat(new object[] {
                dtpAdmittedTo.Value.Year,
                "-",
                dtpAdmittedTo.Value.Month,
                "-",
                dtpAdmittedTo.Value.Day
            });
            string dischargedFrom = string.Concat(new object[] {
                dtpDischargedFrom.Value.Year,
                "-",
                dtpDischargedFrom.Value.Month,
                "-",
                dtpDischargedFrom.Value.Day
            });
            string dischargedTo = string.Concat(new object[] {
                dtpDischargedTo.Value.Year,
                "-",
                dtpDischargedTo.Value.Month,
                "-",
                dtpDischargedTo.Value.Day
            });
            // dobFrom and dobTo come from the birth-date pickers that the age spinners set, not
            // from the spinner values themselves.
            string dobFrom = string.Concat(new object[] {
                dtpAgeFrom.Value.Year,
                "-",
                dtpAgeFrom.Value.Month,
                "-",
                dtpAgeFrom.Value.Day
            });
            string dobTo = string.Concat(new object[] {
                dtpAgeTo.Value.Year,
                "-",
                dtpAgeTo.Value.Month,
                "-",
                dtpAgeTo.Value.Day
            });
            try {
                // The code below relies on these select-list positions: 0 S#, 1 patient number, 2
                // IP number, 3 patient, 4 doctor, 5 age, 6 sex, 7 category, 8 remarks, 9 admitted,
                // 10 discharged, 11 ipId. Age is text: 10 or more year boundaries give, for
                // example, "12 Ys"; 1 to 9 give whole years from months, so 40 months reads "3 Ys
                // 4 Ms"; under a year gives "5 Ms"; under a month gives days, such as "12 Ds".
                // WHERE ir.ipId>0 lets every added condition begin with AND.
                selectSql = "SELECT 0 'S#',patientNo 'Patient#',ir.ipNo 'IP#', patient 'Patient',employee 'Doctor',case when datediff(year,p.dob,current_timestamp)>=10 then convert(varchar,datediff(year,p.dob,current_timestamp)) + ' Ys'  when datediff(year,p.dob,current_timestamp)>=1  then convert(varchar,datediff(month,p.dob,current_timestamp)/12) + ' Ys ' +  convert(varchar,datediff(month,p.dob,current_timestamp) - ((datediff(month,p.dob,current_timestamp)/12)*12)) + ' Ms'  when datediff(month,p.dob,current_timestamp)>=1 then convert(varchar,datediff(month,p.dob,current_timestamp)) + ' Ms'  else convert(varchar,datediff(day,p.dob,current_timestamp)) + ' Ds' end as 'Age',sex 'Sex',Category,ir.Remarks,CONVERT(varchar,admittedDate,3) + ';' +  CONVERT(varchar,admittedtime,103) 'Admitted Date:Time',CONVERT(varchar,dischargeDate,3) + ';' +  CONVERT(varchar,dischargeTime,103) 'Discharged Date:Time',ir.ipId FROM ipRegister ir LEFT JOIN patients p ON ir.patientId=p.patientId LEFT JOIN categories cT ON ir.categoryId= cT.categoryId LEFT JOIN doctors d ON ir.inDoctorId=d.doctorId LEFT JOIN employees em ON ir.inDoctorId=em.employeeId LEFT JOIN users u ON p.lmyUserId=u.userId WHERE ir.ipId>0";
                // Parameters from the previous search are dropped here; each branch below adds
                // only the ones its conditions name.
                this.cmdT.Parameters.Clear();
                // Either number box switches to an exact lookup that ignores dates, doctor,
                // category, gender, age and name; only when both boxes are empty are the filters
                // combined with AND.
                if (this.txtPatientNo.Text.Equals("") && this.txtIpNo.Text.Equals("")) {
                    if (this.chkAdmitted.Checked) {
                        // BETWEEN includes both ends, so admissions on the From and To days
                        // themselves match.
                        conditions = conditions + " AND admittedDate BETWEEN '" + admittedFrom + "' AND '" + admittedTo + "'";
                    }
                    if (this.chkDischarged.Checked) {
                        conditions = conditions + " AND dischargeDate BETWEEN '" + dischargedFrom + "' AND '" + dischargedTo + "'";
                    }
                    // Doctor and category are compared by display name through parameters, so the
                    // list text must match the employee and category values exactly.
                    if (this.cmbDoctor.Text != "-Select One-") {
                        conditions = conditions + " AND employee=@pDoctor";
                        this.cmdT.Parameters.AddWithValue("@pDoctor", this.cmbDoctor.Text);
                    }
                    if (this.cmbCategory.Text != "-Select One-") {
                        conditions = conditions + " AND category=@pCategory";
                        this.cmdT.Parameters.AddWithValue("@pCategory", this.cmbCategory.Text);
                    }
                    // Ticking both boxes or neither adds no sex condition; M alone adds sex='M'.
                    if (this.chkMale.Checked && !this.chkFemale.Checked) {
                        conditions = conditions + " AND sex='M'";
                    }
                    if (!this.chkMale.Checked && this.chkFemale.Checked) {
                        conditions = conditions + " AND sex='F'";
                    }
                    // If nudAgeFrom is set above nudAgeTo, the lower birth-date bound lands after
                    // the upper one, and BETWEEN with reversed bounds matches no rows.
                    if (this.chkAge.Checked) {
                        conditions = conditions + " AND p.dob BETWEEN '" + dobFrom + "' AND '" + dobTo + "'";
                    }
                    // The name is a prefix match, so "RA" finds every name starting with RA; the
                    // KeyPress filter keeps spaces and punctuation out of this box, so the prefix
                    // can only be letters and digits.
                    if (this.txtPatient.Text != "") {
                        conditions = conditions + " AND p.patient LIKE @pPatient + '%'";
                        this.cmdT.Parameters.AddWithValue("@pPatient", this.txtPatient.Text);
                    }
                    // ORDER BY is appended last so that it follows every AND condition; any new
                    // filter must be added above this point.
                    if (this.optPatientNo.Checked) {
                        conditions = conditions + " ORDER BY p.patientNo,ir.admittedDate desc";
                    } else {
                        conditions = conditions + " ORDER BY p.patient,ir.admittedDate desc";
                    }
                } else {
                    // Each assignment here replaces conditions instead of appending, so with both
                    // boxes filled the IP number condition is the one that reaches the query, and
                    // @pPatientNo stays in the parameter list without being named in the text.
                    // This branch adds no ORDER BY.
                    if (!this.txtPatientNo.Text.Equals("")) {
                        conditions = " AND p.patientNo=@pPatientNo";
                        this.cmdT.Parameters.AddWithValue("@pPatientNo", this.txtPatientNo.Text.Trim());
                    }
                    if (!this.txtIpNo.Text.Equals("")) {
                        conditions = " AND ir.ipNo=@pIpNo";
                        this.cmdT.Parameters.AddWithValue("@pIpNo", this.txtIpNo.Text.Trim());
                    }
                }
                // The adapter fills a fresh DataSet each time, and g1 binds to its first table, so
                // the grid shows exactly the columns of the new select list.
                this.cmdT.CommandText = selectSql + conditions;
                sqlDataAdapter.SelectCommand = this.cmdT;
                sqlDataAdapter.Fill(dataSet);
                this.g1.DataSource = dataSet.Tables[0];
                // Widths and alignment go by position, so they assume the select-list order above;
                // columns 7, 9 and 10 keep their default width.
                this.g1.Columns[0].Width = 30;
                this.g1.Columns[1].Width = 100;
                this.g1.Columns[2].Width = 100;
                this.g1.Columns[3].Width = 200;
                this.g1.Columns[4].Width = 180;
                this.g1.Columns[5].Width = 60;
                this.g1.Columns[6].Width = 60;
                this.g1.Columns[8].Width = 120;
                // The ipId column is hidden but stays bound, and g1_CellClick reads it from there.
                this.g1.Columns[11].Visible = false;
                this.g1.Columns[2].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                // The patient number and name headers take the registry captions loaded into the
                // labels.
                this.g1.Columns[1].HeaderText = this.lblPatientNo.Text;
                this.g1.Columns[3].HeaderText = this.lblPatient.Text;
                this.g1.Columns[0].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                this.g1.Columns[1].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                this.g1.Columns[5].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                // RowCount includes the new-row line at the end, so subtracting one covers only
                // data rows: three results give a RowCount of 4 and S# values 1, 2 and 3,
                // replacing the 0 from the query.
                for (int i = 0; i < (this.g1.RowCount - 1); i++) {
                    this.g1.Rows[i].Cells[0].Value = (i + 1).ToString();
                }
                // The room stays for the first row load at once. g1_CellClick ignores row indexes
                // outside the data rows, so an empty result leaves g2 as it was. Nor is its new-row
                // line made current: Mono would add it to the table, a row lost at later searches.
                this.g1_CellClick(sender, new System.Windows.Forms.DataGridViewCellEventArgs(0, 0));
                if (this.g1.RowCount > 1) this.g1.CurrentCell = this.g1.Rows[0].Cells[0];
            } catch (System.Exception) {
            }
        }

        /// <summary>
        /// Binds g1 to patient registration details joined to their admissions. The caller's
        /// whereString is placed right after WHERE, so it must supply the whole condition text;
        /// rows come ordered by registration date and then patient number, and errors are
        /// swallowed.
        /// </summary>
        private void fillGrid(string whereString)
        {
            string selectSql = "";
            System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
            System.Data.DataSet dataSet = new System.Data.DataSet();
            try {
                selectSql = "SELECT patientNo 'Patient#',ir.ipNo 'Ip#',patient 'Patient',employee 'Doctor',p.dob 'DOB',sex 'Sex',p.guardian + ' [' + co + ']'  AS guardian,p.adress + ',' + city + ',' + fstate + ','+  country 'Address',place + ',' + pin 'Place',PhoneNo,Category,CASE WHEN p.patientType='O' THEN 'Y' ELSE 'N' END AS 'OP',casee 'Case',p.Remarks,CONVERT(varchar,regDate,103) + ';' + CONVERT(varchar,regTime,103) 'Regn Date:Time' FROM patients p LEFT JOIN relations r ON  p.relationId=r.relationId LEFT JOIN cities c ON p.cityId=c.cityId LEFT JOIN countries cN ON p.countryId=cN.countryId LEFT JOIN categories cT ON p.categoryId= cT.categoryId LEFT JOIN states st ON p.stateId=st.stateId LEFT JOIN places pl ON p.placeId=pl.placeId LEFT JOIN doctors d ON p.doctorId=d.doctorId LEFT JOIN employees em ON p.doctorId=em.employeeId LEFT JOIN users u ON p.lmyUserId=u.userId LEFT JOIN cases cA ON p.caseId=cA.caseId LEFT JOIN ipRegister ir ON p.patientId=ir.patientId WHERE";
                // cmdT is shared with the search, so its parameters are cleared before this query
                // adds its own.
                this.cmdT.Parameters.Clear();
                if (!this.txtPatientNo.Text.Equals("") || !this.txtIpNo.Text.Equals("")) {
                    if (!this.txtPatientNo.Text.Equals("")) {
                        whereString = whereString + " p.patientNo=@pPatientNo";
                        this.cmdT.Parameters.AddWithValue("@pPatientNo", this.txtPatientNo.Text.Trim());
                    }
                    whereString += " ir.ipNo=@pIpNo";
                    this.cmdT.Parameters.AddWithValue("@pIpNo", this.txtIpNo.Text);
                }
                this.cmdT.CommandText = selectSql + whereString + " ORDER BY regDate,patientNo";
                sqlDataAdapter.SelectCommand = this.cmdT;
                sqlDataAdapter.Fill(dataSet);
                this.g1.DataSource = dataSet.Tables[0];
            } catch (System.Exception) {
            }
        }

        /// <summary>
        /// Close handler: if the Tag has a second semicolon-separated part, that part is parsed as
        /// an integer, and the first slot in CModule.displayorder holding that number is set to 0
        /// before the form closes.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            try {
                string[] tstr = this.Tag.ToString().Split(';');
                // For example, Tag "IpRegister;3" with displayorder {5, 3, 3} becomes {5, 0, 3},
                // since the break stops after the first match. A Tag without a semicolon yields
                // one part and skips the loop, and a non-numeric part throws in int.Parse, which
                // the catch absorbs.
                for (int i = 0; i < Welsaren.CModule.displayorder.Length && tstr.Length > 1; i++) {
                    if (Welsaren.CModule.displayorder[i] == int.Parse(tstr[1])) {
                        Welsaren.CModule.displayorder[i] = 0;
                        break;
                    }
                }
            } catch (System.Exception) {
            }
            // Close is reached whether or not a slot was cleared, since every exception above is
            // caught.
            this.Close();
        }

        /// <summary>
        /// Leave handler: when the IP number box holds new text, it looks up the admission's
        /// patient number through select_patientDetails_on_ipNo and copies it into the patient
        /// number box; an unknown IP number or a DBNull patient number leaves that box unchanged.
        /// </summary>
        private void txtIpNo_Leave(object sender, System.EventArgs e)
        {
            System.Data.SqlClient.SqlDataReader sqlDataReader = null;
            if ((this.txtIpNo.Text != "") && (this.oldIpNo != this.txtIpNo.Text)) {
                try {
                    try {
                        this.cmdR.CommandText = "select_patientDetails_on_ipNo";
                        this.cmdR.Parameters.Clear();
                        this.cmdR.Parameters.Add("@pIpNo", System.Data.SqlDbType.VarChar, 20).Value = this.txtIpNo.Text;
                        sqlDataReader = this.cmdR.ExecuteReader();
                        if (sqlDataReader.Read() && (sqlDataReader["patientNo"] != System.DBNull.Value)) {
                            this.txtPatientNo.Text = sqlDataReader["patientNo"].ToString();
                        }
                    } catch (System.Exception) {
                    }
                } finally {
                    // The finally closes the reader even when the lookup throws, because cmdR
                    // shares its connection with the other commands and an open reader would block
                    // their next query.
                    if (sqlDataReader != null) {
                        sqlDataReader.Close();
                    }
                    // oldIpNo is updated even after a failed lookup, so the same text is not
                    // retried until the user changes it.
                    this.oldIpNo = this.txtIpNo.Text;
                }
            }
        }

        /// <summary>
        /// Excel export: writes a title block and every data row of g1, leaving out its first (S#)
        /// and last (ipId) columns, to Patients_List.xls in the printingMedia folder, then opens
        /// the file.
        /// </summary>
        private void btnExporttoExcel_Click(object sender, System.EventArgs e)
        {
            int num = 0;
            int num2 = 0;
            int num3 = 0;
            int rowCount = 0;
            int columnCount = 0;
            string s = "";
            string companyName = "";
            string secondLine = "";
            ExcelLibrary.ExcelDocument excelDocument = new ExcelLibrary.ExcelDocument();
            System.Windows.Forms.DataGridViewRow row;
            System.Drawing.Font font = new System.Drawing.Font("Verdana", 14f, System.Drawing.FontStyle.Bold);
            System.Drawing.Font font2 = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold);
            System.Drawing.Font font3 = new System.Drawing.Font("Arial", 10f, System.Drawing.FontStyle.Bold);
            try {
                companyName = Welsaren.DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                secondLine = Welsaren.DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                string thirdLine = Welsaren.DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='thirdLine'");
                s = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                // Data rows only: the new-row line at the end of g1 is left out.
                rowCount = this.g1.RowCount - 1;
                columnCount = this.g1.ColumnCount;
                // The form must be hosted in Welsaren.MainForm. Otherwise the cast fails and the
                // outer catch shows the error before any file is written.
                excelDocument.UserName = ((Welsaren.MainForm)this.ParentForm).statusStrip.Items[0].Text;
                excelDocument.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;
                // Fourteen sheet columns get fixed widths; the grid data lands in column 0 onward.
                excelDocument.ColumnWidth(0, 120);
                excelDocument.ColumnWidth(1, 150);
                excelDocument.ColumnWidth(2, 150);
                excelDocument.ColumnWidth(3, 120);
                excelDocument.ColumnWidth(4, 150);
                excelDocument.ColumnWidth(5, 180);
                excelDocument.ColumnWidth(6, 180);
                excelDocument.ColumnWidth(7, 180);
                excelDocument.ColumnWidth(8, 80);
                excelDocument.ColumnWidth(9, 80);
                excelDocument.ColumnWidth(10, 80);
                excelDocument.ColumnWidth(11, 80);
                excelDocument.ColumnWidth(12, 80);
                excelDocument.ColumnWidth(13, 60);
                // Rows 1 to 5 get dark red, centred text in every used column: 14-point Verdana on
                // rows 1 and 5, 12-point Arial on rows 2 to 4.
                for (num = 1; num <= 5; num++) {
                    for (num2 = 0; num2 < columnCount; num2++) {
                        if ((num == 1) || (num == 5)) {
                            excelDocument[num, num2].Font = font;
                        } else {
                            excelDocument[num, num2].Font = font2;
                        }
                        excelDocument[num, num2].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                        excelDocument[num, num2].Alignment = ExcelLibrary.Alignment.Center;
                    }
                }
                // The company lines go in sheet column 2 on rows 1 to 3, and row 4 is left blank.
                excelDocument[1, 2].Value = companyName;
                excelDocument[2, 2].Value = secondLine;
                excelDocument[3, 2].Value = thirdLine;
                excelDocument.WriteCell(4, 2, "");
                // The title cell on row 5 takes the 12-point font, replacing the 14-point style
                // the loop gave it.
                excelDocument[5, 2].Font = font2;
                excelDocument.WriteCell(5, 2, "List of Patients");
                // Headers go on row 7, shifted left by one: g1 column 1 goes to sheet column 0, so
                // with the twelve search columns, g1 columns 1 to 10 fill sheet columns 0 to 9.
                for (num2 = 1; num2 < (columnCount - 1); num2++) {
                    excelDocument[7, num2 - 1].Font = font3;
                    excelDocument[7, num2 - 1].Value = this.g1.Columns[num2].HeaderText;
                }
                num = 0;
                // Data starts on row 8 and advances one sheet row per grid row, so g1 row 0 goes
                // to row 8 and row 1 to row 9. A null cell becomes an empty string, and database
                // nulls arrive as DBNull, which prints as empty text.
                for (num3 = 8; num < rowCount; num3++) {
                    row = this.g1.Rows[num];
                    for (num2 = 1; num2 < (columnCount - 1); num2++) {
                        excelDocument[num3, num2 - 1].Value = row.Cells[num2].Value != null ? row.Cells[num2].Value.ToString() : "";
                    }
                    num++;
                }
                // File failures are handled by this inner catch, so the outer handler only reports
                // errors from building the sheet.
                try {
                    // printingMedia is joined to the file name with no separator added, so the
                    // setting must end with one: "D:\Reports\" gives
                    // "D:\Reports\Patients_List.xls". FileMode.Create replaces an earlier file of
                    // the same name.
                    System.IO.FileStream stream = new System.IO.FileStream(s + "Patients_List.xls", System.IO.FileMode.Create);
                    excelDocument.Save(stream);
                    stream.Close();
                    // Starting a process on the file path opens the file with the program the
                    // shell associates with .xls files.
                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(s + "Patients_List.xls");
                    process.StartInfo = startInfo;
                    process.Start();
                } catch (System.Exception exception) {
                    this.temp = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // An exception text containing "privilege" gets the drive hint, and any other
                    // failure shows its message together with the path.
                    System.Windows.Forms.MessageBox.Show(exception.ToString().Contains("privilege") ? this.temp : (exception.Message.ToString() + " " + s + " [To Change this, See Printer Settings->Printing Media]"), "Drive Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
            } catch (System.Exception exception2) {
                // The exception's Source, the name of the application or object that raised it, is
                // shown after the "Line:" label.
                string text = "Error: ";
                text += exception2.Message;
                text += " Line: ";
                text += exception2.Source;
                System.Windows.Forms.MessageBox.Show(text, "Error");
            }
        }

        private void nudAgeFrom_ValueChanged(object sender, System.EventArgs e)
        {
            // A higher age means an earlier birth date, so the lower age bound sets the latest
            // birth date. With a system date of 15-06-2024 and ages 1 to 20, this handler sets
            // dtpAgeTo to 15-06-2023 and the other sets dtpAgeFrom to 15-06-2004. The search then
            // sends p.dob BETWEEN '2004-6-15' AND '2023-6-15'. Taking the Date part drops the
            // time of day.
            this.dtpAgeTo.Value = Welsaren.CModule.systemDate.AddYears(-1 * ((int)this.nudAgeFrom.Value)).Date;
        }

        /// <summary>
        /// Counterpart of nudAgeFrom_ValueChanged: the upper age bound sets the earliest allowed
        /// birth date in dtpAgeFrom.
        /// </summary>
        private void nudAgeTo_ValueChanged(object sender, System.EventArgs e)
        {
            this.dtpAgeFrom.Value = Welsaren.CModule.systemDate.AddYears(-1 * ((int)this.nudAgeTo.Value)).Date;
        }

        /// <summary>
        /// Key filter for the patient number: letters, digits, backspace (code 8) and slash (code
        /// 47) pass, and any other key, including space, is swallowed by setting Handled.
        /// Char.IsLetter also accepts letters outside ASCII.
        /// </summary>
        private void txtPatientNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!(((Char.IsDigit(e.KeyChar) || Char.IsLetter(e.KeyChar)) || ((uint)e.KeyChar == 8)) || ((uint)e.KeyChar == 47))) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The same filter as the patient number box but without the slash, so a name prefix can
        /// hold only letters and digits.
        /// </summary>
        private void txtPatient_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!(((Char.IsDigit(e.KeyChar) || Char.IsLetter(e.KeyChar)) || ((uint)e.KeyChar == 8)))) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The same rule as txtPatientNo_KeyPress: letters, digits, backspace and slash.
        /// </summary>
        private void txtIpNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!(((Char.IsDigit(e.KeyChar) || Char.IsLetter(e.KeyChar)) || ((uint)e.KeyChar == 8)) || ((uint)e.KeyChar == 47))) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shows fixed help text in a message box; the text is not built from the controls, so it
        /// changes only when edited here.
        /// </summary>
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            string s = "";
            s = s + "I. How to get Patient Details based on Patient No:\n\n"
                + "1. Type Patient No\n"
                + "2. Then Click Search\n\n"
                + "II. How to get Patient Details based on Patient Name:\n\n"
                + "1. Type Patient Name\n"
                + "2. Then Click Search\n\n"
                + "III.  How to get Patient Details based on Department:\n\n"
                + "1. Select Department\n"
                + "2. Then Click Search\n\n"
                + "IV. How to get Patient Details based on Doctor:\n\n"
                + "1. Select Doctor\n"
                + "2. Then Click Search\n\n"
                + "V. How to get Patient Details based on Case:\n\n"
                + "1. Select Case\n"
                + "2. Then Click Search\n\n"
                + "VI. How to get Patient Details based on Phone No:\n\n"
                + "1. Type Phone No\n"
                + "2. Then Click Search\n\n"
                + "VII. How to get Patient Details based on IP No:\n\n"
                + "1.  Type IP No\n"
                + "2. Then Click Search\n\n"
                + "VIII. How to get Patient Details based on Heading Report:\n\n"
                + "1. Type Heading Report\n"
                + "2. Then Click Search\n\n"
                + "IX. How to get Patient Details based on City:\n\n"
                + "1. Select City\n"
                + "2. Then Click Search\n\n"
                + "X. How to get Patient Details based on Place:\n\n"
                + "1. Select Place\n"
                + "2. Then Click Search\n\n"
                + "XI. How to get Patient Details based on State:\n\n"
                + "1. Select State\n"
                + "2. Then Click Search\n\n"
                + "XII. How to get Patient Details based on Nationality:\n\n"
                + "1. Select Nationality\n"
                + "2. Then Click Search\n\n"
                + "XIII. How to get Patient Details based on Age:\n\n"
                + "1. Select Age\n"
                + "2. Then Click Search\n\n"
                + "XIV. How to get Patient Details based on Gender:\n\n"
                + "1. Tick  gender\n"
                + "2. Then Click Search\n\n"
                + "XV.  How to get Patient Details based on OP or IP:\n\n"
                + "1. Tick  OP or Ip\n"
                + "2. Then Click Search\n\n"
                + "XV.How to get Patient Details based on Date:\n\n"
                + "1. S elect Date\n"
                + "2. Then Click Search\n\n";
            System.Windows.Forms.MessageBox.Show(s, "[Help?]");
        }

        /// <summary>
        /// Cell-click handler, also called by the search for row 0: for a data row, it runs
        /// select_accomadation_detail_on_ipId with the current row's ipId and binds the result to
        /// g2. Header clicks give row index -1 and the new-row line has index RowCount - 1, so both
        /// are ignored and g2 keeps its rows.
        /// </summary>
        private void g1_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try {
                System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
                System.Data.DataSet dataSet = new System.Data.DataSet();
                if ((e.RowIndex >= 0) && (e.RowIndex < (this.g1.RowCount - 1))) {
                    // The ipId is read from g1.CurrentRow, column 11, not from the row index
                    // passed in e.
                    this.clickedId = this.g1.CurrentRow.Cells[11].Value.ToString();
                    this.cmdR.CommandText = "select_accomadation_detail_on_ipId";
                    this.cmdR.Parameters.Clear();
                    this.cmdR.Parameters.Add("@pIpId", System.Data.SqlDbType.VarChar).Value = this.g1.CurrentRow.Cells[11].Value.ToString();
                    // @pDc carries the decimal count matching fmtStr: 2 for "{0:0.00}", 3
                    // otherwise.
                    this.cmdR.Parameters.Add("@pDc", System.Data.SqlDbType.TinyInt).Value = this.fmtStr == "{0:0.00}" ? 2 : 3;
                    sqlDataAdapter.SelectCommand = this.cmdR;
                    sqlDataAdapter.Fill(dataSet);
                    this.g2.DataSource = dataSet.Tables[0];
                    sqlDataAdapter.Dispose();
                    // S# numbering in g2 column 0 works as in g1, skipping the new-row line.
                    for (int i = 0; i < (this.g2.RowCount - 1); i++) {
                        this.g2.Rows[i].Cells[0].Value = (i + 1).ToString();
                    }
                    // Columns 1, 3 and 5 and every column past 13 are hidden but stay bound, so
                    // btnPdfSub_Click can still read column 1. A result with fewer than 14 columns
                    // throws on the width lines below, and the empty catch ends the formatting
                    // there.
                    for (int j = 0; j < this.g2.ColumnCount; j++) {
                        if (j == 1 || j == 3 || j == 5 || j > 13) {
                            this.g2.Columns[j].Visible = false;
                        }
                    }
                    this.g2.Columns[0].Width = 30;
                    this.g2.Columns[2].Width = 100;
                    this.g2.Columns[4].Width = 100;
                    this.g2.Columns[5].Width = 40;
                    this.g2.Columns[6].Width = 60;
                    this.g2.Columns[7].Width = 70;
                    this.g2.Columns[8].Width = 70;
                    this.g2.Columns[9].Width = 100;
                    this.g2.Columns[10].Width = 80;
                    this.g2.Columns[11].Width = 60;
                    this.g2.Columns[12].Width = 60;
                    this.g2.Columns[13].Width = 60;
                    this.g2.Columns[10].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                    this.g2.Columns[6].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                    this.g2.Columns[7].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                    this.g2.Columns[8].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                    this.g2.Columns[11].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                    this.g2.Columns[12].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                    this.g2.Columns[13].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                }
            } catch (System.Exception) {
            }
        }

        /// <summary>
        /// PDF [Main] export: writes IpRegisterMain.pdf in the printingMedia folder with a header
        /// table (an optional logo, the company lines and the typed heading), followed by one row
        /// per g1 admission, then opens the file.
        /// </summary>
        private void btnPdfMain_Click(object sender, System.EventArgs e)
        {
            int num = 0;
            int num2 = 0;
            int num3 = 0;
            string s = "";
            string companyName = "";
            string secondLine = "";
            string privilegeHint = "";
            int columnCount = 8;
            System.Data.DataSet dataSet = new System.Data.DataSet();
            System.Windows.Forms.DataGridViewRow row;
            System.Globalization.TextInfo textInfo = new System.Globalization.CultureInfo("en-us", false).TextInfo;
            string contentBold = "0";
            int contentSize = 0;
            // A4 pages with margins, in points, of 50 on the left, right and top and 35 at the
            // bottom.
            iTextSharp.text.Document document = new iTextSharp.text.Document(PageSize.A4, 50f, 50f, 50f, 35f);
            // In iTextSharp, style 1 is bold and 0 is normal: font holds 20-point bold for the
            // company name, font3 15-point bold for the heading and font5 10-point bold for the
            // second line.
            iTextSharp.text.Font font = FontFactory.GetFont(Welsaren.DbModule.pdfFontName, 20f, 1);
            iTextSharp.text.Font font2 = FontFactory.GetFont(Welsaren.DbModule.pdfFontName, 0f);
            iTextSharp.text.Font font3 = FontFactory.GetFont(Welsaren.DbModule.pdfFontName, 15f, 1);
            iTextSharp.text.Font font4 = FontFactory.GetFont(Welsaren.DbModule.pdfFontName, 10f, 0);
            iTextSharp.text.Font font5 = FontFactory.GetFont(Welsaren.DbModule.pdfFontName, 10f, 1);
            iTextSharp.text.Font font6 = FontFactory.GetFont(Welsaren.DbModule.pdfFontName, 12f, 1);
            iTextSharp.text.Font font7 = FontFactory.GetFont(Welsaren.DbModule.pdfFontName, 9f, 0);
            try {
                companyName = Welsaren.DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                secondLine = Welsaren.DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                s = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                contentBold = Welsaren.DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                // int.Parse throws on an empty or non-numeric reportContentSize, and the outer
                // catch reports it before any file is opened.
                contentSize = int.Parse(Welsaren.DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));
                string showBorderInLogo = Welsaren.DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showBorderInLogoPdf'");
                // font8, used for every data cell, takes its size and boldness from the registry;
                // reportContentBold "1" makes it bold.
                iTextSharp.text.Font font8 = FontFactory.GetFont(Welsaren.DbModule.pdfFontName, (float)contentSize, contentBold.Equals("1") ? 1 : 0);
                try {
                    // The writer is bound to the document before Open, and TwoColumnHeaderFooter
                    // is attached as the page event handler, so its callbacks run as pages are
                    // laid out. A file that cannot be created is reported here, and the method
                    // returns with nothing written.
                    iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(document, new System.IO.FileStream(s + "IpRegisterMain.pdf", System.IO.FileMode.Create));
                    TwoColumnHeaderFooter pageEvent = new TwoColumnHeaderFooter();
                    writer.PageEvent = pageEvent;
                    document.Open();
                } catch (System.Exception exception) {
                    privilegeHint = @"Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    System.Windows.Forms.MessageBox.Show(exception.ToString().Contains("privilege") ? privilegeHint : (exception.Message.ToString() + " " + s + " [To Change this, See Printer Settings->Printing Media]"), "Drive Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
                // The header table has five columns; its text cells span all five and centre their
                // text (alignment 1).
                iTextSharp.text.pdf.PdfPTable pdfPTable = new iTextSharp.text.pdf.PdfPTable(5);
                pdfPTable.WidthPercentage = 100f;
                iTextSharp.text.pdf.PdfPCell cell = new iTextSharp.text.pdf.PdfPCell();
                // When showCustomerLogo is "1", Images\LOGO100x60.jpg from the program folder is
                // scaled to 100 by 61 points and placed in a cell spanning five rows, and a
                // missing file throws to the outer catch. Border 15 covers all four sides, but the
                // line has width only when showBorderInLogoPdf is "1".
                if (Welsaren.DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showCustomerLogo'").Equals("1")) {
                    string s10 = System.Windows.Forms.Application.StartupPath + @"\Images\LOGO100x60.jpg";
                    System.Drawing.Image original = System.Drawing.Image.FromFile(s10);
                    iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(original, System.Drawing.Imaging.ImageFormat.Jpeg);
                    image.ScaleAbsolute(100f, 61f);
                    image.Border = 15;
                    image.BorderColor = iTextSharp.text.BaseColor.BLACK;
                    image.BorderWidth = showBorderInLogo.Equals("1") ? 1f : 0f;
                    cell = new iTextSharp.text.pdf.PdfPCell(image);
                    cell.Rowspan = 5;
                    pdfPTable.AddCell(cell);
                }
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(companyName, font));
                cell.BorderWidth = 0f;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1;
                pdfPTable.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(secondLine, font5));
                cell.BorderWidth = 0f;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1;
                pdfPTable.AddCell(cell);
                // Empty borderless cells, each spanning two rows, act as vertical spacing around
                // the heading.
                for (int i = 0; i < 3; i++) {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", font5));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 5;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    pdfPTable.AddCell(cell);
                }
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(this.txtPrintHeading.Text, font3));
                cell.BorderWidth = 0f;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1;
                pdfPTable.AddCell(cell);
                for (int j = 0; j < 2; j++) {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", font5));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 5;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    pdfPTable.AddCell(cell);
                }
                // The detail table has eight columns, and SetWidths needs exactly eight relative
                // widths; the patient and doctor columns get the widest share, 4 each.
                iTextSharp.text.pdf.PdfPTable pdfPTable2 = new iTextSharp.text.pdf.PdfPTable(columnCount);
                pdfPTable2.WidthPercentage = 100f;
                pdfPTable2.SetWidths(new float[] {
                    0.75f,
                    1f,
                    4f,
                    1.5f,
                    1.5f,
                    4f,
                    3f,
                    3f
                });
                pdfPTable2.SpacingBefore = 4f;
                string[] strArray = new string[] {
                    "S#",
                    "Ip#",
                    "Patient",
                    "Age",
                    "Sex",
                    "Admitted Doctor",
                    "Admitted Date/Time",
                    "Discharged Date/Time"
                };
                for (num2 = 0; num2 < columnCount; num2++) {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(strArray[num2]));
                    cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = 1;
                    pdfPTable2.AddCell(cell);
                }
                num3 = 1;
                // HeaderRows = 1 repeats the grey header row at the top of each new page.
                pdfPTable2.HeaderRows = 1;
                num = 0;
                // Rows with an empty g1 column 1 are skipped, and num3 counts only printed rows,
                // so the S# in the PDF stays continuous: grid rows holding "", "P1" and "P2" print
                // as 1 and 2.
                for (; num < (this.g1.RowCount - 1); num++) {
                    row = this.g1.Rows[num];
                    // Cells are taken from g1 columns 1, 3, 5, 6, 4, 9 and 10, in that order, so
                    // any change to the search query's select list must change these indexes too.
                    // A DBNull value prints as an empty cell.
                    if (!row.Cells[1].Value.ToString().Equals("")) {
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(num3.ToString(), font8));
                        cell.HorizontalAlignment = 1;
                        pdfPTable2.AddCell(cell);
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(row.Cells[1].Value.ToString(), font8));
                        cell.HorizontalAlignment = 1;
                        pdfPTable2.AddCell(cell);
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(row.Cells[3].Value.ToString(), font8));
                        pdfPTable2.AddCell(cell);
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(row.Cells[5].Value.ToString(), font8));
                        pdfPTable2.AddCell(cell);
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(row.Cells[6].Value.ToString(), font8));
                        cell.HorizontalAlignment = 1;
                        pdfPTable2.AddCell(cell);
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(row.Cells[4].Value.ToString(), font8));
                        pdfPTable2.AddCell(cell);
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(row.Cells[9].Value.ToString(), font8));
                        pdfPTable2.AddCell(cell);
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(row.Cells[10].Value.ToString(), font8));
                        pdfPTable2.AddCell(cell);
                        num3++;
                    }
                }
                // Close finishes the document and releases the file, so it can be opened below.
                document.Add(pdfPTable);
                document.Add(pdfPTable2);
                document.Close();
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(s + "IpRegisterMain.pdf");
                process.StartInfo = startInfo;
                process.Start();
            } catch (System.Exception exception2) {
                // Errors are told apart by their text: a file in use, a missing privilege or
                // unauthorized access each get a hint, and anything else shows the plain message.
                if (exception2.ToString().Contains("used by another process")) {
                    System.Windows.Forms.MessageBox.Show("Close Open Document..", "Print Screen Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                } else if (exception2.ToString().Contains("required privilege") || exception2.ToString().Contains("UnauthorizedAccess")) {
                    System.Windows.Forms.MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                } else {
                    System.Windows.Forms.MessageBox.Show(exception2.Message.ToString());
                }
            }
        }

        /// <summary>
        /// PDF [Sub] export: writes the same IpRegisterMain.pdf name as the main export, replacing
        /// that file, with the current g1 admission's numbers and name as a header line and one row
        /// per g2 accommodation row.
        /// </summary>
        private void btnPdfSub_Click(object sender, System.EventArgs e)
        {
            int num = 0;
            int num2 = 0;
            int num3 = 0;
            string s = "";
            string companyName = "";
            string secondLine = "";
            string privilegeHint = "";
            int columnCount = 8;
            System.Data.DataSet dataSet = new System.Data.DataSet();
            System.Windows.Forms.DataGridViewRow row;
            System.Globalization.TextInfo textInfo = new System.Globalization.CultureInfo("en-us", false).TextInfo;
            string contentBold = "0";
            int contentSize = 0;
            iTextSharp.text.Document document = new iTextSharp.text.Document(PageSize.A4, 50f, 50f, 50f, 35f);
            iTextSharp.text.Font font = FontFactory.GetFont(Welsaren.DbModule.pdfFontName, 20f, 1);
            iTextSharp.text.Font font2 = FontFactory.GetFont(Welsaren.DbModule.pdfFontName, 0f);
            iTextSharp.text.Font font3 = FontFactory.GetFont(Welsaren.DbModule.pdfFontName, 15f, 1);
            iTextSharp.text.Font font4 = FontFactory.GetFont(Welsaren.DbModule.pdfFontName, 10f, 0);
            iTextSharp.text.Font font5 = FontFactory.GetFont(Welsaren.DbModule.pdfFontName, 10f, 1);
            iTextSharp.text.Font font6 = FontFactory.GetFont(Welsaren.DbModule.pdfFontName, 12f, 1);
            iTextSharp.text.Font font7 = FontFactory.GetFont(Welsaren.DbModule.pdfFontName, 9f, 0);
            try {
                companyName = Welsaren.DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                secondLine = Welsaren.DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                s = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                contentBold = Welsaren.DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                contentSize = int.Parse(Welsaren.DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));
                string showBorderInLogo = Welsaren.DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showBorderInLogoPdf'");
                iTextSharp.text.Font font8 = FontFactory.GetFont(Welsaren.DbModule.pdfFontName, (float)contentSize, contentBold.Equals("1") ? 1 : 0);
                try {
                    iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(document, new System.IO.FileStream(s + "IpRegisterMain.pdf", System.IO.FileMode.Create));
                    TwoColumnHeaderFooter pageEvent = new TwoColumnHeaderFooter();
                    writer.PageEvent = pageEvent;
                    document.Open();
                } catch (System.Exception exception) {
                    privilegeHint = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    System.Windows.Forms.MessageBox.Show(exception.ToString().Contains("privilege") ? privilegeHint : (exception.Message.ToString() + " " + s + " [To Change this, See Printer Settings->Printing Media]"), "Drive Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
                // The header table is built as in btnPdfMain_Click, with the fixed title "Room
                // Allotment Details" in place of the typed heading.
                iTextSharp.text.pdf.PdfPTable pdfPTable = new iTextSharp.text.pdf.PdfPTable(5);
                pdfPTable.WidthPercentage = 100f;
                iTextSharp.text.pdf.PdfPCell cell = new iTextSharp.text.pdf.PdfPCell();
                if (Welsaren.DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='showCustomerLogo'").Equals("1")) {
                    string s10 = System.Windows.Forms.Application.StartupPath + @"\Images\LOGO100x60.jpg";
                    System.Drawing.Image original = System.Drawing.Image.FromFile(s10);
                    iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(original, System.Drawing.Imaging.ImageFormat.Jpeg);
                    image.ScaleAbsolute(100f, 61f);
                    image.Border = 15;
                    image.BorderColor = iTextSharp.text.BaseColor.BLACK;
                    image.BorderWidth = showBorderInLogo.Equals("1") ? 1f : 0f;
                    cell = new iTextSharp.text.pdf.PdfPCell(image);
                    cell.Rowspan = 5;
                    pdfPTable.AddCell(cell);
                }
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(companyName, font));
                cell.BorderWidth = 0f;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1;
                pdfPTable.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(secondLine, font5));
                cell.BorderWidth = 0f;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1;
                pdfPTable.AddCell(cell);
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Room Allotment Details", font5));
                cell.BorderWidth = 0f;
                cell.Colspan = 5;
                cell.HorizontalAlignment = 1;
                pdfPTable.AddCell(cell);
                for (int i = 0; i < 3; i++) {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", font5));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 5;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    pdfPTable.AddCell(cell);
                }
                // The identity line reads g1.CurrentRow columns 1, 2 and 3; with no current row
                // this throws, and the outer catch shows the message.
                cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(("MR No: " + this.g1.CurrentRow.Cells[1].Value.ToString() + ", Ip No:" + this.g1.CurrentRow.Cells[2].Value.ToString()) + ", Name:" + this.g1.CurrentRow.Cells[3].Value.ToString(), font4));
                cell.BorderWidth = 0f;
                cell.Colspan = 4;
                cell.HorizontalAlignment = 1;
                pdfPTable.AddCell(cell);
                for (int j = 0; j < 2; j++) {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("", font5));
                    cell.BorderWidth = 0f;
                    cell.Colspan = 8;
                    cell.Rowspan = 2;
                    cell.HorizontalAlignment = 1;
                    pdfPTable.AddCell(cell);
                }
                iTextSharp.text.pdf.PdfPTable pdfPTable2 = new iTextSharp.text.pdf.PdfPTable(columnCount);
                pdfPTable2.WidthPercentage = 100f;
                // Eight relative widths match the eight headers, and the two date columns get the
                // widest share.
                pdfPTable2.SetWidths(new float[] {
                    0.75f,
                    3f,
                    3f,
                    2f,
                    2.5f,
                    1.5f,
                    1.5f,
                    1.5f
                });
                pdfPTable2.SpacingBefore = 4f;
                string[] strArray = new string[] {
                    "S#",
                    "From Date",
                    "To Date",
                    "Block",
                    "Category",
                    "Room#",
                    "Rent",
                    "Paid"
                };
                for (num2 = 0; num2 < columnCount; num2++) {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(strArray[num2]));
                    cell.BackgroundColor = new iTextSharp.text.BaseColor(204, 204, 204);
                    cell.HorizontalAlignment = 1;
                    pdfPTable2.AddCell(cell);
                }
                num3 = 1;
                pdfPTable2.HeaderRows = 1;
                num = 0;
                // The same skip rule as the main export, applied to g2 column 1, which is hidden
                // in the grid but still readable here; the printed cells come from g2 columns 2,
                // 4, 7, 8, 6, 11 and 13, in that order.
                for (; num < (this.g2.RowCount - 1); num++) {
                    row = this.g2.Rows[num];
                    if (!row.Cells[1].Value.ToString().Equals("")) {
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(num3.ToString(), font8));
                        cell.HorizontalAlignment = 1;
                        pdfPTable2.AddCell(cell);
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(row.Cells[2].Value.ToString(), font8));
                        cell.HorizontalAlignment = 1;
                        pdfPTable2.AddCell(cell);
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(row.Cells[4].Value.ToString(), font8));
                        cell.HorizontalAlignment = 1;
                        pdfPTable2.AddCell(cell);
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(row.Cells[7].Value.ToString(), font8));
                        pdfPTable2.AddCell(cell);
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(row.Cells[8].Value.ToString(), font8));
                        pdfPTable2.AddCell(cell);
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(row.Cells[6].Value.ToString(), font8));
                        cell.HorizontalAlignment = 1;
                        pdfPTable2.AddCell(cell);
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(row.Cells[11].Value.ToString(), font8));
                        pdfPTable2.AddCell(cell);
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(row.Cells[13].Value.ToString(), font8));
                        pdfPTable2.AddCell(cell);
                        num3++;
                    }
                }
                document.Add(pdfPTable);
                document.Add(pdfPTable2);
                document.Close();
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(s + "IpRegisterMain.pdf");
                process.StartInfo = startInfo;
                process.Start();
            } catch (System.Exception exception2) {
                if (exception2.ToString().Contains("used by another process")) {
                    System.Windows.Forms.MessageBox.Show("Close Open Document..", "Print Screen Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                } else if (exception2.ToString().Contains("required privilege") || exception2.ToString().Contains("UnauthorizedAccess")) {
                    System.Windows.Forms.MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                } else {
                    System.Windows.Forms.MessageBox.Show(exception2.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Disposes the designer components container, which owns the tooltip, before the base form
        /// releases the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: builds and places every control and wires the events. The spinners
        /// receive their values 1 and 20 before ValueChanged is attached, which is why the load
        /// handler calls both age handlers itself. The small button1 and cmdSearch both run
        /// cmdSearch_Click, and the form's Load event runs PatientSearch_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.txtIpNo = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtPatientNo = new System.Windows.Forms.TextBox();
            this.lblPatientNo = new System.Windows.Forms.Label();
            this.cmbDoctor = new System.Windows.Forms.ComboBox();
            this.txtPatient = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbCategory = new System.Windows.Forms.ComboBox();
            this.lblPatient = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkMale = new System.Windows.Forms.CheckBox();
            this.chkFemale = new System.Windows.Forms.CheckBox();
            this.cmdSearch = new System.Windows.Forms.Button();
            this.g1 = new System.Windows.Forms.DataGridView();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.chkAge = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.nudAgeTo = new System.Windows.Forms.NumericUpDown();
            this.nudAgeFrom = new System.Windows.Forms.NumericUpDown();
            this.btnExporttoExcel = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.btnPdfMain = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnPdfSub = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.g2 = new System.Windows.Forms.DataGridView();
            this.dtpAgeTo = new System.Windows.Forms.DateTimePicker();
            this.dtpAgeFrom = new System.Windows.Forms.DateTimePicker();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dtpAdmittedTo = new Welsaren.DateTextPicker();
            this.chkAdmitted = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.dtpAdmittedFrom = new Welsaren.DateTextPicker();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.optPatientName = new System.Windows.Forms.RadioButton();
            this.optPatientNo = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dtpDischargedTo = new Welsaren.DateTextPicker();
            this.chkDischarged = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.dtpDischargedFrom = new Welsaren.DateTextPicker();
            this.lblPrintHeading = new System.Windows.Forms.Label();
            this.txtPrintHeading = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAgeTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAgeFrom)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.txtIpNo);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.txtPatientNo);
            this.groupBox1.Controls.Add(this.lblPatientNo);
            this.groupBox1.Controls.Add(this.cmbDoctor);
            this.groupBox1.Controls.Add(this.txtPatient);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.cmbCategory);
            this.groupBox1.Controls.Add(this.lblPatient);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(7, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(644, 62);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(88, 29);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(42, 24);
            this.button1.TabIndex = 187;
            this.button1.Text = "&Search";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.cmdSearch_Click);
            // 
            // txtIpNo
            // 
            this.txtIpNo.Location = new System.Drawing.Point(133, 29);
            this.txtIpNo.Name = "txtIpNo";
            this.txtIpNo.Size = new System.Drawing.Size(83, 22);
            this.txtIpNo.TabIndex = 183;
            this.txtIpNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIpNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIpNo_KeyPress);
            this.txtIpNo.Leave += new System.EventHandler(this.txtIpNo_Leave);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label21.Location = new System.Drawing.Point(154, 12);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(44, 16);
            this.label21.TabIndex = 182;
            this.label21.Text = "IP No:";
            // 
            // txtPatientNo
            // 
            this.txtPatientNo.Location = new System.Drawing.Point(5, 29);
            this.txtPatientNo.Name = "txtPatientNo";
            this.txtPatientNo.Size = new System.Drawing.Size(83, 22);
            this.txtPatientNo.TabIndex = 12;
            this.txtPatientNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtPatientNo, "To set D/f Value here, see Setting C, Patient No..");
            this.txtPatientNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPatientNo_KeyPress);
            // 
            // lblPatientNo
            // 
            this.lblPatientNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPatientNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPatientNo.Location = new System.Drawing.Point(9, 12);
            this.lblPatientNo.Name = "lblPatientNo";
            this.lblPatientNo.Size = new System.Drawing.Size(73, 16);
            this.lblPatientNo.TabIndex = 11;
            this.lblPatientNo.Text = "Patient No:";
            this.lblPatientNo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cmbDoctor
            // 
            this.cmbDoctor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDoctor.FormattingEnabled = true;
            this.cmbDoctor.Location = new System.Drawing.Point(508, 28);
            this.cmbDoctor.Name = "cmbDoctor";
            this.cmbDoctor.Size = new System.Drawing.Size(130, 24);
            this.cmbDoctor.TabIndex = 186;
            // 
            // txtPatient
            // 
            this.txtPatient.Location = new System.Drawing.Point(219, 29);
            this.txtPatient.Name = "txtPatient";
            this.txtPatient.Size = new System.Drawing.Size(154, 22);
            this.txtPatient.TabIndex = 2;
            this.txtPatient.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtPatient, "Patient Name [In Full/Partiall");
            this.txtPatient.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPatient_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(552, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 15);
            this.label5.TabIndex = 185;
            this.label5.Text = "Doctor";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(410, 12);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(72, 15);
            this.label16.TabIndex = 178;
            this.label16.Text = "Department";
            // 
            // cmbCategory
            // 
            this.cmbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCategory.FormattingEnabled = true;
            this.cmbCategory.Location = new System.Drawing.Point(377, 28);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new System.Drawing.Size(130, 24);
            this.cmbCategory.TabIndex = 179;
            // 
            // lblPatient
            // 
            this.lblPatient.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPatient.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPatient.Location = new System.Drawing.Point(224, 12);
            this.lblPatient.Name = "lblPatient";
            this.lblPatient.Size = new System.Drawing.Size(149, 16);
            this.lblPatient.TabIndex = 1;
            this.lblPatient.Text = "Patient Name ";
            this.lblPatient.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.chkMale);
            this.groupBox4.Controls.Add(this.chkFemale);
            this.groupBox4.Location = new System.Drawing.Point(549, 74);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(102, 33);
            this.groupBox4.TabIndex = 187;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Gender";
            // 
            // chkMale
            // 
            this.chkMale.AutoSize = true;
            this.chkMale.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMale.Location = new System.Drawing.Point(12, 11);
            this.chkMale.Name = "chkMale";
            this.chkMale.Size = new System.Drawing.Size(38, 20);
            this.chkMale.TabIndex = 192;
            this.chkMale.Text = "M";
            this.chkMale.UseVisualStyleBackColor = true;
            // 
            // chkFemale
            // 
            this.chkFemale.AutoSize = true;
            this.chkFemale.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFemale.Location = new System.Drawing.Point(57, 12);
            this.chkFemale.Name = "chkFemale";
            this.chkFemale.Size = new System.Drawing.Size(35, 20);
            this.chkFemale.TabIndex = 193;
            this.chkFemale.Text = "F";
            this.chkFemale.UseVisualStyleBackColor = true;
            // 
            // cmdSearch
            // 
            this.cmdSearch.Location = new System.Drawing.Point(33, 13);
            this.cmdSearch.Name = "cmdSearch";
            this.cmdSearch.Size = new System.Drawing.Size(95, 30);
            this.cmdSearch.TabIndex = 14;
            this.cmdSearch.Text = "&Search";
            this.cmdSearch.UseVisualStyleBackColor = true;
            this.cmdSearch.Click += new System.EventHandler(this.cmdSearch_Click);
            // 
            // g1
            // 
            this.g1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Location = new System.Drawing.Point(7, 139);
            this.g1.Name = "g1";
            this.g1.Size = new System.Drawing.Size(832, 340);
            this.g1.TabIndex = 9;
            this.g1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.g1_CellClick);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(770, 13);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(34, 30);
            this.btnClose.TabIndex = 177;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.Transparent;
            this.groupBox6.Controls.Add(this.chkAge);
            this.groupBox6.Controls.Add(this.label14);
            this.groupBox6.Controls.Add(this.label13);
            this.groupBox6.Controls.Add(this.nudAgeTo);
            this.groupBox6.Controls.Add(this.nudAgeFrom);
            this.groupBox6.Location = new System.Drawing.Point(655, 6);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(184, 62);
            this.groupBox6.TabIndex = 178;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Age";
            // 
            // chkAge
            // 
            this.chkAge.AutoSize = true;
            this.chkAge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAge.Location = new System.Drawing.Point(22, 29);
            this.chkAge.Name = "chkAge";
            this.chkAge.Size = new System.Drawing.Size(15, 14);
            this.chkAge.TabIndex = 184;
            this.chkAge.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(121, 9);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(21, 15);
            this.label14.TabIndex = 182;
            this.label14.Text = "To";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(56, 9);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(36, 15);
            this.label13.TabIndex = 181;
            this.label13.Text = "From";
            // 
            // nudAgeTo
            // 
            this.nudAgeTo.Location = new System.Drawing.Point(107, 25);
            this.nudAgeTo.Name = "nudAgeTo";
            this.nudAgeTo.Size = new System.Drawing.Size(48, 20);
            this.nudAgeTo.TabIndex = 180;
            this.nudAgeTo.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudAgeTo.ValueChanged += new System.EventHandler(this.nudAgeTo_ValueChanged);
            // 
            // nudAgeFrom
            // 
            this.nudAgeFrom.Location = new System.Drawing.Point(51, 25);
            this.nudAgeFrom.Name = "nudAgeFrom";
            this.nudAgeFrom.Size = new System.Drawing.Size(48, 20);
            this.nudAgeFrom.TabIndex = 179;
            this.nudAgeFrom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAgeFrom.ValueChanged += new System.EventHandler(this.nudAgeFrom_ValueChanged);
            // 
            // btnExporttoExcel
            // 
            this.btnExporttoExcel.Location = new System.Drawing.Point(190, 12);
            this.btnExporttoExcel.Name = "btnExporttoExcel";
            this.btnExporttoExcel.Size = new System.Drawing.Size(95, 30);
            this.btnExporttoExcel.TabIndex = 179;
            this.btnExporttoExcel.Text = "To Excel";
            this.btnExporttoExcel.UseVisualStyleBackColor = true;
            this.btnExporttoExcel.Click += new System.EventHandler(this.btnExporttoExcel_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.BackColor = System.Drawing.Color.Transparent;
            this.groupBox7.Controls.Add(this.btnPdfMain);
            this.groupBox7.Controls.Add(this.btnHelp);
            this.groupBox7.Controls.Add(this.btnPdfSub);
            this.groupBox7.Controls.Add(this.btnExporttoExcel);
            this.groupBox7.Controls.Add(this.cmdSearch);
            this.groupBox7.Controls.Add(this.btnClose);
            this.groupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox7.Location = new System.Drawing.Point(7, 579);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(832, 46);
            this.groupBox7.TabIndex = 183;
            this.groupBox7.TabStop = false;
            // 
            // btnPdfMain
            // 
            this.btnPdfMain.Location = new System.Drawing.Point(347, 10);
            this.btnPdfMain.Name = "btnPdfMain";
            this.btnPdfMain.Size = new System.Drawing.Size(114, 30);
            this.btnPdfMain.TabIndex = 182;
            this.btnPdfMain.Text = "&PDF  [Main]";
            this.btnPdfMain.UseVisualStyleBackColor = true;
            this.btnPdfMain.Click += new System.EventHandler(this.btnPdfMain_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(699, 12);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(65, 30);
            this.btnHelp.TabIndex = 181;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnPdfSub
            // 
            this.btnPdfSub.Location = new System.Drawing.Point(523, 12);
            this.btnPdfSub.Name = "btnPdfSub";
            this.btnPdfSub.Size = new System.Drawing.Size(114, 30);
            this.btnPdfSub.TabIndex = 180;
            this.btnPdfSub.Text = "&PDF [Sub]";
            this.btnPdfSub.UseVisualStyleBackColor = true;
            this.btnPdfSub.Click += new System.EventHandler(this.btnPdfSub_Click);
            // 
            // g2
            // 
            this.g2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g2.Location = new System.Drawing.Point(7, 482);
            this.g2.Name = "g2";
            this.g2.Size = new System.Drawing.Size(832, 98);
            this.g2.TabIndex = 184;
            // 
            // dtpAgeTo
            // 
            this.dtpAgeTo.Location = new System.Drawing.Point(368, 151);
            this.dtpAgeTo.Name = "dtpAgeTo";
            this.dtpAgeTo.Size = new System.Drawing.Size(244, 20);
            this.dtpAgeTo.TabIndex = 185;
            // 
            // dtpAgeFrom
            // 
            this.dtpAgeFrom.Location = new System.Drawing.Point(368, 190);
            this.dtpAgeFrom.Name = "dtpAgeFrom";
            this.dtpAgeFrom.Size = new System.Drawing.Size(243, 20);
            this.dtpAgeFrom.TabIndex = 186;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.dtpAdmittedTo);
            this.groupBox3.Controls.Add(this.chkAdmitted);
            this.groupBox3.Controls.Add(this.checkBox6);
            this.groupBox3.Controls.Add(this.groupBox9);
            this.groupBox3.Controls.Add(this.dtpAdmittedFrom);
            this.groupBox3.Location = new System.Drawing.Point(7, 74);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(268, 58);
            this.groupBox3.TabIndex = 187;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Admitted";
            // 
            // dtpAdmittedTo
            // 
            this.dtpAdmittedTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAdmittedTo.Location = new System.Drawing.Point(145, 25);
            this.dtpAdmittedTo.Name = "dtpAdmittedTo";
            this.dtpAdmittedTo.Size = new System.Drawing.Size(111, 20);
            this.dtpAdmittedTo.TabIndex = 186;
            // 
            // chkAdmitted
            // 
            this.chkAdmitted.AutoSize = true;
            this.chkAdmitted.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAdmitted.Location = new System.Drawing.Point(7, 28);
            this.chkAdmitted.Name = "chkAdmitted";
            this.chkAdmitted.Size = new System.Drawing.Size(15, 14);
            this.chkAdmitted.TabIndex = 185;
            this.chkAdmitted.UseVisualStyleBackColor = true;
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Checked = true;
            this.checkBox6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox6.Location = new System.Drawing.Point(681, -37);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(60, 20);
            this.checkBox6.TabIndex = 171;
            this.checkBox6.Text = "Op/Ip";
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // dtpAdmittedFrom
            // 
            this.dtpAdmittedFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAdmittedFrom.Location = new System.Drawing.Point(28, 26);
            this.dtpAdmittedFrom.Name = "dtpAdmittedFrom";
            this.dtpAdmittedFrom.Size = new System.Drawing.Size(111, 20);
            this.dtpAdmittedFrom.TabIndex = 14;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.radioButton3);
            this.groupBox9.Controls.Add(this.radioButton4);
            this.groupBox9.Location = new System.Drawing.Point(745, -67);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(98, 61);
            this.groupBox9.TabIndex = 122;
            this.groupBox9.TabStop = false;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Checked = true;
            this.radioButton3.Location = new System.Drawing.Point(6, 30);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(40, 17);
            this.radioButton3.TabIndex = 6;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "OP";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(54, 30);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(35, 17);
            this.radioButton4.TabIndex = 118;
            this.radioButton4.Text = "IP";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.Transparent;
            this.groupBox5.Controls.Add(this.optPatientName);
            this.groupBox5.Controls.Add(this.optPatientNo);
            this.groupBox5.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(655, 74);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(184, 33);
            this.groupBox5.TabIndex = 188;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Order By";
            // 
            // optPatientName
            // 
            this.optPatientName.AutoSize = true;
            this.optPatientName.BackColor = System.Drawing.Color.Transparent;
            this.optPatientName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optPatientName.Location = new System.Drawing.Point(90, 13);
            this.optPatientName.Name = "optPatientName";
            this.optPatientName.Size = new System.Drawing.Size(92, 17);
            this.optPatientName.TabIndex = 4;
            this.optPatientName.Text = " Patient Name";
            this.optPatientName.UseVisualStyleBackColor = false;
            // 
            // optPatientNo
            // 
            this.optPatientNo.AutoSize = true;
            this.optPatientNo.BackColor = System.Drawing.Color.Transparent;
            this.optPatientNo.Checked = true;
            this.optPatientNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optPatientNo.Location = new System.Drawing.Point(7, 14);
            this.optPatientNo.Name = "optPatientNo";
            this.optPatientNo.Size = new System.Drawing.Size(78, 17);
            this.optPatientNo.TabIndex = 3;
            this.optPatientNo.TabStop = true;
            this.optPatientNo.Text = " Patient No";
            this.optPatientNo.UseVisualStyleBackColor = false;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.dtpDischargedTo);
            this.groupBox2.Controls.Add(this.chkDischarged);
            this.groupBox2.Controls.Add(this.checkBox2);
            this.groupBox2.Controls.Add(this.groupBox8);
            this.groupBox2.Controls.Add(this.dtpDischargedFrom);
            this.groupBox2.Location = new System.Drawing.Point(282, 74);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(263, 58);
            this.groupBox2.TabIndex = 188;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Discharged";
            // 
            // dtpDischargedTo
            // 
            this.dtpDischargedTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDischargedTo.Location = new System.Drawing.Point(147, 24);
            this.dtpDischargedTo.Name = "dtpDischargedTo";
            this.dtpDischargedTo.Size = new System.Drawing.Size(111, 20);
            this.dtpDischargedTo.TabIndex = 186;
            // 
            // chkDischarged
            // 
            this.chkDischarged.AutoSize = true;
            this.chkDischarged.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDischarged.Location = new System.Drawing.Point(8, 28);
            this.chkDischarged.Name = "chkDischarged";
            this.chkDischarged.Size = new System.Drawing.Size(15, 14);
            this.chkDischarged.TabIndex = 185;
            this.chkDischarged.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox2.Location = new System.Drawing.Point(681, -37);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(60, 20);
            this.checkBox2.TabIndex = 171;
            this.checkBox2.Text = "Op/Ip";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.radioButton1);
            this.groupBox8.Controls.Add(this.radioButton2);
            this.groupBox8.Location = new System.Drawing.Point(745, -67);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(98, 61);
            this.groupBox8.TabIndex = 122;
            this.groupBox8.TabStop = false;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(6, 30);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(40, 17);
            this.radioButton1.TabIndex = 6;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "OP";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(54, 30);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(35, 17);
            this.radioButton2.TabIndex = 118;
            this.radioButton2.Text = "IP";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // dtpDischargedFrom
            // 
            this.dtpDischargedFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDischargedFrom.Location = new System.Drawing.Point(29, 24);
            this.dtpDischargedFrom.Name = "dtpDischargedFrom";
            this.dtpDischargedFrom.Size = new System.Drawing.Size(111, 20);
            this.dtpDischargedFrom.TabIndex = 15;
            // 
            // lblPrintHeading
            // 
            this.lblPrintHeading.BackColor = System.Drawing.Color.Transparent;
            this.lblPrintHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrintHeading.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPrintHeading.Location = new System.Drawing.Point(551, 114);
            this.lblPrintHeading.Name = "lblPrintHeading";
            this.lblPrintHeading.Size = new System.Drawing.Size(103, 16);
            this.lblPrintHeading.TabIndex = 187;
            this.lblPrintHeading.Text = "Print Heading";
            this.lblPrintHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPrintHeading
            // 
            this.txtPrintHeading.Location = new System.Drawing.Point(655, 112);
            this.txtPrintHeading.Name = "txtPrintHeading";
            this.txtPrintHeading.Size = new System.Drawing.Size(184, 20);
            this.txtPrintHeading.TabIndex = 189;
            // 
            // IpRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(196, 222, 232);
            this.ClientSize = new System.Drawing.Size(869, 662);
            this.Controls.Add(this.txtPrintHeading);
            this.Controls.Add(this.lblPrintHeading);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.g2);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dtpAgeFrom);
            this.Controls.Add(this.dtpAgeTo);
            this.Name = "IpRegister";
            this.Text = "Ip Register";
            this.Load += new System.EventHandler(this.PatientSearch_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAgeTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAgeFrom)).EndInit();
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
