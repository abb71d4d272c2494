/*
 * Keeps the lab's tests and test groups in step with the database over the open connection in
 * DbModule.con. Two fields hold the current choice: labTestId, set by clicking a row in g1, and
 * tgId, set by clicking a row in g2 or by saving a group. A value of 0 in either means nothing is
 * chosen, and saving a test then inserts instead of updates. After each write the grid it affects
 * is queried again, so the grids show stored rows and are never edited in place. On load the unit
 * list and both main grids are filled, and then both choices are reset.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// The lab's tests: code, name, unit, OP and IP fee and normal value, listed in a grid; a row
    /// clicked is edited, a new code is added, and a test no booking uses is removed. Opened from
    /// the lab screen (Tag "inner;0" for a new code) or from its menu row. Below them the test
    /// groups, which Lab Billing bills as one item at the group's OP or IP fee: a group saved
    /// (add_edit_testGroupMaster; a name another group has is refused), and the test clicked in
    /// the tests' list added to the group clicked in the groups' list (add_testGroupSub, once).
    /// </summary>
    public class LabTestManagement : Form
    {
        /// <summary>
        /// Holds designer components so that Dispose can release them. None are added here beyond
        /// the container itself.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label lblTestCode;
        private TextBox txtTestCode;
        private Label lblTestName;
        private TextBox txtTestName;
        private Label lblUnit;
        private ComboBox cmbUnit;
        private Label lblOpFee;
        private TextBox txtOpFee;
        private Label lblIpFee;
        private TextBox txtIpFee;
        private Label lblNormalValue;
        private TextBox txtNormalValue;
        private DataGridView g1;
        private Button btnAdd;
        private Button btnRemove;
        private Button btnClear;
        private Button btnClose;
        private Label lblTestGroup;
        private TextBox txtTestGroup;
        private Label lblGroupOpFee;
        private TextBox txtGroupOpFee;
        private Label lblGroupIpFee;
        private TextBox txtGroupIpFee;
        private Button btnSaveGroup;
        private Button btnAddToGroup;
        private DataGridView g2;
        private DataGridView g3;
        /// <summary>
        /// Id of the test clicked in g1, or 0 when none is chosen. btnAdd uses it to choose between
        /// INSERT and UPDATE, and btnRemove and btnAddToGroup use it to pick the test row.
        /// </summary>
        private int labTestId;
        /// <summary>
        /// Id of the chosen group, or 0 for none. It selects which tests g3 lists, which row
        /// fillGroups makes current, and whether add_edit_testGroupMaster receives an existing id.
        /// </summary>
        private int tgId;

        public LabTestManagement()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The six test fields are laid out by a loop over label/input pairs. The label sits at an
        /// even index i, its caption is captions[i / 2], and its input is at i + 1. Each pair drops
        /// 30 pixels, so for i = 4 (Unit) the label is at y 75 and the combo at y 72. A new field
        /// needs a control pair in rows and a caption, in the same order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTestCode = new Label();
            this.txtTestCode = new TextBox();
            this.lblTestName = new Label();
            this.txtTestName = new TextBox();
            this.lblUnit = new Label();
            this.cmbUnit = new ComboBox();
            this.lblOpFee = new Label();
            this.txtOpFee = new TextBox();
            this.lblIpFee = new Label();
            this.txtIpFee = new TextBox();
            this.lblNormalValue = new Label();
            this.txtNormalValue = new TextBox();
            this.g1 = new DataGridView();
            this.btnAdd = new Button();
            this.btnRemove = new Button();
            this.btnClear = new Button();
            this.btnClose = new Button();
            this.lblTestGroup = new Label();
            this.txtTestGroup = new TextBox();
            this.lblGroupOpFee = new Label();
            this.txtGroupOpFee = new TextBox();
            this.lblGroupIpFee = new Label();
            this.txtGroupIpFee = new TextBox();
            this.btnSaveGroup = new Button();
            this.btnAddToGroup = new Button();
            this.g2 = new DataGridView();
            this.g3 = new DataGridView();
            this.SuspendLayout();
            Control[] rows = { lblTestCode, txtTestCode, lblTestName, txtTestName, lblUnit, cmbUnit, lblOpFee, txtOpFee, lblIpFee, txtIpFee, lblNormalValue, txtNormalValue };
            string[] captions = { "Test Code", "Test Name", "Unit", "OP Fee", "IP Fee", "Normal Value" };
            for (int i = 0; i < rows.Length; i += 2)
            {
                rows[i].Name = "lbl" + i;
                rows[i].Text = captions[i / 2];
                rows[i].Location = new System.Drawing.Point(12, 15 + i / 2 * 30);
                rows[i].Size = new System.Drawing.Size(100, 22);
                rows[i + 1].Location = new System.Drawing.Point(120, 12 + i / 2 * 30);
                rows[i + 1].Size = new System.Drawing.Size(260, 22);
            }
            this.txtTestCode.Name = "txtTestCode";
            this.txtTestCode.MaxLength = 100;
            this.txtTestName.Name = "txtTestName";
            this.txtTestName.MaxLength = 100;
            this.cmbUnit.Name = "cmbUnit";
            this.txtOpFee.Name = "txtOpFee";
            this.txtIpFee.Name = "txtIpFee";
            this.txtNormalValue.Name = "txtNormalValue";
            this.txtNormalValue.MaxLength = 100;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "&Save";
            this.btnAdd.Location = new System.Drawing.Point(400, 12);
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Text = "&Remove";
            this.btnRemove.Location = new System.Drawing.Point(400, 42);
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            this.btnClear.Name = "btnClear";
            this.btnClear.Text = "C&lear";
            this.btnClear.Location = new System.Drawing.Point(400, 72);
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "&Close";
            this.btnClose.Location = new System.Drawing.Point(400, 102);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.g1.Name = "g1";
            this.g1.Location = new System.Drawing.Point(12, 200);
            this.g1.Size = new System.Drawing.Size(660, 260);
            this.g1.AllowUserToAddRows = false;
            this.g1.ReadOnly = true;
            this.g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.g1.CellClick += new DataGridViewCellEventHandler(this.g1_CellClick);
            this.lblTestGroup.Text = "Test Group";
            this.lblTestGroup.Location = new System.Drawing.Point(12, 475);
            this.lblTestGroup.Size = new System.Drawing.Size(100, 22);
            this.txtTestGroup.Name = "txtTestGroup";
            this.txtTestGroup.MaxLength = 50;
            this.txtTestGroup.Location = new System.Drawing.Point(120, 472);
            this.txtTestGroup.Size = new System.Drawing.Size(260, 22);
            this.lblGroupOpFee.Text = "Group OP Fee";
            this.lblGroupOpFee.Location = new System.Drawing.Point(12, 505);
            this.lblGroupOpFee.Size = new System.Drawing.Size(100, 22);
            this.txtGroupOpFee.Name = "txtGroupOpFee";
            this.txtGroupOpFee.Location = new System.Drawing.Point(120, 502);
            this.txtGroupOpFee.Size = new System.Drawing.Size(70, 22);
            this.lblGroupIpFee.Text = "IP Fee";
            this.lblGroupIpFee.Location = new System.Drawing.Point(250, 505);
            this.lblGroupIpFee.Size = new System.Drawing.Size(50, 22);
            this.txtGroupIpFee.Name = "txtGroupIpFee";
            this.txtGroupIpFee.Location = new System.Drawing.Point(310, 502);
            this.txtGroupIpFee.Size = new System.Drawing.Size(70, 22);
            this.btnSaveGroup.Name = "btnSaveGroup";
            this.btnSaveGroup.Text = "Save &Group";
            this.btnSaveGroup.Location = new System.Drawing.Point(400, 472);
            this.btnSaveGroup.Size = new System.Drawing.Size(90, 23);
            this.btnSaveGroup.Click += new EventHandler(this.btnSaveGroup_Click);
            this.btnAddToGroup.Name = "btnAddToGroup";
            this.btnAddToGroup.Text = "&Test to Group";
            this.btnAddToGroup.Location = new System.Drawing.Point(400, 502);
            this.btnAddToGroup.Size = new System.Drawing.Size(90, 23);
            this.btnAddToGroup.Click += new EventHandler(this.btnAddToGroup_Click);
            this.g2.Name = "g2";
            this.g2.Location = new System.Drawing.Point(12, 535);
            this.g2.Size = new System.Drawing.Size(330, 200);
            this.g2.AllowUserToAddRows = false;
            this.g2.ReadOnly = true;
            this.g2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.g2.CellClick += new DataGridViewCellEventHandler(this.g2_CellClick);
            this.g3.Name = "g3";
            this.g3.Location = new System.Drawing.Point(350, 535);
            this.g3.Size = new System.Drawing.Size(322, 200);
            this.g3.AllowUserToAddRows = false;
            this.g3.ReadOnly = true;
            this.Controls.AddRange(rows);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.lblTestGroup);
            this.Controls.Add(this.txtTestGroup);
            this.Controls.Add(this.lblGroupOpFee);
            this.Controls.Add(this.txtGroupOpFee);
            this.Controls.Add(this.lblGroupIpFee);
            this.Controls.Add(this.txtGroupIpFee);
            this.Controls.Add(this.btnSaveGroup);
            this.Controls.Add(this.btnAddToGroup);
            this.Controls.Add(this.g2);
            this.Controls.Add(this.g3);
            this.ClientSize = new System.Drawing.Size(684, 747);
            this.Name = "LabTestManagement";
            this.Text = "Lab Tests";
            this.Load += new EventHandler(this.LabTestManagement_Load);
            this.ResumeLayout(false);
        }

        private void LabTestManagement_Load(object sender, EventArgs e)
        {
            try
            {
                // Fills the unit drop-down from labUnits before anything else. The combo stays
                // editable, so a unit that is not in the list can still be typed and is added on
                // save.
                using (SqlCommand cmd = new SqlCommand("SELECT unit FROM labUnits ORDER BY unit", DbModule.con))
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read()) cmbUnit.Items.Add(dr[0].ToString());
                }
                // Fills the grids first and then clears the fields, so the form opens with no test
                // or group chosen and Remove disabled.
                fillGrid();
                clearControls();
                fillGroups();
                clearGroup();
            }
            catch (Exception ex)
            {
                // Any database failure during load is only reported, and the form stays open with
                // whatever has been filled so far.
                MessageBox.Show(ex.Message, "Lab Tests");
            }
        }

        /// <summary>The test groups with their fees in g2.</summary>
        private void fillGroups()
        {
            DataTable t = new DataTable();
            using (SqlDataAdapter da = new SqlDataAdapter("select_testGroup_all", DbModule.con))
            {
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                // The stored procedure's columns are read by position. Index 1 is taken as the
                // group id, 2 as the name, 3 as the OP fee and 4 as the IP fee, both here and in
                // g2_CellClick.
                da.Fill(t);
            }
            g2.DataSource = t;
            g2.Columns[0].Visible = false;
            g2.Columns[1].Visible = false;
            g2.Columns[2].HeaderText = "Test Group";
            // After a reload, this moves the current row back to the group whose id is in tgId, so
            // the group just saved stays highlighted.
            foreach (DataGridViewRow r in g2.Rows)
                if (r.Cells[1].Value.ToString() == tgId.ToString()) g2.CurrentCell = r.Cells[2];
        }

        /// <summary>The tests of the chosen group, in their order, in g3.</summary>
        private void fillGroupTests()
        {
            DataTable t = new DataTable();
            using (SqlDataAdapter da = new SqlDataAdapter("SELECT l.testCode 'Code',l.testName 'Test' FROM labTestGroupSub s JOIN labTests l ON s.labTestId=l.labTestId WHERE s.tgId=@pTgId ORDER BY s.displayOrder", DbModule.con))
            {
                // The query is keyed on tgId alone. After clearGroup sets it to 0, g3 shows the
                // tests filed under id 0, the value used for no group.
                da.SelectCommand.Parameters.AddWithValue("@pTgId", tgId);
                da.Fill(t);
            }
            // The rows come back ordered by displayOrder, so g3's row count is the next order
            // value that btnAddToGroup uses.
            g3.DataSource = t;
        }

        private void clearGroup()
        {
            // Resetting tgId to 0 makes the next group save pass 0 as its id and makes
            // btnAddToGroup refuse to run until a group is clicked.
            tgId = 0;
            txtTestGroup.Text = "";
            txtGroupOpFee.Text = "0";
            txtGroupIpFee.Text = "0";
            fillGroupTests();
        }

        private void g2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            DataGridViewRow r = g2.Rows[e.RowIndex];
            // Parses the hidden id column. The name and fee cells are copied as text, so a group
            // can be edited and saved back under the same tgId.
            tgId = int.Parse(r.Cells[1].Value.ToString());
            txtTestGroup.Text = r.Cells[2].Value.ToString();
            txtGroupOpFee.Text = r.Cells[3].Value.ToString();
            txtGroupIpFee.Text = r.Cells[4].Value.ToString();
            fillGroupTests();
        }

        private void btnSaveGroup_Click(object sender, EventArgs e)
        {
            float opFee, ipFee;
            if (txtTestGroup.Text.Trim().Equals(""))
            {
                MessageBox.Show("Enter the group's name", "Lab Tests", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Both fees must parse as floats and be zero or more. For example, "12.5" passes,
            // while "-1" or "abc" stop the save before any query runs.
            if (!float.TryParse(txtGroupOpFee.Text, out opFee) || !float.TryParse(txtGroupIpFee.Text, out ipFee) || opFee < 0 || ipFee < 0)
            {
                MessageBox.Show("Enter the fees as amounts", "Lab Tests", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                // Passing tgId excludes the group itself, so renaming a group to its own name is
                // allowed. With tgId 0, the name is checked against every group whose id is not 0.
                SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM labTestGroupMaster WHERE testGroup=@pTestGroup AND tgId<>@pTgId", DbModule.con);
                cmd.Parameters.AddWithValue("@pTestGroup", txtTestGroup.Text.Trim());
                cmd.Parameters.AddWithValue("@pTgId", tgId);
                if (int.Parse(cmd.ExecuteScalar().ToString()) > 0)
                {
                    MessageBox.Show("The group " + txtTestGroup.Text.Trim() + " is there already", "Lab Tests", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                cmd.CommandText = "add_edit_testGroupMaster";
                cmd.CommandType = CommandType.StoredProcedure;
                // The same command object is reused for the stored procedure, so the check's
                // parameters must be cleared first or they would be sent along too.
                cmd.Parameters.Clear();
                cmd.Parameters.Add("@pTgId", SqlDbType.SmallInt).Value = tgId;
                cmd.Parameters.Add("@pTestGroup", SqlDbType.VarChar, 50).Value = txtTestGroup.Text.Trim();
                cmd.Parameters.Add("@pIpFee", SqlDbType.Float).Value = ipFee;
                cmd.Parameters.Add("@pOpFee", SqlDbType.Float).Value = opFee;
                // The procedure's scalar result becomes the current group id. A new group
                // therefore stays chosen, and the next "Test to Group" goes into it without
                // another click.
                tgId = int.Parse(cmd.ExecuteScalar().ToString());
                fillGroups();
                fillGroupTests();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Lab Tests", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnAddToGroup_Click(object sender, EventArgs e)
        {
            // Both a group and a test must have been clicked. A new test that has not been saved,
            // or a cleared form, leaves labTestId at 0.
            if (tgId == 0 || labTestId == 0)
            {
                MessageBox.Show("Click the group and the test in their lists", "Lab Tests", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM labTestGroupSub WHERE tgId=@pTgId AND labTestId=@pLabTestId", DbModule.con);
                cmd.Parameters.AddWithValue("@pTgId", tgId);
                cmd.Parameters.AddWithValue("@pLabTestId", labTestId);
                // A test can appear at most once in a group. The duplicate message uses the code
                // shown in txtTestCode, which is the code of the row clicked in g1.
                if (int.Parse(cmd.ExecuteScalar().ToString()) > 0)
                {
                    MessageBox.Show("The test " + txtTestCode.Text + " is in the group already", "Lab Tests", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                cmd.CommandText = "add_testGroupSub";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.Add("@pTgId", SqlDbType.Int).Value = tgId;
                cmd.Parameters.Add("@pLabTestId", SqlDbType.Int).Value = labTestId;
                // Appends the test at the end of the group's order. If g3 lists 3 tests, the new
                // one gets displayOrder 4. This assumes g3 still shows the chosen group, and
                // fillGroupTests keeps it in step with tgId.
                cmd.Parameters.Add("@pDisplayOrder", SqlDbType.SmallInt).Value = g3.Rows.Count + 1;
                cmd.ExecuteNonQuery();
                fillGroupTests();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Lab Tests", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void fillGrid()
        {
            DataTable t = new DataTable();
            // The LEFT JOIN keeps tests whose unitId matches no unit, as when one is saved with
            // unit 0. Their Unit cell is DBNull, which ToString turns into an empty combo text on
            // click.
            using (SqlDataAdapter da = new SqlDataAdapter("SELECT l.labTestId,l.testCode 'Code',l.testName 'Test',u.unit 'Unit',l.opFee 'OP Fee',l.ipFee 'IP Fee',l.normalValue 'Normal Value' FROM labTests l LEFT JOIN labUnits u ON l.unitId=u.unitId ORDER BY l.testCode", DbModule.con))
            {
                da.Fill(t);
            }
            g1.DataSource = t;
            // Column 0 is labTestId. It is hidden but still read by position in g1_CellClick,
            // whose cell indexes 0 to 6 follow this SELECT list.
            g1.Columns[0].Visible = false;
        }

        private void clearControls()
        {
            labTestId = 0;
            txtTestCode.Text = "";
            txtTestName.Text = "";
            cmbUnit.Text = "";
            txtOpFee.Text = "0";
            txtIpFee.Text = "0";
            txtNormalValue.Text = "";
            // Remove stays disabled until a row is clicked, so btnRemove_Click only runs with a
            // real labTestId.
            btnRemove.Enabled = false;
            txtTestCode.Focus();
        }

        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            DataGridViewRow r = g1.Rows[e.RowIndex];
            labTestId = int.Parse(r.Cells[0].Value.ToString());
            txtTestCode.Text = r.Cells[1].Value.ToString();
            txtTestName.Text = r.Cells[2].Value.ToString();
            cmbUnit.Text = r.Cells[3].Value.ToString();
            txtOpFee.Text = r.Cells[4].Value.ToString();
            txtIpFee.Text = r.Cells[5].Value.ToString();
            txtNormalValue.Text = r.Cells[6].Value.ToString();
            btnRemove.Enabled = true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            float opFee, ipFee;
            if (txtTestCode.Text.Trim().Equals("") || txtTestName.Text.Trim().Equals(""))
            {
                MessageBox.Show("Enter the test's code and name", "Lab Tests", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!float.TryParse(txtOpFee.Text, out opFee) || !float.TryParse(txtIpFee.Text, out ipFee) || opFee < 0 || ipFee < 0)
            {
                MessageBox.Show("Enter the fees as amounts", "Lab Tests", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            SqlTransaction tr = null;
            try
            {
                // The code-uniqueness check, the possible new unit and the test write run in one
                // transaction. A failure in any of them leaves no new unit behind without its
                // test.
                tr = DbModule.con.BeginTransaction();
                SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM labTests WHERE testCode=@pTestCode AND labTestId<>@pLabTestId", DbModule.con, tr);
                cmd.Parameters.AddWithValue("@pTestCode", txtTestCode.Text.Trim());
                cmd.Parameters.AddWithValue("@pLabTestId", labTestId);
                if (int.Parse(cmd.ExecuteScalar().ToString()) > 0)
                {
                    // The rollback comes before the message and return, so the open transaction
                    // does not hold the connection while the message box is shown.
                    tr.Rollback();
                    MessageBox.Show("The code " + txtTestCode.Text.Trim() + " is another test's", "Lab Tests", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // @pUnit is added first because the unit INSERT below uses only that parameter.
                // The rest are added afterwards for the test statement.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@pUnit", cmbUnit.Text.Trim());
                if (!cmbUnit.Text.Trim().Equals(""))
                {
                    // A unit that does not exist yet gets the next id, MAX + 1. With units 1 to 5
                    // the new one is 6, and an empty table gives 1.
                    cmd.CommandText = "IF NOT EXISTS(SELECT unitId FROM labUnits WHERE unit=@pUnit) INSERT INTO labUnits(unitId,unit) SELECT ISNULL(MAX(unitId),0)+1,@pUnit FROM labUnits";
                    cmd.ExecuteNonQuery();
                }
                // On insert, the normal value also fills normalValueC, normalValueF and
                // normalValueM, and sampleId is set to 0. On update, only normalValue changes. An
                // empty unit text matches no row, so ISNULL stores unitId 0.
                cmd.CommandText = labTestId == 0
                    ? "INSERT INTO labTests(testCode,unitId,testName,ipFee,opFee,normalValue,normalValueC,normalValueF,normalValueM,sampleId) SELECT @pTestCode,ISNULL((SELECT unitId FROM labUnits WHERE unit=@pUnit),0),@pTestName,@pIpFee,@pOpFee,@pNormalValue,@pNormalValue,@pNormalValue,@pNormalValue,0"
                    : "UPDATE labTests SET testCode=@pTestCode,unitId=ISNULL((SELECT unitId FROM labUnits WHERE unit=@pUnit),0),testName=@pTestName,ipFee=@pIpFee,opFee=@pOpFee,normalValue=@pNormalValue WHERE labTestId=@pLabTestId";
                cmd.Parameters.AddWithValue("@pTestCode", txtTestCode.Text.Trim());
                cmd.Parameters.AddWithValue("@pTestName", txtTestName.Text.Trim());
                cmd.Parameters.AddWithValue("@pIpFee", ipFee);
                cmd.Parameters.AddWithValue("@pOpFee", opFee);
                // An empty normal value is stored as "NA", so a test saved without one shows "NA"
                // in the grid afterwards.
                cmd.Parameters.AddWithValue("@pNormalValue", txtNormalValue.Text.Trim().Equals("") ? "NA" : txtNormalValue.Text.Trim());
                cmd.Parameters.AddWithValue("@pLabTestId", labTestId);
                cmd.ExecuteNonQuery();
                tr.Commit();
                fillGrid();
                clearControls();
            }
            catch (Exception ex)
            {
                // After Commit or Rollback, SqlTransaction.Connection becomes null. This check
                // keeps a failure raised after the transaction has ended from rolling it back a
                // second time.
                if (tr != null && tr.Connection != null) tr.Rollback();
                MessageBox.Show(ex.Message, "Lab Tests", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM labSub WHERE labTestId=@pLabTestId", DbModule.con);
                cmd.Parameters.AddWithValue("@pLabTestId", labTestId);
                // A test that is referenced by any labSub row is kept, and nothing is deleted.
                if (int.Parse(cmd.ExecuteScalar().ToString()) > 0)
                {
                    MessageBox.Show("The test is booked: it stays", "Lab Tests", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (MessageBox.Show("Remove the test " + txtTestCode.Text + "?", "Lab Tests", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                // One batch removes the test's group memberships first and then the test, so no
                // group goes on listing a test that is gone.
                cmd.CommandText = "DELETE FROM labTestGroupSub WHERE labTestId=@pLabTestId;DELETE FROM labTests WHERE labTestId=@pLabTestId";
                cmd.ExecuteNonQuery();
                fillGrid();
                clearControls();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Lab Tests", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            clearControls();
            // Clear resets both halves of the form, the chosen test and the chosen group.
            clearGroup();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The grids and other controls are
            // released by base.Dispose through the form's Controls collection.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
