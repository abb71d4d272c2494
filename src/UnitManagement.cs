/*
 * Lists units from a stored procedure in the grid, fills the text boxes from a clicked row, and
 * inserts into or deletes from the units table. cmdR serves the reads and cmdW the writes, both on
 * DbModule.con. Both are created in the Load handler, so every other method depends on Load having
 * run first. clickedId carries the clicked row's unitId from the grid click to btnRemove_Click.
 * clearAll resets it along with the buttons, and showItems then reloads the grid.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// The units that products are bought and sold in (units: unit, its name in print and in the
    /// second language): list, add and remove a unit. PurchasesOrder opens it with ShowDialog and
    /// the menu as an MDI child.
    /// </summary>
    public partial class UnitManagement : Form
    {
        /// <summary>
        /// Built in UnitManagement_Load. Until then both are null and showItems or the buttons
        /// would fail.
        /// </summary>
        SqlCommand cmdR;
        SqlCommand cmdW;
        /// <summary>
        /// unitId of the clicked grid row. 0 means nothing is selected, and btnRemove_Click does
        /// nothing when it is 0 or less.
        /// </summary>
        int clickedId;

        public UnitManagement()
        {
            InitializeComponent();
        }

        private void UnitManagement_Load(object sender, EventArgs e)
        {
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            // Unit names are entered in upper case only. The print-name box keeps the case as
            // typed.
            txtUnit.CharacterCasing = CharacterCasing.Upper;
            // Users cannot edit cells. A click only copies the row into the text boxes.
            g1.EditMode = DataGridViewEditMode.EditProgrammatically;
            g1.BackgroundColor = BackColor;
            g1.RowsDefaultCellStyle.BackColor = Color.Bisque;
            g1.AlternatingRowsDefaultCellStyle.BackColor = Color.Beige;
            showItems();
            // Remove stays off until a row is clicked, because clickedId is still 0.
            btnRemove.Enabled = false;
        }

        private void showItems()
        {
            SqlDataAdapter adapS = new SqlDataAdapter();
            DataSet dS = new DataSet();
            try
            {
                cmdR.CommandText = "select_units_all";
                cmdR.CommandType = CommandType.StoredProcedure;
                // Drops parameters left over from earlier use, since the procedure is called with
                // none.
                cmdR.Parameters.Clear();
                adapS.SelectCommand = cmdR;
                adapS.Fill(dS);
                g1.DataSource = dS.Tables[0];
                // Columns of select_units_all: 0 S#, 1 unitId (hidden), 2 unit, 3 in print, 4 second language.
                g1.Columns[1].Visible = false;
                // The last row is skipped because AllowUserToAddRows leaves a blank new row at the
                // end. For example, 3 units give RowCount 4, so rows 0 to 2 get "1" to "3".
                for (int i = 0; i < g1.RowCount - 1; i++)
                    g1.Rows[i].Cells[0].Value = (i + 1).ToString();
            }
            catch (Exception)
            {
            }
        }

        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Row -1 is the header, and RowCount - 1 is the blank new row whose cells hold no
                // value.
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)
                {
                    clickedId = int.Parse(g1.Rows[e.RowIndex].Cells[1].Value.ToString());
                    txtUnit.Text = g1.Rows[e.RowIndex].Cells[2].Value.ToString();
                    txtUpn.Text = g1.Rows[e.RowIndex].Cells[3].Value.ToString();
                    // Add stays disabled while a row is selected, until clearAll re-enables it.
                    btnAdd.Enabled = false;
                    btnRemove.Enabled = true;
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (txtUnit.Text.Trim().Equals(""))
            {
                MessageBox.Show("Unit Name Missing!", "Units", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtUnit.Focus();
                return;
            }
            try
            {
                cmdW.CommandType = CommandType.Text;
                cmdW.Parameters.Clear();
                cmdW.Parameters.AddWithValue("@pUnit", txtUnit.Text.Trim());
                // An empty print name falls back to the unit name, so unit "KG" with a blank print
                // box stores "KG" twice.
                cmdW.Parameters.AddWithValue("@pUpn", txtUpn.Text.Trim().Equals("") ? txtUnit.Text.Trim() : txtUpn.Text.Trim());
                cmdW.CommandText = "select count(*) from units where unit=@pUnit";
                // Any existing row with the same unit name blocks the insert. That path returns
                // early and keeps the typed text.
                if (int.Parse(cmdW.ExecuteScalar().ToString()) > 0)
                {
                    MessageBox.Show("Unit already exists " + txtUnit.Text.Trim(), "Units", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The second-language column is stored empty.
                cmdW.CommandText = "insert into units(unit,upn,nunit) values(@pUnit,@pUpn,'')";
                cmdW.ExecuteNonQuery();
                MessageBox.Show("OK..", "Units", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                clearAll();
                showItems();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // This returns when no row is selected or the answer is anything but Yes.
            if (clickedId <= 0 || MessageBox.Show("Delete Unit?", txtUnit.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                cmdW.CommandType = CommandType.Text;
                cmdW.Parameters.Clear();
                cmdW.Parameters.AddWithValue("@pUnitId", clickedId);
                // A unit that a product is kept or sold in stays.
                cmdW.CommandText = "select (select count(*) from itemsMaster where unitId=@pUnitId)+(select count(*) from itemsSub where unitId=@pUnitId)";
                // The two counts are added, so a unit used in either table is kept.
                if (int.Parse(cmdW.ExecuteScalar().ToString()) > 0)
                {
                    MessageBox.Show("One/more Products use this Unit, Cannot be REMOVED..", txtUnit.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    cmdW.CommandText = "delete from units where unitId=@pUnitId";
                    cmdW.ExecuteNonQuery();
                    MessageBox.Show(txtUnit.Text + " Removed..");
                }
                // This runs whether or not the unit was deleted, so the selection resets in both
                // cases.
                clearAll();
                showItems();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void clearAll()
        {
            txtUnit.Text = "";
            txtUpn.Text = "";
            clickedId = 0;
            btnAdd.Enabled = true;
            btnRemove.Enabled = false;
            // Focus returns to the unit box, ready for the next entry.
            txtUnit.Focus();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
