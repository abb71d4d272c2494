/*
 * Maintains the program's lookup master tables. On load, the combo box is filled with master
 * descriptions. Choosing one loads that master's table name, key and value columns, dependent
 * tables and minimum key, then lists its rows in the grid. Clicking a row puts its value into the
 * text box and its key into clickedId, which the Edit and Remove handlers use to build UPDATE and
 * DELETE statements; OK inserts a new value. The form's Tag string decides whether editing is
 * allowed, whether additions are also recorded through the temporary-masters procedures, and which
 * displayorder slot is cleared on exit.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class Miscellaneous : Form
    {
        /// <summary>
        /// Settings for the chosen master, filled from the select_masters_on_discription row. While
        /// tableName is still empty, btnAdd_Click does nothing.
        /// </summary>
        string tableName = "";
        string keyField = "";
        string mainField = "";
        /// <summary>
        /// Holds one table name, or several joined by ';'. btnRemove_Click counts rows in each that
        /// use the clicked key before it deletes; the value "NA" skips that check.
        /// </summary>
        string foreignTable = "";
        string caption1 = "";
        int fieldSize;
        int clickedRow;
        /// <summary>
        /// Key of the last row clicked in the grid. It goes straight into the WHERE clause of the
        /// UPDATE and DELETE statements, so Edit and Remove act on whatever row was clicked last.
        /// </summary>
        int clickedId;
        /// <summary>
        /// Lowest key that showItems lists; rows with smaller keys never appear in the grid.
        /// </summary>
        int editMin;
        int deleteMin;
        /// <summary>
        /// The main window's status-bar progress bar. The database handlers show it, move it
        /// between 25 and 190 out of 200, and hide it again.
        /// </summary>
        ToolStripProgressBar mainPgbar;
        public Miscellaneous()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Together with DoubleBuffered, the composited extended window style makes child controls
        /// paint through one off-screen pass, which cuts flicker over the background image.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;    // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        private void Miscellaneous_Load(object sender, EventArgs e)
        {
            Form f;
            StatusStrip tl;
            try
            {
                // The bar is found by position, as item index 3 of the strip named statusStrip on
                // the open form named MainForm; a failed lookup is ignored here.
                f = Application.OpenForms["MainForm"];
                tl = (StatusStrip)f.Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)tl.Items[3];
            }
            catch (Exception) { }
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            // All three commands share DbModule.con. cmdR runs reading procedures, cmdW runs
            // writing procedures, and cmdT stays a text command for SQL built at run time.
            cmdR = new System.Data.SqlClient.SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new System.Data.SqlClient.SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdT = new System.Data.SqlClient.SqlCommand();
            cmdT.Connection = DbModule.con;
            cmdR.CommandType = System.Data.CommandType.StoredProcedure;
            cmdW.CommandType = System.Data.CommandType.StoredProcedure;

            System.Data.SqlClient.SqlDataReader dR = null;
            txtMainField.CharacterCasing = CharacterCasing.Upper;
            try
            {
                cmdR.CommandText = "select_discription_on_masters";
                dR = cmdR.ExecuteReader();
                mainPgbar.Value = 125;
                while (dR.Read())
                {
                    cmbDescription.Items.Add(dR["discription"].ToString());
                }
                // The reader is closed before cmdW or cmdT run on the same connection. Without
                // multiple active result sets, a connection allows only one open reader.
                dR.Close();
                // The placeholder is added last and selected; the selection handler treats it as
                // "no master chosen".
                cmbDescription.Items.Add("-Select One-");
                cmbDescription.Text = "-Select One-";
                mainPgbar.Value = 90;
                // Without "menu;" in Tag, this user's temporary master rows are deleted first.
                // Unless Tag also holds "NA", its first ';' part names a table, e.g. "labunits;3"
                // looks up the description whose tableName is labunits. Setting that as the combo
                // text selects it, which raises the selection handler and loads the grid; the
                // combo is then locked to that master.
                if (!this.Tag.ToString().Contains("menu;"))
                {
                    cmdW.CommandText = "delete_tempMasters";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                    cmdW.ExecuteNonQuery();
                    mainPgbar.Value = 175;
                    if (!this.Tag.ToString().Contains("NA"))
                    {
                        string[] optionalParams = this.Tag.ToString().Split(';');
                        cmbDescription.Text = DbModule.getSingleFieldT("masters", "discription", "tableName='" + optionalParams[0] + "'");
                        cmbDescription.Enabled = false;
                    }
                }
            }
            catch (Exception) { }

            g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            g1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            g1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            g1.BackgroundColor = BackColor;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            g1.CellBorderStyle = DataGridViewCellBorderStyle.None;
            g1.DefaultCellStyle.SelectionBackColor = Color.Orange;
            g1.DefaultCellStyle.SelectionForeColor = Color.Yellow;
            g1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            try
            {
                // rensalin picks which of two images in the Images folder is used; a missing file
                // leaves the plain background colour.
                BackgroundImage = System.Drawing.Image.FromFile(Application.StartupPath + "\\Images\\" + (DbModule.rensalin == false ? "veltenex2.jpg" : "frntlogo3.jpg"));
            }
            catch (Exception) { }
            mainPgbar.Visible = false;
        }
        /// <summary>
        /// Reloads the grid with key and value from the current master, in value order. Example:
        /// table labunits, key id, value name, editMin 5 gives "SELECT id,name FROM labunits WHERE
        /// id&gt;=5 ORDER BY name". Column 0 holds the hidden key that g1_CellClick reads; column 1
        /// gets the bracketed caption as header and label.
        /// </summary>
        void showItems()
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            System.Data.SqlClient.SqlDataAdapter adpt = new System.Data.SqlClient.SqlDataAdapter();
            DataSet s = new DataSet();
            try
            {
                cmdT.CommandText = "SELECT " + keyField + ","
                    + mainField + " FROM " + tableName + " WHERE " + keyField + ">=" + editMin + " ORDER BY " + mainField;
                adpt.SelectCommand = cmdT;
                adpt.Fill(s);
                g1.DataSource = s.Tables[0];
                mainPgbar.Value = 125;
                g1.Columns[0].Visible = false;
                g1.Columns[1].Width = 455;
                lblFieldValue.Text = '[' + caption1 + ']';
                g1.Columns[1].HeaderText = lblFieldValue.Text;
            }
            catch (Exception e) { MessageBox.Show(e.Message.ToString()); }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Enter moves on to the value box. Every other character except Backspace is marked
        /// handled, so typing cannot change the chosen master.
        /// </summary>
        private void cmbTable_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
                txtMainField.Focus();
            if (e.KeyChar != (char)8)
                e.Handled = true;

        }


        /// <summary>
        /// Enter moves focus to OK without adding the character. Single and double quote characters
        /// are not accepted into the value.
        /// </summary>
        private void txtMainField_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                btnAdd.Focus();
                return;
            }
            if (Convert.ToString(e.KeyChar) == "'" || Convert.ToString(e.KeyChar) == "\"")
                e.Handled = true;
        }

        /// <summary>
        /// The grid and buttons are reset first, so a new master never shows the old master's rows
        /// or leaves Edit/Remove aimed at an old clickedId.
        /// </summary>
        private void cmbDescription_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            System.Data.SqlClient.SqlDataReader dr = null;
            lblFieldValue.Text = cmbDescription.Text;
            g1.DataSource = null;
            btnAdd.Enabled = true;
            btnEdit.Enabled = false;
            btnRemove.Enabled = false;
            if (!cmbDescription.Text.Equals("-Select One-"))
            {
                try
                {

                    cmdR.CommandText = "select_masters_on_discription";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pDiscription", SqlDbType.VarChar, 50).Value = cmbDescription.Text;
                    dr = cmdR.ExecuteReader();
                    mainPgbar.Value = 125;
                    if (dr.Read())
                    {
                        tableName = dr["tableName"].ToString();
                        keyField = dr["keyField"].ToString();
                        mainField = dr["mainField"].ToString();
                        // The numeric columns are parsed with int.Parse. Any non-number or null
                        // skips the rest through the empty catch, before the grid loads.
                        fieldSize = int.Parse(dr["fieldSize"].ToString());
                        foreignTable = dr["foreignTable"].ToString();
                        editMin = int.Parse(dr["editMin"].ToString());
                        deleteMin = int.Parse(dr["deleteMin"].ToString());
                        caption1 = dr["caption1"].ToString();

                    }
                    dr.Close();
                    showItems();
                    mainPgbar.Value = 175;
                    // Only these two tables keep mixed-case input; for every other master, input
                    // is forced to upper case.
                    if (tableName.ToLower().Equals("labunits") || tableName.ToLower().Equals("cashcountercaptions"))
                    {
                        txtMainField.CharacterCasing = CharacterCasing.Normal;
                    }
                    else
                        txtMainField.CharacterCasing = CharacterCasing.Upper;

                }
                catch (Exception) { }
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Inserts the trimmed text as a new row of the chosen master, then reloads the grid.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            if (tableName != "" && txtMainField.Text.Trim() != "")
            {
                try
                {
                    // With no column list, the INSERT supplies values to the table's columns in
                    // order, so it works only where the value is the single column to supply.
                    cmdT.CommandText = "INSERT INTO " + tableName + " VALUES(@pValue)";
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.AddWithValue("@pValue", txtMainField.Text.Trim());
                    cmdT.ExecuteNonQuery();
                    cmdT.Parameters.Clear();
                    mainPgbar.Value = 125;
                    // Outside menu mode, each addition is also stored with table, value and user
                    // through add_tempMasters. Load cleared those rows for this user.
                    if (!this.Tag.ToString().Contains("menu"))
                    {

                        cmdW.CommandText = "add_tempMasters";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pTablename", SqlDbType.VarChar).Value = tableName;
                        cmdW.Parameters.Add("@pfdata", SqlDbType.VarChar).Value = txtMainField.Text;
                        cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                        cmdW.ExecuteNonQuery();
                        mainPgbar.Value = 190;
                    }
                    MessageBox.Show("OK..");
                    txtMainField.Text = "";
                    txtMainField.Focus();
                    showItems();
                    btnAdd.Enabled = true;
                    btnEdit.Enabled = false;
                    btnRemove.Enabled = false;
                }
                catch (Exception ex)
                {
                    // A database error whose text contains "UQ" is reported as a duplicate value;
                    // any other error shows its message.
                    if (ex.ToString().Contains("UQ"))
                        MessageBox.Show(txtMainField.Text + " already exists", tableName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    else
                        MessageBox.Show(ex.Message.ToString());
                }
                mainPgbar.Visible = false;
            }
        }

        /// <summary>
        /// Overwrites the value column of the row whose key is clickedId. This button is enabled
        /// only by a grid click in menu mode.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            try
            {
                if (txtMainField.Text != "")
                {
                    cmdT.CommandText = "UPDATE " + tableName + " SET " + mainField + "=@pValue WHERE " + keyField + "=" + clickedId;
                    cmdT.Parameters.Clear();
                    cmdT.Parameters.AddWithValue("@pValue", txtMainField.Text);
                    cmdT.ExecuteNonQuery();
                    cmdT.Parameters.Clear();
                    mainPgbar.Value = 190;
                    MessageBox.Show("OK..");
                    txtMainField.Text = "";
                    txtMainField.Focus();
                    showItems();
                    btnAdd.Enabled = true;
                    btnEdit.Enabled = false;
                    btnRemove.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                if (ex.ToString().Contains("UQ"))
                    MessageBox.Show(txtMainField.Text + " already exists", tableName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else
                    MessageBox.Show(ex.Message.ToString());
            }
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// Tag's second ';' part is a number, e.g. "labunits;4". The first displayorder entry equal
        /// to 4 is set to 0. The form closes even if that step fails.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                string[] OP = this.Tag.ToString().Split(';');
                int CI = 0;
                if (OP.Length > 1 && int.TryParse(OP[1], out CI))
                {
                    for (int i = 0; i < CModule.displayorder.Length; i++)
                    {
                        if (CModule.displayorder[i] == int.Parse(OP[1]))
                        {
                            CModule.displayorder[i] = 0;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            Close();
        }

        /// <summary>
        /// Deletes the clicked row after two confirmations, but refuses if any dependent table
        /// still uses its key.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            // Without ';', the 15-slot array keeps only slot 0 filled, and the loop stops at the
            // first null. A split array, e.g. "bills;receipts", has no nulls and is walked to its
            // end.
            string[] foreignT = new string[15];
            if (foreignTable.Contains(';'))
            {
                foreignT = foreignTable.Split(';');
            }
            else
            {
                foreignT[0] = foreignTable;
            }
            if (cmbDescription.Text.Trim().Equals("") || txtMainField.Text.Trim().Equals(""))
            {
                return;
            }
            if (MessageBox.Show("Delete Master Details?", cmbDescription.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you sure?", cmbDescription.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    int q = 0;
                    try
                    {
                        if (foreignTable != "NA")
                        {
                            for (int index = 0; index < foreignT.Length; index++)
                            {
                                if (foreignT[index] == null)
                                    break;

                                // The count filters each dependent table on the master's own key
                                // column name. Example: key id, clickedId 7 counts rows where
                                // id=7.
                                q = int.Parse(DbModule.getSingleFieldT(foreignT[index], "COUNT(*)", keyField + "=" + clickedId));
                                mainPgbar.Value = 75;
                                if (q > 0)
                                {
                                    MessageBox.Show("One or more entries exist, Cannot be REMOVED..", cmbDescription.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                        mainPgbar.Visible = false;
                        return;
                    }
                    try
                    {

                        // Reached only when every dependent count was zero or foreignTable is
                        // "NA".
                        cmdT.CommandText = "DELETE FROM " + tableName + " WHERE " + keyField + "=" + clickedId;
                        cmdT.ExecuteNonQuery();
                        mainPgbar.Value = 190;
                        MessageBox.Show("OK..");
                        txtMainField.Text = "";
                        showItems();
                        btnAdd.Enabled = true;
                        btnEdit.Enabled = false;
                        btnRemove.Enabled = false;
                    }
                    catch (Exception) { }
                }
            }//Delete Master Details
            mainPgbar.Visible = false;
        }

        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The last grid row is the blank new-row line, so RowCount - 1 keeps clicks on it
                // out. A click on the header row gives RowIndex -1.
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
                {
                    txtMainField.Text = g1.CurrentRow.Cells[1].Value.ToString();
                    clickedRow = e.RowIndex;
                    clickedId = int.Parse(g1.CurrentRow.Cells[0].Value.ToString());
                    // Edit and Remove unlock only in menu mode. Add stays disabled while a row is
                    // selected; each successful add, edit or remove turns it back on.
                    if (this.Tag.ToString().Contains("menu"))
                    {
                        btnEdit.Enabled = true;
                        btnRemove.Enabled = true;
                    }
                    btnAdd.Enabled = false;
                }
            }
            catch (Exception) { }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {

        }
    }
}
