/*
 * Runs the daily attendance screen. A list loader fills grid g1 with the employees of a
 * designation or supervisor for the chosen date, and the user marks presence, overtime and working
 * company per row. The same click handler either saves the whole list as one attendanceMaster row
 * plus one attendanceSub row per employee inside a transaction, or writes only the current row
 * through inline SQL. Grid g2 lists saved days; clicking one reloads it into g1 and stores its
 * amId in g2.Tag, which the save and remove handlers read ("0" meaning none). The formLoaded flag
 * is cleared while controls are set in code so the loader does not fire, and the shared commands
 * cmdW, cmdR and cmdT are reused by each handler after their parameters are cleared.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Welsaren
{
    public partial class EmpAttendanceRr : Form
    {
        /// <summary>
        /// Serves btnOk, which saves every marked row, and any other sender, which saves only the
        /// current row of g1. Both paths first validate the grid, and both end with the same
        /// success message and button lock.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The bar runs from 25, to 100+p while rows are written, then to 150 or 199. Adding
            // the row count to 200 keeps 100+p below Maximum for any grid size.
            mainPgbar.Maximum = 200 + g1.Rows.Count;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            DataGridViewRow r=null;
            int entryCount=0;
            // g2.Tag is "0" after a Clear, or the amId of a day reopened from g2. It goes to the
            // master procedure as @pAmId.
            string ids = g2.Tag.ToString();
            char ch = 'c';  string dateId = CModule.dateTimeId();
            string s = "", s1 = "", entryName = "", sql = "";
            int p = 0;
            // CModule.dateTimeId returning "0" is treated as a bad system clock, and nothing is
            // saved.
            if (dateId.Equals("0")) { MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Stop); return; }
            try
            {
                // The loop stops before the grid's last row, as every g1 loop here does. It counts
                // rows with a P/A value, and parses overtime only to make a bad number throw. When
                // it throws, p still holds the failing row index for the message.
                p = 0; for (; p < g1.Rows.Count-1; p++)
                {
                    r = g1.Rows[p];
                    if (!r.Cells[pa].Value.ToString().Equals("")) { entryCount++;}
                    if (!r.Cells[ot].Value.ToString().Equals("")) { float.Parse(r.Cells[ot].Value.ToString()); }
                }
                // At least one row needs a P/A value before anything is written.
                if (entryCount == 0) { MessageBox.Show("Type P/A/M/N against atleast one Entry..", "[Attendance Cart is Empty!]", MessageBoxButtons.OK, MessageBoxIcon.Stop);return ; }
            }
            catch (Exception ex)
            {
                // Parse failures carry "Input string was" in their message, so only those get the
                // row prefix. p here is the zero-based grid index.
                s = ex.Message.ToString().Contains("Input string was") ? "Wrong Present/Overtime Value at S#:" + p + "\n" : "";
                MessageBox.Show(s + ex.Message.ToString(), "[Incorrect Data Entry]", MessageBoxButtons.OK, MessageBoxIcon.Stop); return;
            }
            if (sender == btnOk)
            {
                // The transaction is begun on the shared connection, and cmdW must be enlisted in
                // it. ADO.NET refuses to run a command on a connection with a pending local
                // transaction unless the command carries that transaction.
                SqlTransaction trans = DbModule.con.BeginTransaction();
                cmdW.Transaction = trans;
                try
                {
                    // Type code: text containing "[" yields its second character, e.g. "[X] ..."
                    // gives "X". Other designations give "D", and a supervisor gives "E". If
                    // neither combo is chosen, s and s1 stay "".
                    if (!cmbDesignation.Text.Contains("-Select One-")) { s = cmbDesignation.Text.Contains("[") ? cmbDesignation.Text.Substring(1, 1) : "D"; s1 = cmbDesignation.Text; }
                    else if (!cmbSupervisor.Text.Contains("-Select One-")) { s = "E"; s1 = cmbSupervisor.Text; }
                    cmdW.CommandText = "add_edit_attendanceMaster";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pAmId", SqlDbType.Int).Value=ids;
                    // ToLongDateString drops the time of day, so only the date reaches the
                    // SmallDateTime parameter.
                    cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pEntry", SqlDbType.VarChar).Value = s1;
                    cmdW.Parameters.Add("@pType", SqlDbType.Char).Value = s;
                    cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks.Text.Equals("") ? "NA" : txtRemarks.Text;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = dateId;
                    cmdW.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = DbModule.firmId;
                    // Inside this branch sender is always btnOk, so @pAdd is "Y" here.
                    cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = sender == btnOk ? "Y" : "N";
                    // The scalar returned by the master procedure becomes the amId used by every
                    // sub row below.
                    ids = cmdW.ExecuteScalar().ToString();
                    mainPgbar.Value = 150;
                    entryCount = 0;
                    // The sub parameters are added once, in a fixed order, and the loop fills them
                    // by position: 1 employee, 2 present, 3 overtime, 5 present2, 6 company name,
                    // 7 company id. @pAmId and @pDate keep their values. Reordering these Add
                    // calls breaks the indexed assignments.
                    cmdW.CommandText = "add_edit_attendanceSub";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pAmId", SqlDbType.Int).Value = ids;
                    cmdW.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt);
                    cmdW.Parameters.Add("@pPresent", SqlDbType.Char);
                    cmdW.Parameters.Add("@pOverTime", SqlDbType.Float);
                    cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                    cmdW.Parameters.Add("@pPresent2", SqlDbType.Float);                    
                    cmdW.Parameters.Add("@pWcompany", SqlDbType.VarChar);                    
                    cmdW.Parameters.Add("@pWcompanyId", SqlDbType.SmallInt);                    
                    p = 0;
                    for (; p < g1.Rows.Count-1; p++)
                    {
                        r = g1.Rows[p];
                        mainPgbar.Value = 100 + p;
                        // Rows with a blank P/A cell or a blank wc cell are skipped without a
                        // message and are not counted in entryCount.
                        if (!r.Cells[pa].Value.ToString().Equals("") && !r.Cells[wc].Value.ToString().Trim().Equals(""))
                        {
                            // A leading digit means a numeric presence. "0.5" gives s="0.5", so
                            // present becomes "X" and present2 0.5. A letter such as "P" gives
                            // s="0", so present becomes "P" and present2 "0". A cell of "0" takes
                            // the letter path and stores "0" in present.
                            ch = Convert.ToChar(r.Cells[pa].Value.ToString().Substring(0, 1));
                            s = Char.IsDigit(ch) ? r.Cells[pa].Value.ToString() : "0";
                            cmdW.Parameters[1].Value = r.Cells[eih].Value.ToString();
                            cmdW.Parameters[2].Value = s.Equals("0") ? r.Cells[pa].Value.ToString() : "X";
                            // A blank overtime is stored as 0; a non-blank one already parsed in
                            // the check above.
                            cmdW.Parameters[3].Value = r.Cells[ot].Value.ToString().Equals("") ? "0" : r.Cells[ot].Value.ToString();
                            cmdW.Parameters[5].Value = s;
                            cmdW.Parameters[6].Value = r.Cells[wc].Value.ToString().Trim();
                            // The loaded company id (wch) is sent only while the wc text still
                            // equals wc2, the name loaded with the row. After the user retypes wc,
                            // 0 is sent along with the new name in @pWcompany.
                            cmdW.Parameters[7].Value = r.Cells[wc2].Value.ToString().Equals(r.Cells[wc].Value.ToString()) ? r.Cells[wch].Value.ToString() : "0";

                            // The procedure answers "N" to reject a row. Rolling back then also
                            // removes the master row and every sub row already written, so the day
                            // is saved entirely or not at all.
                            s = cmdW.ExecuteScalar().ToString();                            
                            entryCount++;
                            if(s.Equals("N"))
                            {
                                trans.Rollback();
                                s = "Invalid Working Co/Duplicate Attendance Entry at S#:"+(p+1).ToString()+", See Monthly Reports,  Check this Staff/Labourer";
                                MessageBox.Show(s, "[Duplicate Entry]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                return;
                            }
                        }
                    }
                    // Commit happens only after every row has passed.
                    trans.Commit();
                }
                catch (Exception ex)
                {
                    // Any exception undoes the whole day. A message mentioning "PK" is reported as
                    // an existing entry for that selection and date.
                    trans.Rollback();

                    if (ex.Message.ToString().Contains("PK"))
                    {
                        s = "Entry exists for " + cmbDesignation.Text + " on this Date " + dtpDate.Text;
                        MessageBox.Show(s, "[Duplicate Entry]", MessageBoxButtons.OK, MessageBoxIcon.Stop); return;
                    }
                    MessageBox.Show(ex.Message.ToString()); return;
                }
            }
            else
            {
                try
                {
                    // Edit path: only the selected row of g1 is written, through cmdT, without a
                    // transaction.
                    r = g1.CurrentRow;
                    ch = Convert.ToChar(r.Cells[pa].Value.ToString().Substring(0, 1));
                    s = Char.IsDigit(ch) ? r.Cells[pa].Value.ToString() : "0";
                    // An empty amh cell means the row has no saved attendance yet, so it is
                    // inserted. A filled one holds the master id, and the existing sub row is
                    // updated.
                    if (r.Cells[amh].Value==null || r.Cells[amh].Value.ToString().Equals(""))
                    {
                        if (!cmbDesignation.Text.Contains("-Select One-")) { s1 = cmbDesignation.Text.Contains("[") ? cmbDesignation.Text.Substring(1, 1) : "D"; entryName = cmbDesignation.Text; }
                        else if (!cmbSupervisor.Text.Contains("-Select One-")) { s1 = "E"; entryName = cmbSupervisor.Text; }
                        // The batch resolves the company id by name when 0 is passed, looking in
                        // both woCompanies and workOrders. For types D and E it resolves @pId from
                        // the designation or employee name; other types keep @pId at 0. It then
                        // finds the master by date, id and type, inserts the sub row, and sets the
                        // employee's current company.
                        sql = "declare @pId smallint,@pAmId int,@pType varchar(50),@pWcompanyId int,@pWcompany varchar(50);set @pId=0;set @pType=@vType;set @pWcompany=@vWcompany;"
                         +"set @pWcompanyId=@vWcompanyId; " 
                         +"if @pWcompanyId=0 begin set @pWcompanyId=(select wcompanyId from woCompanies where company=@pWcompany union select srcId from workOrders where entryNo=@pWcompany) end "
                         +"if @pType='D' or @pType='E' begin if @pType='D' set @pId=(select designationId from designations where designation=@vEntry) else set @pId=(select employeeId from employees where employee=@vEntry) end "
                         +"set @pAmId=(select amId from attendanceMaster where fdate=@vDate and dsgnOrEmpId=@pId and ftype=@pType); "
                         +"insert into attendanceSub values(@pAmId,@vEmployeeId,@vPresent,@vOverTime,@vPresent2,@pWcompanyId); "
                         +"update employees set wcompanyId=@pWcompanyId where employeeId=@vEmployeeId";
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.Add("@vType", SqlDbType.VarChar).Value = s1;
                        cmdT.Parameters.Add("@vEntry", SqlDbType.VarChar).Value = entryName;
                        // The date goes in as text produced by CModule.yyyymmdd from the picker
                        // text, not as a date parameter.
                        cmdT.Parameters.Add("@vDate", SqlDbType.VarChar).Value = CModule.yyyymmdd(dtpDate.Text);
                    }
                    else
                    {
                        // Update batch: the same company resolution by name, then the sub row
                        // keyed by amId and employee is overwritten. The employee's current
                        // company is updated as well.
                        sql = "declare @pWcompanyId int,@pWcompany varchar(50);set @pWcompany=@vWcompany;"
                         + "set @pWcompanyId=@vWcompanyId; "
                         + "if @pWcompanyId=0 begin set @pWcompanyId=(select wcompanyId from woCompanies where company=@pWcompany union select srcId from workOrders where entryNo=@pWcompany) end " 
                         + "update attendanceSub set present=@vPresent,overtime=@vOverTime,present2=@vPresent2,wcompanyId=@pWcompanyId where amId=@vAmId and employeeId=@vEmployeeId; "
                         +"update employees set wcompanyId=@pWcompanyId where employeeId=@vEmployeeId";
                        cmdT.Parameters.Clear();
                        cmdT.Parameters.Add("@vAmId", SqlDbType.VarChar).Value = r.Cells[amh].Value.ToString();
                    }
                    // These parameters serve both batches, so they are added after the
                    // branch-specific ones. All are VarChar and are converted by SQL Server inside
                    // the batch.
                    cmdT.Parameters.Add("@vWcompany", SqlDbType.VarChar).Value = r.Cells[wc].Value.ToString();
                    cmdT.Parameters.Add("@vWcompanyId", SqlDbType.VarChar).Value = r.Cells[wc2].Value.ToString().Equals(r.Cells[wc].Value.ToString()) ? r.Cells[wch].Value.ToString() : "0";
                    cmdT.Parameters.Add("@vEmployeeId", SqlDbType.VarChar).Value = r.Cells[eih].Value.ToString();
                    // Same presence split as the bulk loop: a letter code goes to present, a
                    // numeric value goes to present2 with "X" in present.
                    cmdT.Parameters.Add("@vPresent", SqlDbType.VarChar).Value = s.Equals("0") ? r.Cells[pa].Value.ToString() : "X";
                    cmdT.Parameters.Add("@vOverTime", SqlDbType.VarChar).Value = r.Cells[ot].Value.ToString().Equals("") ? "0" : r.Cells[ot].Value.ToString();
                    cmdT.Parameters.Add("@vPresent2", SqlDbType.VarChar).Value = s;

                    cmdT.CommandText = sql;
                    cmdT.ExecuteNonQuery();
                    // s is reused to carry the edited row's S# into the final message.
                    s = r.Cells[sl].Value.ToString(); mainPgbar.Value = 199;
                }
                catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); return; }
            }
            s = sender == btnOk ? "OK [" + entryCount.ToString() + " Entries..]" : "OK, S#:" + s + " Edited..";
            MessageBox.Show(s, "[Daily/Monthly Attendance]", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // After any save both buttons are disabled. A further save needs a reload or Clear,
            // which turn btnOk back on.
            btnOk.Enabled = false; btnEdit.Enabled = false;
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Shared by the mark-all buttons: btnPresent gives "P", btnAbsent "A", btnMorning "M", and
        /// any other sender "N". The code is written into the P/A cell of every row but the last,
        /// and errors are ignored.
        /// </summary>
        private void btnPresent_Click(object sender, EventArgs e)
        {
            int p = 0; DataGridViewRow r;
            string chValue = "P";
            try
            {
                if (sender == btnPresent) { chValue = "P"; } else if (sender == btnAbsent) { chValue = "A"; } else { chValue = (sender==btnMorning?"M":"N"); };
                p = 0; for (; p < g1.RowCount - 1; p++)
                {
                    r = g1.Rows[p];
                    r.Cells[pa].Value = chValue;
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Resets the form for a new day. formLoaded is false while the combos are reset, so the
        /// list loader returns without querying. g2.Tag = "0" makes the next save create a new
        /// master row.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                formLoaded = false;
                cmbDesignation.Enabled = true; cmbSupervisor.Enabled = true;
                cmbDesignation.Text = "-Select One-";cmbSupervisor.Text = "-Select One-";
                dtpDate.Value = CModule.systemDate; dtpDate.Enabled = true; 
                txtRemarks.Text = "";
                g1.DataSource = null; g2.Tag = "0"; 
                btnOk.Enabled = true;btnEdit.Enabled = false; btnRemove.Enabled = false;
                btnSearch.Tag = "0";
                formLoaded = true;
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Upper-cases each key, then filters by column. In P/A, digits, '.', P, A, M, N and
        /// backspace (8) pass. Because &amp;&amp; binds before ||, any key, backspace included, is
        /// blocked once the cell's committed value is longer than one character. Overtime takes
        /// digits, '.' and backspace. In the wc column '+' copies the previous row's company. All
        /// other columns reject typing.
        /// </summary>
        private void g1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                e.KeyChar = char.Parse(e.KeyChar.ToString().ToUpper());
                if (g1.CurrentCell.ColumnIndex == pa)
                {
                    if (!Char.IsDigit(e.KeyChar) && Convert.ToString(e.KeyChar) != "." && e.KeyChar!='P' && e.KeyChar!='A' && e.KeyChar!='M' && e.KeyChar!='N' && e.KeyChar != 8 || g1.CurrentCell.Value.ToString().Length > 1) { e.Handled = true; }
                }
                else if (g1.CurrentCell.ColumnIndex == ot)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".") { e.Handled = true; }
                }
                else if (g1.CurrentCell.ColumnIndex == wc){ if (e.KeyChar == '+' && g1.CurrentRow.Index > 0) { e.Handled = true; g1.CurrentRow.Cells[wc].Value= g1.Rows[g1.CurrentRow.Index - 1].Cells[wc].Value.ToString();}}
                else { e.Handled = true; }
            }
            catch (Exception ex) { }
        }

        private void g1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Hooks the same filter onto the cell's editing control, so the rules hold while a
                // cell is in edit mode, not only on the grid itself.
                e.Control.KeyPress += new KeyPressEventHandler(g1_KeyPress);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Loads g1 with the employees for the selected designation or supervisor and the picked
        /// date. Totals cover the whole month. It does nothing while formLoaded is false, which is
        /// how Clear and the g2 reload avoid triggering it.
        /// </summary>
        private void cmbDesignation_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true; 
            mainPgbar.Value = 25;

            SqlDataAdapter da = new SqlDataAdapter(); DataSet ds = new DataSet();
            DateTime sttDate = CModule.systemDate,endDate= CModule.systemDate;
            string ch = "",s="";
            bool ttags = false;
            if (formLoaded)
            {
                if (cmbDesignation.Text.Contains("-Select One-") && cmbSupervisor.Text.Contains("-Select One-")) { MessageBox.Show("Select Designation/Supervisor, then Click Search", "Incorrect Data Selection", MessageBoxButtons.OK, MessageBoxIcon.Stop);return; }
                try
                {
                    // Month bounds: a 15th in a 30-day month gives the 1st to the 30th, since the
                    // 1st of the next month minus one day is the last day.
                    sttDate = new DateTime(dtpDate.Value.Year, dtpDate.Value.Month, 1);endDate = sttDate.AddMonths(1).AddDays(-1);
                    // The working-company filter comes from cmbWcompany's selected DataItem. With
                    // no item selected the cast yields null, idField throws, and the empty catch
                    // leaves the grid as it was.
                    DataItem dtwco = (DataItem)cmbWcompany.SelectedItem;
                    if (!cmbDesignation.Text.Contains("-Select One-")) { ch = cmbDesignation.Text.Contains("[") ? cmbDesignation.Text.Substring(1, 1) : "D"; s = cmbDesignation.Text;}
                    else if (!cmbSupervisor.Text.Contains("-Select One-")){ ch = "E"; s = cmbSupervisor.Text;}
                    // Only the by-designation branch gives W/Company after the totals (9); the others give it at 7.
                    wc = ch.Equals("D") ? 9 : 7;
                    cmdR.CommandText = "get_employees_list_for_attendance"; 
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pType",SqlDbType.Char).Value = ch;
                    cmdR.Parameters.Add("@pEntry",SqlDbType.VarChar).Value = s;
                    cmdR.Parameters.Add("@pWoCyId1", SqlDbType.Int).Value = dtwco.idField.ToString();
                    cmdR.Parameters.Add("@pFrom",SqlDbType.SmallDateTime).Value =sttDate.ToLongDateString();
                    cmdR.Parameters.Add("@pTo",SqlDbType.SmallDateTime).Value = endDate.ToLongDateString();
                    cmdR.Parameters.Add("@pToDay",SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                    da.SelectCommand = cmdR;
                    da.Fill(ds);
                    // The first result table becomes g1's source, so the column index fields (sl,
                    // pa, ot, amh and the rest) must match its column order.
                    g1.DataSource = ds.Tables[0];

                    Single tb = tabMain.Width; mainPgbar.Value = 125;
                    // The id columns are hidden, as is every column from amh to the end.
                    g1.Columns[eih].Visible = false; g1.Columns[tph].Visible =false;g1.Columns[amh].Visible =false;
                    for (int i = amh; i < g1.ColumnCount; i++) { g1.Columns[i].Visible = false; }
                    // Widths are percentages of the tab width. tb is a Single, so e.g. a width of
                    // 1000 gives 50 for S#.
                    g1.Columns[sl].Width = Convert.ToInt16(tb * 5 / 100); g1.Columns[en].Width = Convert.ToInt16(tb * 7 / 100); g1.Columns[ee].Width = Convert.ToInt16(tb * 20 / 100);
                    g1.Columns[dn].Width = Convert.ToInt16(tb * 10 / 100); g1.Columns[pa].Width = Convert.ToInt16(tb * 12 / 100); g1.Columns[ot].Width = Convert.ToInt16(tb * 8 / 100);
                    g1.Columns[wc].Width = Convert.ToInt16(tb * 15 / 100); g1.Columns[pt].Width = Convert.ToInt16(tb * 10 / 100);
                    g1.Columns[vt].Width = Convert.ToInt16(tb * 10 / 100); g1.Columns[st].Width = Convert.ToInt16(tb * 20 / 100);

                    g1.Columns[sl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[ot].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[pa].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[pt].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[vt].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[wc].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    btnOk.Enabled = true; btnEdit.Enabled = false; btnRemove.Enabled = false;
                    dtpDate.Enabled = true;
                    // Numbers the rows. The first row found with a P/A value shows that the day is
                    // already recorded: btnOk and the date are locked and btnSearch.Tag is set to
                    // "1". ttags keeps this to a single pass.
                    for (int i = 0; i < g1.RowCount-1; i++)
                    {
                        g1.Rows[i].Cells[sl].Value = (i+1).ToString();
                        if (!ttags && g1.Rows[i].Cells[pa].Value!=null && !g1.Rows[i].Cells[pa].Value.ToString().Equals(""))
                        {
                            ttags = true; btnOk.Enabled = false; dtpDate.Enabled = false;
                            btnSearch.Tag = "1";
                        }
                    }
                }
                catch (Exception ex) { }
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Fills g2 with the saved days between the two pickers. With neither combo chosen, type
        /// "A" and entry "NA" are sent.
        /// </summary>
        private void btnSearch2_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;  
            SqlDataAdapter da = new SqlDataAdapter(); DataSet ds = new DataSet();
            string ch = "A",s="NA";
            if (formLoaded)
            {
                try
                {
                    if (!cmbDesignation2.Text.Contains("-Select One-")) { ch = cmbDesignation2.Text.Contains("[") ? cmbDesignation2.Text.Substring(1, 1) : "D"; s = cmbDesignation2.Text; }
                    else if (!cmbSupervisor2.Text.Contains("-Select One-")) { ch = "E"; s = cmbSupervisor2.Text; }
                    cmdR.CommandText = "get_attendance_Master_between_dates"; cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pFrom", SqlDbType.SmallDateTime).Value = dtpFrom2.Value.ToLongDateString();
                    cmdR.Parameters.Add("@pTo", SqlDbType.SmallDateTime).Value = dtpTo2.Value.ToLongDateString();
                    cmdR.Parameters.Add("@pEntry", SqlDbType.VarChar).Value = s;
                    cmdR.Parameters.Add("@pType", SqlDbType.Char).Value = ch;
                    cmdR.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = DbModule.firmId;
                    da.SelectCommand = cmdR;
                    da.Fill(ds);
                    // The first result table becomes g2's source; amh2 and tph2 hold the id and
                    // type that g2_CellClick reads back.
                    g2.DataSource = ds.Tables[0];
                    Single tb = tabMain2.Width;                    
                    g2.Columns[amh2].Visible = false;mainPgbar.Value = 125;
                    g2.Columns[tph2].Visible = false;
                    g2.Columns[sl2].Width = Convert.ToInt16(tb * 5 / 100); g2.Columns[sl2].HeaderText="S#";
                    g2.Columns[dt2].Width = Convert.ToInt16(tb * 10 / 100);
                    g2.Columns[cs2].Width = Convert.ToInt16(tb * 20 / 100);
                    g2.Columns[pr2].Width = Convert.ToInt16(tb * 10 / 100);
                    g2.Columns[ab2].Width = Convert.ToInt16(tb * 10 / 100);
                    g2.Columns[mg2].Width = Convert.ToInt16(tb * 10 / 100);
                    g2.Columns[an2].Width = Convert.ToInt16(tb * 10 / 100);
                    g2.Columns[rm2].Width = Convert.ToInt16(tb * 25 / 100);
                    g2.Columns[sl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // Numbers g2's rows in the sl2 column, skipping the last row.
                    for(int i=0;i<g2.RowCount-1;i++)
                    {
                        g2.Rows[i].Cells[sl2].Value = (i + 1).ToString();
                    }                    
                }
                catch (Exception ex) { }
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Reopens a saved day from g2 into g1. formLoaded is false throughout, so setting the
        /// combos and date does not fire the list loader.
        /// </summary>
        private void g2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            formLoaded = false;            
            SqlDataAdapter da = new SqlDataAdapter(); DataSet ds = new DataSet(); string s = "";
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;  mainPgbar.Value = 25;
            DateTime sttDate = CModule.systemDate, endDate = CModule.systemDate;
            try
            {
                // Header clicks arrive with RowIndex -1 and are ignored.
                if (e.RowIndex >= 0 && e.RowIndex < g2.RowCount)
                {
                    cmbDesignation.Enabled = false;cmbSupervisor.Enabled = false;
                    // Storing the amId in g2.Tag makes later saves and removals refer to this day.
                    g2.Tag = g2.CurrentRow.Cells[amh2].Value.ToString();
                    dtpDate.Value = DateTime.Parse(g2.CurrentRow.Cells[dt2].Value.ToString());
                    txtRemarks.Text = g2.CurrentRow.Cells[rm2].Value.ToString();
                    // Type "E" puts the name back in the supervisor combo; any other type puts it
                    // in the designation combo. The name then goes to the query as @pEntry.
                    if (g2.CurrentRow.Cells[tph2].Value.ToString().Equals("E")) { cmbSupervisor.Text = g2.CurrentRow.Cells[cs2].Value.ToString(); cmbDesignation.Text="-Select One-";s=cmbSupervisor.Text; }
                    else { cmbDesignation.Text = g2.CurrentRow.Cells[cs2].Value.ToString();cmbSupervisor.Text="-Select One-"; s = cmbDesignation.Text; }
                    sttDate = new DateTime(dtpDate.Value.Year, dtpDate.Value.Month, 1); endDate = sttDate.AddMonths(1).AddDays(-1);
                    // The rows are fetched by master id, with the month of the loaded date as the
                    // range.
                    cmdR.CommandText = "get_employees_list_on_amId"; cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pAmId", SqlDbType.Int).Value = g2.Tag.ToString();
                    cmdR.Parameters.Add("@pEntry", SqlDbType.VarChar).Value = s;
                    cmdR.Parameters.Add("@pType", SqlDbType.Char).Value = g2.CurrentRow.Cells[tph2].Value.ToString();
                    cmdR.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value=DbModule.firmId;
                    cmdR.Parameters.Add("@pFrom", SqlDbType.SmallDateTime).Value = sttDate.ToLongDateString();
                    cmdR.Parameters.Add("@pTo", SqlDbType.SmallDateTime).Value = endDate.ToLongDateString();
                    da.SelectCommand = cmdR;
                    da.Fill(ds);
                    g1.DataSource = ds.Tables[0];
                    Single tb = tabMain.Width;mainPgbar.Value = 125;
                    g1.Columns[sl].Width = Convert.ToInt16(tb * 5 / 100);g1.Columns[eih].Visible = false;
                    g1.Columns[en].Width = Convert.ToInt16(tb * 7 / 100); g1.Columns[tph].Visible = false;
                    g1.Columns[ee].Width = Convert.ToInt16(tb * 25 / 100);
                    g1.Columns[dn].Width = Convert.ToInt16(tb * 15 / 100); g1.Columns[pa].Width = Convert.ToInt16(tb * 12 / 100); g1.Columns[ot].Width = Convert.ToInt16(tb * 8 / 100);
                    g1.Columns[pt].Width = Convert.ToInt16(tb * 10 / 100);
                    g1.Columns[vt].Width = Convert.ToInt16(tb * 10 / 100); 
                    g1.Columns[st].Width = Convert.ToInt16(tb * 20 / 100);

                    g1.Columns[sl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[ot].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[pa].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[pt].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g1.Columns[vt].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    for (int i = 0; i < g1.RowCount - 1; i++)
                    {
                        // Cells[0] is used here for the row number.
                        g1.Rows[i].Cells[0].Value = (i + 1).ToString();
                    }
                    tabControl1.SelectedIndex = 0;
                    // btnOk stays off because the day exists; single-row edits and Remove stay
                    // available.
                    btnOk.Enabled = false; btnRemove.Enabled = true;

                }
            }
            catch (Exception ex) { }
            // Runs even after a swallowed error, so the loader is never left disabled.
            formLoaded = true;
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Removes the loaded day's list: its attendanceSub rows and its attendanceMaster row, by the
        /// amId of the clicked line (amh) or, for a record opened from g2, g2.Tag. Then clears.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                string amId = g2.Tag.ToString();
                // A non-empty amh cell on the current row takes precedence over g2.Tag.
                // Convert.ToString turns a null cell into "", so a null cell falls back to the
                // tag.
                if (g1.ColumnCount > amh && !Convert.ToString(g1.CurrentRow.Cells[amh].Value).Equals("")) { amId = g1.CurrentRow.Cells[amh].Value.ToString(); }
                // "0" means no saved day is loaded, so the handler returns without asking.
                if (amId.Equals("0") || MessageBox.Show("Remove Attendance List of " + dtpDate.Text + "?", "[Daily/Monthly Attendance]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                // Sub rows are deleted before their master row, in one batch.
                cmdT.CommandText = "delete from attendanceSub where amId=@pAmId;delete from attendanceMaster where amId=@pAmId";
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pAmId", SqlDbType.Int).Value = amId;
                cmdT.ExecuteNonQuery();
                MessageBox.Show("Attendance List of " + dtpDate.Text + " Removed..", "[Daily/Monthly Attendance]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // After removal the form is reset through the Clear handler, which also sets
                // g2.Tag back to "0".
                btnClear_Click(sender, e);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
        }
    }
}
