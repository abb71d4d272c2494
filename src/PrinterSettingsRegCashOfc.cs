/*
 * Lists the application settings whose keys contain "Pymt" or "Payment", or start with "payment",
 * in a grid, keeping each loaded value in a hidden third column. OK compares each row's value with
 * that copy and passes only the differing rows to DbModule.UpdateAppSettings. It then refreshes
 * the copy, so pressing OK again without edits saves nothing.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace Welsaren
{
    /// <summary>
    /// The print settings of the payment receipts of the registration and cash office: each
    /// application setting of the receipt and its report (the keys with "Pymt" or "Payment" in
    /// their names) with its value in a grid; OK writes the changed values back to the
    /// configuration file.
    /// </summary>
    public class PrinterSettingsRegCashOfc : Form
    {
        private System.ComponentModel.IContainer components;
        private DataGridView g1;
        private Button cmdOk;
        private Button btnClose;

        public PrinterSettingsRegCashOfc()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.g1 = new DataGridView();
            this.cmdOk = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.g1.Name = "g1";
            this.g1.Location = new System.Drawing.Point(12, 12);
            this.g1.Size = new System.Drawing.Size(460, 380);
            this.g1.AllowUserToAddRows = false;
            this.g1.AllowUserToDeleteRows = false;
            this.g1.Columns.Add("key", "Setting");
            this.g1.Columns.Add("value", "Value");
            this.g1.Columns.Add("old", "old");
            this.g1.Columns[0].Width = 200;
            this.g1.Columns[0].ReadOnly = true;
            this.g1.Columns[1].Width = 200;
            this.g1.Columns[2].Visible = false;
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Text = "&OK";
            this.cmdOk.Location = new System.Drawing.Point(316, 400);
            this.cmdOk.Click += new EventHandler(this.cmdOk_Click);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "&Close";
            this.btnClose.Location = new System.Drawing.Point(397, 400);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.btnClose);
            this.ClientSize = new System.Drawing.Size(484, 436);
            this.Name = "PrinterSettingsRegCashOfc";
            this.Text = "Payment Print Settings";
            this.Load += new EventHandler(this.PrinterSettingsRegCashOfc_Load);
            this.ResumeLayout(false);
        }

        private void PrinterSettingsRegCashOfc_Load(object sender, EventArgs e)
        {
            foreach (string key in ConfigurationManager.AppSettings.AllKeys)
            {
                // The matching is case-sensitive, e.g. "paymentCopies" matches through StartsWith
                // but "PAYMENTCOPIES" matches none of the tests.
                if (key.Contains("Pymt") || key.Contains("Payment") || key.StartsWith("payment"))
                    g1.Rows.Add(key, ConfigurationManager.AppSettings[key], ConfigurationManager.AppSettings[key]);
            }
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            int changed = 0;
            try
            {
                // Commits the cell still being edited so its typed text is in Cells[1].Value
                // before comparing.
                g1.EndEdit();
                foreach (DataGridViewRow r in g1.Rows)
                {
                    // A cleared cell can hold null and counts as "", e.g. clearing "2" differs
                    // from the copy "2" and is saved.
                    string value = (r.Cells[1].Value ?? "").ToString();
                    if (value.Equals(r.Cells[2].Value.ToString())) continue;
                    DbModule.UpdateAppSettings(r.Cells[0].Value.ToString(), value);
                    r.Cells[2].Value = value;
                    // If a save throws, earlier rows already have updated copies, and the catch
                    // shows only the error, not this count.
                    changed++;
                }
                MessageBox.Show(changed + " setting(s) saved", "Payment Print Settings", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Payment Print Settings", MessageBoxButtons.OK, MessageBoxIcon.Hand);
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
