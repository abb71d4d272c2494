/*
 * Runs the inactive-patients tab of the patient search form and two small settings actions: saving
 * a patient settings string and opening a hospital settings dialog. A search starts in
 * btnSearch4_Click, which packs the options into btnSearch4.Tag and starts bgWorker4. While the
 * worker runs, timer4 cycles a progress value kept in timer4.Tag. The worker fills ds4 through the
 * shared cmdT and adp4. On completion, btnSearch4_Click is called again with the worker as sender,
 * and that call binds and sizes the grid. Remove deletes every listed patient in one transaction
 * on cmdT, and Print writes the grid rows to a PDF and opens it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using iTextSharp.text;

namespace Welsaren
{
    public partial class PatientSearch : Form
    {
        private void btnOk3_Click(object sender, EventArgs e)
        {
            // All handlers here drive mainPgbar on the same 0–200 scale.
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            // The mode letter is "O" when optOp3 is checked; otherwise it is "I" for optIp3, and
            // "E" when neither is checked.
            string swhere = "O";
            if (!optOp3.Checked)
            {
                swhere = optIp3.Checked ? "I" : "E";
            }

            // Four checkbox flags are appended, each after a ";". For example, Ip mode with only
            // chkCategory3 checked gives "I;1;0;0;0".
            swhere = swhere + ";" + (chkCategory3.Checked ? "1" : "0");
            swhere = swhere + ";" + (chkCaseSearch3.Checked ? "1" : "0");
            swhere = swhere + ";" + (chkShiowIP3.Checked ? "1" : "0");
            swhere = swhere + ";" + (chkCaseRegn3.Checked ? "1" : "0");
            try
            {
                cmdT.CommandText = "update registrytable set entryvalue=@pEntryValue where fentry='patientSettings'";
                // The Tag text is appended with no separator added, so any delimiter it needs must
                // be inside the Tag itself. A null Tag throws here, and the outer catch then skips
                // the update and the message.
                SqlParameter entryValue = cmdT.Parameters.AddWithValue("@pEntryValue", swhere + btnOk3.Tag.ToString());
                try
                {
                    cmdT.ExecuteNonQuery();
                }
                finally
                {
                    // The parameter is removed even when the update throws. This keeps later
                    // commands that reuse cmdT from carrying a stray @pEntryValue.
                    cmdT.Parameters.Remove(entryValue);
                }

                mainPgbar.Value = 125;
                MessageBox.Show("OK..");
            }
            catch (Exception ex)
            {
            }

            // The bar is hidden whether the save succeeded or failed.
            mainPgbar.Visible = false;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                var showForm = new HospitalSettings
                {
                    Tag = "close;0"
                };
                // ShowDialog blocks this handler until the settings dialog is closed.
                showForm.ShowDialog();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Handles two roles, chosen by sender. When sender is btnSearch4, it starts a background
        /// search. Any other sender (bgWorker4_RunWorkerCompleted passes the worker) binds the
        /// finished results to g4 and formats the columns.
        /// </summary>
        private void btnSearch4_Click(object sender, EventArgs e)
        {
            mainPgbar.Visible = true;
            mainPgbar.Maximum = 200;
            mainPgbar.Value = 5;
            string records = "";
            if (ReferenceEquals(sender, btnSearch4))
            {
                try
                {
                    // Builds the worker argument as "full:months:records", with empty boxes
                    // becoming "0". For example, full unchecked, months "6" and records empty give
                    // "0:6:0", which bgWorker4_DoWork splits on ':'.
                    btnSearch4.Tag = (chkFullInactive4.Checked ? "1" : "0") + ":" + (txtMonths4.Text.Equals("") ? "0" : txtMonths4.Text) + ":" + (txtRecords3.Text.Equals("") ? "0" : txtRecords3.Text);
                    // The grid is unbound before ds4 is cleared, so it never shows rows from the
                    // previous search while the new one runs.
                    g4.DataSource = null;
                    ds4.Clear();
                    adp4.Dispose();
                    // The timer starts before the worker, so progress moves from the first tick.
                    timer4.Enabled = true;
                    bgWorker4.RunWorkerAsync(btnSearch4.Tag);
                    // Disabling the button blocks a second RunWorkerAsync while the worker is
                    // busy; it is re-enabled in bgWorker4_RunWorkerCompleted.
                    btnSearch4.Enabled = false;
                }
                catch (Exception ex)
                {
                }
            }
            else
            {
                try
                {
                    // Binds the first table that adp4.Fill produced. If no table exists, this
                    // throws and the catch leaves the grid unbound.
                    g4.DataSource = ds4.Tables[0];
                    mainPgbar.Value = 190;
                    g4.Columns[pt].Width = 90;
                    g4.Columns[pl].Width = 70;
                    // The listed columns get integer percentages of tabMain4's width, truncated.
                    // For example, a width of 648 gives 162 for 25%, 129 for 20%, 77 for 12%, 64
                    // for 10%, 45 for 7%, 38 for 6% and 32 for 5%.
                    int width = tabMain4.Width;
                    g4.Columns[ad4].Width = width * 25 / 100;
                    g4.Columns[sl4].Width = width * 5 / 100;
                    g4.Columns[pn4].Width = width * 7 / 100;
                    g4.Columns[sx4].Width = width * 5 / 100;
                    g4.Columns[ag4].Width = width * 6 / 100;
                    g4.Columns[nm4].Width = width * 20 / 100;
                    g4.Columns[pl4].Width = width * 12 / 100;
                    g4.Columns[ph4].Width = width * 10 / 100;
                    // The pih4 column is hidden but still read by btnRemove4_Click for the id it
                    // deletes by.
                    g4.Columns[pih4].Visible = false;
                    for (int index = 0; index < g4.ColumnCount; ++index)
                    {
                        if (index == sl4 || index == ag4 || index == sx4)
                            g4.Columns[index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }

                    // Numbers the data rows 1, 2, 3 … in the sl4 cell. The loop stops one short of
                    // RowCount, as the remove and print loops do.
                    for (int index = 0; index < g4.RowCount - 1; ++index)
                        g4.Rows[index].Cells[sl4].Value = (index + 1).ToString();
                    records = txtRecords3.Text.Equals("") ? "0" : txtRecords3.Text;
                    // Remove is enabled only when a nonzero record limit was entered; an empty box
                    // counts as "0" and leaves it disabled.
                    btnRemove4.Enabled = int.Parse(records) != 0;
                    // Resets the progress counter for the next search. The first tick then
                    // computes 195 + 25 = 220, which is over 200, and restarts at 25.
                    timer4.Tag = "195";
                    mainPgbar.Visible = false;
                }
                catch (Exception ex)
                {
                }
            }
        }

        private void timer4_Tick(object sender, EventArgs e)
        {
            try
            {
                // Adds 25 per tick and wraps past 200. For example, 100 becomes 125, and 195
                // becomes 220, which wraps to 25. The Tag holds a string or an int, and both parse
                // through ToString.
                int next = int.Parse(timer4.Tag.ToString()) + 25;
                int percentProgress = next > 200 ? 25 : next;
                timer4.Tag = percentProgress;
                // ReportProgress needs WorkerReportsProgress to be true, which the layout sets for
                // bgWorker4.
                bgWorker4.ReportProgress(percentProgress);
            }
            catch (Exception ex)
            {
            }
        }

        private void bgWorker4_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            string commandText = "";
            string topClause = "";
            string condition = "";
            // searchParts[0] is the full-inactive flag, [1] is the month count, and [2] is the
            // record limit.
            string[] searchParts = e.Argument.ToString().Split(':');
            // DoWork runs off the UI thread, so dtpDays is set through Invoke. The cutoff is
            // months × 30 days before CModule.systemDate; for example, 6 months gives 180 days.
            // This call sits outside the try, so a bad month count still ends the work with an
            // error.
            Invoke((MethodInvoker)delegate { dtpDays.Value = CModule.systemDate.AddDays(-1 * (int.Parse(searchParts[1]) * 30)).Date; });
            try
            {
                // A limit of 0 adds no TOP clause. Any other value N adds "top N ".
                topClause = int.Parse(searchParts[2]) == 0 ? "" : "top " + searchParts[2] + " ";
                // With flag "0", patients whose last activity is before the cutoff or who have
                // none are listed. Any other flag lists only patients with no recorded activity.
                condition = searchParts[0].Equals("0") ? "(fdate<@pDate or fdate IS null)" : "fdate IS null";
                bgWorker4.ReportProgress(25);
                // Each patient's last date is the latest of consultation duty, lab sample,
                // prescription and sales dates, and a patient with none shows "No OP/IP". Age is
                // shown in years from 10 years up, in years and months from 1 year (30 months
                // gives "2 Ys 6 Ms"), in months from 1 month, and otherwise in days.
                commandText = "declare @pDate smalldatetime;set @pDate='" + CModule.yyyymmdd(CModule.systemDate.AddDays(-1 * (int.Parse(searchParts[1]) * 30))) + "';SELECT " + topClause + " p.patientId,0 'S#',patientNo 'Patient#', case when fdate IS null then 'No OP/IP' else CONVERT(varchar,fdate,103) end  'Last OP/IP Date',patient 'Name', case when datediff(year,p.dob,current_timestamp)>=10 then convert(varchar,datediff(year,p.dob,current_timestamp)) + ' Ys'   when datediff(year,p.dob,current_timestamp)>=1  then convert(varchar,datediff(month,p.dob,current_timestamp)/12) + ' Ys ' +   convert(varchar,datediff(month,p.dob,current_timestamp) - ((datediff(month,p.dob,current_timestamp)/12)*12)) + ' Ms'   when datediff(month,p.dob,current_timestamp)>=1 then convert(varchar,datediff(month,p.dob,current_timestamp)) + ' Ms'   else convert(varchar,datediff(day,p.dob,current_timestamp)) + ' Ds' end as 'Age',sex 'Sex',  p.adress 'Address', place 'Place', phoneNo 'Phone'    FROM patients p LEFT JOIN places pl ON p.placeId=pl.placeId LEFT JOIN (  SELECT p.patientId,MAX(fdate) 'fdate' FROM patients p LEFT JOIN  (select patientId,MAX(dutydate) 'fdate' from consultRegister group by patientId union       select patientId,MAX(sampledate) 'fdate' from labMaster group by patientId union   select patientId,MAX(prescriptiondate) 'fdate' from prescriptionMaster group by patientId union   select patientId,MAX(salesdate) 'fdate' from salesMaster group by patientId  ) sb2 on p.patientId=sb2.patientId group by p.patientId)sb on p.patientId=sb.patientId where " + condition;
                // Ascending order on fdate puts patients with no activity (NULL) first in SQL
                // Server.
                cmdT.CommandText = commandText + " order by fdate";
                adp4.SelectCommand = cmdT;
                // ds4 is filled here, off the UI thread, and bound to g4 only after the worker
                // completes.
                adp4.Fill(ds4);
                bgWorker4.ReportProgress(190);
            }
            catch (Exception ex)
            {
                // Rethrowing hands the exception to the BackgroundWorker, which reports it as
                // e.Error in RunWorkerCompleted.
                throw;
            }
        }

        private void bgWorker4_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Runs on the UI thread. The timer is stopped and the button re-enabled first, so
                // both happen on the error path too.
                timer4.Enabled = false;
                btnSearch4.Enabled = true;
                if (e.Error != null)
                {
                    mainPgbar.Visible = false;
                    MessageBox.Show(e.Error.Message, "[INACTIVE CASES]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // Passing the worker as sender sends btnSearch4_Click into its binding branch.
                btnSearch4_Click(sender, e: new EventArgs());
            }
            catch (Exception ex)
            {
            }
        }

        private void btnRemove4_Click(object sender, EventArgs e)
        {
            mainPgbar.Maximum = 200;
            mainPgbar.Visible = true;
            mainPgbar.Value = 25;
            string sql = "";
            DataGridViewRow dataGridViewRow = null;
            int rowIndex = 0;
            int progress = 0;
            // Both prompts must be answered Yes. The second is asked only after a Yes to the
            // first, because && short-circuits.
            if (MessageBox.Show("Remove Listed Patient Details from the System?", "[INACTIVE CASES]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes && MessageBox.Show("Are you Sure to Remove Listed Patient Details from the System?", "[INACTIVE CASES]", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    tabRemove4.Enabled = false;
                    // One transaction covers every patient and the cleanup that follows, so any
                    // failure rolls back all deletions. BeginTransaction needs cmdT's connection
                    // to be open.
                    cmdT.Transaction = cmdT.Connection.BeginTransaction();
                    for (rowIndex = 0; rowIndex < g4.RowCount - 1; ++rowIndex)
                    {
                        dataGridViewRow = g4.Rows[rowIndex];
                        // Skips a row whose hidden id or pn4 cell is empty, or whose id is not
                        // above 0.
                        if (!dataGridViewRow.Cells[pih4].Value.ToString().Equals("") && !dataGridViewRow.Cells[pn4].Value.ToString().Equals("") && int.Parse(dataGridViewRow.Cells[pih4].Value.ToString()) > 0)
                        {
                            // Rows tied to the patient's sales srcIds go first and salesMaster
                            // goes last. Each IN subquery reads salesMaster, so deleting it
                            // earlier would leave those rows behind.
                            sql = "declare @pPatientId int;set @pPatientId=" + dataGridViewRow.Cells[pih4].Value + ";DELETE FROM journal WHERE srcId in(select srcId FROM salesMaster WHERE patientId=@pPatientId);DELETE FROM sources WHERE srcId in(select srcId FROM salesMaster WHERE patientId=@pPatientId);DELETE FROM salesSub WHERE srcId in(select srcId FROM salesMaster WHERE patientId=@pPatientId);DELETE FROM cashNames WHERE srcId in(select srcId FROM salesMaster WHERE patientId=@pPatientId);DELETE FROM transEditHistory WHERE srcId in(select srcId FROM salesMaster WHERE patientId=@pPatientId);delete from tranPaymentSub where tranSrcId in(select srcId FROM salesMaster WHERE patientId=@pPatientId);DELETE FROM salesMaster WHERE patientId=@pPatientId;";
                            cmdT.CommandText = sql;
                            cmdT.ExecuteNonQuery();
                            // The lab, collection and prescription children are deleted before
                            // their masters, because their subqueries select ids from labMaster,
                            // collectionRegister and prescriptionMaster.
                            sql = "declare @pPatientId int;set @pPatientId=" + dataGridViewRow.Cells[pih4].Value + ";DELETE FROM labSub WHERE labId in(select labId FROM labMaster WHERE patientId=@pPatientId);DELETE FROM journal WHERE srcId in(select crId FROM collectionRegister WHERE patientId=@pPatientId);DELETE FROM sources WHERE srcId in(select crId FROM collectionRegister WHERE patientId=@pPatientId);DELETE FROM demandRegister WHERE patientId=@pPatientId;DELETE FROM collectionRegister WHERE patientId=@pPatientId;DELETE FROM labMaster WHERE patientId=@pPatientId;DELETE FROM prescriptionSub WHERE pmId in(select pmId FROM prescriptionMaster WHERE patientId=@pPatientId);DELETE FROM prescriptionMaster WHERE patientId=@pPatientId;";
                            cmdT.CommandText = sql;
                            cmdT.ExecuteNonQuery();
                            sql = "declare @pPatientId int;set @pPatientId=" + dataGridViewRow.Cells[pih4].Value + ";DELETE FROM consultRegister WHERE patientId=@pPatientId;DELETE FROM ipRegister WHERE patientId=@pPatientId;DELETE FROM serviceRegister WHERE patientId=@pPatientId;DELETE FROM serviceRequest WHERE patientId=@pPatientId;DELETE FROM surgeryMaster WHERE patientId=@pPatientId;DELETE FROM tockenRegister WHERE patientId=@pPatientId;DELETE FROM ipPatientVsEmployees WHERE patientId=@pPatientId;DELETE from patientHistory WHERE patientId=@pPatientId;";
                            cmdT.CommandText = sql;
                            cmdT.ExecuteNonQuery();
                            // The patients row is deleted last, after every other table keyed by
                            // the patient id has been cleared.
                            sql = "declare @pPatientId int;set @pPatientId=" + dataGridViewRow.Cells[pih4].Value + ";DELETE FROM dayPlanVsEmployees WHERE patientId=@pPatientId;DELETE from patientphotosub WHERE patientId=@pPatientId;DELETE from patientSub WHERE patientId=@pPatientId;DELETE from patientEyeSub WHERE patientId=@pPatientId;DELETE from patientEyeSub2 WHERE patientId=@pPatientId;DELETE from patientDailySub WHERE patientId=@pPatientId;DELETE from clinicalFindings WHERE patientId=@pPatientId;DELETE from patientAllergySub WHERE patientId=@pPatientId;DELETE FROM admissionInstructionmaster WHERE patientId=@pPatientId;DELETE FROM patients WHERE patientId=@pPatientId;";
                            cmdT.CommandText = sql;
                            cmdT.ExecuteNonQuery();
                            // Adds 10 per patient and wraps past 190 back to 25. For example, the
                            // 20th patient gives 200, which becomes 25.
                            progress += 10;
                            progress = progress > 190 ? 25 : progress;
                            mainPgbar.Value = progress;
                        }
                    }

                    // Deletes rows in consultId-keyed tables whose consultation no longer exists,
                    // including those whose consultRegister rows were removed above.
                    sql = "DELETE from clinicalFindingsStages where consultId not in(select consultId FROM consultRegister);DELETE from clinicalFindingsEye where consultId not in(select consultId FROM consultRegister);DELETE from clinicalFindingsVital where consultId not in(select consultId FROM consultRegister);DELETE from nursingInstructionMaster where consultId not in(select consultId FROM consultRegister);DELETE from nursingInstructionSub where consultId not in(select consultId FROM consultRegister);DELETE from admissionInstructionSub where consultId not in(select consultId FROM consultRegister);DELETE from consultImage where consultId not in(select consultId FROM consultRegister);";
                    cmdT.CommandText = sql;
                    cmdT.ExecuteNonQuery();
                    cmdT.Transaction.Commit();
                    // Clearing the transaction lets later commands on the shared cmdT run outside
                    // it.
                    cmdT.Transaction = null;
                    mainPgbar.Value = 199;
                    // rowIndex now equals RowCount - 1, the number of rows visited, skipped ones
                    // included.
                    MessageBox.Show("OK, [" + rowIndex + " Entries Removed..]", "[INACTIVE CASES]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    g4.DataSource = null;
                    tabRemove4.Enabled = true;
                    btnRemove4.Enabled = false;
                    mainPgbar.Visible = false;
                }
                catch (Exception ex)
                {
                    if (cmdT.Transaction != null)
                    {
                        // A transaction that has already committed or rolled back has no
                        // Connection, so Rollback is called only while it is still live.
                        if (cmdT.Transaction.Connection != null)
                            cmdT.Transaction.Rollback();
                        cmdT.Transaction = null;
                    }

                    tabRemove4.Enabled = true;
                    mainPgbar.Visible = false;
                    MessageBox.Show(ex.Message, "[INACTIVE CASES]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Writes the grid rows to PatientReport.pdf under the configured printing path, on A4 with
        /// 50-point margins and a 35-point bottom margin, then starts a process on that file.
        /// </summary>
        private void btnPrint4_Click(object sender, EventArgs e)
        {
            int rowIndex = 0;
            int columnIndex = 0;
            int serial = 0;
            var textInfo = new CultureInfo("en-us", false).TextInfo;
            DataGridViewRow dataGridViewRow;
            string printPath = "";
            string companyName = "";
            string secondLine = "";
            string driveMessage = "";
            int length = 5;
            var dataSet = new DataSet();
            string subTitle = chkFullInactive4.Checked ? "List of Full Inactive Cases" : "List of Full Inactive Cases for " + txtMonths4.Text + " Months/More";
            string contentBold = "0";
            int size = 0;
            string heading = txtHeading.Text;
            var document = new Document(PageSize.A4, 50f, 50f, 50f, 35f);
            // The style argument 1 is bold and 0 is normal in iTextSharp; the content font below
            // takes its bold flag from the registry.
            Font titleFont = FontFactory.GetFont(DbModule.pdfFontName, 20f, 1);
            FontFactory.GetFont(DbModule.pdfFontName, 0.0f);
            Font headingFont = FontFactory.GetFont(DbModule.pdfFontName, 15f, 1);
            FontFactory.GetFont(DbModule.pdfFontName, 10f, 0);
            Font boldFont = FontFactory.GetFont(DbModule.pdfFontName, 10f, 1);
            FontFactory.GetFont(DbModule.pdfFontName, 12f, 1);
            FontFactory.GetFont(DbModule.pdfFontName, 9f, 0);
            try
            {
                companyName = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='companyName'");
                secondLine = DbModule.getSingleFieldT("companyTable", "entryValue", "fentry='secondLine'");
                printPath = System.Configuration.ConfigurationManager.AppSettings["printingMedia"];
                contentBold = DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentBold'");
                // A non-numeric reportContentSize throws here, and the outer catch shows the
                // message.
                size = int.Parse(DbModule.getSingleFieldT("registryTable", "entryValue", "fentry='reportContentSize'"));
                Font contentFont = FontFactory.GetFont(DbModule.pdfFontName, size, contentBold.Equals("1") ? 1 : 0);
                iTextSharp.text.pdf.PdfWriter writer;
                TwoColumnHeaderFooter columnHeaderFooter;
                try
                {
                    // The file name is appended directly to printPath, so the setting must end
                    // with a path separator. FileMode.Create overwrites an existing report.
                    writer = iTextSharp.text.pdf.PdfWriter.GetInstance(document, new System.IO.FileStream(printPath + "PatientReport.pdf", System.IO.FileMode.Create));
                    columnHeaderFooter = new TwoColumnHeaderFooter();
                    writer.PageEvent = columnHeaderFooter;
                    document.Open();
                }
                catch (Exception ex)
                {
                    driveMessage = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                    // Shows the drive hint when the error text mentions "privilege", and otherwise
                    // the error with the path it tried.
                    MessageBox.Show(ex.ToString().Contains("privilege") ? driveMessage : ex.Message + " " + printPath + " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // The title block is a five-column table in which every cell spans all five
                // columns, so each line is centred across the page.
                var headerTable = new iTextSharp.text.pdf.PdfPTable(5)
                {
                    WidthPercentage = 100f
                };
                iTextSharp.text.pdf.PdfPCell cell = new iTextSharp.text.pdf.PdfPCell();
                iTextSharp.text.pdf.PdfPCell pdfPcell1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(companyName, titleFont))
                {
                    BorderWidth = 0.0f,
                    Colspan = 5,
                    HorizontalAlignment = 1
                };
                headerTable.AddCell(pdfPcell1);
                iTextSharp.text.pdf.PdfPCell pdfPcell2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(secondLine, boldFont))
                {
                    BorderWidth = 0.0f,
                    Colspan = 5,
                    HorizontalAlignment = 1
                };
                headerTable.AddCell(pdfPcell2);
                iTextSharp.text.pdf.PdfPCell pdfPcell3 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("\n", boldFont))
                {
                    BorderWidth = 0.0f,
                    Colspan = 5
                };
                headerTable.AddCell(pdfPcell3);
                iTextSharp.text.pdf.PdfPCell pdfPcell4 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(heading + "(" + subTitle + ")", headingFont))
                {
                    BorderWidth = 0.0f,
                    Colspan = 5,
                    HorizontalAlignment = 1
                };
                headerTable.AddCell(pdfPcell4);
                iTextSharp.text.pdf.PdfPCell pdfPcell5 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("\n", boldFont))
                {
                    BorderWidth = 0.0f,
                    Colspan = 5
                };
                headerTable.AddCell(pdfPcell5);
                var listTable = new iTextSharp.text.pdf.PdfPTable(length)
                {
                    WidthPercentage = 100f
                };
                // The relative widths sum to 15.5, so Name & Address (9) takes about 58% of the
                // page and S# (1) about 6%.
                listTable.SetWidths(new float[5]
                {
          1f,
          1.25f,
          1.75f,
          9f,
          2.5f
                });
                listTable.SpacingBefore = 4f;
                string[] columnTitles = new string[5]
                {
          "S#",
          "Ref#",
          "Last OP/IP Date",
          "Name & Address",
          "Age - Sex"
                };
                columnIndex = 0;
                for (; columnIndex < length; ++columnIndex)
                {
                    cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(columnTitles[columnIndex]))
                    {
                        BackgroundColor = new BaseColor(204, 204, 204),
                        HorizontalAlignment = 1
                    };
                    listTable.AddCell(cell);
                }

                serial = 1;
                // The title row repeats at the top of every page the table spans.
                listTable.HeaderRows = 1;
                for (rowIndex = 0; rowIndex < g4.RowCount - 1; ++rowIndex)
                {
                    dataGridViewRow = g4.Rows[rowIndex];
                    // Rows with an empty sl4 cell are skipped. The PDF serial is its own counter,
                    // so skipped rows leave no gaps.
                    if (!dataGridViewRow.Cells[sl4].Value.ToString().Equals(""))
                    {
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(serial.ToString(), contentFont))
                        {
                            HorizontalAlignment = 1,
                            VerticalAlignment = 1
                        };
                        listTable.AddCell(cell);
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(dataGridViewRow.Cells[pn4].Value.ToString(), contentFont))
                        {
                            VerticalAlignment = 1
                        };
                        listTable.AddCell(cell);
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(dataGridViewRow.Cells[dt4].Value.ToString(), contentFont))
                        {
                            VerticalAlignment = 1
                        };
                        listTable.AddCell(cell);
                        // Name and address share one cell, joined as "NAME. ADDRESS".
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(dataGridViewRow.Cells[nm4].Value.ToString() + ". " + dataGridViewRow.Cells[ad4].Value, contentFont));
                        listTable.AddCell(cell);
                        // Produces text such as "2 Ys 6 Ms-M".
                        cell = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(dataGridViewRow.Cells[ag4].Value + "-" + dataGridViewRow.Cells[sx4].Value, contentFont))
                        {
                            VerticalAlignment = 1
                        };
                        listTable.AddCell(cell);
                        ++serial;
                    }
                }

                document.Add(headerTable);
                document.Add(listTable);
                // The document must be closed so the file is complete before it is opened.
                document.Close();
                Process process = new Process();
                ProcessStartInfo procstartinfo = new ProcessStartInfo(printPath + "PatientReport.pdf");
                process.StartInfo = procstartinfo;
                process.Start();
            }
            catch (Exception ex)
            {
                // A report still open in a viewer holds the file, so Create fails with this text
                // and the user is asked to close it.
                if (ex.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
    }
}
