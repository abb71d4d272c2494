/*
 * Lists the insurance-billed charges of one typed patient number within a date range in a
 * read-only grid, followed by a totals line. Load must run first, because it builds cmdR on the
 * shared DbModule.con and the search reuses that command. The search first confirms the patient
 * exists. It then runs the listing on the same command and parameters, summing the amount and
 * covered columns as it adds each row.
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
    /// The insurance utilization report (the help centre's "Utilization Reports" link): a patient's
    /// charges between two dates that were billed on one of his insurance cards (demandRegister
    /// rows whose coverageId is one of his coverages), with the amount and the amount the card
    /// covered, and their totals. An unknown patient is refused.
    /// </summary>
    public class InsPatientSearch : Form
    {
        private IContainer components;
        private Label label1;
        private TextBox txtPatientNo;
        private Label label2;
        private DateTextPicker dtpFrom;
        private Label label3;
        private DateTextPicker dtpTo;
        private Button btnSearch;
        private DataGridView g1;
        private Label lblTotal;
        private Button btnExit;
        private SqlCommand cmdR;

        public InsPatientSearch()
        {
            this.InitializeComponent();
            this.DoubleBuffered = true;
        }

        private void InsPatientSearch_Load(object sender, EventArgs e)
        {
            // btnSearch_Click depends on this command existing. The command borrows DbModule.con
            // and never opens or closes it.
            this.cmdR = new SqlCommand();
            this.cmdR.Connection = DbModule.con;
            // From defaults to one month before today, while dtpTo keeps its initial value.
            this.dtpFrom.Value = DateTime.Today.AddMonths(-1);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A refused patient leaves an empty grid, and an error during the read leaves the rows
            // added so far but no total.
            this.g1.Rows.Clear();
            this.lblTotal.Text = "";
            try
            {
                this.cmdR.CommandText = "select count(*) from patients where patientNo=@pPatientNo";
                this.cmdR.Parameters.Clear();
                this.cmdR.Parameters.Add("@pPatientNo", SqlDbType.VarChar, 25).Value = this.txtPatientNo.Text.Trim();
                // The count query ignores the date parameters, but they must be added here because
                // the listing query below reuses this parameter set without clearing it.
                this.cmdR.Parameters.Add("@pFromDate", SqlDbType.SmallDateTime).Value = this.dtpFrom.Value.Date;
                // Both dates lose their time part, and BETWEEN includes both end dates.
                this.cmdR.Parameters.Add("@pToDate", SqlDbType.SmallDateTime).Value = this.dtpTo.Value.Date;
                if (Convert.ToInt32(this.cmdR.ExecuteScalar()) == 0)
                {
                    MessageBox.Show("Patient Not Found..", this.txtPatientNo.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                this.cmdR.CommandText = "select d.demandDate,d.particulars,v.cardNo,d.amount,d.cAmount from demandRegister d join coverages v on d.coverageId=v.coverageId " +
                    "join patients p on v.patientId=p.patientId where p.patientNo=@pPatientNo and d.demandDate between @pFromDate and @pToDate order by d.demandDate";
                double amount = 0, covered = 0;
                using (SqlDataReader reader = this.cmdR.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // A null amount or covered value counts as 0 in both the row and the
                        // totals.
                        double a = (reader[3] == DBNull.Value) ? 0 : Convert.ToDouble(reader[3]);
                        double c = (reader[4] == DBNull.Value) ? 0 : Convert.ToDouble(reader[4]);
                        amount += a;
                        covered += c;
                        // With user row-adding off, Rows.Count is the number of rows already
                        // listed, so S# runs 1, 2, 3.
                        this.g1.Rows.Add(this.g1.Rows.Count + 1, Convert.ToDateTime(reader[0]).ToString("dd/MM/yyyy"), reader[1].ToString(), reader[2].ToString(), a.ToString("0.00"), c.ToString("0.00"));
                    }
                }
                // For example, amounts 100 and 50.5 with covered 80 and null give "Total: 150.50
                // Covered: 80.00".
                this.lblTotal.Text = "Total: " + amount.ToString("0.00") + "  Covered: " + covered.ToString("0.00");
            }
            catch (Exception exception)
            {
                // Any database or conversion error is only shown, and the form stays open for
                // another search.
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
            this.label2 = new Label();
            this.dtpFrom = new DateTextPicker();
            this.label3 = new Label();
            this.dtpTo = new DateTextPicker();
            this.btnSearch = new Button();
            this.g1 = new DataGridView();
            this.lblTotal = new Label();
            this.btnExit = new Button();
            ((ISupportInitialize)this.g1).BeginInit();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 15);
            this.label1.Size = new Size(70, 20);
            this.label1.Text = "Patient No";
            this.txtPatientNo.Location = new Point(85, 12);
            this.txtPatientNo.MaxLength = 25;
            this.txtPatientNo.Name = "txtPatientNo";
            this.txtPatientNo.Size = new Size(100, 20);
            this.label2.Location = new Point(195, 15);
            this.label2.Size = new Size(40, 20);
            this.label2.Text = "From";
            this.dtpFrom.CustomFormat = "dd/MM/yyyy";
            this.dtpFrom.Format = DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new Point(235, 12);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new Size(100, 20);
            this.label3.Location = new Point(340, 15);
            this.label3.Size = new Size(25, 20);
            this.label3.Text = "To";
            this.dtpTo.CustomFormat = "dd/MM/yyyy";
            this.dtpTo.Format = DateTimePickerFormat.Custom;
            this.dtpTo.Location = new Point(365, 12);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new Size(100, 20);
            this.btnSearch.Location = new Point(470, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(75, 25);
            this.btnSearch.Text = "&Search";
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.g1.AllowUserToAddRows = false;
            this.g1.AllowUserToDeleteRows = false;
            this.g1.ReadOnly = true;
            this.g1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Columns.Add("slNo", "S#");
            this.g1.Columns.Add("demandDate", "Date");
            this.g1.Columns.Add("particulars", "Particulars");
            this.g1.Columns.Add("cardNo", "Card/Policy No");
            this.g1.Columns.Add("amount", "Amount");
            this.g1.Columns.Add("cAmount", "Covered");
            this.g1.Columns[0].Width = 40;
            this.g1.Location = new Point(12, 45);
            this.g1.Name = "g1";
            this.g1.RowHeadersVisible = false;
            this.g1.Size = new Size(533, 300);
            this.lblTotal.Location = new Point(12, 355);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new Size(380, 20);
            this.btnExit.Location = new Point(470, 352);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(75, 25);
            this.btnExit.Text = "E&xit";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.ClientSize = new Size(558, 387);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPatientNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.btnExit);
            this.Name = "InsPatientSearch";
            this.Text = "Insurance Utilization";
            this.Load += new EventHandler(this.InsPatientSearch_Load);
            ((ISupportInitialize)this.g1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
