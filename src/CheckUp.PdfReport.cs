/*
 * Holds the fee, coverage and report logic of the CheckUp form, driven by the grid g1, whose
 * columns are read by index: [2] is the "Y" selection flag, [3] the item name, [5] the result
 * text, [6] the amount and [7] the per-row coverage rate. Picking a service reloads that service's
 * entry number, amount and card coverage rates, writes them into txtCoverageRate and column [7],
 * and then calls findTotals, which turns those rates into the fee, insurance and balance boxes.
 * The PDF button reads print settings through cmdR, lays the same grid out as an iTextSharp report
 * and opens the saved file. Removing a service and going on despite similar checkups each need two
 * confirmations from the user.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Configuration;
using System.Diagnostics;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Welsaren
{
	public partial class CheckUp : Form
	{
        /// <summary>
        /// Adds up the amounts of the selected rows into txtFee and their coverage into
        /// txtInsurance, then sets txtBalance to fee minus insurance and discount. A rate ending in
        /// " [%]" is a percentage of the row's amount, and any other rate is a flat sum added once
        /// per selected row; for example amounts 500 and 200 at "10 [%]" give a fee of 700 and
        /// insurance 50 + 20 = 70.
        /// </summary>
        private void findTotals(bool full)
        {
            // A failure inside the row loops, such as a null cell or a rate that does not parse,
            // jumps to the catch before any box is written, so the old totals stay on screen and
            // only the message appears.
            try
            {
                DataGridViewRow row;
                string rateType = "", spat = "";
                float sum = 0, insSum = 0, insAmount=0; ;

                // A form-level coverage rate of zero means each row's own rate in column [7] is
                // used; any other value is applied to every selected row in the second loop
                // instead. Only these two spellings count as zero, so "0" goes to the second
                // branch and adds nothing per row.
                if (txtCoverageRate.Text.Equals("0.00") || txtCoverageRate.Text.Equals("0.000"))
                {
                    // The last row of g1 is left out of the count, here and in every other grid
                    // loop in this file.
                    for (int r = 0; r < g1.Rows.Count-1; ++r)
                    {
                        row = g1.Rows[r];
                        // Rows with an empty flag or amount are passed over; only a "Y" flag with
                        // an amount above zero adds to the totals.
                        if (row.Cells[2].Value.ToString() != "" && row.Cells[6].Value.ToString() != "")
                        {
                            if (row.Cells[2].Value.ToString() == "Y" && float.Parse(row.Cells[6].Value.ToString()) > 0)
                            {
                                sum += float.Parse(row.Cells[6].Value.ToString());

                                if (row.Cells[7].Value.ToString().Contains("[%]"))
                                {
                                    // Only " [%]" with its leading space is removed, the form in
                                    // which cmbService_SelectedIndexChanged writes it into column
                                    // [7]; the number left is the percentage. Example: amount 500
                                    // with "10 [%]" gives 500 * 10 / 100 = 50.
                                    rateType = row.Cells[7].Value.ToString().Replace(" [%]", "");
                                    insAmount = float.Parse(rateType);
                                    insAmount = (float.Parse(row.Cells[6].Value.ToString()) * insAmount) / 100;
                                }
                                else
                                {
                                    // Without the marker the rate is a fixed sum, so a row of 500
                                    // at rate "30" adds 30, whatever its amount.
                                    rateType = row.Cells[7].Value.ToString();
                                    insAmount = float.Parse(rateType);
                                }

                                insSum += insAmount;
                            }
                        }
                    }
                }
                else
                {
                    for (int r = 0; r < g1.Rows.Count - 1; ++r)
                    {
                        row = g1.Rows[r];
                        if (row.Cells[2].Value.ToString() != "" && row.Cells[6].Value.ToString() != "")
                        {
                            if (row.Cells[2].Value.ToString() == "Y" && float.Parse(row.Cells[6].Value.ToString()) > 0)
                            {
                                sum += float.Parse(row.Cells[6].Value.ToString());

                                // The form-level rate takes the same two forms as the row rates:
                                // with " [%]" it is a percentage of each row's amount, and without
                                // it the same flat sum is added for each selected row, so "25"
                                // over three selected rows gives insurance 75.
                                if (txtCoverageRate.Text.Contains("[%]"))
                                {
                                    rateType = txtCoverageRate.Text.ToString().Replace(" [%]", "");
                                    insAmount = float.Parse(rateType);
                                    insAmount = (float.Parse(row.Cells[6].Value.ToString()) * insAmount) / 100;
                                }
                                else
                                {
                                    rateType = txtCoverageRate.Text;
                                    insAmount = float.Parse(rateType);
                                }

                                insSum += insAmount;
                            }
                        }
                    }
                }
                
                // fmtStr shapes all three totals, and the balance step parses fee and insurance
                // back from that text, so the format has to give text that float.Parse can read.
                spat = string.Format(fmtStr, sum);
                txtFee.Text = spat;

                spat = string.Format(fmtStr, insSum);
                txtInsurance.Text = spat;

                // The fee group is enabled after the fee and insurance boxes are filled.
                grpFee.Enabled = true;

                // Balance is fee minus the sum of insurance and discount, each taken from its text
                // box: fee 700, insurance 70 and discount 30 give 600. An empty or non-numeric
                // discount box throws here, after fee and insurance are already shown.
                spat = string.Format(fmtStr, (float.Parse(txtFee.Text) - (float.Parse(txtInsurance.Text) + float.Parse(txtDiscount.Text))));
                txtBalance.Text = spat;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Builds the service report as PatientHistoryReport.pdf in the folder named by the
        /// printingMedia setting and opens it. Settings come first from the database and the config
        /// file; then a five-column header table (logo, company lines, patient, test, referrer,
        /// service) and a three-column body table (serial, item, result, remarks, signatures,
        /// closing message) are filled and added to the document in that order.
        /// </summary>
        private void btnPrintReportPdf_Click(object sender, EventArgs e)
        {
            string pdfPath = "", spat="", sst="", heading="", rsp="", readOnlyValues="0", cust="";
                int i;
                DataGridViewRow drow;
                string sshowPatientNo = "0", labReportContentFontSize = "10", rspSign2 = "";
                string sshowClientSignature = "", sshowRemarks = "", sreportEoeMsg = "";
                string sreportSignedbySvc = "", sreportSignedbyNameSvc = "", spatYesOrNo = "";

                // Three fixed fonts: 20 bold for the company name, 10 normal only for the bottom
                // rule cell, and 10 bold for nearly every other header, remark and signature cell.
                Font fLogo = FontFactory.GetFont(DbModule.pdfFontName, 20, iTextSharp.text.Font.BOLD);
        	    Font fLogoAddress = FontFactory.GetFont(DbModule.pdfFontName,10, iTextSharp.text.Font.NORMAL);
                Font fLogoFee = FontFactory.GetFont(DbModule.pdfFontName, 10, iTextSharp.text.Font.BOLD);
                int sNo = 0;
                
                Font fContentHeading;
                // Declared before the try so the outer catch can reach them; both stay null when
                // the failure comes before the file is created.
                Document doc = null;
                FileStream pdfStream = null;

                for (i = 0; i < g1.Rows.Count-1; i++)
                {
                    drow = g1.Rows[i];
                }

                try
                {
                    // Each print setting is one call of the select_entryValue procedure with its
                    // key in @pFEntry; the single parameter is reused and only its value changes
                    // between calls. A key that returns no row makes ToString throw, and an
                    // integer key that does not parse makes int.Parse throw, which stops the
                    // report in the outer catch before any file is made.
                    cmdR.CommandText = "select_entryValue"; cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pFEntry", SqlDbType.VarChar); cmdR.Parameters[0].Value = "pullPaperDown";
                    int.Parse(cmdR.ExecuteScalar().ToString());
                    cmdR.Parameters[0].Value = "pushPaperUp"; int.Parse(cmdR.ExecuteScalar().ToString());
                    cmdR.Parameters[0].Value = "printHeader";
                    // printHeader decides whether the company lines are filled; with any value
                    // other than 1, cust, sshowClientSignature and rsp stay empty and the three
                    // centred header cells print blank.
                    int printHeader = int.Parse(cmdR.ExecuteScalar().ToString());
                    cmdR.Parameters[0].Value = "linesBetHeaderBodyLab";
                    int.Parse(cmdR.ExecuteScalar().ToString());
                    cmdR.Parameters[0].Value = "leftMarginLab";
                    int.Parse(cmdR.ExecuteScalar().ToString());
                    cmdR.Parameters[0].Value = "labBillHeader"; cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "linesInRefNo2PatientSvc"; cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "linesInPatient2ReferenceSvc"; cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "topMarginSvc"; cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "linesInReference2GroupNameSvc"; cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "showRemarks"; sshowRemarks = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "showTakenBy"; cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "reportSignedbySvc"; cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "reportSignedbyNameSvc"; cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "reportSignedbyName2Svc"; cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "showLabReportVerticalLines"; cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "winContentFontSizeSvc"; cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "winCaptionFontSizeSvc"; cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "reportEoeMsgSvc"; sreportEoeMsg = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "spaceBetweenItemsSvc"; cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "showLabReportPatientNo"; sshowPatientNo = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "col1WidthSvc"; int.Parse(cmdR.ExecuteScalar().ToString());
                    cmdR.Parameters[0].Value = "col2WidthSvc"; int.Parse(cmdR.ExecuteScalar().ToString());
                    cmdR.Parameters[0].Value = "col3WidthSvc"; int.Parse(cmdR.ExecuteScalar().ToString());
                    cmdR.Parameters[0].Value = "col4WidthSvc"; int.Parse(cmdR.ExecuteScalar().ToString());

                    cmdR.Parameters[0].Value = "reportContentBold"; readOnlyValues = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "winContentFontSizeSvc"; labReportContentFontSize = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "reportSignedbyName2Svc"; rspSign2 = cmdR.ExecuteScalar().ToString();
                    // Each of the three signature values is printed later unless it is exactly
                    // "NA".
                    cmdR.Parameters[0].Value = "reportSignedbySvc"; sreportSignedbySvc = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "reportSignedbyName2Svc"; rspSign2 = cmdR.ExecuteScalar().ToString();
                    cmdR.Parameters[0].Value = "reportSignedbyNameSvc"; sreportSignedbyNameSvc = cmdR.ExecuteScalar().ToString();
                    
                    cmdR.Parameters[0].Value = "showCustomerLogo";
                    // Only the exact text "1" turns the logo on; showRemarks and
                    // showLabReportPatientNo are tested the same way below.
                    bool showCustomerLogo = cmdR.ExecuteScalar().ToString().Equals("1") ? true : false;

                    cmdR.Parameters[0].Value = "serviceReportCaption";
                    heading = cmdR.ExecuteScalar().ToString();
                    
                    cmdR.Parameters[0].Value = "winContentFontSizeSvc"; sst = cmdR.ExecuteScalar().ToString();
                    // Both content fonts take their size from winContentFontSizeSvc, which must
                    // parse as a float or the report stops here.
                    Font fContentReading = FontFactory.GetFont(DbModule.pdfFontName, float.Parse(sst), iTextSharp.text.Font.NORMAL);
                    fContentHeading = FontFactory.GetFont(DbModule.pdfFontName, float.Parse(labReportContentFontSize), iTextSharp.text.Font.BOLD);
                    // deptNameSvc comes from the application config file, not the database; a
                    // missing key gives null, and the department check below would then throw when
                    // companyType is 1.
                    string dep = ConfigurationManager.AppSettings["deptNameSvc"];

                    if (printHeader == 1)
                    {
                        // A form Tag containing "Internal" or "External" takes the three header
                        // lines from the captionsSub rows under the SERVICES caption (companyName,
                        // secondLine, thirdLine); any other Tag uses the company lines held in
                        // DbModule.
                        if(this.Tag.ToString().Contains("Internal") || this.Tag.ToString().Contains("External"))
                        {
                            int entryInd = int.Parse(DbModule.getSingleFieldT("captionMaster","captionId","caption='SERVICES'"));
                            cust = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='companyName' AND captionId=" + entryInd);
                            sshowClientSignature = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='secondLine' AND captionId=" + entryInd);
                            rsp = DbModule.getSingleFieldT("captionsSub", "entryValue", "fentry='thirdLine' AND captionId=" + entryInd);
                        }
                        else
                        {
                            cust = DbModule.companyName;
                            sshowClientSignature = DbModule.secondLine;
                            rsp = DbModule.thirdLine;
                        }
                    }
                    
                     // The folder path is joined to the file name with no separator, so the
                     // setting has to end with one; FileMode.Create replaces an earlier report of
                     // the same name.
                     pdfPath = ConfigurationManager.AppSettings["printingMedia"];

                    doc = new Document(PageSize.A4, 50, 50, 50, 35);
                    // Creating the file and opening the document has its own catch, so a bad drive
                    // gets a dedicated message and the method returns before any table is built.
                    try
                    {
                        /*TWO COL*/
                        pdfStream = new FileStream(pdfPath + "PatientHistoryReport.pdf", FileMode.Create);
                        PdfWriter wr = PdfWriter.GetInstance(doc, pdfStream);
                        TwoColumnHeaderFooter twc = new TwoColumnHeaderFooter();
                        /*TWO COL END*/
                        wr.PageEvent = twc;
                        doc.Open();
                    }
                    catch (Exception ex)
                    {
                        heading = "Avoid C Drive/CD Drive as Printing Media..[See Printer Settings->Printing Media]";
                        // When the exception text mentions "privilege" the fixed drive advice
                        // stored in heading is shown; otherwise the exception message is shown
                        // with the path and a pointer to the setting.
                        MessageBox.Show(ex.ToString().Contains("privilege") ? heading : ex.Message.ToString() + " " + pdfPath +
                            " [To Change this, See Printer Settings->Printing Media]", "Drive Error!", 
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The header table has five equal columns: a cell with Colspan 5 fills a whole
                    // line, and the patient, test and date lines split it 2+3 or 3+2.
                    PdfPTable g1PdfTable = new PdfPTable(5);
                    g1PdfTable.WidthPercentage = 100;
                    PdfPCell g1PdfCell = new PdfPCell();

                    // The logo is read from Images\LOGO100x60.jpg under the start-up folder,
                    // scaled to 100 by 61 points with a thin black box and given Rowspan 5; a
                    // missing image file throws and ends the report in the outer catch.
                    if (showCustomerLogo)
                    {
                        /*The Image which is added in pdf*/
                        string imageFilePath = Application.StartupPath + "\\Images\\LOGO100x60.jpg";
                        System.Drawing.Image logo = System.Drawing.Image.FromFile(imageFilePath);
                        Image pdfLogo = Image.GetInstance(logo, System.Drawing.Imaging.ImageFormat.Jpeg);
                        pdfLogo.ScaleAbsolute(100, 61);
                        pdfLogo.Border = iTextSharp.text.Rectangle.BOX;
                        pdfLogo.BorderColor = iTextSharp.text.BaseColor.BLACK;
                        pdfLogo.BorderWidth = 1f;

                        g1PdfCell = new PdfPCell(pdfLogo);
                        g1PdfCell.Rowspan = 5;
                        g1PdfTable.AddCell(g1PdfCell);
                    }

                    g1PdfCell = new PdfPCell(new Phrase(cust, fLogo));
                    g1PdfCell.BorderWidth = 0;
                    g1PdfCell.Colspan = 5;
                    g1PdfCell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    g1PdfTable.AddCell(g1PdfCell);

                    g1PdfCell = new PdfPCell(new Phrase(sshowClientSignature, fLogoFee));
                    g1PdfCell.BorderWidth = 0;
                    g1PdfCell.Colspan = 5;
                    g1PdfCell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    g1PdfTable.AddCell(g1PdfCell);

                    g1PdfCell = new PdfPCell(new Phrase(rsp, fLogoFee));
                    g1PdfCell.BorderWidth = 0;
                    g1PdfCell.Colspan = 5;
                    g1PdfCell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                    g1PdfTable.AddCell(g1PdfCell);

                    // Empty borderless full-width cells with Rowspan 2 are how this layout makes
                    // vertical gaps; the counts in these loops (8, 3, 4, 4) set how much space
                    // separates the blocks.
                    for (int x = 1; x <= 8; x++)
                    {
                        g1PdfCell = new PdfPCell(new Phrase("", fLogoFee));
                        g1PdfCell.BorderWidth = 0;
                        g1PdfCell.Colspan = 5;
                        g1PdfCell.Rowspan = 2;
                        g1PdfCell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        g1PdfTable.AddCell(g1PdfCell);
                    }

                    // The department and the serviceReportCaption heading are printed only when
                    // companyType is 1, and the department line is also left out when its setting
                    // is empty or "NA".
                    if (companyType == 1)
                    {
                        /*Department name is printed only if provided*/
                        if (!dep.Equals("") && !dep.Equals("NA"))
                        {
                            g1PdfCell = new PdfPCell(new Phrase(dep, fLogoFee));
                            g1PdfCell.BorderWidth = 0;
                            g1PdfCell.Colspan = 5;
                            g1PdfCell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                            g1PdfTable.AddCell(g1PdfCell);
                        }

                        g1PdfCell = new PdfPCell(new Phrase(heading, fLogoFee));
                        g1PdfCell.BorderWidth = 0;
                        g1PdfCell.Colspan = 5;
                        g1PdfCell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        g1PdfTable.AddCell(g1PdfCell);
                    }

                    for (int x = 1; x <= 3; x++)
                    {
                        g1PdfCell = new PdfPCell(new Phrase("", fLogoFee));
                        g1PdfCell.BorderWidth = 0;
                        g1PdfCell.Colspan = 5;
                        g1PdfCell.Rowspan = 2;
                        g1PdfCell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        g1PdfTable.AddCell(g1PdfCell);
                    }

                    if (sshowPatientNo.Equals("1"))
                    {
                        // " [E]" marks the patient number only when the form is external and
                        // companyType is 1.
                        spatYesOrNo = (external==true && companyType==1) ? " [E]" : "";
                        g1PdfCell = new PdfPCell(new Phrase("Patient#:" + txtPatientNo.Text.Trim()+ spatYesOrNo +"," + 
                            lblPatient.Text, fLogoFee));
                        g1PdfCell.BorderWidth = 0;
                        g1PdfCell.Colspan = 2;
                        g1PdfCell.Rowspan = 2;
                        g1PdfTable.AddCell(g1PdfCell);

                        // An age of "0" or empty prints a blank age slot before the gender;
                        // otherwise the text of lblDob is printed as the age.
                        if (txtAge.Text.Equals("0") || txtAge.Text.Equals(""))
                        {
                            spat = "Age:    /" + lblGender.Text;                            
                        }
                        else
                        {
                            spat = "Age:" + lblDob.Text + "/" + lblGender.Text;
                        }
                        g1PdfCell = new PdfPCell(new Phrase(spat, fLogoFee));
                        g1PdfCell.BorderWidth = 0;
                        g1PdfCell.Colspan = 3;
                        g1PdfCell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        g1PdfTable.AddCell(g1PdfCell);
                    }
                    
                    for (int x = 1; x <= 4; x++)
                    {
                        g1PdfCell = new PdfPCell(new Phrase("", fLogoFee));
                        g1PdfCell.BorderWidth = 0;
                        g1PdfCell.Colspan = 5;
                        g1PdfCell.Rowspan = 2;
                        g1PdfCell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        g1PdfTable.AddCell(g1PdfCell);
                    }
                    // The test number (3 columns) and the date with time (2 columns) together fill
                    // one five-column line.
                    g1PdfCell = new PdfPCell(new Phrase("Test No:" + txtEntryNo.Text, fLogoFee));
                    g1PdfCell.BorderWidth = 0;
                    g1PdfCell.Colspan = 3;
                    g1PdfCell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                    g1PdfTable.AddCell(g1PdfCell);

                    g1PdfCell = new PdfPCell(new Phrase("Date:" + dtpDate.Text + ", Time:" + dtpTime.Text, fLogoFee));
                    g1PdfCell.BorderWidth = 0;
                    g1PdfCell.Colspan = 2;
                    g1PdfTable.AddCell(g1PdfCell);
                    
                    g1PdfCell = new PdfPCell(new Phrase("Ref:" + cmbDoctor.Text, fLogoFee));
                    g1PdfCell.BorderWidth = 0;
                    g1PdfCell.Colspan = 3;
                    g1PdfCell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                    g1PdfTable.AddCell(g1PdfCell);
                    
                    for (int x = 1; x <= 4; x++)
                    {
                        g1PdfCell = new PdfPCell(new Phrase("", fLogoFee));
                        g1PdfCell.BorderWidth = 0;
                        g1PdfCell.Colspan = 5;
                        g1PdfCell.Rowspan = 2;
                        g1PdfCell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        g1PdfTable.AddCell(g1PdfCell);
                    }
                    
                    // The chosen service name closes the header block on a full-width line.
                    g1PdfCell = new PdfPCell(new Phrase(cmbService.Text, fLogoFee));
                    g1PdfCell.BorderWidth = 0;
                    g1PdfCell.Colspan = 5;
                    g1PdfTable.AddCell(g1PdfCell);

                    // End creating pdf top header after this line
                    PdfPTable pdfTable = new PdfPTable(3);
                    pdfTable.WidthPercentage = 100;
                    // Relative widths 0.75 : 6 : 9 out of 15.75 give the serial column about 5% of
                    // the table width, the item about 38% and the result about 57%.
                    pdfTable.SetWidths(new float[] { 0.75f, 6, 9});
                    pdfTable.SpacingBefore = 4;

                    /*Code to Create Table Header*/
                    string[] head1 = { "S#", lblSsName.Text, "Remarks/Diagnosis/Result" };
                    // The header row is grey, and with HeaderRows set to 1 iTextSharp repeats it
                    // at the top of each page the table runs onto.
                    for (int hd=0;hd<3;hd++)
                    {
                        g1PdfCell = new PdfPCell(new Phrase(head1[hd]));
                        g1PdfCell.BackgroundColor = new BaseColor(204, 204, 204);
                        g1PdfCell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        pdfTable.AddCell(g1PdfCell);
                    }
                    sNo = 0;
                    pdfTable.HeaderRows = 1;
                    for (int j = 0; j < g1.RowCount-1; j++)
                    {
                         drow = g1.Rows[j];
                        // Only rows flagged "Y" are listed, numbered from 1 in grid order. The
                        // serial is raised before the empty check, and the first selected row with
                        // an empty column [1] ends the listing, so no row after it appears even
                        // when selected.
                        if (drow.Cells[2].Value.ToString().Equals("Y"))
                        {
                            sNo = sNo + 1;
                            if (drow.Cells[1].Value.ToString().Equals(""))
                            {
                                break;
                            }
                            g1PdfCell = new PdfPCell(new Phrase(sNo.ToString(), fContentReading));
                            g1PdfCell.HorizontalAlignment = 1;
                            pdfTable.AddCell(g1PdfCell);

                            // Column [3] gives the item name and column [5] its result; the amount
                            // and rate columns are not printed.
                            g1PdfCell = new PdfPCell(new Phrase(drow.Cells[3].Value.ToString(), fContentReading));
                            pdfTable.AddCell(g1PdfCell);

                            g1PdfCell = new PdfPCell(new Phrase(drow.Cells[5].Value.ToString(), fContentReading));
                            g1PdfCell.HorizontalAlignment = 1;
                            pdfTable.AddCell(g1PdfCell);
                        }
                    }

                    // Ten empty rows leave space between the results and the remarks or
                    // signatures.
                    for (int x = 1; x <= 10; x++)
                    {
                        g1PdfCell = new PdfPCell(new Phrase("", fLogoFee));
                        g1PdfCell.BorderWidth = 0;
                        g1PdfCell.Colspan = 3;
                        g1PdfCell.Rowspan = 2;
                        g1PdfCell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        pdfTable.AddCell(g1PdfCell);
                    }
                    
                    // Remarks come from txtRemarks only when showRemarks is exactly "1".
                    if (sshowRemarks.Equals("1"))
                    {
                        g1PdfCell = new PdfPCell(new Phrase(txtRemarks.Text, fLogoFee));
                        g1PdfCell.BorderWidth = 0;
                        g1PdfCell.Colspan = 3;
                        g1PdfCell.HorizontalAlignment = 0; //0=Left, 1=Centre, 2=Right
                        pdfTable.AddCell(g1PdfCell);
                    }
                    #region
                    // Each signature line is an empty two-column cell followed by a one-column
                    // cell, which puts the text under the result column on the right. Lines set to
                    // "NA" are left out, and the second name is printed in square brackets.
                    if (!sreportSignedbySvc.Equals("NA"))
                    {
                        g1PdfCell = new PdfPCell(new Phrase("", fLogoFee));
                        g1PdfCell.BorderWidth = 0;
                        g1PdfCell.Colspan = 2;
                        g1PdfCell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        pdfTable.AddCell(g1PdfCell);
                        g1PdfCell = new PdfPCell(new Phrase(sreportSignedbySvc, fLogoFee));
                        g1PdfCell.BorderWidth = 0;
                        g1PdfCell.Colspan = 1;
                        g1PdfCell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        pdfTable.AddCell(g1PdfCell);
                    }

                    if (!sreportSignedbyNameSvc.Equals("NA"))
                    {
                        g1PdfCell = new PdfPCell(new Phrase("", fLogoFee));
                        g1PdfCell.BorderWidth = 0;
                        g1PdfCell.Colspan = 2;
                        g1PdfCell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        pdfTable.AddCell(g1PdfCell);
                        g1PdfCell = new PdfPCell(new Phrase(sreportSignedbyNameSvc, fLogoFee));
                        g1PdfCell.BorderWidth = 0;
                        g1PdfCell.Colspan = 1;
                        g1PdfCell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        pdfTable.AddCell(g1PdfCell);
                    }

                    if (!rspSign2.Equals("NA"))
                    {
                        g1PdfCell = new PdfPCell(new Phrase("", fLogoFee));
                        g1PdfCell.BorderWidth = 0;
                        g1PdfCell.Colspan = 2;
                        g1PdfCell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        pdfTable.AddCell(g1PdfCell);
                        g1PdfCell = new PdfPCell(new Phrase("[" + rspSign2 + "]", fLogoFee));
                        g1PdfCell.BorderWidth = 0;
                        g1PdfCell.Colspan = 1;
                        g1PdfCell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        pdfTable.AddCell(g1PdfCell);
                    }

                    for (int x = 1; x <= 3; x++)
                    {
                        g1PdfCell = new PdfPCell(new Phrase("", fLogoFee));
                        g1PdfCell.BorderWidth = 0;
                        g1PdfCell.Colspan = 3;
                        g1PdfCell.HorizontalAlignment = 1; //0=Left, 1=Centre, 2=Right
                        g1PdfTable.AddCell(g1PdfCell);
                    }

                    // A blank full-width cell with only a 0.25 point bottom border draws the rule
                    // above the closing message.
                    g1PdfCell = new PdfPCell(new Phrase("", fLogoAddress));
                    g1PdfCell.BorderWidth = 0;
                    g1PdfCell.BorderWidthBottom = 0.25f;
                    g1PdfCell.Colspan = 3;
                    g1PdfCell.HorizontalAlignment = 2; //0=Left, 1=Centre, 2=Right
                    pdfTable.AddCell(g1PdfCell);

                    // The end message is printed last unless its setting is "NA".
                    if (!sreportEoeMsg.Equals("NA"))
                    {
                        g1PdfCell = new PdfPCell(new Phrase(sreportEoeMsg, fLogoFee));
                        g1PdfCell.BorderWidth = 0;
                        g1PdfCell.Colspan = 3;
                        pdfTable.AddCell(g1PdfCell);
                    }
                    #endregion
                    // The header table goes in before the body table, and closing the document
                    // finishes writing the PDF.
                    doc.Add(g1PdfTable);
                    doc.Add(pdfTable);
                    doc.Close();

                    // The finished file is started as a process by its path, so it opens in
                    // whatever program the system starts for that file.
                    Process p = new Process();
                    ProcessStartInfo pi = new ProcessStartInfo(pdfPath + "PatientHistoryReport.pdf");
                    p.StartInfo = pi;
                    p.Start();
            }
            catch (Exception ex)
            {
                // A report that failed part way closes its document and file, so that the next
                // one can write the file again.
                try { if (doc != null && doc.IsOpen()) doc.Close(); } catch (Exception) { }
                if (pdfStream != null) pdfStream.Close();
                // The message is chosen by matching text in the exception: a file still open in
                // another program, a folder the user may not write to, or else the raw message.
                if (ex.ToString().Contains("used by another process"))
                {
                    MessageBox.Show("Close Open Document..", "Print Screen Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (ex.ToString().Contains("required privilege") || ex.ToString().Contains("UnauthorizedAccess"))
                {
                    MessageBox.Show("Change Printing Media to E/F Drive..\n[Settings->Printer Settings]", "Drive Access Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
	    }



        /// <summary>
        /// Returns at most the first 70 characters of str, dropping carriage returns and line
        /// feeds, which still count toward the 70, and counts no further than strLength. When str
        /// is longer than 70 and strLength allows it, the 71st character is added together with
        /// DbModule2.spc of the length reached so far and 70, and the loop stops. Example:
        /// strLength 100 and an 80-character line without breaks give its first 71 characters
        /// followed by spc(70, 70).
        /// </summary>
        private string splitString(int strLength, string str, System.IO.StreamWriter sw)
        {
            int i = 1;
            string sstr = "";
            string pattern = str;
            foreach (char cr in pattern)
            {
                if (i <= strLength)
                {
                    int crOct = (int)cr;
                    if (i <= 70)
                    {
                        //70 is nearly 2.5 inches width, at courier new 10 regular font.
                        if (crOct != 13 && crOct != 10){ sstr = sstr + cr.ToString(); }
                        i = i + 1;
                    }
                    else
                    {
                        sstr = sstr + cr.ToString() + DbModule2.spc(sstr.Length, 70);
                        break;
                    }
                }
            }
            return sstr;
        }

        /// <summary>
        /// Marks Enter as handled so the advice box does not receive that key press.
        /// </summary>
        private void txtServiceAdvice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                e.Handled = true;
        }

        /// <summary>
        /// Deletes the serviceRegister row for the chosen service and entry number after two
        /// confirmations, inside a transaction on DbModule.con.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            int typeId = 0, srId = 0;
            string spat = "";

            try
            {
                // The service id is looked up by name, then srId by service id and entry number;
                // single quotes are doubled before the text goes into the filter. If either lookup
                // fails the exception is ignored and srId stays 0.
                typeId = Int32.Parse(DbModule.getSingleFieldT("services", "serviceId", "serviceName='" + cmbService.Text.Replace("'", "''") + "'"));
                spat = "serviceId=" + typeId + " AND entryNo='" + txtEntryNo.Text.Replace("'", "''") + "'";
                srId = Int32.Parse(DbModule.getSingleFieldT("serviceRegister", "srId", spat));
            }
            catch (Exception) { }
            if (MessageBox.Show("Delete Checkup/Service Details?", txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                         System.Windows.Forms.DialogResult.Yes && MessageBox.Show("Are you sure?", txtEntryNo.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                         System.Windows.Forms.DialogResult.Yes)
            {
                    // cmdW is given the transaction because SqlClient rejects commands on a
                    // connection with an open transaction unless they carry it.
                    SqlTransaction dbTran = DbModule.con.BeginTransaction();
                    cmdW.Transaction = dbTran;
                    try
                    {
                        // The delete procedure runs only for an srId above zero.
                        if (srId > 0)
                        {
                            cmdW.CommandText = "delete_serviceRegister_on_srId"; cmdW.Parameters.Clear();
                            cmdW.Parameters.Add("@pSrId", SqlDbType.Int).Value = srId;
                            cmdW.ExecuteNonQuery();
                        }
                        dbTran.Commit();
                        MessageBox.Show(cmbService.Text + " :" + txtEntryNo.Text + " Deleted");
                        // After the commit the form is cleared and the grid reloaded; a failure
                        // rolls back and shows the message instead.
                        clearControls(true, true, true, true, true, false);
                        fillGrid();
                    }
                    catch (Exception ex)
                    {
                        dbTran.Rollback();
                        MessageBox.Show(ex.Message.ToString());
                    }
            }
        }

        /// <summary>
        /// Runs when the service changes: clears part of the form, reloads the grid, fills entry
        /// number, amount and sub-service caption for the new service, then, when a card is chosen,
        /// fetches coverage rates for the service and for each grid item, and ends with findTotals.
        /// Any exception not caught inside is ignored.
        /// </summary>
        private void cmbService_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlDataReader dr = null;
            string sp = "";
            DataGridViewRow r = null;
            try
            {
            clearControls(false, false, true, false, true, false);
            fillGrid();
            // Forms whose Tag contains "courseInHospInner" keep their entry number, amount and
            // caption; others recompute them, and "-Select One-" leaves the entry number empty.
            if (!this.Tag.ToString().Contains("courseInHospInner"))
            {
                txtEntryNo.Text = "";
                if (!cmbService.Text.Equals("-Select One-"))
                {
                    txtEntryNo.Text = DbModule2.getEntryNoFromServices(cmbService.Text);
                    // The amount from the services table is formatted with fmtStr; a name not
                    // found there throws and, through the outer catch, skips everything below, the
                    // totals included.
                    txtAmount.Text = string.Format(fmtStr, float.Parse(DbModule.getSingleFieldT("services", "amount", "serviceName='" + cmbService.Text.Replace("'", "''") + "'")));
                    lblSsName.Text = DbModule.getSingleFieldT("services", "SubserviceName", "serviceName='" + cmbService.Text.Replace("'", "''") + "'");
                }
            }

            /*Fee Amount Changes As per the Case Starts*/
            if (!txtPatientNo.Text.Equals(""))
            {
                // clickedId is reset only when a patient number is entered.
                clickedId = 0;
            }
            // The card's rate for the service picked before is not kept for this one.
            txtCoverageRate.Text = "0.00";
            // Rates are fetched only when a card is chosen; with "-Select One-" the coverage rate
            // stays "0.00", so findTotals uses the rates already in column [7].
            if (!cmbCardNo.Text.Equals("-Select One-"))
            {
                try
                {
                    cmdR.CommandText = "get_cardNo_etc_on_cardNo_date_service"; cmdR.Parameters.Clear();
                    cmdR.Parameters.Add("@pCardNo", SqlDbType.VarChar).Value = cmbCardNo.Text;
                    // The date goes in as long date text for a SmallDateTime parameter, and
                    // @pTypeId asks for service-level rates first.
                    cmdR.Parameters.Add("@pDate", SqlDbType.SmallDateTime).Value = dtpDate.Value.ToLongDateString();
                    cmdR.Parameters.Add("@pService", SqlDbType.VarChar).Value = cmbService.Text;
                    cmdR.Parameters.Add("@pTypeId", SqlDbType.Int).Value = insuranceServices.services;
                    dr = cmdR.ExecuteReader();
                    if (dr.Read())
                    {
                        // isRate "Y" makes the rate a percentage of the current fee: txtFee 400
                        // and rate 25 give insurance 100 and coverage text "25 [%]". Otherwise the
                        // rate is a flat sum shown unchanged in both boxes.
                        txtInsurance.Text = dr["rate"].ToString(); sp = txtInsurance.Text;
                        if (dr["isRate"].ToString().Equals("Y"))
                        {
                            sp = txtInsurance.Text + " [%]";
                            txtInsurance.Text = string.Format(fmtStr, ((float.Parse(txtFee.Text) * float.Parse(txtInsurance.Text)) / (float)100));
                        }
                        txtCoverageRate.Text = sp;
                    }
                    // The reader must be closed before cmdR runs again, since a connection allows
                    // only one open reader unless multiple active result sets are enabled.
                    dr.Close();

                    // The same command is reused for item rates: parameter 3 (@pTypeId) switches
                    // to sub-service rates, @pParentService is added with the chosen service, and
                    // parameter 2 (@pService) is set to each row's item name from column [3].
                    cmdR.Parameters[3].Value = insuranceServices.subServices;
                    cmdR.Parameters.Add("@pParentService", SqlDbType.VarChar).Value = cmbService.Text;
                    for (int i = 0; i < g1.Rows.Count-1; i++)
                    {
                        r = g1.Rows[i];
                        if (!r.Cells[3].Value.ToString().Equals(""))
                        {
                            cmdR.Parameters[2].Value = r.Cells[3].Value.ToString();
                            dr = cmdR.ExecuteReader();
                            if (dr.Read())
                            {
                                // A found rate replaces column [7], with " [%]" appended when it
                                // is a percentage; rows with no match keep their earlier rate.
                                // This text is what findTotals parses.
                                r.Cells[7].Value = dr["rate"].ToString();
                                if (dr["isRate"].ToString().Equals("Y"))
                                {
                                    r.Cells[7].Value = dr["rate"].ToString() + " [%]";
                                }
                            }
                            dr.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Closes a reader left open by the failure so later commands on cmdR can run;
                    // findTotals still runs afterwards.
                    if (dr != null && !dr.IsClosed)
                        dr.Close();
                    MessageBox.Show(ex.Message.ToString());
                }
            }
            /*Fee Amount Changes As per the Case Ends*/
            findTotals(true);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns "Y" to go on or "N" to stop. It counts checkups of sub-service ssId for the
        /// patient on the booking date, and when that count is above zero the user must answer Yes
        /// to both questions to keep "Y". No row, a zero count or any error leaves "Y".
        /// </summary>
        private string continueWithSimilarEntries(int ssId, int patientId)
        {
            SqlDataReader dr=null;
            string sd = "Y";
                try
                {
                cmdR.CommandText = "similar_serviceCheckups"; cmdR.Parameters.Clear();
                cmdR.Parameters.Add("@pSsId", SqlDbType.SmallInt).Value = ssId;
                cmdR.Parameters.Add("@pPatientId", SqlDbType.Int).Value = patientId;
                // The booking date goes in as long date text for a SmallDateTime parameter.
                cmdR.Parameters.Add("@pSrDate", SqlDbType.SmallDateTime).Value = dtpBookingDate.Value.ToLongDateString();
                    dr = cmdR.ExecuteReader();
                    if (dr.Read())
                    {
                        if (int.Parse(dr["count"].ToString()) > 0)
                        {
                            if (MessageBox.Show(dr["count"].ToString() + " Similar Service Detail(s) Exists " +
                                "\n\n\nDo you want to continue?", txtPatientNo.Text,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                if (MessageBox.Show(dr["count"].ToString() + " Similar Service Detail(s) Exists " +
                                "\n\n\nAbsolutely Sure to continue?", txtPatientNo.Text,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                {
                                    sd = "N";
                                }
                            }
                            else { sd = "N"; }
                        }
                    }
                dr.Close();
               }
                catch (Exception) { }
                finally { if (dr != null) dr.Close(); }
            return sd;
        }
     }
}
