/*
 * Prepares the report form when it opens: it finds the main window's progress bar, creates the two
 * commands on the shared connection, reads the settings that the later searches use, and fills the
 * selection lists. The command cmdT is shared by every text query here and in the searches, so
 * parameters are cleared after each use and each reader is closed before the next query runs.
 * Settings are read before the type list is filled, because the store kind picks the label.
 * formLoaded is set last, so selection handlers that check it skip their queries while the lists
 * are being filled.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class ItemMultiWiseReport : Form
    {
        // 5-Item groups: the columns of select_itemsGroup_all_on_itemGroup.
        short igh5 = 1, cy5 = 2, ig5 = 3, ic5 = 4, dc5 = 5, dm5 = 6, sw5 = 7, st5 = 8, wf5 = 9, mrs5 = 10, tmr5 = 11, bhm5 = 12, bhe5 = 13;
        // 7-Sales by group: S#, group, gross, discount, taxes, net.
        int ig7 = 1, ga7 = 2, dc7 = 3, tx7 = 4, na7 = 5;
        /// <summary>
        /// cmdR runs stored procedures and cmdT runs text SQL. Both are created in the load
        /// handler, and the searches use them after that.
        /// </summary>
        private SqlCommand cmdR, cmdT;
        private SqlDataAdapter adp = new SqlDataAdapter();
        private DataSet ds = new DataSet();
        private ToolStripProgressBar mainPgbar;
        private bool formLoaded = false;
        /// <summary>
        /// "{0:0.00}" when paisaHas2DigitsOnly is "1", otherwise "{0:0.000}". The searches format
        /// amounts with it.
        /// </summary>
        private string fmtStr = "{0:0.00}";
        private bool medicalStore = false;
        /// <summary>
        /// The starred items left out of the search, as VatSalesReport makes it from
        /// starItemsNo2TaxReport: " and im.item not like '%x'", or "" for NA.
        /// </summary>
        private string vegChar = "";
        private string oldLetter = "";
        private bool showCustomerListOnLetter = false;

        public ItemMultiWiseReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up the commands and the settings the searches read, fills the location, type, party,
        /// commodity, customer and invoice lists (each with "-Select One-"), and the dates to this
        /// month.
        /// </summary>
        private void ItemMultiWiseReport_Load(object sender, EventArgs e)
        {
            try
            {
                Form frmH = Application.OpenForms["MainForm"];
                StatusStrip status = (StatusStrip)frmH.Controls["statusStrip"];
                // The fourth item of the main window's status strip serves as the progress bar for
                // this form.
                mainPgbar = (ToolStripProgressBar)status.Items[3];
            }
            catch (Exception ex) { MessageBox.Show(ex.Message.ToString()); }
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            cmdR = new SqlCommand();
            cmdR.Connection = DbModule.con;
            cmdR.CommandType = CommandType.StoredProcedure;
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            // Twenty minutes, since SqlCommand counts this timeout in seconds.
            cmdT.CommandTimeout = 1200;
            SqlDataReader dr = null;
            try
            {
                cmdT.CommandText = "select fentry,entryValue from registryTable where fentry in('paisaHas2DigitsOnly','medicalStore','showCustomerListOnLetter','starItemsNo2TaxReport','estimateInItemwiseSearch')";
                dr = cmdT.ExecuteReader();
                while (dr.Read())
                {
                    string value = dr[1].ToString();
                    if (dr[0].ToString().Equals("paisaHas2DigitsOnly")) fmtStr = value.Equals("1") ? "{0:0.00}" : "{0:0.000}";
                    else if (dr[0].ToString().Equals("medicalStore")) medicalStore = value.Equals("1");
                    else if (dr[0].ToString().Equals("showCustomerListOnLetter")) showCustomerListOnLetter = value.Equals("1");
                    else if (dr[0].ToString().Equals("starItemsNo2TaxReport")) vegChar = value.Equals("NA") ? "" : " and im.item not like '%" + value + "'";
                    else if (dr[0].ToString().Equals("estimateInItemwiseSearch"))
                    {
                        // Four zeros are appended so that missing flags read as "0". For example,
                        // "1;1" becomes "1;1;0;0;0;0", which checks estimate and starred and
                        // leaves group and bill unchecked.
                        string[] flags = (value + ";0;0;0;0").Split(';');
                        chkEstimateAlso.Checked = flags[0].Equals("1");
                        chkStaredAlso.Checked = flags[1].Equals("1");
                        chkGroupReport.Checked = flags[2].Equals("1");
                        chkBillReport.Checked = flags[3].Equals("1");
                    }
                }
                dr.Close();
                mainPgbar.Value = 75;

                // A Tag containing "sales" gives Sales. Otherwise a medical store gets Purchase
                // and any other store gets Supply.
                cmbType.Items.Add(this.Tag.ToString().Contains("sales") ? "Sales" : (medicalStore ? "Purchase" : "Supply"));
                cmbType.SelectedIndex = 0;

                fill("select location from locationMaster order by locationId", cmbLocation, cmbLocation4, cmbLocation7);
                cmdT.CommandText = "select location from locationMaster where locationId=@locationId";
                cmdT.Parameters.AddWithValue("@locationId", DbModule.loginLocationId);
                string location = Convert.ToString(cmdT.ExecuteScalar());
                // Cleared so the next query on cmdT does not carry @locationId.
                cmdT.Parameters.Clear();
                // With no matching location, Convert.ToString turns the null scalar into an empty
                // string, and the lists show nothing.
                cmbLocation.Text = location; cmbLocation4.Text = location; cmbLocation7.Text = location;
                fill("select commodity from commodities order by commodity", cmbCommodity, cmbCommodity4, cmbCommodity7);
                fill("select customer from customers where csb='S' order by customer", cmbParty2);
                fill("select customer from customers where csb='C' order by customer", cmbCustomer4);
                // Only invoices not cancelled are listed, ordered by srcId. They feed the from and
                // to boxes of the itemwise search.
                fill("select entryNo from salesMaster where cancel=0 order by srcId", cmbInvFrom4, cmbInvTo4);
                foreach (ComboBox cmb in new[] { cmbItemGroup, cmbItemGroup4, cmbItemGroup7, cmbParty })
                {
                    cmb.Items.Add("-Select One-");
                    cmb.Text = "-Select One-";
                }
                mainPgbar.Value = 150;
                txtLetter_Leave(sender, e);
            }
            catch (Exception ex)
            {
                // Closes a settings reader that the failure left open, so the shared connection
                // can run later queries.
                if (dr != null && !dr.IsClosed) dr.Close();
                MessageBox.Show(ex.Message.ToString());
            }
            // The dates are set outside the try, so they are set even when loading fails. A system
            // date of 15 March gives 1 March to 15 March.
            dtpFrom.Value = new DateTime(CModule.systemDate.Year, CModule.systemDate.Month, 1);
            dtpTo.Value = CModule.systemDate;
            dtpFrom7.Value = dtpFrom.Value;
            dtpTo7.Value = dtpTo.Value;
            formLoaded = true;
            mainPgbar.Visible = false;
        }

        /// <summary>The rows of the query's first column into each list, then "-Select One-" chosen.</summary>
        private void fill(string query, params ComboBox[] lists)
        {
            // Each row goes into every list in the same order. "-Select One-" is then added last
            // to each list and set as its text.
            cmdT.CommandText = query;
            SqlDataReader dr = cmdT.ExecuteReader();
            while (dr.Read())
                foreach (ComboBox cmb in lists) cmb.Items.Add(dr[0].ToString());
            dr.Close();
            foreach (ComboBox cmb in lists)
            {
                cmb.Items.Add("-Select One-");
                cmb.Text = "-Select One-";
            }
        }
    }
}
