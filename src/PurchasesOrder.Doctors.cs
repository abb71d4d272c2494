/*
 * Assigns items to a selected doctor and saves print-layout settings for the purchase order form.
 * Choosing a commodity fills the item group list. Choosing an item group loads that group's items
 * for the doctor into g21, with a Y/N mark in column 6 and a clickable icon on each row. Marks can
 * be typed one key at a time or set for all rows at once. Saving replaces the doctor's stored
 * items for the group inside one transaction, using the shared cmdR, cmdW and cmdT commands and
 * the formLoaded flag.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Drawing;



namespace Welsaren
{
    public partial class PurchasesOrder : Form
    {
        /// <summary>
        /// Shows a fixed, multi-step guide to the purchase order screens in a message box; nothing
        /// is read or changed.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            string hstr = "1. How to Add Purchase Order\n\n     (i) Type in Order No, Select Supplier\n     (ii) Type in Quantity, Rate etc and Press Enter Key,\n     to Select an Item by Moving the Arrow Key up and Down\n     (iii) Finally Click the Save Button\n\n 2. How to Edit Purchase Order\n\n     (i) Type in Order No and Search \n     (ii) Make Modifications\n     (iii) Finally Click Edit Button\n\n 3. How to Delete Purchase Order\n\n     (i) Follow Step 2(i)\n     (ii) Click Remove Button\n\n 4. How to Print Pdf\n\n     (i) Save the Purchase Order\n     (ii) Click Print Button\n\n 5. How to Print Previous Purchase Order\n\n     (i) Follow Step 2(i)\n     (ii) Click Print Button\n\n 6. How to Send Email\n\n     (i) Follow Step 4(i)\n     (ii) Click Email Button\n\n 7. How to Email Previous Purchase Order\n\n     (i) Follow Step 2(i)\n     (ii) Click Email Button\n\n [How to Set EmailId]\n\n     (i) Enter EmailId of the Supplier in Customers Page";
            MessageBox.Show(hstr, "[Help?]");
        }
        private void cmbEntryNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Rewrites the typed character in place so the combo text is entered in upper case.
            e.KeyChar = Char.Parse(e.KeyChar.ToString().ToUpper());
        }
        private void chkAuto_MouseHover(object sender, EventArgs e)
        {
            // The help label is visible only while the pointer is over the checkbox; the leave
            // handler hides it again.
            lbLHelp.Visible = true;
        }

        private void chkAuto_MouseLeave(object sender, EventArgs e)
        {
            lbLHelp.Visible = false;
        }

        private void txtIc_MouseHover(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs only when the form has finished loading and both the commodity and doctor combos
        /// hold a real choice, but it clears g1 on every call. Only a change made by cmbCommodity2
        /// refills the item group list.
        /// </summary>
        private void cmbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds1 = new DataSet();

            g1.DataSource = null;
            if (formLoaded && !cmbCommodity2.Text.Equals("-Select One-") && !cmbDoctor2.Text.Equals("-Select One-"))
            {
                try
                {
                    if (sender == cmbCommodity2 && !cmbCommodity2.Text.Equals("-Select One-"))
                    {
                        cmbItemGroup2.Items.Clear(); g1.DataSource = null;
                        cmdR.CommandText = "select_itemsGroup_all_on_commodity_distinct";
                        cmdR.Parameters.Clear();
                        cmdR.Parameters.Add("@pCommodity", SqlDbType.VarChar).Value = cmbCommodity2.Text;
                        SqlDataReader drd = cmdR.ExecuteReader();
                        while (drd.Read())
                        {
                            cmbItemGroup2.Items.Add(drd["category"].ToString());
                        }
                        drd.Close();
                        // On the inventory variant, a "-Select One-" entry is added and selected
                        // with formLoaded cleared, so handlers that check the flag ignore this
                        // selection.
                        if (this.Tag.ToString().Contains("inventory"))
                        {//add all
                            formLoaded = false;
                            cmbItemGroup2.Items.Add("-Select One-");
                            cmbItemGroup2.Text = "-Select One-";
                            formLoaded = true;
                        }
                    }


                }
                catch (Exception) { }

            }
        }
        /// <summary>
        /// Rebuilds g21 for the chosen item group and doctor. It removes the old row icons first,
        /// then loads fresh rows and places a new icon on each data row.
        /// </summary>
        private void cmbItemGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds1 = new DataSet();
            // Under Mono, entering the new row (Return on the last product, a click) adds blank rows and keeps
            // the new row's edit open through a new DataSource, which then gets no new row: its last product
            // stood as that row, blank, and the save dropped its mark. The grid then holds more rows than its
            // table and new row; that edit ends when the new row is left, as the DataSource's removal leaves
            // the current cell, so the new row is made current first.
            if (g21.DataSource != null && g21.RowCount > ((DataTable)g21.DataSource).Rows.Count + 1) g21.CurrentCell = g21[6, g21.NewRowIndex];
            // Each old icon is removed from the grid's controls and its image and label are
            // disposed. Each image was loaded from disk, so this releases the file-backed bitmap.
            // Null slots in the array are skipped.
            if (lnk != null)
            {
                foreach (LinkLabel oldLnk in lnk)
                {
                    if (oldLnk == null) continue;
                    g21.Controls.Remove(oldLnk);
                    if (oldLnk.Image != null) oldLnk.Image.Dispose();
                    oldLnk.Dispose();
                }
            }
            g21.DataSource = null;
            if (!cmbItemGroup2.Text.Equals("-Select One-") && !cmbDoctor2.Text.Equals("-Select One-"))
            {
                try
                {
                    // The doctor combo holds DataItem objects, and idField supplies the employee
                    // id sent as a SmallInt. An empty or wrong selection throws here, and the
                    // catch leaves the grid empty.
                    DataItem selectedUser1 = (DataItem)cmbDoctor2.SelectedItem;

                    string eId = selectedUser1.idField.ToString();

                    cmdR.CommandText = "get_Items_list_on_PurchaseOrderOnDoctor_itemGroup";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pItemGroup", SqlDbType.VarChar).Value = cmbItemGroup2.Text;
                    cmdR.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = eId;

                    da.SelectCommand = cmdR;
                    da.Fill(ds1);

                    g21.DataSource = ds1.Tables[0];
                    da.Dispose();



                    // Columns 1 and 2 hold the item id and item group id that the save handler
                    // reads. They are hidden with columns 7 and 8, while column 6 carries the Y/N
                    // mark.
                    g21.Columns[1].Visible = false;
                    g21.Columns[2].Visible = false;
                    g21.Columns[7].Visible = false;
                    g21.Columns[8].Visible = false;

                    g21.Columns[0].Width = 40;
                    g21.Columns[3].Width = 100;
                    g21.Columns[4].Width = 319;
                    g21.Columns[5].Width = 140;
                    g21.Columns[6].Width = 150;
                    // RowCount - 1 leaves out the grid's trailing new row. With three data rows,
                    // column 0 gets "1", "2" and "3".
                    for (int i = 0; i < g21.RowCount - 1; i++)
                    {
                        g21.Rows[i].Cells[0].Value = (i + 1).ToString();
                    }
                    g21.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g21.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    // The array has RowCount + 1 slots but only RowCount - 1 labels are created,
                    // so the last two slots stay null. The cleanup loop above tolerates this.
                    lnk = new LinkLabel[g21.RowCount + 1];

                    for (int i = 0; i < g21.RowCount - 1; i++)
                    {
                        lnk[i] = new LinkLabel();
                        lnk[i].Size = new System.Drawing.Size(15, 15);
                        lnk[i].Left = 5; 
                        // Icons sit at fixed pixel offsets of 26 plus 22 per row, so row 0 is at
                        // 26 and row 2 at 70. The row index is kept in Tag for linkLabel1_Click.
                        lnk[i].Top = 26+i*22;

                        lnk[i].Tag = i.ToString();
                        lnk[i].Image = System.Drawing.Image.FromFile(Application.StartupPath + @"\Images\search1.JPG");
                        g21.Controls.Add(lnk[i]);
                        lnk[i].Click += new EventHandler(linkLabel1_Click);
                    }
                }
                catch (Exception) { }
            }

        }
        /// <summary>
        /// Saves the doctor's item set for the chosen group. Every row marked Y is inserted after
        /// the existing rows for that group and employee are deleted, so the save replaces the
        /// stored set rather than adding to it.
        /// </summary>
        private void btAddOrderVsEmployee_Click(object sender, EventArgs e)
        {
            // The progress bar starts at 25 of 200 and moves to 100 once the first row is
            // inserted.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            DataGridViewRow dgv; string eId = "0";
            if (cmbCommodity2.Text.Equals("-Select One-") || cmbItemGroup2.Text.Equals("-Select One-") || cmbDoctor2.Text.Equals("-Select One-"))
            {
                MessageBox.Show("Group/Category Name/Doctor Name Missing!", "Check *Compulsory  Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

             // If the selected item is missing or is not a DataItem, the exception is swallowed
             // and eId stays "0".
             try
            {
                DataItem selectedUser1 = (DataItem)cmbDoctor2.SelectedItem;
                eId = selectedUser1.idField.ToString();
            }
            catch (Exception) { }


            // The delete and every insert run in one transaction on the shared connection, so a
            // failure on any row also undoes the delete.
            SqlTransaction tr = DbModule.con.BeginTransaction();
            cmdW.Transaction = tr;

            try
            {
                //del where eid category
                cmdW.CommandText = "delete_itemsVsPurchaseOrderOnDoctor_list_on_employee";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pItemGroup", SqlDbType.VarChar).Value = cmbItemGroup2.Text;
                cmdW.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = eId;

                cmdW.ExecuteNonQuery();

                cmdW.CommandText = "add_itemsVsPurchaseOrderOnDoctor";
                cmdW.Parameters.Clear();
                // The parameters are created once, and only their values change for each marked
                // row.
                cmdW.Parameters.Add("@pItemId", SqlDbType.Int);
                cmdW.Parameters.Add("@pIgId", SqlDbType.Int);
                cmdW.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = eId;
                for (int i = 0; i < g21.RowCount - 1; i++)
                {
                    dgv = g21.Rows[i];
                    // A row is inserted only when column 6 starts with Y in any case. N, blank and
                    // null marks are skipped, so a group with no Y rows ends up with no stored
                    // items.
                    if (dgv.Cells[6].Value != null && dgv.Cells[6].Value.ToString() != "" && dgv.Cells[6].Value.ToString().ToUpper().StartsWith("Y") == true)
                    {
                        //ITEM_ID 
                        //ig_id 
                        cmdW.Parameters[0].Value = dgv.Cells[1].Value.ToString();
                        cmdW.Parameters[1].Value = dgv.Cells[2].Value.ToString();
                        cmdW.ExecuteNonQuery();

                        mainPgbar.Value = 100;
                    }
                }

                tr.Commit();

                MessageBox.Show("OK..");
            }
            catch (Exception ex)
            {
                tr.Rollback();
                // Any error whose text contains "PK" is reported as a duplicate entry, and every
                // other error shows its message. The rollback has already run in both cases.
                if (ex.ToString().Contains("PK"))
                {
                    MessageBox.Show("Duplicate Entry..", "[Duplicate Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else MessageBox.Show(ex.Message);
            }
            mainPgbar.Visible = false;
        }

        private void g21_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            try
            {
                // A KeyPress handler is attached to the editing control each time a cell enters
                // edit mode, which routes typed keys through g21_KeyPress.
                e.Control.KeyPress += new KeyPressEventHandler(g21_KeyPress);

            }
            catch (Exception) { }
        }
        private void g21_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {

                // The key is turned to upper case, then dropped unless it is Y, N or backspace
                // (8). It is also dropped if the cell's stored value is longer than one character
                // or the column is before 6. Typing n in a column 6 cell holding "Y" becomes N and
                // is accepted.
                e.KeyChar = Char.Parse(e.KeyChar.ToString().ToUpper());
                if ((e.KeyChar != 'N' && e.KeyChar != 'Y' && e.KeyChar != 8) || g21.CurrentCell.Value.ToString().Length > 1 || g21.CurrentCell.ColumnIndex < 6)
                    e.Handled = true;
            }
            catch (Exception) { }

        }
        private void btnAllY_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow dgv;
                // One handler serves btnAllY and another button; any sender other than btnAllY
                // writes "N".
                string yn = (sender == btnAllY) ? "Y" : "N";

                // Only the grid cells change, and nothing reaches the database until the save
                // button is clicked.
                for (int i = 0; i < g21.RowCount - 1; i++)
                {
                    dgv = g21.Rows[i];
                    dgv.Cells[6].Value = yn;
                }
            }
            catch (Exception) { }
        }

        private void btnSalesStatus_Click(object sender, EventArgs e)
        {
            // Opens the report only when a doctor is selected. The Tag passes a mode word and the
            // doctor's display text joined by a semicolon.
            if (!cmbDoctor2.Text.Equals("-Select One-"))
            {
                try
                {
                    SalesReport dmenu = new SalesReport();
                    dmenu.Tag = "purchasesOrder" + ";" + cmbDoctor2.Text;
                    dmenu.ShowDialog();
                }
                catch (Exception) { }
            }

        }
        private void button1_Click(object sender, EventArgs e)
        {
            // Lists the steps for linking items to a doctor: group, category, doctor, Y marks,
            // then OK.
            string hstr = "Step1. Select Group Name" +
                "\nStep2. Select Category/Brand Name" +
                "\nStep3. Select Doctor\nStep4. Put 'Y' against Corresponding Entry" +
                "\n Step5. Finally Click OK";
            MessageBox.Show(hstr, "[Help?]");
        }
        /// <summary>
        /// Saves six layout offsets through DbModule.UpdateAppSettings, then writes four checkbox
        /// flags as "1" or "0". The four registrytable updates are joined into one batch and run
        /// with a single ExecuteNonQuery on cmdT.
        /// </summary>
        private void btnOKLocal_Click(object sender, EventArgs e)
        {

            try
            {
                string cmd1 = "";
                String strValue = txtColumResolutionOffset.Text; 
                // If one settings call throws, the settings after it and the flag batch are
                // skipped, and the error message is shown.
                DbModule.UpdateAppSettings("columResnOffsetPorder", strValue); 
                strValue = txtColumResolutionOffset2.Text;
                DbModule.UpdateAppSettings("columResnOffsetPorder2", strValue);
                strValue = txtProductNameOffset.Text; 
                DbModule.UpdateAppSettings("columResnOffsetPorderProd", strValue);
                strValue = txtRateOffset.Text;
                DbModule.UpdateAppSettings("columResnOffsetPorderRate", strValue);
                strValue = txtCodeOffset.Text;
                DbModule.UpdateAppSettings("columResnOffsetPorderCode", strValue);
                strValue = txtAmtOffset.Text; 
                DbModule.UpdateAppSettings("columResnOffsetPorderAmt", strValue);


                strValue = chkShowRateInPorderPrint.Checked?"1":"0";
                // The concatenated values come only from the checkbox state, so each statement's
                // value is always either "1" or "0".
                cmd1 = "update registrytable set entryvalue='"+strValue+"' where fentry='showRateInPorderPrint';";

                strValue = chkShowProdUnderSupplier.Checked?"1":"0";
                cmd1 = cmd1+"update registrytable set entryvalue='"+strValue+"' where fentry='showProdUnderSupplier';";

                strValue = chkOrderConditionTyped.Checked ? "1" : "0";
                cmd1 = cmd1 + "update registrytable set entryvalue='" + strValue + "' where fentry='pOrderConditionTyped';";

                strValue = chkPorderGrnExact.Checked ? "1" : "0";
                cmd1 = cmd1 + "update registrytable set entryvalue='" + strValue + "' where fentry='pOrderGrnExact';";


                cmdT.CommandText = cmd1;
                cmdT.ExecuteNonQuery();
                MessageBox.Show("OK..");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void txtLoginPageOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The code, rate, amount and product offset boxes accept digits, backspace (8) and
                // the minus sign (45).
                if (sender == txtCodeOffset || sender == txtRateOffset || sender == txtAmtOffset || sender == txtProductNameOffset)
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != 45) e.Handled = true;
                }
                else   if (sender == txtColumResolutionOffset)
                {
                    // The resolution boxes accept digits, backspace and a decimal point (46). A
                    // second point is refused, so "1.5" can be typed but "1.5." cannot.
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != 46) e.Handled = true;
                    else if (txtColumResolutionOffset.Text.Contains(".") == true && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
                else if (sender == txtColumResolutionOffset2)
                {
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != 46) e.Handled = true;
                    else if (txtColumResolutionOffset2.Text.Contains(".") == true && Convert.ToString(e.KeyChar) == ".")
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// When rate, product name or either resolution box is left empty, it is set to "0". The
        /// code and amount offset boxes are not filled in by this handler.
        /// </summary>
        private void txtLoginPageOffset_Leave(object sender, EventArgs e)
        {
            try
            {
                if (sender == txtRateOffset && txtRateOffset.Text.Equals(""))
                {
                    txtRateOffset.Text = "0";
                }
                else   if (sender == txtProductNameOffset && txtProductNameOffset.Text.Equals(""))
                {
                    txtProductNameOffset.Text = "0";
                }
                else   if (sender == txtColumResolutionOffset && txtColumResolutionOffset.Text.Equals(""))
                {
                    txtColumResolutionOffset.Text = "0";
                }
                else if (sender == txtColumResolutionOffset2 && txtColumResolutionOffset2.Text.Equals(""))
                {
                    txtColumResolutionOffset2.Text = "0";
                }
            }
            catch (Exception) { }
        }
    }
}
