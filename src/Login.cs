using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// The log-in window of the start: user name, password and location. The password is
    /// checked against users.pazword the way UserManagement stores it, Base64 of
    /// DbModule.Encryption(password, DbModule.key).
    /// </summary>
    public partial class Login : Form
    {
        SqlCommand cmdT = new SqlCommand();
        private Label lblUsername;
        private Label lblPassword;
        private Label lblLocation;
        public TextBox txtUsername;
        public TextBox txtPassword;
        public ComboBox cmbLocation;
        private Button btnOk;
        private Button btnCancel;

        public Login()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblUsername = new Label();
            lblPassword = new Label();
            lblLocation = new Label();
            txtUsername = new TextBox();
            txtPassword = new TextBox();
            cmbLocation = new ComboBox();
            btnOk = new Button();
            btnCancel = new Button();
            SuspendLayout();

            lblUsername.AutoSize = true;
            lblUsername.Location = new Point(20, 23);
            lblUsername.Name = "lblUsername";
            lblUsername.Text = "User Id";

            txtUsername.Location = new Point(110, 20);
            txtUsername.Name = "txtUsername";
            txtUsername.Size = new Size(180, 20);
            txtUsername.TabIndex = 0;

            lblPassword.AutoSize = true;
            lblPassword.Location = new Point(20, 53);
            lblPassword.Name = "lblPassword";
            lblPassword.Text = "Password";

            txtPassword.Location = new Point(110, 50);
            txtPassword.Name = "txtPassword";
            txtPassword.Size = new Size(180, 20);
            txtPassword.PasswordChar = '*';
            txtPassword.TabIndex = 1;

            lblLocation.AutoSize = true;
            lblLocation.Location = new Point(20, 83);
            lblLocation.Name = "lblLocation";
            lblLocation.Text = "Location";

            cmbLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLocation.Location = new Point(110, 80);
            cmbLocation.Name = "cmbLocation";
            cmbLocation.Size = new Size(180, 21);
            cmbLocation.TabIndex = 2;

            btnOk.Location = new Point(110, 118);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(85, 25);
            btnOk.TabIndex = 3;
            btnOk.Text = "Log In";
            btnOk.Click += new EventHandler(btnOk_Click);

            btnCancel.Location = new Point(205, 118);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(85, 25);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;

            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(320, 160);
            Controls.Add(lblUsername);
            Controls.Add(txtUsername);
            Controls.Add(lblPassword);
            Controls.Add(txtPassword);
            Controls.Add(lblLocation);
            Controls.Add(cmbLocation);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Login";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "[Log In] " + DbModule.mainCaption;
            Load += new EventHandler(Login_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Lists the locations; the first one (locationMaster id 1 comes first) is selected.
        /// </summary>
        private void Login_Load(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            cmdT.Connection = DbModule.con;
            cmdT.CommandType = CommandType.Text;
            try
            {
                cmdT.CommandText = "select locationId,location from locationMaster order by locationId";
                cmdT.Parameters.Clear();
                dr = cmdT.ExecuteReader();
                while (dr.Read())
                {
                    cmbLocation.Items.Add(new DataItem(int.Parse(dr["locationId"].ToString()), dr["location"].ToString()));
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                if (dr != null) dr.Close();
                MessageBox.Show(ex.Message.ToString());
            }
            if (cmbLocation.Items.Count > 0) cmbLocation.SelectedIndex = 0;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            int locationId = 1;
            if (cmbLocation.SelectedItem != null)
            {
                locationId = ((DataItem)cmbLocation.SelectedItem).idField;
            }
            if (logIn(txtUsername.Text.Trim(), txtPassword.Text, locationId))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show("Invalid Username/Password", "[Invalid Credentials!]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtPassword.Text = "";
                txtPassword.Focus();
            }
        }

        /// <summary>
        /// Checks the user name and password against users. On a match it sets
        /// DbModule.loginUserId to the user's id and DbModule.loginLocationId to locationId and
        /// returns true; otherwise it leaves both as they were and returns false.
        /// </summary>
        public bool logIn(string usar, string pazword, int locationId)
        {
            string userId = "0";
            cmdT.Connection = DbModule.con;
            cmdT.CommandType = CommandType.Text;
            try
            {
                byte[] encrypted = DbModule.Encryption(pazword, DbModule.key);
                cmdT.CommandText = "select userId from users where usar=@pUser and pazword=@pPazword";
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pUser", SqlDbType.VarChar).Value = usar;
                cmdT.Parameters.Add("@pPazword", SqlDbType.VarChar).Value = Convert.ToBase64String(encrypted);
                object o = cmdT.ExecuteScalar();
                cmdT.Parameters.Clear();
                if (o != null && o != DBNull.Value) userId = o.ToString();
            }
            catch (Exception ex)
            {
                cmdT.Parameters.Clear();
                MessageBox.Show(ex.Message.ToString());
                return false;
            }
            if (userId.Equals("0")) return false;
            DbModule.loginUserId = int.Parse(userId);
            DbModule.loginLocationId = locationId;
            return true;
        }
    }
}
