/*
 * A Windows Forms screen for entering patient service requests, with lab tests, radiology, minor
 * procedures and other tests, alongside an inbox and a patient grid. On load it binds two
 * stored-procedure commands to the shared DbModule connection and then runs staged setup: it reads
 * settings, fills lookup combo boxes, may lock the doctor selection, lists messages, styles
 * pickers and grids, labels the host window's tool strip and starts a refresh timer. Each stage
 * sits in its own try block, so a failure in one stage does not stop the later ones. A Tag
 * containing "inner" marks the form as embedded; it then leaves the parent tool strip alone and
 * searches the patient number carried in the Tag. Clicking a row of g1 loads that row's patient
 * through the same search handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Configuration;
using System.Net.Mail;

namespace Welsaren
{
    public partial class ServiceRequest : Form
    {
        /// <summary>
        /// Nine consecutive integer constants, numbered 0 through 8.
        /// </summary>
        const int sl = 0;
        const int ee = 1;
        const int rt = 2;
        const int rq1 = 3;
        const int rq2 = 4;
        const int td = 5;
        const int cd = 6;
        const int rm = 7;
        const int rih = 8;

        int previousPage = 4;
        int currentPage = 4;

        bool searchActive = false;
        bool b4MainTabOpened = true;
        bool showAddressInDrPage = false;
        bool askB4SavingHp = false;
        bool changes = false;

        int clickedRow;
        int clickedId;
        int clickedId1;
        int tockenId;

        /// <summary>
        /// Created in Consultation_Load and bound to DbModule.con as a stored-procedure command, so
        /// it must not be used before the form has loaded.
        /// </summary>
        SqlCommand cmdR = null;//for reading data
        SqlCommand cmdW = null;//for writing data

        string gPatientNo = "";
        string fmtStr = "";
        int rowCount = 4;

        bool mainPageSaved = true;
        string patientNoCaption = "";


        string refreshPatientListOpMints = "0";
        string complaints2Nursing = "0";
        int prevPage32 = 0;
        int currentPage32 = 0;

        LinkLabel lnkDropBox;
        LinkLabel lnkLab;
        LinkLabel lnkRadiology;
        LinkLabel lnkOtherTest;
        LinkLabel lnkProc;
        LinkLabel lnkPharma;
        LinkLabel lnkPrev;
        LinkLabel lnkOtherDept;
        LinkLabel lnkSvcReq;
        LinkLabel lnkLab2;
        LinkLabel lnkRadiology2;
        LinkLabel lnkOtherTest2;
        LinkLabel lnkProc2;
        LinkLabel lnkPharma2;
        LinkLabel lnkOtherDept2;
        LinkLabel lnkSvcReq2;
        CheckBox chkAdmit;
        Button btnOp;
        Button btnRef;
        Button btnBoth;
        Button btnIp;
        DataGridViewRow gdr;
        int g3R;
        int g32R;
        int g33R;
        int g52R;
        int g44R;

        #region //Standard Codes

        public ServiceRequest()
        {
            InitializeComponent();

            this.DoubleBuffered = true;

        }

        /// <summary>
        /// Adding WS_EX_COMPOSITED makes Windows paint the whole window, child controls included,
        /// bottom-up through one off-screen buffer. Together with DoubleBuffered in the
        /// constructor, this reduces flicker when the many grids and group boxes redraw.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return createParams;
            }
        }

        /// <summary>
        /// Order matters here: the commands must exist before any query runs, and the combo lists
        /// are filled before their default texts are set, so that the defaults match existing
        /// items.
        /// </summary>
        private void Consultation_Load(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            searchActive = true;
            string category = "";
            string entries = "";
            int counter = 0;
            float columnResoltionOffset = 0;

            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;

            try
            {
                // If either key is missing from app settings, the null value throws inside this
                // try block; chkMyEntries is then left as it was and columnResoltionOffset stays
                // 0.
                entries = ConfigurationManager.AppSettings["showDoctorEntriesByDf"];
                chkMyEntries.Checked = entries.Equals("1");
                // The setting is an adjustment to a base of 100 percent, so a value of "-10" gives
                // 90.
                columnResoltionOffset = 100 + float.Parse(ConfigurationManager.AppSettings["columResolutionOffset2"]);

            }
            catch (Exception ex)
            {

            }
            try
            {
                // One select_entryValue command serves several settings: only Parameters[0].Value
                // changes between the ExecuteScalar calls, and each call returns a single value.
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);

                cmdR.Parameters[0].Value = "askB4SavingHr";
                askB4SavingHp = cmdR.ExecuteScalar().ToString() == "1";

                cmdR.Parameters[0].Value = "PatientNoCaption";
                patientNoCaption = cmdR.ExecuteScalar().ToString();

                cmdR.Parameters[0].Value = "showInboxInConsulting";
                if (cmdR.ExecuteScalar().ToString().Equals("0"))
                {
                    tab.TabPages.Remove(tabPage4);
                }

                cmdR.Parameters[0].Value = "dfMedicalDeptId";
                // The stored department id is turned into a category name through the categories
                // table. The name is then applied below unless it is "NA" or "0".
                category = cmdR.ExecuteScalar().ToString();
                category = DbModule.getSingleFieldT("categories", "category",
                    "categoryId=" + category);

                // Parameters are cleared before each new procedure so that the previous
                // procedure's parameters are not sent along with it.
                cmdR.CommandText = "select_categories_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbCategory.Items.Add(dr["category"].ToString());
                }
                // Each reader is closed before the next Execute call, because a SqlConnection
                // without multiple active result sets allows only one open reader at a time.
                dr.Close();
                if (!category.Equals("NA") && !category.Equals("0"))
                {
                    cmbCategory.Text = category;
                }
                cmdR.CommandText = "select_employees_on_designation";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pDesignation", SqlDbType.VarChar).Value = "DOCTOR";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbDoctor.Items.Add(new DataItem(int.Parse(dr["employeeId"].ToString()),
                        dr["employee"].ToString()));
                    cmbDoctor2.Items.Add(new DataItem(int.Parse(dr["employeeId"].ToString()),
                        dr["employee"].ToString()));
                }
                dr.Close();
                // The "-Select One-" item carries id 0 and is added after the doctors. Setting the
                // text to it makes 0 the default, unselected doctor.
                cmbDoctor.Items.Add(new DataItem(0, "-Select One-"));
                cmbDoctor.Text = "-Select One-";

                cmbDoctor2.Items.Add(new DataItem(0, "-Select One-"));
                cmbDoctor2.Text = "-Select One-";
                cmdR.CommandText = "select_category_on_UserId";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                // The category tied to the logged-in user, when it is not "NA", overrides the
                // department default chosen above.
                category = cmdR.ExecuteScalar().ToString();
                if (!category.Equals("NA"))
                {
                    cmbCategory.Text = category;
                }

                string idStr = "0";
                cmdR.CommandText = "check_permission_on_userId";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "Service Request";
                cmdR.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                // The permission result is split on ';'. Field 2 is matched against each doctor's
                // idField and field 1 becomes the displayed name. For "x;Name;12", the doctor
                // whose id is 12 is selected and the combo is disabled, so the user cannot pick
                // another doctor.
                string[] dd = cmdR.ExecuteScalar().ToString().Split(';');
                if (dd.Length > 1)
                {
                    for (counter = 0; counter < cmbDoctor.Items.Count; counter++)
                    {
                        DataItem di2 = (DataItem)cmbDoctor.Items[counter];
                        idStr = di2.idField.ToString();
                        if (idStr.Equals(dd[2].Trim()))
                        {
                            cmbDoctor.Text = dd[1].Trim();
                            cmbDoctor.SelectedItem = di2;
                            cmbDoctor.Enabled = false;
                            // For a form tagged "inner", the match still locks the combo but the
                            // parent tool strip is not touched.
                            if (this.Tag.ToString().ToLower().Contains("inner"))
                            {
                                break;
                            }
                            ((MainForm)this.ParentForm).toolStrip1.Items[11].Text =
                                cmbDoctor.Text;
                            break;
                        }
                    }
                }
                cmdR.CommandText = "get_latest_messages_on_userId";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                // Messages are requested for the system date held in CModule and the current clock
                // hour, from 0 to 23.
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.ToLongDateString();
                cmdR.Parameters.Add("@pTime", SqlDbType.SmallInt).Value = DateTime.Now.Hour;
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    // Each message row increments counter and is appended as a numbered paragraph
                    // followed by a blank line. The final counter value goes into the Inbox
                    // caption.
                    counter++;
                    entries = entries + counter.ToString() + ". " + dr["fmessage"] + "\n\n";
                }
                dr.Close();
                lblMsg.Text = entries;
                tab.Text = "Inbox [" + counter.ToString() + " Msg(s)]";


                cmdR.CommandText = "select_testGroup_all";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    // Each test group goes both into the single-choice combo and into the checked
                    // list used for picking several groups.
                    cmbTestGroup.Items.Add(dr["testGroup"].ToString());
                    chkGroupTest.Items.Add(dr["testGroup"].ToString());
                }
                dr.Close();
                cmbTestGroup.Items.Add("-Select One-");
                cmbTestGroup.Text = "-Select One-";

                cmdR.CommandText = "select_labTestDetails_all";

                // No earlier Clear is needed here, because the list was already emptied for
                // select_testGroup_all. The decimal count is 2 when fmtStr is the two-decimal
                // pattern, and 3 otherwise.
                cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    // The test name is read by position, from the fourth column of the result.
                    cmbTestName.Items.Add(dr[3].ToString());
                    chkSingleTest.Items.Add(dr[3].ToString());
                }
                dr.Close();
                cmbTestName.Items.Add("-Select One-");
                cmbTestName.Text = "-Select One-";

                // One parameterised query is run three times with a different group value each
                // time, filling cmbService2, cmbService3 and cmbService4 in turn.
                cmdR.CommandText = "select_services_unreserved_on_group";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pServiceGroup", SqlDbType.VarChar).Value = "RADIOLOGY";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbService2.Items.Add(dr["serviceName"].ToString());
                }
                dr.Close();
                cmdR.Parameters[0].Value = "MINOR PROCEDURES";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbService3.Items.Add(dr["serviceName"].ToString());
                }
                dr.Close();
                cmdR.Parameters[0].Value = "OTHER TESTS";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbService4.Items.Add(dr["serviceName"].ToString());
                }
                dr.Close();
                // Placeholders are added after the data rows and then chosen as the text, so every
                // service combo starts at "-Select One-". cmbService5 and all sub-service combos
                // hold only the placeholder at this point.
                cmbService2.Items.Add("-Select One-");
                cmbService2.Text = "-Select One-";
                cmbService3.Items.Add("-Select One-");
                cmbService3.Text = "-Select One-";
                cmbService4.Items.Add("-Select One-");
                cmbService4.Text = "-Select One-";
                cmbService5.Items.Add("-Select One-");
                cmbService5.Text = "-Select One-";

                cmbSubService2.Items.Add("-Select One-");
                cmbSubService2.Text = "-Select One-";
                cmbSubService3.Items.Add("-Select One-");
                cmbSubService3.Text = "-Select One-";
                cmbSubService4.Items.Add("-Select One-");
                cmbSubService4.Text = "-Select One-";
                cmbSubService5.Items.Add("-Select One-");
                cmbSubService5.Text = "-Select One-";
            }
            catch (Exception ex)
            {
            }
            try
            {
                searchActive = true;
                // All pickers show dd-MM-yyyy and default to the system date.
                dtpDate.Format = DateTimePickerFormat.Custom;
                dtpDate.CustomFormat = "dd-MM-yyyy";
                dtpDate.Text = CModule.systemDate.ToLongDateString();
                dtpFrom.Format = DateTimePickerFormat.Custom;
                dtpFrom.CustomFormat = "dd-MM-yyyy";
                // The search range starts 30 days back; a system date of 31 March gives a start
                // date of 1 March.
                dtpFrom.Text = CModule.systemDate.AddDays(-30).ToLongDateString();
                dtpTo.Format = DateTimePickerFormat.Custom;
                dtpTo.CustomFormat = "dd-MM-yyyy";
                dtpTo.Text = CModule.systemDate.ToLongDateString();
                dtpLabDate.Format = DateTimePickerFormat.Custom;
                dtpLabDate.CustomFormat = "dd-MM-yyyy";
                dtpLabDate.Text = CModule.systemDate.ToLongDateString();
                dtpRadioDate.Format = DateTimePickerFormat.Custom;
                dtpRadioDate.CustomFormat = "dd-MM-yyyy";
                dtpRadioDate.Text = CModule.systemDate.ToLongDateString();
                dtpMinorDate.Format = DateTimePickerFormat.Custom;
                dtpMinorDate.CustomFormat = "dd-MM-yyyy";
                dtpMinorDate.Text = CModule.systemDate.ToLongDateString();
                dtpOtherDate.Format = DateTimePickerFormat.Custom;
                dtpOtherDate.CustomFormat = "dd-MM-yyyy";
                dtpOtherDate.Text = CModule.systemDate.ToLongDateString();

                gpbLab.BackColor = Color.FromArgb(255, 224, 192);
                gpb2.BackColor = Color.FromArgb(192, 255, 192);
                gpb3.BackColor = Color.FromArgb(255, 255, 192);
                gpb4.BackColor = Color.FromArgb(192, 255, 192);
                gpb5.BackColor = Color.FromArgb(192, 255, 192);
                gpb6.BackColor = Color.FromArgb(255, 255, 192);

                // EditProgrammatically blocks direct typing into cells, and Programmatic sort mode
                // stops header clicks from reordering rows by themselves.
                g1.EditMode = DataGridViewEditMode.EditProgrammatically;
                foreach (DataGridViewColumn dgvc in g1.Columns)
                {
                    dgvc.SortMode = DataGridViewColumnSortMode.Programmatic;
                }
                g1.BackgroundColor = Color.AntiqueWhite;
                g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;


                g1.EditMode = DataGridViewEditMode.EditProgrammatically;
                g2.EditMode = DataGridViewEditMode.EditProgrammatically;
                foreach (DataGridViewColumn dgvc in g2.Columns)
                {
                    dgvc.SortMode = DataGridViewColumnSortMode.Programmatic;
                }
                g2.BackgroundColor = this.BackColor;
                g2.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g2.RowsDefaultCellStyle.ForeColor = Color.Green;
                g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g2.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g2.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                g2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g2.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9,
                    FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
                g2.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular,
                    GraphicsUnit.Point, ((System.Byte)(0)));


                Convert.ToInt16(g2.Width * columnResoltionOffset / 100);
            }
            catch (Exception ex)
            {
            }

            try
            {
                Image iCategory = Image.FromFile(Application.StartupPath
                    + "\\Images\\index1.jpeg");
            }
            catch (Exception ex)
            {
            }
            // searchActive is held true during the earlier stages and is cleared here, before the
            // tool strip and timer setup.
            searchActive = false;
            lblHelp.Visible = true;
            entries = ConfigurationManager.AppSettings["showAddressInDrPage"];
            showAddressInDrPage = entries.Equals("1");
            // Only a top-level form relabels the host MainForm tool strip. Items are addressed by
            // fixed index, and item 12 reads "Adrs:" or "Ph:" depending on showAddressInDrPage.
            // When addresses are shown, item 13 is widened to 200.
            if (!this.Tag.ToString().ToLower().Contains("inner"))
            {
                if (showAddressInDrPage)
                {
                    ((MainForm)this.ParentForm).toolStrip1.Items[13].Width = 200;
                }
                ((MainForm)this.ParentForm).toolStrip1.Items[0].Text = "Patient#";
                ((MainForm)this.ParentForm).toolStrip1.Items[2].Text = "Name";
                ((MainForm)this.ParentForm).toolStrip1.Items[5].Text = "Sex";
                ((MainForm)this.ParentForm).toolStrip1.Items[7].Text = "Age";
                ((MainForm)this.ParentForm).toolStrip1.Items[9].Text = "Wt";
                ((MainForm)this.ParentForm).toolStrip1.Items[12].Text = showAddressInDrPage ? "Adrs:" : "Ph:";
                ((MainForm)this.ParentForm).toolStrip1.Items[14].Text = "Time";

                ((MainForm)this.ParentForm).toolStrip1.Items[1].BackColor = Color.White;
                ((MainForm)this.ParentForm).toolStrip1.Items[3].BackColor = Color.White;
                ((MainForm)this.ParentForm).toolStrip1.Items[6].BackColor = Color.White;
                ((MainForm)this.ParentForm).toolStrip1.Items[8].BackColor = Color.White;
                ((MainForm)this.ParentForm).toolStrip1.Items[10].BackColor = Color.White;
                ((MainForm)this.ParentForm).toolStrip1.Items[13].BackColor = Color.White;

            }
            // The timer handler runs once straight away with searchActive true. The timer itself
            // starts only when the configured minutes are not "0"; the value is converted to
            // milliseconds, so "5" gives 300000.
            refreshPatientListOpMints = ConfigurationManager.AppSettings["refreshPatientListOpMints"];
            searchActive = true;
            timer1_Tick(sender, e);
            if (!refreshPatientListOpMints.Equals("0"))
            {
                timer1.Enabled = true;
                timer1.Interval = (int.Parse(refreshPatientListOpMints)) * 60 * 1000;
            }
            try
            {
                // DbModule.rensalin picks which logo file is used. The same Image instance is then
                // shared by the form and its tab pages.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\"
                    + (DbModule.rensalin ? "frntlogo3.jpg" : "veltenex2.jpg"));
                // The tab pages reuse the form's Image instance rather than loading the file
                // again.
                tabPage1.BackgroundImage = this.BackgroundImage;
                tabPage3.BackgroundImage = this.BackgroundImage;
                tabPage4.BackgroundImage = this.BackgroundImage;
                // Widening tspName is likewise skipped for a form tagged "inner".
                if (!this.Tag.ToString().ToLower().Contains("inner"))
                {
                    ((MainForm)this.ParentForm).toolStrip1.Items["tspName"].Width = 220;
                }
            }
            catch (Exception ex)
            {
            }

            entries = "Select an Entry from the list OR Type directly inside the box"
                + " [Type one/more LETTER instead  of A for List]";

            try
            {
                searchActive = false;
                // The timer handler runs a second time, now with searchActive false.
                timer1_Tick(sender, e);
                if (this.Tag.ToString().Contains("inner"))
                {
                    // An embedded form's Tag takes the form "inner;<patient number>". The second
                    // field is put into txtPatientNo and searched as if typed in, so that patient
                    // is loaded on open.
                    string[] rTag = this.Tag.ToString().Split(';');
                    txtPatientNo.Text = rTag[1];
                    btnSearch_Click(sender, e);
                }


            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        /// <summary>
        /// Selecting a row hands that row's patient to btnSearch_Click, so loading a patient always
        /// goes through the search path.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The final row index is excluded. With a RowCount of 5, only rows 0 to 3 respond.
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
                {
                    // Column 2 is taken as the patient number. A cell with a null value throws
                    // here and is absorbed by the catch, so the click does nothing.
                    txtPatientNo.Text = g1.CurrentRow.Cells[2].Value.ToString();
                    btnSearch_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
            }

        }
    }
}
