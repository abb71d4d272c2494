/*
 * Event handlers for the discharge summary form. Patient lookups resolve a patient number to an IP
 * number and hand off to btnSearchIpNo_Click. Typed text is mirrored between paired text boxes. A
 * nurse's in-patients are listed, and one consultation's findings, prescriptions, instructions and
 * nursing records are loaded into grids. The summary text is exported to an .xls file, and nursing
 * care vitals or medicines are saved in a transaction. The shared command objects cmdR (reads),
 * cmdT and cmdW (writes) are reused throughout, so each use clears parameters first and closes its
 * reader before the next command runs.
 */
using System;
using System.Data;
using System.Configuration;
using System.Diagnostics;

//custom made
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.IO;

//extra added for printing (itextSharp.dll & itextSharp.xml needs to be imported from PDF folder)
using iTextSharp.text;
using iTextSharp.text.pdf;


//for csv file
using System.Data.OleDb;


namespace Welsaren
{
    public partial class DischargeSummary : Form
    {
        /// <summary>
        /// Resolves the typed patient number to an IP number, then loads the record through
        /// btnSearchIpNo_Click. It does nothing unless a patient number is present and the IP
        /// number box is empty, so callers that already know the patient must blank txtIpNo first,
        /// as g1_CellClick does.
        /// </summary>
        private void btnSearchPatientNo_Click(object sender, EventArgs e)
        {
            if (!txtPatientNo.Text.Equals("") && txtIpNo.Text.Equals(""))
            {
                txtIpNo.Text = "";
                try
                {
                    cmdR.CommandText = "select_ipNo_on_patientNo";
                    cmdR.Parameters.Clear();
                    // The patient number is trimmed and sent as a varchar of at most 25
                    // characters.
                    cmdR.Parameters.Add("@pPatientNo", SqlDbType.VarChar, 25).Value = txtPatientNo.Text.Trim();
                    SqlDataReader dr = cmdR.ExecuteReader();
                    // Only the first returned row is used. With no row, txtIpNo stays empty and
                    // the message below is shown.
                    if (dr.Read())
                    {
                        txtIpNo.Text = dr["ipNo"].ToString();
                    }
                    // The reader is closed before btnSearchIpNo_Click runs, because that handler
                    // reuses the same connection and commands, and a connection can hold only one
                    // open reader at a time.
                    dr.Close();
                    if (txtIpNo.Text.Equals(""))
                    {
                        MessageBox.Show("Room Not Allotted, Refer Room Allotment Page and Assign IP No to this Patient");
                        return;
                    }
                    // btnSearchIpNo is passed as the sender so the called handler sees the same
                    // sender as a real click on that button.
                    btnSearchIpNo_Click(btnSearchIpNo, e);

                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Shared KeyUp handler for eleven text boxes whose names end in 1. Each keystroke copies
        /// the whole text into the matching box without the suffix. btnExcel_Click exports those
        /// unsuffixed boxes. A sender not listed here is ignored.
        /// </summary>
        private void txtLabInv1_KeyUp(object sender, KeyEventArgs e)
        {
            if (sender == txtLabInv1)
            {
                txtLabInv.Text = txtLabInv1.Text;
            }
            else if (sender == txtRadiologyInv1)
            {
                txtRadiologyInv.Text = txtRadiologyInv1.Text;
            }
            else if (sender == txtDisSymptoms1)
            {
                txtDisSymptoms.Text = txtDisSymptoms1.Text;
            }
            else if (sender == txtTreatment1)
            {
                txtTreatment.Text = txtTreatment1.Text;
            }
            else if (sender == txtDisDiagnosis1)
            {
                txtDisDiagnosis.Text = txtDisDiagnosis1.Text;
            }
            else if (sender == txtDisProcedures1)
            {
                txtDisProcedures.Text = txtDisProcedures1.Text;
            }
            else if (sender == txtDisConsultations1)
            {
                txtDisConsultations.Text = txtDisConsultations1.Text;
            }
            else if (sender == txtOthers1)
            {
                txtOthers.Text = txtOthers1.Text;
            }
            else if (sender == txtDisConditions1)
            {
                txtDisConditions.Text = txtDisConditions1.Text;
            }
            else if (sender == txtDisMedications1)
            {
                txtDisMedications.Text = txtDisMedications1.Text;
            }
            else if (sender == txtAdvice1)
            {
                txtAdvice.Text = txtAdvice1.Text;
            }

        }

        /// <summary>
        /// Lists the in-patients assigned to the chosen employee in g1 and renames the group box
        /// after that employee. Choosing the "-Select One-" placeholder leaves the grid unchanged.
        /// </summary>
        private void cmbEmployee_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet ds = new DataSet();
            if (!cmbEmployee.Text.Equals("-Select One-"))
            {
                // The combo items are DataItem objects, and idField carries the employee id sent
                // to the query.
                DataItem di = (DataItem)cmbEmployee.SelectedItem;
                string empId = di.idField.ToString();
                cmdR.CommandText = "get_ipPatients_on_employeeId";
                cmdR.Parameters.Clear();
                // The id is passed as a string. It is converted to SmallInt when the command
                // executes, so a non-numeric id fails there.
                cmdR.Parameters.Add("@pEmployeeId", SqlDbType.SmallInt).Value = empId;
                da.SelectCommand = cmdR;
                da.Fill(ds);
                g1.DataSource = ds.Tables[0];
                // Columns are addressed by position, so they depend on the column order of the
                // result set. Columns 4 (patient number) and 5 (IP number) are hidden but still
                // read by g1_CellClick.
                g1.Columns[2].Visible = false;
                g1.Columns[1].Visible = false;//discRecord
                g1.Columns[4].Visible = false;
                g1.Columns[5].Visible = false;
                g1.Columns[0].Width = 30;
                g1.Columns[3].Width = 70;
                g1.Columns[6].Width = 150;

                g1.Columns[4].HeaderText = lblPatientNo.Text.Replace("*", "");
                g1.Columns[6].HeaderText = "Name";

                // RowCount - 1 leaves out the last grid row, which is the empty entry row. For
                // example, with three patients RowCount is 4, and rows 0 to 2 are numbered "1",
                // "2" and "3".
                for (int i = 0; i < g1.RowCount - 1; i++)
                {
                    g1.Rows[i].Cells[0].Value = (i + 1).ToString();
                }
                g1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                g1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                gpbMain.Text = cmbEmployee.Text + "'s Nursing Room";
            }
        }

        /// <summary>
        /// Opens the clicked patient. If the row has an IP number, the record is loaded directly.
        /// Otherwise the patient number is resolved first. Any exception, such as a null cell
        /// value, is swallowed and the form is left as it stood.
        /// </summary>
        private void g1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The check uses e.RowIndex, but the cells are read from CurrentRow, which the
                // click has already moved to the clicked row.
                if (e.RowIndex >= 0 && e.RowIndex < g1.RowCount - 1)//other than last row
                {
                    if (!g1.CurrentRow.Cells[5].Value.ToString().Equals(""))//ipNo
                    {
                        txtIpNo.Text = g1.CurrentRow.Cells[5].Value.ToString();
                        btnSearchIpNo_Click(btnSearchIpNo, e);
                    }
                    else
                    {
                        txtPatientNo.Text = g1.CurrentRow.Cells[4].Value.ToString();
                        // txtIpNo must be blank, or btnSearchPatientNo_Click skips its lookup.
                        txtIpNo.Text = "";
                        btnSearchPatientNo_Click(btnSearchPatientNo, e);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fills the consultation panels for the clicked g31 row. This covers complaint, diagnosis
        /// and findings text, the doctor's prescriptions for that patient and date (g4), nursing
        /// instructions (g333), and that day's vitals (g61) and medicine records (g62). btnGraph
        /// stays disabled unless every step succeeds. On any exception the open reader is closed
        /// and the message is shown, and grids filled before the failure keep their new data.
        /// </summary>
        private void g31_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter();
            SqlDataReader dr = null;
            DataSet ds = new DataSet();

            SqlDataAdapter da2 = new SqlDataAdapter();
            DataGridViewRow row = null;
            DataSet ds2 = new DataSet();

            SqlDataAdapter da3 = new SqlDataAdapter();
            DataSet ds3 = new DataSet();

            string str = "";
            int counter = 0;
            btnGraph.Enabled = false;
            try
            {
                // A doctor must be selected in cmbDoctor2. With none, di is null, the next line
                // throws, and the catch shows its message and leaves every grid unchanged.
                DataItem di = (DataItem)cmbDoctor2.SelectedItem;
                string doctorId = di.idField.ToString();
                if (e.RowIndex >= 0 && e.RowIndex < g31.RowCount - 1)//other than last row
                {
                    // "NA" in the stored complaint or diagnosis is replaced by the "-Type Here-"
                    // prompt, so the prompt appears instead of the placeholder.
                    txtComplaint2.Text = g31.CurrentRow.Cells[cm31].Value.ToString() != "NA" ? g31.CurrentRow.Cells[cm31].Value.ToString() : "-Type Here-";
                    txtDiagnos2.Text = g31.CurrentRow.Cells[dg31].Value.ToString() != "NA" ? g31.CurrentRow.Cells[dg31].Value.ToString() : "-Type Here-";


                    //findings

                    cmdR.CommandText = "get_clinicalFindings_on_consultId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pConsultId", SqlDbType.Int).Value = g31.CurrentRow.Cells[ci31].Value.ToString();
                    // ExecuteScalar returns the first column of the first row. If there is no row,
                    // ToString on the null result throws and the catch reports it.
                    str = cmdR.ExecuteScalar().ToString();
                    // The stored placeholder "NA" is shown as an empty findings box.
                    txtFinding2.Text = str.Equals("NA") ? "" : str;

                    //doctor's prescriptions

                    cmdR.CommandText = "select_prescriptionSub_on_patient_Doctor_date";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pPatientNo", SqlDbType.VarChar).Value = gPatientNo;
                    cmdR.Parameters.Add("@pDoctorId", SqlDbType.SmallInt).Value = g31.CurrentRow.Cells[di31].Value.ToString();
                    // The date cell is parsed with the current culture and re-sent as a long date
                    // string, so only the day is passed and any time of day is dropped. The same
                    // conversion is repeated for both nursing queries.
                    cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = DateTime.Parse(g31.CurrentRow.Cells[dt31].Value.ToString()).ToLongDateString();
                    da.SelectCommand = cmdR;
                    da.Fill(ds);
                    g4.DataSource = ds.Tables[0];
                    // The id columns are hidden by position. The visible columns are sized to fit
                    // the panel.
                    g4.Columns[1].Visible = false;//encId
                    g4.Columns[2].Visible = false;//prescrId
                    g4.Columns[3].Visible = false;//prefId
                    g4.Columns[0].Width = 30;
                    g4.Columns[4].Width = 200;
                    g4.Columns[5].Width = 65;
                    g4.Columns[6].Width = 50;
                    g4.Columns[7].Width = 133;

                    // Serial numbers skip the trailing empty entry row. For example, with 4
                    // prescriptions RowCount is 5, and rows 0 to 3 get "1" to "4".
                    for (counter = 0; counter < g4.RowCount - 1; counter++)
                    {
                        g4.Rows[counter].Cells[0].Value = (counter + 1).ToString();
                    }

                    g4.Columns[0].HeaderText = "S#";
                    g4.Columns[4].HeaderText = "Medicine/Drug Name";

                    g4.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g4.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    g4.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g4.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    g4.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                    //doctor's instructions to nurse
                    cmdR.CommandText = "select_nursing_Instruction_sub_on_consultId";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pConsultId", SqlDbType.Int).Value = g31.CurrentRow.Cells[ci31].Value.ToString();
                    dr = cmdR.ExecuteReader();
                    // The counter starts at -1 so the first Read raises it to 0, the first row
                    // index.
                    counter = -1;
                    // The grid is pre-sized so the loop can write by index. Only 25 instructions
                    // fit. A 26th row index throws, and the catch then shows its message and skips
                    // everything after this point.
                    g333.RowCount = 25;
                    while (dr.Read())
                    {
                        counter++;
                        g333.Rows[counter].Cells[0].Value = (counter + 1).ToString();
                        g333.Rows[counter].Cells[1].Value = dr["instruction"].ToString();
                    }
                    dr.Close();
                    // After the loop, counter is the last filled index. For example, with 3
                    // instructions counter is 2, so RowCount becomes 4: three filled rows plus the
                    // entry row. With no instructions it becomes 1.
                    g333.RowCount = counter + 2;

                    //nursing records 1

                    cmdR.CommandText = "select_nursingCareSub";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = g31.CurrentRow.Cells[pi31].Value.ToString();
                    cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = DateTime.Parse(g31.CurrentRow.Cells[dt31].Value.ToString()).ToLongDateString();
                    da2.SelectCommand = cmdR;
                    da2.Fill(ds2);
                    g61.DataSource = ds2.Tables[0];
                    // Each row gets a serial number. The stored 24-hour time in ft7 is also
                    // converted for display into ftc7 through CModule.time24HrToAmPm.
                    for (counter = 0; counter < g61.RowCount - 1; counter++)
                    {
                        row = g61.Rows[counter];
                        row.Cells[sl7].Value = (counter + 1).ToString();//sl
                        row.Cells[ftc7].Value = CModule.time24HrToAmPm(row.Cells[ft7].Value.ToString());
                    }
                    g61.Columns[sl7].Width = 50;
                    // The id, extra and raw time columns are hidden. Their values stay in the
                    // rows, and the edit path reads the raw time column from them.
                    g61.Columns[nc7].Visible = false;//ncId
                    g61.Columns[ex7].Visible = false;//extra1
                    g61.Columns[ft7].Visible = false;//fTime
                    g61.Columns[ex17].Visible = false;//extra2
                    g61.Columns[ftc7].Width = 75;
                    g61.Columns[tmp7].Width = 91;     //tempr
                    g61.Columns[tmp7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g61.Columns[ps7].Width = 91;        //pulse
                    g61.Columns[ps7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g61.Columns[rsp7].Width = 91;        //resp
                    g61.Columns[rsp7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g61.Columns[bpL7].Width = 50;   //bplow
                    g61.Columns[bpL7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g61.Columns[bpH7].Width = 50;   //bph
                    g61.Columns[bpH7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g61.Columns[sp1].Width = 91;      //spo2
                    g61.Columns[sp1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g61.Columns[sp2].Width = 91;      //spo2
                    g61.Columns[sp2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g61.Columns[rk7].Width = 400;    //Remark 

                    //nursing records 2
                    cmdR.CommandText = "select_nursingCareSub2";
                    cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = g31.CurrentRow.Cells[pi31].Value.ToString();
                    cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = DateTime.Parse(g31.CurrentRow.Cells[dt31].Value.ToString()).ToLongDateString();
                    da3.SelectCommand = cmdR;
                    da3.Fill(ds3);
                    g62.DataSource = ds3.Tables[0];
                    // Same numbering and time conversion as the vitals grid, using this grid's
                    // column names.
                    for (counter = 0; counter < g62.RowCount - 1; counter++)
                    {
                        row = g62.Rows[counter];
                        row.Cells[sl8].Value = (counter + 1).ToString();//sl
                        row.Cells[ftc8].Value = CModule.time24HrToAmPm(row.Cells[ft8].Value.ToString());
                    }
                    g62.Columns[sl8].Width = 50;
                    g62.Columns[mc8].Width = 215;    //medicine
                    g62.Columns[rk8].Width = 500;    //Remark                    
                    g62.Columns[nc8].Visible = false;//ncId 
                    g62.Columns[ft8].Visible = false;//fTime 
                    // The graph button is enabled only here, after all five loads have finished
                    // without an exception.
                    btnGraph.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // The reader may still be open if the failure happened during the instruction
                // loop. Closing it lets later commands on the shared connection run.
                if (dr != null && !dr.IsClosed)
                {
                    dr.Close();
                }
                MessageBox.Show(ex.Message, "Error");
            }
        }

        /// <summary>
        /// Writes the discharge summary to an .xls sheet and opens it with the program the system
        /// associates with that extension. Rows 1 to 5 hold the company header and title, row 7 the
        /// doctor, and from row 9 each section label is followed two rows later by its indented
        /// text. The file goes to the folder in the printingMedia app setting.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            int counter1, counter2, counter3, cntLength, noOfColumns;

            string filename, printMediaPath, companyName, secondLine, thirdLine, str;

            string[] itemList, itemValues;

            ExcelLibrary.ExcelDocument excelWorkBook = new ExcelLibrary.ExcelDocument();

            System.Drawing.Font headerFont1 = new System.Drawing.Font("Verdana", 14, System.Drawing.FontStyle.Bold);
            System.Drawing.Font headerFont2 = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
            System.Drawing.Font itemFont = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold);

            try
            {
                //Line1
                filename = "";
                companyName = "";
                secondLine = "";
                thirdLine = "";

                //select dependent registrywise
                str = "select fentry,entryvalue from companyTable where fentry in('companyName','secondLine','thirdLine')";
                str += " UNION ";
                str += "select * from registryTable where fentry in('printingMedia','reportContentBold','reportContentSize','showBorderInLogoPdf')";
                cmdT.CommandText = str;

                SqlDataReader dr = cmdT.ExecuteReader();
                while (dr.Read())
                {
                    if (dr[0].ToString().Equals("companyName"))
                    {
                        companyName = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("secondLine"))
                    {
                        secondLine = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("thirdLine"))
                    {
                        thirdLine = dr[1].ToString();
                    }
                    else if (dr[0].ToString().Equals("showBorderInLogoPdf"))
                    {
                    }
                }
                dr.Close();

                // The output folder comes from the application config file, not from the
                // printingMedia row read above.
                printMediaPath = ConfigurationManager.AppSettings["printingMedia"];

                // The loop stops before row 53. Starting at row 9 and using four rows per section
                // (label, gap, value, gap), the sections start at rows 9, 13, and so on up to 49.
                // That gives exactly 11 sections, one per entry in itemList and itemValues.
                cntLength = 53;

                // The header styling spans as many columns as g1 currently has.
                noOfColumns = g1.ColumnCount;

                //Dependend
                excelWorkBook.UserName = ((MainForm)this.ParentForm).statusStrip.Items[0].Text;
                excelWorkBook.CodePage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;

                excelWorkBook.ColumnWidth(0, 120);
                excelWorkBook.ColumnWidth(1, 150);
                excelWorkBook.ColumnWidth(2, 150);
                excelWorkBook.ColumnWidth(3, 120);
                excelWorkBook.ColumnWidth(4, 150);
                excelWorkBook.ColumnWidth(5, 180);
                excelWorkBook.ColumnWidth(6, 180);
                excelWorkBook.ColumnWidth(7, 180);
                excelWorkBook.ColumnWidth(8, 80);
                excelWorkBook.ColumnWidth(9, 80);
                excelWorkBook.ColumnWidth(10, 80);
                excelWorkBook.ColumnWidth(11, 80);
                excelWorkBook.ColumnWidth(12, 80);
                excelWorkBook.ColumnWidth(13, 60);

                // Rows 1 and 5 get the larger Verdana heading font, and rows 2 to 4 get Arial 12.
                // All five rows are dark red and centred.
                for (counter1 = 1; counter1 <= 5; counter1++)
                {
                    for (counter2 = 0; counter2 < noOfColumns; counter2++)
                    {
                        if (counter1 == 1 || counter1 == 5)
                        {
                            excelWorkBook[counter1, counter2].Font = headerFont1;
                        }
                        else
                        {
                            excelWorkBook[counter1, counter2].Font = headerFont2;
                        }
                        excelWorkBook[counter1, counter2].ForeColor = ExcelLibrary.ExcelColor.DarkRed;
                        excelWorkBook[counter1, counter2].Alignment = ExcelLibrary.Alignment.Center;
                    }
                }

                excelWorkBook[1, 2].Value = companyName;

                excelWorkBook[2, 2].Value = secondLine;

                excelWorkBook[3, 2].Value = thirdLine;

                //Line4
                excelWorkBook.WriteCell(4, 2, "");

                //Line5
                excelWorkBook[5, 2].Font = headerFont2;
                excelWorkBook.WriteCell(5, 2, "Discharge Register");


                excelWorkBook[7, 2].Font = itemFont;
                excelWorkBook[7, 2].Value = "Doctor:" + cmbDoctor3.Text;



                //labels
                itemList = new string[11] { "Lab Investigations", "Radiology Investigations", "Treatment Summary", "Others", "Advice on Discharge", "Clinical Findings", "Diagnosis", "Procedures", "Consultations", "Condition at Discharge", "Discharge Medications" };

                // These are the unsuffixed boxes that txtLabInv1_KeyUp keeps in step with the
                // editable copies.
                itemValues = new string[11] { txtLabInv.Text, txtRadiologyInv.Text, txtTreatment.Text, txtOthers.Text, txtAdvice.Text, txtDisSymptoms.Text, txtDisDiagnosis.Text, txtDisProcedures.Text, txtDisConsultations.Text, txtDisConditions.Text, txtDisMedications.Text };

                counter1 = 9;
                counter3 = 0;

                while (counter1 < cntLength)
                {
                    //label
                    excelWorkBook[counter1, 1].Font = itemFont;
                    excelWorkBook[counter1, 1].Value = itemList[counter3];

                    counter1 += 2;

                    excelWorkBook[counter1, 1].Value = "    " + itemValues[counter3];

                    counter1 += 2;

                    counter3++;
                }

                //save file with create delete
                try
                {
                    // filename is empty, so the file is printMediaPath + "_Report.xls". The
                    // setting must therefore end with a path separator. FileMode.Create overwrites
                    // any earlier report.
                    FileStream f12 = new FileStream(printMediaPath + filename + "_Report.xls", FileMode.Create);

                    excelWorkBook.Save(f12);

                    f12.Close();

                    // Starting a process on a document path opens it in the program associated
                    // with .xls files.
                    Process p12 = new Process();
                    ProcessStartInfo ps12 = new ProcessStartInfo(printMediaPath + filename + "_Report.xls");
                    p12.StartInfo = ps12;
                    p12.Start();

                }
                catch (Exception exx)
                {
                    // Errors whose text mentions "privilege" are treated as a protected-drive
                    // problem. Any other error shows its message with the configured path.
                    str = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";

                    MessageBox.Show(exx.ToString().Contains("privilege") ? str : exx.Message.ToString() + " " + printMediaPath + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    // Returning here skips the outer catch, so only the drive message is shown.
                    return;
                }
            }
            catch (Exception ex)
            {
                string error = "Error: ";
                error += ex.Message;
                error += " Line: ";
                // Exception.Source holds the name of the application or object that raised the
                // error.
                error += ex.Source;
                MessageBox.Show(error, "Error");
            }

        }

        /// <summary>
        /// Shared click handler for adding, editing and remarks-only saves, told apart by comparing
        /// the sender. Both time fields are validated, a nursing care master row is written, and
        /// then the vitals and/or medicine rows are written in one transaction on DbModule.con.
        /// After commit the nursing care grids are reloaded for the patient, date and nurse, and
        /// the entry fields are cleared.
        /// </summary>
        private void btnNursingCareAdd_Click(object sender, EventArgs e)
        {
            // Ids default to "0". fTime is a date-time id from CModule.dateTimeId, and a result of
            // "0" is treated as a wrong system date.
            string ncId = "0", md = "0", patientId = "0", ipId = "0", fTime = CModule.dateTimeId(), oldTime = "0", oldTime2 = "0";
            bool doVital = false, doMedicine = true;
            SqlDataReader dr = null;

            if (fTime.Equals("0"))
            {
                MessageBox.Show("ERROR!! System Date is Incorrect", "Check Your Computer Date", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            float t1, t2;
            // Both time boxes must parse as numbers from 0 to 24 inclusive, even for a
            // remarks-only save. For example, "13.5" passes and "25" or "1pm" is rejected.
            if (!float.TryParse(txtTime.Text, out t1) || t1 < 0 || t1 > 24)
            {
                MessageBox.Show("ERROR!!!Time is Incorrect [Use 24 Hr Format, Ex: 13 for 1:00 PM]", "Check Time Format", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!float.TryParse(txtTime2.Text, out t2) || t2 < 0 || t2 > 24)
            {
                MessageBox.Show("ERROR!!!Time is Incorrect [Use 24 Hr Format, Ex: 13 for 1:00 PM]", "Check Time Format", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The remarks button skips the check below, because it writes only the master row.
            if (sender != this.btnRemarksAdd)
            {
                // Any single non-empty vital is enough to save a vitals row.
                if (!txtTempr.Text.Equals("") || !txtPulse.Text.Equals("") || !txtResp.Text.Equals("") || !txtBpH.Text.Equals("") || !txtBpL.Text.Equals("") || !txtSpo2.Text.Equals("") || !txtSpo2w.Text.Equals(""))
                {
                    doVital = true;
                }
                // A medicine row needs a name, a dose and a chosen route. One missing value drops
                // the whole medicine part.
                if (txtMedicine.Text.Trim().Equals("") || txtDose.Text.Trim().Equals("") || cmbRoute.Text.Equals("-Select One-"))
                {
                    doMedicine = false;
                }
                if (doVital == false && doMedicine == false)
                {
                    MessageBox.Show("Either Measurement[Time & Atleast One Entry]  or Medicine[All * Entries] is to be Given..", "Measurement/Medicine Missing!!!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            try
            {
                // When editing, the stored times of the selected g21 and g22 rows are sent as
                // @pOldTime so the save can match the existing entries.
                if (sender == this.btnNursingCareEdit)
                {
                    if (doVital)
                    {
                        oldTime = g21.CurrentRow.Cells[ft7].Value.ToString();
                    }
                    if (doMedicine)
                    {
                        oldTime2 = g22.CurrentRow.Cells[ft8].Value.ToString();
                    }

                }

                // If no row comes back, ipId and patientId stay "0".
                cmdR.CommandText = "get_ipId_ipNo_patientId_on_patientNo";
                cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pPatientNo", SqlDbType.VarChar).Value = txtPatientNo.Text.Trim();
                dr = cmdR.ExecuteReader();
                if (dr.Read())
                {
                    ipId = dr["ipId"].ToString();
                    patientId = dr["patientId"].ToString();
                }
                dr.Close();

                //nurseId
                DataItem di = (DataItem)cmbEmployee.SelectedItem;
                md = di.idField.ToString();
            }
            catch (Exception ex)
            {
                ex.Message.ToString();
            }

            if (md.Equals("0"))
            {
                MessageBox.Show("In-charge Nursing Staff is to be Selected [See Main Page, Select Name of Nurse]..", "Nursing Staff Name Missing!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Every write below runs in this transaction through cmdW, so the master and sub rows
            // are kept or undone together.
            SqlTransaction tr = DbModule.con.BeginTransaction();
            cmdW.Transaction = tr;

            try
            {
                //ins/upd master
                cmdW.CommandText = "add_edit_nursingCareMaster";
                cmdW.Parameters.Clear();
                cmdW.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                cmdW.Parameters.Add("@pIpId", SqlDbType.Int).Value = ipId;
                cmdW.Parameters.Add("@pdate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                cmdW.Parameters.Add("@pEmployeeId", SqlDbType.Int).Value = md;
                cmdW.Parameters.Add("@pLmyUserId", SqlDbType.Int).Value = DbModule.loginUserId;
                cmdW.Parameters.Add("@pLmyDateId", SqlDbType.Int).Value = fTime;
                // Empty remarks and duty caption are stored as "NA".
                cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks2.Text.Equals("") ? "NA" : txtRemarks2.Text;
                cmdW.Parameters.Add("@pDutyCaption", SqlDbType.VarChar).Value = txtDutyCaption.Text.Equals("") ? "NA" : txtDutyCaption.Text;
               

                // The master write returns the nursing care id, which ties the vitals and medicine
                // rows to it.
                ncId = cmdW.ExecuteScalar().ToString();

                if (sender != this.btnRemarksAdd)
                {
                    //vitals
                    if (doVital)
                    {
                        cmdW.CommandText = "add_edit_nursingCareSub";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pNcId", SqlDbType.Int).Value = ncId;
                        cmdW.Parameters.Add("@pTime", SqlDbType.Float).Value = txtTime.Text;
                        // Blank vitals are sent as "0". An entered value that is not numeric fails
                        // the Float conversion and rolls the transaction back.
                        cmdW.Parameters.Add("@pTemparature", SqlDbType.Float).Value = txtTempr.Text.Equals("") ? "0" : txtTempr.Text;
                        cmdW.Parameters.Add("@pPulse", SqlDbType.Float).Value = txtPulse.Text.Equals("") ? "0" : txtPulse.Text;
                        cmdW.Parameters.Add("@pResp", SqlDbType.Float).Value = txtResp.Text.Equals("") ? "0" : txtResp.Text;
                        cmdW.Parameters.Add("@pBpL", SqlDbType.Float).Value = txtBpL.Text.Equals("") ? "0" : txtBpL.Text;
                        cmdW.Parameters.Add("@pBpH", SqlDbType.Float).Value = txtBpH.Text.Equals("") ? "0" : txtBpH.Text;
                        cmdW.Parameters.Add("@pSpo2", SqlDbType.Float).Value = txtSpo2.Text.Equals("") ? "0" : txtSpo2.Text;
                        cmdW.Parameters.Add("@pSpo2w", SqlDbType.Float).Value = txtSpo2w.Text.Equals("") ? "0" : txtSpo2w.Text;
                        cmdW.Parameters.Add("@pExtra", SqlDbType.VarChar).Value = txtExtra.Text.Equals("") ? "0" : txtExtra.Text;
                        cmdW.Parameters.Add("@pExtra2", SqlDbType.VarChar).Value = txtExtra2.Text.Equals("") ? "0" : txtExtra2.Text;
                        // The "-Remarks-" prompt text is stored as "NA".
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks6.Text.Equals("-Remarks-") ? "NA" : txtRemarks6.Text;

                        cmdW.Parameters.Add("@pOldTime", SqlDbType.Float).Value = oldTime;
                        // "Y" is sent only for the add button. Edits send "N" together with the
                        // old time.
                        cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = sender == this.btnNursingCareAdd ? "Y" : "N";
                        cmdW.ExecuteNonQuery();
                    }

                    //medicines
                    if (doMedicine)
                    {
                        string str = txtMedicine.Text.Trim();
                        // Each Replace halves a run of spaces, rounding up. Three passes turn a
                        // run of 8 spaces into 4, then 2, then 1, so runs of up to 8 spaces
                        // collapse to a single space.
                        str = str.Replace("  ", " ");
                        str = str.Replace("  ", " ");
                        str = str.Replace("  ", " ");

                        cmdW.CommandText = "add_edit_nursingCareSub2";
                        cmdW.Parameters.Clear();
                        cmdW.Parameters.Add("@pNcId", SqlDbType.Int).Value = ncId;
                        cmdW.Parameters.Add("@pTime", SqlDbType.Float).Value = txtTime2.Text;
                        cmdW.Parameters.Add("@pMedicine", SqlDbType.VarChar).Value = str;
                        cmdW.Parameters.Add("@pDose", SqlDbType.VarChar).Value = txtDose.Text.Trim();                        
                        cmdW.Parameters.Add("@pRoute", SqlDbType.VarChar).Value = cmbRoute.Text;
                        cmdW.Parameters.Add("@pRemarks", SqlDbType.VarChar).Value = txtRemarks7.Text.Equals("") ? "NA" : txtRemarks7.Text;

                        cmdW.Parameters.Add("@pOldTime", SqlDbType.Float).Value = oldTime2;
                        cmdW.Parameters.Add("@pAdd", SqlDbType.Char).Value = sender == this.btnNursingCareAdd ? "Y" : "N";
                        cmdW.ExecuteNonQuery();
                    }

                }


                // The transaction is committed before the message and grid reload, so a later
                // display error does not depend on the saved data.
                tr.Commit();

                MessageBox.Show("OK..");

                //fill up grid
                DataItem di2 = (DataItem)cmbEmployee.SelectedItem;
                md = di2.idField.ToString();
                loadNursingCare(patientId, dtpDate.Value.ToLongDateString(), md);
                // The same sender is passed on to the clear handler.
                btnNursingCareClear_Click(sender, e);
            }
            catch (Exception ex)
            {
                // A failure in any write undoes the master row and any sub rows already written in
                // this save.
                tr.Rollback();
                MessageBox.Show(ex.Message, "Error");
            }

        }
    }
}
