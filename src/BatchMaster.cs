/*
 * Shows a read-only grid of batch stock rows for the logged-in location, filtered by text found
 * anywhere in the product name or batch number. Loading the form sets up one shared command on
 * DbModule.con and runs the query. The Search button, or Enter in the search box, runs it again
 * with the current text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// Items Batch Details: the batches of this location's products, with expiry, rates and
    /// stock, listed by a part of the product name or batch number.
    /// </summary>
    public class BatchMaster : Form
    {
        /// <summary>
        /// Created only in Load, so showItems cannot run before the form has loaded.
        /// </summary>
        SqlCommand cmdT;
        private DataGridView g1;
        private Label lblSearch;
        private TextBox txtSearch;
        private Button btnSearch;
        private Button btnExit;

        public BatchMaster()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            g1 = new DataGridView();
            lblSearch = new Label();
            txtSearch = new TextBox();
            btnSearch = new Button();
            btnExit = new Button();
            ((System.ComponentModel.ISupportInitialize)g1).BeginInit();
            SuspendLayout();
            lblSearch.Location = new Point(8, 12);
            lblSearch.Size = new Size(150, 20);
            lblSearch.Text = "Product Name/Batch No";
            txtSearch.Location = new Point(160, 9);
            txtSearch.Size = new Size(220, 22);
            txtSearch.KeyPress += new KeyPressEventHandler(txtSearch_KeyPress);
            btnSearch.Location = new Point(390, 8);
            btnSearch.Size = new Size(90, 25);
            btnSearch.Text = "Search";
            btnSearch.Click += new EventHandler(btnSearch_Click);
            btnExit.Location = new Point(490, 8);
            btnExit.Size = new Size(90, 25);
            btnExit.Text = "Exit";
            btnExit.Click += new EventHandler(btnExit_Click);
            g1.AllowUserToAddRows = false;
            g1.ReadOnly = true;
            g1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            g1.Location = new Point(8, 40);
            g1.Size = new Size(860, 440);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(876, 490);
            Controls.Add(lblSearch);
            Controls.Add(txtSearch);
            Controls.Add(btnSearch);
            Controls.Add(btnExit);
            Controls.Add(g1);
            Name = "BatchMaster";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Items Batch Details";
            Load += new EventHandler(BatchMaster_Load);
            ((System.ComponentModel.ISupportInitialize)g1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private void BatchMaster_Load(object sender, EventArgs e)
        {
            cmdT = new SqlCommand();
            cmdT.Connection = DbModule.con;
            cmdT.CommandType = CommandType.Text;
            showItems();
        }

        private void showItems()
        {
            // Stays null if ExecuteReader throws, so the catch closes the reader only when it was
            // opened.
            SqlDataReader dr = null;
            try
            {
                // With an empty search text both patterns become '%%', so every batch of the
                // location is listed.
                cmdT.CommandText = "select 0 'S#',im.item 'Product',bs.batchNo 'Batch No',convert(varchar,bs.expiryDate,103) 'Expiry'," +
                    "bs.mrp 'MRP',bs.sp1 'Rate1',bs.stockA 'Stock' from itemsBatchStock bs join itemsMaster im on bs.prodId=im.prodId " +
                    "where bs.locationId=@pLocationId and (im.item like '%'+@pSearch+'%' or bs.batchNo like '%'+@pSearch+'%') order by im.item,bs.batchNo";
                // Parameters are cleared before and after each run so the shared command never
                // keeps old ones.
                cmdT.Parameters.Clear();
                cmdT.Parameters.Add("@pLocationId", SqlDbType.SmallInt).Value = DbModule.loginLocationId;
                cmdT.Parameters.Add("@pSearch", SqlDbType.VarChar).Value = txtSearch.Text.Trim();
                DataTable dt = new DataTable();
                dr = cmdT.ExecuteReader();
                dt.Load(dr);
                dr.Close();
                cmdT.Parameters.Clear();
                // Replaces the selected 0 with 1-based row numbers; three rows become 1, 2, 3.
                for (int i = 0; i < dt.Rows.Count; i++) { dt.Rows[i][0] = i + 1; }
                g1.DataSource = dt;
            }
            catch (Exception ex) { if (dr != null) dr.Close(); cmdT.Parameters.Clear(); MessageBox.Show(ex.Message); }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            showItems();
        }

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter.
            if (e.KeyChar == 13) showItems();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
