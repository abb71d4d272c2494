/*
 * Maintains the services table and each service's sub-services over the shared DbModule
 * connection. Load builds two commands on that connection, cmdR for the reads that fill the grids
 * and cmdW for checks and writes, and then lists all services. Clicking a service row stores its
 * id in lblService.Tag. Both the sub-service list and the sub-service add depend on that id, so
 * sub-services can only be added after a click. Each successful add clears its inputs and reloads
 * the grid it changed.
 */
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
    /// name with its entry number prefix, bill header and group (the check-up screens list the
    /// services of their group: RADIOLOGY, MINOR PROCEDURES, OTHER TESTS) added through
    /// add_serviceNames, and the services listed. An empty name and a name already listed are
    /// refused. A service clicked in the list shows its sub-services (what a check-up bills, with
    /// its OP and IP fee), to which one is added; an empty name or fee, or a name the service
    /// already has, is refused.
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
        private Label label4;
        private ComboBox cmbServiceGroup;
        private DataGridView g1;
        private Button btnAdd;
        private Label lblService;
        private Label label5;
        private TextBox txtSsName;
        private Label label6;
        private TextBox txtOpFee;
        private Label label7;
        private TextBox txtIpFee;
        private Button btnAddSs;
        private DataGridView g2;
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
            // cmdR and cmdW are null until Load has run, and every handler below assumes they
            // exist.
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
                this.cmdR.CommandText = "select serviceId,serviceName,entryValue,billHeader,serviceGroup from services order by serviceName";
                this.cmdR.Parameters.Clear();
                // The reader is disposed before anything else runs on the shared connection. A
                // connection cannot run a second command while a reader is open on it unless
                // multiple active result sets are enabled.
                using (SqlDataReader reader = this.cmdR.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // g1_CellClick relies on this cell order. A running serial number
                        // (Rows.Count + 1 before the add, giving 1, 2, 3...) comes first, then the
                        // hidden id in cell 1, the name in cell 2, the prefix, the bill header and
                        // the group.
                        this.g1.Rows.Add(this.g1.Rows.Count + 1, reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), reader[3].ToString(), reader[4].ToString());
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
            // Only the name is compulsory; the prefix, bill header and group have fallbacks below.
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
                // Parameters are not cleared here, so the procedure receives @pServiceName from
                // the check above along with the two parameters added next.
                this.cmdW.CommandType = CommandType.StoredProcedure;
                this.cmdW.CommandText = "add_serviceNames";
                // A blank prefix is sent as "NA". A blank bill header falls back to the name, so
                // "X-Ray" with no header gets the header "X-Ray".
                this.cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 40).Value = (this.txtEntryValue.Text.Trim() != "") ? this.txtEntryValue.Text.Trim() : "NA";
                this.cmdW.Parameters.Add("@pbillHeader", SqlDbType.VarChar, 100).Value = (this.txtBillHeader.Text.Trim() != "") ? this.txtBillHeader.Text.Trim() : this.txtServiceName.Text.Trim();
                // The procedure's first returned value is taken as the new service's id, which the
                // group update and the insurance row both use.
                string serviceId = this.cmdW.ExecuteScalar().ToString();
                // The group list's first item is empty, so choosing it, or choosing nothing,
                // leaves serviceGroup as the procedure set it.
                if (this.cmbServiceGroup.Text != "")
                {
                    this.cmdW.CommandType = CommandType.Text;
                    this.cmdW.CommandText = "update services set serviceGroup=@pServiceGroup where serviceId=@pServiceId";
                    this.cmdW.Parameters.Clear();
                    this.cmdW.Parameters.Add("@pServiceGroup", SqlDbType.VarChar, 100).Value = this.cmbServiceGroup.Text;
                    this.cmdW.Parameters.Add("@pServiceId", SqlDbType.Int).Value = serviceId;
                    this.cmdW.ExecuteNonQuery();
                }
                // Open to insurance (type 1, as the clean-up wizard lists the services), so that
                // Policy Rates can rate it; deleting the service removes that row.
                this.cmdW.CommandType = CommandType.Text;
                this.cmdW.CommandText = "insert into insuranceServices(serviceId,typeId) values(@pServiceId,1)";
                this.cmdW.Parameters.Clear();
                this.cmdW.Parameters.Add("@pServiceId", SqlDbType.Int).Value = serviceId;
                // If this insert throws, the service and its group are already written, but the
                // fields are not cleared and the list is not reloaded.
                this.cmdW.ExecuteNonQuery();
                MessageBox.Show("OK..");
                this.txtServiceName.Text = "";
                this.txtEntryValue.Text = "";
                this.txtBillHeader.Text = "";
                this.cmbServiceGroup.Text = "";
                this.showItems();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString());
            }
        }

        /// <summary>The clicked service's sub-services, with their fees, in g2.</summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header gives row index -1 and is ignored.
            if (e.RowIndex < 0)
                return;
            // The hidden id cell becomes the selected service for showSubServices and
            // btnAddSs_Click, and the name cell titles the right-hand list.
            this.lblService.Tag = this.g1.Rows[e.RowIndex].Cells[1].Value.ToString();
            this.lblService.Text = "Sub Services of " + this.g1.Rows[e.RowIndex].Cells[2].Value.ToString();
            this.showSubServices();
        }

        private void showSubServices()
        {
            try
            {
                this.g2.Rows.Clear();
                this.cmdR.CommandText = "select ssId,ssName,opFee,ipFee from subService where serviceId=@pServiceId order by ssId";
                this.cmdR.Parameters.Clear();
                // The id is held as a string in Tag and sent as an Int parameter. The sub-services
                // come back in ssId order.
                this.cmdR.Parameters.Add("@pServiceId", SqlDbType.Int).Value = this.lblService.Tag.ToString();
                using (SqlDataReader reader = this.cmdR.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // g2 follows g1's pattern: serial number, hidden ssId, name, OP fee, IP
                        // fee.
                        this.g2.Rows.Add(this.g2.Rows.Count + 1, reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), reader[3].ToString());
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString());
            }
        }

        private void btnAddSs_Click(object sender, EventArgs e)
        {
            float opFee, ipFee;
            // Tag stays null until a service row is clicked, so this check guards every use of Tag
            // below.
            if (this.lblService.Tag == null)
            {
                MessageBox.Show("Select the Service [Click its Row]", "*Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Both fees must parse as numbers under the current culture: "150.5" becomes 150.5,
            // while a blank or "abc" is refused. Zero and negative fees pass.
            if (this.txtSsName.Text.Trim().Equals("") || !float.TryParse(this.txtOpFee.Text, out opFee) || !float.TryParse(this.txtIpFee.Text, out ipFee))
            {
                MessageBox.Show("Check Compulsory Entries", "*Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                this.cmdW.CommandType = CommandType.Text;
                // Duplicates are checked within the selected service only, so the same sub-service
                // name under another service is allowed.
                this.cmdW.CommandText = "select count(*) from subService where serviceId=@pServiceId and ssName=@pSsName";
                this.cmdW.Parameters.Clear();
                this.cmdW.Parameters.Add("@pServiceId", SqlDbType.Int).Value = this.lblService.Tag.ToString();
                this.cmdW.Parameters.Add("@pSsName", SqlDbType.VarChar, 100).Value = this.txtSsName.Text.Trim();
                if (Convert.ToInt32(this.cmdW.ExecuteScalar()) > 0)
                {
                    MessageBox.Show("Duplicate Sub Service", this.txtSsName.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // The check's @pServiceId and @pSsName stay in place for the insert, which only
                // adds the two fees.
                this.cmdW.CommandText = "insert into subService(serviceId,ssName,ipFee,opFee) values(@pServiceId,@pSsName,@pIpFee,@pOpFee)";
                this.cmdW.Parameters.Add("@pIpFee", SqlDbType.Float).Value = ipFee;
                this.cmdW.Parameters.Add("@pOpFee", SqlDbType.Float).Value = opFee;
                this.cmdW.ExecuteNonQuery();
                MessageBox.Show("OK..");
                // The selected service stays in Tag, so several sub-services can be added in a
                // row.
                this.txtSsName.Text = "";
                this.txtOpFee.Text = "";
                this.txtIpFee.Text = "";
                this.showSubServices();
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

        /// <summary>
        /// The click handler reads g1's cells by index, so its column order, with the id in hidden
        /// column 1, must stay as built here. The text boxes' MaxLength values match the VarChar
        /// sizes sent later: 50, 40 and 100 in btnAdd_Click, and 100 in btnAddSs_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtServiceName = new TextBox();
            this.label2 = new Label();
            this.txtEntryValue = new TextBox();
            this.label3 = new Label();
            this.txtBillHeader = new TextBox();
            this.label4 = new Label();
            this.cmbServiceGroup = new ComboBox();
            this.g1 = new DataGridView();
            this.btnAdd = new Button();
            this.lblService = new Label();
            this.label5 = new Label();
            this.txtSsName = new TextBox();
            this.label6 = new Label();
            this.txtOpFee = new TextBox();
            this.label7 = new Label();
            this.txtIpFee = new TextBox();
            this.btnAddSs = new Button();
            this.g2 = new DataGridView();
            this.btnExit = new Button();
            ((ISupportInitialize)this.g1).BeginInit();
            ((ISupportInitialize)this.g2).BeginInit();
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
            this.label4.Location = new Point(12, 96);
            this.label4.Size = new Size(90, 20);
            this.label4.Text = "Group";
            this.cmbServiceGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbServiceGroup.Items.AddRange(new object[] { "", "RADIOLOGY", "MINOR PROCEDURES", "OTHER TESTS" });
            this.cmbServiceGroup.Location = new Point(105, 93);
            this.cmbServiceGroup.Name = "cmbServiceGroup";
            this.cmbServiceGroup.Size = new Size(165, 21);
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
            this.g1.Columns.Add("serviceGroup", "Group");
            this.g1.Columns[0].Width = 40;
            this.g1.Columns[1].Visible = false;
            this.g1.Columns[2].Width = 180;
            this.g1.Location = new Point(12, 125);
            this.g1.Name = "g1";
            this.g1.RowHeadersVisible = false;
            this.g1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.g1.Size = new Size(480, 250);
            this.g1.CellClick += new DataGridViewCellEventHandler(this.g1_CellClick);
            this.lblService.Location = new Point(510, 15);
            this.lblService.Name = "lblService";
            this.lblService.Size = new Size(380, 20);
            this.lblService.Text = "Sub Services [Click a Service]";
            this.label5.Location = new Point(510, 42);
            this.label5.Size = new Size(85, 20);
            this.label5.Text = "Sub Service";
            this.txtSsName.Location = new Point(600, 39);
            this.txtSsName.MaxLength = 100;
            this.txtSsName.Name = "txtSsName";
            this.txtSsName.Size = new Size(290, 20);
            this.label6.Location = new Point(510, 69);
            this.label6.Size = new Size(85, 20);
            this.label6.Text = "OP Fee";
            this.txtOpFee.Location = new Point(600, 66);
            this.txtOpFee.Name = "txtOpFee";
            this.txtOpFee.Size = new Size(80, 20);
            this.label7.Location = new Point(720, 69);
            this.label7.Size = new Size(60, 20);
            this.label7.Text = "IP Fee";
            this.txtIpFee.Location = new Point(780, 66);
            this.txtIpFee.Name = "txtIpFee";
            this.txtIpFee.Size = new Size(80, 20);
            this.btnAddSs.Location = new Point(785, 93);
            this.btnAddSs.Name = "btnAddSs";
            this.btnAddSs.Size = new Size(105, 25);
            this.btnAddSs.Text = "Add &Sub Service";
            this.btnAddSs.Click += new EventHandler(this.btnAddSs_Click);
            this.g2.AllowUserToAddRows = false;
            this.g2.AllowUserToDeleteRows = false;
            this.g2.ReadOnly = true;
            this.g2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g2.Columns.Add("slNo", "S#");
            this.g2.Columns.Add("ssId", "Id");
            this.g2.Columns.Add("ssName", "Sub Service");
            this.g2.Columns.Add("opFee", "OP Fee");
            this.g2.Columns.Add("ipFee", "IP Fee");
            this.g2.Columns[0].Width = 40;
            this.g2.Columns[1].Visible = false;
            this.g2.Columns[2].Width = 180;
            this.g2.Columns[3].Width = 75;
            this.g2.Columns[4].Width = 75;
            this.g2.Location = new Point(510, 125);
            this.g2.Name = "g2";
            this.g2.RowHeadersVisible = false;
            this.g2.Size = new Size(380, 250);
            this.btnExit.Location = new Point(815, 383);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(75, 25);
            this.btnExit.Text = "E&xit";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.ClientSize = new Size(905, 418);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtServiceName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtEntryValue);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtBillHeader);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbServiceGroup);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.lblService);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtSsName);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtOpFee);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtIpFee);
            this.Controls.Add(this.btnAddSs);
            this.Controls.Add(this.g2);
            this.Controls.Add(this.btnExit);
            this.Name = "ServiceNames";
            this.Text = "Service Names";
            this.Load += new EventHandler(this.ServiceNames_Load);
            ((ISupportInitialize)this.g1).EndInit();
            ((ISupportInitialize)this.g2).EndInit();
            this.ResumeLayout(false);
        }
    }
}
