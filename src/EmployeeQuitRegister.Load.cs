/*
 * Loads and drives a Windows Forms screen for employee resignation and termination requests. The
 * form's Tag chooses between the two: a Tag containing "rsgn" means resignation. On load it reads
 * settings from registryTable and the location row, fills the employee, reason, leave-name and
 * status lists, styles the grids and date pickers, and generates the next request Ref#. The
 * checking and over-checking handlers find the request by the typed Ref# and write a review
 * record; when adding, they also update the request status and post a service message, all in one
 * transaction. Removing a request deletes it after two confirmations and restores the employee's
 * earlier status when one was recorded. The three command fields share DbModule.con, and the code
 * closes each reader before the next command runs on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Welsaren
{
    public partial class EmployeeQuitRegister : Form
    {
        int prevg1C = -1, prevg1R = -1;
        /// <summary>
        /// Column positions in g1: load sets ColumnCount to ba + 1 = 6 and gives columns 1 to 5 the
        /// S#, Particulars, Op Balance, Availed and Balance headers.
        /// </summary>
        private int sl = 1, pr = 2, ob = 3, av = 4, ba = 5;
        private int srh7 = 1, en7 = 2, ee7 = 3, rn7 = 4, wf7 = 5, rt7 = 6, st7 = 7, sd7 = 8, rk7 = 9;
        /// <summary>
        /// Captured once when the form object is created, not when it loads.
        /// </summary>
        private DateTime baseDate4NextCalc = DateTime.Now;
        /// <summary>
        /// Filled on load with one entry per empStatus row, keyed by the statusId text with the
        /// status name as value.
        /// </summary>
        private ExtendedHashTable empStatus = new ExtendedHashTable();
        /// <summary>
        /// empname and designation go into the service messages the checking handlers post. ctId
        /// stays "1" only when Tag is null; otherwise load sets it to the text after the last ':'
        /// in Tag, or to the whole Tag if it has no ':'.
        /// </summary>
        private String empname = "",designation="",ctId="1";
        private String oldItemCode = "";
        /// <summary>
        /// Amount format: load keeps two decimals only when the paisaHas2DigitsOnly setting is "1".
        /// </summary>
        private String fmtStr = "{0:0.00}";
        /// <summary>
        /// Holds the trimmed Ref# generated at load.
        /// </summary>
        private String oldEntryNo = "";
        private String oldEmpNo = "";
        
        /// <summary>
        /// cmdW and cmdR run stored procedures and cmdT runs text SQL; the load handler wires all
        /// three to DbModule.con, and cmdW is the one enlisted in the checking transactions.
        /// </summary>
        SqlCommand cmdW = new SqlCommand();
        SqlCommand cmdR = new SqlCommand();
        SqlCommand cmdT = new SqlCommand();
        
        public EmployeeQuitRegister()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds WS_EX_COMPOSITED so Windows paints the form and its children in one double-buffered
        /// pass, which cuts flicker when many controls repaint.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;// Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Runs once at form load. Each block has its own catch that ignores errors, so a failing
        /// step leaves later blocks to run with whatever was already set.
        /// </summary>
        private void Sales_Load(object sender, EventArgs e)
        {
            Form openForm;
            StatusStrip statusStrip;

            try
            {
                // Borrows the progress bar at index 3 of the main form's status strip; if the
                // lookup throws, mainPgbar keeps whatever it already held and the lines below use
                // that.
                openForm = Application.OpenForms["MainForm"];
                statusStrip = (StatusStrip)openForm.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)statusStrip.Items[3];
            }
            catch (Exception)
            {
            }

            // With Maximum at 200, a Value of 25 shows an eighth of the bar; later steps raise
            // Value as loading proceeds.
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            CModule.dateTimeId();
            string[] str = null;
             
            cmdW.Connection = DbModule.con; cmdW.CommandType = CommandType.StoredProcedure;
            cmdR.Connection = DbModule.con; cmdR.CommandType = CommandType.StoredProcedure;
            cmdT.Connection = DbModule.con; 
            try
            {
                if (Tag != null)
                {
                    // Example: a Tag of "a:b:7" splits into three parts and ctId becomes "7".
                    str = Tag.ToString().Split(new char[] { ':' });
                    ctId = str[str.Length - 1];
                }
            
            }
            catch (Exception) { }
            SqlDataReader dr = null;
             
            dr = null;
            try
            {
                // One result set of key/value pairs: four global settings from registryTable plus
                // the request numbering key of the logged-in location, whose id is appended into
                // the SQL text.
                String sb = "select * from registryTable where fentry in('paisaHas2DigitsOnly','askB4SavingHr','osBalanceCutOffDate','empQuitRequestOnAproval') UNION "
                          + "SELECT fentry,entryValue FROM locations WHERE fentry in('employeeRequestNo') AND locationId=" + DbModule.loginLocationId;
                cmdT.CommandText = sb;
                dr = cmdT.ExecuteReader();
                mainPgbar.Value = 50;
                // Each row is routed by its key. The numbering key, cut-off date and approval
                // setting are parked in control Tag properties for later use.
                while (dr.Read())
                {
                    // "1" keeps two decimals; any other value gives three, so 12.5 formats as
                    // 12.500.
                    if (dr[0].ToString().Equals("paisaHas2DigitsOnly")) fmtStr = dr[1].ToString().Equals("1") ? "{0:0.00}" : "{0:0.000}";
                    else if (dr[0].ToString().Equals("askB4SavingHr")) askB4SavingHr = dr[1].Equals("1") ? true : false;
                    else if (dr[0].ToString().Equals("employeeRequestNo")) txtEntryNo.Tag = dr[1].ToString();                    
                    else if (dr[0].ToString().Equals("osBalanceCutOffDate")) lblBaseFrom.Tag = dr[1].ToString();
                    else if (dr[0].ToString().Equals("empQuitRequestOnAproval")) btnAdd.Tag = dr[1].ToString();                    
                }
                // Closed before the next command uses the shared connection.
                dr.Close();

                // Employees holding the final approval permission for this user; each number goes
                // into all four reviewer combo boxes.
                cmdR.CommandText = "select_employees_on_permission";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pPermission", SqlDbType.VarChar).Value = "RSGN/TERMN FINAL APPROVAL";
                cmdR.Parameters.Add("@pUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    cmbEmpNo2.Items.Add(dr["employeeNo"].ToString());
                    cmbEmpNo3.Items.Add(dr["employeeNo"].ToString());
                    cmbEmpNo4.Items.Add(dr["employeeNo"].ToString());
                    cmbEmpNo5.Items.Add(dr["employeeNo"].ToString());
                }
                dr.Close();
                mainPgbar.Value = 100;

                // The placeholder is added after the database rows, so it sits last in each list,
                // and it becomes the current text; the checking handlers refuse to save while it
                // is still selected.
                cmbEmpNo2.Items.Add("-Select One-"); cmbEmpNo2.Text = "-Select One-";
                cmbEmpNo3.Items.Add("-Select One-"); cmbEmpNo3.Text = "-Select One-";
                cmbEmpNo4.Items.Add("-Select One-"); cmbEmpNo4.Text = "-Select One-";
                cmbEmpNo5.Items.Add("-Select One-"); cmbEmpNo5.Text = "-Select One-"; lblEmployee5.Text = "";
                gpbFinalApproval.Enabled = false;
                // Parameters are not cleared, so this procedure receives the same @pPermission and
                // @pUserId as the previous call. A null result makes ToString throw, which skips
                // the rest of this try block, including the reason lists and the Ref#.
                cmdR.CommandText = "check_permission_on_userId";
                str = cmdR.ExecuteScalar().ToString().Split(new char[] { ';' });
                // A result such as "E01;Name" splits into two parts: the number and trimmed name
                // fill the final approval fields and the group is enabled. A result without ';'
                // leaves the group disabled.
                if (str.Length > 1)
                {
                    // The flag is raised around the assignment so selection handlers that test it
                    // skip their work while code sets the text.
                    entryNoSearchActive = true;
                    cmbEmpNo5.Text = str[0]; lblEmployee5.Text = (str[1].Trim());
                    entryNoSearchActive = false;
                    gpbFinalApproval.Enabled = true;
                }

                // "N" for a resignation Tag, "Y" otherwise; it filters the quit reasons loaded
                // next.
                termination = Tag.ToString().Contains("rsgn") ? "N" : "Y";
                
                cmbReason.Items.Add("-Select One-"); cmbReason.Text = "-Select One-";
                
                // Three lookups share one result set, tagged in ftype: 'qr' for quit reasons of
                // this request kind, 'Ln' for leave names and 'es' for statuses packed as
                // "id;name". The termination value comes from the Tag test above.
                sb = "SELECT 'qr' 'ftype',reason 'fentry' from quitReasons where termination='"+termination+"' " +
                     "UNION SELECT 'Ln' 'ftype',leaveName 'fentry' from leaveNames " +
                     "UNION SELECT 'es' 'ftype',convert(varchar,statusId)+';'+statuse 'fentry' from empStatus";
                // ORDER BY applies to the whole UNION and groups the rows by their tag.
                cmdT.CommandText = sb+" ORDER BY ftype";
                dr = cmdT.ExecuteReader();
                mainPgbar.Value = 125;
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("qr")) cmbReason.Items.Add(dr[1].ToString());
                    else if (dr[0].ToString().Equals("Ln")) cmbLeaveName.Items.Add(dr[1].ToString());
                    else if (dr[0].ToString().Equals("es"))
                    {
                        // Example: a row "3;X" adds key "3" with value "X".
                        str = dr[1].ToString().Split(new char[] { ';' });
                        empStatus.Add(str[0], str[1]);
                    }
                }
                dr.Close();
                cmbLeaveName.Text = "ANNUAL LEAVE";
                // DbModule.getEntryNo builds the next Ref# from the location's employeeRequestNo
                // value stored in txtEntryNo.Tag above.
                txtEntryNo.Text = DbModule.getEntryNo(txtEntryNo.Tag.ToString());
                oldEntryNo = txtEntryNo.Text.Trim();
            }
            catch (Exception) 
            {
            }

            // g1 and g7 get the same look: bold 9-point headers without wrapping, alternating row
            // colours, no cell borders and orange selection.
            g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g1.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g1.BackgroundColor = this.BackColor;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            g7.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g7.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g7.BackgroundColor = this.BackColor;
            g7.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g7.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g7.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g7.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g7.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g7.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Six columns and a fixed 25 rows; the sr column is hidden.
            g1.ColumnCount = ba + 1; g1.RowCount = 25;
            g1.Columns[sr].Visible = false;
            g1.Columns[sl].Width = 50; g1.Columns[sl].HeaderText = "S#";
            g1.Columns[pr].Width = 350; g1.Columns[pr].HeaderText = "Particulars [Leave from - Rejoin Date]";
            g1.Columns[ob].Width = 110; g1.Columns[ob].HeaderText = "Op Balance";
            g1.Columns[av].Width = 110; g1.Columns[av].HeaderText = "Availed";
            g1.Columns[ba].Width = 110; g1.Columns[ba].HeaderText = "Balance";

            // Read-only; every column except Particulars is centred.
            g1.ReadOnly = true;
            for (int i = 0; i < g1.ColumnCount; i++)
                if (i != pr) g1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            try
            {
                // Each picker shows dd-MM-yyyy and starts at CModule.systemDate, assigned through
                // its short date string. If one assignment throws, the pickers after it keep their
                // designer values.
                dtpDate.Format = DateTimePickerFormat.Custom;
                dtpDate.CustomFormat = "dd-MM-yyyy"; dtpDate.Text = CModule.systemDate.ToShortDateString();
                dtpWefDate.Format = DateTimePickerFormat.Custom;
                dtpWefDate.CustomFormat = "dd-MM-yyyy"; dtpWefDate.Text = CModule.systemDate.ToShortDateString();
                dtpDate2.Format = DateTimePickerFormat.Custom;
                dtpDate2.CustomFormat = "dd-MM-yyyy"; dtpDate2.Text = CModule.systemDate.ToShortDateString();
                dtpDate3.Format = DateTimePickerFormat.Custom;
                dtpDate3.CustomFormat = "dd-MM-yyyy"; dtpDate3.Text = CModule.systemDate.ToShortDateString();
                dtpDate4.Format = DateTimePickerFormat.Custom;
                dtpDate4.CustomFormat = "dd-MM-yyyy"; dtpDate4.Text = CModule.systemDate.ToShortDateString();
                dtpDate5.Format = DateTimePickerFormat.Custom;
                dtpDate5.CustomFormat = "dd-MM-yyyy"; dtpDate5.Text = CModule.systemDate.ToShortDateString();
                dtpAvailedDate.Format = DateTimePickerFormat.Custom;
                dtpAvailedDate.CustomFormat = "dd-MM-yyyy"; dtpAvailedDate.Text = CModule.systemDate.ToShortDateString();
                dtpFrom7.Format = DateTimePickerFormat.Custom;
                dtpFrom7.CustomFormat = "dd-MM-yyyy"; dtpFrom7.Text = CModule.systemDate.ToShortDateString();
                dtpTo7.Format = DateTimePickerFormat.Custom;
                dtpTo7.CustomFormat = "dd-MM-yyyy"; dtpTo7.Text = CModule.systemDate.ToShortDateString();
            }
            catch (Exception) 
            {
            }
            mainPgbar.Value = 120;

            // For a resignation the termination option is hidden, and the remarks box and its
            // label move to the date picker's left edge and widen to 467 pixels.
            if (Tag.ToString().Contains("rsgn"))
            {
                optTermination.Visible = false;
                txtRemarks.Left = dtpDate.Left;
                txtRemarks.Width = 467;
                lblRemarks.Left = txtRemarks.Left;
                lblRemarks.Width = txtRemarks.Width;
                tabPage1.Text = "Resignation Request";
            }
            else
            {
                lblReason.Text = "* Reason for Termination";
                tabPage1.Text = "Termination Request";
            }
            
            try
            {
                // The image file is chosen by DbModule.rensalin and loaded from the Images folder
                // under the startup path. A failure here also skips the tab removals and
                // toggleButtons, since they share this try block.
                BackgroundImage = Image.FromFile(Application.StartupPath + @"\Images\"+(!DbModule.rensalin ? "veltenex2.jpg" : "frntlogo3.jpg"));
                tabPage1.BackgroundImage = BackgroundImage; 
                tabPage2.BackgroundImage = BackgroundImage;  
                tabPage2.BackgroundImage = BackgroundImage;  
                tabPage3.BackgroundImage = BackgroundImage;  
                tabPage4.BackgroundImage = BackgroundImage;
                tabPage5.BackgroundImage = BackgroundImage;  
                tabPage6.BackgroundImage = BackgroundImage;  

                // Removing a page from TabPages keeps the page object, so it can be added back
                // later.
                tab.TabPages.Remove(tabPage2);
                tab.TabPages.Remove(tabPage3);
                tab.TabPages.Remove(tabPage4);
                toggleButtons(true);
            }
            catch (Exception)
            {
 
            }
            lblEmpDetails.Text = "";
            lblRequestDetails.Text = "";
            lblHelp6.Text = "Help:  [Submit is Enabled when Request is Final Approved OR User has Permission to Final Approve the request]\n"
                + "            Anyway type in [Request Ref#] and Click [Search] to see the Status of the request\n\n"
                + "            Caution!   When a Request is added, Ref# is automatically incremented, when [Auto] is Ticked.";
            mainPgbar.Visible = false;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            // The srcId of the request to delete is looked up from the typed Ref#. An empty Ref#
            // or a Ref# with no request (srcId "0") returns without asking.
            String srcId = "0";
            // Parameterized lookup. When no request has this Ref#, ExecuteScalar returns null,
            // ToString throws, and the catch leaves srcId at "0".
            cmdT.CommandText = "select srcId from employeeQuitRegister where entryNo=@pEntryNo";
            cmdT.Parameters.Clear();
            cmdT.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
            try { srcId = cmdT.ExecuteScalar().ToString(); } catch (Exception) { }
            String sb = "";
            String s = "";
            if (txtEntryNo.Text.Equals("") || srcId.Equals("0")) { mainPgbar.Visible = false; return; }

            // Two separate Yes answers are needed; No on either leaves the data untouched.
            if (MessageBox.Show("Delete Employee Termination/Resignsation Details.  Are You Sure?", "[Remove Termination/Resignsation!]",
                MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (MessageBox.Show("Delete Employee Termination/Resignsation Details.  Are You Absolutely Sure?", "[Remove Termination/Resignsation!]",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        // One batch. When the request recorded a positive preStatusId, the
                        // employee's statusId and statusDate are restored from preStatusId and
                        // preStatusDate, and the 'TR' rows keyed by this srcId are removed from
                        // employeeStatusSub. The request row is deleted in every case. A NULL
                        // preStatusId fails the > 0 test, so no restore happens.
                        sb = "declare @pStatusId smallint;set @pStatusId=(select preStatusId from employeeQuitRegister where srcId=@pSrcId); "+
                             "if @pStatusId>0 begin " +
                             "  update e set e.statusId=q.preStatusId,e.statusDate=q.preStatusDate " + 
                             " from employeeQuitRegister q join employees e on q.employeeId=e.employeeId where q.srcId=@pSrcId; " +
                             " delete from employeeStatusSub WHERE tt='TR' and keyId=@pSrcId;" +
                             "end " +
                             " delete from employeeQuitRegister where srcId=@pSrcId";
                        cmdT.CommandText = sb;
                        cmdT.Parameters.Clear();
                        // srcId is text here and is converted to the Int parameter when the batch
                        // runs. On an exception the empty catch shows no message.
                        cmdT.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                        cmdT.ExecuteNonQuery();
                        cmdT.Parameters.Clear();
                        mainPgbar.Value = 170;
                        s = "Employee Termination/Resignsation with Ref No " + txtEntryNo.Text + " Deleted Permenantly..\n Employee Status Reset to Original State";
                        MessageBox.Show(s, "[Remove Termination/Resignsation!]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception) 
                    {
                    }
                }
            }
            mainPgbar.Visible = false; 
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // The second ';'-separated part of Tag is read as an integer, and the first
                // CModule.displayorder slot holding it is reset to 0. Example: Tag "x;4" with
                // displayorder {2,4,4} becomes {2,0,4}. A Tag without ';' skips the loop, a
                // non-numeric part is caught, and the form closes either way.
                String[] str = Tag.ToString().Split(new char[] { ';' });
                for (int i = 0; i < CModule.displayorder.Length && str.Length>1; i++)
                {
                    if (CModule.displayorder[i] == int.Parse(str[1]))
                    {
                        CModule.displayorder[i] = 0;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                
            }
            this.Close();
        }

        private void btnWinPrint_Click(object sender, EventArgs e)
        {
            // Preview and print are asked separately, so declining the preview still leads to the
            // print prompt; the Ref# is the dialog title.
            if (MessageBox.Show("Do you want to Show Print Preview?", txtEntryNo.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                printPreviewDialog1.Document = winPrint;
                printPreviewDialog1.ShowDialog();
            }
            if (MessageBox.Show("Do you sure to print the bill?", txtEntryNo.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                winPrint.Print();
            }
        }

        private void btnAddChecking_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            String employeeQuitRegisterId = "0";
            SqlTransaction Tranx = null;
            String temp = "0";
            // A "0" from CModule.dateTimeId is treated as a wrong system date and stops the save.
            String lmyDateId = CModule.dateTimeId();

            if (lmyDateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // The reviewer must be a real employee number and one of Approved or Rejected must be
            // chosen.
            if (cmbEmpNo2.Text.Equals("-Select One-")) { MessageBox.Show("Checked by [Emp No] is Compulsory..", cmbEmpNo2.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop); return; }
            if (!optApproved2.Checked && !optRejected2.Checked) { MessageBox.Show("Select " + optApproved2.Text + "/" + optRejected2.Text + "...", cmbEmpNo2.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop); return; }

            try
            {
                // Quotes in the Ref# are doubled before it goes into the filter text. A "0" result
                // is treated as no such request and stops the save.
                employeeQuitRegisterId = DbModule.getSingleFieldT("employeeQuitRegister", "srcId", "entryNo='" + txtEntryNo.Text.Replace("'", "''") + "'");
                if (employeeQuitRegisterId.Equals("0")) { MessageBox.Show("Type Valid Request Ref#"); return; }
                // If either lookup throws, the catch keeps the defaults of "0" and the save still
                // goes on.
                temp = DbModule2.getSingleFieldP("select_employeeId_on_employeeNo", "@pEmployeeNo", cmbEmpNo2.Text);
            }
            catch (Exception) { }

            // Every write below goes through cmdW inside this transaction, so they commit together
            // or the catch rolls them all back.
            Tranx = DbModule.con.BeginTransaction();
            cmdW.Transaction = Tranx;
            try
            {
                cmdW.CommandText = "add_edit_EmployeeQuitCheckingSub";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = employeeQuitRegisterId;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                cmdW.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = temp; 
                // Dates go as long date strings into SmallDateTime parameters and are converted
                // when the command runs. Empty remarks are stored as "NA".
                cmdW.Parameters.Add("@pFdate", SqlDbType.SmallDateTime).Value = dtpDate2.Value.ToLongDateString();
                cmdW.Parameters.Add("@pFtime", SqlDbType.VarChar).Value = txtTime2.Text;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = lmyDateId;
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks2.Text.Equals("") ? "NA" : txtRemarks2.Text;
                cmdW.Parameters.Add("@pApproved", SqlDbType.Char).Value = optApproved2.Checked ? "Y" : "N";
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = sender==btnAddChecking ? "Y" : "N";
                cmdW.ExecuteNonQuery();

                mainPgbar.Value = 100;

                // Only the add path sets the request status to "Checked" or "Rejected" and
                // notifies.
                if (sender == btnAddChecking)
                {
                    cmdW.CommandText = "update_employeeQuitRegister_status_on_srcId_locaionId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = employeeQuitRegisterId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    cmdW.Parameters.Add("@pStatus", SqlDbType.Char).Value = optApproved2.Checked?"Checked":"Rejected";
                    cmdW.Parameters.Add("@pStatusdate", SqlDbType.SmallDateTime).Value = dtpDate2.Value.ToLongDateString();
                    cmdW.ExecuteNonQuery();

                    String message = "", formname = "";   

                    // A Tag with neither "rsgn" nor "trmn" leaves both the message and the form
                    // name empty.
                    if(Tag.ToString().Contains("rsgn"))
                    {
                        message = "Employee Resignation, Request Checked, Emp# :"+txtEmpNo.Text+", Emp Name:"+empname+", "+designation;
                        formname = "rsgn";
                    }
                    else if (Tag.ToString().Contains("trmn"))
                    {
                        message = "Employee Termination, Request Checked, Emp# :" + txtEmpNo.Text + ", Emp Name:" + empname + ", " + designation + ", Salary Advance";
                        formname = "trmn";
                    }

                    // temp now holds the logged-in user's accId, which becomes the message's
                    // creator.
                    temp = DbModule.getSingleFieldT("users", "accId", "userId=" + DbModule.loginUserId);

                    cmdW.CommandText = "add_messageMaster_for_serviceMessage";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pMessage", SqlDbType.VarChar).Value = message;
                    cmdW.Parameters.Add("@pFromdate", SqlDbType.SmallDateTime).Value = dtpDate2.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pCreatorId", SqlDbType.SmallInt).Value = temp;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = lmyDateId;
                    cmdW.Parameters.Add("@pMessageAction", SqlDbType.VarChar).Value = "Employee Termination/Resignation - Request Checked";
                    cmdW.Parameters.Add("@pStage", SqlDbType.SmallInt).Value = 1;
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = employeeQuitRegisterId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    // A ';'-joined string of screen title, form class name, request kind and
                    // trimmed Ref#, for example ending ";EmployeeQuitRegister;rsgn;R12".
                    cmdW.Parameters.Add("@pFormName", SqlDbType.VarChar).Value = "Manage Employee Resignations;EmployeeQuitRegister;"+formname+";"+txtEntryNo.Text.Trim();
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 130;
                }
                Tranx.Commit();
                MessageBox.Show("OK..");
            }
            catch (Exception exp)
            {
                // Any failure rolls back every write. An exception whose text contains "PK" is
                // reported as a duplicate Ref#; any other shows its own message.
                Tranx.Rollback();
                if (exp.ToString().Contains("PK"))
                    MessageBox.Show("Duplicate Entry for Ref# " + txtEntryNo.Text, "Duplicate Entry..", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                else MessageBox.Show(exp.Message.ToString());
            }
            mainPgbar.Visible = false; 
        }

        /// <summary>
        /// Clears the reviewer name when the placeholder is picked. It does nothing while
        /// entryNoSearchActive is set by code that fills the fields.
        /// </summary>
        private void cmbEmpNo2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!entryNoSearchActive)
            {
                try
                {
                    if (cmbEmpNo2.Text.Equals("-Select One-")) lblEmployee2.Text = "";
                }
                catch (Exception) 
                {
                }
            }
        }

        /// <summary>
        /// Same flow as btnAddChecking_Click for the over-checking step, using the third set of
        /// controls, the over-checking procedure and the status "Over Checked" or "Rejected".
        /// </summary>
        private void btnAddOverChecking_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            String employeeQuitRegisterId = "0";
            SqlTransaction Tranx = null;
            String temp = "0";
            String lmyDateId = CModule.dateTimeId();

            if (lmyDateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            if (cmbEmpNo3.Text.Equals("-Select One-")) { MessageBox.Show("Over Checked by [Emp No] is Compulsory..", cmbEmpNo3.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop); return; }
            if (!optApproved3.Checked && !optRejected3.Checked) { MessageBox.Show("Select " + optApproved3.Text + "/" + optRejected3.Text + "...", cmbEmpNo3.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop); return; }

            try
            {
                // Same Ref# lookup and "0" check as the checking step.
                employeeQuitRegisterId = DbModule.getSingleFieldT("employeeQuitRegister", "srcId", "entryNo='" + txtEntryNo.Text.Replace("'", "''") + "'");
                if (employeeQuitRegisterId.Equals("0")) { MessageBox.Show("Type Valid Request Ref#"); return; }
                temp = DbModule2.getSingleFieldP("select_employeeId_on_employeeNo", "@pEmployeeNo", cmbEmpNo3.Text);
            }
            catch (Exception) { }

            // One transaction again, holding the review record, the status update and the message.
            Tranx = DbModule.con.BeginTransaction();
            cmdW.Transaction = Tranx;
            try
            {
                cmdW.CommandText = "add_edit_EmployeeQuitOverCheckingSub";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = employeeQuitRegisterId;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                cmdW.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = temp;
                cmdW.Parameters.Add("@pFdate", SqlDbType.SmallDateTime).Value = dtpDate3.Value.ToLongDateString();
                cmdW.Parameters.Add("@pFtime", SqlDbType.VarChar).Value = txtTime3.Text;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@plmydateId", SqlDbType.Int).Value = lmyDateId;
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks3.Text.Equals("") ? "NA" : txtRemarks3.Text;
                cmdW.Parameters.Add("@pApproved", SqlDbType.Char).Value = optApproved3.Checked ? "Y" : "N";
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = sender == btnAddOverChecking ? "Y" : "N";
                cmdW.ExecuteNonQuery();

                mainPgbar.Value = 100;

                // As before, only the add button updates the status and posts the message.
                if (sender == btnAddOverChecking)
                {
                    cmdW.CommandText = "update_employeeQuitRegister_status_on_srcId_locaionId";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = employeeQuitRegisterId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    cmdW.Parameters.Add("@pStatus", SqlDbType.Char).Value = optApproved3.Checked?"Over Checked":"Rejected";
                    cmdW.Parameters.Add("@pStatusdate", SqlDbType.SmallDateTime).Value = dtpDate3.Value.ToLongDateString();
                    cmdW.ExecuteNonQuery();

                    String message = "", formname = "";
                    // The message text names the step as OverChecked; the form name uses the same
                    // Tag test as the checking step.
                    if (Tag.ToString().Contains("rsgn"))
                    {
                        message = "Employee Resignation, Request  OverChecked, Emp# :" + txtEmpNo.Text + ", Emp Name:" + empname + ", " + designation;
                        formname = "rsgn";
                    }
                    else if (Tag.ToString().Contains("trmn"))
                    {
                        message = "Employee Termination, Request  OverChecked, Emp# :" + txtEmpNo.Text + ", Emp Name:" + empname + ", " + designation + ", Salary Advance";
                        formname = "trmn";
                    }
                    temp = DbModule.getSingleFieldT("users", "accId", "userId=" + DbModule.loginUserId);

                    cmdW.CommandText = "add_messageMaster_for_serviceMessage";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pMessage", SqlDbType.VarChar).Value = message;
                    cmdW.Parameters.Add("@pFromdate", SqlDbType.SmallDateTime).Value = dtpDate2.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pCreatorId", SqlDbType.SmallInt).Value = temp;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = lmyDateId;
                    cmdW.Parameters.Add("@pMessageAction", SqlDbType.VarChar).Value = "Employee Termination/Resignation - Request  OverChecked";
                    cmdW.Parameters.Add("@pStage", SqlDbType.SmallInt).Value = 1;
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = employeeQuitRegisterId;
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = 1;
                    cmdW.Parameters.Add("@pFormName", SqlDbType.VarChar).Value = "Manage Employee Resignations;EmployeeQuitRegister;" + formname + ";" + txtEntryNo.Text.Trim();
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 90;
                }
                Tranx.Commit();
                MessageBox.Show("OK..");
            }
            catch (Exception exp)
            {
                // Same rollback and duplicate-key reporting as the checking step.
                Tranx.Rollback();
                if (exp.ToString().Contains("PK"))
                    MessageBox.Show("Duplicate Entry for Ref# " + txtEntryNo.Text, "Duplicate Entry..", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                else MessageBox.Show(exp.Message.ToString());
            }
            mainPgbar.Visible = false; 
        }

        /// <summary>
        /// Same placeholder handling as cmbEmpNo2, for the over-checking reviewer.
        /// </summary>
        private void cmbEmpNo3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!entryNoSearchActive)
            {
                try
                {
                    if (cmbEmpNo3.Text.Equals("-Select One-")) lblEmployee3.Text = "";
                }
                catch (Exception) 
                {
                }
            }
        }

    }
}
