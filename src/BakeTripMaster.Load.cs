/*
 * Runs a manufacturing-trip settings form on the shared connection DbModule.con. Loading reads
 * named settings, fills the combo boxes, sizes the grids and fills grid g2 with the items of the
 * configured output commodity, where column 5 holds the quantity typed by the user. Saving writes
 * one parent row and one sub row per filled quantity in a single transaction, and removing deletes
 * both only when no mfgTripMaster row uses the trip. Three commands are shared: cmdR reads, cmdW
 * runs the save procedures and cmdT runs inline SQL, while columnNdx, set by g2_CellClick, steers
 * the key filter.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Configuration;

namespace Welsaren
{
    public partial class BakeTripMaster : Form
    {
        /// <summary>
        /// Takes the base creation parameters first, so every style they already hold is kept, then
        /// ORs one extended-style bit into them before the window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleParam = base.CreateParams;
                handleParam.ExStyle |= 0x02000000;
                return handleParam;
            }
        }
        /// <summary>
        /// fmtStr starts at two decimals and is reset during load from the paisaHas2DigitsOnly
        /// setting, to two decimals when it reads "1" and to three otherwise.
        /// </summary>
        private string fmtStr = "{0:0.00}"; private string oldEntryNo = "";
        public BakeTripMaster()
        {
            InitializeComponent();
            // Set after InitializeComponent, so the designer-built controls exist before buffering
            // is switched on.
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Order matters: the commands are built before any query, each combo is filled before its
        /// Text is set, and formLoaded is set only as the last step. A failure inside the database
        /// block skips the rest of that block, but the background image, the g3 and g03 styling,
        /// the tooltips and the layout below still run.
        /// </summary>
        private void PolicyRates_Load(object sender, EventArgs e)
        {
            Form mf; StatusStrip ssOne;
            // Finds the main form's status strip and takes its item at index 3 as the progress
            // bar; if the main form is not open, the empty catch leaves mainPgbar as it was.
            try
            {
                mf = Application.OpenForms["MainForm"];
                ssOne = (StatusStrip)mf.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)ssOne.Items[3];
            }
            catch (Exception) { }
            // With a maximum of 200, a value of 25 fills an eighth of the bar.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true;
            mainPgbar.Value = 25;

            // cmdR and cmdW run stored procedures; cmdT keeps the default Text type because it
            // runs inline SQL in btnRemove2_Click. All three share DbModule.con, so a transaction
            // begun on it must be assigned to whichever command writes.
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            g2.BackgroundColor = this.BackColor;

            dtpDate.Format = DateTimePickerFormat.Custom;
            dtpDate.CustomFormat = "dd-MM-yyyy";
            dtpDate.Text = CModule.systemDate.ToLongDateString();

            dtpFinishDate.Format = DateTimePickerFormat.Custom;
            dtpFinishDate.CustomFormat = "dd-MM-yyyy";
            dtpFinishDate.Text = CModule.systemDate.ToLongDateString();

            dtpFromDate.Format = DateTimePickerFormat.Custom;
            dtpFromDate.CustomFormat = "dd-MM-yyyy";
            // The From picker is one day before the system date and the To picker is on it, so the
            // default range covers yesterday and today.
            dtpFromDate.Value = CModule.systemDate.AddDays(-1);
            dtpToDate.Format = DateTimePickerFormat.Custom;
            dtpToDate.CustomFormat = "dd-MM-yyyy";
            dtpToDate.Text = CModule.systemDate.ToLongDateString();

            SqlDataReader dr = null; int rwNo = 1;
            try
            {
                // select_entryValue returns one named setting. Only the value of its single
                // parameter changes for each following read.
                cmdR.CommandText = "select_entryValue";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar);
                cmdR.Parameters[0].Value = "paisaHas2DigitsOnly";
                if (cmdR.ExecuteScalar().ToString() == "1")
                {
                    fmtStr = "{0:0.00}";
                }
                else
                {
                    fmtStr = "{0:0.000}";
                }
                cmdR.Parameters[0].Value = "mfgTripRateType";
                string mfgTripRateType = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "mfgProcessName";
                string mfgProcessName = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "mfgDfTripId";
                string mfgDfTripId = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "mfgInputCommodityId";
                string mfgInputCommodityId = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "mfgOutputCommodityId";
                string mfgOutputCommodityId = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "mfgDfOutputQty";
                txtDfOutputQty.Text = cmdR.ExecuteScalar().ToString();
                cmdR.Parameters[0].Value = "mfgDfStatusId";
                string mfgDfStatusId = cmdR.ExecuteScalar().ToString();
                // The singleStageMfgProcess flag is parked in cmbStatus.Tag and tested at the end
                // of this block to enable the status controls.
                cmdR.Parameters[0].Value = "singleStageMfgProcess";
                cmbStatus.Tag = cmdR.ExecuteScalar().ToString();
                txtMfgProcessName.Tag = mfgProcessName;
                // The placeholder is added after the database rows, so it is the last item; later
                // checks compare Text against this exact string.
                cmdR.CommandText = "get_mfgTripNames_filled";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbMfgTrip.Items.Add(dr["mfgTrip"].ToString());
                    cmbMfgTrip3.Items.Add(dr["mfgTrip"].ToString());
                    cmbMfgTrip4.Items.Add(dr["mfgTrip"].ToString());
                }
                dr.Close();
                cmbMfgTrip.Items.Add("-Select One-");
                cmbMfgTrip3.Items.Add("-Select One-");
                cmbMfgTrip4.Items.Add("-Select One-");

                // cmbMfgTrip2, the master-tab combo, comes from a different procedure than the
                // three combos filled above.
                cmdR.CommandText = "get_mfgTripNames";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbMfgTrip2.Items.Add(dr["mfgTrip"].ToString());
                }
                dr.Close();
                cmbMfgTrip2.Items.Add("-Select One-");
                cmbMfgTrip2.Text = "-Select One-";

                cmdR.CommandText = "select_employeeNo_all";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pLimitEmployeeId", SqlDbType.SmallInt).Value = 1;
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbEmpNo.Items.Add(dr[0].ToString());
                    cmbEmpNo3.Items.Add(dr[0].ToString());
                }
                dr.Close();
                cmbEmpNo.Items.Add("-Select One-");
                cmbEmpNo.Text = "-Select One-";
                cmbEmpNo3.Items.Add("-Select One-");
                cmbEmpNo3.Text = "-Select One-";

                cmdR.CommandText = "get_mfgTripStatus";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbStatus.Items.Add(dr["fstatus"].ToString());
                    cmbStatus3.Items.Add(dr["fstatus"].ToString());
                    cmbStatus4.Items.Add(dr["fstatus"].ToString());
                }
                dr.Close();
                // Of the three status combos, only cmbStatus3 gets the placeholder item.
                cmbStatus3.Items.Add("-Select One-");

                cmdR.CommandText = "select_all_users";
                cmdR.Parameters.Clear();
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbUser.Items.Add(dr["usar"].ToString());
                }
                dr.Close();
                cmbUser.Items.Add("-Select One-");
                cmbUser.Text = "-Select One-";

                // The result is split on ';' and its first part, trimmed, goes into cmbEmpNo only
                // when there are at least two parts; a result such as "E5;Y" gives "E5", and a
                // result without ';' leaves the placeholder.
                cmdR.CommandText = "check_permission_on_userId";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "INVENTORY-STOCK REPORTS";
                cmdR.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                string[] s1 = cmdR.ExecuteScalar().ToString().Split(';');
                if (s1.Length > 1)
                {
                    cmbEmpNo.Text = s1[0].Trim();
                }

                cmdR.CommandText = "select_commodities_all";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pInventory", SqlDbType.VarChar).Value = "Y";
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbCommodity.Items.Add(dr["commodity"].ToString());
                    cmbCommodity2.Items.Add(dr["commodity"].ToString());
                }
                dr.Close();
                cmbCommodity.Items.Add("-Select One-");
                cmbCommodity2.Items.Add("-Select One-");

                // Gets the next entry number for the "consumptionNo" series at the login location.
                txtEntryNo.Text = DbModule.getEntryNoWithYear("consumptionNo", DbModule.loginLocationId);

                // The rate types are fixed to 1 to 4, and the configured mfgTripRateType is then
                // shown as the Text.
                for (int i = 1; i <= 4; i++)
                {
                    cmbRateType.Items.Add(i.ToString());
                }
                cmbRateType.Text = mfgTripRateType;

                string s = ConfigurationManager.AppSettings["askb4SavingIm"];
                // Only the exact string "1" turns askB4SavingIm on; any other value turns it off.
                askB4SavingIm = (s.Equals("1")) ? true : false;

                tabPage1.Text = mfgProcessName + " [Begin-End]";
                tabPage2.Text = mfgProcessName + " Report";
                tabPage3.Text = mfgProcessName + " Master";

                lblMfgTrip.Text = "* Name of " + mfgProcessName +" Process";
                lblMfgTrip2.Text = lblMfgTrip.Text;
                lblMfgTrip3.Text = lblMfgTrip.Text;
                txtMfgProcessName.Text = mfgProcessName;

                // The default output quantity read into txtDfOutputQty is copied to the master
                // tab's quantity box, which btnOk2_Click requires to be nonzero.
                txtQty22.Text = txtDfOutputQty.Text;
                // Converts the configured default trip id into its name. The code treats a result
                // of "0" as no match and shows the placeholder, and the three trip combos share
                // the same default.
                string s1a = DbModule.getSingleFieldT("mfgTripNames", "mfgTrip", "tripId=" + mfgDfTripId);
                cmbMfgTrip.Text = (s1a == "0") ? "-Select One-" : s1a;
                cmbMfgTrip3.Text = cmbMfgTrip.Text; cmbMfgTrip4.Text = cmbMfgTrip.Text;

                // The default status id is resolved the same way, and the result is copied to all
                // three status combos.
                s1a = DbModule.getSingleFieldT("mfgTripstatus", "fstatus", "statusId=" + mfgDfStatusId);
                cmbStatus.Text = (s1a == "0") ? "-Select One-" : s1a;
                cmbStatus3.Text = cmbStatus.Text; cmbStatus4.Text = cmbStatus.Text;


                g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.00F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                g1.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.00F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                g1.RowsDefaultCellStyle.BackColor = Color.Bisque;

                g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g1.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
                g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                // Each column width follows a header text box above the grid so that the columns
                // line up with it. Column 0 subtracts the row-header width because it starts to
                // the right of the row header; for example, txtSl at 60 and a row header of 41
                // give 60 + 2 - 41 = 21.
                g1.RowCount = 200;
                g1.ColumnCount = 12;
                g1.Columns[0].Width = txtSl.Width +2 - g1.RowHeadersWidth;
                g1.Columns[3].Width = txtCode.Width + 2;
                g1.Columns[4].Width = txtItem.Width + 5;
                g1.Columns[5].Width = txtQty.Width + 5;
                g1.Columns[11].Width = txtUnit.Width + 3;
                g1.Columns[6].Width = txtRate.Width+ 3;
                g1.Columns[7].Width = txtAmount.Width+ 3;
                g1.Columns[8].Width = txtStock.Width+ 3;
                // This later assignment replaces the earlier width for column 11, leaving it 15
                // pixels narrower than txtUnit; g01 adds the 15 back.
                g1.Columns[11].Width = txtUnit.Width + -15;
                g1.Columns[1].Visible = false; g1.Columns[2].Visible = false; g1.Columns[9].Visible = false; g1.Columns[10].Visible = false;
                g1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g1.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // g01 is a one-row footer that copies g1's row-header width and every column
                // width, so its cells sit under g1's columns; its column 4 header reads TOTAL.
                g01.RowCount = 1;
                g01.ColumnCount = 12;
                g01.RowHeadersWidth = g1.RowHeadersWidth;
                for (int i = 0; i < g1.ColumnCount; i++)
                {
                    g01.Columns[i].Width = g1.Columns[i].Width;
                }
                g01.Columns[1].Visible = false; g01.Columns[2].Visible = false; g01.Columns[9].Visible = false; g01.Columns[10].Visible = false;
                g01.Columns[11].Width = g1.Columns[11].Width + 15;
                g01.Columns[4].HeaderText = "TOTAL";
                g01.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;


                g2.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.00F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                g2.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.00F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                g2.RowsDefaultCellStyle.BackColor = Color.Bisque;

                g2.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g2.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
                g2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g2.DefaultCellStyle.SelectionForeColor = Color.Yellow;
                // The column layout matches the reader below: 0 serial, 1 itemId, 2 igId, 3 code,
                // 4 item, 5 quantity, 6 unit and 7 category. Columns 1 and 2 are hidden but read
                // when saving.
                g2.RowCount = 200;
                g2.ColumnCount = 8;
                g2.Columns[0].Width = txtSl2.Width +2 - g2.RowHeadersWidth;
                g2.Columns[1].Visible = false; g2.Columns[2].Visible = false;
                g2.Columns[3].Width = txtCode2.Width+2;
                g2.Columns[4].Width = txtItem2.Width + 3;
                g2.Columns[5].Width = txtQty2.Width+5;
                g2.Columns[6].Width = txtUnit2.Width+3;
                g2.Columns[7].Width = txtItemGroup2.Width+2;
                g2.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // g02 is a two-row footer that takes g2's widths the same way g01 takes g1's.
                g02.RowCount = 2;
                g02.ColumnCount = 8;
                g02.RowHeadersWidth = g2.RowHeadersWidth;
                for (int i = 0; i < g2.ColumnCount; i++)
                {
                    g02.Columns[i].Width = g2.Columns[i].Width;
                }
                g02.Columns[1].Visible = false; g02.Columns[2].Visible = false;
                g02.Columns[4].HeaderText = "TOTAL";
                g02.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;



                // Puts "" in every cell except the last row, so that ToString calls on filled rows
                // do not meet a null Value; the last row is the one the click handler and the save
                // loops exclude.
                int rowIndex = 0;
                for (; rowIndex < g1.RowCount - 1; rowIndex++)
                {
                    DataGridViewRow r1 = g1.Rows[rowIndex];
                    for (int ndx = 0; ndx < g1.ColumnCount; ndx++)
                    {
                        r1.Cells[ndx].Value = "";
                    }
                }
                rowIndex = 0;
                for (; rowIndex < g2.RowCount - 1; rowIndex++)
                {
                    DataGridViewRow r1 = g2.Rows[rowIndex];
                    for (int ndx = 0; ndx < g2.ColumnCount; ndx++)
                    {
                        r1.Cells[ndx].Value = "";
                    }
                }

                // The commodity ids are replaced in place by commodity names, so from here on
                // these variables hold names, and a "0" result shows the placeholder.
                mfgInputCommodityId = DbModule.getSingleFieldT("commodities", "commodity", "cyId=" + mfgInputCommodityId);
                cmbCommodity.Text = (mfgInputCommodityId.Equals("0")) ? "-Select One-" : mfgInputCommodityId;
                mfgOutputCommodityId = DbModule.getSingleFieldT("commodities", "commodity", "cyId=" + mfgOutputCommodityId);
                cmbCommodity2.Text = (mfgOutputCommodityId.Equals("0")) ? "-Select One-" : mfgOutputCommodityId;

                // The input commodity's item codes fill cmbCode2. The same command then runs again
                // with only parameter 0 changed to the output commodity, keeping the location, to
                // fill g2.
                cmdR.CommandText = "get_Items_list_on_commodity";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pCommodity", SqlDbType.VarChar).Value = mfgInputCommodityId;
                cmdR.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbCode2.Items.Add(dr["code"].ToString());
                }
                dr.Close();
                cmbCode2.Items.Add("-Select One-");
                cmbCode2.Text = "-Select One-";

                cmdR.Parameters[0].Value = mfgOutputCommodityId;
                dr = cmdR.ExecuteReader();
                // rwNo starts at -1 so that the first record lands in row 0, with serial rwNo + 1.
                // Afterwards RowCount = rwNo + 2 keeps one blank row after the data: 5 items end
                // at rwNo 4 and RowCount 6, and no items give RowCount 1.
                rwNo = -1;
                while (dr.Read())
                {
                    rwNo++;
                    DataGridViewRow r1 = g2.Rows[rwNo];
                    r1.Cells[0].Value = (rwNo + 1).ToString();
                    r1.Cells[1].Value = dr["itemId"].ToString();
                    r1.Cells[2].Value = dr["igId"].ToString();
                    r1.Cells[3].Value = dr["Code"].ToString();
                    // The item text is taken by its column position (4), not by name.
                    r1.Cells[4].Value = dr[4].ToString();
                    r1.Cells[5].Value = "";
                    r1.Cells[6].Value = dr["Unit"].ToString();
                    r1.Cells[7].Value = dr["Category"].ToString();
                }
                dr.Close();
                g2.RowCount = rwNo + 2;
                g2.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g2.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // Turning on single-stage mode enables the status combo and txtToStock and ticks
                // the checkbox; any other flag value leaves them as the designer set them.
                if (cmbStatus.Tag.ToString().Equals("1"))
                {
                    cmbStatus.Enabled = true;
                    txtToStock.Enabled = true; chkSingleStageMfgProcess.Checked = true;
                }
            }
            catch (Exception) { }
            try
            {
                // The image depends on DbModule.rensalin. If the file is missing, the form is left
                // without a background image.
                this.BackgroundImage = Image.FromFile(Application.StartupPath + "\\Images\\" + ((!DbModule.rensalin) ? "veltenex2.jpg" : "frntlogo3.jpg"));
            }
            catch (Exception) { }



            // The g3 and g03 styling sits outside the database block, so these grids are styled
            // even when loading data fails.
            g3.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.00F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            g3.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.00F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            g3.RowsDefaultCellStyle.BackColor = Color.Bisque;

            g3.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g3.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            g3.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g3.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g3.DefaultCellStyle.SelectionForeColor = Color.Yellow;


            g03.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.00F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            g03.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.00F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            g03.RowsDefaultCellStyle.BackColor = Color.Bisque;

            g03.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g03.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            g03.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            g03.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g03.DefaultCellStyle.SelectionForeColor = Color.Yellow;


            toolTip1.SetToolTip(this.optDfRate, "Apply, Purchase Rate [P/Rate] given in Items Management Page..");
            toolTip1.SetToolTip(this.optLastRate, "Apply, Purchase Rate [Rate] given in Purchases Page [Latest Rate is taken]..");
            toolTip1.SetToolTip(this.optLc, "Apply, [Landing Cost]. ie., Purchase Rate [Rate] + other Overheads [Ex., Tax,Transporting etc] given in Purchases Page..");
            toolTip1.SetToolTip(this.cmbRateType, "Apply, W/s Rate [1,2,3,4] given in Items Management Page as Finished Products's Sales Rate..");
            // Built from the commodity combo texts set above, so the help shows the placeholder
            // when no commodity is configured.
            lblHelpSub.Text = "Help: Products under [" + this.cmbCommodity.Text + "] Group listed here.   Code List[of Finished Products], coming under[" +
                this.cmbCommodity2.Text + "],  To Change these See Settings Tab [READ HELP CAREFULLY]";
            tableLayoutPanel1.Top = 10;
            // Centres the panel horizontally: a form 1000 wide and a panel 600 wide give a Left of
            // 200.
            this.tableLayoutPanel1.Left = (this.Width - tableLayoutPanel1.Width) / 2;
            formLoaded = true;
        }//load

        /// <summary>
        /// Copies the clicked row of g2 into the edit boxes above the grid. Header clicks (row -1)
        /// and the trailing blank row are ignored, the row is read through CurrentRow, and
        /// columnNdx is stored for the key filter before focus moves to the quantity box.
        /// </summary>
        private void g2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < (g2.RowCount - 1))
                {
                    txtSl2.Text = g2.CurrentRow.Cells[0].Value.ToString();
                    txtCode2.Text = g2.CurrentRow.Cells[3].Value.ToString();
                    txtItem2.Text = g2.CurrentRow.Cells[4].Value.ToString();
                    txtQty2.Text = g2.CurrentRow.Cells[5].Value.ToString();
                    txtUnit2.Text = g2.CurrentRow.Cells[6].Value.ToString();
                    txtItemGroup2.Text = g2.CurrentRow.Cells[7].Value.ToString();
                    columnNdx = e.ColumnIndex;
                    txtQty2.Focus();
                }
            }
            catch (Exception) { }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception) { }
        }



        /// <summary>
        /// Validates the master-tab entries, then saves the trip's raw-material setting. A parent
        /// row comes from ADD_EDIT_mfgTripParentMaster, and one ADD_mfgTripParentSub row is written
        /// for each g2 row whose quantity is neither "" nor "0.00", all in one transaction.
        /// </summary>
        private void btnOk2_Click(object sender, EventArgs e)
        {
            DataGridViewRow r1; int i = 0, cnt = 0, cnt2 = 0; string msg = "";
            string entryDate = CModule.dateTimeId(); string tripId = "0";
            string[] igIdItemId = null;
            // The code treats "0" from CModule.dateTimeId as an invalid system date and stops
            // before touching the database.
            if (entryDate.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                for (i = 0; i < (g2.Rows.Count - 1);i++)
                {
                    r1 = g2.Rows[i];
                    if (r1.Cells[5].Value != null && !r1.Cells[5].Value.ToString().Equals("") && !r1.Cells[5].Value.ToString().Equals("0.00"))
                    {
                        cnt++;
                    }
                }
                // A trip and an item code must be chosen, and both the cut-off and the quantity
                // must parse to nonzero values; cnt must also show at least one filled quantity
                // row.
                if (this.cmbMfgTrip2.Text.Equals("-Select One-") || this.cmbCode2.Text.Equals("-Select One-") || float.Parse(this.txtCutOff2.Text) == 0 || float.Parse(this.txtQty22.Text) == 0)
                {
                    MessageBox.Show("Ckeck * Compulsory Entries", "Compulsory Entries Missing!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (cnt == 0)
                {
                    msg = "No Raw Material Seleted for Mfg Process.  Type Qty against atleast one Item..";
                    MessageBox.Show(msg, "Raw Material Missing!",MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }            
                 // The result is split on ';'; part 0 is passed as @pIgId and part 1 as @pItemId.
                 igIdItemId = DbModule2.getIgIdItemId(cmbCode2.Text).Split(';');

            }
            catch (Exception) { }

            // cmdW is enlisted in the transaction so that the parent and sub inserts commit or
            // roll back together.
            SqlTransaction trans5 = DbModule.con.BeginTransaction();
            cmdW.Transaction = trans5;
            try
            {
                cmdW.CommandText = "ADD_EDIT_mfgTripParentMaster";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pMfgTrip", SqlDbType.VarChar).Value = this.cmbMfgTrip2.Text;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = entryDate;
                cmdW.Parameters.Add("@pCutoff", SqlDbType.Float).Value = (this.txtCutOff2.Text.Equals("")) ? "0" : this.txtCutOff2.Text;
                cmdW.Parameters.Add("@pItemId", SqlDbType.Int).Value = igIdItemId[1];
                cmdW.Parameters.Add("@pIgId", SqlDbType.Int).Value = igIdItemId[0];
                cmdW.Parameters.Add("@pQty", SqlDbType.Float).Value = (this.txtQty22.Text.Equals("")) ? "0" : this.txtQty22.Text;
                // Only btnOk2 as sender sends "Y"; any other sender sends "N".
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = (sender == this.btnOk2) ? "Y" : "N";

                // The tripId returned by the master procedure keys every sub row inserted below.
                tripId = cmdW.ExecuteScalar().ToString();

                cmdW.CommandText = "ADD_mfgTripParentSub";
                cmdW.Parameters.Clear();
                // The parameters are added once in a fixed order; the loop fills them by index 1
                // to 4 for each row.
                cmdW.Parameters.Add("@pTripId", SqlDbType.SmallInt).Value = tripId;
                cmdW.Parameters.Add("@pItemId", SqlDbType.Int);
                cmdW.Parameters.Add("@pIgId", SqlDbType.Int);
                cmdW.Parameters.Add("@pQty", SqlDbType.Float);
                cmdW.Parameters.Add("@pSlNo", SqlDbType.SmallInt);

                i = 0;
                for (; i < (g2.RowCount - 1);i++)
                {
                    r1 = g2.Rows[i];
                    if (r1.Cells[5].Value != null && !r1.Cells[5].Value.ToString().Equals("") && !r1.Cells[5].Value.ToString().Equals("0.00"))
                    {
                        cmdW.Parameters[1].Value = r1.Cells[1].Value.ToString();
                        cmdW.Parameters[2].Value = r1.Cells[2].Value.ToString();
                        cmdW.Parameters[3].Value = r1.Cells[5].Value.ToString();
                        // The serial number follows the grid position and skips rows without a
                        // quantity: quantities in rows 0 and 3 are saved as SlNo 1 and 4.
                        cmdW.Parameters[4].Value = (i + 1).ToString();
                        cmdW.ExecuteNonQuery();
                        cnt2++;
                    }
                }
                trans5.Commit();
                MessageBox.Show("OK, " + cnt2.ToString() + " Entrie[s]");
                // After a commit the save, edit and remove buttons are disabled until something
                // enables them again.
                this.btnOk2.Enabled = false; this.btnEdit2.Enabled = false; this.btnRemove2.Enabled = false;
                // A newly added trip name is appended to the first tab's combo, so it can be
                // picked there without reloading the form.
                if (sender == this.btnOk2)
                 {
                     cmbMfgTrip.Items.Add(this.cmbMfgTrip2.Text);
                 }
            }
            catch (Exception ex)
            {
                trans5.Rollback();
                // Any exception text containing "PK" is reported as a duplicate trip name; any
                // other error shows its message, after the rollback in both cases.
                if (ex.ToString().Contains("PK"))
                {
                    MessageBox.Show("Mfg Trip Name already exists", this.cmbMfgTrip2.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }


        }//ok2
        /// <summary>
        /// Filters keystrokes in the cell being edited. In column 5 (columnNdx, set by
        /// g2_CellClick) it allows digits, backspace and a single '.', checked against g2's current
        /// cell, so typing '.' after "12.5" is rejected; in every other column it swallows every
        /// key.
        /// </summary>
        private void g1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (columnNdx == 5)
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if ((this.g2.CurrentRow.Cells[5].Value.ToString().Contains(".") && Convert.ToString(e.KeyChar) == "."))
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception) { }
        }
        private void g1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // The grid raises this each time a cell editor is shown, and the filter is
                // attached to that editing control.
                e.Control.KeyPress += new KeyPressEventHandler(g1_KeyPress);
            }
            catch (Exception) { }
        }





        /// <summary>
        /// Deletes the selected trip's raw-material setting after two confirmations, and only when
        /// no mfgTripMaster row refers to the trip.
        /// </summary>
        private void btnRemove2_Click(object sender, EventArgs e)
        {
            string msg = "N";
            int tripId = 0;
            try
            {
                // The process's tripId, when it has a raw-material setting. If the lookup fails,
                // tripId stays 0 and nothing is removed.
                tripId = int.Parse(lookupIdOnName("select pm.tripId from mfgTripParentMaster pm join mfgTripNames tn on pm.tripId=tn.tripId where tn.mfgTrip=@pName", this.cmbMfgTrip2.Text, "0"));
            }
            catch (Exception) { }
            // A tripId of 0 means the name has no parent-master row, so nothing is asked or
            // deleted.
            if (tripId > 0)
            {
                if (MessageBox.Show("Delete Mfg Trip settings?", this.cmbMfgTrip2.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (MessageBox.Show("Are you sure?", this.cmbMfgTrip2.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        try
                        {
                            // The query returns "Y" when no trip has been run on this process, and
                            // otherwise the refusal text shown below.
                            cmdT.CommandText = "select case when exists(select 1 from mfgTripMaster where tripId=@pTripId) then 'One or more entries exist, Cannot be REMOVED..' else 'Y' end";
                            cmdT.Parameters.Clear();
                            cmdT.Parameters.Add("@pTripId", SqlDbType.SmallInt).Value = tripId;
                            msg = cmdT.ExecuteScalar().ToString();
                            // "Y" permits deletion: no trip has been run on the process. Any other
                            // text is shown to the user as the reason deletion is refused.
                            if (msg == "Y")
                            {

                                SqlTransaction trans5 = DbModule.con.BeginTransaction();
                                cmdT.Transaction = trans5;
                                try
                                {
                                    // Sub rows are deleted before the master row in one batch,
                                    // reusing the @pTripId parameter already on cmdT.
                                    cmdT.CommandText = "delete from mfgTripParentSub where tripId=@pTripId;delete from mfgTripParentMaster where tripId=@pTripId";
                                    cmdT.ExecuteNonQuery();
                                    trans5.Commit();
                                    MessageBox.Show(this.cmbMfgTrip2.Text + " Removed..");
                                }
                                catch (Exception)
                                {
                                    // On failure the rollback leaves both tables unchanged, and no
                                    // message is shown.
                                    trans5.Rollback();
                                }
                            }
                            else
                            {
                                MessageBox.Show(msg, this.cmbMfgTrip2.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        catch (Exception) { }
                    }
                }
            }
        }//remove2
    }
}
