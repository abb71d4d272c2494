namespace Welsaren
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The service names (the help centre's "Service Names" link: X-Ray, Endoscopy and so on): a
    /// name with its entry number prefix and bill header added through add_serviceNames, and the
    /// services listed. An empty name and a name already listed are refused.
    /// </summary>
    public class ServiceNames : Form
    {
        private IContainer components;
        private Label label1;
        private TextBox txtServiceName;
        private Label label2;
        private TextBox txtEntryValue;
        private Label label3;
        private TextBox txtBillHeader;
        private DataGridView g1;
        private Button btnAdd;
        private Button btnExit;
        private SqlCommand cmdR;
        private SqlCommand cmdW;

        public ServiceNames()
        {
            this.InitializeComponent();
            this.DoubleBuffered = true;
        }

        private void ServiceNames_Load(object sender, EventArgs e)
        {
            this.cmdR = new SqlCommand();
            this.cmdR.Connection = DbModule.con;
            this.cmdW = new SqlCommand();
            this.cmdW.Connection = DbModule.con;
            this.showItems();
        }

        private void showItems()
        {
            try
            {
                this.g1.Rows.Clear();
                this.cmdR.CommandText = "select serviceId,serviceName,entryValue,billHeader from services order by serviceName";
                using (SqlDataReader reader = this.cmdR.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        this.g1.Rows.Add(this.g1.Rows.Count + 1, reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), reader[3].ToString());
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString());
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (this.txtServiceName.Text.Trim().Equals(""))
            {
                MessageBox.Show("Check Compulsory Entries", "*Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                this.cmdW.CommandType = CommandType.Text;
                this.cmdW.CommandText = "select count(*) from services where serviceName=@pServiceName";
                this.cmdW.Parameters.Clear();
                this.cmdW.Parameters.Add("@pServiceName", SqlDbType.VarChar, 50).Value = this.txtServiceName.Text.Trim();
                if (Convert.ToInt32(this.cmdW.ExecuteScalar()) > 0)
                {
                    MessageBox.Show("Duplicate Service Name", this.txtServiceName.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                this.cmdW.CommandType = CommandType.StoredProcedure;
                this.cmdW.CommandText = "add_serviceNames";
                this.cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 40).Value = (this.txtEntryValue.Text.Trim() != "") ? this.txtEntryValue.Text.Trim() : "NA";
                this.cmdW.Parameters.Add("@pbillHeader", SqlDbType.VarChar, 100).Value = (this.txtBillHeader.Text.Trim() != "") ? this.txtBillHeader.Text.Trim() : this.txtServiceName.Text.Trim();
                this.cmdW.ExecuteNonQuery();
                MessageBox.Show("OK..");
                this.txtServiceName.Text = "";
                this.txtEntryValue.Text = "";
                this.txtBillHeader.Text = "";
                this.showItems();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString());
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtServiceName = new TextBox();
            this.label2 = new Label();
            this.txtEntryValue = new TextBox();
            this.label3 = new Label();
            this.txtBillHeader = new TextBox();
            this.g1 = new DataGridView();
            this.btnAdd = new Button();
            this.btnExit = new Button();
            ((ISupportInitialize)this.g1).BeginInit();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.Size = new Size(90, 20);
            this.label1.Text = "Service Name";
            this.txtServiceName.Location = new Point(105, 12);
            this.txtServiceName.MaxLength = 50;
            this.txtServiceName.Name = "txtServiceName";
            this.txtServiceName.Size = new Size(250, 20);
            this.label2.Location = new Point(12, 42);
            this.label2.Size = new Size(90, 20);
            this.label2.Text = "Entry No Prefix";
            this.txtEntryValue.Location = new Point(105, 39);
            this.txtEntryValue.MaxLength = 40;
            this.txtEntryValue.Name = "txtEntryValue";
            this.txtEntryValue.Size = new Size(100, 20);
            this.label3.Location = new Point(12, 69);
            this.label3.Size = new Size(90, 20);
            this.label3.Text = "Bill Header";
            this.txtBillHeader.Location = new Point(105, 66);
            this.txtBillHeader.MaxLength = 100;
            this.txtBillHeader.Name = "txtBillHeader";
            this.txtBillHeader.Size = new Size(250, 20);
            this.btnAdd.Location = new Point(280, 93);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(75, 25);
            this.btnAdd.Text = "&Add";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.g1.AllowUserToAddRows = false;
            this.g1.AllowUserToDeleteRows = false;
            this.g1.ReadOnly = true;
            this.g1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Columns.Add("slNo", "S#");
            this.g1.Columns.Add("serviceId", "Id");
            this.g1.Columns.Add("serviceName", "Service Name");
            this.g1.Columns.Add("entryValue", "Entry No Prefix");
            this.g1.Columns.Add("billHeader", "Bill Header");
            this.g1.Columns[0].Width = 40;
            this.g1.Columns[1].Visible = false;
            this.g1.Columns[2].Width = 180;
            this.g1.Location = new Point(12, 125);
            this.g1.Name = "g1";
            this.g1.RowHeadersVisible = false;
            this.g1.Size = new Size(480, 250);
            this.btnExit.Location = new Point(417, 383);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(75, 25);
            this.btnExit.Text = "E&xit";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.ClientSize = new Size(505, 418);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtServiceName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtEntryValue);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtBillHeader);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.btnExit);
            this.Name = "ServiceNames";
            this.Text = "Service Names";
            this.Load += new EventHandler(this.ServiceNames_Load);
            ((ISupportInitialize)this.g1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
