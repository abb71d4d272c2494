/*
 * Loads a patient search form and its pickers from stored procedures, runs a search whose results
 * are bound to g1, and can export g1 to an .xls file. PatientSearch_Load must run first: it
 * creates cmdR, cmdW and cmdT on DbModule.con, fills the lists and captions, and applies the
 * semicolon-separated "patientSettings" value to the option checkboxes. cmdSearch_Click has two
 * roles: from btnSearch it records the chosen filters in btnSearch.Tag, clears ds and starts
 * bgWorker; from any other sender it binds ds.Tables[0] to g1 and sizes and hides columns by those
 * checkboxes. fillGrid instead runs its own parameterised SELECT on cmdT and binds the result to
 * g1 directly. Failures in most handlers are caught and ignored, so the screen keeps whatever
 * state it had reached.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Diagnostics;
using ExcelLibrary;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Linq;
using System.Management;


namespace Welsaren
{
    public partial class PatientSearch : Form
    {
        /// <summary>
        /// Condition text that fillGrid adds its patient-number or IP-number clause to with +=,
        /// then places after the query's WHERE.
        /// </summary>
        private string whereString = string.Empty;
        /// <summary>
        /// IP number last looked up by txtIpNo_Leave, so leaving the box without changing it does
        /// not query again.
        /// </summary>
        private string oldIpNo = "";

        /// <summary>
        /// ds is cleared before each background search and its first table is bound to g1 when
        /// results are shown.
        /// </summary>
        private SqlDataAdapter adp = new SqlDataAdapter();
        private DataSet ds = new DataSet();
        private SqlDataAdapter adp4 = new SqlDataAdapter();
        private DataSet ds4 = new DataSet();

        /// <summary>
        /// Column positions in g1 used by cmdSearch_Click; position 0 is left for the row serial
        /// number written there after binding.
        /// </summary>
        private int pn = 1;
        private int ip = 2;
        private int pt = 3;
        private int dr = 4;
        private int ag = 5;
        private int sx = 6;
        private int gu = 7;
        private int adr = 8;
        private int pl = 9;
        private int ph = 10;
        private int cy = 11;
        private int op = 12;
        private int rk = 13;
        private int rd = 14;
        private int ad = 15;
        private int dd = 16;
        private int us = 17;
        private int pih = 18;

        /// <summary>
        /// A second set of column positions, also numbered from 1.
        /// </summary>
        private int sl4 = 1;
        private int pn4 = 2;
        private int dt4 = 3;
        private int nm4 = 4;
        private int ag4 = 5;
        private int sx4 = 6;
        private int ad4 = 7;
        private int pl4 = 8;
        private int ph4 = 9;

        public PatientSearch()
        {
            this.InitializeComponent();

            // Works together with the composited style set in CreateParams to cut repaint flicker.
            this.DoubleBuffered = true;

        }




        // Making Mdi Panel smooth | anti flickering effect
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        private void PatientSearch_Load(object sender, EventArgs e)
        {
            Form f;


            try
            {
                // The progress bar is item 3 of the main form's status strip; if this lookup
                // throws, mainPgbar keeps its earlier value.
                f = Application.OpenForms["MainForm"];

                var status = (StatusStrip)f.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)(status.Items[3]);
            }
            catch (Exception )
            { }

            // The progress bar runs on a 0 to 200 scale; the steps set in this file are 5, 25 and
            // 190.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;



            // All three commands share DbModule.con: cmdR and cmdW call stored procedures, while
            // cmdT runs the text query built in fillGrid with a 4800-second timeout.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;

            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;

            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            cmdT.CommandTimeout = 4800;

            // One reader variable is reused for each list, and each reader is closed before the
            // next ExecuteReader on the shared connection.
            SqlDataReader RD = null;


            // Tag must be set before the form loads, because ToString is called on it outside any
            // try block.
            if (this.Tag.ToString() == "External")
            {
                external = true;
            }


            string opselect = "";

            // The grids share one style: alternating row colours, orange selection and fixed
            // fonts.
            g1.BackgroundColor = this.BackColor;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g1.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            g2.BackgroundColor = this.BackColor;
            g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g2.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            g2.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g2.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));


            g4.BackgroundColor = this.BackColor;
            g4.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g4.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g4.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            g4.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g4.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g4.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g4.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g4.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));




            // The same @pFEntry parameter is reused for each caption and only its value changes; a
            // failure at any step jumps to the catch and skips every list after it.
            try
            {
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar, 40);
                cmdR.Parameters[0].Value = "ShowStateOrPcNo";
                lblState.Text = cmdR.ExecuteScalar().ToString() + " [Select Country]";


                cmdR.Parameters[0].Value = "PatientNoCaption";
                lblPatientNo.Text = cmdR.ExecuteScalar().ToString();


                cmdR.Parameters[0].Value = "PatientCaption";
                // The " [A/B/C..]" suffix added here is removed again when the text becomes g1's
                // column header.
                lblPatient.Text = cmdR.ExecuteScalar().ToString() + " [A/B/C..]";


                cmdR.Parameters[0].Value = "dfNationalityId";
                cmdR.ExecuteScalar().ToString();


                cmdR.Parameters[0].Value = "patientSettings";
                opselect = cmdR.ExecuteScalar().ToString();

                // Prefills the patient number box with the registry's default.
                txtPatientNo.Text = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='defaultPatientNo'");

                cmdR.CommandText = "select_all_users";
                cmdR.Parameters.Clear();

                RD = cmdR.ExecuteReader();

                while (RD.Read())
                {
                    cmbModifiedBy.Items.Add(RD["usar"].ToString());
                }
                RD.Close();

                // The placeholder is added after the database items and becomes the shown text, so
                // each list starts with no choice made.
                cmbModifiedBy.Items.Add("-Select One-");
                cmbModifiedBy.Text = "-Select One-";


                cmdR.CommandText = "select_countries_all";
                cmdR.Parameters.Clear();

                RD = cmdR.ExecuteReader();
                while (RD.Read())
                {
                    cmbNationality.Items.Add(RD["country"].ToString());
                }
                RD.Close();

                cmbNationality.Items.Add("-Select One-");
                cmbNationality.Text = "-Select One-";


                cmdR.CommandText = "select_places_all";
                cmdR.Parameters.Clear();

                RD = cmdR.ExecuteReader();
                while (RD.Read())
                {
                    cmbPlace.Items.Add(RD["place"].ToString());
                }
                RD.Close();

                cmbPlace.Items.Add("-Select One-");
                cmbPlace.Text = "-Select One-";



                // City and State get only the placeholder here.
                cmbCity.Items.Add("-Select One-");
                cmbCity.Text = "-Select One-";


                cmbState.Items.Add("-Select One-");
                cmbState.Text = "-Select One-";



                cmdR.CommandText = "select_employees_on_designation";
                cmdR.Parameters.Clear();
                // The doctor list holds employees whose designation is DOCTOR.
                cmdR.Parameters.Add("@pDesignation", SqlDbType.VarChar).Value = "DOCTOR";

                RD = cmdR.ExecuteReader();
                while (RD.Read())
                {
                    cmbDoctor.Items.Add(RD["employee"].ToString());
                }
                RD.Close();

                cmbDoctor.Items.Add("-Select One-");
                cmbDoctor.Text = "-Select One-";


                cmdR.CommandText = "select_categories_all";
                cmdR.Parameters.Clear();

                RD = cmdR.ExecuteReader();
                while (RD.Read())
                {
                    cmbCategory.Items.Add(RD["category"].ToString());
                }
                RD.Close();

                cmbCategory.Items.Add("-Select One-");
                cmbCategory.Text = "-Select One-";
            }
            catch (Exception )
            {
            }

            // Cells can be changed only by code, which is how the serial numbers are written into
            // column 0; programmatic sort mode stops header clicks from sorting on their own.
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;

            foreach (DataGridViewColumn c in g1.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.Programmatic;
            }


            // A birth date falls in the age range when it lies between these two dates. Example:
            // ages 18 to 60 give systemDate minus 60 years as the earliest and minus 18 years as
            // the latest, so the upper age sets the earlier bound.
            dtpAgeFrom.Value = CModule.systemDate.AddYears(-1 * (int)nudAgeTo.Value).Date;
            dtpAgeTo.Value = CModule.systemDate.AddYears(-1 * (int)nudAgeFrom.Value).Date;





            dtpAgeFrom.Visible = false;
            dtpAgeTo.Visible = false;

            dtpFromDate.Format = DateTimePickerFormat.Custom;
            dtpFromDate.CustomFormat = "dd-MM-yyyy";
            // The registration date range defaults to the two years up to systemDate; the picker
            // parses the long date text.
            dtpFromDate.Text = CModule.systemDate.AddYears(-2).ToLongDateString();

            dtpToDate.Format = DateTimePickerFormat.Custom;
            dtpToDate.CustomFormat = "dd-MM-yyyy";
            dtpToDate.Text = CModule.systemDate.ToLongDateString();


            dtpFromDate2.Format = DateTimePickerFormat.Custom;
            dtpFromDate2.CustomFormat = "dd-MM-yyyy";
            dtpFromDate2.Text = CModule.systemDate.AddYears(-2).ToLongDateString();

            dtpToDate2.Format = DateTimePickerFormat.Custom;
            dtpToDate2.CustomFormat = "dd-MM-yyyy";
            dtpToDate2.Text = CModule.systemDate.ToLongDateString();


            dtpDays.Format = DateTimePickerFormat.Custom;
            dtpDays.CustomFormat = "dd-MM-yyyy";
            dtpDays.Text = CModule.systemDate.ToLongDateString();


            string[] opsel;

            try
            {
                // patientSettings is read as fields split on ';': a patient type, then four
                // "1"/"0" flags. Substring(9) skips the first nine characters, which equals the
                // first five single-character fields with their separators; "I;1;0;1;1;AB" gives
                // btnOk3.Tag = ";AB". A string shorter than nine characters throws, and the rest
                // of this block is skipped.
                opsel = opselect.Split(';');
                btnOk3.Tag = opselect.Substring(9);

                // "O" leaves the type options as they are, "I" selects the IP options, and any
                // other value selects the external options.
                if (!opsel[0].Equals("O"))
                {
                    if (opsel[0].Equals("I"))
                    {
                        chkIp.Checked = true;
                        optIp3.Checked = true;
                    }
                    else
                    {
                        chkExternal.Checked = true;
                        optExternal3.Checked = true;
                    }
                }

                // Flags 1 to 4 turn on category, case search, IP column and case registration in
                // that order; cmdSearch_Click reads the first three to decide which columns to
                // show.
                if (opsel[1].Equals("1"))
                {
                    chkCategory3.Checked = true;
                }

                if (opsel[2].Equals("1"))
                {
                    chkCaseSearch3.Checked = true;
                }

                if (opsel[3].Equals("1"))
                {
                    chkShiowIP3.Checked = true;
                }

                if (opsel[4].Equals("1"))
                {
                    chkCaseRegn3.Checked = true;
                }

                // The image file is chosen by DbModule.rensalin and read from the Images folder
                // under the startup path.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + (!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
            }
            catch (Exception )
            {
            }


            // Marks the end of setup.
            formLoaded = true;

            mainPgbar.Visible = false;


            // Runs the nationality handler directly when the combo holds a real country rather
            // than the placeholder.
            if (!cmbNationality.Text.Equals("-Select One-"))
            {
                cmbNationality_SelectedIndexChanged(sender, e);
            }
        }



        /// <summary>
        /// A click on btnSearch starts the background search; a call from any other sender is
        /// treated as the step that shows the results already placed in ds.
        /// </summary>
        private void cmdSearch_Click(object sender, EventArgs e)
        {
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200;
            mainPgbar.Value = 5;

            int width = 120;
            if (sender == btnSearch)
            {
                try
                {
                    // Records the seven filter choices joined by ':' in fixed order: doctor,
                    // category, place, city, state, nationality, modified-by. With only a doctor
                    // "X" chosen the tag is "X:-Select One-:-Select One-:...".
                    btnSearch.Tag = cmbDoctor.Text + ":" + cmbCategory.Text + ":" + cmbPlace.Text + ":" + cmbCity.Text + ":"  + cmbState.Text + ":" + cmbNationality.Text + ":" + cmbModifiedBy.Text;


                    // The grid is detached before ds is cleared, so the old table is no longer
                    // shown while the worker fills it again.
                    g1.DataSource = null;
                    ds.Clear();
                    adp.Dispose();

                    timer1.Enabled = true;
                    bgWorker.RunWorkerAsync();


                    // Disabling the button keeps a second click from calling RunWorkerAsync while
                    // the worker is still busy, which would throw.
                    btnSearch.Enabled = false;


                }
                catch (Exception)
                {
                }
            }
            else
            {
                try
                {
                    // If ds has no table yet, this throws and none of the column layout below is
                    // applied.
                    g1.DataSource = ds.Tables[0];

                    mainPgbar.Value = 190;

                    g1.Columns[pt].Width = 90;
                    g1.Columns[pl].Width = 70;

                    // The Address column takes the space freed by hidden columns. Example: IP and
                    // category both hidden gives 120 + 50 + 70 = 240; only IP hidden gives 170;
                    // neither hidden leaves 120.
                    if (!chkShiowIP3.Checked)
                    {
                        width += 50;
                        g1.Columns[ip].Width = 0;
                        g1.Columns[ip].Visible = false;
                    }

                    if (!chkCategory3.Checked)
                    {
                        // Patient is 90 wide by default and 120 when the category column is
                        // hidden; Place goes from 70 to 140 when case search is off.
                        g1.Columns[pt].Width = 120;
                        width += 70;
                        g1.Columns[cy].Width = 0;
                        g1.Columns[cy].Visible = false;
                    }

                    if (!chkCaseSearch3.Checked)
                    {
                        g1.Columns[pl].Width = 140;
                    }

                    g1.Columns[adr].Width = width;
                    // These widths use fixed positions rather than the named fields, so they
                    // depend on the result's column order.
                    g1.Columns[0].Width = 50;
                    g1.Columns[1].Width = 70;
                    g1.Columns[5].Width = 40;
                    g1.Columns[6].Width = 35;
                    g1.Columns[12].Width = 30;
                    g1.Columns[14].Width = 80;

                    g1.Columns[1].HeaderText = lblPatientNo.Text;
                    g1.Columns[pih].Visible = false;

                    g1.Columns[3].HeaderText = lblPatient.Text.Replace(" [A/B/C..]", "");

                    for (int i = 0; i < g1.ColumnCount; i++)
                    {
                        // Centres the serial, patient number and IP columns, along with positions
                        // 5, 6, 12, 15 and 16.
                        if ((i < 3) || (i == 5) || (i == 6) || (i == 12) || (i == 15) || (i == 16))
                        {
                            g1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        }
                    }

                    // RowCount - 1 leaves out the grid's last row; the serial numbers start at 1.
                    for (int i = 0; i < g1.RowCount - 1; i++)
                    {
                        g1.Rows[i].Cells[0].Value = (i + 1).ToString();
                    }

                    timer1.Tag = "195";

                    mainPgbar.Visible = false;
                }
                catch (Exception )
                {
                }
            }
        }


        /// <summary>
        /// LEFT JOINs keep patients that lack a relation, city, doctor, case or IP row; those
        /// columns come back NULL. The aliases become g1's column headers, and CONVERT style 103
        /// formats dates as dd/mm/yyyy. Under SQL Server's default settings, a combined column such
        /// as Address is NULL when any of its parts is NULL.
        /// </summary>
        private void fillGrid(string whereString)
        {
            string sqlQuery = "";



            SqlDataAdapter adptr = new SqlDataAdapter();
            DataSet d = new DataSet();

            try
            {
                sqlQuery = "SELECT patientNo 'Patient#',ir.ipNo 'Ip#',patient 'Patient',employee 'Doctor',p.dob 'DOB',sex 'Sex',p.guardian + ' [' + co + ']'  AS guardian,p.adress + ',' + city + ',' + fstate + ','+  country 'Address',place + ',' + pin 'Place',PhoneNo,Category,CASE WHEN p.patientType='O' THEN 'Y' ELSE 'N' END AS 'OP',casee 'Case',p.Remarks,CONVERT(varchar,regDate,103) + ';' + CONVERT(varchar,regTime,103) 'Regn Date:Time',CONVERT(varchar,fromDate,103)+ ';' + CONVERT(varchar,fromTime,103) 'Admitted Date:Time',CONVERT(varchar,toDate,103)+ ';' + CONVERT(varchar,toTime,103) 'Discharged Date:Time',usar 'Modified By' FROM patients p LEFT JOIN relations r ON  p.relationId=r.relationId LEFT JOIN cities c ON p.cityId=c.cityId LEFT JOIN countries cN ON p.countryId=cN.countryId LEFT JOIN categories cT ON p.categoryId= cT.categoryId LEFT JOIN states st ON p.stateId=st.stateId LEFT JOIN places pl ON p.placeId=pl.placeId LEFT JOIN doctors d ON p.doctorId=d.doctorId LEFT JOIN employees em ON p.doctorId=em.employeeId LEFT JOIN users u ON p.lmyUserId=u.userId LEFT JOIN cases cA ON p.caseId=cA.caseId LEFT JOIN ipRegister ir ON p.patientId=ir.patientId WHERE";

                // Clearing first keeps parameters from an earlier run off this shared command.
                cmdT.Parameters.Clear();

                if (!txtPatientNo.Text.Equals("") || !txtIpNo.Text.Equals(""))
                {
                    // A patient number takes precedence; the IP number is used only when the
                    // patient number box is empty. Only the patient number is trimmed.
                    if (!txtPatientNo.Text.Equals(""))
                    {
                        whereString += " p.patientNo=@pPatientNo";
                        cmdT.Parameters.Add("@pPatientNo", SqlDbType.VarChar).Value = txtPatientNo.Text.Trim();
                    }
                    else
                    {
                        whereString += " ir.ipNo=@pIpNo";
                        cmdT.Parameters.Add("@pIpNo", SqlDbType.VarChar).Value = txtIpNo.Text;
                    }
                }


                cmdT.CommandText = sqlQuery + whereString + " ORDER BY regDate,patientNo";
                adptr.SelectCommand = cmdT;
                adptr.Fill(d);

                // Binds the result straight to g1 instead of ds, using a local adapter and data
                // set.
                g1.DataSource = d.Tables[0];
            }
            catch (Exception )
            {
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Tag is read as "name;n". When n is an integer, the first CModule.displayorder
                // entry equal to n is set to 0; with "Search;4" the first 4 becomes 0. The form
                // closes either way.
                string[] tg = Tag.ToString().Split(';');
                int y = 0;

                if (tg.Length > 1)
                {
                    if (int.TryParse(tg[1], out y))
                    {
                        for (int i = 0; i < CModule.displayorder.Length; i++)
                        {
                            if (CModule.displayorder[i] == int.Parse(tg[1]))
                            {
                                CModule.displayorder[i] = 0;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception )
            { }

            Close();
        }


        private void txtIpNo_Leave(object sender, EventArgs e)
        {
            SqlDataReader RD = null;

            // The lookup runs only for a non-empty IP number that differs from the last one looked
            // up.
            if (txtIpNo.Text != "" && oldIpNo != txtIpNo.Text)
            {
                try
                {
                    cmdR.CommandText = "select_patientDetails_on_ipNo";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pIpNo", SqlDbType.VarChar, 20).Value = txtIpNo.Text;

                    RD = cmdR.ExecuteReader();
                    // Copies the patient number only when a row exists and its value is not NULL;
                    // otherwise the box keeps its text.
                    if (RD.Read() && RD["patientNo"] != DBNull.Value)
                    {
                        txtPatientNo.Text = RD["patientNo"].ToString();
                    }
                }
                catch (Exception )
                {
                }
                finally
                {
                    if (RD != null) RD.Close();
                    // Updated in finally, so a number that failed is not retried until the text
                    // changes.
                    oldIpNo = txtIpNo.Text;
                }
            }
        }

        private void btnExporttoExcel_Click(object sender, EventArgs e)
        {
            int i = 0;
            int j = 0;
            int k = 0;

            int rowsCount = 0;
            int colCount = 0;
            string mediaStr = "";
            string cName = "";
            string ln2 = "";
            string ln3 = "";
            string srPath = "";
            string msg = "";

            DataGridViewRow r;

            ExcelLibrary.ExcelDocument xlWkbook = new ExcelLibrary.ExcelDocument();


            Font myF = new Font("Verdana", 14, FontStyle.Bold);
            Font myF2 = new Font("Arial", 12, FontStyle.Bold);
            Font myF3 = new Font("Arial", 10, FontStyle.Bold);


            try
            {
                cName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                ln2 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                ln3 = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='thirdLine'");
                // The printingMedia setting is used as a path prefix joined directly to the file
                // name, so it must end with a directory separator.
                mediaStr = ConfigurationManager.AppSettings["printingMedia"];




                rowsCount = g1.RowCount - 1;  //because we added 1 for the last Row in grid view
                colCount = g1.ColumnCount;


                // Requires the parent form to be MainForm; the workbook's user name is the text of
                // status strip item 0.
                xlWkbook.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                xlWkbook.CodePage = CultureInfo.CurrentCulture.TextInfo.ANSICodePage;

                xlWkbook.ColumnWidth(0, 120);
                xlWkbook.ColumnWidth(1, 150);
                xlWkbook.ColumnWidth(2, 150);
                xlWkbook.ColumnWidth(3, 120);
                xlWkbook.ColumnWidth(4, 150);
                xlWkbook.ColumnWidth(5, 180);
                xlWkbook.ColumnWidth(6, 180);
                xlWkbook.ColumnWidth(7, 180);
                xlWkbook.ColumnWidth(8, 80);
                xlWkbook.ColumnWidth(9, 80);
                xlWkbook.ColumnWidth(10, 80);
                xlWkbook.ColumnWidth(11, 80);
                xlWkbook.ColumnWidth(12, 80);
                xlWkbook.ColumnWidth(13, 60);





                //formatting the title rows
                i = 1;
                // Styles sheet rows 1 to 5 across as many columns as g1 has: rows 1 and 5 in the
                // large font, rows 2 to 4 in the smaller one. Row 5 is then switched to the
                // smaller font for its title cell.
                while (i <= 5)
                {
                    j = 0;
                    while (j < colCount)
                    {//i=rows,j=cols


                        if (i == 1 || i == 5)
                        {
                            xlWkbook[i, j].Font = myF;
                        }
                        else
                        {
                            xlWkbook[i, j].Font = myF2;
                        }



                        xlWkbook[i, j].ForeColor = ExcelColor.DarkRed;
                        xlWkbook[i, j].Alignment = Alignment.MiddleCenter;

                        j++;
                    }

                    i++;
                }





                // The company name, second and third lines and the date range title all go in
                // sheet column 2; row 4 is left empty.
                xlWkbook[1, 2].Value = cName;

                xlWkbook[2, 2].Value = ln2;
                xlWkbook[3, 2].Value = ln3;
                xlWkbook.WriteCell(4, 2, "");

                xlWkbook[5, 2].Font = myF2;
                xlWkbook.WriteCell(5, 2, "List of Patients - Regn Date between [ " + dtpFromDate.Text + " - " + dtpToDate.Text + "]");



                //insert header to row 7
                j = 1;//skip serialno
                // Grid columns 1 to colCount - 2 go to sheet columns 0 onward, so the serial
                // column and the last grid column are left out. Example: 19 grid columns put
                // columns 1 to 17 in sheet columns 0 to 16.
                while (j < colCount - 1)
                {
                    xlWkbook[7, j - 1].Font = myF3;
                    xlWkbook[7, j - 1].Value = g1.Columns[j].HeaderText;
                    j++;
                }


                //for rows
                i = 0;
                k = 8;

                // Grid row i goes to sheet row 8 + i, and null cells are written as empty text.
                while (i < rowsCount)
                {
                    r = g1.Rows[i];

                    //for cols
                    j = 1;//skip serialno
                    while (j < colCount - 1)
                    {
                        xlWkbook[k, j - 1].Value = (r.Cells[j].Value != null ? r.Cells[j].Value.ToString() : "");

                        j++;
                    }
                    i++;
                    k++;
                }


                try
                {
                    // FileMode.Create overwrites an earlier Patients_List.xls; starting a process
                    // on the file path opens it with the program associated with .xls.
                    FileStream ofs = new FileStream(mediaStr + "Patients_List.xls", FileMode.Create);
                    xlWkbook.Save(ofs);
                    ofs.Close();


                    Process P = new Process();
                    ProcessStartInfo psinfo = new ProcessStartInfo(mediaStr + "Patients_List.xls");
                    P.StartInfo = psinfo;
                    P.Start();

                }
                catch (Exception ex)
                {
                    msg = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // An error whose text contains "privilege" gets the drive advice; any other
                    // error shows its message with the configured path.
                    MessageBox.Show(ex.ToString().Contains("privilege") ? msg : ex.Message.ToString() + " " + mediaStr + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {

                // Reports the exception message and its Source under the label "Line".
                srPath = "Error: ";
                srPath += ex.Message;
                srPath += " Line: ";
                srPath += ex.Source;
                MessageBox.Show(srPath, "Error");
            }
        }

        private void nudAgeFrom_ValueChanged(object sender, EventArgs e)
        {
            // The lower age sets the later birth-date bound. Example: 18 gives a bound 18 years
            // before systemDate.
            dtpAgeTo.Value = CModule.systemDate.AddYears(-1 * (int)nudAgeFrom.Value).Date;
        }

        private void nudAgeTo_ValueChanged(object sender, EventArgs e)
        {
            dtpAgeFrom.Value = CModule.systemDate.AddYears(-1 * (int)nudAgeTo.Value).Date;
        }

        private void txtPatientNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only letters, digits, backspace (8) and '/' are accepted; other keys are swallowed.
            // Pasted text does not raise KeyPress, so it is not filtered here.
            if (!char.IsDigit(e.KeyChar) && !char.IsLetter(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '/')
            {
                e.Handled = true;
            }
        }

        private void txtIpNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsLetter(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '/')
            {
                e.Handled = true;
            }
        }
    }
}
