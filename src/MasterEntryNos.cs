/*
 * Shows every row of the locations table in a grid and writes edited "Next No" values back. Load
 * binds both commands to the shared DbModule.con connection, then showItems clears and refills the
 * grid. Save checks every row, updates each one keyed on its fentry and locationId, and reloads.
 * The hidden column 1 and the read-only column 2 carry those keys.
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
    /// The bill and receipt numbers (the help centre's "Bill/Receipt No" link): each number series
    /// of the locations table listed with its particulars, and the next numbers typed in the grid
    /// saved back.
    /// </summary>
    public class MasterEntryNos : Form
    {
        private IContainer components;
        private DataGridView g1;
        private Button btnSave;
        private Button btnExit;
        /// <summary>
        /// cmdR and cmdW are created only in the Load handler, so showItems and the save need Load
        /// to have run first.
        /// </summary>
        private SqlCommand cmdR;
        private SqlCommand cmdW;

        public MasterEntryNos()
        {
            this.InitializeComponent();
            this.DoubleBuffered = true;
        }

        private void MasterEntryNos_Load(object sender, EventArgs e)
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
                this.cmdR.CommandText = "select fentry,locationId,particulars,entryValue from locations order by locationId,particulars";
                using (SqlDataReader reader = this.cmdR.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Column 0 is a running serial: before the first Add the count is 0, so
                        // the first row gets 1. All values are stored as strings, and locationId
                        // is parsed back to a short at save time.
                        this.g1.Rows.Add(this.g1.Rows.Count + 1, reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), reader[3].ToString());
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString());
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.g1.Rows)
            {
                // One blank Next No stops the whole save before any update runs.
                if ((row.Cells[4].Value == null) || row.Cells[4].Value.ToString().Trim().Equals(""))
                {
                    MessageBox.Show("Check Compulsory Entries", "*Compulsory Entries", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            try
            {
                this.cmdW.CommandText = "update locations set entryValue=@pEntryValue where fentry=@pFentry and locationId=@pLocationId";
                foreach (DataGridViewRow row in this.g1.Rows)
                {
                    // The same command is reused for each row, so clearing prevents a second set
                    // of parameters with the same names.
                    this.cmdW.Parameters.Clear();
                    this.cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 50).Value = row.Cells[4].Value.ToString().Trim();
                    this.cmdW.Parameters.Add("@pFentry", SqlDbType.VarChar, 50).Value = row.Cells[1].Value.ToString();
                    // A location value that is not a valid short throws here. The catch shows the
                    // message, but rows already updated stay saved because no transaction wraps
                    // the loop.
                    this.cmdW.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = short.Parse(row.Cells[2].Value.ToString());
                    this.cmdW.ExecuteNonQuery();
                }
                MessageBox.Show("OK..");
                // Reloading shows the values as the database now holds them.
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

        /// <summary>
        /// The column order added here fixes the cell indexes 0 to 4 that showItems and the save
        /// depend on.
        /// </summary>
        private void InitializeComponent()
        {
            this.g1 = new DataGridView();
            this.btnSave = new Button();
            this.btnExit = new Button();
            ((ISupportInitialize)this.g1).BeginInit();
            this.SuspendLayout();
            this.g1.AllowUserToAddRows = false;
            this.g1.AllowUserToDeleteRows = false;
            this.g1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.g1.Columns.Add("slNo", "S#");
            this.g1.Columns.Add("fentry", "Entry");
            this.g1.Columns.Add("locationId", "Location");
            this.g1.Columns.Add("particulars", "Particulars");
            this.g1.Columns.Add("entryValue", "Next No");
            this.g1.Columns[0].ReadOnly = true;
            this.g1.Columns[0].Width = 40;
            this.g1.Columns[1].Visible = false;
            this.g1.Columns[2].ReadOnly = true;
            this.g1.Columns[2].Width = 60;
            this.g1.Columns[3].ReadOnly = true;
            this.g1.Columns[3].Width = 250;
            this.g1.Columns[4].Width = 120;
            this.g1.Location = new Point(12, 12);
            this.g1.Name = "g1";
            this.g1.RowHeadersVisible = false;
            this.g1.Size = new Size(500, 360);
            this.btnSave.Location = new Point(356, 380);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 25);
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnExit.Location = new Point(437, 380);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(75, 25);
            this.btnExit.Text = "E&xit";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.ClientSize = new Size(525, 415);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnExit);
            this.Name = "MasterEntryNos";
            this.Text = "Bill/Receipt Numbers";
            this.Load += new EventHandler(this.MasterEntryNos_Load);
            ((ISupportInitialize)this.g1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
