/*
 * Validates the Issue tab, builds one parameterised SQL batch that adds, rewrites or removes a
 * rental issue, and runs it as a single command inside a transaction. btnAdd_Click checks the grid
 * rows and header fields, asks for confirmation, reads the numbering settings and then appends
 * statements to one string while collecting the matching parameters. After the commit it reloads
 * the item-code lookup lists and calls btnClear_Click. btnClear_Click empties the grid and fields,
 * puts the form back in add mode and fetches the next issue number. The state they share is
 * btnSearch.Tag as the loaded source id, lblSaleTo.Tag as the customer id and the enabled state of
 * the three buttons.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Welsaren
{
    public partial class RentIssueMaster : Form
    {
        /// <summary>
        /// Saves the issue on the Issue tab: btnAdd (and F1) saves a new issue, btnEdit rewrites
        /// the issue found by btnSearch, btnRemove deletes it. The issue takes a sources row whose
        /// srcId keys rentIssueMaster, rentIssueSub and, for a walk-in customer, cashnames; an
        /// advance is posted to journal as cash received against the main income account. Issued
        /// quantities leave rentitemsStock.curstock. All in one batch inside a transaction.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200; mainPgbar.Visible = true; mainPgbar.Value = 25;
            // selDate becomes the @issueDate parameter. dateId is written into lmyDateId, and a
            // value of "0" stops the save before anything else runs.
            string selDate = CModule.yyyymmdd(dtpDate.Text), dateId = CModule.dateTimeId(), errStr = "", regSlFollowYear = "";
            // srcIdIm is "0" until btnSearch puts a source id in its Tag, and btnClear_Click sets
            // it back to "0". acType is not an account type: it collects the whole SQL batch text.
            string srcIdIm = btnSearch.Tag == null ? "0" : btnSearch.Tag.ToString(), accId = lblSaleTo.Tag.ToString(), acType = "";
            DataGridViewRow dRow = null; int i = 0, rowCount = 0;
            float advance = 0;
            SqlDataReader sRdr = null;
            List<SqlParameter> sqlParams = new List<SqlParameter>();
            List<string> stockIds = new List<string>();
            if (dateId.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Edit and remove work on the issue loaded by btnSearch only.
            if (sender != btnAdd && srcIdIm.Equals("0"))
            {
                MessageBox.Show("Type Issue No under [Issue No] Box, and Click Search", "[Issue Not Selected!]",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A save that arrives as btnAdd while that button is disabled does nothing.
            // btnClear_Click enables it again.
            if (sender == btnAdd && !btnAdd.Enabled) return;
            try
            {
                // Remove skips the row and customer checks because all the rows of the loaded
                // issue are deleted anyway.
                if (sender != btnRemove)
                {
                    // The last grid row is left out here, in the insert loop below and in
                    // btnClear_Click.
                    for (i = 0; i < g1.Rows.Count - 1; i++)
                    {
                        dRow = g1.Rows[i];
                        // A row with no code is skipped and not counted, so rowCount counts only
                        // filled rows.
                        if (dRow.Cells[cd0].Value == null || dRow.Cells[cd0].Value.ToString().Equals("")) continue;
                        rowCount++;
                        // A code typed without being picked from the list leaves the stock id cell
                        // empty, and the save stops at that row.
                        if (dRow.Cells[skh0].Value == null || dRow.Cells[skh0].Value.ToString().Equals(""))
                        {
                            MessageBox.Show("Item not Selected at S# " + (i + 1) + "\nType 1st Letter of Item Code, then Select Code using Mouse.",
                                "[Item Missing!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        int qty = 0;
                        // The quantity must parse as a whole number above zero. "0", "-1" and
                        // "2.5" are all rejected.
                        if (!int.TryParse(dRow.Cells[qy0].Value == null ? "" : dRow.Cells[qy0].Value.ToString(), out qty) || qty <= 0)
                        {
                            MessageBox.Show("Type Issuing Qty at S# " + (i + 1), "[Qty Missing!]",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // csh0 holds the stock available for that row. For example, a qty of 5
                        // against a stock of 3 is rejected. An empty stock cell makes int.Parse
                        // throw, and the catch below shows the message instead.
                        if (qty > int.Parse(dRow.Cells[csh0].Value.ToString()))
                        {
                            errStr = "Issuing Qty [" + qty + "] Exceeds Stock [" + dRow.Cells[csh0].Value.ToString() + "] at S# " + (i + 1);
                            MessageBox.Show(errStr, "[Invalid Issuing Qty!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // A salesman id of "0" counts as missing, the same as an empty cell.
                        if (dRow.Cells[eih0].Value == null || dRow.Cells[eih0].Value.ToString().Equals("") ||
                            dRow.Cells[eih0].Value.ToString().Equals("0"))
                        {
                            errStr = "Salesman Number not Selected at S# " + (i + 1) +
                                "\nType 1st Letter of Salesman Number, then Select Number using Mouse.\n" +
                                "Typing Full Number may not Work Properly";
                            MessageBox.Show(errStr, "[Salesman No Missing!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // stockIds holds the stock ids seen so far. If S# 1 and S# 3 hold the same
                        // stock id, the save stops at S# 3.
                        if (stockIds.Contains(dRow.Cells[skh0].Value.ToString()))
                        {
                            MessageBox.Show("Item " + dRow.Cells[cd0].Value.ToString() + " Repeated at S# " + (i + 1) + "\n[Type the Total under Qty Instead]",
                                "[Duplicate Item!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        stockIds.Add(dRow.Cells[skh0].Value.ToString());
                    }
                    if (rowCount == 0)
                    {
                        MessageBox.Show("No Item in the Issue Cart..[Type Code against atleast one Item]", "[Empty Cart!]",
                                          MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (cmbSaleTo.Text.Trim().Equals(""))
                    {
                        MessageBox.Show("Type/Select Customer..", "[Customer Missing!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // A blank advance counts as 0, and non-numeric text throws into the catch
                    // below. txtAdvance.Tag holds the main income account id, and "0" means none
                    // has been set, so a positive advance is refused.
                    advance = float.Parse(txtAdvance.Text.Trim().Equals("") ? "0" : txtAdvance.Text);
                    if (advance > 0 && txtAdvance.Tag.ToString().Equals("0"))
                    {
                        MessageBox.Show("Refer to Voucher Entries->A/c Settings->Select Correct Main Income A/c Name..",
                            "Incorrect Main Income A/c", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "[Issue of Items]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Remove always asks for confirmation, while add and edit ask only when askB4SavingIm
            // is true.
            if (sender == btnRemove)
            {
                if (MessageBox.Show("Remove Issue No " + txtEntryNo.Text + "?", "[Remove Issue]",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            }
            else if (askB4SavingIm && MessageBox.Show("Continue with Saving?", "[Issue of Rented Items]",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            try
            {
                cmdT.Parameters.Clear();
                // One query reads two settings: slNoFollowsYear from registrytable, and the last
                // rentIssueNo stored for the login location.
                cmdT.CommandText = "select fentry,entryValue from registrytable where fentry in('slNoFollowsYear') " +
                    "UNION SELECT fentry,entryValue FROM locations WHERE fentry in('rentIssueNo') AND locationId=" + DbModule.loginLocationId;
                sRdr = cmdT.ExecuteReader();
                while (sRdr.Read())
                {
                    if (sRdr[0].ToString().Equals("slNoFollowsYear")) regSlFollowYear = sRdr[1].ToString();
                    else if (sRdr[0].ToString().Equals("rentIssueNo")) rentIssueNo = sRdr[1].ToString();
                }
                sRdr.Close();
                // Only a new issue with Auto ticked gets a generated number. Edit keeps the number
                // shown in the box.
                if (sender == btnAdd && chkAuto.Checked)
                {
                    txtEntryNo.Text = DbModule.getEntryNoWithYear2(rentIssueNo, regSlFollowYear);
                }
                if (txtEntryNo.Text.Trim().Equals(""))
                {
                    MessageBox.Show("Issue Ref# not generated.. [Solution: Type a Ref#, then Remove Tick against Auto]",
                        "Auto Generation Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // @pSrcId starts as 0 for a new issue and as the loaded srcId otherwise. For a new
                // issue, the sources insert replaces it with SCOPE_IDENTITY(), so every later
                // statement in the batch keys on the new row.
                acType = "declare @pSrcId int;set @pSrcId=" + (sender == btnAdd ? "0" : srcIdIm) + ";";
                // The stock update joins rentIssueSub, so it must run before that table's rows are
                // deleted. Otherwise no stock would be returned.
                if (sender != btnAdd)
                {
                    // The old issue gives its stock back before it is rewritten or removed.
                    acType += "update s set s.curstock=s.curstock+sb.isuQty from rentitemsStock s join rentIssueSub sb on s.stockId=sb.stockId where sb.srcId=@pSrcId;" +
                        "delete from rentIssueSub where srcId=@pSrcId;delete from journal where srcId=@pSrcId;delete from cashnames where srcId=@pSrcId;" +
                        "delete from rentIssueMaster where srcId=@pSrcId and locationId=" + DbModule.loginLocationId + ";";
                }
                // Remove also deletes the sources row. Edit keeps that row and updates it in
                // place, so the srcId stays the same.
                if (sender == btnRemove)
                {
                    acType += "delete from sources where srcId=@pSrcId;";
                }
                else
                {
                    if (sender == btnAdd)
                    {
                        acType += "INSERT INTO sources(entryNo,fdate,locationId,entryNo2,tt,cb) values(@rentNo,@issueDate," +
                            DbModule.loginLocationId + ",@issueNote,'T','N');set @pSrcId=SCOPE_IDENTITY();";
                    }
                    else
                    {
                        acType += "update sources set entryNo=@rentNo,fdate=@issueDate,entryNo2=@issueNote where srcId=@pSrcId;";
                    }
                    // A name not in the customer list is a walk-in: accId 0, name and phone in cashnames.
                    accId = int.Parse(accId) > 1 ? accId : "0";
                    // The master row always stores remarks 'NA'. employeeId comes from the
                    // salesman on the first grid row.
                    acType += "insert into rentIssueMaster(srcId,entryNo,advance,issueDate,accId,employeeId,locationId,issueTime,lmyUserId,lmyDateId,remarks)" +
                        " values(@pSrcId,@entryNo,@advance,@issueDate,@accId,@employeeId," + DbModule.loginLocationId + ",@issueTime," +
                        DbModule.loginUserId + "," + dateId + ",'NA');";
                    // Only a walk-in (accId "0") gets a cashnames row. For example, the default
                    // "CASH" customer with Tag "0" is stored there under the name CASH.
                    if (accId.Equals("0"))
                    {
                        acType += "insert into cashnames(srcId,fname,mobile,locationId) values(@pSrcId,@fname,@mobile," + DbModule.loginLocationId + ");";
                    }
                    // The journal slNo is the next number among journal rows whose source has the
                    // same fdate. For example, three such rows already on that date give 4.
                    if (advance > 0)
                    {
                        // Advance received in cash (account 1) against the main income account.
                        acType += "INSERT INTO journal(debitAccId,creditAccId,srcId,amount,slNo,usarId,locationId,otherAccId,lmyDateId,firmId,subFirmId)" +
                            " values(1," + txtAdvance.Tag.ToString() + ",@pSrcId,@advance,(select isnull(max(slNo),0)+1 from journal j join sources s on j.srcId=s.srcId where s.fdate=@issueDate)," +
                            DbModule.loginUserId + "," + DbModule.loginLocationId + ",1," + dateId + ",1,0);";
                    }
                    // sl numbers only the filled rows, starting at 1, while the parameter names
                    // use the grid index. For example, filled rows 0 and 2 get @stockId0 and
                    // @stockId2 with slNo 1 and 2.
                    int sl = 0;
                    for (i = 0; i < g1.Rows.Count - 1; i++)
                    {
                        dRow = g1.Rows[i];
                        if (dRow.Cells[cd0].Value == null || dRow.Cells[cd0].Value.ToString().Equals("")) continue;
                        sl++;
                        // Each row is inserted with status 'W' and a returned qty of 0, and the
                        // same quantity is taken off that stock row's curstock.
                        acType += "insert into rentIssueSub(srcId,stockId,slNo,fstatus,isuqty,isuEmpId,rtnqty) values(@pSrcId,@stockId" + i + "," + sl +
                            ",'W',@isuQty" + i + ",@isuEmpId" + i + ",0);" +
                            "update rentitemsStock set curstock=curstock-@isuQty" + i + " where stockId=@stockId" + i + ";";
                        sqlParams.Add(new SqlParameter("@stockId" + i, SqlDbType.Int) { Value = dRow.Cells[skh0].Value.ToString() });
                        sqlParams.Add(new SqlParameter("@isuQty" + i, SqlDbType.Int) { Value = dRow.Cells[qy0].Value.ToString() });
                        sqlParams.Add(new SqlParameter("@isuEmpId" + i, SqlDbType.Int) { Value = dRow.Cells[eih0].Value.ToString() });
                    }
                    // The number just used is written back to the location, so the next automatic
                    // number follows on from it. This happens only for a new issue with Auto
                    // ticked.
                    if (sender == btnAdd && chkAuto.Checked)
                    {
                        acType += "update locations set entryvalue=@entryNo where fentry='rentIssueNo' and locationId=" + DbModule.loginLocationId + ";";
                    }
                    // These shared parameters are added for every add or edit, whether or not the
                    // batch uses them, for example @fname when the customer is in the list. Remove
                    // runs with no parameters.
                    sqlParams.Add(new SqlParameter("@rentNo", "Rent Issue No:" + txtEntryNo.Text.Trim()));
                    sqlParams.Add(new SqlParameter("@issueNote", "[Advance] " + cmbSaleTo.Text.Trim()));
                    sqlParams.Add(new SqlParameter("@entryNo", txtEntryNo.Text.Trim()));
                    sqlParams.Add(new SqlParameter("@issueDate", selDate));
                    sqlParams.Add(new SqlParameter("@advance", SqlDbType.Float) { Value = double.Parse(txtAdvance.Text) });
                    sqlParams.Add(new SqlParameter("@accId", SqlDbType.Int) { Value = accId });
                    sqlParams.Add(new SqlParameter("@employeeId", SqlDbType.Int) { Value = g1.Rows[0].Cells[eih0].Value.ToString() });
                    sqlParams.Add(new SqlParameter("@issueTime", SqlDbType.Float) { Value = double.Parse(txtTime.Text) });
                    sqlParams.Add(new SqlParameter("@fname", cmbSaleTo.Text.Trim()));
                    sqlParams.Add(new SqlParameter("@mobile", txtPhone.Text.Trim().Equals("") ? "NA" : txtPhone.Text.Trim()));
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "[Issue of Items]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mainPgbar.Visible = false;
                return;
            }
            mainPgbar.Value = 100;
            // The batch runs as one ExecuteNonQuery in this transaction, so any failing statement
            // rolls back the stock, journal and issue changes together.
            SqlTransaction sTran = DbModule.con.BeginTransaction();
            cmdT.Transaction = sTran;
            try
            {
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddRange(sqlParams.ToArray());
                cmdT.CommandText = acType;
                cmdT.ExecuteNonQuery();
                cmdT.Parameters.Clear();
                sTran.Commit();
                // Stock left after the issue is offered again in the code box.
                acAcNoList.Clear();
                acAcNoList2.Clear();
                // Each key joins stockId, item, code, rent, rentfor and curstock with ';' and is
                // paired with its code. The rent is the stock row's own rent when it is above 0,
                // otherwise the item's rent. Only stock above zero at the login location is
                // listed.
                cmdT.CommandText = "select convert(varchar,s.stockId)+';'+r.fitem+';'+s.code+';'+convert(varchar,case when s.rent>0 then s.rent else r.rent end)+';'+" +
                    "c.rentfor+';'+convert(varchar,s.curstock),s.code,'sk' 'ftype' from rentitemsStock s " +
                    "join rentitems r join rentcategory c on r.catId=c.catId on s.itemId=r.itemId " +
                    "where s.curstock>0 and s.locationId=" + DbModule.loginLocationId;
                sRdr = cmdT.ExecuteReader();
                while (sRdr.Read())
                {
                    acAcNoList.Add(sRdr[1].ToString());
                    acAcNoList2.Add(sRdr[0].ToString(), sRdr[1].ToString());
                }
                sRdr.Close();
                // The message depends on the button. For an add it gives the count of filled rows
                // and the issue number.
                errStr = sender == btnRemove ? "OK, Removed" : sender == btnEdit ? "OK, Edited" :
                    "OK..[" + rowCount + " Entries Issued], Issue No: " + txtEntryNo.Text;
                MessageBox.Show(errStr, "[Issue of Items]", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The form is cleared only after a successful commit. On any error the entries
                // stay on screen so they can be corrected.
                btnClear_Click(btnClear, e);
            }
            catch (Exception err)
            {
                sTran.Rollback();
                cmdT.Parameters.Clear();
                // Any error text containing "UQ" or "duplicate" is reported as a repeated issue
                // number.
                if (err.Message.ToString().Contains("UQ") || err.Message.ToString().ToLower().Contains("duplicate"))
                {
                    MessageBox.Show("Issue No " + txtEntryNo.Text + " exists..", "[Duplicate Entry!]",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(err.Message.ToString(), "[Issue of Items]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            mainPgbar.Visible = false;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            DataGridViewRow dRow = null;
            // formLoaded stays false while the fields are reset, as in btnClear2_Click.
            formLoaded = false;
            try
            {
                // Cells are set to "" rather than null, and the save loops skip rows whose code
                // cell is "".
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    dRow = g1.Rows[i];
                    for (int j = 0; j < g1.ColumnCount; j++)
                    {
                        dRow.Cells[j].Value = "";
                    }
                }
                g1R = 0;
                txtSL.Text = "1";
                txtCode.Text = ""; prevCode = "";
                txtItemName.Text = "";
                txtStatus.Text = "";
                txtRentFor.Text = "";
                txtRate.Text = "0.00";
                txtQty.Text = "1";
                txtEmpNo.Text = ""; txtEmpName.Text = ""; prevEmpNo = "";
                txtCustNo.Text = ""; oldCustNo = "";
                // "CASH" together with Tag "0" makes the next save a walk-in issue, because
                // btnAdd_Click turns any id of 1 or less into 0.
                cmbSaleTo.Text = "CASH";
                lblSaleTo.Tag = "0";
                txtPhone.Text = "";
                lblOsBalance.Text = "O/s Balance";
                dtpDate.Text = CModule.systemDate.ToLongDateString();
                // The time is hour, then a dot, then minute, with no zero padding. For example,
                // 14:05 gives "14.5", which btnAdd_Click stores as the number 14.5.
                txtTime.Text = DateTime.Now.Hour + "." + DateTime.Now.Minute;
                txtAdvance.Text = string.Format(fmtStr, 0);
                // Tag "0" makes Edit and Remove refuse to run until a search loads an issue again.
                btnSearch.Tag = "0";
                btnAdd.Enabled = true;
                btnEdit.Enabled = false;
                btnRemove.Enabled = false;
                if (sender == btnClear)
                {
                    // A new issue number only when the clear comes from btnClear, including the
                    // call made after a save; btnSearch keeps the number typed.
                    txtEntryNo.Text = DbModule.getEntryNoWithYear2(DbModule.getSingleFieldT("locations", "entryValue",
                        "fentry='rentIssueNo' and locationId=" + DbModule.loginLocationId), "0");
                }
                // Any error while resetting is swallowed, and formLoaded is set back to true
                // either way.
                g1.CurrentCell = g1.Rows[0].Cells[cd0];
            }
            catch (Exception) { }
            formLoaded = true;
        }
    }
}
