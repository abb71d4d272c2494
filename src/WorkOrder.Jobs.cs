/*
 * Keeps a grid of the login location's work orders and a set of input controls in step, and saves,
 * changes or deletes work orders through the shared database connection. On load, the drop-down
 * lists and the grid are filled. A grid click copies the chosen row into the controls and
 * remembers its srcId in clickedSrcId. Add and Edit share one handler, which writes the sources
 * row and calls add_Edit_WorkOrders inside a single transaction. Remove first asks
 * DbModule.check4Deletion whether the order may go. After any successful write, clearControls
 * resets the selection to zero and showItems reloads the grid.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// The project works of the first tab: list, add, edit and remove a work order (its customer,
    /// description, work type, site, contact, contract amount, estimate, start date, allowed days,
    /// engineer and status) on the procedures the upgrade steps create for it (add_Edit_WorkOrders,
    /// delete_WorkOrders); each work order is a sources row, as delete_WorkOrders expects.
    /// </summary>
    public partial class WorkOrder
    {
        private void WorkOrder_Load(object sender, EventArgs e)
        {
            // The three commands share DbModule.con, which must already be open: cmdR reads the
            // grid, cmdW does every write and can carry a transaction, and cmdT fills the lists.
            cmdR = new SqlCommand(); cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand(); cmdW.Connection = DbModule.con;
            cmdT = new SqlCommand(); cmdT.Connection = DbModule.con;
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            g1.BackgroundColor = BackColor;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            try
            {
                // Any failing query skips the remaining lists and the grid, and only its message
                // is shown.
                fillList(cmbCustomer, "select customer from customers where customer is not null order by customer");
                fillList(cmbWorkType, "select worktype from workTypes order by worktype");
                fillList(cmbEmpNo, "select employeeNo from employees where employeeNo is not null order by employeeNo");
                fillList(cmbStatus, "select fstatus2 from woStatus where fstatus2 is not null order by statusId");
                showItems();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            // This is set even when loading failed, and only after the lists and grid have been
            // filled.
            formLoaded = true;
            clearControls();
        }

        /// <summary>Fills a list with "-Select One-" and the first column of the query.</summary>
        private void fillList(ComboBox cmb, string sql)
        {
            // Parameters are cleared so that none left from an earlier query go along with this
            // plain SQL.
            cmdT.CommandText = sql;
            cmdT.Parameters.Clear();
            cmb.Items.Clear();
            cmb.Items.Add("-Select One-");
            SqlDataReader dr = cmdT.ExecuteReader();
            while (dr.Read()) cmb.Items.Add(dr[0].ToString());
            // The reader is closed before the next list query because, without MARS, one
            // connection cannot run another command while a reader is open.
            dr.Close();
            cmb.Text = "-Select One-";
        }

        private void showItems()
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            // Column order is a contract with g1_CellClick, which reads cells by index: 0 is the
            // serial, 1 srcId, 2 entry number, and so on through 16 remarks. Left joins keep
            // orders that have no customer, type, engineer or status; those cells come back empty.
            // Dates are sent as style-103 text.
            cmdR.CommandText = "select 0 'S#',wo.srcId,wo.entryNo 'Work Order No',convert(varchar,wo.fdate,103) 'Date',c.customer 'Customer'," +
                "wo.fdescription 'Description',t.worktype 'Work Type',wo.worksite 'Work Site',wo.contactName 'Contact',wo.mobileNo 'Mobile'," +
                "wo.contractAmount 'Contract Amount',wo.estimate 'Estimate',convert(varchar,wo.startdate,103) 'Start Date',wo.allowedDays 'Allowed Days'," +
                "e.employeeNo 'Emp No',s.fstatus2 'Status',wo.remarks 'Remarks' from workOrders wo left join customers c on wo.partyId=c.accId " +
                "left join workTypes t on wo.workTypeId=t.typeId left join employees e on wo.chargeEmpId=e.employeeId " +
                "left join woStatus s on wo.statusId=s.statusId where wo.locationId=@pLocationId order by wo.fdate,wo.entryNo";
            cmdR.CommandType = CommandType.Text;
            cmdR.Parameters.Clear();
            cmdR.Parameters.AddWithValue("@pLocationId", DbModule.loginLocationId);
            da.SelectCommand = cmdR;
            da.Fill(ds);
            g1.DataSource = ds.Tables[0];
            // srcId stays in the table for g1_CellClick but is hidden from view.
            g1.Columns[1].Visible = false;
            // RowCount - 1 leaves out the grid's trailing new-row placeholder. With three orders,
            // for example, the cells read "1", "2" and "3".
            for (int i = 0; i < g1.RowCount - 1; i++)
                g1.Rows[i].Cells[0].Value = (i + 1).ToString();
        }

        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A row index of -1 is the header and RowCount - 1 is the placeholder, so neither
                // loads anything.
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
                {
                    DataGridViewRow rw = g1.Rows[e.RowIndex];
                    clickedSrcId = int.Parse(rw.Cells[1].Value.ToString());
                    txtEntryNo.Text = rw.Cells[2].Value.ToString();
                    dtpDate.Value = DateTime.Parse(rw.Cells[3].Value.ToString());
                    cmbCustomer.Text = rw.Cells[4].Value.ToString();
                    txtDescription.Text = rw.Cells[5].Value.ToString();
                    cmbWorkType.Text = rw.Cells[6].Value.ToString();
                    txtWorkSite.Text = rw.Cells[7].Value.ToString();
                    txtContactName.Text = rw.Cells[8].Value.ToString();
                    txtContactPhone.Text = rw.Cells[9].Value.ToString();
                    txtContractAmt.Text = rw.Cells[10].Value.ToString();
                    txtEstimate.Text = rw.Cells[11].Value.ToString();
                    // An empty start date leaves dtpStartDate holding whatever value it had
                    // before.
                    if (!rw.Cells[12].Value.ToString().Equals("")) dtpStartDate.Value = DateTime.Parse(rw.Cells[12].Value.ToString());
                    txtAllowedDays.Text = rw.Cells[13].Value.ToString();
                    // Empty engineer and status cells show the placeholder text, which the save
                    // path recognises for the engineer.
                    cmbEmpNo.Text = rw.Cells[14].Value.ToString().Equals("") ? "-Select One-" : rw.Cells[14].Value.ToString();
                    cmbStatus.Text = rw.Cells[15].Value.ToString().Equals("") ? "-Select One-" : rw.Cells[15].Value.ToString();
                    txtRemarks.Text = rw.Cells[16].Value.ToString();
                    btnAdd.Enabled = false;
                    btnEdit.Enabled = true;
                    btnRemove.Enabled = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Blank or whitespace text becomes "0", so "  " gives "0" and " 12.5 " gives "12.5". Text
        /// that is not a number is converted only when the command runs; that fails the save, and
        /// the transaction is rolled back.
        /// </summary>
        private static string num(TextBox t)
        {
            return t.Text.Trim().Equals("") ? "0" : t.Text.Trim();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Edit reaches this handler with btnEdit as sender, and it needs a row picked from the
            // grid first.
            if (sender == btnEdit && clickedSrcId == 0)
            {
                MessageBox.Show("No Items Selected to Change..");
                return;
            }
            if (txtEntryNo.Text.Trim().Equals("") || cmbCustomer.Text.Equals("-Select One-") || cmbCustomer.Text.Trim().Equals("") || txtDescription.Text.Trim().Equals(""))
            {
                MessageBox.Show("Work Order No/Customer/Description Missing!", "[Project Works]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The id is taken before the transaction starts and is passed to the procedure as
            // @plmydateId.
            string dateId = CModule.dateTimeId();
            // The sources write and the procedure share this transaction, so a procedure failure
            // also undoes a newly inserted sources row.
            SqlTransaction tran = DbModule.con.BeginTransaction();
            cmdW.Transaction = tran;
            try
            {
                string srcId = clickedSrcId.ToString();
                cmdW.CommandType = CommandType.Text;
                cmdW.Parameters.Clear();
                cmdW.Parameters.AddWithValue("@pEntryNo", txtEntryNo.Text.Trim());
                cmdW.Parameters.AddWithValue("@pDate", dtpDate.Value.Date);
                cmdW.Parameters.AddWithValue("@pLocationId", DbModule.loginLocationId);
                // This parameter stays 0 on add, and only the update statement reads it.
                cmdW.Parameters.AddWithValue("@pSrcId", clickedSrcId);
                if (sender == btnAdd)
                {
                    // Each work order stands on a sources row of its own.
                    cmdW.CommandText = "insert into sources(entryNo,fdate,locationId,entryNo2,tt) values(@pEntryNo,@pDate,@pLocationId,'Work Order','W');select SCOPE_IDENTITY()";
                    // SCOPE_IDENTITY returns the identity made by this insert; it becomes the
                    // srcId the procedure receives.
                    srcId = Convert.ToInt32(cmdW.ExecuteScalar()).ToString();
                }
                else
                {
                    cmdW.CommandText = "update sources set entryNo=@pEntryNo,fdate=@pDate where srcId=@pSrcId";
                    cmdW.ExecuteNonQuery();
                }
                cmdW.CommandType = CommandType.StoredProcedure;
                cmdW.CommandText = "add_Edit_WorkOrders";
                // The procedure uses its own parameter set, so the plain-SQL parameters are
                // dropped first.
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = srcId;
                cmdW.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = txtEntryNo.Text.Trim();
                cmdW.Parameters.Add("@pParty", SqlDbType.VarChar).Value = cmbCustomer.Text;
                cmdW.Parameters.Add("@pDescription", SqlDbType.VarChar).Value = txtDescription.Text.Trim();
                cmdW.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.Date;
                // A blank time is filled with the current time as HH:mm.
                cmdW.Parameters.Add("@pTime", SqlDbType.Char).Value = txtTime.Text.Trim().Equals("") ? DateTime.Now.ToString("HH:mm") : txtTime.Text.Trim();
                // Blank optional texts are sent as "NA" rather than empty.
                cmdW.Parameters.Add("@pContactName", SqlDbType.VarChar).Value = txtContactName.Text.Trim().Equals("") ? "NA" : txtContactName.Text.Trim();
                cmdW.Parameters.Add("@pMobileNo", SqlDbType.VarChar).Value = txtContactPhone.Text.Trim().Equals("") ? "NA" : txtContactPhone.Text.Trim();
                cmdW.Parameters.Add("@pWorkType", SqlDbType.VarChar).Value = cmbWorkType.Text;
                cmdW.Parameters.Add("@pWorkSite", SqlDbType.VarChar).Value = txtWorkSite.Text.Trim().Equals("") ? "NA" : txtWorkSite.Text.Trim();
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@plmydateId", SqlDbType.Int).Value = dateId;
                cmdW.Parameters.Add("@pNewWork", SqlDbType.Char).Value = chkNewWork.Checked ? "Y" : "N";
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks.Text.Trim().Equals("") ? "NA" : txtRemarks.Text.Trim();
                cmdW.Parameters.Add("@pContractAmount", SqlDbType.Float).Value = num(txtContractAmt);
                cmdW.Parameters.Add("@pEstimate", SqlDbType.Float).Value = num(txtEstimate);
                cmdW.Parameters.Add("@pStartDate", SqlDbType.SmallDateTime).Value = dtpStartDate.Value.Date;
                cmdW.Parameters.Add("@pLocationid", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdW.Parameters.Add("@pAllowedDays", SqlDbType.SmallInt).Value = num(txtAllowedDays);
                // With no engineer chosen, "NA" is sent instead of the placeholder.
                cmdW.Parameters.Add("@pEmpNo", SqlDbType.VarChar).Value = cmbEmpNo.Text.Equals("-Select One-") || cmbEmpNo.Text.Equals("") ? "NA" : cmbEmpNo.Text;
                cmdW.Parameters.Add("@pWoStatus", SqlDbType.VarChar).Value = cmbStatus.Text;
                // This flag tells the procedure whether to insert ("Y") or change ("N") the work
                // order for srcId.
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = sender == btnAdd ? "Y" : "N";
                cmdW.ExecuteNonQuery();
                tran.Commit();
                MessageBox.Show(sender == btnAdd ? "OK.." : "OK, Edited..", "[Project Works]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                clearControls();
                // The grid reloads only after the commit, so it shows the saved state.
                showItems();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                // A duplicate is recognised from the exception text containing "UQ" or "duplicate
                // key"; any other error shows its plain message.
                if (ex.ToString().Contains("UQ") || ex.ToString().Contains("duplicate key"))
                    MessageBox.Show("Duplicate Work Order No " + txtEntryNo.Text, "[Duplicate Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(ex.Message.ToString());
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Because the check short-circuits, no prompt appears when nothing is selected.
            if (clickedSrcId == 0 || MessageBox.Show("Delete Work Order?", txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                // Designs and job assignments made on a work order keep it.
                string str = DbModule.check4Deletion("workorders", clickedSrcId.ToString());
                // Any answer other than "Y" is taken as the name of the blocking entries and put
                // into the message.
                if (!str.Equals("Y"))
                {
                    MessageBox.Show("One/more " + str + " Entries exist[s], Cannot be REMOVED....", txtEntryNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The delete runs on its own, outside any transaction cmdW held from an earlier
                // add or edit.
                cmdW.Transaction = null;
                cmdW.CommandType = CommandType.StoredProcedure;
                cmdW.CommandText = "delete_WorkOrders";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pSrcId", SqlDbType.Int).Value = clickedSrcId;
                cmdW.ExecuteNonQuery();
                MessageBox.Show(txtEntryNo.Text + " Removed..");
                clearControls();
                showItems();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The sender is passed on unchanged, and the shared handler decides between edit and
            // add by that sender.
            btnAdd_Click(sender, e);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            clearControls();
        }

        /// <summary>
        /// This returns the form to add mode with no row selected. The dates, time, new-work check
        /// box and status keep their current values.
        /// </summary>
        private void clearControls()
        {
            clickedSrcId = 0;
            txtEntryNo.Text = "";
            txtDescription.Text = "";
            txtContactName.Text = "";
            txtContactPhone.Text = "";
            txtWorkSite.Text = "";
            txtRemarks.Text = "";
            txtContractAmt.Text = "0";
            txtEstimate.Text = "0";
            // Numeric boxes are reset to "0", the same value num gives for a blank box.
            txtAllowedDays.Text = "0";
            cmbCustomer.Text = "-Select One-";
            cmbWorkType.Text = "-Select One-";
            cmbEmpNo.Text = "-Select One-";
            btnAdd.Enabled = true;
            btnEdit.Enabled = false;
            btnRemove.Enabled = false;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
