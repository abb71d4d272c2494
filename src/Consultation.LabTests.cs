/*
 * Loads lab tests for the entry clicked in g71 into g72, opens hospital settings from a link, and
 * releases designer components on disposal. The click handler runs a stored procedure through the
 * shared command cmdR and reads the shared fmtStr, tp and rk values, so those must be set before a
 * row is clicked.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Welsaren
{
    public partial class Consultation : Form
    {
        private void g71_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int i = 0, thg = g72.Width;

            SqlDataAdapter adR = new SqlDataAdapter();
            DataSet dsR = new DataSet();
            try
            {
                // do we have a valid row clicked
                if (e.RowIndex >= 0 && e.RowIndex < g71.RowCount - 1)
                {
                    cmdR.CommandText = "get_labTest_on_entryNo";
                    cmdR.Parameters.Clear();
                    // A null cell in column 2 throws here, and the catch reports it.
                    cmdR.Parameters.Add("@pEntryNo", SqlDbType.VarChar).Value = g71.CurrentRow.Cells[2].Value.ToString();
                    // The two-decimal format sends 2; any other format sends 3.
                    cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = fmtStr == "{0:0.00}" ? 2 : 3;

                    adR.SelectCommand = cmdR;
                    adR.Fill(dsR);
                    g72.DataSource = dsR.Tables[0];

                    // The serial is 1-based, so the third row shows 3.
                    for (i = 0; i < g72.RowCount - 1; i++)
                    {
                        g72.Rows[i].Cells[0].Value = (i + 1).ToString();
                    }

                    g72.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g72.Columns[1].Visible = false;
                    g72.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g72.Columns[6].Visible = false;
                    g72.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    // Widths are percentages of g72's width, so at 800 pixels column 0 gets 40.
                    g72.Columns[0].Width = (thg * 5) / 100; g72.Columns[2].Width = (thg * 30) / 100; g72.Columns[3].Width = (thg * tp) / 100;
                    g72.Columns[4].Width = (thg * tp) / 100; g72.Columns[5].Width = (thg * rk) / 100;
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message.ToString());
            }
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                HospitalSettings hs = new HospitalSettings();
                hs.Tag = "close";
                hs.ShowDialog();
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message.ToString());
            }

            // This sits outside the try, so it runs even when the dialog fails.
            mainPgbar.Visible = false;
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
