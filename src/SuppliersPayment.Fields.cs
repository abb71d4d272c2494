/*
 * Drives the party payment form: loading fills settings and party lists, the ledger search fills
 * g1 with a running balance, and the totals helpers write sums into the header row of a companion
 * grid. SuppliersPayment_Load must run before any search, because it attaches the connection to
 * cmdT, cmdR and cmdW and makes cmdR and cmdW run stored procedures. The settings it reads
 * (fmtStr, estimateAlso and the others) are then shared by every handler. btnSearch_Click calls
 * findTotals once g1 is filled, so g12 always shows the totals of the last search.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class SuppliersPayment
    {
        /// <summary>
        /// cmdR runs the read procedures and cmdW the write ones; both get their connection and
        /// stored-procedure type only in SuppliersPayment_Load.
        /// </summary>
        SqlCommand cmdR = new SqlCommand();
        SqlCommand cmdW = new SqlCommand();
        /// <summary>
        /// fmtStr formats grid cells and may become "{0:0.000}" from the registry; fmtStr2 adds
        /// thousands separators for the totals, so 1234.5 shows as "1,234.50".
        /// </summary>
        string fmtStr = "{0:0.00}", fmtStr2 = "#,##0.00";
        // the ledger rows of the last search, for accountNameOnJournalEntry
        DataSet dsh = new DataSet();
        /// <summary>
        /// These defaults hold whenever the registry has no matching row.
        /// </summary>
        string estimateAlso = "0", viewContractAmt = "1", mainIncAccId = "0";

        // bills due (g7) columns, as btnSearch7's query selects them
        int sL7 = 0, ach7 = 1, en7 = 2, cd7 = 3, dd7 = 4, py7 = 5, tt7 = 6, pd7 = 7, ba7 = 8, tp7 = 9;
        // advance voucher (g3) columns: name and amount
        int cu3 = 1, am3 = 2;

        /// <summary>
        /// cmdT and mainPgbar are created before InitializeComponent. If the MainForm lookup in
        /// Load fails, mainPgbar.Visible = false still has an object to act on.
        /// </summary>
        public SuppliersPayment()
        {
            cmdT = new SqlCommand();
            mainPgbar = new ToolStripProgressBar();
            InitializeComponent();
        }

        /// <summary>
        /// Connects the commands, reads the settings the handlers use, lists the parties of the
        /// Tag's type (its first letter, "adv" for D, as showApprovalList takes it) in the party
        /// boxes and shows the approved payments.
        /// </summary>
        private void SuppliersPayment_Load(object sender, EventArgs e)
        {
            try
            {
                // Takes the fourth item of the main form's status strip as the progress bar.
                StatusStrip ss = (StatusStrip)Application.OpenForms["MainForm"].Controls["statusStrip"];
                mainPgbar = (ToolStripProgressBar)ss.Items[3];
            }
            catch (Exception) { }
            cmdT.Connection = DbModule.con;
            cmdR.Connection = DbModule.con;
            cmdW.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdW.CommandType = CommandType.StoredProcedure;
            // Picks the party type code. A Tag containing "adv" gives "D"; otherwise the Tag's
            // first letter is upper-cased, so a Tag starting with "s" gives "S".
            string csb = this.Tag.ToString().Contains("adv") ? "D" : this.Tag.ToString().Substring(0, 1).ToUpper();
            try
            {
                cmdT.CommandText = "select fentry,entryValue from registryTable where fentry in('paisaHas2DigitsOnly','estimateAlso','viewContractAmt','mainIncAccId')";
                cmdT.Parameters.Clear();
                SqlDataReader r = cmdT.ExecuteReader();
                while (r.Read())
                {
                    // Any entryValue other than "1" switches cell formatting to three decimals.
                    if (r[0].ToString().Equals("paisaHas2DigitsOnly")) fmtStr = r[1].ToString().Equals("1") ? "{0:0.00}" : "{0:0.000}";
                    else if (r[0].ToString().Equals("estimateAlso")) estimateAlso = r[1].ToString();
                    else if (r[0].ToString().Equals("viewContractAmt")) viewContractAmt = r[1].ToString();
                    else if (r[0].ToString().Equals("mainIncAccId")) mainIncAccId = r[1].ToString();
                }
                // The reader must be closed before cmdT runs another reader on the same
                // connection.
                r.Close();
                cmbParty.Items.Add("-Select One-"); cmbParty2.Items.Add("-Select One-"); cmbParty8.Items.Add("-Select One-");
                cmbBank2.Items.Add("-Select One-");
                // Parties of type 'B' are listed for every form type, alongside those of the
                // form's own type.
                cmdT.CommandText = "select customer from customers where csb in(@pCsb,'B') order by customer";
                cmdT.Parameters.AddWithValue("@pCsb", csb);
                r = cmdT.ExecuteReader();
                while (r.Read())
                {
                    cmbParty.Items.Add(r[0].ToString());
                    cmbParty2.Items.Add(r[0].ToString());
                    cmbParty8.Items.Add(r[0].ToString());
                }
                r.Close();
                // Clearing @pCsb here keeps later queries on cmdT from carrying a stale parameter.
                cmdT.Parameters.Clear();
            }
            catch (Exception) { }
            cmbParty.Text = "-Select One-"; cmbParty2.Text = "-Select One-"; cmbParty8.Text = "-Select One-"; cmbBank2.Text = "-Select One-";
            cmbParty.Tag = "NA";
            lblParty6.Tag = "0";
            txtPrintVoucherReceiptGap.Tag = "1";
            dtpFromDate8.Value = CModule.beginFinYear;
            dtpFrom.Value = CModule.beginFinYear;
            dtpDate.Value = CModule.systemDate;
            dtpDate7.Value = CModule.systemDate;
            showApprovalList();
            mainPgbar.Visible = false;
        }

        /// <summary>
        /// The chosen party's ledger from the From date on the payment page (g1, totals in g12's
        /// headers: 2 the balance's side, 3 debits, 4 credits, 5 the balance), laid out as the
        /// Ledger tab's g8 and g82.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Quotes in the party name are doubled so the name stays inside the SQL string
                // literal.
                string accId = DbModule.getSingleFieldT("customers", "accId", "customer='" + cmbParty.Text.Replace("'", "''") + "'");
                cmbParty.Tag = DbModule.getSingleFieldT("customers", "custNo", "customer='" + cmbParty.Text.Replace("'", "''") + "'");
                // The balance up to the From date opens the running balance. A positive value sits
                // on the debit side.
                decimal bal = DbModule.getOpeningBalance(int.Parse(accId), dtpFrom.Value.ToLongDateString(), 1, 1, 0);
                cmdR.CommandText = "select_journalEntries_on_accId_fromdate";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pAccId", SqlDbType.SmallInt).Value = accId;
                cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpFrom.Value.ToLongDateString();
                // Sends "0" when estimateAlso is "1", and "1" otherwise.
                cmdR.Parameters.Add("@pAccount", SqlDbType.TinyInt).Value = (estimateAlso.Equals("1") ? "0" : "1");
                cmdR.Parameters.Add("@pDate2", SqlDbType.SmallDateTime).Value = CModule.systemDate.ToLongDateString();
                DataTable t = new DataTable();
                new SqlDataAdapter(cmdR).Fill(t);
                g1.ColumnCount = 6;
                g1.Columns[0].HeaderText = "Src#"; g1.Columns[1].HeaderText = "Date"; g1.Columns[2].HeaderText = "Particulars";
                g1.Columns[3].HeaderText = "Debit"; g1.Columns[4].HeaderText = "Credit"; g1.Columns[5].HeaderText = "Balance";
                // One extra row at the top holds the opening balance and one blank row sits at the
                // end. findTotals stops before the blank row.
                g1.RowCount = t.Rows.Count + 2;
                // With bal = -500, row 0 reads "By Op Balance..", debit 0.00, credit 500.00,
                // balance -500.00.
                g1.Rows[0].SetValues("0", dtpFrom.Text, (bal > 0 ? "To" : "By") + " Op Balance..", string.Format(fmtStr, bal > 0 ? bal : 0), string.Format(fmtStr, bal > 0 ? 0 : -bal), string.Format(fmtStr, bal));
                for (int i = 0; i < t.Rows.Count; i++)
                {
                    DataRow rw = t.Rows[i];
                    decimal amt = decimal.Parse(rw["amount"].ToString());
                    // An entry counts as a debit when this account is its debit account. Debits
                    // raise the balance and credits lower it, so a 200 debit after -500 gives
                    // -300.
                    bool debit = rw["debitAccId"].ToString().Equals(accId);
                    bal += debit ? amt : -amt;
                    g1.Rows[i + 1].SetValues(rw["srcId"].ToString(), rw["date"].ToString(),
                        (debit ? "To " + rw["caccount"] : "By " + rw["daccount"]) + " [" + rw["entryNo"] + "]",
                        string.Format(fmtStr, debit ? amt : 0), string.Format(fmtStr, debit ? 0 : amt), string.Format(fmtStr, bal));
                }
                findTotals();
            }
            catch (Exception) { }
        }

        /// <summary>The debits, credits and balance of the payment page's ledger (g1) into g12's headers.</summary>
        private void findTotals()
        {
            decimal dr = 0, cr = 0;
            try
            {
                // The loop covers the opening row and every entry row, skipping only the trailing
                // blank row.
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    dr += decimal.Parse(g1.Rows[i].Cells[3].Value.ToString());
                    cr += decimal.Parse(g1.Rows[i].Cells[4].Value.ToString());
                }
                g12.ColumnCount = g1.ColumnCount;
                // With dr = 200 and cr = 500, dr - cr is -300, so the header reads "Balance
                // Payable" and column 5 shows 300.00. A zero difference reads "Receivable".
                g12.Columns[2].HeaderText = "Balance " + (dr - cr < 0 ? "Payable" : "Receivable");
                g12.Columns[3].HeaderText = dr.ToString(fmtStr2);
                g12.Columns[4].HeaderText = cr.ToString(fmtStr2);
                g12.Columns[5].HeaderText = Math.Abs(dr - cr).ToString(fmtStr2);
            }
            catch (Exception) { }
        }

        /// <summary>The advance voucher's total (g3's amounts) into g32's amount header, which its print reads.</summary>
        private void findTotals3()
        {
            decimal t = 0;
            try
            {
                for (int i = 0; i < g3.RowCount - 1; i++)
                {
                    // Blank or empty amount cells are skipped, so a partly filled voucher still
                    // totals.
                    if (g3.Rows[i].Cells[am3].Value != null && !g3.Rows[i].Cells[am3].Value.ToString().Equals(""))
                        t += decimal.Parse(g3.Rows[i].Cells[am3].Value.ToString());
                }
                // g32 is given g3's column count so that header am3 exists to hold the total.
                g32.ColumnCount = g3.ColumnCount;
                g32.Columns[am3].HeaderText = t.ToString(fmtStr2);
            }
            catch (Exception) { }
        }
    }
}
