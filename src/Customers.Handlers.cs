/*
 * Event handlers of the party master form, shared by customers, suppliers and the other party
 * types that partyCsb reads from originalTag. Lists are loaded into grid g1 by showItems.
 * saveParty writes an account and then the party row in one transaction on DbModule.con, using
 * cmdW and cmdT. clearControls resets the boxes and relists. The three commands are shared fields,
 * so each use clears their parameters before and after, and every reader is closed before the next
 * command runs. A separate SMS page lists mobile numbers in g3 and sends texts over HTTP.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class Customers
    {
        /// <summary>
        /// The csb letter of the party type in Tag: 'S' suppliers, 'T' sub contractors, 'L' loan
        /// creditors, 'A' advance takers, else 'C' customers. Both ('B') is chosen with optBoth.
        /// </summary>
        private string partyCsb()
        {
            // The tests run in this order and the first match wins. For example, a Tag holding
            // "suppurchase" gives 'S', while "custRent" or "custsales" falls through to 'C'.
            if (originalTag.Contains("sup")) return "S";
            if (originalTag.Contains("team")) return "T";
            if (originalTag.Contains("loan")) return "L";
            if (originalTag.Contains("adv")) return "A";
            return "C";
        }

        /// <summary>
        /// Lists the parties of this type in g1: all of them for "*", else those whose name starts
        /// with letter.
        /// </summary>
        private void showItems(string letter)
        {
            try
            {
                // Clears any parameters left on the shared cmdR by an earlier use.
                cmdR.Parameters.Clear();
                // A blank letter or exactly "*" lists every party of the type. Any other text is
                // passed trimmed as @pLetter.
                if (letter.Trim().Equals("") || letter.Equals("*"))
                {
                    cmdR.CommandText = "select_customers_all";
                }
                else
                {
                    cmdR.CommandText = "select_customers_all_on_letter";
                    cmdR.Parameters.Add("@pLetter", SqlDbType.VarChar).Value = letter.Trim();
                }
                // The type letter is added in both branches, so both procedures receive @pCsb.
                cmdR.Parameters.Add("@pCsb", SqlDbType.Char).Value = partyCsb();
                DataTable dt = new DataTable();
                // The reader is loaded into a table and closed at once, so later commands on the
                // connection are not blocked by an open reader.
                SqlDataReader dr = cmdR.ExecuteReader();
                dt.Load(dr);
                dr.Close();
                cmdR.Parameters.Clear();
                // Overwrites the first column with running numbers 1, 2, 3… in the order the
                // procedure returns rows, whatever values it held.
                for (int i = 0; i < dt.Rows.Count; i++) { dt.Rows[i][0] = i + 1; }
                g1.DataSource = dt;
                // The column is hidden only when the procedure returns it; otherwise the lookup by
                // name would fail.
                if (g1.Columns.Contains("accId")) g1.Columns["accId"].Visible = false;
            }
            catch (Exception ex) { cmdR.Parameters.Clear(); MessageBox.Show(ex.Message.ToString()); }
        }

        /// <summary>
        /// The states of the chosen country go into cmbState, the places and cities of this
        /// database into cmbPlace and cmbCity.
        /// </summary>
        private void cmbNationality_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns until formLoaded is true, so changes made while the form is being set up run
            // no query.
            if (!formLoaded) return;
            SqlDataReader dr = null;
            try
            {
                // The current texts are saved before the lists are cleared and are restored
                // afterwards. An empty text comes back as "-Select One-".
                string state = cmbState.Text, place = cmbPlace.Text, city = cmbCity.Text;
                cmbState.Items.Clear(); cmbPlace.Items.Clear(); cmbCity.Items.Clear();
                cmbState.Items.Add("-Select One-"); cmbPlace.Items.Add("-Select One-"); cmbCity.Items.Add("-Select One-");
                cmdT.Parameters.Clear();
                // One round trip tags each row 'st', 'pl' or 'ct' and orders the union by tag and
                // then name, so each list comes out sorted. Only the states depend on the country.
                // UNION also removes duplicate names within a tag.
                cmdT.CommandText = "select 'st',fstate from states where countryId=(select countryId from countries where country=@pCountry) " +
                    "union select 'pl',place from places union select 'ct',city from cities order by 1,2";
                cmdT.Parameters.Add("@pCountry", SqlDbType.VarChar).Value = cmbCountry.Text;
                dr = cmdT.ExecuteReader();
                while (dr.Read())
                {
                    // Rows are sorted by their tag; anything other than 'st' or 'pl' goes to the
                    // city list.
                    if (dr[0].ToString().Equals("st")) cmbState.Items.Add(dr[1].ToString());
                    else if (dr[0].ToString().Equals("pl")) cmbPlace.Items.Add(dr[1].ToString());
                    else cmbCity.Items.Add(dr[1].ToString());
                }
                dr.Close();
                cmdT.Parameters.Clear();
                cmbState.Text = state.Equals("") ? "-Select One-" : state;
                cmbPlace.Text = place.Equals("") ? "-Select One-" : place;
                cmbCity.Text = city.Equals("") ? "-Select One-" : city;
            }
            catch (Exception ex) { if (dr != null) dr.Close(); cmdT.Parameters.Clear(); MessageBox.Show(ex.Message.ToString()); }
        }

        /// <summary>
        /// The letter picked on the service tab lists the building owners of that letter in g1.
        /// </summary>
        private void cmbLetter2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A Tag of "1" acts as a gate. A null or any other Tag ignores the change.
            if (cmbLetter2.Tag == null || !cmbLetter2.Tag.ToString().Equals("1")) return;
            // The letter is copied to txtLetter, so the relist in clearControls uses the same
            // letter.
            txtLetter.Text = cmbLetter2.Text;
            showItems(cmbLetter2.Text);
        }

        /// <summary>
        /// A clicked row fills the boxes for editing. In "custRent" mode the pick is handed back
        /// through Tag as accId;custNo;name;phone and the form closes.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row (index -1) is ignored.
            if (e.RowIndex < 0) return;
            try
            {
                DataGridViewRow r = g1.Rows[e.RowIndex];
                // clickedId is the key that edit and remove use. A non-numeric accId throws into
                // the catch before the boxes change.
                clickedId = int.Parse(r.Cells["accId"].Value.ToString());
                if (originalTag.Contains("custRent"))
                {
                    // Returns the pick to the opener; for example, accId 12 with number C5 gives
                    // "12;C5;name;phone".
                    Tag = clickedId + ";" + r.Cells["Cust#"].Value + ";" + r.Cells["Customer Name"].Value + ";" + r.Cells["Phone"].Value;
                    Close();
                    return;
                }
                txtCustNo.Text = r.Cells["Cust#"].Value.ToString();
                txtCustomer.Text = r.Cells["Customer Name"].Value.ToString();
                txtCustomer.Tag = txtCustomer.Text;
                // An empty place or state is shown as the "-Select One-" placeholder, matching
                // what saveParty stores for an empty text.
                cmbPlace.Text = r.Cells["Place"].Value.ToString().Equals("") ? "-Select One-" : r.Cells["Place"].Value.ToString();
                cmbState.Text = r.Cells["State"].Value.ToString().Equals("") ? "-Select One-" : r.Cells["State"].Value.ToString();
                txtPhone.Text = r.Cells["Phone"].Value.ToString();
                txtMobile.Text = r.Cells["Mobile"].Value.ToString();
                txtEmail.Text = r.Cells["Email"].Value.ToString();
                txtWebsite.Text = r.Cells["Website"].Value.ToString();
                txtAddress.Text = r.Cells["Address"].Value.ToString();
                txtCentralStNo.Text = r.Cells["CentralStNo"].Value.ToString();
                txtLocalStNo.Text = r.Cells["LocalStNo"].Value.ToString();
                txtContactName.Text = r.Cells["Contact Name"].Value.ToString();
                txtRemarks.Text = r.Cells["Remark"].Value.ToString();
                txtDiscount.Text = r.Cells["discount"].Value.ToString();
                txtLicNo.Text = r.Cells["licNo"].Value.ToString();
                txtCreditLimit.Text = r.Cells["creditLimit"].Value.ToString();
                txtBankAcNo.Text = r.Cells["bankAcNo"].Value.ToString(); txtBankName.Text = r.Cells["bankName"].Value.ToString();
                txtIfsc.Text = r.Cells["bankIfsc"].Value.ToString(); txtStateCode.Text = r.Cells["stateCode"].Value.ToString();
                // An empty rateType leaves the combo's current text in place.
                if (!r.Cells["rateType"].Value.ToString().Equals("")) cmbRateType.Text = r.Cells["rateType"].Value.ToString();
                string csb = r.Cells["CSB"].Value.ToString();
                // Only 'B' changes the option. Any other letter leaves optBoth as it was.
                if (csb.Equals("B")) optBoth.Checked = true;
                chkAuto.Checked = false;
                // Add stays disabled until clearControls, so the loaded row can only be edited or
                // removed.
                btnAdd.Enabled = false; btnEdit.Enabled = true; btnRemove.Enabled = true;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
        }

        /// <summary>
        /// The party's account under the debtors (customers) or creditors (other parties) sub
        /// head, then the party row itself; a new party takes the next number of its type.
        /// </summary>
        private bool saveParty(bool add)
        {
            string name = txtCustomer.Text.Trim();
            // A blank name stops the save before any database call.
            if (name.Equals(""))
            {
                MessageBox.Show("Enter the Name of the Party....", "Customers", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtCustomer.Focus();
                return false;
            }
            // optBoth overrides the form's own type with 'B'.
            string csb = optBoth.Checked ? "B" : partyCsb();
            int subHeadId = 0;
            try
            {
                cmdT.Parameters.Clear();
                // Checks names across all party types. On add, @pAccId is 0, so every row with
                // that name counts. On edit, the party's own row is excluded, so keeping its name
                // passes.
                cmdT.CommandText = "select count(*) from customers where customer=@pCustomer and accId<>@pAccId";
                cmdT.Parameters.Add("@pCustomer", SqlDbType.VarChar).Value = name;
                cmdT.Parameters.Add("@pAccId", SqlDbType.Int).Value = add ? 0 : clickedId;
                int same = int.Parse(cmdT.ExecuteScalar().ToString());
                cmdT.Parameters.Clear();
                if (same > 0)
                {
                    MessageBox.Show("'" + name + "' already Exists, Cannot be Added....", "Customers", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtCustomer.Focus();
                    return false;
                }
                // Customers and advance takers ('C', 'A') go under SUNDRY DEBTORS; all others, 'B'
                // included, go under SUNDRY CREDITORS. If no such head exists, isnull yields 0,
                // and that 0 is passed on as the sub head.
                cmdT.CommandText = "select isnull(max(headId),0) from heads where head=@pHead and headType='U'";
                cmdT.Parameters.Add("@pHead", SqlDbType.VarChar).Value = csb.Equals("C") || csb.Equals("A") ? "SUNDRY DEBTORS" : "SUNDRY CREDITORS";
                subHeadId = int.Parse(cmdT.ExecuteScalar().ToString());
                cmdT.Parameters.Clear();
            }
            catch (Exception ex) { cmdT.Parameters.Clear(); MessageBox.Show(ex.Message.ToString()); return false; }

            // The account write, the party write and the number update all share this transaction,
            // so a failure in any of them rolls back all three.
            SqlTransaction trans = DbModule.con.BeginTransaction();
            cmdW.Transaction = trans;
            cmdT.Transaction = trans;
            try
            {
                cmdW.CommandText = "add_edit_accounts";
                cmdW.Parameters.Clear();
                // 0 on add and the clicked id on edit.
                cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = add ? 0 : clickedId;
                cmdW.Parameters.Add("@pAccount", SqlDbType.VarChar).Value = name;
                cmdW.Parameters.Add("@pMainHeadId", SqlDbType.TinyInt).Value = 0;
                cmdW.Parameters.Add("@pSubHeadId", SqlDbType.TinyInt).Value = subHeadId;
                cmdW.Parameters.Add("@pBalancePeriod", SqlDbType.TinyInt).Value = 3;
                cmdW.Parameters.Add("@pBalanceNature", SqlDbType.TinyInt).Value = 1;
                cmdW.Parameters.Add("@pBalanceType", SqlDbType.TinyInt).Value = 1;
                cmdW.Parameters.Add("@pAccountType", SqlDbType.TinyInt).Value = 2;
                cmdW.Parameters.Add("@pParentAccId", SqlDbType.TinyInt).Value = 0;
                cmdW.Parameters.Add("@pFormalName", SqlDbType.VarChar).Value = name;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDate", SqlDbType.VarChar).Value = CModule.dateTimeId();
                cmdW.Parameters.Add("@pCatId", SqlDbType.SmallInt).Value = 1;
                // The scalar returned by add_edit_accounts becomes the accId of the party row
                // written next.
                int accId = int.Parse(cmdW.ExecuteScalar().ToString());

                cmdW.CommandText = "add_edit_customers";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pAccId", SqlDbType.Int).Value = accId;
                cmdW.Parameters.Add("@pCustNo", SqlDbType.VarChar).Value = txtCustNo.Text.Trim();
                cmdW.Parameters.Add("@pCustomer", SqlDbType.VarChar).Value = name;
                // Empty combo texts are stored as "-Select One-", the same form clearControls and
                // g1_CellClick use.
                cmdW.Parameters.Add("@pPlace", SqlDbType.VarChar).Value = cmbPlace.Text.Equals("") ? "-Select One-" : cmbPlace.Text;
                cmdW.Parameters.Add("@pState", SqlDbType.VarChar).Value = cmbState.Text.Equals("") ? "-Select One-" : cmbState.Text;
                cmdW.Parameters.Add("@pPhone", SqlDbType.VarChar).Value = txtPhone.Text.Trim();
                cmdW.Parameters.Add("@pMobile", SqlDbType.VarChar).Value = txtMobile.Text.Trim();
                cmdW.Parameters.Add("@pEmailId", SqlDbType.VarChar).Value = txtEmail.Text.Trim();
                cmdW.Parameters.Add("@pFax", SqlDbType.VarChar).Value = "NA";
                cmdW.Parameters.Add("@pWebsite", SqlDbType.VarChar).Value = txtWebsite.Text.Trim();
                cmdW.Parameters.Add("@pAdress", SqlDbType.VarChar).Value = txtAddress.Text.Trim();
                cmdW.Parameters.Add("@pAccount", SqlDbType.Char).Value = "Y";
                cmdW.Parameters.Add("@pCentralStNo", SqlDbType.VarChar).Value = txtCentralStNo.Text.Trim();
                cmdW.Parameters.Add("@pLocalStNo", SqlDbType.VarChar).Value = txtLocalStNo.Text.Trim();
                cmdW.Parameters.Add("@pCountry", SqlDbType.VarChar).Value = cmbCountry.Text.Equals("") ? "-Select One-" : cmbCountry.Text;
                cmdW.Parameters.Add("@pCsb", SqlDbType.Char).Value = csb;
                cmdW.Parameters.Add("@pContactName", SqlDbType.VarChar).Value = txtContactName.Text.Trim();
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks.Text.Trim();
                cmdW.Parameters.Add("@pRateType", SqlDbType.Char).Value = cmbRateType.Text.Equals("") ? "1" : cmbRateType.Text;
                // Discount and credit limit are passed as strings into Float parameters, and blank
                // becomes "0". Text that is not a number fails when the command runs, and the
                // catch rolls back.
                cmdW.Parameters.Add("@pDiscount", SqlDbType.Float).Value = txtDiscount.Text.Trim().Equals("") ? "0" : txtDiscount.Text.Trim();
                cmdW.Parameters.Add("@pLicNo", SqlDbType.VarChar).Value = txtLicNo.Text.Trim().Equals("") ? "NA" : txtLicNo.Text.Trim();
                // A route starting with '-' (the placeholder) or left empty is stored as "NA".
                cmdW.Parameters.Add("@pRoute", SqlDbType.VarChar).Value = cmbRoute.Text.StartsWith("-") || cmbRoute.Text.Equals("") ? "NA" : cmbRoute.Text;
                cmdW.Parameters.Add("@pCreditLimit", SqlDbType.Float).Value = txtCreditLimit.Text.Trim().Equals("") ? "0" : txtCreditLimit.Text.Trim();
                cmdW.Parameters.Add("@pBankAcNo", SqlDbType.VarChar).Value = txtBankAcNo.Text.Trim();
                cmdW.Parameters.Add("@pBankName", SqlDbType.VarChar).Value = txtBankName.Text.Trim();
                cmdW.Parameters.Add("@pBankIfsc", SqlDbType.VarChar).Value = txtIfsc.Text.Trim();
                cmdW.Parameters.Add("@pStateCode", SqlDbType.VarChar).Value = txtStateCode.Text.Trim();
                cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = add ? "Y" : "N";
                cmdW.ExecuteScalar();
                // On add only, the number just used is written to locations under the entry key
                // held in txtCustNo.Tag. A null Tag throws here, and the whole save is rolled
                // back.
                if (add)
                {
                    cmdT.CommandText = "update locations set entryValue=@pCustNo where fentry=@pEntry and locationId=1";
                    cmdT.Parameters.Add("@pCustNo", SqlDbType.VarChar).Value = txtCustNo.Text.Trim();
                    cmdT.Parameters.Add("@pEntry", SqlDbType.VarChar).Value = txtCustNo.Tag.ToString();
                    cmdT.ExecuteNonQuery();
                    cmdT.Parameters.Clear();
                }
                trans.Commit();
                // Detaches the finished transaction so later uses of the shared commands run
                // without it.
                cmdW.Transaction = null; cmdT.Transaction = null;
                // When the form was opened from purchase or sales (Tag holding "suppurchase" or
                // "custsales"), the name is also passed to add_tempMasters with the user id, after
                // the commit.
                if (originalTag.Contains("suppurchase") || originalTag.Contains("custsales"))
                {
                    cmdW.CommandText = "add_tempMasters";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pTablename", SqlDbType.VarChar).Value = "customers";
                    cmdW.Parameters.Add("@pfdata", SqlDbType.VarChar).Value = name;
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                // Undoes whichever of the account, party and number writes had already run.
                trans.Rollback();
                cmdW.Transaction = null; cmdT.Transaction = null; cmdT.Parameters.Clear();
                MessageBox.Show(ex.Message.ToString());
                return false;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The message reads txtCustomer before clearControls empties it.
            if (saveParty(true))
            {
                lblMessage.Text = "'" + txtCustomer.Text.Trim() + "' Added....";
                clearControls();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // clickedId 0 means no row has been picked since the last clear, so nothing is saved.
            if (clickedId == 0) return;
            if (saveParty(false))
            {
                lblMessage.Text = "'" + txtCustomer.Text.Trim() + "' Changed....";
                clearControls();
            }
        }

        /// <summary>
        /// Removes the clicked party when no purchase, return or journal entry names it.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (clickedId == 0) return;
            if (MessageBox.Show("Remove '" + txtCustomer.Text + "'?", "Customers", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            try
            {
                cmdR.CommandText = "check_supplier_for_deletion";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pAccId", SqlDbType.Int).Value = clickedId;
                // Any positive count from check_supplier_for_deletion blocks the removal.
                int entries = int.Parse(cmdR.ExecuteScalar().ToString());
                cmdR.Parameters.Clear();
                if (entries > 0)
                {
                    MessageBox.Show("One/more Entries exist[s], Cannot be REMOVED....", txtCustomer.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                cmdW.CommandText = "delete_customer";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pAccId", SqlDbType.Int).Value = clickedId;
                // Runs without a transaction. On success, clearControls resets the form and
                // relists.
                cmdW.ExecuteNonQuery();
                lblMessage.Text = "'" + txtCustomer.Text.Trim() + "' Removed....";
                clearControls();
            }
            catch (Exception ex) { cmdR.Parameters.Clear(); MessageBox.Show(ex.Message.ToString()); }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            clearControls();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Lists the parties of this type whose name starts with txtLetter3 (all for "" or "*") in
        /// g3 for the SMS page: the name (column cu3), the mobile, or the phone where no mobile is
        /// kept (mb3), and a Send tick (snd3).
        /// </summary>
        private void btnSearch3_Click(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            try
            {
                // Columns are rebuilt on every search: indexes 0 through smh3 inclusive, giving
                // smh3 + 1 columns. Only 0, cu3, mb3 and snd3 are visible, and only snd3, a
                // checkbox, can be edited.
                g3.Columns.Clear();
                for (int i = 0; i <= smh3; i++)
                {
                    DataGridViewColumn col = i == snd3 ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                    col.Visible = i == 0 || i == cu3 || i == mb3 || i == snd3;
                    col.ReadOnly = i != snd3;
                    g3.Columns.Add(col);
                }
                g3.Columns[0].HeaderText = "S#"; g3.Columns[cu3].HeaderText = "Name"; g3.Columns[mb3].HeaderText = "Mobile"; g3.Columns[snd3].HeaderText = "Send";
                cmdT.Parameters.Clear();
                // Parties of the form's type and those marked 'B' are both listed. A mobile that
                // is empty or "NA" falls back to the phone.
                cmdT.CommandText = "select customer,case when isnull(mobile,'') in('','NA') then phone else mobile end from customers " +
                    "where (csb=@pCsb or csb='B') and customer like @pLetter order by customer";
                cmdT.Parameters.Add("@pCsb", SqlDbType.Char).Value = partyCsb();
                // "*" is removed and "%" appended. For example, "ab" becomes "ab%", and "*" or ""
                // becomes "%", which matches every name.
                cmdT.Parameters.Add("@pLetter", SqlDbType.VarChar).Value = txtLetter3.Text.Trim().Replace("*", "") + "%";
                dr = cmdT.ExecuteReader();
                while (dr.Read())
                {
                    DataGridViewRow r = g3.Rows[g3.Rows.Add()];
                    // Every new row starts with Send unticked.
                    r.Cells[0].Value = g3.RowCount; r.Cells[cu3].Value = dr[0].ToString(); r.Cells[mb3].Value = dr[1].ToString(); r.Cells[snd3].Value = false;
                }
                dr.Close();
                cmdT.Parameters.Clear();
            }
            catch (Exception ex) { if (dr != null) dr.Close(); cmdT.Parameters.Clear(); MessageBox.Show(ex.Message.ToString()); }
        }

        /// <summary>
        /// Sends the message chosen in cmbSms3 (its text from get_content_on_sms, EVENT1/DATE1 and
        /// EVENT2/DATE2 taken from the page's event boxes) to the mobile of each ticked g3 row, by an
        /// HTTP request to the SMSGateway of the settings that Load gathered in lblSmsText3.Tag, with
        /// the user id, password, sender id, route and message type under their captions and the
        /// number and text under toCap and msgCap. The gateway's answers are shown.
        /// </summary>
        private void btnSendSms3_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> cfg = new Dictionary<string, string>();
            // The Tag holds "key=value" parts separated by ';'. Each part splits at its first '=',
            // so a value may contain '=' but not ';'. A later duplicate key wins, and parts
            // without '=' are ignored.
            foreach (string pair in (lblSmsText3.Tag ?? "").ToString().Split(';'))
            {
                if (pair.Contains("=")) cfg[pair.Substring(0, pair.IndexOf('='))] = pair.Substring(pair.IndexOf('=') + 1);
            }
            if (!cfg.ContainsKey("SMSGateway") || cmbSms3.SelectedIndex < 0 || cmbSms3.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Select SMS [SMS Gateway must be set]..");
                return;
            }
            string answers = "";
            int sent = 0;
            try
            {
                cmdR.Parameters.Clear();
                cmdR.CommandText = "get_content_on_sms";
                cmdR.Parameters.Add("@pSms", SqlDbType.VarChar).Value = cmbSms3.Text;
                // Placeholders are replaced in this order with the page's event names and date
                // texts. A null result from the procedure throws into the catch before anything is
                // sent.
                string sms = cmdR.ExecuteScalar().ToString().Replace("EVENT1", cmbEvent3.Text).Replace("DATE1", dtpEventDate3.Text)
                    .Replace("EVENT2", cmbEvent32.Text).Replace("DATE2", dtpEventDate32.Text);
                cmdR.Parameters.Clear();
                // A gateway without '?' gets '?', and one that already has a query string gets
                // '&', so the pairs added next join correctly.
                string url = cfg["SMSGateway"] + (cfg["SMSGateway"].Contains("?") ? "&" : "?");
                foreach (string k in new[] { "SMSUserId", "SMSPwd", "senderId", "route", "msgType" })
                {
                    // A setting is added only when both its value and its caption key (for example
                    // "SMSUserIdCap") are present. Values are escaped and captions are not. Each
                    // pair ends with '&' so the number and text can follow.
                    if (cfg.ContainsKey(k) && cfg.ContainsKey(k + "Cap")) url += cfg[k + "Cap"] + "=" + Uri.EscapeDataString(cfg[k]) + "&";
                }
                // Commits a tick still being edited so that row counts.
                g3.EndEdit();
                foreach (DataGridViewRow r in g3.Rows)
                {
                    // true.Equals matches only a boxed true, so null or unticked rows are skipped,
                    // as are rows with a blank number.
                    if (!true.Equals(r.Cells[snd3].Value) || (r.Cells[mb3].Value ?? "").ToString().Trim().Equals("")) continue;
                    // One GET request per row. The parameter names "to" and "msg" are used when
                    // toCap or msgCap is absent.
                    HttpWebRequest sreq = (HttpWebRequest)WebRequest.Create(url + (cfg.ContainsKey("toCap") ? cfg["toCap"] : "to") + "=" + Uri.EscapeDataString(r.Cells[mb3].Value.ToString().Trim()) +
                        "&" + (cfg.ContainsKey("msgCap") ? cfg["msgCap"] : "msg") + "=" + Uri.EscapeDataString(sms));
                    using (StreamReader reply = new StreamReader(sreq.GetResponse().GetResponseStream()))
                    {
                        // Each party's reply body is collected, one line per party, for the final
                        // message.
                        answers += r.Cells[cu3].Value + ": " + reply.ReadToEnd() + "\n";
                    }
                    // Counted only after a reply was read, so the count in the title is the number
                    // of completed requests.
                    sent++;
                }
                MessageBox.Show(answers, "OK.. " + sent + " SMS Sent");
            }
            catch (Exception ex) { cmdR.Parameters.Clear(); MessageBox.Show(answers + ex.Message.ToString(), sent + " SMS Sent"); }
        }

        /// <summary>
        /// Empties the boxes, takes the next party number and lists the parties again.
        /// </summary>
        private void clearControls()
        {
            // Resetting clickedId makes edit and remove do nothing until a row is clicked again.
            clickedId = 0;
            txtCustomer.Text = ""; txtCustomer.Tag = ""; txtAddress.Text = ""; txtPhone.Text = ""; txtMobile.Text = "";
            // Credit limit and discount reset to "0" rather than blank.
            txtEmail.Text = ""; txtWebsite.Text = ""; txtCreditLimit.Text = "0"; txtContactName.Text = ""; txtRemarks.Text = "";
            txtCentralStNo.Text = ""; txtLocalStNo.Text = ""; txtDiscount.Text = "0"; txtLicNo.Text = "";
            txtBankAcNo.Text = ""; txtBankName.Text = ""; txtIfsc.Text = ""; txtStateCode.Text = "";
            cmbPlace.Text = "-Select One-"; cmbState.Text = "-Select One-";
            // A new number is drawn only when txtCustNo.Tag holds an entry key.
            if (txtCustNo.Tag != null) txtCustNo.Text = DbModule.getEntryNo(txtCustNo.Tag.ToString(), 1);
            btnAdd.Enabled = true; btnEdit.Enabled = false; btnRemove.Enabled = false;
            // Relists using txtLetter, so the grid keeps the letter in use.
            showItems(txtLetter.Text);
            txtCustomer.Focus();
        }
    }
}
