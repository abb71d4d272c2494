/*
 * Keeps a list of head office and branch locations and fills several clean-up grids. It reads and
 * writes SQL Server through the form's commands cmdR, cmdT and cmdW. On load, fillList and a
 * direct reader fill g2 to g11, then showItems binds the location list to g5. Clicking a g5 row
 * copies its name, address and id into the text boxes and clickedId, which the add/edit and delete
 * handlers then send inside a transaction on DbModule.con before calling showItems again. The g7
 * to g9 grids take only Y/N keys, and their OK buttons rebuild each master list from the rows
 * ticked Y.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace Welsaren
{
    public partial class CleanUpData : System.Windows.Forms.Form
    {
        /// <summary>
        /// Binds g5 to the whole location list and styles it. It runs at load and again after each
        /// successful save or delete, so the grid always shows the committed rows.
        /// </summary>
        private void showItems()
        {
            // Any failure here is swallowed without a message, so the grid keeps whatever state it
            // reached before the error.
            try
            {

                SqlDataAdapter da = new SqlDataAdapter();
                DataSet ds = new DataSet();

                // Column order matters below: index 0 is overwritten with a running number, 1 is
                // read by g5_CellClick as the id, and 2 and 3 fill the name and address boxes.
                cmdR.CommandText = "select_locationMaster_all";
                cmdR.Parameters.Clear();

                da.SelectCommand = cmdR;
                da.Fill(ds);
                g5.DataSource = ds.Tables[0];

                // Stops one short of RowCount so the last row is not numbered. With three
                // locations, rows 0 to 2 get 1, 2 and 3.
                for (int i = 0; i < g5.RowCount - 1; i++)
                {
                    g5.Rows[i].Cells[0].Value = (i + 1).ToString();
                }

                // Cells can then be changed only by code. Programmatic sort mode stops a header
                // click from reordering rows, which keeps the S# numbers in sequence.
                g5.EditMode = DataGridViewEditMode.EditProgrammatically;
                foreach (DataGridViewColumn col in g5.Columns)
                {
                    col.SortMode = DataGridViewColumnSortMode.Programmatic;
                }

                g5.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                g5.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
                g5.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                g5.BackgroundColor = this.BackColor;
                g5.RowsDefaultCellStyle.BackColor = Color.Bisque;
                g5.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
                g5.CellBorderStyle = DataGridViewCellBorderStyle.None;
                g5.DefaultCellStyle.SelectionBackColor = Color.Orange;
                g5.DefaultCellStyle.SelectionForeColor = Color.Yellow;

                g5.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g5.Columns[0].HeaderText = "S#";
                g5.Columns[0].Width = 50;
                g5.Columns[1].HeaderText = "LocationId";
                // The id column gets no width and is hidden below, but its value is still read
                // from Cells[1] when a row is clicked.
                g5.Columns[1].Width = 0;
                g5.Columns[2].HeaderText = "HO/Office/Branch";
                g5.Columns[2].Width = 300;
                g5.Columns[3].HeaderText = "Address/Particulars";
                g5.Columns[3].Width = 300;

                g5.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g5.Columns[1].Visible = false;

            }
            catch (Exception) { }
        }

        /// <summary>
        /// Fills the lists that the tabs' buttons read, in the columns their handlers read: g2 the
        /// menu rows (ynh keeps whether menubar has the row, as yn starts), g3 the reference
        /// numbers (3 the choice and 5 whether location 1 has it, both as it stands), g4 the
        /// permissions, g6 the sub-menus, g7 to g10 the master lists and g11 the transaction
        /// summary's entries, each ticked Y where it is in use now.
        /// </summary>
        private void CleanUpData_Load(object sender, EventArgs e)
        {
            try
            {
                // The extra column from fillList becomes ynh. It is filled below so each row keeps
                // the menubar state the query returned, separate from yn, which the user may
                // change.
                fillList(g2, cmdR, "select_menuBarParent_for_cleanUp", 1);
                g2.Columns[ynh].HeaderText = "In Menubar";
                // RowCount - 1 leaves out the spare row that fillList adds after the data.
                for (int i = 0; i < g2.RowCount - 1; i++)
                {
                    g2.Rows[i].Cells[ynh].Value = g2.Rows[i].Cells[yn].Value;
                }

                // g3 is sized by hand to 300 rows before reading, because each reader row is
                // written by index into an existing row. The procedure must therefore return no
                // more than 300 rows.
                g3.RowCount = 300; g3.ColumnCount = 7;
                string[] heads = { "S#", "Entry", "Particulars", "[Y/N]", "Ref No", "In Use", "Type" };
                for (int c = 0; c < 7; c++) g3.Columns[c].HeaderText = heads[c];
                cmdR.CommandText = "select_masterEntries_for_cleanup";
                cmdR.Parameters.Clear();
                SqlDataReader rd3 = cmdR.ExecuteReader();
                int k = -1;
                while (rd3.Read())
                {
                    k = k + 1;
                    // Both yn3 and ynh3 get the same yn value, so a later change to yn3 can be
                    // compared with the value as loaded.
                    DataGridViewRow r = g3.Rows[k]; r.Cells[sl3].Value = (k + 1).ToString(); r.Cells[en3].Value = rd3["fentry"].ToString();
                    r.Cells[pr3].Value = rd3["particulars"].ToString(); r.Cells[yn3].Value = rd3["yn"].ToString(); r.Cells[ev3].Value = rd3["entryValue"].ToString();
                    r.Cells[ynh3].Value = rd3["yn"].ToString(); r.Cells[tph3].Value = rd3["typeId"].ToString();
                }
                // Trims the grid to the data plus one spare row. With 5 rows k ends at 4 and
                // RowCount becomes 6; with none k stays -1 and RowCount becomes 1.
                rd3.Close(); g3.RowCount = k + 2;

                // The left join marks a permission Y only when permissionss has a row with its id.
                // The leading 0 'S#' column makes fillList renumber the rows from 1.
                fillList(g4, cmdT, "select 0 'S#',p.permissionId,p.permission,case when s.permissionId is null then '' else 'Y' end '[Y/N]',p.remarks from permissionssParent p left join permissionss s on p.permissionId=s.permissionId order by p.permissionId", 0);
                // Only menubar rows with a non-empty subMenuA are listed. displayOrder lands in
                // column 3, which btnSubMenuOk_Click uses as the key.
                fillList(g6, cmdT, "select 0 'S#',mainMenu,subMenuA,displayOrder from menubar where subMenuA<>'' order by displayOrder", 0);
                fillList(g7, cmdR, "get_mastersParent_vs_masters", 0);
                fillList(g8, cmdR, "get_masters2FrnParent_vs_masters", 0);
                fillList(g9, cmdR, "get_masters2LocalParent_vs_masters", 0);
                fillList(g10, cmdR, "get_masters3LocalParent_vs_masters", 0);
                fillList(g11, cmdR, "get_tranSummaryEntry_all", 0);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
            // Mono builds a bound grid's columns again when its handle is made (as tab 5 is first
            // shown), losing the captions and the hidden id that showItems gives them.
            IntPtr h = g5.Handle;
            // Runs outside the try above, so the location list is still loaded when one of the
            // other fills fails.
            showItems();
        }

        /// <summary>
        /// Fills g with the rows of qry, a column for each field (headed by its name) and extra
        /// more, one spare row after the data as the handlers' loops expect; an S# column is
        /// numbered from 1.
        /// </summary>
        private void fillList(DataGridView g, SqlCommand cmd, string qry, int extra)
        {
            // The command is shared, so its text and parameters are replaced on every call. The
            // reader is closed at the end before the next call can reuse it.
            cmd.CommandText = qry;
            cmd.Parameters.Clear();
            SqlDataReader rd = cmd.ExecuteReader();
            // Columns are set from the reader's field count before any row is read. An empty
            // result therefore still gets its headers but keeps its existing rows.
            g.ColumnCount = rd.FieldCount + extra;
            for (int c = 0; c < rd.FieldCount; c++) g.Columns[c].HeaderText = rd.GetName(c);
            int i = -1;
            while (rd.Read())
            {
                // RowCount grows one step ahead of the row being written, so after n rows the grid
                // has n + 1. Example: three rows end with RowCount 4.
                i = i + 1; g.RowCount = i + 2;
                for (int c = 0; c < rd.FieldCount; c++) g.Rows[i].Cells[c].Value = rd[c].ToString();
                // Only a first field literally named S# is renumbered. The 0 the query returned is
                // replaced with 1, 2, 3 and so on.
                if (rd.GetName(0).Equals("S#")) g.Rows[i].Cells[0].Value = (i + 1).ToString();
            }
            rd.Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            int currId = 0;
            // A blank or all-space name stops here with a message. Names of one to three
            // characters pass this check but fail the length test below, which saves nothing and
            // shows no message.
            if (txtLocation.Text.Trim().Equals("")) 
            {
                MessageBox.Show(" Name of HO/Branch Missing!", "Check *Compulsory  Entries", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (askB4SavingIm && MessageBox.Show("Continue with Saving?", "Location Details", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) 
            {
                return;
            }

            if (txtLocation.Text.Length > 3)
            {
                // The upsert and the entry-number row share one transaction. A failure in either
                // rolls back both, so a new location is never left without its entry numbers.
                SqlTransaction tran = DbModule.con.BeginTransaction();
                cmdW.Transaction = tran;
                try
                {
                    cmdW.CommandText = "add_edit_locationMaster";
                    cmdW.Parameters.Clear();
                    // clickedId is 0 after a delete and is set by g5_CellClick when a row is
                    // chosen. The procedure returns the id it used, which is read back through
                    // ExecuteScalar.
                    cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = this.clickedId;
                    cmdW.Parameters.Add("@pLocation", SqlDbType.VarChar, 50).Value = txtLocation.Text;
                    cmdW.Parameters.Add("@pFaddress", SqlDbType.VarChar, 200).Value = txtAddress.Text.Equals("") ? "NA" : txtAddress.Text;
                    currId = int.Parse(cmdW.ExecuteScalar().ToString());

                    // Only a click on btnAdd seeds entry numbers. With any other sender, only the
                    // location row is saved.
                    if (sender == btnAdd)
                    {// make entry in entryNos
                        cmdW.CommandText = "add_entryNos_for_Newlocation";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = currId;
                        // The letter is the alphabet position of the new id: id 1 gives 'A' (64 +
                        // 1 = 65) and id 3 gives 'C'.
                        cmdW.Parameters.Add("@pLetter", SqlDbType.Char, 1).Value = ((char)(64 + currId)).ToString();
                        cmdW.ExecuteNonQuery();
                    }

                    tran.Commit();
                    MessageBox.Show("OK..");
                    showItems();
                }
                catch (Exception ee) { tran.Rollback(); MessageBox.Show(ee.Message.ToString()); }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Two confirmations are asked for, and the delete runs only if both are answered Yes.
            if (MessageBox.Show("Delete Items Details?", txtLocation.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you sure?", txtLocation.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    SqlTransaction tran = DbModule.con.BeginTransaction();
                    cmdW.Transaction = tran;
                    try
                    {
                        cmdW.CommandText = "delete_locations_details";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pLocationId ", SqlDbType.SmallInt).Value = this.clickedId;
                        cmdW.ExecuteNonQuery();

                        tran.Commit();
                        // After commit, clickedId is reset and the buttons go back to add mode, so
                        // the next save is treated as a new location.
                        showItems(); this.clickedId = 0;
                        btnAdd.Enabled = true; btnEdit.Enabled = false; btnDelete.Enabled = false;
                        String addon = txtLocation.Text + " Removed Successfuly [Tables affcted: itemsStock itemsBatchStock locations locationMaster itemsShelfLocations]";
                        MessageBox.Show(addon, "Stock Location Removal!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ee) { tran.Rollback(); MessageBox.Show(ee.Message.ToString()); }
                }
            }
        }

        /// <summary>
        /// Builds a three-part help text and shows it in one message box.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            String hlp = "1. How To Add a New Head Office/Branch Office?" +
                          "\n\n  (i) Type in Head Office/Branch Office Name,Address." +
                          "\n  (ii) Click on OK.";
            String hlp2 = "\n\n\n2. How To Change an Existing Office Details?" +
                          "\n\n  (i) Select the corresponding S#" +
                          "\n  (ii) Make Changes." +
                          "\n  (iii) Finally Click on Edit.";
            String hlp3 = "\n\n\n3. How To Remove an Office Details?" +
                          "\n\n  (i) Follow 2(i)" +
                          "\n  (ii) Click on Remove.";

            MessageBox.Show(hlp + hlp2 + hlp3, "[Help?]");
        }

        private void g5_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Row -1 is the header and the last row is the spare one, so clicks on either are
                // ignored.
                if (e.RowIndex >= 0 && e.RowIndex < g5.RowCount - 1)
                {
                    // Values are read from CurrentRow, which a click has already moved to the
                    // clicked row. Column 1 holds the hidden id.
                    txtLocation.Text = g5.CurrentRow.Cells[2].Value.ToString();
                    txtAddress.Text = g5.CurrentRow.Cells[3].Value.ToString();
                    this.clickedId = int.Parse(g5.CurrentRow.Cells[1].Value.ToString());
                    btnAdd.Enabled = false;
                    btnEdit.Enabled = true;
                    btnDelete.Enabled = true;

                }

            }
            catch (Exception) { }
        }      

        /// <summary>
        /// Hooks g4_KeyPress to the editor each time a cell starts editing, so keys are filtered
        /// while typing.
        /// </summary>
        private void g4_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                e.Control.KeyPress += new KeyPressEventHandler(g4_KeyPress);
            }
            catch (Exception) { }
        }

        private void g4_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The key is upper-cased first, so 'y' and 'n' are accepted as 'Y' and 'N'.
                e.KeyChar = Char.Parse(e.KeyChar.ToString().ToUpper());
                // A key is rejected unless it is Y, N or backspace (8). It is also rejected when
                // the cell already holds more than one character or the cell lies in the first
                // three columns, which keeps S#, id and name read-only here.
                if ((e.KeyChar != 'N' && e.KeyChar != 'Y' && e.KeyChar != 8) || (g4.CurrentCell.Value.ToString().Length > 1 || g4.CurrentCell.ColumnIndex < 3))
                {
                    e.Handled = true;
                }
            }
            catch (Exception) { }
        }

        private void g6_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The same guard as in g5 keeps the header and the spare row from enabling the OK
                // button.
                if (e.RowIndex >= 0 && e.RowIndex < g6.RowCount - 1)
                {
                    txtSubMenu.Text = g6.CurrentRow.Cells[2].Value.ToString();
                    btnSubMenuOk.Enabled = true;
                }
            }
            catch (Exception) { }
        }

        private void btnSubMenuOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The row is matched by displayOrder rather than by name, so renaming subMenuA
                // does not lose the match. This runs on cmdT without a transaction.
                cmdT.CommandText = "update menubar set submenua=@pSubMenu where displayOrder=@pDisplayOrder";
                cmdT.Parameters.Clear();
                cmdT.Parameters.AddWithValue("@pSubMenu", txtSubMenu.Text);
                // The key comes from the current row at the time of the OK click, not from the row
                // first clicked.
                cmdT.Parameters.AddWithValue("@pDisplayOrder", g6.CurrentRow.Cells[3].Value.ToString());
                cmdT.ExecuteNonQuery();
                MessageBox.Show("OK..");
                // Disabling the button means another row must be clicked before the next rename.
                btnSubMenuOk.Enabled = false;
            }
            catch (Exception) { }
        }

        private void btnMastersOk_Click(object sender, EventArgs e)
        {
            DataGridViewRow row;
            int i = 0;
            // The clear and all the inserts run in one transaction. If an insert fails, the
            // cleared list is restored by the rollback.
            SqlTransaction tran = DbModule.con.BeginTransaction();
            cmdW.Transaction = tran;
            try
            {
                cmdW.CommandText = "clear_masters_and_reset";
                cmdW.Parameters.Clear();
                cmdW.ExecuteNonQuery();

                cmdW.CommandText = "insert_masters_on_tablename";
                cmdW.Parameters.Clear();
                // The parameter is added once with no value, and each ticked row only sets its
                // value before running again.
                cmdW.Parameters.Add("@pTableName", SqlDbType.VarChar);

                // Rows are checked down to the one before the spare row. A row counts as ticked
                // when column 3 starts with Y in any case, so "y" and "Yes" both count, and a null
                // or empty cell does not.
                for (int k = 0; k < g7.RowCount - 1; k++)
                {
                    row = g7.Rows[k];
                    if (row.Cells[3].Value != null && row.Cells[3].Value.ToString() != "" && row.Cells[3].Value.ToString().ToUpper().StartsWith("Y"))
                    {
                        cmdW.Parameters[0].Value = row.Cells[2].Value.ToString();
                        cmdW.ExecuteNonQuery();
                        i++;
                    }
                }
                tran.Commit();
                // The count shows how many tables were inserted. Example: three rows ticked Y give
                // "OK..[3]".
                MessageBox.Show("OK..[" + i.ToString() + "]");
            }
            catch (Exception ee)
            {
                tran.Rollback();
                // A duplicate is recognised when the exception text contains "PK" or "UQ". Any
                // other error shows its own message.
                if (ee.ToString().Contains("PK") || ee.ToString().Contains("UQ"))
                {
                    MessageBox.Show("Duplicate Entry..", "[Duplicate Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(ee.Message.ToString());
                }
            }
        }


        /// <summary>
        /// Hooks the Y/N key filter for g7 each time a cell editor appears.
        /// </summary>
        private void g7_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                e.Control.KeyPress += new KeyPressEventHandler(g7_KeyPress);
            }
            catch (Exception) { }
        }

        private void g7_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Works the same as g4_KeyPress: letters are upper-cased, and only Y, N and
                // backspace are kept, in column 3 and later, while the cell holds at most one
                // character.
                e.KeyChar = Char.Parse(e.KeyChar.ToString().ToUpper());
                if ((e.KeyChar != 'N' && e.KeyChar != 'Y' && e.KeyChar != 8) || (g7.CurrentCell.Value.ToString().Length > 1 || g7.CurrentCell.ColumnIndex < 3))
                {
                    e.Handled = true;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Hooks the Y/N key filter for g8 each time a cell editor appears.
        /// </summary>
        private void g8_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                e.Control.KeyPress += new KeyPressEventHandler(g8_KeyPress);
            }
            catch (Exception) { }
        }

        private void g8_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Uses the same key rules as g7, applied to g8's current cell.
                e.KeyChar = Char.Parse(e.KeyChar.ToString().ToUpper());
                if ((e.KeyChar != 'N' && e.KeyChar != 'Y' && e.KeyChar != 8) || (g8.CurrentCell.Value.ToString().Length > 1 || g8.CurrentCell.ColumnIndex < 3))
                {
                    e.Handled = true;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Hooks the Y/N key filter for g9 each time a cell editor appears.
        /// </summary>
        private void g9_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                e.Control.KeyPress += new KeyPressEventHandler(g9_KeyPress);
            }
            catch (Exception) { }
        }

        private void g9_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Uses the same key rules as g7, applied to g9's current cell.
                e.KeyChar = Char.Parse(e.KeyChar.ToString().ToUpper());
                if ((e.KeyChar != 'N' && e.KeyChar != 'Y' && e.KeyChar != 8) || (g9.CurrentCell.Value.ToString().Length > 1 || g9.CurrentCell.ColumnIndex < 3))
                {
                    e.Handled = true;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Rebuilds the masters2Frn list from g8 the same way btnMastersOk_Click does from g7: it
        /// clears inside a transaction, inserts each row whose column 3 starts with Y, and rolls
        /// everything back on any error.
        /// </summary>
        private void btnMastersFrnOk_Click(object sender, EventArgs e)
        {
            DataGridViewRow row;
            int i = 0;
            SqlTransaction tran = DbModule.con.BeginTransaction();
            cmdW.Transaction = tran;
            try
            {
                cmdW.CommandText = "clear_masters2Frn_and_reset";
                cmdW.Parameters.Clear();
                cmdW.ExecuteNonQuery();

                cmdW.CommandText = "insert_masters2Frn_on_tablename";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pTableName", SqlDbType.VarChar);

                for (int k = 0; k < g8.RowCount - 1; k++)
                {
                    row = g8.Rows[k];
                    if (row.Cells[3].Value != null && row.Cells[3].Value.ToString() != "" && row.Cells[3].Value.ToString().ToUpper().StartsWith("Y"))
                    {
                        cmdW.Parameters[0].Value = row.Cells[2].Value.ToString();
                        cmdW.ExecuteNonQuery();
                        i++;
                    }
                }
                tran.Commit();
                MessageBox.Show("OK..[" + i.ToString() + "]");
            }
            catch (Exception ee)
            {
                tran.Rollback();
                if (ee.ToString().Contains("PK") || ee.ToString().Contains("UQ"))
                {
                    MessageBox.Show("Duplicate Entry..", "[Duplicate Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(ee.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Rebuilds the masters2Local list from g9 with the same clear, insert-ticked and
        /// roll-back-on-error steps as the other masters buttons.
        /// </summary>
        private void btnMastersLocalOk_Click(object sender, EventArgs e)
        {
            DataGridViewRow row;
            int i = 0;
            SqlTransaction tran = DbModule.con.BeginTransaction();
            cmdW.Transaction = tran;
            try
            {
                cmdW.CommandText = "clear_masters2Local_and_reset";
                cmdW.Parameters.Clear();
                cmdW.ExecuteNonQuery();

                cmdW.CommandText = "insert_masters2Local_on_tablename";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pTableName", SqlDbType.VarChar);

                for (int k = 0; k < g9.RowCount - 1; k++)
                {
                    row = g9.Rows[k];
                    if (row.Cells[3].Value != null && row.Cells[3].Value.ToString() != "" && row.Cells[3].Value.ToString().ToUpper().StartsWith("Y"))
                    {
                        cmdW.Parameters[0].Value = row.Cells[2].Value.ToString();
                        cmdW.ExecuteNonQuery();
                        i++;
                    }
                }
                tran.Commit();
                MessageBox.Show("OK..[" + i.ToString() + "]");
            }
            catch (Exception ee)
            {
                tran.Rollback();
                if (ee.ToString().Contains("PK") || ee.ToString().Contains("UQ"))
                {
                    MessageBox.Show("Duplicate Entry..", "[Duplicate Entry!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(ee.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Ticks all nineteen clean-up check boxes. It only sets their Checked state and runs no
        /// query.
        /// </summary>
        private void btnTickAll_Click(object sender, EventArgs e)
        {
            chkInventoryMaster.Checked = true;
            chkInventoryData.Checked = true;
            chkHrMaster.Checked = true;
            chkInventory.Checked = true;
            chkEmployeeData.Checked = true;
            chkHrData.Checked = true;
            chkRemoveComplaintEtc.Checked = true;
            chkRemoveAccommodationData.Checked = true;
            chkRemoveHospitalData.Checked = true;
            chkRemoveLabMasterData.Checked = true;
            chkRemoeServiceMasterData.Checked = true;
            chkSurgeryMasterData.Checked = true;
            chkRemoveAcCustomers.Checked = true;
            chkCylinderMaster.Checked = true;
            chkCylinderData.Checked = true;
            chkResetCompay.Checked = true;
            chkResetRefNos.Checked = true;
            chkPlaceCity.Checked = true;
            chkdeleteWorkOrderData.Checked = true;
        }
    }
}
