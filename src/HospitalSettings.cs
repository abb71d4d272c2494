/*
 * Loads every registryTable row into a grid with a hidden copy of each value. On Save it sends
 * only the rows whose value differs from that copy to update_entryValue. All reads and writes use
 * the shared DbModule.con, which must already be open. A successful save refreshes the hidden
 * copies, so the next save compares against what was just stored.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// The hospital's settings as the registry table keeps them: each entry and its value in a
    /// grid, where a changed value is written back through update_entryValue, all in one
    /// transaction. Opened from its menu row (Tag "...;menu") or from a screen (Tag "close...").
    /// </summary>
    public class HospitalSettings : Form
    {
        private System.ComponentModel.IContainer components;
        private DataGridView g1;
        private Button btnSave;
        private Button btnClose;
        private SqlCommand cmdW;

        public HospitalSettings()
        {
            InitializeComponent();
            cmdW = new SqlCommand();
            cmdW.Connection = DbModule.con;
            cmdW.CommandType = CommandType.StoredProcedure;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.g1 = new DataGridView();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.g1.Name = "g1";
            this.g1.Location = new System.Drawing.Point(12, 12);
            this.g1.Size = new System.Drawing.Size(560, 380);
            this.g1.AllowUserToAddRows = false;
            this.g1.AllowUserToDeleteRows = false;
            this.g1.Columns.Add("fentry", "Setting");
            this.g1.Columns.Add("entryValue", "Value");
            this.g1.Columns.Add("old", "old");
            this.g1.Columns[0].Width = 220;
            this.g1.Columns[0].ReadOnly = true;
            this.g1.Columns[1].Width = 290;
            this.g1.Columns[2].Visible = false;
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "&Save";
            this.btnSave.Location = new System.Drawing.Point(416, 400);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "&Close";
            this.btnClose.Location = new System.Drawing.Point(497, 400);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.ClientSize = new System.Drawing.Size(584, 436);
            this.Name = "HospitalSettings";
            this.Text = "Hospital Settings";
            this.Load += new EventHandler(this.HospitalSettings_Load);
            this.ResumeLayout(false);
        }

        private void HospitalSettings_Load(object sender, EventArgs e)
        {
            try
            {
                g1.Rows.Clear();
                using (SqlCommand cmdR = new SqlCommand("SELECT fentry,entryValue FROM registryTable ORDER BY fentry", DbModule.con))
                using (SqlDataReader dr = cmdR.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // The value goes in twice: column 1 is the one the user edits, and column
                        // 2 stays hidden as the loaded value that Save compares against.
                        g1.Rows.Add(dr[0].ToString(), dr[1].ToString(), dr[1].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Hospital Settings");
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SqlTransaction tr = null;
            int changed = 0;
            try
            {
                // Commits a cell that is still being edited, so a value typed but not yet left is
                // compared too.
                g1.EndEdit();
                tr = DbModule.con.BeginTransaction();
                // The shared connection now has a pending transaction, so cmdW must carry it or
                // ExecuteNonQuery throws.
                cmdW.Transaction = tr;
                foreach (DataGridViewRow r in g1.Rows)
                {
                    string value = (r.Cells[1].Value ?? "").ToString();
                    // A cleared cell counts as empty text. For example, a loaded 10 edited to 12
                    // differs and is sent, while an untouched row is skipped.
                    if (value.Equals(r.Cells[2].Value.ToString())) continue;
                    cmdW.CommandText = "update_entryValue";
                    cmdW.Parameters.Clear();
                    cmdW.Parameters.Add("@pFEntry", SqlDbType.VarChar, 50).Value = r.Cells[0].Value.ToString();
                    cmdW.Parameters.Add("@pEntryValue", SqlDbType.VarChar, 200).Value = value;
                    cmdW.ExecuteNonQuery();
                    changed++;
                }
                tr.Commit();
                // The hidden copies take the new values only after Commit, so an immediate second
                // Save with no edits reports 0.
                foreach (DataGridViewRow r in g1.Rows) r.Cells[2].Value = (r.Cells[1].Value ?? "").ToString();
                MessageBox.Show(changed + " setting(s) saved", "Hospital Settings", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Rollback undoes every update from this click. The hidden copies are left as they
                // were, so the same rows count as changed again on a retry.
                if (tr != null) tr.Rollback();
                MessageBox.Show(ex.Message, "Hospital Settings", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                cmdW.Transaction = null;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
