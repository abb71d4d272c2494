/*
 * Runs a WinForms screen that links employees who are doctors to their consultation fees and shows
 * doctor lists in several data grids filled from SQL Server stored procedures. On load it creates
 * commands on the shared DbModule.con, styles the grids, fills two fixed particulars lists, then
 * calls showItems to bind doctor data and fills the category list. showItems reads a number-format
 * setting into fmtStr and passes the matching decimal count to the doctor query, so it can only
 * run once cmdR has been created. Searching by employee number checks that the employee is a
 * doctor, loads any stored fees, and then sets which of Add, Edit and Remove are enabled, starting
 * from the state clearControls leaves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;

namespace Welsaren
{
    public partial class EmployeeDoctors1:Form
    {
        /// <summary>
        /// fmtStr is set by showItems to either "{0:0.00}" or "{0:0.000}". The two old* strings
        /// start empty.
        /// </summary>
        string oldDesignation = "", fmtStr = "", oldEmployeeNo = "";
        /// <summary>
        /// Column positions in g1's bound data, used with g1.Columns. showItems hides cf (index 1),
        /// centres the counts and phone columns, and right-aligns the fee columns csf, rf and vf.
        /// </summary>
        int cf = 1; //cfId
        int na = 3; //doctor//employee
        int en = 2; //employeeNo
        int se = 4; //specialisation
        int we = 5; //WEF
        int csf = 6; //consultationFee
        int vd = 7; //validDays
        int vv = 8; //validVisits
        int rf = 9; //reconsultationFee

        int rvd = 10; //reValidDays
        int rvv = 11; //reValidVisits
        int vf = 12; //visitFee

        int ph = 13; //phone
        int mb = 14; //mobile
        int dp = 15; //designationPrint
        int op = 16; //optometristPrint
        int rm = 17; //remarks
        int qp = 18; //qualificationsInPrint

        /// <summary>
        /// Positions in g2's columns. showItems hides di2 (index 1).
        /// </summary>
        int di2 = 1; //doctorId
        int dr2 = 2; //doctor
        int ct2 = 3; //complaint
        int hy2 = 4; //history
        int fg2 = 5; //findings
        int dg2 = 6; //diagnosis
        int tt2 = 7; //treatment
        
        /// <summary>
        /// Used by showItems to size g2's columns. Both this set and the next run from 1 to 7, so
        /// the same position holds the same field in g2 and in g3.
        /// </summary>
        int did1 = 1; //doctorId
        int dnm = 2; //doctorName
        int cpt = 3; //complaint
        int hr = 4; //history
        int fng = 5; //findings
        int dgns = 6; //diagnosis
        int tmt = 7;

        /// <summary>
        /// Positions in g3's columns. showItems hides did2 (index 1).
        /// </summary>
        int did2 = 1; //doctorId
        int dnm2 = 2; //doctorName
        int cpt2 = 3; //complaint
        int hr2 = 4; //history
        int fng2 = 5; //findings
        int dgns2 = 6; //diagnosis
        int tmt2 = 7; //treatment
        public EmployeeDoctors1()
        {
            InitializeComponent();
            // Form-level double buffering paints into an off-screen buffer first, which cuts
            // flicker when the background image and grids redraw.
            this.DoubleBuffered = true;

        }
        /// <summary>
        /// The composited extended style makes Windows paint the form and all its child controls
        /// bottom to top with double buffering. Together with DoubleBuffered this keeps the grids
        /// from flickering over the background image.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleParam = base.CreateParams;
                handleParam.ExStyle |= 0x02000000;   // WS_EX_COMPOSITED       
                return handleParam;
            }
        }
        private void EmployeeDoctor_Load(object sender2, EventArgs e)
        {
            // All three commands share DbModule.con, so any open reader must be closed before
            // another command runs on it. cmdR and cmdW call stored procedures, while cmdT keeps
            // the default text command type.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;

            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;

            SqlDataReader drd = null;
            SqlDataAdapter sda = new SqlDataAdapter();
            DataSet ds = new DataSet();


            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            // EditProgrammatically stops users from typing into cells, so values change only
            // through code.
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            // Programmatic sort mode stops a header click from re-sorting the rows. The loop only
            // touches columns that exist at this point, not columns created later when showItems
            // sets DataSource.
            foreach (DataGridViewColumn c in g1.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            g1.BackgroundColor = this.BackColor;
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            // This Single assignment comes after the None set above, so cells end up with single
            // borders.
            g1.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            g1.DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Regular);
            //g2
            g2.ColumnHeadersVisible = false;
            g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g2.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g2.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn c in g2.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g2.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            g2.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g2.BackgroundColor = this.BackColor;
            g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g2.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // The row header is made as wide as cmdPlus.
            g2.RowHeadersWidth = cmdPlus.Width;
            // Ten rows and three columns are created, but only rows 0 to 8 get a serial number and
            // a label. Row 9 and the Type(Y/N) column stay empty.
            g22.RowCount = 10;
            g22.ColumnCount = 3;
            g22.Columns[0].HeaderText = "S#";
            g22.Columns[1].HeaderText = "Particulars";
            g22.Columns[2].HeaderText = "Type(Y/N)";
            g22.Rows[0].Cells[0].Value = "1";
            g22.Rows[0].Cells[1].Value = "Complaint";
            g22.Rows[1].Cells[0].Value = "2";
            g22.Rows[1].Cells[1].Value = "History";
            g22.Rows[2].Cells[0].Value = "3";
            g22.Rows[2].Cells[1].Value = "Eye Findings";
            g22.Rows[3].Cells[0].Value = "4";
            g22.Rows[3].Cells[1].Value = "Findings";
            g22.Rows[4].Cells[0].Value = "5";
            g22.Rows[4].Cells[1].Value = "Diagnosis";
            g22.Rows[5].Cells[0].Value = "6";
            g22.Rows[5].Cells[1].Value = "Treatment";
            g22.Rows[6].Cells[0].Value = "7";
            g22.Rows[6].Cells[1].Value = "Vitals";
            g22.Rows[7].Cells[0].Value = "8";
            g22.Rows[7].Cells[1].Value = "Status[CVS..]";
            g22.Rows[8].Cells[0].Value = "9";
            g22.Rows[8].Cells[1].Value = "Nursing";
            //g3
            g3.ColumnHeadersVisible = false;
            g3.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g3.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g3.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g3.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn c in g2.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            g3.BackgroundColor = this.BackColor;
            g3.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g3.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g3.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g3.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            g3.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g3.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g3.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g3.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            //g44
            g44.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g44.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g44.EditMode = DataGridViewEditMode.EditProgrammatically;
            foreach (DataGridViewColumn c in g44.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            g44.BackgroundColor = this.BackColor;
            g44.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g44.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g44.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            g44.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g44.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g44.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g44.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            g44.DefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Regular);
            //
            g32.RowCount = 10;
            g32.ColumnCount = 3;
            g32.Columns[0].HeaderText = "S#";
            g32.Columns[1].HeaderText = "Particulars";
            g32.Columns[2].HeaderText = "Type(Y/N)";
            g32.Rows[0].Cells[0].Value = "1";
            g32.Rows[0].Cells[1].Value = "Complaint";
            g32.Rows[1].Cells[0].Value = "2";
            g32.Rows[1].Cells[1].Value = "History";
            g32.Rows[2].Cells[0].Value = "3";
            g32.Rows[2].Cells[1].Value = "Eye Findings";
            g32.Rows[3].Cells[0].Value = "4";
            g32.Rows[3].Cells[1].Value = "Findings";
            g32.Rows[4].Cells[0].Value = "5";
            g32.Rows[4].Cells[1].Value = "Diagnosis";
            g32.Rows[5].Cells[0].Value = "6";
            g32.Rows[5].Cells[1].Value = "Treatment";
            g32.Rows[6].Cells[0].Value = "7";
            g32.Rows[6].Cells[1].Value = "Vitals";
            g32.Rows[7].Cells[0].Value = "8";
            g32.Rows[7].Cells[1].Value = "Status[CVS..]";
            g32.Rows[8].Cells[0].Value = "9";
            g32.Rows[8].Cells[1].Value = "Nursing";
            // These widths (50, 150 and 100) are set before showItems runs later in this method,
            // so the 210 that showItems gives column 1 is the width that ends up in effect.
            g22.Columns[0].Width = 50;
            g22.Columns[1].Width = 150;
            g22.Columns[2].Width = 100;

            g22.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g22.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g22.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g22.BackgroundColor = this.BackColor;
            g22.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g22.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g22.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g22.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            g22.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g22.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g22.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g22.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            g32.Columns[0].Width = 50;
            g22.Columns[1].Width = 150;
            g32.Columns[2].Width = 100;

            g32.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g32.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g32.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g32.BackgroundColor = this.BackColor;
            g32.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g32.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g32.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g32.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            g32.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g32.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g32.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g32.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            // showItems("NA") binds the grids before the categories are read. Any exception in
            // this block is caught and ignored, which can leave cmbCategory empty or only partly
            // filled.
            try
            {
                showItems("NA");
                cmdR.CommandText = "select_categories_all";
                cmdR.Parameters.Clear();
                // Each row's category value becomes one combo item, in the order the procedure
                // returns them.
                drd = cmdR.ExecuteReader();
                while (drd.Read())
                {
                    cmbCategory.Items.Add(drd["category"].ToString());
                }
                // The reader must be closed here because DbModule.con is shared, and an open
                // reader would block the next command on that connection.
                drd.Close();
                // The placeholder is added after the loop, so it sits at the end of the list and
                // becomes the starting text. clearControls resets cmbCategory to this same string.
                cmbCategory.Items.Add("-Select One-");
                cmbCategory.Text = "-Select One-";
            }
            catch (Exception ex)
            {

            }

            // The control panel is disabled when the form's Tag contains "letterpad" in any letter
            // case. For example, a Tag of "LetterPad" lowers to "letterpad" and disables it, while
            // a null Tag becomes "" and leaves it enabled.
            this.gpbControlPanel2.Enabled = (this.Tag ?? "").ToString().ToLower().Contains("letterpad") ? false : true;
            lblHelp.Text = "Click Emp# in the List,  then Select Department [General Medicine/ENT etc],  type Consultation Details[optional]. Finally Click Edit..";
            label2.Text = "Doctors added in Medical Department only appears in this list.     How To Add Doctors into Medical Department?  --> See Help";
         
            try
            {
                // DbModule.rensalin picks which image file is loaded. If the file is missing or
                // unreadable, the catch leaves the form with its plain background.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
            }
            catch (Exception ex)
            {

            }
        }
        private void showItems(string category)
        {

            // Each query gets its own adapter and data set, so every grid is bound to a separate
            // DataTable.
            SqlDataAdapter sda = new SqlDataAdapter();
            DataSet ds = new DataSet();
            SqlDataAdapter sda2 = new SqlDataAdapter();
            DataSet ds2 = new DataSet();
            SqlDataAdapter sda22 = new SqlDataAdapter();
            DataSet ds22 = new DataSet();
            SqlDataAdapter sda33 = new SqlDataAdapter();
            DataSet ds33 = new DataSet();
            try
            {
                // Reads the "paisaHas2DigitsOnly" entry, which decides how many decimals the
                // amounts carry.
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar, 40);
                cmdR.Parameters[0].Value = "paisaHas2DigitsOnly";
                // A value of "1" picks "{0:0.00}". Any other value picks "{0:0.000}". If the
                // procedure returns no value, ExecuteScalar gives null, ToString throws, and the
                // catch ends showItems before any grid is bound.
                fmtStr = cmdR.ExecuteScalar().ToString() =="1" ? "{0:0.00}" : "{0:0.000}";
                cmdR.CommandText = "get_doctors";
                cmdR.Parameters.Clear();
                // The decimal count follows fmtStr, so "{0:0.00}" sends 2 and "{0:0.000}" sends 3.
                cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                // The category is passed as given. The load handler calls this method with "NA".
                cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar).Value = category;
                sda.SelectCommand = cmdR;
                sda.Fill(ds);
                g1.DataSource = ds.Tables[0];

                // cmdR still holds get_doctors and its two parameters, so this second fill runs
                // the same query again and gives g44 its own copy of the same rows.
                sda33.SelectCommand = cmdR;
                sda33.Fill(ds33);
                g44.DataSource = ds33.Tables[0];

                g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;

                // Column cf (index 1) is hidden. The width settings below target na (3), the first
                // column (0), we (5) and vv (8).
                g1.Columns[cf].Visible = false;

                g1.Columns[3].Width = 130;
                g1.Columns[0].Width = 40;
                g1.Columns[5].Width = 110;
                g1.Columns[8].Width = 110;
                g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Identifiers, dates, counts and phone columns are centred. The fee columns csf,
                // rf and vf are right-aligned.
                g1.Columns[en].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[se].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[we].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[vv].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[vd].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[ph].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[mb].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[csf].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[rf].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[vf].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // Writes 1-based serial numbers, so row 0 gets "1". The loop stops one short of
                // RowCount and leaves the last row unnumbered. It indexes g44 with the same i,
                // which relies on g44 holding the same rows as g1 from the repeated query.
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    g1.Rows[i].Cells[sl].Value = (i + 1).ToString();
                    g44.Rows[i].Cells[sl].Value = (i + 1).ToString();
                }

                // With column 1 hidden here and every column from 4 onward hidden by the loop
                // below, g44 shows only columns 0, 2 and 3.
                g44.Columns[cf].Visible = false;

                g44.Columns[3].Width = 300;
                g44.Columns[0].Width = 40;
                g44.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g44.Columns[en].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                for (int i = 4; i < g44.ColumnCount; i++)
                {
                    g44.Columns[i].Visible = false;
                }
                // The "Y" result of get_all_doctors2 fills g2. The same procedure is run again
                // with "N" below to fill g3.
                cmdR.CommandText = "get_all_doctors2";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pOp", SqlDbType.Char).Value = "Y";
                sda2.SelectCommand = cmdR;
                sda2.Fill(ds2);
                g2.DataSource = ds2.Tables[0];
                // Numbers g2's rows from "1", leaving the last row out, in the same way as the g1
                // loop.
                for (int i = 0; i < g2.RowCount - 1; i++)
                {
                    g2.Rows[i].Cells[sl].Value = (i + 1).ToString();
                }
                g2.Columns[di2].Visible = false;
                g2.Columns[sl2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[sl1].Width = txtSl2.Width;
                // Each column is set to the width of the matching text box, such as txtDoctor2 for
                // dnm, which lets the columns line up with those boxes.
                g2.Columns[dnm].Width = txtDoctor2.Width;
                g2.Columns[cpt].Width = txtComplaint2.Width;
                g2.Columns[hr].Width = txtHistory2.Width;
                g2.Columns[fng].Width = txtFinding2.Width;
                g2.Columns[dgns].Width = txtDiagnosis2.Width;
                g2.Columns[tmt].Width = txtTreatment2.Width;
                // This sets g22's column 1 to 210, replacing the 150 set during load.
                g22.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g22.Columns[1].Width = 210;
                g22.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g22.Columns[0].HeaderText = "S#";

                // Parameters are cleared and rebuilt, so only @pOp changes from the earlier call.
                cmdR.CommandText = "get_all_doctors2";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pOp", SqlDbType.Char).Value = "N";
                sda22.SelectCommand = cmdR;
                sda22.Fill(ds22);
                g3.DataSource = ds22.Tables[0];
                for (int i = 0; i < g3.RowCount - 1; i++)
                {
                    g3.Rows[i].Cells[sl].Value = (i + 1).ToString();
                }
                // did2 (index 1) is hidden, and the remaining columns are sized from the txt*3
                // boxes in the same way as g2.
                g3.Columns[did2].Visible = false;
                g3.Columns[sl2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g3.Columns[sln2].Width = txtSl3.Width;
                g3.Columns[dnm2].Width = txtDoctor3.Width;
                g3.Columns[cpt2].Width = txtComplaint3.Width;
                g3.Columns[hr2].Width = txtHistory3.Width;
                g3.Columns[fng2].Width = txtFinding3.Width;
                g3.Columns[dgns2].Width = txtDiagnosis3.Width;
                g3.Columns[tmt2].Width = txtTreatment3.Width;
                // g32 gets the same alignment, width 210 and header text as g22.
                g32.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g32.Columns[1].Width = 210;
                g32.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g32.Columns[0].HeaderText = "S#";
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Looks up the typed employee number and accepts it only if the designation is exactly
        /// "DOCTOR" and the id is not "0". It then loads any stored fee row and keeps its cfId in
        /// clickedId, which decides whether Edit and Remove or Add is enabled.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            SqlDataReader drd = null;
            // These start empty, so if no employee row is found, designation stays "" and fails
            // the doctor check below.
            string phone = "", mobile = "", designation="", doctorId="", days = "";
            try
            {
                // Passing false keeps the typed employee number while the other fields are reset.
                clearControls(false);
                // clickedId is reset to 0 so that a fee id from an earlier search cannot enable
                // Edit and Remove.
                clickedId = 0;
                // clearControls has just enabled the fee boxes. They are disabled again here until
                // a valid doctor is confirmed.
                txtConsultingFee.Enabled = false;
                txtReConsultingFee.Enabled = false;
                txtVisitFee.Enabled = false;
                cmdR.CommandText = "select_employeeDetails_on_employeeNo";
                cmdR.Parameters.Clear();
                // Leading and trailing spaces are trimmed, and the value is sent as VarChar(10).
                cmdR.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar, 10).Value = txtEmpNo.Text.Trim();
                drd = cmdR.ExecuteReader();
                // Only the first returned row is read.
                if (drd.Read())
                {
                    lblDoctor.Text = drd["employee"].ToString();
                    doctorId = drd["employeeId"].ToString();
                    // A missing phone or mobile shows as "NA", so an employee with neither shows
                    // "NA/NA".
                    phone = drd["phone"] != System.DBNull.Value ? drd["phone"].ToString() : "NA"; ;
                    mobile = drd["mobile"] != System.DBNull.Value ? drd["mobile"].ToString() : "NA";
                    lblPhoneNo.Text = phone + "/" + mobile;
                    // A null joining date sets dtpWef.Text to "".
                    dtpWef.Text = drd["joiningDate"] != System.DBNull.Value ? drd["joiningDate"].ToString() : "";
                    lblSpecialisation.Text = drd["specialisation"] != System.DBNull.Value ? drd["specialisation"].ToString() : "NA";
                    designation = drd["designation"].ToString();
                }
                // The reader is closed before the second query runs on the shared connection.
                drd.Close();

                // The comparison is case-sensitive, so a designation of "Doctor" is rejected. The
                // return leaves Add and PDF printing disabled after the error message.
                if (!designation.Equals("DOCTOR") || doctorId.Equals("0"))
                {
                    txtConsultingFee.Enabled = false;
                    txtReConsultingFee.Enabled = false;
                    dtpWef.Enabled = false;
                    txtVisitFee.Enabled = false;
                    btnAdd.Enabled = false;
                    btnPrintPdf.Enabled = false;
                    btnAdd.Enabled = false;
                    MessageBox.Show("Not a Doctor/Valid Emp No..", "Error!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Once the check above has passed, doctorId is never "0", so the fee boxes are
                // enabled and the fee row is read.
                if (!doctorId.Equals("0"))
                {
                    txtConsultingFee.Enabled = true;
                    txtReConsultingFee.Enabled = true;
                    txtVisitFee.Enabled = true;
                    // Loads the stored fee settings for the same employee number. If no row comes
                    // back, the fee boxes stay blank and clickedId stays 0.
                    cmdR.CommandText = "select_doctors_on_employeeNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pEmployeeNo", SqlDbType.VarChar, 10).Value = txtEmpNo.Text.Trim();
                    drd = cmdR.ExecuteReader();
                    if (drd.Read())
                    {
                        txtConsultingFee.Text = drd["consultationFee"] != System.DBNull.Value ? drd["consultationFee"].ToString() : "";
                        txtReConsultingFee.Text = drd["reconsultationFee"] != System.DBNull.Value ? drd["reconsultationFee"].ToString() : "";
                        txtVisitFee.Text = drd["visitFee"] != System.DBNull.Value ? drd["visitFee"].ToString() : "";
                        // A null or 0 validDays becomes 1, while "15" becomes 15. validVisits
                        // below follows the same rule, which keeps both values at 1 or more.
                        days = drd["validDays"] != System.DBNull.Value ? drd["validDays"].ToString() : "0";
                        nudValidDays.Value = days.Equals("0") ? 1 : int.Parse(days);
                        days = drd["validVisits"] != System.DBNull.Value ? drd["validVisits"].ToString() : "0";
                        nudValidVisits.Value = days.Equals("0") ? 1 : int.Parse(days);
                        // cfId identifies the stored fee row and is parsed as an int. A null value
                        // makes int.Parse throw, which sends control to the catch.
                        clickedId = int.Parse(drd["cfId"].ToString());
                    }
                    drd.Close();
                }
                // A found fee row enables Edit and Remove and disables Add. With no row, Add stays
                // enabled from clearControls, and Edit and Remove stay disabled.
                if (clickedId > 0)
                {
                    btnEdit.Enabled = true;
                    btnRemove.Enabled = true;
                    btnAdd.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                // Any reader left open by the exception is closed so that later commands on
                // DbModule.con can run. No message is shown.
                if (drd != null && !drd.IsClosed) drd.Close();
            }
        }
        /// <summary>
        /// Resets the doctor details and puts the buttons into add mode: Add and PDF printing
        /// enabled, Edit and Remove disabled.
        /// </summary>
        private void clearControls(bool clearEmpNo)
        {
            // With false, the typed employee number is kept, as btnSearch_Click needs for its
            // lookup.
            txtEmpNo.Text = clearEmpNo ? "" : txtEmpNo.Text;
            lblDoctor.Text = "";
            txtQlfnInPrint.Text = "";
            lblPhoneNo.Text = "";
            lblSpecialisation.Text = "";
            cmbCategory.Text = "-Select One-";
            // The fee boxes and date picker are re-enabled here. Callers that need them locked
            // must disable them again afterwards.
            txtConsultingFee.Enabled = true;
            txtReConsultingFee.Enabled = true;
            txtVisitFee.Enabled = true;
            dtpWef.Enabled = true;
            btnPrintPdf.Enabled = true;
            btnAdd.Enabled = true;
            btnEdit.Enabled = false;
            btnRemove.Enabled = false;
        }
    }
}
