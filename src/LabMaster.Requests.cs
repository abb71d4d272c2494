/*
 * Loads a clicked request from the g2 grid into the lab entry form. It fills the patient and
 * doctor fields, reruns the patient search, then resets the test group, the remarks and the g1
 * test grid. For a "#Single Test#" row it fetches that patient's and doctor's single-test requests
 * for the system date and looks up each test's details into g1, collecting the request ids.
 * Otherwise it copies the group name, remarks and request id straight from the row. Any exception
 * sets requestId to "0" and shows a message box.
 */
using System;


using System.Data;



using System.Windows.Forms;


using System.Data.SqlClient;




namespace Welsaren

{
    public partial class LabMaster : System.Windows.Forms.Form

    {

        void g2_CellClick(object sender, DataGridViewCellEventArgs e)

        {

            // The bar runs to 200 and is stepped to 25, 75, 125 and 175 as each stage finishes.
            mainPgbar.Maximum = 200;

            mainPgbar.Visible = true;

            mainPgbar.Value = 25;

            DataGridViewRow gR;

            SqlDataReader cR = null;

            DataRow drI = null;

            // The grid stays disabled during the load. The catch means it is always
            // re-enabled and the bar hidden afterwards.
            g2.Enabled = false;

            SqlDataAdapter sda = new SqlDataAdapter();

            DataSet ds0 = new DataSet();

            try

            {

                // Header clicks (row -1) and the last grid row load nothing; the grid is still
                // disabled and re-enabled, and the bar is shown and hidden.
                if (e.RowIndex >= 0 && e.RowIndex < g2.RowCount-1)

                {

                    clearControls(false,false,true,false,false,true,false);

                    txtPatientNo.Text = g2.CurrentRow.Cells[3].Value.ToString();

                    cmbDoctor.Text = g2.CurrentRow.Cells[1].Value.ToString();

                    // Runs the patient search handler on the number just placed in txtPatientNo,
                    // then shows the bar again at 75.
                    btnSearchPatientNo_Click(sender,e);

                    mainPgbar.Visible = true;

                    mainPgbar.Value = 75;

                    oldTestgroup = "-Select One-";

                    // The combo's Tag is "1" only while its text is changed and "0" afterwards;
                    // the group branch below does the same.
                    cmbTestGroup.Tag = "1";

                    cmbTestGroup.Text = "-Select One-";

                    cmbTestGroup.Tag = "0";

                    requestId = "";

                    txtRemarks.Text = "";

                    // Blanks every g1 cell except the last row, so no tests from a previous
                    // request remain.
                    for (int i = 0; i < g1.RowCount-1; i++)

                    {

                        gR = g1.Rows[i];

                        for (int j = 0; j < g1.ColumnCount; j++)

                        {

                            gR.Cells[j].Value = "";

                        }

                    }

                    if (g2.CurrentRow.Cells[5].Value.ToString().Equals("#Single Test#"))

                    {

                        DataItem dI = (DataItem)cmbDoctor.SelectedItem;

                        string idField = dI.idField.ToString();

                        cmdR.CommandText = "select_serviceRequest_Lab_single_test";

                        cmdR.Parameters.Clear();

                        // The patient id comes from column 2, while column 3 held the patient
                        // number shown in txtPatientNo.
                        cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = g2.CurrentRow.Cells[2].Value.ToString();

                        cmdR.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = idField;

                        cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = CModule.systemDate.ToLongDateString();

                        sda.SelectCommand = cmdR;

                        sda.Fill(ds0);

                        mainPgbar.Value = 125;

                        for (int i = 0; i < ds0.Tables[0].Rows.Count; i++)

                        {

                            drI = ds0.Tables[0].Rows[i];

                            // Builds a semicolon-terminated list; for example, ids 12 and 15 give
                            // "12;15;".
                            requestId += drI["requestId"].ToString() + ";";

                            // Remarks are taken from a request only while the box is empty, "NA"
                            // or "Remarks", so the first real remark found is kept.
                            if (txtRemarks.Text.Equals("") || txtRemarks.Text.Equals("NA") || txtRemarks.Text.Equals("Remarks"))

                            {

                                txtRemarks.Text = drI["remarks"].ToString();

                            }

                            cmdR.CommandText = "select_labTestDetails_on_testName";

                            cmdR.Parameters.Clear();

                            cmdR.Parameters.Add("@pTestName", SqlDbType.VarChar).Value = drI["request1"].ToString();

                            // Two decimals when fmtStr is "{0:0.00}", otherwise three.
                            cmdR.Parameters.Add("@pDc", SqlDbType.TinyInt).Value = (fmtStr == "{0:0.00}") ? 2 : 3;

                            cmdR.Parameters.Add("@pType",SqlDbType.Char).Value = "M";

                            

                            cR = cmdR.ExecuteReader();

                            mainPgbar.Value = 175;

                            if (cR.Read())

                            {

                                // Result i goes into g1 row i, so g1 needs more rows than there
                                // are requests; otherwise indexing throws and the catch runs.
                                gR = g1.Rows[i];

                                gR.Cells[0].Value = (i+1).ToString();

                                gR.Cells[8].Value = cR["labTestId"].ToString();

                                gR.Cells[2].Value = cR["testName"].ToString();

                                gR.Cells[1].Value = cR["testCode"].ToString();

                                gR.Cells[3].Value = cR["normalValue"].ToString();

                                gR.Cells[4].Value = cR["unit"].ToString();

                                // Inpatients ("I") get ipFee and others opFee; for example, "150"
                                // with fmtStr "{0:0.00}" shows "150.00".
                                gR.Cells[6].Value = string.Format(fmtStr,float.Parse(((patientType== "I")?cR["ipFee"].ToString():cR["opFee"].ToString())));

                                gR.Cells[7].Value = string.Format(fmtStr,0);

                            }

                            // Closed before the next ExecuteReader on cmdR, since a connection
                            // allows only one open reader unless multiple active result sets are
                            // enabled.
                            cR.Close();

                            g1R = i+1;

                            // Moves the current cell to column 1 of the row after the last one
                            // handled, and g1R keeps that index.
                            g1.CurrentCell = g1.Rows[g1R].Cells[1];

                            txtTc.Focus();

                        }

                    }

                    else

                    { 

                        cmbTestGroup.Tag = "1";

                        cmbTestGroup.Text = g2.CurrentRow.Cells[5].Value.ToString();

                        cmbTestGroup.Tag = "0";

                        // Group requests take their remarks and request id from columns 7 and 8
                        // instead of querying.
                        txtRemarks.Text = g2.CurrentRow.Cells[7].Value.ToString();

                        requestId = g2.CurrentRow.Cells[8].Value.ToString();

                    }

                }

            }

            catch (Exception ex)

            {

                if (cR != null && !cR.IsClosed) cR.Close();

                // A failed load leaves requestId as "0" instead of a partial list.
                requestId = "0";

                MessageBox.Show(ex.Message);

            }

            g2.Enabled = true;

            mainPgbar.Visible = false;

        }    

    }

}
