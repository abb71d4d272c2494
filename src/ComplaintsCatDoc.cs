/*
 * Lets staff add entries to one of five lists (complaints, clinical findings, patient history,
 * diagnosis, medicines) and choose which entries belong to a department or a doctor. Load fills
 * the department and doctor pickers and reads the Tag to preset the list, the department, the
 * doctor and the tab. Picking a list sets the table, key, name column and CatDoc table that every
 * query builds its SQL from, then calls showItems. Both grids are reloaded by showItems whenever
 * the list, the department or the doctor changes, and again after each add or save.
 */
namespace Welsaren
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    /// <summary>
    /// The doctors' room lists that the consultation picks from (the help centre's "New Complaints",
    /// "Clinical Findings", "Patient History", "Provisional Diagnosis" links, their "[In Dept]" links
    /// and the prescription's medicine list): a new entry added to a list (an empty one or one
    /// already listed refused), and a department's or doctor's own entries ticked and saved in the
    /// list's CatDoc table (catDocId the category, ftype 'C'; or the doctor, ftype 'D').
    /// Its Tag is "page;LIST NAME;letter;category;doctor" (page 0 the new entries, any other the
    /// department's entries), or "" for the medicine list, whose entries are the products.
    /// </summary>
    public partial class ComplaintsCatDoc : Form
    {
        /// <summary>
        /// Used for reads; showItems and catDocId both overwrite its text and parameters, so a
        /// caller must finish with one query before the next starts.
        /// </summary>
        private SqlCommand cmdR;
        /// <summary>
        /// Used for writes; btnOk_Click gives it a transaction and sets it back to null when done.
        /// </summary>
        private SqlCommand cmdW;
        // The list's table, key, name column and CatDoc table, as the clean-up wizard names them.
        private string table = "complaints", key = "complaintId", field = "complaint", catDoc = "complaintCatDoc";

        public ComplaintsCatDoc()
        {
            this.InitializeComponent();
        }

        private void ComplaintsCatDoc_Load(object sender, EventArgs e)
        {
            this.cmdR = new SqlCommand();
            this.cmdR.Connection = DbModule.con;
            this.cmdW = new SqlCommand();
            this.cmdW.Connection = DbModule.con;
            // A null Tag becomes "", which splits to a single empty element, so the checks below
            // fall through to the medicine list and the second tab.
            string[] tag = (this.Tag == null ? "" : this.Tag.ToString()).Split(';');
            try
            {
                this.cmbCategory.Items.Add("-Select One-");
                this.cmbDoctor.Items.Add(new DataItem(0, "-Select One-"));
                this.cmdR.CommandText = "select category from categories order by category";
                using (SqlDataReader dr = this.cmdR.ExecuteReader())
                {
                    while (dr.Read()) this.cmbCategory.Items.Add(dr[0].ToString());
                }
                this.cmdR.CommandText = "select employeeId,employee from employees where designationId=(select designationId from designations where designation='DOCTOR') order by employee";
                using (SqlDataReader dr = this.cmdR.ExecuteReader())
                {
                    while (dr.Read()) this.cmbDoctor.Items.Add(new DataItem(Convert.ToInt32(dr[0]), dr[1].ToString()));
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString());
            }
            // Raises cmbCategory_SelectedIndexChanged, so the grids first load with the default
            // complaint-list names.
            this.cmbCategory.SelectedIndex = 0;
            this.cmbDoctor.SelectedIndex = 0;
            if (tag.Length > 4)
            {
                this.cmbCategory.Text = tag[3];
                // A doctor name that is not found gives -1, which Math.Max turns into 0, the
                // "-Select One-" item.
                this.cmbDoctor.SelectedIndex = Math.Max(0, this.cmbDoctor.FindStringExact(tag[4]));
            }
            // With the DropDownList style, text that matches no item leaves SelectedIndex at -1,
            // and the next line then falls back to COMPLAINT LIST. A match changes the index from
            // -1 and raises cmbList_SelectedIndexChanged.
            this.cmbList.Text = tag.Length > 1 ? tag[1] : "MEDICINE LIST";
            if (this.cmbList.SelectedIndex < 0) this.cmbList.SelectedIndex = 0;
            // Tab 0 only for a page of "0"; "" (the medicine list) and any other value open the
            // department tab.
            this.tabControl1.SelectedIndex = tag[0].Equals("0") ? 0 : 1;
        }

        private void cmbList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any text not named here, COMPLAINT LIST included, maps to the complaint tables.
            switch (this.cmbList.Text)
            {
                case "CLINICAL FINDINGS LIST": table = "findings"; key = "findingId"; field = "finding"; catDoc = "findingsCatDoc"; break;
                case "PATIENT HISTORY LIST": table = "histories"; key = "historyId"; field = "history"; catDoc = "historiesCatDoc"; break;
                case "DIAGNOSIS LIST": table = "diagnosis"; key = "diagnosId"; field = "diagnos"; catDoc = "dignosisCatDoc"; break;
                case "MEDICINE LIST": table = "itemsMaster"; key = "prodId"; field = "item"; catDoc = "treatmentsCatDoc"; break;
                default: table = "complaints"; key = "complaintId"; field = "complaint"; catDoc = "complaintCatDoc"; break;
            }
            // New medicines come from the product master, not from here.
            this.btnAdd.Enabled = !table.Equals("itemsMaster");
            this.showItems();
        }

        /// <summary>The catDocId and ftype of the chosen doctor, or else of the chosen department (0 for none).</summary>
        private int catDocId(out string ftype)
        {
            ftype = "D";
            // A chosen doctor outranks the department: with both chosen, the doctor's entries are
            // shown and saved with ftype 'D'.
            if (this.cmbDoctor.SelectedIndex > 0) return ((DataItem)this.cmbDoctor.SelectedItem).idField;
            ftype = "C";
            if (this.cmbCategory.SelectedIndex <= 0) return 0;
            this.cmdR.CommandText = "select categoryId from categories where category=@pCategory";
            this.cmdR.Parameters.Clear();
            this.cmdR.Parameters.Add("@pCategory", SqlDbType.VarChar, 100).Value = this.cmbCategory.Text;
            // The department is looked up by its name, so this runs a query on cmdR. Callers must
            // call this before they set cmdR's own text and parameters.
            return Convert.ToInt32(this.cmdR.ExecuteScalar());
        }

        /// <summary>
        /// The list's entries in g1, and in g2 with the department's or doctor's own ticked.
        /// </summary>
        private void showItems()
        {
            // Returns at once until Load has created the commands, so a selection event raised
            // before then runs no query.
            if (this.cmdR == null) return;
            try
            {
                string ftype;
                int id = this.catDocId(out ftype);
                this.g1.Rows.Clear();
                this.g2.Rows.Clear();
                // The subquery counts the CatDoc rows that link each entry to the chosen id and
                // ftype. With id 0 (nothing chosen), no entry is ticked unless CatDoc rows with
                // catDocId 0 exist.
                this.cmdR.CommandText = "select t." + key + ",t." + field + ",(select count(*) from " + catDoc + " cd where cd." + key + "=t." + key +
                    " and cd.catDocId=@pCatDocId and cd.ftype=@pFtype) from " + table + " t order by t." + field;
                this.cmdR.Parameters.Clear();
                this.cmdR.Parameters.Add("@pCatDocId", SqlDbType.Int).Value = id;
                this.cmdR.Parameters.Add("@pFtype", SqlDbType.Char, 1).Value = ftype;
                using (SqlDataReader dr = this.cmdR.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // The first column numbers the rows from 1 in name order, the hidden
                        // second column keeps the key, and the third shows the name.
                        this.g1.Rows.Add(this.g1.Rows.Count + 1, dr[0].ToString(), dr[1].ToString());
                        this.g2.Rows.Add(dr[0].ToString(), dr[1].ToString(), Convert.ToInt32(dr[2]) > 0);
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
            // Entries are stored trimmed and upper-cased, so " fever " is checked and saved as
            // "FEVER".
            string entry = this.txtEntry.Text.Trim().ToUpper();
            if (entry.Equals(""))
            {
                MessageBox.Show("Check Compulsory Entries", "*Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                this.cmdW.CommandText = "select count(*) from " + table + " where " + field + "=@pEntry";
                this.cmdW.Parameters.Clear();
                this.cmdW.Parameters.Add("@pEntry", SqlDbType.VarChar, 200).Value = entry;
                // Refuses a name that already appears exactly in the list's name column.
                if (Convert.ToInt32(this.cmdW.ExecuteScalar()) > 0)
                {
                    MessageBox.Show("Duplicate Entry..", entry, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Reuses the @pEntry parameter from the duplicate check. Only the name column is
                // given a value.
                this.cmdW.CommandText = "insert into " + table + "(" + field + ") values(@pEntry)";
                this.cmdW.ExecuteNonQuery();
                MessageBox.Show("OK..");
                this.txtEntry.Text = "";
                this.showItems();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString());
            }
        }

        /// <summary>
        /// The ticked entries become the department's (or doctor's) list, in place of those it had.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            SqlTransaction tran = null;
            try
            {
                string ftype;
                int id = this.catDocId(out ftype);
                // 0 means neither a department nor a doctor was chosen, so there is no owner to
                // save against.
                if (id == 0)
                {
                    MessageBox.Show("Select a Department or Doctor", "*Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                tran = DbModule.con.BeginTransaction();
                this.cmdW.Transaction = tran;
                // All of the owner's earlier links are deleted and the ticked ones are then
                // inserted again. For doctor 7 with rows 3 and 9 ticked, the result is exactly
                // (3,7,'D') and (9,7,'D').
                this.cmdW.CommandText = "delete from " + catDoc + " where catDocId=@pCatDocId and ftype=@pFtype";
                this.cmdW.Parameters.Clear();
                this.cmdW.Parameters.Add("@pCatDocId", SqlDbType.Int).Value = id;
                this.cmdW.Parameters.Add("@pFtype", SqlDbType.Char, 1).Value = ftype;
                // Added before the delete, which does not use it, so the loop below only has to
                // set its value for each insert.
                this.cmdW.Parameters.Add("@pId", SqlDbType.Int);
                this.cmdW.ExecuteNonQuery();
                this.cmdW.CommandText = "insert into " + catDoc + "(" + key + ",catDocId,ftype) values(@pId,@pCatDocId,@pFtype)";
                foreach (DataGridViewRow row in this.g2.Rows)
                {
                    // An unticked cell whose value is null converts to false and is skipped.
                    if (!Convert.ToBoolean(row.Cells[2].Value)) continue;
                    this.cmdW.Parameters["@pId"].Value = int.Parse(row.Cells[0].Value.ToString());
                    this.cmdW.ExecuteNonQuery();
                }
                tran.Commit();
                // Cleared after the commit so that later writes on cmdW do not carry a finished
                // transaction.
                this.cmdW.Transaction = null;
                MessageBox.Show("OK..");
                this.showItems();
            }
            catch (Exception exception)
            {
                // Rolls back both the delete and any inserts that ran, so a failure leaves the
                // owner's earlier links as they were.
                if (tran != null) tran.Rollback();
                this.cmdW.Transaction = null;
                MessageBox.Show(exception.Message.ToString());
            }
        }

        /// <summary>
        /// Also handles the doctor picker, so a change to either picker reloads both grids.
        /// </summary>
        private void cmbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.showItems();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
