/*
 * Maintains category/brand records for the Welsaren item-group form: it validates and saves an
 * entry, recomputes dependent sale rates, lists entries in g1, loads a clicked row back into the
 * editor, deletes after a server-side check, and filters keystrokes in numeric and code boxes.
 * btnAdd_Click saves the record inside a transaction on DbModule.con through cmdW, then runs
 * follow-up rate updates and a cess insert through cmdT, and finally refreshes the list through
 * showItems. The handlers share state: clickedId (0 for a blank editor, otherwise the selected
 * id), g1DisplayRow, searchActive and formLoaded. Several control Tag properties hold settings or
 * the values loaded from the grid, and later code compares against them. g1_CellClick must run
 * before an edit so that those Tags and clickedId describe the loaded row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Welsaren
{
    public partial class ItemGroupManagement : Form
    {
        /// <summary>
        /// Saves the category in the editor, then reacts to changes in tax rate or Less%. The
        /// progress bar runs on a 0–200 scale and is advanced at fixed points (25, 160, 199) as
        /// each stage finishes.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            string sql = "", showWarning = "";
            string[] tagvals = null;
            // "-Select One-" is the placeholder text of cmbCommodity, so it counts as no choice.
            // All four required fields must be filled before anything is written.
            if (cmbCommodity.Text.Equals("-Select One-") || txtItemGroup.Text.Trim().Equals("") ||
                txtIgCode.Text.Trim().Equals("") || cmbSalesTax.Text.Equals(""))
            {
                MessageBox.Show("Group Name/Category Name/Code/Tax Group Missing!", "Check *Compulsory  Entries", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // Both warnings are wrapped so that a parse failure, such as a non-numeric
            // txtDiscountM, skips the questions instead of stopping the save.
            try
            {
                // A Tag of "1" on chkBhMust marks Batch Must as the expected default. The user
                // confirms before saving a category without it, and answering No aborts with
                // nothing written.
                if (chkBhMust.Tag.ToString().Equals("1") && !chkBhMust.Checked)
                {
                    showWarning = "Batch# compulsory [Batch Must] Not Set for " + txtItemGroup.Text +
                        ", so Batch# cannot be attached in Sales/Purchases.  Continue?";
                    if (MessageBox.Show(showWarning, "Products without Batch# in Pharma!", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }
                // Asks only when a Less% above zero is entered, the MRP-sale default is on (Tag
                // "1"), and this category turns it off.
                if (float.Parse(txtDiscountM.Text) > 0 && chkMrpSale.Tag.ToString().Equals("1") && !chkMrpSale.Checked)
                {
                    showWarning = "MRP Sale Not Set for " + txtItemGroup.Text +
                        ", so Rate1 [Less% Subtracted from MRP given in Purchases Page] will be taken as Sale Rate.  Continue?" +
                        "\n[Further see that, if MRP is applied Tax not collected in any case. But Tax Collected for RATE1, if " +
                        "Tax Rate given & [Collect Tax in Sales] Checked in Main Settings Page.  So, careful in Less%, ie.,RATE1 " +
                        "+ TAXES shall not exceed MRP, which is a Govt Rule]";
                    if (MessageBox.Show(showWarning, "MRP Sale Not Set in Pharma!", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }
            }
            catch (Exception) { }

            // The main save and the optional sale-rate refresh share one transaction on the shared
            // connection, so either both are kept or neither is.
            SqlTransaction trans = DbModule.con.BeginTransaction();
            cmdW.Transaction = trans;

            try
            {
                // The save goes through the stored procedure add_edit_itemsGroup. @pIgId carries
                // clickedId, which clearControls sets to 0 and g1_CellClick sets to the selected
                // row's id.
                cmdW.CommandText = "add_edit_itemsGroup";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pIgId", SqlDbType.SmallInt).Value = clickedId;
                cmdW.Parameters.Add("@pItemGroup", SqlDbType.VarChar).Value = txtItemGroup.Text.Trim();
                cmdW.Parameters.Add("@pIgCode", SqlDbType.VarChar).Value = txtIgCode.Text.Trim();
                // An empty discount box is sent as "0" so the Float parameter never gets an empty
                // string. The same is done for Less% below.
                cmdW.Parameters.Add("@pDiscount", SqlDbType.Float).Value = txtDiscount.Text.Equals("") ? "0" : txtDiscount.Text;
                cmdW.Parameters.Add("@pCommodity", SqlDbType.VarChar).Value = cmbCommodity.Text;
                cmdW.Parameters.Add("@pTaxOnMrp", SqlDbType.TinyInt).Value = 0;
                cmdW.Parameters.Add("@pBhMust", SqlDbType.Char).Value = chkBhMust.Checked ? "Y" : "N";
                cmdW.Parameters.Add("@pSchedule", SqlDbType.VarChar).Value = cmbSalesTax.Text.Equals("") ? "NA" : cmbSalesTax.Text;
                // The effective date is passed as a long date string. The SmallDateTime parameter
                // has to convert it back to a date.
                cmdW.Parameters.Add("@pWef", SqlDbType.SmallDateTime).Value = dtpWef.Value.ToLongDateString();
                cmdW.Parameters.Add("@pDiscountM", SqlDbType.Float).Value = txtDiscountM.Text.Equals("") ? "0" : txtDiscountM.Text;
                cmdW.Parameters.Add("@pMrpSale", SqlDbType.TinyInt).Value = chkMrpSale.Checked ? 1 : 0;
                cmdW.Parameters.Add("@pUpdateLbr", SqlDbType.Char).Value = chkUpdateLastBatch.Checked ? "Y" : "N";
                // The procedure returns the category id as a scalar, and it replaces clickedId.
                // Every later statement in this method is built from this returned id.
                clickedId = int.Parse(cmdW.ExecuteScalar().ToString());
                mainPgbar.Value = 160;
                // txtDiscountM.Tag holds the Less% loaded by g1_CellClick. Sale rates are
                // recalculated from the new category-wise Less% only when the value was changed,
                // e.g. Tag "10.00" against text "12.50".
                if (float.Parse(txtDiscountM.Tag.ToString()) != float.Parse(txtDiscountM.Text))
                {
                    cmdW.CommandText = "update_salerate_from_categorywise_less";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pIgId", SqlDbType.SmallInt).Value = clickedId;
                    cmdW.Parameters.Add("@pDiscountM", SqlDbType.Float).Value = txtDiscountM.Text.Equals("") ? "0" : txtDiscountM.Text;
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 199;
                }
                // Committing here makes the category durable before the non-transactional
                // follow-ups on cmdT. Anything that fails after this point cannot undo the save.
                trans.Commit();
                string batchExists;
                // The Rate1/Rate3 recalculation is considered only if the tax rate or the Less%
                // differs from the values loaded from the grid.
                if (float.Parse(txtSalesTax.Tag.ToString()) != float.Parse(txtSalesTax.Text) ||
                    float.Parse(txtDiscountM.Tag.ToString()) != float.Parse(txtDiscountM.Text))
                {
                    if (chkUpdateRate1FromRate2.Checked)
                    {
                        // Each statement derives the pre-tax rate from the tax-inclusive rate,
                        // using the tax of the category's latest schedule: sp1 =
                        // 100*sp2/(100+tax). For example, sp2 = 112 at 12% gives 100*112/112 =
                        // 100. The same rule is applied to itemsMaster, itemsSub and
                        // itemsbatchstock; batch stock also updates the wholesale pair spw1/spw2.
                        sql = "update im set im.sp1=(100*im.sp2)/(100+ig.salesTax) from itemsMaster im join  (select igId,salesTax from schedulesWef wf join schedules sh on wf.scheduleId=sh.scheduleId " +
                            "WHERE convert(varchar,wf.IgId)+':'+convert(varchar,wef,103) in (select convert(varchar,IgId)+':'+convert(varchar,max(wef),103) " +
                            "from scheduleswef group by igId))ig on im.igId=ig.igId where im.igId=" + clickedId + ";" +
                            "update sb set sb.sp1=(100*sb.sp2)/(100+ig.salestax+case when ig.salesTax>5 then 0 else 0 end) from itemsSub sb join itemsMaster im on sb.prodId=im.prodId " +
                            "JOIN( select wf.igId,s.salestax from schedules s join(select wf.* from scheduleswef wf join( select igId,max(wef) 'wef' from scheduleswef group by igId)wf2 on wf.igId=wf2.igId " +
                            "and wf.wef=wf2.wef)wf  on s.scheduleId=wf.scheduleId)ig ON im.igId=ig.igId where im.igId=" + clickedId + ";" +
                            "update sb set sb.sp1=(100*sb.sp2)/(100+ig.salesTax+case when ig.salesTax>5 then 0 else 0 end),sb.spw1=(100*sb.spw2)/(100+ig.salesTax)  " +
                            "from itemsbatchstock sb join itemsMaster im on sb.prodid=im.prodId join (select igId,salesTax " +
                            "from schedulesWef wf join schedules sh on wf.scheduleId=sh.scheduleId  WHERE convert(varchar,wf.IgId)+':'+convert(varchar,wef,103) in" +
                            "(select convert(varchar,IgId)+':'+convert(varchar,max(wef),103) from scheduleswef group by igId))ig on im.igId=ig.igId where im.igId=" + clickedId + ";";
                    }
                    if (chkUpdateRate3FromRate4.Checked)
                    {
                        // Same recalculation for Rate3 from Rate4, appended to whatever the Rate1
                        // block has already put into sql.
                        sql += "update im set im.sp3=(100*im.sp4)/(100+ig.salesTax) from itemsMaster im join  (select igId,salesTax from schedulesWef wf join schedules sh on wf.scheduleId=sh.scheduleId " +
                            "WHERE convert(varchar,wf.IgId)+':'+convert(varchar,wef,103) in (select convert(varchar,IgId)+':'+convert(varchar,max(wef),103) " +
                            "from scheduleswef group by igId))ig on im.igId=ig.igId where im.igId=" + clickedId + ";" +
                            "update sb set sb.sp3=(100*sb.sp4)/(100+ig.salestax) from itemsSub sb join itemsMaster im on sb.prodId=im.prodId " +
                            "JOIN( select wf.igId,s.salestax from schedules s join(select wf.* from scheduleswef wf join( select igId,max(wef) 'wef' from scheduleswef group by igId)wf2 on wf.igId=wf2.igId " +
                            "and wf.wef=wf2.wef)wf  on s.scheduleId=wf.scheduleId)ig ON im.igId=ig.igId where im.igId=" + clickedId + ";" +
                            "update sb set sb.sp3=(100*sb.sp4)/(100+ig.salesTax+case when ig.salesTax>5 then 0 else 0 end),sb.spw3=(100*sb.spw4)/(100+ig.salesTax)  " +
                            "from itemsbatchstock sb join itemsMaster im on sb.prodid=im.prodId join (select igId,salesTax " +
                            "from schedulesWef wf join schedules sh on wf.scheduleId=sh.scheduleId  WHERE convert(varchar,wf.IgId)+':'+convert(varchar,wef,103) in" +
                            "(select convert(varchar,IgId)+':'+convert(varchar,max(wef),103) from scheduleswef group by igId))ig on im.igId=ig.igId where im.igId=" + clickedId + ";";
                    }
                    if (!clickedId.Equals("0"))
                    {
                        // The accumulated UPDATE batch runs only on this path, together with a
                        // trailing count query. With neither box checked, sql stays empty and
                        // nothing is executed.
                        if (chkUpdateRate1FromRate2.Checked || chkUpdateRate3FromRate4.Checked)
                        {
                            // The SELECT returns 'Y' when any itemsMaster row uses this category.
                            // Because the UPDATE statements produce no result set, ExecuteScalar
                            // returns this flag.
                            sql += "select case when count(*)=0 then 'N' else 'Y' end  from itemsMaster where igId=" +
                                clickedId;
                            cmdT.CommandText = sql;
                            batchExists = cmdT.ExecuteScalar().ToString();
                            // btnAdd.Tag works as a one-shot flag. While it is "0" and products
                            // exist, the explanation is added to the final OK message; setting the
                            // Tag to "1" keeps the note from appearing again.
                            if (btnAdd.Tag.ToString().Equals("0") && batchExists.Equals("Y"))
                            {
                                showWarning = "\n[Tax Rate/Less [%] from MRP Changed, so Rate1/Rate3 also Changed, as given in Settings, below this Button. " +
                                    "See Rate before Tax/Base Rate(Rate1/Rate3) Vs Net Rate(Rate2/Rate4) in Product Names Page]\n" +
                                    "[THIS MESSAGE WILL NOT APPEAR AGAIN]";
                                btnAdd.Tag = "1";
                            }
                        }
                    }
                }
                // The cess row is inserted only when the Add button itself raised the event. The
                // id comes from the saved category, and the rate is passed as a parameter.
                if (sender == btnAdd)
                {
                    sql = "insert into itemCessRate values(" + clickedId + ",@pCessRate,'2019-07-01')";
                    cmdT.CommandText = sql;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.Add("@pCessRate", SqlDbType.VarChar).Value =
                        float.Parse(txtSalesTax.Text) > 5 ? cmbSalesTax.Tag.ToString() : "0";
                    cmdT.ExecuteNonQuery();
                    cmdT.Parameters.Clear();
                }
                // showWarning may still hold one of the earlier question texts or the rate-change
                // note. Whatever it holds is appended to the confirmation.
                MessageBox.Show("OK.." + showWarning, "[Category/Brand Names]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtItemGroup.Focus();
                mainPgbar.Visible = false;
                // A form Tag of "items" means the form was opened to pick a category. In that case
                // the saved name is handed back through Tag and the form closes; otherwise the
                // editor is cleared and the list reloaded.
                if (!"items".Equals(this.Tag))
                {
                    clearControls();
                    if (!searchActive)
                    {
                        // showWarning is reused here to hold a group-name filter taken from
                        // txtItemGroup.Tag. showItems gives a non-empty name priority over the
                        // commodity.
                        showWarning = txtItemGroup.Tag == null ? "" : txtItemGroup.Tag.ToString();
                        showItems(cmbCommodity.Text, showWarning, "", false);
                    }
                    else
                    {
                        // During a search, btnRefresh.Tag holds "value;flag". A flag of "n"
                        // repeats a name search; any other flag repeats a code search with the
                        // same value.
                        tagvals = btnRefresh.Tag.ToString().Split(';');
                        if (tagvals[1].Equals("n"))
                        {
                            showItems("", tagvals[0], "", false);
                        }
                        else
                        {
                            showItems("", "", tagvals[0], false);
                        }
                    }
                    // Restores the scroll position recorded by g1_CellClick, so the user stays
                    // near the edited row after the reload.
                    g1.FirstDisplayedScrollingRowIndex = g1DisplayRow;
                }
                else
                {
                    Tag = txtItemGroup.Text.Trim();
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // After Commit the transaction's Connection is null. This check therefore rolls
                // back only failures that happen before the commit, and a category saved earlier
                // is kept.
                if (trans.Connection != null)
                {
                    trans.Rollback();
                }
                mainPgbar.Visible = false;
                // Duplicates are recognised from the exception text. Text containing "UQ" is
                // reported as a duplicate name, text containing "igcode" as a duplicate code, and
                // anything else shows the raw message.
                if (ex.ToString().Contains("UQ"))
                {
                    MessageBox.Show("Category/Brand Name already exists " + txtItemGroup.Text,
                        "[Duplicate Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else if (ex.ToString().Contains("igcode"))
                {
                    MessageBox.Show("Code already exists " + txtIgCode.Text,
                        "[Duplicate Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
        }
        
        /// <summary>
        /// One KeyPress filter serves several numeric boxes. For whichever box raised the event, it
        /// accepts digits, backspace (char 8) and a single decimal point, and marks any other key
        /// as handled so it is dropped.
        /// </summary>
        private void txtDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (sender == txtDiscount)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtDiscount.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtCessRate5)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtCessRate5.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtDiscountM)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtDiscountM.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtSalesTax)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtSalesTax.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtSalesTax2)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtSalesTax2.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtE2bRate4)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtE2bRate4.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtMin6)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtMin6.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtFree6)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtFree6.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtProfit5)
                {
                    if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && Convert.ToString(e.KeyChar) != ".")
                    {
                        e.Handled = true;
                    }
                    else if (txtProfit5.Text.Contains(".") && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Resets the editor and the commodity placeholder, empties g1, and ends search mode so
        /// that cmbCommodity_SelectedIndexChanged reloads lists again.
        /// </summary>
        private void btClear_Click(object sender, EventArgs e)
        {
            try
            {
                clearControls();
                cmbCommodity.Text = "-Select One-";
                g1.DataSource = null;
                searchActive = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reloads the list for the chosen commodity, but only after the form has finished loading
        /// and outside search mode, so programmatic text changes during loading or searching do not
        /// trigger queries.
        /// </summary>
        private void cmbCommodity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!cmbCommodity.Text.Equals("-Select One-") && formLoaded && !searchActive)
            {
                try
                {
                    // When the form raises this handler itself, the editor contents are kept. Only
                    // user-driven changes clear them first.
                    if (sender != this)
                    {
                        clearControls();
                    }
                    showItems(cmbCommodity.Text, "", "", false);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// On leaving a numeric box, its value is normalised to two decimals: empty becomes "0.00"
        /// and "7.5" becomes "7.50". Text that does not parse throws, the exception is swallowed,
        /// and the text stays as typed.
        /// </summary>
        private void txtDiscount_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtDiscount)
                {
                    if (txtDiscount.Text.Equals(""))
                    {
                        txtDiscount.Text = String.Format("{0:0.00}", 0);
                    }
                    else
                    {
                        txtDiscount.Text = String.Format("{0:0.00}", (float.Parse(txtDiscount.Text)));
                    }
                }
                else if (sender == txtDiscountM)
                {
                    if (txtDiscountM.Text.Equals(""))
                    {
                        txtDiscountM.Text = String.Format("{0:0.00}", 0);
                    }
                    else
                    {
                        txtDiscountM.Text = String.Format("{0:0.00}", (float.Parse(txtDiscountM.Text)));
                    }
                }
                else if (sender == txtSalesTax)
                {
                    if (txtSalesTax.Text.Equals(""))
                    {
                        txtSalesTax.Text = String.Format("{0:0.00}", 0);
                    }
                    else
                    {
                        txtSalesTax.Text = String.Format("{0:0.00}", (float.Parse(txtSalesTax.Text)));
                    }
                }
                else if (sender == txtSalesTax2)
                {
                    if (txtSalesTax2.Text.Equals(""))
                    {
                        txtSalesTax2.Text = String.Format("{0:0.00}", 0);
                    }
                    else
                    {
                        txtSalesTax2.Text = String.Format("{0:0.00}", (float.Parse(txtSalesTax2.Text)));
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Loads the clicked row into the editor and switches to edit mode (Add off, Remove/Change
        /// on). The cells are read through the column index fields.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks produce RowIndex -1 and are ignored.
                if (e.RowIndex >= 0 && e.RowIndex <= g1.RowCount - 1)
                {
                    // clickedId and g1DisplayRow are recorded first. btnAdd_Click uses them to
                    // save against this id and to scroll back afterwards.
                    clickedId = int.Parse(g1.CurrentRow.Cells[igh].Value.ToString());
                    g1DisplayRow = e.RowIndex;
                    if (g1.CurrentRow.Cells[cy].Value != null && g1.CurrentRow.Cells[cy].Value.ToString() != "")
                    {
                        cmbCommodity.Text = g1.CurrentRow.Cells[cy].Value.ToString();
                    }
                    txtItemGroup.Text = g1.CurrentRow.Cells[ig].Value.ToString();
                    txtIgCode.Text = g1.CurrentRow.Cells[ic].Value.ToString();
                    txtDiscount.Text = String.Format("{0:0.00}", float.Parse(g1.CurrentRow.Cells[dc].Value.ToString()));
                    txtDiscountM.Text = String.Format("{0:0.00}", float.Parse(g1.CurrentRow.Cells[dm].Value.ToString()));
                    chkMrpSale.Checked = g1.CurrentRow.Cells[mrs].Value.ToString() == "Y" ? true : false;
                    chkBhMust.Checked = g1.CurrentRow.Cells[bhm].Value.ToString() == "Y" ? true : false;
                    // The schedule, tax, date and original-value Tags are loaded only when the row
                    // has a schedule. Otherwise the Tags keep whatever values they held before.
                    if (g1.CurrentRow.Cells[sw].Value != null && g1.CurrentRow.Cells[sw].Value.ToString() != "")
                    {
                        // formLoaded is false while the schedule text is set, so code guarded by
                        // formLoaded skips its database lookup during this change. The tax is then
                        // filled from the grid row instead.
                        formLoaded = false;
                        cmbSalesTax.Text = g1.CurrentRow.Cells[sw].Value.ToString();
                        formLoaded = true;
                        txtSalesTax.Text = String.Format("{0:0.00}", float.Parse(g1.CurrentRow.Cells[st].Value.ToString()));
                        // The Tags keep the loaded tax and Less% so btnAdd_Click can tell whether
                        // either was changed before it recalculates rates.
                        txtSalesTax.Tag = txtSalesTax.Text;
                        dtpWef.Text = g1.CurrentRow.Cells[wf].Value.ToString();
                        txtDiscountM.Tag = txtDiscountM.Text;
                    }
                    // The Batch Must box can be changed only when that cell holds "0".
                    chkBhMust.Enabled = g1.CurrentRow.Cells[bhe].Value.ToString().Equals("0") ? true : false;
                    chkUpdateLastBatch.Checked = g1.CurrentRow.Cells[uLb].Value.ToString().Equals("Y") ? true : false;
                    btnAdd.Enabled = false;
                    btRemove.Enabled = true;
                    btChange.Enabled = true;
                }
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Fills g1 from one of four stored procedures and lays out its columns. The arguments are
        /// checked in order, so a non-empty itemGroup wins over commodity, and commodity wins over
        /// code.
        /// </summary>
        private void showItems(string commodity, string itemGroup, string code, bool showAll)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            cmdR.Parameters.Clear();
            try
            {
                // If all three strings are empty and showAll is false, no CommandText is set here,
                // so cmdR keeps its previous text.
                if (itemGroup.Length > 0)
                {
                    cmdR.CommandText = "select_itemsGroup_all_on_itemGroup";
                    cmdR.Parameters.Add("@pItemGroup", SqlDbType.VarChar).Value = itemGroup;
                }
                else if (commodity.Length > 0)
                {
                    cmdR.CommandText = "select_itemsGroup_all_on_commodity";
                    cmdR.Parameters.Add("@pCommodity", SqlDbType.VarChar).Value = commodity;
                }
                else if (code.Length > 0)
                {
                    cmdR.CommandText = "select_itemsGroup_all_on_igCode";
                    cmdR.Parameters.Add("@pIgCode", SqlDbType.VarChar).Value = code;
                }
                else if (showAll)
                {
                    cmdR.CommandText = "select_itemsGroup_all";
                }
                da.SelectCommand = cmdR;
                da.Fill(ds);
                g1.DataSource = ds.Tables[0];
                mainPgbar.Value = 125;
                // Writes a 1-based serial into each row except the last. For example, four rows
                // get the serials 1, 2 and 3.
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    g1.Rows[i].Cells[sl].Value = (i + 1).ToString();
                }
                g1.Columns[igh].Visible = false;
                // The commodity column is hidden when the list is already filtered by one
                // commodity, since every row would show the same value.
                g1.Columns[cy].Visible = commodity.Length > 0 ? false : true;
                g1.Columns[cy].HeaderText = "Group Name";
                g1.Columns[ig].HeaderText = "Category/Brand Name";
                g1.Columns[bhm].HeaderText = "Batch";
                g1.Columns[bhe].HeaderText = "Bh Entry";
                g1.Columns[dm].HeaderText = "Less[%]";
                g1.Columns[uLb].Visible = false;
                g1.Columns[sl].Width = 60;
                // Column widths follow the widths of the matching editor controls so the grid
                // lines up under the input fields.
                g1.Columns[ig].Width = (cmbCommodity.Width - (g1.RowHeadersWidth + 50)) + (txtItemGroup.Width);
                g1.Columns[ic].Width = txtIgCode.Width;
                g1.Columns[dc].Width = txtDiscount.Width;
                g1.Columns[dm].Width = txtDiscountM.Width;
                g1.Columns[sw].Width = cmbSalesTax.Width;
                g1.Columns[st].Width = txtSalesTax.Width;
                g1.Columns[wf].Width = dtpWef.Width + 1;
                g1.Columns[bhm].Width = 60;
                g1.Columns[tmr].Width = 0;
                g1.Columns[tmr].Visible = false;
                g1.Columns[mrs].Width = 0;
                g1.Columns[mrs].Visible = false;
                g1.Columns[sl].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[st].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[wf].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[mrs].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[bhm].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[bhe].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // When taxesFirm is false, the tax columns are collapsed and hidden, and the name
                // column is widened instead.
                if (!taxesFirm)
                {
                    g1.Columns[ig].Width = txtItemGroup.Width + 160;
                    g1.Columns[st].Width = 0;
                    g1.Columns[st].Visible = false;
                    g1.Columns[wf].Width = 0;
                    g1.Columns[wf].Visible = false;
                    g1.Columns[sw].Width = 0;
                    g1.Columns[sw].Visible = false;
                }
            }
            catch (Exception)
            {
            }
            // This runs even after a swallowed failure, so the progress bar never stays visible
            // from this method.
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Returns the editor to a new-entry state. clickedId goes to 0, numbers to "0.00", the
        /// check boxes and the schedule to the defaults kept in their Tags, and only Add is
        /// enabled.
        /// </summary>
        private void clearControls()
        {
            try
            {
                clickedId = 0;
                txtItemGroup.Text = "";
                txtIgCode.Text = "";
                oldcommodity = "";
                txtSalesTax.Text = "0.00";
                txtDiscount.Text = "0.00";
                txtDiscountM.Text = "0.00";
                chkBhMust.Checked = chkBhMust.Tag.ToString().Equals("1") ? true : false;
                chkMrpSale.Checked = chkMrpSale.Tag.ToString().Equals("1") ? true : false;
                cmbSalesTax.Text = cmbSchedule7.Tag.ToString();
                btnAdd.Enabled = true;
                btRemove.Enabled = false;
                btChange.Enabled = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deletes the selected category after two confirmations and a server-side check that
        /// nothing still uses it. clickedId 0, meaning no row loaded, leaves the method without any
        /// prompt.
        /// </summary>
        private void btRemove_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            string removable = "N", err = "";
            if (cmbCommodity.Text.Equals("-Select One-") || txtItemGroup.Text.Equals("") ||
                txtIgCode.Text.Equals("") || cmbSalesTax.Text.Equals("") || clickedId == 0)
            {
                return;
            }
            if (MessageBox.Show("Delete Category/Brand Name?", txtItemGroup.Text,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you sure?", txtItemGroup.Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        cmdR.CommandText = "check_itemGroup_entries_for_deletion";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pIgId", SqlDbType.Int).Value = clickedId;
                        // The check procedure returns "Y" when the category can be deleted. If the
                        // call fails, removable stays "N" and the user sees the in-use message
                        // instead.
                        removable = cmdR.ExecuteScalar().ToString();
                    }
                    catch (Exception)
                    {
                    }
                    if (removable == "Y")
                    {
                        try
                        {
                            cmdW.CommandText = "delete_itemsGroup";
                            cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pIgId", SqlDbType.Int).Value = clickedId;
                            cmdW.ExecuteNonQuery();
                            mainPgbar.Value = 100;
                            MessageBox.Show("OK..REMOVED");
                            clearControls();
                            // After deletion, the list for the current commodity is reloaded to
                            // drop the removed row.
                            showItems(cmbCommodity.Text, "", "", false);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        err = "Items/Products exist[s] under ";
                        err += txtItemGroup.Text + ", [Check New Products Page] Cannot be REMOVED..";
                        MessageBox.Show(err, txtItemGroup.Text + " - " + txtIgCode.Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
            }
            
            mainPgbar.Visible = false;
        }
        
        /// <summary>
        /// Lists every category after the user confirms the possibly slow query. All three action
        /// buttons stay off until a row is clicked, because g1_CellClick re-enables Remove and
        /// Change.
        /// </summary>
        private void btnShowAll_Click(object sender, EventArgs e)
        {
            try
            {
                string writeMessage = "It will Take 2 or More Minutes, depending on the Number of Entries in the List..";
                if (MessageBox.Show(writeMessage + "\n[Continue with Show All Category/Brand Names?]", "[All Category/Brand Names]",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                clearControls();
                showItems("", "", "", true);
                btnAdd.Enabled = false;
                btChange.Enabled = false;
                btRemove.Enabled = false;
            }
            catch (Exception)
            {
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // A hidden commodity column means the list is filtered by commodity, so a new entry
            // can be added at once. The buttons are reset before the editor is cleared.
            if (!g1.Columns[cy].Visible)
            {
                btnAdd.Enabled = true;
                btChange.Enabled = false;
                btRemove.Enabled = false;
            }
            clearControls();
        }

        /// <summary>
        /// Shows the tax rate of the chosen schedule. The box is first reset to "0.00", so it stays
        /// at zero when the form is still loading, nothing is selected, or the lookup finds no row.
        /// </summary>
        private void cmbSchedule_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtSalesTax.Text = "0.00";
            SqlDataReader dr = null;
            if (formLoaded && !cmbSalesTax.Text.Equals(""))
            {
                try
                {
                    try
                    {
                        cmdR.CommandText = "select_schedule_details_on_scheduleWithEntryNo";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pScheduleWithEntryNo", SqlDbType.VarChar).Value = cmbSalesTax.Text;
                        dr = cmdR.ExecuteReader();
                        if (dr.Read())
                        {
                            // The rate is formatted with fmtStr, unlike the "{0:0.00}" pattern
                            // used in the other handlers.
                            txtSalesTax.Text = String.Format(fmtStr, (float.Parse(dr["salesTax"].ToString())));
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                finally
                {
                    // The reader is closed in finally because cmdR and its connection are reused
                    // by the other handlers. Leaving the reader open would block their next
                    // command.
                    if (dr != null)
                    {
                        dr.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Enter moves focus to the discount box. Otherwise only letters and control keys such as
        /// backspace are accepted, so digits and symbols cannot be typed into this box.
        /// </summary>
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtDiscount.Focus();
                return;
            }
            if (!Char.IsLetter(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }
}
