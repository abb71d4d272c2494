using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// The lab's tests: code, name, unit, OP and IP fee and normal value, listed in a grid; a row
    /// clicked is edited, a new code is added, and a test no booking uses is removed. Opened from
    /// the lab screen (Tag "inner;0" for a new code) or from its menu row.
    /// </summary>
    public class LabTestManagement : Form
    {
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
        private int labTestId;

        public LabTestManagement()
        {
            InitializeComponent();
        }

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
            this.Controls.AddRange(rows);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.g1);
            this.ClientSize = new System.Drawing.Size(684, 472);
            this.Name = "LabTestManagement";
            this.Text = "Lab Tests";
            this.Load += new EventHandler(this.LabTestManagement_Load);
            this.ResumeLayout(false);
        }

        private void LabTestManagement_Load(object sender, EventArgs e)
        {
            try
            {
                using (SqlCommand cmd = new SqlCommand("SELECT unit FROM labUnits ORDER BY unit", DbModule.con))
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read()) cmbUnit.Items.Add(dr[0].ToString());
                }
                fillGrid();
                clearControls();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Lab Tests");
            }
        }

        private void fillGrid()
        {
            DataTable t = new DataTable();
            using (SqlDataAdapter da = new SqlDataAdapter("SELECT l.labTestId,l.testCode 'Code',l.testName 'Test',u.unit 'Unit',l.opFee 'OP Fee',l.ipFee 'IP Fee',l.normalValue 'Normal Value' FROM labTests l LEFT JOIN labUnits u ON l.unitId=u.unitId ORDER BY l.testCode", DbModule.con))
            {
                da.Fill(t);
            }
            g1.DataSource = t;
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
                tr = DbModule.con.BeginTransaction();
                SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM labTests WHERE testCode=@pTestCode AND labTestId<>@pLabTestId", DbModule.con, tr);
                cmd.Parameters.AddWithValue("@pTestCode", txtTestCode.Text.Trim());
                cmd.Parameters.AddWithValue("@pLabTestId", labTestId);
                if (int.Parse(cmd.ExecuteScalar().ToString()) > 0)
                {
                    tr.Rollback();
                    MessageBox.Show("The code " + txtTestCode.Text.Trim() + " is another test's", "Lab Tests", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@pUnit", cmbUnit.Text.Trim());
                if (!cmbUnit.Text.Trim().Equals(""))
                {
                    cmd.CommandText = "IF NOT EXISTS(SELECT unitId FROM labUnits WHERE unit=@pUnit) INSERT INTO labUnits(unitId,unit) SELECT ISNULL(MAX(unitId),0)+1,@pUnit FROM labUnits";
                    cmd.ExecuteNonQuery();
                }
                cmd.CommandText = labTestId == 0
                    ? "INSERT INTO labTests(testCode,unitId,testName,ipFee,opFee,normalValue,normalValueC,normalValueF,normalValueM,sampleId) SELECT @pTestCode,ISNULL((SELECT unitId FROM labUnits WHERE unit=@pUnit),0),@pTestName,@pIpFee,@pOpFee,@pNormalValue,@pNormalValue,@pNormalValue,@pNormalValue,0"
                    : "UPDATE labTests SET testCode=@pTestCode,unitId=ISNULL((SELECT unitId FROM labUnits WHERE unit=@pUnit),0),testName=@pTestName,ipFee=@pIpFee,opFee=@pOpFee,normalValue=@pNormalValue WHERE labTestId=@pLabTestId";
                cmd.Parameters.AddWithValue("@pTestCode", txtTestCode.Text.Trim());
                cmd.Parameters.AddWithValue("@pTestName", txtTestName.Text.Trim());
                cmd.Parameters.AddWithValue("@pIpFee", ipFee);
                cmd.Parameters.AddWithValue("@pOpFee", opFee);
                cmd.Parameters.AddWithValue("@pNormalValue", txtNormalValue.Text.Trim().Equals("") ? "NA" : txtNormalValue.Text.Trim());
                cmd.Parameters.AddWithValue("@pLabTestId", labTestId);
                cmd.ExecuteNonQuery();
                tr.Commit();
                fillGrid();
                clearControls();
            }
            catch (Exception ex)
            {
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
                if (int.Parse(cmd.ExecuteScalar().ToString()) > 0)
                {
                    MessageBox.Show("The test is booked: it stays", "Lab Tests", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (MessageBox.Show("Remove the test " + txtTestCode.Text + "?", "Lab Tests", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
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
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
