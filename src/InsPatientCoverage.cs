/*
 * Builds the policy list once on load, then lets the user find one patient by number, pick a
 * policy and add a card number for that pair. The patientId field links the steps: a search resets
 * it to 0 and sets it only when a patient row is found, and OK refuses to insert while it is 0.
 * Both commands are created in the Load handler on the shared DbModule.con, so the buttons rely on
 * Load having run and on that connection being open. After a search or an insert, showItems
 * reloads the grid from coverages for the current patient.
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
    /// The patients' insurance coverage (the help centre's "Patient Coverage" link): a patient
    /// searched by number, an insurance company's policy (card) picked with its validity shown, and
    /// the patient's card number saved in coverages; the patient's coverages listed. An unknown
    /// patient, no policy and an empty card number are refused.
    /// </summary>
    public class InsPatientCoverage : Form
    {
        private IContainer components;
        private Label label1;
        private TextBox txtPatientNo;
        private Button btnSearch;
        private Label lblPatient;
        private Label label2;
        private ComboBox cmbPolicy;
        private Label lblValidity;
        private Label label3;
        private TextBox txtCardNo;
        private DataGridView g1;
        private Button btnOk;
        private Button btnExit;
        private SqlCommand cmdR;
        private SqlCommand cmdW;
        /// <summary>
        /// Id of the patient found by the last search. A value of 0 means none was found, and that
        /// blocks OK.
        /// </summary>
        private int patientId;

        public InsPatientCoverage()
        {
            this.InitializeComponent();
            this.DoubleBuffered = true;
        }

        private void InsPatientCoverage_Load(object sender, EventArgs e)
        {
            this.cmdR = new SqlCommand();
            this.cmdR.Connection = DbModule.con;
            this.cmdW = new SqlCommand();
            this.cmdW.Connection = DbModule.con;
            try
            {
                this.cmdR.CommandText = "select p.pmId,s.companyName+' - '+c.fCard,p.fromDate,p.toDate from policyMaster p join sponserCompanies s on p.companyId=s.insId " +
                    "join cards c on p.cardId=c.cardId order by s.companyName,c.fCard";
                using (SqlDataReader reader = this.cmdR.ExecuteReader())
                {
                    DataTable policies = new DataTable();
                    policies.Load(reader);
                    // Display and value members are taken by column position: column 1 is the
                    // joined company-and-card text, and column 0 is pmId, which OK later reads
                    // back through SelectedValue as the policy to insert.
                    this.cmbPolicy.DisplayMember = policies.Columns[1].ColumnName;
                    this.cmbPolicy.ValueMember = policies.Columns[0].ColumnName;
                    this.cmbPolicy.DataSource = policies;
                    // Binding a non-empty list selects the first policy. This clears that
                    // selection so the user must choose one, and the validity label is left empty.
                    this.cmbPolicy.SelectedIndex = -1;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString());
            }
        }

        private void cmbPolicy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is not a DataRowView when nothing is selected, so this gives null and
            // an empty label.
            DataRowView policy = this.cmbPolicy.SelectedItem as DataRowView;
            // Columns 2 and 3 of the row are the policy's from and to dates, shown as
            // day/month/four-digit year.
            this.lblValidity.Text = (policy == null) ? "" : "Valid " + Convert.ToDateTime(policy[2]).ToString("dd/MM/yyyy") + " - " + Convert.ToDateTime(policy[3]).ToString("dd/MM/yyyy");
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Cleared before the query, so a failed or unmatched search leaves no earlier patient
            // selected for OK or shown in the grid.
            this.patientId = 0;
            this.lblPatient.Text = "";
            this.g1.Rows.Clear();
            try
            {
                this.cmdR.CommandText = "select patientId,patient from patients where patientNo=@pPatientNo";
                this.cmdR.Parameters.Clear();
                // The number is trimmed and sized 25 to match the text box's MaxLength.
                this.cmdR.Parameters.Add("@pPatientNo", SqlDbType.VarChar, 25).Value = this.txtPatientNo.Text.Trim();
                using (SqlDataReader reader = this.cmdR.ExecuteReader())
                {
                    // Only the first matching row is used.
                    if (reader.Read())
                    {
                        this.patientId = Convert.ToInt32(reader[0]);
                        this.lblPatient.Text = reader[1].ToString();
                    }
                }
                if (this.patientId == 0)
                {
                    MessageBox.Show("Patient Not Found..", this.txtPatientNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                this.showItems();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString());
            }
        }

        /// <summary>
        /// Any error is thrown to the caller, whose catch shows the message. The grid is cleared
        /// first, so rows are never doubled by a reload.
        /// </summary>
        private void showItems()
        {
            this.g1.Rows.Clear();
            this.cmdR.CommandText = "select s.companyName,c.fCard,v.cardNo,p.toDate from coverages v join policyMaster p on v.pmId=p.pmId join sponserCompanies s on p.companyId=s.insId " +
                "join cards c on p.cardId=c.cardId where v.patientId=@pPatientId order by p.toDate";
            this.cmdR.Parameters.Clear();
            this.cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = this.patientId;
            using (SqlDataReader reader = this.cmdR.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Rows.Count before the add gives the serial number, so rows are numbered 1,
                    // 2, 3 in toDate order.
                    this.g1.Rows.Add(this.g1.Rows.Count + 1, reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), Convert.ToDateTime(reader[3]).ToString("dd/MM/yyyy"));
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // All three checks must pass: a found patient, a chosen policy and a card number that
            // is not blank after trimming.
            if ((this.patientId == 0) || (this.cmbPolicy.SelectedIndex < 0) || this.txtCardNo.Text.Trim().Equals(""))
            {
                MessageBox.Show("Check Compulsory Entries", "*Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                this.cmdW.CommandText = "insert into coverages(cardNo,patientId,pmId) values(@pCardNo,@pPatientId,@pPmId)";
                this.cmdW.Parameters.Clear();
                this.cmdW.Parameters.Add("@pCardNo", SqlDbType.VarChar, 100).Value = this.txtCardNo.Text.Trim();
                this.cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = this.patientId;
                this.cmdW.Parameters.Add("@pPmId", SqlDbType.Int).Value = Convert.ToInt32(this.cmbPolicy.SelectedValue);
                this.cmdW.ExecuteNonQuery();
                MessageBox.Show("OK..");
                this.txtCardNo.Text = "";
                // Clears the card number and reloads the grid so the new coverage appears with its
                // serial number.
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
            this.txtPatientNo = new TextBox();
            this.btnSearch = new Button();
            this.lblPatient = new Label();
            this.label2 = new Label();
            this.cmbPolicy = new ComboBox();
            this.lblValidity = new Label();
            this.label3 = new Label();
            this.txtCardNo = new TextBox();
            this.g1 = new DataGridView();
            this.btnOk = new Button();
            this.btnExit = new Button();
            ((ISupportInitialize)this.g1).BeginInit();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.Size = new Size(90, 20);
            this.label1.Text = "Patient No";
            this.txtPatientNo.Location = new Point(105, 12);
            this.txtPatientNo.MaxLength = 25;
            this.txtPatientNo.Name = "txtPatientNo";
            this.txtPatientNo.Size = new Size(100, 20);
            this.btnSearch.Location = new Point(210, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(75, 25);
            this.btnSearch.Text = "&Search";
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.lblPatient.Location = new Point(292, 15);
            this.lblPatient.Name = "lblPatient";
            this.lblPatient.Size = new Size(200, 20);
            this.label2.Location = new Point(12, 42);
            this.label2.Size = new Size(90, 20);
            this.label2.Text = "Policy";
            this.cmbPolicy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPolicy.Location = new Point(105, 39);
            this.cmbPolicy.Name = "cmbPolicy";
            this.cmbPolicy.Size = new Size(250, 21);
            this.cmbPolicy.SelectedIndexChanged += new EventHandler(this.cmbPolicy_SelectedIndexChanged);
            this.lblValidity.Location = new Point(105, 64);
            this.lblValidity.Name = "lblValidity";
            this.lblValidity.Size = new Size(250, 20);
            this.label3.Location = new Point(12, 90);
            this.label3.Size = new Size(90, 20);
            this.label3.Text = "Card/Policy No";
            this.txtCardNo.Location = new Point(105, 87);
            this.txtCardNo.MaxLength = 100;
            this.txtCardNo.Name = "txtCardNo";
            this.txtCardNo.Size = new Size(150, 20);
            this.btnOk.Location = new Point(280, 85);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 25);
            this.btnOk.Text = "&OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.g1.AllowUserToAddRows = false;
            this.g1.AllowUserToDeleteRows = false;
            this.g1.ReadOnly = true;
            this.g1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Columns.Add("slNo", "S#");
            this.g1.Columns.Add("company", "Insurance Company");
            this.g1.Columns.Add("card", "Card");
            this.g1.Columns.Add("cardNo", "Card/Policy No");
            this.g1.Columns.Add("toDate", "Valid Upto");
            this.g1.Columns[0].Width = 40;
            this.g1.Location = new Point(12, 120);
            this.g1.Name = "g1";
            this.g1.RowHeadersVisible = false;
            this.g1.Size = new Size(480, 250);
            this.btnExit.Location = new Point(417, 378);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(75, 25);
            this.btnExit.Text = "E&xit";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.ClientSize = new Size(505, 413);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPatientNo);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lblPatient);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbPolicy);
            this.Controls.Add(this.lblValidity);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtCardNo);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.btnExit);
            this.Name = "InsPatientCoverage";
            this.Text = "Patient Insurance Coverage";
            this.Load += new EventHandler(this.InsPatientCoverage_Load);
            ((ISupportInitialize)this.g1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
