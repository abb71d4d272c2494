/*
 * Creates an account from a typed name with one call to the add_edit_accounts stored procedure.
 * The form builds its text box and Add button in code. Clicking Add checks the name, sends it
 * along with fixed values for every other field, and closes the form only when the call succeeds.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// Adds an account, as the payment screen's New Account link opens it (Tag "NA;"): the name,
    /// saved through add_edit_accounts with the defaults the customer screen gives a new account.
    /// </summary>
    public class AccountOptions : Form
    {
        private TextBox txtAccount;
        private Button btnAdd;

        public AccountOptions()
        {
            txtAccount = new TextBox { Name = "txtAccount", Location = new Point(10, 10), Size = new Size(280, 20) };
            btnAdd = new Button { Name = "btnAdd", Location = new Point(300, 8), Size = new Size(80, 23), Text = "&Add" };
            btnAdd.Click += new EventHandler(btnAdd_Click);
            this.ClientSize = new Size(390, 45);
            this.Controls.AddRange(new Control[] { txtAccount, btnAdd });
            this.Name = "AccountOptions";
            this.Text = "New Account";
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The check runs on trimmed text, so "ab " is rejected and "abc" passes; nothing
            // touches the database until it passes.
            if (txtAccount.Text.Trim().Length < 3)
            {
                MessageBox.Show("Type the Account Name & Try Again..", "New Account", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // The shared DbModule.con connection is not opened here, so it must already be
                // open or ExecuteScalar throws into the catch below.
                SqlCommand cmdW = new SqlCommand("add_edit_accounts", DbModule.con) { CommandType = CommandType.StoredProcedure };
                cmdW.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = 0;
                // The trimmed name is sent twice, here and as @pFormalName.
                cmdW.Parameters.Add("@pAccount", SqlDbType.VarChar).Value = txtAccount.Text.Trim();
                cmdW.Parameters.Add("@pMainHeadId", SqlDbType.TinyInt).Value = 0;
                cmdW.Parameters.Add("@pSubHeadId", SqlDbType.TinyInt).Value = 0;
                cmdW.Parameters.Add("@pBalancePeriod", SqlDbType.TinyInt).Value = 3;
                cmdW.Parameters.Add("@pBalanceNature", SqlDbType.TinyInt).Value = 1;
                cmdW.Parameters.Add("@pBalanceType", SqlDbType.TinyInt).Value = 1;
                cmdW.Parameters.Add("@pAccountType", SqlDbType.TinyInt).Value = 2;
                cmdW.Parameters.Add("@pParentAccId", SqlDbType.TinyInt).Value = 0;
                cmdW.Parameters.Add("@pFormalName", SqlDbType.VarChar).Value = txtAccount.Text.Trim();
                // Each save is stamped with the logged-in user id and the value from
                // CModule.dateTimeId().
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.SmallInt).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDate", SqlDbType.VarChar).Value = CModule.dateTimeId();
                cmdW.Parameters.Add("@pCatId", SqlDbType.SmallInt).Value = 1;
                // The returned value is discarded. Any exception skips the close, shows its
                // message, and leaves the typed name in place for another try.
                cmdW.ExecuteScalar();
                MessageBox.Show("OK..");
                this.Close();
            }
            catch (Exception er) { MessageBox.Show(er.Message, "New Account", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
    }
}
