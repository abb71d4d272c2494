using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// The editor of a lookup list whose entries each belong to a row of another table, as the
    /// masters2Frn row of the list (Tag = its tableName) describes: keyField and mainField1 of the
    /// list, foreignKeyField naming foreignKeyMainField in foreignKeyTable. Each entry added is
    /// also handed to the caller through add_tempMasters.
    /// </summary>
    public class Master2FieldFrn : Form
    {
        string tableName = "", keyField = "", mainField = "", foreignKeyField = "", foreignKeyMainField = "", foreignKeyTable = "";
        int fieldSize = 50, clickedId;
        SqlCommand cmdT, cmdW;
        private DataGridView g1;
        private Label lblCaption1;
        private TextBox txtMainField;
        private Label lblCaption2;
        private ComboBox cmbForeign;
        private Button btnAdd;
        private Button btnEdit;
        private Button btnRemove;
        private Button btnExit;

        public Master2FieldFrn()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            g1 = new DataGridView();
            lblCaption1 = new Label();
            txtMainField = new TextBox();
            lblCaption2 = new Label();
            cmbForeign = new ComboBox();
            btnAdd = new Button();
            btnEdit = new Button();
            btnRemove = new Button();
            btnExit = new Button();
            ((System.ComponentModel.ISupportInitialize)g1).BeginInit();
            SuspendLayout();
            lblCaption1.Location = new Point(8, 12);
            lblCaption1.Size = new Size(110, 20);
            txtMainField.Location = new Point(120, 9);
            txtMainField.Size = new Size(220, 22);
            lblCaption2.Location = new Point(8, 40);
            lblCaption2.Size = new Size(110, 20);
            cmbForeign.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbForeign.Location = new Point(120, 37);
            cmbForeign.Size = new Size(220, 22);
            btnAdd.Location = new Point(8, 68); btnAdd.Size = new Size(80, 25); btnAdd.Text = "Add";
            btnAdd.Click += new EventHandler(btnAdd_Click);
            btnEdit.Location = new Point(92, 68); btnEdit.Size = new Size(80, 25); btnEdit.Text = "Edit"; btnEdit.Enabled = false;
            btnEdit.Click += new EventHandler(btnEdit_Click);
            btnRemove.Location = new Point(176, 68); btnRemove.Size = new Size(80, 25); btnRemove.Text = "Remove"; btnRemove.Enabled = false;
            btnRemove.Click += new EventHandler(btnRemove_Click);
            btnExit.Location = new Point(260, 68); btnExit.Size = new Size(80, 25); btnExit.Text = "Exit";
            btnExit.Click += new EventHandler(btnExit_Click);
            g1.AllowUserToAddRows = false;
            g1.ReadOnly = true;
            g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g1.Location = new Point(8, 100);
            g1.Size = new Size(460, 300);
            g1.CellClick += new DataGridViewCellEventHandler(g1_CellClick);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(476, 410);
            Controls.Add(lblCaption1); Controls.Add(txtMainField); Controls.Add(lblCaption2); Controls.Add(cmbForeign);
            Controls.Add(btnAdd); Controls.Add(btnEdit); Controls.Add(btnRemove); Controls.Add(btnExit); Controls.Add(g1);
            Name = "Master2FieldFrn";
            StartPosition = FormStartPosition.CenterScreen;
            Load += new EventHandler(Master2FieldFrn_Load);
            ((System.ComponentModel.ISupportInitialize)g1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private void Master2FieldFrn_Load(object sender, EventArgs e)
        {
            cmdT = new SqlCommand(); cmdT.Connection = DbModule.con; cmdT.CommandType = CommandType.Text;
            cmdW = new SqlCommand(); cmdW.Connection = DbModule.con; cmdW.CommandType = CommandType.StoredProcedure;
            SqlDataReader dr = null;
            try
            {
                cmdW.CommandText = "delete_tempMasters";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.ExecuteNonQuery();

                cmdT.CommandText = "select discription,keyField,mainField1,fieldSize1,foreignKeyField,foreignKeyMainField,foreignKeyTable,caption1,caption2 from masters2Frn where tableName=@pTableName";
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pTableName", SqlDbType.VarChar).Value = Tag.ToString().Split(';')[0];
                dr = cmdT.ExecuteReader();
                if (dr.Read())
                {
                    tableName = Tag.ToString().Split(';')[0];
                    Text = dr["discription"].ToString();
                    keyField = dr["keyField"].ToString(); mainField = dr["mainField1"].ToString();
                    fieldSize = int.Parse(dr["fieldSize1"].ToString());
                    foreignKeyField = dr["foreignKeyField"].ToString(); foreignKeyMainField = dr["foreignKeyMainField"].ToString();
                    foreignKeyTable = dr["foreignKeyTable"].ToString();
                    lblCaption1.Text = dr["caption1"].ToString(); lblCaption2.Text = dr["caption2"].ToString();
                }
                dr.Close();
                cmdT.Parameters.Clear();
                if (tableName.Equals(""))
                {
                    MessageBox.Show("No List is described for '" + Tag + "'....", "Masters", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    btnAdd.Enabled = false;
                    return;
                }
                txtMainField.MaxLength = fieldSize;
                // Table and column names come from the masters2Frn row, as in Master2FieldLocal.
                cmdT.CommandText = "select " + foreignKeyMainField + " from " + foreignKeyTable + " order by 1";
                dr = cmdT.ExecuteReader();
                while (dr.Read()) { cmbForeign.Items.Add(dr[0].ToString()); }
                dr.Close();
                if (cmbForeign.Items.Count > 0) cmbForeign.SelectedIndex = 0;
                showItems();
            }
            catch (Exception ex) { if (dr != null) dr.Close(); cmdT.Parameters.Clear(); MessageBox.Show(ex.Message.ToString()); }
        }

        private void showItems()
        {
            cmdT.CommandText = "select 0 'S#',t." + keyField + ",t." + mainField + " '" + lblCaption1.Text.Replace("'", "") + "',f." + foreignKeyMainField +
                " '" + lblCaption2.Text.Replace("'", "") + "' from " + tableName + " t left join " + foreignKeyTable + " f on t." + foreignKeyField +
                "=f." + foreignKeyField + " order by t." + mainField;
            DataTable dt = new DataTable();
            SqlDataReader dr = cmdT.ExecuteReader();
            dt.Load(dr);
            dr.Close();
            for (int i = 0; i < dt.Rows.Count; i++) { dt.Rows[i][0] = i + 1; }
            g1.DataSource = dt;
            g1.Columns[1].Visible = false;
            clickedId = 0; txtMainField.Text = "";
            btnAdd.Enabled = true; btnEdit.Enabled = false; btnRemove.Enabled = false;
        }

        /// <summary>
        /// An empty or repeated entry of the same owner is refused.
        /// </summary>
        private bool valid()
        {
            if (txtMainField.Text.Trim().Equals("") || cmbForeign.Text.Equals(""))
            {
                MessageBox.Show("Enter " + lblCaption1.Text + " and select " + lblCaption2.Text + "....", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            cmdT.CommandText = "select count(*) from " + tableName + " where " + mainField + "=@pMain and " + foreignKeyField + "=(select " +
                foreignKeyField + " from " + foreignKeyTable + " where " + foreignKeyMainField + "=@pForeign) and " + keyField + "<>@pId";
            cmdT.Parameters.Clear();
            cmdT.Parameters.Add("@pMain", SqlDbType.VarChar).Value = txtMainField.Text.Trim();
            cmdT.Parameters.Add("@pForeign", SqlDbType.VarChar).Value = cmbForeign.Text;
            cmdT.Parameters.Add("@pId", SqlDbType.Int).Value = clickedId;
            int n = int.Parse(cmdT.ExecuteScalar().ToString());
            cmdT.Parameters.Clear();
            if (n > 0)
            {
                MessageBox.Show("'" + txtMainField.Text.Trim() + "' already Exists....", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (!valid()) return;
                // The key is an identity column, as in the first-commit two-field lists.
                cmdT.CommandText = "insert into " + tableName + "(" + mainField + "," + foreignKeyField + ") select " +
                    "@pMain,(select " + foreignKeyField + " from " + foreignKeyTable + " where " +
                    foreignKeyMainField + "=@pForeign)";
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pMain", SqlDbType.VarChar).Value = txtMainField.Text.Trim();
                cmdT.Parameters.Add("@pForeign", SqlDbType.VarChar).Value = cmbForeign.Text;
                cmdT.ExecuteNonQuery();
                cmdT.Parameters.Clear();
                cmdW.CommandText = "add_tempMasters";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pTablename", SqlDbType.VarChar).Value = tableName;
                cmdW.Parameters.Add("@pfdata", SqlDbType.VarChar).Value = txtMainField.Text.Trim();
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.ExecuteNonQuery();
                showItems();
            }
            catch (Exception ex) { cmdT.Parameters.Clear(); MessageBox.Show(ex.Message.ToString()); }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                if (clickedId == 0 || !valid()) return;
                cmdT.CommandText = "update " + tableName + " set " + mainField + "=@pMain," + foreignKeyField + "=(select " + foreignKeyField +
                    " from " + foreignKeyTable + " where " + foreignKeyMainField + "=@pForeign) where " + keyField + "=@pId";
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pMain", SqlDbType.VarChar).Value = txtMainField.Text.Trim();
                cmdT.Parameters.Add("@pForeign", SqlDbType.VarChar).Value = cmbForeign.Text;
                cmdT.Parameters.Add("@pId", SqlDbType.Int).Value = clickedId;
                cmdT.ExecuteNonQuery();
                cmdT.Parameters.Clear();
                showItems();
            }
            catch (Exception ex) { cmdT.Parameters.Clear(); MessageBox.Show(ex.Message.ToString()); }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (clickedId == 0) return;
                if (MessageBox.Show("Remove '" + txtMainField.Text + "'?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                cmdT.CommandText = "delete from " + tableName + " where " + keyField + "=@pId";
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pId", SqlDbType.Int).Value = clickedId;
                cmdT.ExecuteNonQuery();
                cmdT.Parameters.Clear();
                showItems();
            }
            catch (Exception ex) { cmdT.Parameters.Clear(); MessageBox.Show(ex.Message.ToString()); }
        }

        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            clickedId = int.Parse(g1.Rows[e.RowIndex].Cells[1].Value.ToString());
            txtMainField.Text = g1.Rows[e.RowIndex].Cells[2].Value.ToString();
            cmbForeign.Text = g1.Rows[e.RowIndex].Cells[3].Value.ToString();
            btnAdd.Enabled = false; btnEdit.Enabled = true; btnRemove.Enabled = true;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
