/*
 * Builds payment requests and passes or rejects their lines, all against one shared connection,
 * DbModule.con. On load the grids are set up, the employee list is filled, and the request type is
 * chosen. Changing the type reloads the names a request can pay to. On the entry side,
 * btnAdd_Click stages lines in g1 and btnSave_Click writes the master and its lines in one
 * transaction. On the approval side, btnShow_Click fills g2 from a stored procedure, and
 * btnPass_Click (also wired to btnReject) writes a decision for each ticked g2 line in one
 * transaction, then reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using System.Drawing.Drawing2D;
using System.Net.Mail;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Drawing.Imaging;
using Microsoft.Win32;

namespace Welsaren
{
    public partial class PaymentRequestMaster : Form
    {
        /// <summary>
        /// Column indexes into g2. They start at 1 because column 0 is the tick box. bkh keeps a
        /// copy of the amount as loaded, so the editable am column can be compared against it. slh
        /// holds the line serial number that the decision is written back against.
        /// </summary>
        int srh = 1, ach = 2, cu = 3, pd = 4, du = 5, am = 6, yn = 7, slh = 8, bkh = 9, st = 10;
        /// <summary>
        /// Two-decimal format used for every amount shown. For example, 12.5 is shown as "12.50".
        /// </summary>
        string fmtStr = "{0:0.00}";

        /// <summary>
        /// cmdW runs the write procedures inside transactions, cmdR runs the approval-list
        /// procedure, and cmdT runs plain SQL text. All three are bound to DbModule.con when the
        /// form loads.
        /// </summary>
        SqlCommand cmdW = new SqlCommand();
        SqlCommand cmdR = new SqlCommand();
        SqlCommand cmdT = new SqlCommand();

        // auto complete with costcentres and captions
        AutoCompleteStringCollection ccCaptionsList = new AutoCompleteStringCollection();
        public PaymentRequestMaster()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED makes the window paint its child controls double-buffered as a
                // whole, which together with DoubleBuffered cuts flicker when the grids repaint.
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        // name shown in the list -> accId (customers), employeeId (staff) or accId (expense heads)
        Dictionary<string, string> acIds = new Dictionary<string, string>();

        /// <summary>
        /// Tag "emp" fixes the form to staff payments (prTypeId 2), "exp" to expenses (prTypeId 3);
        /// "menu" leaves the type to the user and starts with suppliers (prTypeId 1).
        /// </summary>
        private void PaymentRequestMaster_Load(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            try
            {
                // The connections must be set before anything below runs a query, including the
                // type change at the end of this method, which queries through cmdT.
                cmdW.Connection = DbModule.con; cmdR.Connection = DbModule.con; cmdT.Connection = DbModule.con;
                cmdW.CommandType = CommandType.StoredProcedure; cmdR.CommandType = CommandType.StoredProcedure;
                txtTime.Text = DateTime.Now.ToString("HH:mm");
                cmbStaffType.SelectedIndex = 0;

                g1.ColumnCount = 5;
                g1.Columns[0].HeaderText = "S#"; g1.Columns[1].HeaderText = "accId"; g1.Columns[1].Visible = false;
                g1.Columns[2].HeaderText = "A/c Name"; g1.Columns[3].HeaderText = "Particulars"; g1.Columns[4].HeaderText = "Amount";
                g1.Columns[0].Width = 40; g1.Columns[2].Width = txtAcName.Width; g1.Columns[3].Width = txtParticulars.Width; g1.Columns[4].Width = txtAmount.Width;
                g1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // g2 columns follow the index fields: srh..st; column 0 is the tick to pass or reject.
                g2.Columns.Add(new DataGridViewCheckBoxColumn());
                g2.Columns[0].HeaderText = "Tick"; g2.Columns[0].Width = 40;
                // Adds one text column per index from srh to st, so column i of g2 is always the
                // field with index i.
                for (int i = srh; i <= st; i++) g2.Columns.Add("c" + i.ToString(), "");
                g2.Columns[srh].Visible = false; g2.Columns[ach].Visible = false; g2.Columns[slh].Visible = false; g2.Columns[bkh].Visible = false;
                g2.Columns[cu].HeaderText = "Pay to"; g2.Columns[cu].Width = 300;
                g2.Columns[pd].HeaderText = "Last Paid/Particulars"; g2.Columns[pd].Width = 200;
                g2.Columns[du].HeaderText = "Due"; g2.Columns[am].HeaderText = "Amount"; g2.Columns[yn].HeaderText = "Y/N"; g2.Columns[yn].Width = 40;
                g2.Columns[st].HeaderText = "Status";
                g2.Columns[du].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                g2.Columns[am].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // Only the amount column can be edited, so an approver can change the amount
                // before passing a line.
                for (int i = srh; i <= st; i++) g2.Columns[i].ReadOnly = (i != am);

                cmdT.CommandType = CommandType.Text;
                cmdT.CommandText = "select employeeNo from employees order by employeeNo"; cmdT.Parameters.Clear();
                dr = cmdT.ExecuteReader();
                while (dr.Read()) cmbEmpNo.Items.Add(dr[0].ToString());
                dr.Close();
                // Finds the logged-in user's own employee number, matched through users.accId, so
                // it can be preselected as the requester.
                cmdT.CommandText = "select e.employeeNo from users u join employees e on u.accId=e.employeeId where u.userId=@userId";
                cmdT.Parameters.AddWithValue("@userId", DbModule.loginUserId);
                object empNo = cmdT.ExecuteScalar(); cmdT.Parameters.Clear();
                // ExecuteScalar returns null when the user has no matching row, and DBNull when
                // the number is empty. Both leave the "-Select One-" placeholder, which
                // btnSave_Click and btnPass_Click refuse.
                cmbEmpNo.Text = (empNo == null || empNo == DBNull.Value) ? "-Select One-" : empNo.ToString();

                string xTag = this.Tag == null ? "menu" : this.Tag.ToString();
                // Setting SelectedIndex raises cmbType_SelectedIndexChanged when the index
                // changes, and that handler fills the pay-to name list. Disabling the box locks
                // the form to that one type.
                if (xTag.Equals("emp")) { cmbType.SelectedIndex = 1; cmbType.Enabled = false; }
                else if (xTag.Equals("exp")) { cmbType.SelectedIndex = 2; cmbType.Enabled = false; }
                else cmbType.SelectedIndex = 0;
                // Shows the next entry number only after the lists are loaded.
                newEntryNo();
            }
            catch (Exception ex)
            {
                if (dr != null && !dr.IsClosed) dr.Close();
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void newEntryNo()
        {
            // Builds the reference as "PR" plus one more than the highest srcId stored. For
            // example, if the highest srcId is 41, the reference is "PR42", and with no rows it is
            // "PR1". btnSave_Click sends this text as @pEntryNo.
            txtEntryNo.Text = "PR" + DbModule.getSingleFieldT("paymentRequestMaster", "ISNULL(MAX(srcId),0)+1 'entries'", "1=1");
        }

        /// <summary>
        /// Loads the names the request can pay to for the chosen type into ccCaptionsList.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            try
            {
                // The staff-type choice is shown only for staff payments, and free-text
                // particulars are allowed only for expenses.
                cmbStaffType.Visible = cmbType.SelectedIndex == 1;
                txtParticulars.Enabled = cmbType.SelectedIndex == 2;
                // Both grids are cleared because their account ids belong to the previous type's
                // table and would not match the new name list.
                acIds.Clear(); ccCaptionsList.Clear(); g1.Rows.Clear(); g2.Rows.Clear();
                cmdT.CommandType = CommandType.Text; cmdT.Parameters.Clear();
                if (cmbType.SelectedIndex == 0)
                    cmdT.CommandText = "select accId,custNo+','+customer from customers where csb in('L','S','T','D') order by customer";
                else if (cmbType.SelectedIndex == 1)
                    cmdT.CommandText = "select employeeId,employeeNo+';'+employee from employees order by employeeNo";
                else
                    cmdT.CommandText = "select accId,account from accounts where mainheadId in(select headId from heads where head in('DIRECT EXPENSES','INDIRECT EXPENSES')) order by account";
                dr = cmdT.ExecuteReader();
                while (dr.Read())
                {
                    // Rows with a null name are skipped. If two rows share a name, only the first
                    // one's id is kept, so each name in the list maps to exactly one id.
                    if (dr[1] == DBNull.Value || acIds.ContainsKey(dr[1].ToString())) continue;
                    acIds.Add(dr[1].ToString(), dr[0].ToString());
                    ccCaptionsList.Add(dr[1].ToString());
                }
                dr.Close();
                txtAcName.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                txtAcName.AutoCompleteSource = AutoCompleteSource.CustomSource;
                // The autocomplete source is reassigned after refilling, so suggestions match the
                // current type.
                txtAcName.AutoCompleteCustomSource = ccCaptionsList;
            }
            catch (Exception ex)
            {
                if (dr != null && !dr.IsClosed) dr.Close();
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            float xAmount;
            // The name must match a list entry exactly once trimmed. Text that is typed but not in
            // the list is refused, because its id could not be found.
            if (!acIds.ContainsKey(txtAcName.Text.Trim()))
            { MessageBox.Show("Select the A/c Name from the list..", "Pay to", MessageBoxButtons.OK, MessageBoxIcon.Error); txtAcName.Focus(); return; }
            // Zero, negative, and unparsable amounts are all refused, so every line saved by
            // btnSave_Click is positive.
            if (!float.TryParse(txtAmount.Text, out xAmount) || xAmount <= 0)
            { MessageBox.Show("Amount must be above zero..", "Amount", MessageBoxButtons.OK, MessageBoxIcon.Error); txtAmount.Focus(); return; }
            // Cells in order are serial, hidden id, name, particulars, and formatted amount.
            // btnSave_Click reads cells 1, 3 and 4 by these positions.
            g1.Rows.Add((g1.Rows.Count + 1).ToString(), acIds[txtAcName.Text.Trim()], txtAcName.Text.Trim(),
                txtParticulars.Text.Trim(), string.Format(fmtStr, xAmount));
            txtAcName.Text = ""; txtParticulars.Text = ""; txtAmount.Text = "0.00"; txtAcName.Focus();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (g1.CurrentRow == null) return;
            g1.Rows.Remove(g1.CurrentRow);
            // Renumbers the remaining rows so the serial column reads 1 to n again.
            for (int i = 0; i < g1.Rows.Count; i++) g1.Rows[i].Cells[0].Value = (i + 1).ToString();
        }

        /// <summary>
        /// Saves the request: its master through add_edit_paymentRequestMaster, then each line
        /// through add_paymentRequestSub, in one transaction.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string xIdOfDateToday = CModule.dateTimeId();
            // A "0" result from CModule.dateTimeId stops the save before any write happens.
            if (xIdOfDateToday.Equals("0"))
            { MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            // The employee number must be one of the loaded numbers. The placeholder or free text
            // is refused.
            if (cmbEmpNo.Text.Equals("-Select One-") || !cmbEmpNo.Items.Contains(cmbEmpNo.Text))
            { MessageBox.Show("Requested by [Emp No] is Compulsory..", cmbEmpNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            if (g1.Rows.Count == 0)
            { MessageBox.Show("Add the payments to request first..", "Nothing to Save", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

            // The master and all its lines share this transaction. A failure on any line also
            // rolls back the master.
            SqlTransaction mytrans = DbModule.con.BeginTransaction(); cmdW.Transaction = mytrans;
            try
            {
                cmdW.CommandText = "add_edit_paymentRequestMaster"; cmdW.Parameters.Clear();
                // A source id of 0 asks add_edit_paymentRequestMaster for a new request. The id it
                // returns links the lines below to it.
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = 0;
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text;
                cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.Date;
                cmdW.Parameters.Add("@pTime", SqlDbType.VarChar).Value = txtTime.Text;
                cmdW.Parameters.Add("@pEmpNo", SqlDbType.VarChar).Value = cmbEmpNo.Text;
                // The combo index maps to prTypeId: 0 → 1, 1 → 2, 2 → 3.
                cmdW.Parameters.Add("@pPrTypeId", SqlDbType.SmallInt).Value = cmbType.SelectedIndex + 1;
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks.Text.Trim().Length == 0 ? "NA" : txtRemarks.Text.Trim();
                cmdW.Parameters.Add("@pLmyuserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmydateId", SqlDbType.Int).Value = xIdOfDateToday;
                cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = DbModule.firmId;
                // Staff payments send the first letter of the staff type. Other types send "NA".
                cmdW.Parameters.Add("@pPt", SqlDbType.Char).Value = cmbType.SelectedIndex == 1 ? cmbStaffType.Text.Substring(0, 1) : "NA";
                string xSrcId = cmdW.ExecuteScalar().ToString();
                // A result of "-1" is turned into an exception so the catch rolls the transaction
                // back. A null result throws at ToString and ends in the same rollback.
                if (xSrcId.Equals("-1")) throw new Exception("Request not saved..");
                for (int i = 0; i < g1.Rows.Count; i++)
                {
                    cmdW.CommandText = "add_paymentRequestSub"; cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = xSrcId;
                    // The grid holds strings, and the parameter converts them to the declared SQL
                    // type when the command runs.
                    cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = g1.Rows[i].Cells[1].Value.ToString();
                    cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = g1.Rows[i].Cells[4].Value.ToString();
                    // The serial number comes from the loop index, so lines are numbered 1 to n in
                    // grid order.
                    cmdW.Parameters.Add("@pSlNo", SqlDbType.SmallInt).Value = i + 1;
                    string xParticulars = g1.Rows[i].Cells[3].Value == null ? "" : g1.Rows[i].Cells[3].Value.ToString();
                    // Empty particulars are stored as "NA", the same rule used for remarks.
                    cmdW.Parameters.Add("@pParticulars", SqlDbType.VarChar).Value = xParticulars.Length == 0 ? "NA" : xParticulars;
                    cmdW.ExecuteNonQuery();
                }
                mytrans.Commit();
                MessageBox.Show("Saved as Ref# " + txtEntryNo.Text, "OK..");
                // Clearing after commit also fetches the next entry number, so the saved reference
                // is not offered again.
                btnClear_Click(sender, e);
            }
            catch (Exception ex)
            {
                mytrans.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }
            // Detaches the finished transaction whether it was committed or rolled back, so cmdW
            // holds no reference to it.
            cmdW.Transaction = null;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            g1.Rows.Clear(); txtAcName.Text = ""; txtParticulars.Text = ""; txtAmount.Text = "0.00"; txtRemarks.Text = "";
            newEntryNo();
        }

        /// <summary>
        /// Lists the request lines of the chosen type not yet passed (status below 'Passed').
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            float gTot = 0;
            try
            {
                g2.Rows.Clear();
                cmdR.CommandText = "get_paymentRequest_approval_list"; cmdR.Parameters.Clear();
                // Asks for the list at stage 5, the same stage btnPass_Click writes its decisions
                // for.
                cmdR.Parameters.Add("@pStatusId", SqlDbType.SmallInt).Value = 5;
                // @pDate is the day after the chosen date, while @pFrom to @pTo run from the first
                // of that month up to the chosen date.
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.Date.AddDays(1);
                cmdR.Parameters.Add("@pPrTypeId", SqlDbType.SmallInt).Value = cmbType.SelectedIndex + 1;
                cmdR.Parameters.Add("@pFirmId", SqlDbType.SmallInt).Value = DbModule.firmId;
                cmdR.Parameters.Add("@pFrom", SqlDbType.SmallDateTime).Value = new DateTime(dtpDate.Value.Year, dtpDate.Value.Month, 1);
                cmdR.Parameters.Add("@pTo", SqlDbType.SmallDateTime).Value = dtpDate.Value.Date;
                // The staff-type letter is sent for every request type, taken from whatever
                // cmbStaffType currently shows.
                cmdR.Parameters.Add("@pType", SqlDbType.Char).Value = cmbStaffType.Text.Substring(0, 1);
                dr = cmdR.ExecuteReader();
                while (dr.Read())
                {
                    int r = g2.Rows.Add();
                    DataGridViewRow row = g2.Rows[r];
                    row.Cells[0].Value = false;
                    // Reader columns 0–8 map in order to srh, ach, cu, pd, du, am, yn, slh and st.
                    row.Cells[srh].Value = dr[0].ToString(); row.Cells[ach].Value = dr[1].ToString(); row.Cells[cu].Value = dr[2].ToString();
                    row.Cells[pd].Value = dr[3].ToString(); row.Cells[du].Value = string.Format(fmtStr, Convert.ToDouble(dr[4]));
                    // The amount is copied into the hidden bkh column as well, keeping the loaded
                    // value after the visible amount is edited.
                    row.Cells[am].Value = string.Format(fmtStr, Convert.ToDouble(dr[5])); row.Cells[bkh].Value = row.Cells[am].Value;
                    row.Cells[yn].Value = dr[6].ToString(); row.Cells[slh].Value = dr[7].ToString(); row.Cells[st].Value = dr[8].ToString();
                    // The total is built from the formatted amounts, so it adds the rounded
                    // figures shown in the grid.
                    gTot += float.Parse(row.Cells[am].Value.ToString());
                }
                dr.Close();
                lblTotal.Text = g2.Rows.Count.ToString() + " line(s), total " + string.Format(fmtStr, gTot);
            }
            catch (Exception ex)
            {
                if (dr != null && !dr.IsClosed) dr.Close();
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Passes (btnPass) or rejects (btnReject) each ticked line at stage 5 through
        /// add_edit_PrCheckingSub, with the amount as edited in the list.
        /// </summary>
        private void btnPass_Click(object sender, EventArgs e)
        {
            float xAmount;
            string xIdOfDateToday = CModule.dateTimeId();
            if (xIdOfDateToday.Equals("0"))
            { MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            if (cmbEmpNo.Text.Equals("-Select One-") || !cmbEmpNo.Items.Contains(cmbEmpNo.Text))
            { MessageBox.Show("Approved by [Emp No] is Compulsory..", cmbEmpNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            // Commits any cell still being edited, such as a tick just clicked or an amount just
            // typed, so the checks below see it.
            g2.EndEdit();
            List<DataGridViewRow> ticked = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in g2.Rows)
                if (row.Cells[0].Value != null && (bool)row.Cells[0].Value) ticked.Add(row);
            if (ticked.Count == 0)
            { MessageBox.Show("Tick the lines first..", "Nothing Ticked", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            foreach (DataGridViewRow row in ticked)
                if (!float.TryParse(row.Cells[am].Value.ToString(), out xAmount) || xAmount < 0)
                { MessageBox.Show("Incorrect Amount for " + row.Cells[cu].Value.ToString(), "Amount", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

            // All ticked lines are decided in one transaction, so either every decision is stored
            // or none is.
            SqlTransaction mytrans = DbModule.con.BeginTransaction(); cmdW.Transaction = mytrans;
            try
            {
                foreach (DataGridViewRow row in ticked)
                {
                    cmdW.CommandText = "add_edit_PrCheckingSub"; cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = row.Cells[srh].Value.ToString();
                    cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = row.Cells[ach].Value.ToString();
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                    cmdW.Parameters.Add("@pEmpNo", SqlDbType.VarChar).Value = cmbEmpNo.Text;
                    cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.Date;
                    cmdW.Parameters.Add("@pTime", SqlDbType.VarChar).Value = txtTime.Text;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = xIdOfDateToday;
                    // The same handler serves both buttons. The reject button sends "N" and
                    // "Rejected", and any other sender sends "Y" and "Passed".
                    cmdW.Parameters.Add("@pApproved", SqlDbType.Char).Value = sender == btnReject ? "N" : "Y";
                    cmdW.Parameters.Add("@pStage", SqlDbType.SmallInt).Value = 5;
                    cmdW.Parameters.Add("@pStatus", SqlDbType.VarChar).Value = sender == btnReject ? "Rejected" : "Passed";
                    // Sends the amount as edited in the grid, not the loaded copy kept in bkh.
                    cmdW.Parameters.Add("@pAmount", SqlDbType.Float).Value = row.Cells[am].Value.ToString();
                    // The serial number, together with the source and account ids, identifies
                    // which request line this decision belongs to.
                    cmdW.Parameters.Add("@pSlNo", SqlDbType.SmallInt).Value = row.Cells[slh].Value.ToString();
                    cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = "Y";
                    cmdW.ExecuteNonQuery();
                }
                mytrans.Commit();
                MessageBox.Show(ticked.Count.ToString() + " line(s) " + (sender == btnReject ? "Rejected" : "Passed"), "OK..");
            }
            catch (Exception ex)
            {
                mytrans.Rollback();
                MessageBox.Show(ex.Message.ToString());
            }
            cmdW.Transaction = null;
            // Reloads the list from the database after both commit and rollback, so the grid shows
            // what is actually stored.
            btnShow_Click(sender, e);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
